/*
 * Lets a click on the invincibility icon set the player's INVINCactive flag. It follows the same
 * pattern as the health button, but is keyed to invincibilitypic(Clone) and Power1Bought.
 */
using System;
using UnityEngine;

[Serializable]
public class INVINCBUTTONSCRIPT : MonoBehaviour
{
	private CHARACTORGINGY Gingyscript;
	
	public GameObject selfbutton;
	
	private Ray ray;
	
	private RaycastHit rayCastHit;
	
	public INVINCBUTTONSCRIPT()
	{
	}

	public virtual void Start()
	{
		Gingyscript = (CHARACTORGINGY) GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(CHARACTORGINGY));
	}

	public virtual void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			// The click counts only when the main-camera 3D raycast hits the icon by its clone
			// name while POWERactivated is 0.
			if (Physics.Raycast(ray, out rayCastHit) && rayCastHit.transform.name == "invincibilitypic(Clone)" && PlayerPrefs.GetInt("POWERactivated") == 0)
			{
				Gingyscript.INVINCactive = true;
				destroyurself();
			}
		}
	}

	public virtual void destroyurself()
	{
		// Zeroing Power1Bought and then hiding selfbutton leaves enablebutton as the only way in
		// this script to show it again.
		PlayerPrefs.SetInt("Power1Bought", 0);
		disablebutton();
	}

	public virtual void disablebutton()
	{
		selfbutton.SetActive(false);
	}

	public virtual void enablebutton()
	{
		selfbutton.SetActive(true);
	}

	public virtual void Main()
	{
	}
}
