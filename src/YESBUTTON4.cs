using UnityEngine;


	public class YESBUTTON4 : MonoBehaviour {

		public ONorOFFSCRIPT YEPorNOPE;
		public BUYMINIGAMESCRIPT BuyMiniGaMesCriPt1;
		public BUYMINIGAMESCRIPT BuyMiniGaMesCriPt2;
		public BUYMINIGAMESCRIPT BuyMiniGaMesCriPt3;
		public BUYMINIGAMESCRIPT BuyMiniGaMesCriPt4;
		private Ray ray;
		private RaycastHit rayCastHit;

		public void Update ()
		{
		//checks for mouse click on button
		if (Input.GetMouseButtonUp(0))
		{
			// Fires on mouse release each frame; requires a camera tagged MainCamera.
			ray =  Camera.main.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast (ray, out rayCastHit))
			{	
				// Matches by object name, so another "yepbox" in the scene also grants the
				// mini-games.
				if (rayCastHit.transform.name == "yepbox")
				{
					// grants use of mini game to all menus
					BuyMiniGaMesCriPt1.buyMiniGame = true;
					// Every slot must be assigned; an empty one throws before the popup is
					// disabled.
					BuyMiniGaMesCriPt2.buyMiniGame = true;
					BuyMiniGaMesCriPt3.buyMiniGame = true;
					BuyMiniGaMesCriPt4.buyMiniGame = true;

					// disables popup box
					YEPorNOPE.disablebutton ();
				}
			}
		}

		}
		
}
