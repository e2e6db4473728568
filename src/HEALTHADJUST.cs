/*
 * Advances a three-stage health bar animation as hits arrive. tookfirsthit sets healthD1, and
 * tooksecondhit swaps it for healthD2. tooklasthit swaps that for healthD3, then after one second
 * tells the player's CHARACTORGINGY to drop its bar and destroys this object.
 */
using System;
using UnityEngine;

[Serializable]
public class HEALTHADJUST : MonoBehaviour
{
	private Animator animator;
	
	private CHARACTORGINGY Gingyscript;
	
	public HEALTHADJUST()
	{
	}

	public virtual void Awake()
	{
		animator = (Animator) GetComponent("Animator");
	}

	public virtual void Start()
	{
		// The player is looked up in Start, so tooklasthit needs Start to have run first.
		Gingyscript = (CHARACTORGINGY) GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(CHARACTORGINGY));
	}

	public virtual void Update()
	{
	}

	public virtual void tookfirsthit()
	{
		animator.SetBool("healthD1", true);
	}

	public virtual void tooksecondhit()
	{
		animator.SetBool("healthD1", false);
		animator.SetBool("healthD2", true);
	}

	public virtual System.Collections.IEnumerator tooklasthit()
	{
		animator.SetBool("healthD2", false);
		animator.SetBool("healthD3", true);
		yield return new WaitForSeconds(1);
		Gingyscript.DestroyHealthbar();
		UnityEngine.Object.Destroy(gameObject);
	}

	public virtual void Main()
	{
	}
}
