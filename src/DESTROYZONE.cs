/*
 * Destroys any object tagged CANDY whose 2D collider enters this object's trigger; other tags are
 * ignored.
 */
using System;
using UnityEngine;

[Serializable]
public class DESTROYZONE : MonoBehaviour
{
	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.tag == "CANDY")
		{
			Destroy(other.gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
