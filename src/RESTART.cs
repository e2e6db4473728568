/*
 * A left mouse press casts a ray from the main camera through the cursor. A hit on
 * restartbuttonpic plays the attached audio source and reloads maingamescene.
 */
using UnityEngine;

public class RESTART : MonoBehaviour {

	public AudioClip buttonsound;
	
	private Ray ray;
	private RaycastHit rayCastHit;
	
	
	// Update is called once per frame
	void Update () 
	{if(Input.GetMouseButtonDown(0)){
				ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				if(Physics.Raycast(ray, out rayCastHit))
				{if(rayCastHit.transform.name == "restartbuttonpic")
					{audio.Play ();
						Application.LoadLevel ("maingamescene");
					}
				}
			}
	}
}
