using UnityEngine;
using System.Collections;

[System.Serializable]
public class ATTACKBUTTON : MonoBehaviour {

	public bool canSHOOT = true;
	public CHARACTORGINGY Gingyscript;
	
	public GameObject selfbutton;

	private Ray ray;
	
	private	RaycastHit rayCastHit;
	
	public bool keepsize;

	public float rEd = 1f;
	public float bLue = 1f;
	public float gReen = 1f;
	
	//changing color
	
	public virtual void Start(){
		
		Color newcolor = new Color(rEd,bLue,gReen);
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = newcolor;
	}
	
	
	
	public virtual void Update () 
	{
		if (Input.GetMouseButtonDown(0)) 
		{
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast (ray, out rayCastHit))
			{
			
			// The name check needs the triple-t spelling "hitbuttton" to match the object; a tap
			// is ignored until the cooldown clears canSHOOT.
			if (rayCastHit.transform.name =="hitbuttton" && canSHOOT == true)
				
				{
				StartCoroutine(Gingyscript.LanchGumDrops());
				
				// Shrinks by 0.15 on x and y unless still shrunk from a press released off it; the
				// release branch adds the same 0.15 back, so keepsize stops a release without a
				// press from growing it.
				if (keepsize == false)
				transform.localScale+= new Vector3(-0.15f,-0.15f,0);
					keepsize = true;
					
					//change button's color
					
					rEd = 0.75f;
					bLue = 0.75f;
					gReen = 0.75f;
					
					// Cleared here and set again two seconds later by enableshoot, which limits
					// launches to one per cooldown.
					canSHOOT = false;
					StartCoroutine(enableshoot());
				}
			}
		}
		
		if (Input.GetMouseButtonUp(0)) 
		{
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast (ray, out rayCastHit))
			{
			
			// A release that lands off the button leaves it small and dark until a later release
			// over it.
			if (rayCastHit.transform.name =="hitbuttton" && keepsize == true)
				
				{
				
				transform.localScale+= new Vector3(0.15f,0.15f,0);
					rEd = 1f;
					bLue = 1f;
					gReen = 1f;
					keepsize = false;
				
				
				
				}
			}
		}
		
		//change color back
		
		Color newcolor = new Color(rEd,bLue,gReen);
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = newcolor;
	}
	
	
	//wait for the new drop
	
	public virtual IEnumerator enableshoot()
	{
		// Disabling the button does not stop this coroutine, so canSHOOT can turn true while the
		// button is hidden.
		yield return new WaitForSeconds(2);
		
		canSHOOT = true;
	}
	
	
	public virtual void disablebutton()
	{
		
		canSHOOT = false;
		selfbutton.SetActive(false);
		
		
	}
	
	public virtual void enablebutton()
	{
		
		canSHOOT = true;
		selfbutton.SetActive(true);
		
		
		
	}



}
