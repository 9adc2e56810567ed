// The example: does the host's part on the engine's stand-in. It builds one level from the game's
// scripts as its scene would, then plays about 70 s of it in frames of 0.02 s while walking wiro to
// the right, and prints what the scripts do every 5 s.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Builds one level by hand and then plays it. The player comes first, then a tile prefab handed to
// the terrain generator on the camera, a background, four spawners with their prefabs, the two
// bosses, four bars and a pause menu. It then steps the engine 3501 times at 0.02 s, setting
// wiro's x before every frame so each script sees him 0.04 further right. Every 250 frames it
// prints one line of positions, counts and bar fills, 15 lines in all, which ExamplePlaysTheLevel
// counts and reads.
Engine.Clear();
var wiro = new GameObject("wiro") { tag = "Player" };
wiro.AddComponent<WiroController>();
wiro.AddComponent<Collider2D>().size = new Vector2(1, 2);

var tile = Engine.Prefab("tile");
tile.AddComponent<terrainDest>();
var cam = new GameObject("Main Camera") { tag = "MainCamera" };
var follow = cam.AddComponent<cameraFollow>();
follow.marginX = 2;
follow.marginY = 2;
follow.minXAndY = new Vector2(0, -5);
follow.maxXAndY = new Vector2(500, 5);
var gen = cam.AddComponent<terrainGen>();
gen.terrain = tile;
// With lastX -15 and xDiff 5, the generator's first tile goes at x -10 and y -3, as the terrain
// test shows for its own values.
gen.lastX = -15;
gen.xDiff = 5;
gen.yPos = -3;
var background = new GameObject("background");
background.AddComponent<backgroundFollow>();

// Spawners take arrays, so the prefab is wrapped in a one-element array, with a collider so
// touches register.
GameObject[] Prefab<T>(string name, string tag = "Untagged") where T : Component, new() {
	var prefab = Engine.Prefab(name);
	prefab.tag = tag;
	prefab.AddComponent<T>();
	prefab.AddComponent<Collider2D>();
	return new[] { prefab };
}
// Named after the script type, so each spawner is easy to find; its clones appear at this
// position.
T Spawner<T>(float x, float y) where T : Component, new() {
	var spawner = new GameObject(typeof(T).Name);
	spawner.transform.position = new Vector3(x, y);
	return spawner.AddComponent<T>();
}
var enemies = Spawner<enemySpawner>(12, 0);
enemies.enemies = Prefab<enemy>("enemy", "enemy");
enemies.enemyLimit = 5;
var birds = Spawner<burungSpawner>(15, 3);
birds.pisang = Prefab<Rigidbody2D>("burung");
// The body comes before burung, the same order as in BirdFliesRight.
birds.pisang[0].AddComponent<burung>().speed = 3;
birds.burungLimit = 5;
var kapak = Spawner<kapakSpawner>(8, 0);
kapak.kapak = Prefab<eatKapak>("kapak");
kapak.kapakLimit = 3;
var pisang = Spawner<pisangSpawner>(10, 0);
pisang.pisang = Prefab<eatPisang>("pisang");
pisang.pisangLimit = 2;

new GameObject("raja") { tag = "raja" }.AddComponent<enemyRaja>();
new GameObject("guci setan").AddComponent<enemyGuci>();
Image Bar<T>() where T : Component, new() {
	var bar = new GameObject(typeof(T).Name);
	bar.AddComponent<T>();
	return bar.AddComponent<Image>();
}
// The order fixes the printed fills: wiro's HP, his special, raja, then guci.
var bars = new[] { Bar<hpBar>(), Bar<hpBarJurus>(), Bar<hpBarMusuh>(), Bar<hpBarGuci>() };
var menu = new GameObject("pause menu");
menu.transform.parent = new GameObject("back-pause").transform;
menu.AddComponent<Image>().rectTransform.anchoredPosition = new Vector2(0, 2000);
new GameObject("pause button").AddComponent<pause>();

int Count<T>() where T : Component => Engine.scene.Count(g => g.GetComponent<T>() != null);
// Frames 0 to 3500 inclusive give 70.02 s; frame / 50 is the elapsed whole seconds.
for (int frame = 0; frame <= 3500; frame++) {
	if (frame % 250 == 0)
		Console.WriteLine($"t {frame / 50,2}s  wiro x {wiro.transform.position.x,6:0.00}  camera x {cam.transform.position.x,6:0.00}"
			+ $"  background x {background.transform.position.x,6:0.00}  tiles {Count<terrainDest>()}  enemies {Count<enemy>()}"
			+ $"  birds {Count<burung>()}  pickups {Count<eatPisang>() + Count<eatKapak>()}"
			+ $"  bars {string.Join(" ", bars.Select(b => b.fillAmount.ToString("0.00")))}");
	// The player's input: wiro walks right at 2 units a second.
	wiro.transform.position = new Vector3(wiro.transform.position.x + 0.04f, 0);
	Engine.Frame(0.02f);
}
