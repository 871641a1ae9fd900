/*
 * At start, resizes every GUITexture in the scene from a design size (1280x720 by default) to the
 * real screen, scaling each pixel inset's position and size.
 */
using UnityEngine;

[System.Serializable]
public class titlescreen : MonoBehaviour
{
    public float defaultWidth = 1280;
    public float defaultHeight = 720;
    public bool maintainAspect = true;
  
    void Start()
	{
        // Zero in either design dimension means the screen's own size, so that axis stays at ratio
        // 1.
        if (defaultWidth == 0)
		{
            defaultWidth = Screen.width;
        }
        if (defaultHeight == 0)
		{
            defaultHeight = Screen.height;
        }
        float widthRatio = Screen.width / defaultWidth;
        float heightRatio = Screen.height / defaultHeight;
        // The aspect option clamps both ratios to the smaller one: an 800x600 screen gives 0.625
        // and about 0.83, so insets shrink by 0.625.
        if (maintainAspect)
		{
            if (widthRatio < heightRatio)
			{
                heightRatio = widthRatio;
            }
            else
			{
                widthRatio = heightRatio;
            }
        }
		
        foreach(GUITexture texture in FindObjectsOfType(typeof(GUITexture)) )
		{
            if (texture)
			{
                Rect rect = texture.pixelInset;
                rect.x *= widthRatio;
                rect.width *= widthRatio;
                rect.y *= heightRatio;
                rect.height *= heightRatio;
                texture.pixelInset = rect;
            }
        }
    }

}
