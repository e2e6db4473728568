/*
 * At scene start, instantiates the scenery prefab for each EnableLevel1 to EnableLevel4 flag that
 * holds 1 or more, so several can appear together. GiNgYworlD appears only when all four flags
 * read exactly 0.
 */
using UnityEngine;

public class STARTUPSCRIPT : MonoBehaviour {
	
	public GameObject SquirreL;
	public GameObject CaT;
	public GameObject BunnY;
	public GameObject MonkeY;
	public GameObject JunglE;
	public GameObject HighwaY;
	public GameObject DeadcitY;
	public GameObject AlienplaneT;
	public GameObject GiNgYworlD;
	
	// Use this for initialization
	void Start () {
		if(PlayerPrefs.GetInt("EnableLevel1") >=1)
			{Instantiate(JunglE);}
		if(PlayerPrefs.GetInt("EnableLevel2") >=1)
			{Instantiate(HighwaY);}
		if(PlayerPrefs.GetInt("EnableLevel3") >=1)
			{Instantiate(DeadcitY);}
		if(PlayerPrefs.GetInt("EnableLevel4") >=1)
			{Instantiate(AlienplaneT);}
		// If a stored value is negative, it fails both the test above and this one, so no scenery
		// spawns.
		if((PlayerPrefs.GetInt("EnableLevel1") ==0)&&(PlayerPrefs.GetInt("EnableLevel2") ==0)&&(PlayerPrefs.GetInt("EnableLevel3") ==0)&&(PlayerPrefs.GetInt("EnableLevel4") ==0))
			{Instantiate(GiNgYworlD);}
	}
	
	// Update is called once per frame
	void Update () {
	}
}
