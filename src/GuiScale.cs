/*
 * Rescales the scene's UI once at start for the current screen. Every GUITexture inset is scaled
 * by design-to-screen ratios. Then every GUIText pixel offset and font size is scaled by plain
 * per-axis ratios.
 */
using UnityEngine;

[System.Serializable]
public class GuiScale : MonoBehaviour
{
    public float defaultWidth = 1280;
    public float defaultHeight = 720;
    public bool maintainAspect = true;
  
    void Start()
	{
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
        // With maintainAspect, insets use the smaller ratio on both axes so shapes keep their
        // proportions: 1920x1200 gives 1.5 and about 1.67, and both are set to 1.5.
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
		// Text
        float textWidthRatio = Screen.width / defaultWidth;
        float textHeightRatio = Screen.height / defaultHeight;
		
		foreach(GUIText text in FindObjectsOfType(typeof(GUIText)) )
		{
			 Vector2 offset = text.pixelOffset;
			text.pixelOffset = new Vector2(offset.x * textWidthRatio, offset.y * textHeightRatio);
			text.fontSize = (int)(text.fontSize * textWidthRatio);
			
        }
    }

}
