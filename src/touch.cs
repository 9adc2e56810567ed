using UnityEngine;

public class touch : MonoBehaviour
{
	void Update() 
	{ 
		// Nothing to do with no touches.
		if(Input.touches.Length < 1) return;
		
		for(int i = 0; i < Input.touchCount; i++)
		{	
			if (guiTexture.HitTest(Input.GetTouch(i).position))
			{
				if (Input.GetTouch(i).phase == TouchPhase.Began)
				{
					// Touches are turned into mouse enter and exit messages so mouse handlers also
					// work on touch screens.
					SendMessage("OnMouseEnter");
				}
				
				if (Input.GetTouch(i).phase == TouchPhase.Ended)
				{    
					SendMessage("OnMouseExit");
				}
			}
		}
	}
}
