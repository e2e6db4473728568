using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class GETCOINSCRIPT : MonoBehaviour
{
	/// <summary>
	/// Removes the pickup 1.5 seconds after Start, with no other condition.
	/// </summary>
	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(1.5f);
		Destroy(gameObject);
	}

	public virtual void Main()
	{
	}
}
