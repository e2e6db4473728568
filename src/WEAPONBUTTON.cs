/*
 * On a left mouse press over rocketlauncherpic(Clone), and only while POWERactivated reads 0,
 * calls RocketLauncH on the Player-tagged CHARACTORGINGY. It then zeroes Power3Bought and hides
 * selfbutton, so each purchase is used once.
 */
using UnityEngine;



public class WEAPONBUTTON : MonoBehaviour {

	private CHARACTORGINGY Gingyscript;
	
	
	private Ray ray;
	private RaycastHit rayCastHit;
	
	
	public GameObject selfbutton;
	
	
	 
	public void destroyurself()
	{
		// This zeroes the count that POWERBSCRIPT tests at scene start, so PoWer3 is not
		// instantiated there again.
		PlayerPrefs.SetInt("Power3Bought", (0));
		disablebutton();
	}

	// Use this for initialization
	void Start () {
	Gingyscript =(CHARACTORGINGY) GameObject.FindGameObjectWithTag ("Player").GetComponent (typeof(CHARACTORGINGY));
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetMouseButtonDown(0))
		{
				ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				// The hit name includes (Clone), the suffix Unity gives instantiated copies. Both
				// the name check and the POWERactivated check must pass.
				if(Physics.Raycast(ray, out rayCastHit))
					
					{if(rayCastHit.transform.name == "rocketlauncherpic(Clone)")
					if(PlayerPrefs.GetInt("POWERactivated")==0)
						{
						Gingyscript.RocketLauncH();
						
						destroyurself();
						}
					}
			}
	}
	
	public void disablebutton() 	
	{	
		selfbutton.SetActive(false);	
	}
	
	public void enablebutton() 	
	{	
		selfbutton.SetActive(true);	
	}
}
