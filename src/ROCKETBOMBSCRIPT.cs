/*
 * Gives a missile a four-second lifetime from Start. Touching a dangerous trigger sets the
 * misileblowup animator bool and destroys the missile 0.4 seconds later.
 */
using UnityEngine;
using System.Collections;

public class ROCKETBOMBSCRIPT : MonoBehaviour {
	
	private Animator animator;
	
	public BoxCollider2D boxCol1;
	// Use this for initialization
	
	void Awake()
	{
		animator = (Animator)GetComponent ("Animator");
	}
	
	void Start () {
		StartCoroutine(destroyRocket ());
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	 public IEnumerator destroyRocket()
	{
		 yield return new WaitForSeconds(4);
		 {Destroy(this.gameObject);}
	}
	
	 /// <summary>
	 /// Unity runs a trigger handler that returns IEnumerator as a coroutine, which lets it wait
	 /// out the blow-up.
	 /// </summary>
	 IEnumerator OnTriggerEnter2D(Collider2D other) 
	{if (other.gameObject.tag == "dangerous") 
		{
		
			animator.SetBool ("misileblowup", true);
			yield return new WaitForSeconds(0.4F);
			{Destroy(this.gameObject);}
		}
	}
}
