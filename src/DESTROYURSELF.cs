/*
 * Destroys its own GameObject once destroytime, reduced each frame by elapsed seconds, reaches
 * zero or below.
 */
using System;
using UnityEngine;

[Serializable]
public class DESTROYURSELF : MonoBehaviour
{
	public float destroytime;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		destroytime -= Time.deltaTime;

		if (!(destroytime > 0))
		{
			Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
