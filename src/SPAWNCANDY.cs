/*
 * When a CANDY-tagged collider enters this trigger, tells the ENEMYCANDY in SPAWNcandy to spawn
 * and destroys the entering object.
 */
using UnityEngine;

public class SPAWNCANDY : MonoBehaviour {

	public ENEMYCANDY SPAWNcandy;

	
	// Use this for initialization
	void Start () {
	
	}
	void OnTriggerEnter2D(Collider2D other) 
	{
	if (other.gameObject.tag == "CANDY") 
		{
			SPAWNcandy.Spawn();
			Destroy(other.gameObject);
		
		}
	}
	
	void Main ()
	{
		SPAWNcandy =(ENEMYCANDY) GameObject.FindWithTag ("spawnarea").GetComponent (typeof(ENEMYCANDY));
	}
}
