using System;
using UnityEngine;

/// <summary>
/// Scales every GUIText from a 480x320 reference layout to the current screen.
/// </summary>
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
        // Width and height scale on their own axes. On 960x640 both factors are 2, so an offset of
        // (10,5) becomes (20,10).
        float num = Screen.width / origW;
        float num2 = Screen.height / origH;
        GUIText[] array = FindObjectsOfType(typeof(GUIText)) as GUIText[];
        GUIText[] array2 = array;
        int num3 = 0;
        int num4 = array2.Length;
        while (num3 < num4)
        {
            Vector2 pixelOffset = array2[num3].pixelOffset;
            int fontSize = array2[num3].fontSize;
            array2[num3].pixelOffset = new Vector2(pixelOffset.x * num, pixelOffset.y * num2);
            // Font size follows width only, and the cast truncates, so 13 scaled by 1.5 becomes
            // 19.
            array2[num3].fontSize = (int)((float)fontSize * num);
            num3++;
        }
    }
}
