/*
 * At scene start, instantiates each of the four power prefabs whose PlayerPrefs key Power1Bought
 * to Power4Bought holds 1 or more. Keys that were never set read 0, so those powers are not
 * spawned.
 */
using UnityEngine;

public class POWERBSCRIPT : MonoBehaviour {

	public GameObject PoWer1;
	public GameObject PoWer2;
	public GameObject PoWer3;
	public GameObject PoWer4;
	
	
	
	// Use this for initialization
	void Start () 
	{if(PlayerPrefs.GetInt("Power1Bought")>=1)
		{Instantiate(PoWer1);}
	if(PlayerPrefs.GetInt("Power2Bought")>=1)
		{Instantiate(PoWer2);}
	if(PlayerPrefs.GetInt("Power3Bought")>=1)
		{Instantiate(PoWer3);}
	if(PlayerPrefs.GetInt("Power4Bought")>=1)
		{Instantiate(PoWer4);}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
