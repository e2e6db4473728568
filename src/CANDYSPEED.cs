using UnityEngine;

[System.Serializable]
public class CANDYSPEED : MonoBehaviour {

	//the object's own speed, could be various
	public float speed1 = 6.5f;
	
	public CHARACTORGINGY gingyscript;
	
	public bool S1;

	public bool shouldMove = true;
	
	public virtual void Awake () {
		
	// Needs an object named "Gingy_charactor" in the scene when this wakes.
	gingyscript = (CHARACTORGINGY)GameObject.Find ("Gingy_charactor").GetComponent (typeof(CHARACTORGINGY));
	
	
	}
	
	// Use this for initialization
	public virtual void Start () {
		
	
		
		
		
	}
	
	// Update is called once per frame
	public virtual void Update () {
		
		//if nothing triggered, the object keeps move

		if (shouldMove == true){
		// Copied every frame, so the candy scrolls at the player's speed and any value set by
		// originalspeed is overwritten.
		speed1 = gingyscript.speed2;
		
		
		float speed2 = transform.position.x - speed1 * Time.deltaTime;
		Vector3 speed3 = transform.position;
		speed3.x = speed2;
		transform.position = speed3;
		
		}
		
		
	}
	
	
	
	
	
	public virtual void OnTriggerEnter2D(Collider2D other) {
	
	if (other.gameObject.tag == "Player"){

			//when the object touches the player, the object stops move,
			
			float speed2 = transform.position.x - 0 * Time.deltaTime;
			Vector3 speed3 = transform.position;
			speed3.x = speed2;
			transform.position = speed3;
			
			shouldMove = false;
	
	
	
			
    	}
		
		
	}
	
	
	
	
	
	
	public virtual void candytruckspeed(){
		
		
		
		
	}
	
	public virtual void originalspeed(){
		
		speed1 = 6.5f;
		
		
		
	}
	
	
	
	
	
	
	
}
