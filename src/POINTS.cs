/*
 * Calls updatescore on the assigned MAINGAMESCRIPT each time a CANDY-tagged collider enters this
 * trigger.
 */
using UnityEngine;

public class POINTS : MonoBehaviour {
	
	public MAINGAMESCRIPT maingamescript;
	
	
	void OnTriggerEnter2D(Collider2D other)
	{
	if (other.gameObject.tag == "CANDY") 
		{
			maingamescript.updatescore();
		}
	}
	
}
