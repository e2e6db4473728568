/*
 * Drives a limb's Animator through boolean parameters: the attack and moving methods set head,
 * wing, left and right flags true, the idle methods clear them, and HeadDAMAGE holds headdamage
 * true for one second. A trigger tagged bombs reports damage through boss1script.bossdamaged.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BOSS1limbs : MonoBehaviour {

	
	private Animator animator;

	public BOSS1 boss1script;
	// Use this for initialization
	public virtual void Awake () {
	
		
		// Looked up once in Awake; every method below uses it, so none of them may run before
		// Awake.
		animator = (Animator)GetComponent ("Animator");

	}
	
	public virtual void wingattack(){

			animator.SetBool ("wingdiveactive", true);
		
	}

	public virtual void headidle(){

			animator.SetBool ("headmove", false);
		animator.SetBool ("headattack", false);

	}

	public virtual void wingidle(){

		animator.SetBool ("wingdiveactive", false);

	}

	public virtual void Larmidle(){
		
		animator.SetBool ("leftmove", false);
		animator.SetBool ("leftattack", false);
		
	}


	public virtual void Rarmidle(){
		
		animator.SetBool ("rightmove", false);
		animator.SetBool ("rightattack", false);
		
	}



	
	public virtual void HEADpowerhit(){
		
		animator.SetBool ("headattack", true);
		
	}
	
	public virtual void LEFTpowerattack(){
		
		animator.SetBool ("leftattack", true);
		
	}
	
	public virtual void RIGHTpowerattack(){
		
		animator.SetBool ("rightattack", true);
		
	}




	public virtual void HEADmoving(){
		
		animator.SetBool ("headmove", true);
		
	}
	
	public virtual void RIGHTmoving(){
		
		animator.SetBool ("rightmove", true);
		
	}
	
	public virtual void LEFTmoving(){
		
		animator.SetBool ("leftmove", true);
		
	}




	/// <summary>
	/// A coroutine, so its body runs and waits the second only when started with StartCoroutine;
	/// calling it directly does nothing.
	/// </summary>
	public virtual IEnumerator HeadDAMAGE(){
		
		
		animator.SetBool ("headdamage", true);
		
		
		yield return new WaitForSeconds(1);
		
		animator.SetBool ("headdamage", false);


	}



	public virtual void OnTriggerEnter2D (Collider2D other) 
		{


		if (other.gameObject.tag =="bombs") boss1script.bossdamaged();
			
			
		}

}
