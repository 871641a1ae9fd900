/*
 * When a first touch begins on the quit texture, swaps its texture, resets Time.timeScale to 1 and
 * loads the start level.
 */
using UnityEngine;

public class quitScript : MonoBehaviour
{
	public GUITexture quit;
	public Texture2D quit2;
	
    void Update ()
	{
		if (Input.touchCount == 0)
			return;
		if(quit.HitTest(Input.GetTouch(0).position))
		{
			if(Input.GetTouch(0).phase == TouchPhase.Began)
				{
					quit.texture = quit2;
					Time.timeScale=1;
					Application.LoadLevel("start");
				}
		}
	}
	
}
