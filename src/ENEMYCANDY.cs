/*
 * Spawns enemy prefabs at spawnarea's position and rotation, three seconds after the object
 * starts. Start waits, then Spawn reads the EnableLevel1 to EnableLevel4 preferences and starts
 * one coroutine for each enabled level. Each coroutine draws a short random delay and a random
 * prefab from its own array. When all four flags are exactly 0, the candy array is used instead.
 * Several flags can be on at once, so several enemies can appear together. Each coroutine places a
 * single instance and then ends, so nothing here repeats the cycle.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class ENEMYCANDY : MonoBehaviour
{
	public Rigidbody2D cAnDy;
	/// <summary>
	/// Supplies the position and rotation for every spawned instance; spawned objects are not
	/// parented to it.
	/// </summary>
	public Transform spawnarea;
	/// <summary>
	/// This pool is used only when no level flag is set. It must hold at least one element:
	/// Random.Range(0, 0) returns 0, and indexing an empty array then throws.
	/// </summary>
	public GameObject[] cAndyenemies;
	/// <summary>
	/// The dead-city, alien, jungle and highway pools serve levels 3, 4, 1 and 2. Each needs at
	/// least one prefab while its flag is on.
	/// </summary>
	public GameObject[] deadcityenemies;
	public GameObject[] alienenemies;
	public GameObject[] jungleenemies;
	public GameObject[] highwayenemies;

	/// <summary>
	/// The flags are independent, and a flag counts as on at any value of 1 or more. For example,
	/// EnableLevel1 = 1 and EnableLevel3 = 2 start both the jungle and the city coroutine, which
	/// gives two enemies with separately drawn delays.
	/// </summary>
	public virtual void Spawn()
	{
		if (PlayerPrefs.GetInt("EnableLevel1") >= 1)
		{
			StartCoroutine(SpawnjungleOBJ());
		}

		if (PlayerPrefs.GetInt("EnableLevel2") >= 1)
		{
			StartCoroutine(SpawnhighwayOBJ());
		}

		if (PlayerPrefs.GetInt("EnableLevel3") >= 1)
		{
			StartCoroutine(SpawncityOBJ());
		}

		if (PlayerPrefs.GetInt("EnableLevel4") >= 1)
		{
			StartCoroutine(SpawnalienOBJ());
		}

		// The fallback needs all four flags equal to 0, which is also GetInt's result for an
		// absent key. A negative stored value fails both this test and the >= 1 tests, so no
		// coroutine starts.
		if (PlayerPrefs.GetInt("EnableLevel1") == 0 && PlayerPrefs.GetInt("EnableLevel2") == 0 && PlayerPrefs.GetInt("EnableLevel3") == 0 && PlayerPrefs.GetInt("EnableLevel4") == 0)
		{
			StartCoroutine(SpawncandyOBJ());
		}
	}

	/// <summary>
	/// Unity runs an IEnumerator Start as a coroutine, so the 3-second wait comes before Spawn
	/// without blocking other scripts.
	/// </summary>
	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(3f);
		Spawn();
	}

	/// <summary>
	/// Draws a delay and a prefab from cAndyenemies, waits, and instantiates exactly one copy; the
	/// other four spawners repeat this pattern with their own arrays.
	/// </summary>
	public virtual IEnumerator SpawncandyOBJ()
	{
		int enemyIndex = UnityEngine.Random.Range(0, cAndyenemies.Length);
		// Int Range excludes the maximum, so randtime is 0 to 4, giving delays of 0.5, 1, 0, 0.1
		// and 0.25 s, averaging 0.37 s.
		int randtime = UnityEngine.Random.Range(0, 5);

		if (randtime == 0)
		{
			// WaitForSeconds uses scaled time, so a Time.timeScale of 0 holds the spawn until time
			// resumes.
			yield return new WaitForSeconds(0.5f);
			enemyIndex = UnityEngine.Random.Range(0, cAndyenemies.Length);
			Instantiate(cAndyenemies[enemyIndex], spawnarea.transform.position, spawnarea.transform.rotation);
		}
		else if (randtime == 1)
		{
			yield return new WaitForSeconds(1f);
			enemyIndex = UnityEngine.Random.Range(0, cAndyenemies.Length);
			Instantiate(cAndyenemies[enemyIndex], spawnarea.transform.position, spawnarea.transform.rotation);
		}
		else if (randtime == 2)
		{
			// Case 2 spawns without yielding, so the enemy appears in the same frame the coroutine
			// starts.
			enemyIndex = UnityEngine.Random.Range(0, cAndyenemies.Length);
			Instantiate(cAndyenemies[enemyIndex], spawnarea.transform.position, spawnarea.transform.rotation);
		}
		else if (randtime == 3)
		{
			yield return new WaitForSeconds(0.1f);
			enemyIndex = UnityEngine.Random.Range(0, cAndyenemies.Length);
			Instantiate(cAndyenemies[enemyIndex], spawnarea.transform.position, spawnarea.transform.rotation);
		}
		else if (randtime == 4)
		{
			yield return new WaitForSeconds(0.25f);
			enemyIndex = UnityEngine.Random.Range(0, cAndyenemies.Length);
			Instantiate(cAndyenemies[enemyIndex], spawnarea.transform.position, spawnarea.transform.rotation);
		}
	}

	/// <summary>
	/// Uses the same delay table as the candy spawner (0.5, 1, 0, 0.1 or 0.25 s, each with a 1 in 5
	/// chance) over deadcityenemies, and is started for EnableLevel3.
	/// </summary>
	public virtual IEnumerator SpawncityOBJ()
	{
		int enemyIndex = UnityEngine.Random.Range(0, deadcityenemies.Length);
		int randtime = UnityEngine.Random.Range(0, 5);

		if (randtime == 0)
		{
			yield return new WaitForSeconds(0.5f);
			enemyIndex = UnityEngine.Random.Range(0, deadcityenemies.Length);
			Instantiate(deadcityenemies[enemyIndex], spawnarea.transform.position, spawnarea.transform.rotation);
		}
		else if (randtime == 1)
		{
			yield return new WaitForSeconds(1f);
			enemyIndex = UnityEngine.Random.Range(0, deadcityenemies.Length);
			Instantiate(deadcityenemies[enemyIndex], spawnarea.transform.position, spawnarea.transform.rotation);
		}
		else if (randtime == 2)
		{
			enemyIndex = UnityEngine.Random.Range(0, deadcityenemies.Length);
			Instantiate(deadcityenemies[enemyIndex], spawnarea.transform.position, spawnarea.transform.rotation);
		}
		else if (randtime == 3)
		{
			yield return new WaitForSeconds(0.1f);
			enemyIndex = UnityEngine.Random.Range(0, deadcityenemies.Length);
			Instantiate(deadcityenemies[enemyIndex], spawnarea.transform.position, spawnarea.transform.rotation);
		}
		else if (randtime == 4)
		{
			yield return new WaitForSeconds(0.25f);
			enemyIndex = UnityEngine.Random.Range(0, deadcityenemies.Length);
			Instantiate(deadcityenemies[enemyIndex], spawnarea.transform.position, spawnarea.transform.rotation);
		}
	}

	/// <summary>
	/// Alien variant, started for EnableLevel4; places one instance from alienenemies after the
	/// shared random delay.
	/// </summary>
	public virtual IEnumerator SpawnalienOBJ()
	{
		int enemyIndex = UnityEngine.Random.Range(0, alienenemies.Length);
		int randtime = UnityEngine.Random.Range(0, 5);

		if (randtime == 0)
		{
			yield return new WaitForSeconds(0.5f);
			enemyIndex = UnityEngine.Random.Range(0, alienenemies.Length);
			Instantiate(alienenemies[enemyIndex], spawnarea.transform.position, spawnarea.transform.rotation);
		}
		else if (randtime == 1)
		{
			yield return new WaitForSeconds(1f);
			enemyIndex = UnityEngine.Random.Range(0, alienenemies.Length);
			Instantiate(alienenemies[enemyIndex], spawnarea.transform.position, spawnarea.transform.rotation);
		}
		else if (randtime == 2)
		{
			enemyIndex = UnityEngine.Random.Range(0, alienenemies.Length);
			Instantiate(alienenemies[enemyIndex], spawnarea.transform.position, spawnarea.transform.rotation);
		}
		else if (randtime == 3)
		{
			yield return new WaitForSeconds(0.1f);
			enemyIndex = UnityEngine.Random.Range(0, alienenemies.Length);
			Instantiate(alienenemies[enemyIndex], spawnarea.transform.position, spawnarea.transform.rotation);
		}
		else if (randtime == 4)
		{
			yield return new WaitForSeconds(0.25f);
			enemyIndex = UnityEngine.Random.Range(0, alienenemies.Length);
			Instantiate(alienenemies[enemyIndex], spawnarea.transform.position, spawnarea.transform.rotation);
		}
	}

	/// <summary>
	/// Jungle variant, started for EnableLevel1.
	/// </summary>
	public virtual IEnumerator SpawnjungleOBJ()
	{
		int enemyIndex = UnityEngine.Random.Range(0, jungleenemies.Length);
		int randtime = UnityEngine.Random.Range(0, 5);

		if (randtime == 0)
		{
			yield return new WaitForSeconds(0.5f);
			enemyIndex = UnityEngine.Random.Range(0, jungleenemies.Length);
			Instantiate(jungleenemies[enemyIndex], spawnarea.transform.position, spawnarea.transform.rotation);
		}
		else if (randtime == 1)
		{
			yield return new WaitForSeconds(1f);
			enemyIndex = UnityEngine.Random.Range(0, jungleenemies.Length);
			Instantiate(jungleenemies[enemyIndex], spawnarea.transform.position, spawnarea.transform.rotation);
		}
		else if (randtime == 2)
		{
			enemyIndex = UnityEngine.Random.Range(0, jungleenemies.Length);
			Instantiate(jungleenemies[enemyIndex], spawnarea.transform.position, spawnarea.transform.rotation);
		}
		else if (randtime == 3)
		{
			yield return new WaitForSeconds(0.1f);
			enemyIndex = UnityEngine.Random.Range(0, jungleenemies.Length);
			Instantiate(jungleenemies[enemyIndex], spawnarea.transform.position, spawnarea.transform.rotation);
		}
		else if (randtime == 4)
		{
			yield return new WaitForSeconds(0.25f);
			enemyIndex = UnityEngine.Random.Range(0, jungleenemies.Length);
			Instantiate(jungleenemies[enemyIndex], spawnarea.transform.position, spawnarea.transform.rotation);
		}
	}

	/// <summary>
	/// Highway variant, started for EnableLevel2.
	/// </summary>
	public virtual IEnumerator SpawnhighwayOBJ()
	{
		int enemyIndex = UnityEngine.Random.Range(0, highwayenemies.Length);
		int randtime = UnityEngine.Random.Range(0, 5);

		if (randtime == 0)
		{
			yield return new WaitForSeconds(0.5f);
			enemyIndex = UnityEngine.Random.Range(0, highwayenemies.Length);
			Instantiate(highwayenemies[enemyIndex], spawnarea.transform.position, spawnarea.transform.rotation);
		}
		else if (randtime == 1)
		{
			yield return new WaitForSeconds(1f);
			enemyIndex = UnityEngine.Random.Range(0, highwayenemies.Length);
			Instantiate(highwayenemies[enemyIndex], spawnarea.transform.position, spawnarea.transform.rotation);
		}
		else if (randtime == 2)
		{
			enemyIndex = UnityEngine.Random.Range(0, highwayenemies.Length);
			Instantiate(highwayenemies[enemyIndex], spawnarea.transform.position, spawnarea.transform.rotation);
		}
		else if (randtime == 3)
		{
			yield return new WaitForSeconds(0.1f);
			enemyIndex = UnityEngine.Random.Range(0, highwayenemies.Length);
			Instantiate(highwayenemies[enemyIndex], spawnarea.transform.position, spawnarea.transform.rotation);
		}
		else if (randtime == 4)
		{
			yield return new WaitForSeconds(0.25f);
			enemyIndex = UnityEngine.Random.Range(0, highwayenemies.Length);
			Instantiate(highwayenemies[enemyIndex], spawnarea.transform.position, spawnarea.transform.rotation);
		}
	}

	public virtual void Main()
	{
	}
}
