/*
 * Switches a truck's animator between jump, fall and idle, with each setter raising one bool and
 * clearing the other two. While the truck is airborne, the audio pitch slides down every frame,
 * and idle restores it. Touching a CANDY or dangerous trigger spawns bigboom at truckpos, calls
 * DEADmonstertruck on the Player-tagged CHARACTORGINGY and destroys the truck.
 */
using UnityEngine;

public class MONSTERTRUCKSCRIPT : MonoBehaviour {

	private CHARACTORGINGY Gingyscript;
	private Animator animator; 
	
	public AudioClip truckSound;
	
	
	public float pitch1 = 1f;
	public float pitch2;
	public bool inair;
	
	
	public Transform truckpos;
	
	public GameObject bigboom;
	
	// Use this for initialization
	void Awake()
	{
		Gingyscript =(CHARACTORGINGY) GameObject.FindGameObjectWithTag ("Player").GetComponent (typeof(CHARACTORGINGY));
		animator = (Animator)GetComponent ("Animator");		
	}
	
	void Update()
	{
		if(inair)
		{
			// There is no lower bound on this. If truckidle left pitch2 at 1, sixty airborne
			// frames bring it to 0.82.
			pitch2=pitch2-0.003f;
			audio.pitch=pitch2;
		}
	}
	
	public void truckjump()
	{inair=true;
		
		animator.SetBool ("Tjump", true); 
		animator.SetBool ("Tfall", false);
		animator.SetBool ("Tidle", false);
	}
	
	public void truckfall()
	{
		animator.SetBool ("Tfall", true);
		animator.SetBool ("Tjump", false);
		animator.SetBool ("Tidle", false);
		
	}
	
	public void truckidle()
	{audio.pitch=pitch1;
		// Resetting pitch2 here makes the next jump's slide start from pitch1 instead of where the
		// last descent stopped.
		pitch2=pitch1;
		animator.SetBool ("Tidle", true);
		animator.SetBool ("Tjump", false);
		animator.SetBool ("Tfall", false);
		inair=false;
	}

void OnTriggerEnter2D(Collider2D other) 
	{
	
	
	if (other.gameObject.tag == "CANDY") 
		{
			Instantiate (bigboom, truckpos.transform.position, truckpos.transform.rotation);
			Gingyscript.DEADmonstertruck();
      			Destroy(this.gameObject);
		}
	if (other.gameObject.tag == "dangerous") 
		{
			Instantiate (bigboom, truckpos.transform.position, truckpos.transform.rotation);
			Gingyscript.DEADmonstertruck();
			Destroy(this.gameObject);
		}
	}
}
