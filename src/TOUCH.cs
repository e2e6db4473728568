/*
 * Casts a ray from the main camera through the mouse position on each left-button press and tests
 * whether it hits an object named touch_screen.
 */
using UnityEngine;

[System.Serializable]
public class TOUCH : MonoBehaviour {

	private Ray ray;
	
	private	RaycastHit rayCastHit;
	
	public CHARACTORGINGY charSCRIPT;

	// Update is called once per frame
	public virtual void Update () 
	{
		if (Input.GetMouseButtonDown(0)) 
		{
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast (ray, out rayCastHit))
			{
			
			if (rayCastHit.transform.name =="touch_screen")
				
				{
				
				}
			}
		}
	}
}
