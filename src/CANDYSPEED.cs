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
		
		
		float x = transform.position.x - speed1 * Time.deltaTime;
		Vector3 position = transform.position;
		position.x = x;
		transform.position = position;
		
		}
		
		
	}
	
	
	
	
	
	public virtual void OnTriggerEnter2D(Collider2D other) {
	
	if (other.gameObject.tag == "Player"){

			//when the object touches the player, the object stops move,
			
			float x = transform.position.x - 0 * Time.deltaTime;
			Vector3 position = transform.position;
			position.x = x;
			transform.position = position;
			
			shouldMove = false;
	
	
	
			
    	}
		
		
	}
	
	
	
	
	
	
	public virtual void candytruckspeed(){
		
		
		
		
	}
	
	public virtual void originalspeed(){
		
		speed1 = 6.5f;
		
		
		
	}
	
	
	
	
	
	
	
}
