/*
 * Holding Escape quits the application. Releasing the left mouse button over quitbuttonpic plays
 * the audio source, requests a quit and sets quit.
 */
using UnityEngine;

public class QUIT : MonoBehaviour {

	public AudioClip buttonsound;
	
	private Ray ray;
	private RaycastHit rayCastHit;
	
	public bool quit=false;
	
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKey (KeyCode.Escape))
			{Application.Quit();}
		
		if(Input.GetMouseButtonUp(0)){
				ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				if(Physics.Raycast(ray, out rayCastHit))
				{if(rayCastHit.transform.name == "quitbuttonpic")
					{audio.Play();
						Application.Quit();
						quit=true;
						
					}
				}
				
			}
		}
		
}
