/*
 * Counts hits from CANDY-tagged triggers and forwards the first three to the HBar object's
 * HEALTHADJUST, one health stage per hit.
 */
using System;
using UnityEngine;

[Serializable]
public class HEALTHCOLIDERSCRIPT : MonoBehaviour
{
	public HEALTHADJUST heAlThscolider;
	
	public int TimesHit;
	
	public HEALTHCOLIDERSCRIPT()
	{
	}

	public virtual void Start()
	{
		heAlThscolider = (HEALTHADJUST) GameObject.FindWithTag("HBar").GetComponent(typeof(HEALTHADJUST));
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.tag == "CANDY")
		{
			// Hits past the third still increment TimesHit but match no branch, so they change
			// nothing.
			TimesHit++;
			if (TimesHit == 1)
			{
				heAlThscolider.tookfirsthit();
			}
			if (TimesHit == 2)
			{
				heAlThscolider.tooksecondhit();
			}
			if (TimesHit == 3)
			{
				// tooklasthit is a coroutine, so it has to be started here for its one-second wait
				// to run.
				StartCoroutine(heAlThscolider.tooklasthit());
			}
		}
	}

	public virtual void Main()
	{
	}
}
