/*
 * Lets a click on the health power-up icon restore the player's health bar through
 * CHARACTORGINGY.PlayerHealthbar.
 */
using System;
using UnityEngine;

[Serializable]
public class HEALTHBUTTONSCRIPT : MonoBehaviour
{
	private CHARACTORGINGY Gingyscript;
	
	public GameObject selfbutton;
	
	private Ray ray;
	
	private RaycastHit rayCastHit;
	
	public HEALTHBUTTONSCRIPT()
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
			// This uses a 3D physics raycast from the main camera. The click counts only if it
			// hits an object named healthicon(Clone) while the POWERactivated pref is 0.
			if (Physics.Raycast(ray, out rayCastHit) && rayCastHit.transform.name == "healthicon(Clone)" && PlayerPrefs.GetInt("POWERactivated") == 0)
			{
				Gingyscript.PlayerHealthbar();
				destroyurself();
			}
		}
	}

	public virtual void destroyurself()
	{
		// Resets the Power4Bought pref to 0, then hides selfbutton; enablebutton is what shows it
		// again.
		PlayerPrefs.SetInt("Power4Bought", 0);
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
