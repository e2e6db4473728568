/*
 * Drives a short-lived gumdrop projectile. On start it picks a random look, schedules its own
 * removal after four seconds, and sets arch after 0.04 seconds. Each physics step moves the
 * gumdrops object sideways by thespeed. Until arch is set, each step also lowers gravityScale by
 * 10; after that, each step raises it by 1. A dangerous-tagged trigger blows it up instead.
 */
using System;
using UnityEngine;

[Serializable]
public class GINGYBOMBSCRIPT : MonoBehaviour
{
	private Animator animator;
	
	public float gravityScale;
	
	public GameObject gumdrops;
	
	public bool arch;
	
	public float thespeed;
	
	public BoxCollider2D boxCol1;
	
	public GINGYBOMBSCRIPT()
	{
	}

	public virtual void Awake()
	{
		animator = (Animator) GetComponent("Animator");
	}

	public virtual System.Collections.IEnumerator Start()
	{
		StartCoroutine(destroyGdrop());
		Rand_GumDrop();
		yield return new WaitForSeconds(0.04f);
		arch = true;
	}

	public virtual void FixedUpdate()
	{
		var x = gumdrops.transform.position.x + thespeed;
		var position = gumdrops.transform.position;
		position.x = x;
		gumdrops.transform.position = position;
		if (!arch)
		{
			rigidbody2D.gravityScale = rigidbody2D.gravityScale - 10;
		}
		if (arch)
		{
			rigidbody2D.gravityScale = rigidbody2D.gravityScale + 1;
		}
	}

	public virtual void Rand_GumDrop()
	{
		// Range with int bounds excludes the max, so the result is 0 or 1, a coin flip for the
		// reddrop look.
		var randomifier = UnityEngine.Random.Range(0, 2);
		switch (randomifier)
		{
			case 0:
				animator.SetBool("reddrop", false);
				break;
			case 1:
				animator.SetBool("reddrop", true);
				break;
		}
	}

	public virtual System.Collections.IEnumerator destroyGdrop()
	{
		yield return new WaitForSeconds(4);
		UnityEngine.Object.Destroy(gameObject);
	}

	public virtual System.Collections.IEnumerator OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.tag == "dangerous")
		{
			// Disabling boxCol1 first keeps the fading bomb from triggering again during the
			// 0.4-second blowup animation.
			boxCol1.enabled = false;
			animator.SetBool("blowup", true);
			yield return new WaitForSeconds(0.4f);
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
