/*
 * Turns a press on an object named firebutton into a rocket launcher spawn, allowing three shots
 * before the button destroys itself. Update raycasts from the main camera on press and on release.
 * A press shrinks and darkens the button and locks firing for 0.3 s through enableshoot. A release
 * over the button restores its size and tint.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class FIREBUTTONSCRIPT : MonoBehaviour
{
	public GameObject rockeTLuncher;
	public Transform launcherpos;
	/// <summary>
	/// Counts the shots fired; the press test allows values 0 to 2, so at most three launchers
	/// spawn.
	/// </summary>
	public int TimesHiT;
	public GameObject selfbutton;
	public bool keepsize;
	public bool canSHOOT;
	public float rEd;
	public float bLue;
	public float gReen;
	private Ray ray;
	private RaycastHit rayCastHit;

	public FIREBUTTONSCRIPT()
	{
		canSHOOT = true;
		rEd = 1f;
		bLue = 1f;
		gReen = 1f;
	}

	public virtual void Start()
	{
		Color color = new Color(rEd, bLue, gReen);
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = color;
	}

	public virtual void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);

			// Physics.Raycast is the 3D query, so the button needs a 3D collider; any object with
			// this name qualifies.
			if (Physics.Raycast(ray, out rayCastHit) && rayCastHit.transform.name == "firebutton" && TimesHiT <= 2 && canSHOOT)
			{
				GameObject launcher = (GameObject)Instantiate(rockeTLuncher, launcherpos.transform.position, launcherpos.transform.rotation);
				launcher.transform.parent = launcherpos;
				TimesHiT++;
				// A button still shrunk from a press released off it is not shrunk again.
				if (!keepsize)
				{
					// For example, a scale of 1 becomes 0.85 here and returns to 1 on release.
					transform.localScale = transform.localScale + new Vector3(-0.15f, -0.15f, 0f);
				}
				keepsize = true;
				rEd = 0.75f;
				bLue = 0.75f;
				gReen = 0.75f;
				canSHOOT = false;
				StartCoroutine(enableshoot());
			}

			// This check runs on every press, so the press that fires the third shot also destroys
			// the button.
			if (TimesHiT >= 3)
			{
				destroySelf();
			}
		}

		if (Input.GetMouseButtonUp(0))
		{
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);

			if (Physics.Raycast(ray, out rayCastHit) && rayCastHit.transform.name == "firebutton" && keepsize)
			{
				transform.localScale = transform.localScale + new Vector3(0.15f, 0.15f, 0f);
				rEd = 1f;
				bLue = 1f;
				gReen = 1f;
				keepsize = false;
			}
		}

		Color color = new Color(rEd, bLue, gReen);
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = color;
	}

	public virtual IEnumerator enableshoot()
	{
		yield return new WaitForSeconds(0.3f);
		canSHOOT = true;
	}

	public virtual void disablebutton()
	{
		canSHOOT = false;
		selfbutton.SetActive(false);
	}

	public virtual void enablebutton()
	{
		canSHOOT = true;
		selfbutton.SetActive(true);
	}

	public virtual void destroySelf()
	{
		Destroy(gameObject);
	}

	public virtual void Main()
	{
	}
}
