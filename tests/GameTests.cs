/*
 * Drives the game's scripts through the engine's static API. Each test starts from an empty scene,
 * builds only the objects a script needs with Put or local helpers, advances time with
 * Engine.Frame or Play, and then checks positions, health, what is left in the scene, or the
 * loaded level. The scene, time scale, input and loaded level are shared static state, so the
 * tests run one at a time and each relies on the constructor's Engine.Clear. The last test runs
 * the example program and checks its printed output.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static, as Unity's is.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests {
	/// <summary>
	/// xUnit makes a new instance for each test, so this clear runs before every one of them.
	/// </summary>
	public GameTests() { Engine.Clear(); }

	/// <summary>
	/// Rounding keeps a lost frame out: 2.9 / 0.02 in float can land just under 145, and a plain
	/// cast would give 144.
	/// </summary>
	static void Play(float seconds) {
		for (int i = (int)Math.Round(seconds / 0.02f); i > 0; i--) Engine.Frame(0.02f);
	}

	/// <summary>
	/// The collider lets overlap-driven scripts see the object; the position is always on y 0.
	/// </summary>
	static T Put<T>(string name, float x, string tag = "Untagged") where T : Component, new() {
		var g = new GameObject(name) { tag = tag };
		g.transform.position = new Vector3(x, 0);
		g.AddComponent<Collider2D>();
		return g.AddComponent<T>();
	}

	static WiroController Wiro(float x = 0) => Put<WiroController>("wiro", x, "Player");

	[Fact]
	public void ButtonsLoadTheirScenesAndQuit() {
		// The time scale is zeroed first, so a later 1 proves the button set it, while 0 means it
		// left it alone.
		void Click<T>(string scene, float timeScale) where T : Component, new() {
			Time.timeScale = 0;
			new GameObject("button").AddComponent<T>().SendMessage("OnClickPlay");
			Assert.Equal(scene, Application.loadedLevelName);
			Assert.Equal(timeScale, Time.timeScale);
		}
		Click<hover_play>("intro level-1", 0);
		Click<hover_intro>("intro-1", 0);
		Click<hover_credit>("credit", 0);
		Click<option>("option", 0);
		Click<button_back>("main-menu", 0);
		Click<button_ke_intro_1>("intro-1", 0);
		Click<button_ke_intro_2>("intro-2", 0);
		Click<start_level_1>("level-1", 0);
		Click<start_level_2>("level-2", 0);
		Click<start_level_3>("level-3", 0);
		Click<button_yes>("level-1", 1);
		Click<button_yes_2>("level-2", 1);
		Click<button_yes_3>("level-3", 1);
		Click<button_no>("main-menu", 1);
		Assert.False(Application.quitAsked);
		new GameObject("quit").AddComponent<quit>().endApp();
		Assert.True(Application.quitAsked);
	}

	[Fact]
	public void PauseStopsTimeAndShowsTheMenu() {
		var menu = new GameObject("menu");
		menu.transform.parent = new GameObject("back-pause").transform;
		var image = menu.AddComponent<Image>();
		image.rectTransform.anchoredPosition = new Vector2(0, 2000);
		var button = new GameObject("pause").AddComponent<pause>();
		new GameObject("poof").AddComponent<poof>();
		Engine.Frame(0.02f);
		button.ngePause();
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, image.rectTransform.anchoredPosition.y);
		// Poof would be gone within 0.5 s at normal speed; with the time scale at 0 it must still
		// be there.
		Play(1);
		Assert.NotNull(GameObject.Find("poof"));
		button.ngePause();
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(2000, image.rectTransform.anchoredPosition.y);
	}

	[Fact]
	public void EscapeLeavesTheGameOverScreen() {
		new GameObject("game over").AddComponent<gameOver>();
		// Space must not leave the screen; only Escape loads the main menu.
		Input.Press(KeyCode.Space);
		Engine.Frame(0.02f);
		Assert.Null(Application.loadedLevelName);
		Input.Press(KeyCode.Escape);
		Engine.Frame(0.02f);
		Assert.Equal("main-menu", Application.loadedLevelName);
	}

	[Fact]
	public void PickupsChangeWiroOnlyWhenThePlayerTouchesThem() {
		var wiro = Wiro();
		Put<eatPisang>("pisang", 0);
		Put<eatKapak>("kapak", 0);
		Put<batu>("batu", 30);
		Put<eatPisang>("far pisang", 50);
		Put<Collider2D>("crate", 50);
		Engine.Frame(0.02f);
		// Both pickups at x 0 touch wiro and are removed, giving HP 1.3 and special 1/3. The far
		// pisang at 50 touches only a scriptless crate and must stay.
		Assert.Equal(1.3f, wiro.HP, 5);
		Assert.Equal(0.33333334f, wiro.HPspecial);
		Assert.Null(GameObject.Find("pisang"));
		Assert.Null(GameObject.Find("kapak"));
		Assert.NotNull(GameObject.Find("far pisang"));
		wiro.transform.position = new Vector3(30, 0);
		Engine.Frame(0.02f);
		// Batu at 30 takes 0.2 off, from 1.3 down to 1.1.
		Assert.Equal(1.1f, wiro.HP, 5);
		Assert.Null(GameObject.Find("batu"));
	}

	[Fact]
	public void EnemyHitboxesHurtThePlayerOrExpire() {
		var wiro = Wiro();
		Put<hitterMusuh>("musuh", 0);
		Put<hitterRaja>("raja hit", 0);
		Put<hitterMusuh>("miss", 50);
		Engine.Frame(0.05f);
		// Both hitboxes at 0 touch wiro and are removed, leaving HP 0.8 between them; the one at
		// 50 expires within 0.1 s.
		Assert.Equal(0.8f, wiro.HP, 5);
		Assert.Null(GameObject.Find("musuh"));
		Assert.Null(GameObject.Find("raja hit"));
		Assert.NotNull(GameObject.Find("miss"));
		Engine.Frame(0.05f);
		Assert.Null(GameObject.Find("miss"));
	}

	[Fact]
	public void SpecialAttackHurtsTheKingAndKillsEnemies() {
		var raja = Put<enemyRaja>("raja", 0, "raja");
		Put<enemy>("enemy", 10, "enemy");
		Put<hitterSpecialWiro>("shot at raja", 0);
		Put<hitterSpecialWiro>("shot at enemy", 10);
		Put<hitterSpecialWiro>("shot at nothing", 20);
		Engine.Frame(0.02f);
		// One shot takes 0.017 off raja, who survives, while one shot removes the enemy.
		Assert.Equal(1 - 0.017f, raja.HP, 5);
		Assert.NotNull(GameObject.Find("raja"));
		Assert.Null(GameObject.Find("enemy"));
		Assert.Null(GameObject.Find("shot at raja"));
		Assert.Null(GameObject.Find("shot at enemy"));
		// The untouched shot lives past 2.9 s but not past 3.0 s.
		Play(2.9f);
		Assert.NotNull(GameObject.Find("shot at nothing"));
		Play(0.1f);
		Assert.Null(GameObject.Find("shot at nothing"));
	}

	[Fact]
	public void GuciBossLosesHealthUntilTheWinnerSceneLoads() {
		var guci = new GameObject("guci setan").AddComponent<enemyGuci>();
		// 58 hits leave 1 - 0.986 = 0.014, still above zero; the 59th gives -0.003, and the next
		// frame loads the winner scene and empties the scene.
		for (int i = 0; i < 58; i++) guci.Hurt();
		Assert.Equal(1 - 58 * 0.017f, guci.HPGuci, 4);
		Engine.Frame(0.02f);
		Assert.Null(Application.loadedLevelName);
		guci.Hurt();
		Engine.Frame(0.02f);
		Assert.Equal("game-winner", Application.loadedLevelName);
		Assert.Empty(Engine.scene);
	}

	[Fact]
	public void BarsFollowTheirHealth() {
		var wiro = Wiro();
		wiro.HP = 0.5f;
		wiro.HPspecial = 2;
		new GameObject("raja").AddComponent<enemyRaja>().Hurt();
		new GameObject("guci setan").AddComponent<enemyGuci>().HPGuci = 0.25f;
		Image Bar<T>() where T : Component, new() {
			var bar = new GameObject("bar");
			bar.AddComponent<T>();
			return bar.AddComponent<Image>();
		}
		var bars = new[] { Bar<hpBar>(), Bar<hpBarJurus>(), Bar<hpBarMusuh>(), Bar<hpBarGuci>() };
		Engine.Frame(0.02f);
		// The special bar reads 1 for HPspecial 2, and one hit on raja reads 0.983. Rounding to 4
		// places absorbs float error.
		Assert.Equal(new[] { 0.5f, 1, 0.983f, 0.25f }, bars.Select(b => (float)Math.Round(b.fillAmount, 4)));
	}

	[Fact]
	public void SpawnersSpawnAtOnceThenOnTheirPeriodUpToTheirLimit() {
		T Spawner<T>() where T : Component, new() {
			var spawner = new GameObject("spawner");
			spawner.transform.position = new Vector3(5, 1);
			return spawner.AddComponent<T>();
		}
		GameObject[] Prefab(string name) => new[] { Engine.Prefab(name) };
		var enemies = Spawner<enemySpawner>();
		enemies.enemies = Prefab("enemy");
		enemies.enemyLimit = 3;
		var birds = Spawner<burungSpawner>();
		birds.pisang = Prefab("burung");
		birds.burungLimit = 3;
		var kapak = Spawner<kapakSpawner>();
		kapak.kapak = Prefab("kapak");
		kapak.kapakLimit = 3;
		var pisang = Spawner<pisangSpawner>();
		pisang.pisang = Prefab("pisang");
		pisang.pisangLimit = 3;
		// Clones are named like "enemy(Clone)", so the prefix counts them.
		string Counts() => string.Join(" ", new[] { "enemy", "burung", "kapak", "pisang" }
			.Select(name => Engine.scene.Count(g => g.name.StartsWith(name))));
		Engine.Frame(0.02f);
		Assert.Equal("1 1 1 1", Counts());
		Assert.Equal(new Vector3(5, 1), GameObject.Find("enemy(Clone)").transform.position);
		// The counts after about 10, 30 and 60 s show enemy and burung capped at their limit 3
		// while kapak and pisang fill more slowly.
		Play(10);
		Assert.Equal("2 2 1 1", Counts());
		Play(20);
		Assert.Equal("3 3 2 1", Counts());
		Play(30);
		Assert.Equal("3 3 3 2", Counts());
	}

	[Fact]
	public void BirdFliesRight() {
		var bird = new GameObject("burung");
		bird.AddComponent<Rigidbody2D>();
		bird.AddComponent<burung>().speed = 2;
		Play(1);
		// The first frame's Update sets the velocity; the next 49 move it.
		Assert.Equal(49 * 0.02f * 2, bird.transform.position.x, 3);
		Assert.Equal(0, bird.transform.position.y);
	}

	[Fact]
	public void CameraClosesOnThePlayerBeyondTheMarginAndBackgroundFollows() {
		Wiro(10).transform.position = new Vector3(10, 0.5f);
		var cam = new GameObject("Main Camera") { tag = "MainCamera" };
		var follow = cam.AddComponent<cameraFollow>();
		follow.marginX = 1;
		follow.marginY = 1;
		follow.minXAndY = new Vector2(-100, -100);
		follow.maxXAndY = new Vector2(100, 100);
		var background = new GameObject("background");
		background.transform.position = new Vector3(0, 0, 5);
		background.AddComponent<backgroundFollow>();
		Engine.Frame(0.02f);
		// Wiro is 10 away, beyond the margin of 1, so the camera moves part of the way in one
		// frame; his y of 0.5 is within the margin, so y stays 0.
		Assert.Equal(1.6f, cam.transform.position.x, 4);
		Assert.Equal(0, cam.transform.position.y);
		Assert.Equal(0.512f, background.transform.position.x, 4);
		Assert.Equal(-1.626524f, background.transform.position.y);
		Assert.Equal(5, background.transform.position.z);
		// A max of 2 caps the camera's x even though wiro is further right.
		follow.maxXAndY = new Vector2(2, 100);
		Engine.Frame(0.02f);
		Assert.Equal(2, cam.transform.position.x);
	}

	[Fact]
	public void TerrainIsPlacedOnTheFacedSideAndRemovedFarFromThePlayer() {
		var wiro = Wiro();
		var tile = Engine.Prefab("tile");
		tile.AddComponent<terrainDest>();
		var gen = new GameObject("generator").AddComponent<terrainGen>();
		gen.terrain = tile;
		gen.lastX = -10;
		gen.xDiff = 5;
		gen.yPos = -3;
		// The tile at 360 is far from wiro and must be removed, while the one at 10 stays.
		UnityEngine.Object.Instantiate(tile, new Vector3(360, 0), Quaternion.identity);
		UnityEngine.Object.Instantiate(tile, new Vector3(10, 0), Quaternion.identity);
		Engine.Frame(0.02f);
		// Facing right, the tile goes at lastX + xDiff, -10 + 5; after the flip to face left with
		// lastX 10, it goes at 10 - 5.
		Assert.Equal(-5, gen.lastX);
		wiro.transform.localScale = new Vector3(-1, 1, 1);
		gen.lastX = 10;
		Engine.Frame(0.02f);
		Engine.Frame(0.02f);
		var tiles = Engine.scene.Where(g => g.GetComponent<terrainDest>() != null).Select(g => g.transform.position);
		Assert.Equal(new[] { new Vector3(10, 0), new Vector3(-5, -3), new Vector3(5, -3) }, tiles);
	}

	[Fact]
	public void GuiTextureInsetScalesWithTheScreen() {
		Screen.width = 2560;
		Screen.height = 400;
		var button = new GameObject("button");
		var texture = button.AddComponent<GUITexture>();
		texture.pixelInset = new Rect(10, 20, 30, 40);
		button.AddComponent<ResponsiveGUITexture>();
		Engine.Frame(0.02f);
		// On this 2560 by 400 screen, x and width double while y and height halve.
		Assert.Equal(new Rect(20, 10, 60, 20), texture.pixelInset);
	}

	/// <summary>
	/// Records mouse messages in the order they arrive.
	/// </summary>
	class Hover : MonoBehaviour {
		public string seen = "";
		void OnMouseEnter() { seen += "enter "; }
		void OnMouseExit() { seen += "exit "; }
	}

	[Fact]
	public void TouchesOnTheTextureActAsTheMouse() {
		var button = new GameObject("button");
		button.AddComponent<GUITexture>().pixelInset = new Rect(0, 0, 100, 50);
		button.AddComponent<touch>();
		var hover = button.AddComponent<Hover>();
		Engine.Frame(0.02f);
		Input.touches = new[] { new Touch { position = new Vector2(200, 10), phase = TouchPhase.Began } };
		Engine.Frame(0.02f);
		// A touch at x 200 is outside the 100-wide inset, so nothing is sent.
		Assert.Equal("", hover.seen);
		Input.touches = new[] {
			new Touch { position = new Vector2(50, 10), phase = TouchPhase.Began },
			new Touch { position = new Vector2(60, 20), phase = TouchPhase.Ended } };
		Engine.Frame(0.02f);
		Assert.Equal("enter exit ", hover.seen);
		// A touch that slides off the texture before it ends still leaves it.
		Input.touches = new[] { new Touch { position = new Vector2(50, 10), phase = TouchPhase.Began } };
		Engine.Frame(0.02f);
		Input.touches = new[] { new Touch { position = new Vector2(200, 10), phase = TouchPhase.Ended } };
		Engine.Frame(0.02f);
		Assert.Equal("enter exit enter exit ", hover.seen);
	}

	[Fact]
	public void PoofRemovesItself() {
		new GameObject("poof").AddComponent<poof>();
		// Poof outlives 0.3 s but not 0.5 s.
		Engine.Frame(0.3f);
		Assert.NotNull(GameObject.Find("poof"));
		Engine.Frame(0.2f);
		Assert.Null(GameObject.Find("poof"));
	}

	[Fact]
	public void ExamplePlaysTheLevel() {
		var output = new StringWriter();
		Console.SetOut(output);
		// Console output is captured first; the example's entry point is then run with an empty
		// argument array.
		System.Reflection.Assembly.Load("example").EntryPoint.Invoke(null, new object[] { new string[0] });
		var lines = output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
		// Frames 0 to 3500 at every 250th give 15 lines; the last, at 70 s, shows both spawners at
		// their limit of 5.
		Assert.Equal(15, lines.Length);
		Assert.Contains("enemies 5  birds 5  pickups 3  bars 1.00 0.33 1.00 1.00", lines[^1]);
	}
}
