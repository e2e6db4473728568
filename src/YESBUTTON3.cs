using UnityEngine;

public class YESBUTTON3 : MonoBehaviour {
	
	public ONorOFFSCRIPT YEPorNOPE;
	public BUYPOWERUPSCRIPT BuypoweruPsCriPt1;
	public BUYPOWERUPSCRIPT BuypoweruPsCriPt2;
	public BUYPOWERUPSCRIPT BuypoweruPsCriPt3;
	public BUYPOWERUPSCRIPT BuypoweruPsCriPt4;
	private Ray ray;
	private RaycastHit rayCastHit;

	public void Update ()
	{
		//checks for mouse click on button
		if (Input.GetMouseButtonUp(0))
		{
			// Camera.main must exist and be tagged MainCamera, or this throws on every click.
			ray =  Camera.main.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast (ray, out rayCastHit))
			{	
				// Only a click whose nearest raycast hit is the object named "yepbox" counts;
				// renaming it in the scene breaks the button.
				if (rayCastHit.transform.name == "yepbox")
				{
				// grants use of each power to menu
				BuypoweruPsCriPt1.buyPOWERup = true;
				// All four references must be assigned in the inspector, or a null reference stops
				// the popup from closing.
				BuypoweruPsCriPt2.buyPOWERup = true;
				BuypoweruPsCriPt3.buyPOWERup = true;
				BuypoweruPsCriPt4.buyPOWERup = true;

				// disables popup box
				YEPorNOPE.disablebutton ();
				}
			}
		}

	}




}
