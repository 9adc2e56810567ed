using UnityEngine;

public class touch : MonoBehaviour
{
	private bool entered;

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
					entered = true;
				}
				
				if (Input.GetTouch(i).phase == TouchPhase.Ended || Input.GetTouch(i).phase == TouchPhase.Canceled)
				{    
					SendMessage("OnMouseExit");
					entered = false;
				}
			}
			// A touch that began here may end or be cancelled off the texture: it leaves it too.
			else if (entered && (Input.GetTouch(i).phase == TouchPhase.Ended || Input.GetTouch(i).phase == TouchPhase.Canceled))
			{
				SendMessage("OnMouseExit");
				entered = false;
			}
		}
	}
}
