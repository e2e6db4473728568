/*
 * Moves a ball that falls while Eballdrop is set and slides left while Eballmove is set. Entering
 * a trigger tagged ground swaps falling for sliding, and three seconds after Start the object
 * clears both flags and destroys itself.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class B1EBALL : MonoBehaviour {

	//this is the self object
	
	public GameObject SELF;

	/// <summary>
	/// Static, so every instance shares them: one ball landing or being destroyed changes the flags
	/// for all.
	/// </summary>
	public static bool Eballmove;
	public static bool Eballdrop;

	
	public int speed2 = 9;
	
	public virtual IEnumerator Start() {
		
		yield return new WaitForSeconds(3);
		
		destroyEball();
	}

	
	
	// Update is called once per frame
	public virtual void Update () 
	{
		//Eball drop down
		
		if (Eballdrop == true)
		{
			
			float y = SELF.transform.position.y - 15 * Time.deltaTime;
			Vector3 position = SELF.transform.position;
			position.y = y;
			SELF.transform.position = position;
		}
		
		//Eball start to move left
		
		if (Eballmove == true)
		{
			float x = SELF.transform.position.x - speed2 * Time.deltaTime;
			Vector3 position = SELF.transform.position;
			position.x = x;
			SELF.transform.position = position;
		}
		
		
	}
	
	
	public virtual void OnTriggerEnter2D(Collider2D other) {
		
		if (other.gameObject.tag =="ground"){
			
			Eballstopgo();
		}
		
		
	}
	

	
		public virtual void Eballstopgo() {
		
		Eballdrop = false;
		Eballmove = true;
	}
	
	
	
	
	public virtual void destroyEball() {
		
		Eballdrop = false;
		Eballmove = false;
		
		Destroy(gameObject);
	}


}
