/*
 * At start, rescales every GUIText found in the scene from a 480 by 320 layout to the current
 * screen. Pixel offsets use the width and height ratios; font size uses only the width ratio.
 */
using System;
using UnityEngine;

[Serializable]
public class FONTSIZE : MonoBehaviour
{
    public float origW;

    public float origH;

    public FONTSIZE()
    {
        origW = 480f;
        origH = 320f;
    }

    public virtual void Start()
    {
        float widthScale = Screen.width / origW;
        float heightScale = Screen.height / origH;
        GUIText[] guiTexts = FindObjectsOfType(typeof(GUIText)) as GUIText[];
        int i = 0;
        while (i < guiTexts.Length)
        {
            Vector2 pixelOffset = guiTexts[i].pixelOffset;
            int fontSize = guiTexts[i].fontSize;
            guiTexts[i].pixelOffset = new Vector2(pixelOffset.x * widthScale, pixelOffset.y * heightScale);
            // The result is truncated to an int: on an 800-wide screen the ratio is about 1.667,
            // so size 20 becomes 33.
            guiTexts[i].fontSize = (int)(fontSize * widthScale);
            i++;
        }
    }
}
