/*
 * Sets the attached text's color to white. Start does this on a GUIText only when the EnableLevel3
 * preference is at least 1, and MenuScore does it on a UI Text every time it is called.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class COLORSCORE : MonoBehaviour
{
	public float rEd;
	public float bLue;
	public float gReen;
	public Color[] colors;

	public COLORSCORE()
	{
		rEd = 1f;
		bLue = 1f;
		gReen = 1f;
		colors = new Color[0];
	}

	public virtual void Start()
	{
		if (PlayerPrefs.GetInt("EnableLevel3") >= 1)
		{
			rEd = 1f;
			bLue = 1f;
			gReen = 1f;
			Color color = new Color(rEd, bLue, gReen);
			((GUIText)GetComponent(typeof(GUIText))).color = color;
		}
	}

	public virtual void MenuScore()
	{
		rEd = 1f;
		bLue = 1f;
		gReen = 1f;
		Color color = new Color(rEd, bLue, gReen);
		((Text)GetComponent(typeof(Text))).color = color;
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
