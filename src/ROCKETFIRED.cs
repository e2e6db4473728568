using UnityEngine;
using System.Collections;

public class ROCKETFIRED : MonoBehaviour {
	
	public GameObject rockeTbulleT;
	public Transform rocketpos;
	// Use this for initialization
	public IEnumerator Start () 
	{
		// Spawns exactly one bullet at rocketpos, then removes this launcher 0.35 seconds later.
		Instantiate (rockeTbulleT, rocketpos.transform.position, rocketpos.transform.rotation);
		yield return new WaitForSeconds(0.35f);
		destroySelf();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void destroySelf()
	{
		Destroy (this.gameObject);
	}
}
