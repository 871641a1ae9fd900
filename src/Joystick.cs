/*
 * Each frame, clears isPressed and sets it if any current touch falls inside this object's
 * GUITexture.
 */
using UnityEngine;

public class Joystick : MonoBehaviour
{
	
	public bool isPressed = false;
	
	void Start(){
		
	}
	
    void Update ()
	{
		isPressed = false;
        for(int i = 0, c = Input.touchCount; i < c; i++)
		{           
            Touch touch = Input.GetTouch(i);
            
			if (guiTexture.HitTest(touch.position))
            {
				isPressed = true;
                
            }
        }
		
	}
	
	
}
