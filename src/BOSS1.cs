/*
 * Runs a boss that keeps picking one of five routines at random. Each routine ends by calling
 * uncheckboxes, which resets the limbs and starts the next pick, so the cycle keeps going while
 * boss1health is at least 1. Bomb triggers lower boss1health. At zero, bossdefeated removes any
 * live ball or burst, saves one extra coin to PlayerPrefs and destroys the boss. The ballpower and
 * burstpower flags are what tell bossdefeated which projectile it may still need to find.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BOSS1 : MonoBehaviour {

//*********************************************************************************************************//
		
		public B1EBALL b1Eball;
		/// <summary>
		/// Stays empty until bossdefeated fills it from the live burst clone; b1Eball is filled the
		/// same way from the ball clone.
		/// </summary>
		public B1EBALL b1Eburst;		
		public GameObject bossself;
		public Transform Eballpos;
		public Rigidbody2D Eballobj;	
		/// <summary>
		/// True from the start of Eball until it ends; burstpower does the same for Emoving1.
		/// </summary>
		public bool ballpower = false;
		public bool burstpower = false;

		public Transform Eburstpos;
		public Rigidbody2D Eburstobj;


//*********************************************************************************************************//
				
		
		public float speed1 = 0.15f;
		public float speed2 = 0.2f;
		public float speed3 = 0.25f;
		public float speed4 = 0.3f;
		public float speed5 = 0.35f;
		

//*********************************************************************************************************//		
		
		public GameObject GetginGYCOIN;		
		public int gInycoin;
		public CHARACTORGINGY gingyscript;
		private Animator animator;
		/// <summary>
		/// With the default of 5, the fifth bomb hit starts the defeat.
		/// </summary>
		public int boss1health = 5;

//*********************************************************************************************************//

		public BOSS1limbs limb1, limb2, limb3, limb4;

//*********************************************************************************************************//


		public void Awake () {

		// Needs an object named Gingy_charactor in the scene; if Find returns null, the
		// GetComponent call throws.
		gingyscript  = (CHARACTORGINGY)GameObject.Find("Gingy_charactor").GetComponent(typeof(CHARACTORGINGY));		
		// Reads the saved coin total, or 0 if the key is absent; bossdefeated adds one and writes
		// it back.
		gInycoin = PlayerPrefs.GetInt("GINGYcoins");		
		animator = (Animator)GetComponent("Animator");
		
		}

//*********************************************************************************************************//

	public IEnumerator Start () {
	
		
		// The first random routine begins about 7 seconds after Start: this 6-second wait plus the
		// 1-second wait in Rand_animatioN.
		yield return new WaitForSeconds(6f);
		StartCoroutine(Rand_animatioN());
	}

	public void Update () {
	
	
	}

//*********************************************************************************************************//	

	public void uncheckboxes () {
	
		// Once health reaches zero, any routine that finishes later calls this without starting a
		// new cycle, so the loop stops.
		if (boss1health >= 1)
		{
		animator.SetBool("diveactive", false);
			
		limb1.headidle();
		limb2.wingidle();
		limb3.Larmidle();
		limb4.Rarmidle();
		StartCoroutine(Rand_animatioN());

		}


	}

//*********************************************************************************************************//

	public IEnumerator Rand_animatioN () {
	
		// The integer overload excludes the upper bound, so this gives 0 to 4, one value for each
		// case below.
		var randidle = Random.Range(0, 5);

		// The choice is made before the wait, and health is not checked here; each routine checks
		// it on entry.
		yield return new WaitForSeconds(1);
		
		
		switch(randidle)
		{

			case  0 : StartCoroutine(EdiVe());
				break;
			case  1 : StartCoroutine(EiDle());
				break;
	
			case  2 : StartCoroutine(Emoving2());
				break;
			case  3 : StartCoroutine(Emoving1());
				break;

			case  4 : StartCoroutine(Eball());
				break;
	
			
		}
	



	}	

//*********************************************************************************************************//

	public IEnumerator Eball () {

		if (boss1health >= 1)
		{

		ballpower = true;

	 	limb1.HEADpowerhit();
		limb3.LEFTpowerattack();
		limb4.RIGHTpowerattack();
		
		yield return new WaitForSeconds(.089f);
		

		Rigidbody2D Eballpower = null;
		// The ball is parented to the boss so it follows the boss for 0.3 s, then it is released
		// to fall on its own.
		Eballpower = UnityEngine.Object.Instantiate (Eballobj, Eballpos.transform.position, Eballpos.transform.rotation) as Rigidbody2D;
		Eballpower.transform.parent = bossself.transform;

		yield return new WaitForSeconds(.3f);
		
		Eballpower.transform.parent = null;

		B1EBALL.Eballdrop = true;

		// Counting both waits, the attack lasts about 3.39 s before the next pick.
		yield return new WaitForSeconds(3);		
		
		uncheckboxes();
		ballpower = false;
		}

	}

//*********************************************************************************************************//

	public IEnumerator Emoving1 () {

		if (boss1health >= 1)
		{

		burstpower = true;
		
		limb1.HEADmoving();
		limb4.RIGHTmoving();
		limb3.LEFTmoving();

		yield return new WaitForSeconds(.5f);

		Rigidbody2D Eburstpower = null;
		// Unlike the ball, the burst is never parented, so it stays where it was spawned.
		Eburstpower = UnityEngine.Object.Instantiate (Eburstobj, Eburstpos.transform.position, Eburstpos.transform.rotation) as Rigidbody2D;
		
		B1EBALL.Eballdrop = true;
		
		yield return new WaitForSeconds(4);
		
		uncheckboxes();
		burstpower = false;

		}

	}

//*********************************************************************************************************//

	public IEnumerator Emoving2 () {

		if (boss1health >= 1)
		{

		limb3.LEFTmoving();

		// The left arm moves for 3 s, then a 1 s pause, then the right arm moves for 3 s: about 7
		// s in all.
		yield return new WaitForSeconds(3);

		limb3.Larmidle();        



		yield return new WaitForSeconds(1);

		limb4.RIGHTmoving();

		yield return new WaitForSeconds(3);
		limb4.Rarmidle();        

		
		uncheckboxes();

		}

	}
	
//*********************************************************************************************************//

	public IEnumerator EiDle () {

		if (boss1health >= 1)
		{

		// These are the same resets as in uncheckboxes but without starting a new cycle; that
		// happens only after the 6 s hold.
		animator.SetBool("diveactive", false);
		limb1.headidle();
		limb2.wingidle();
		limb3.Larmidle();
		limb4.Rarmidle();
		
		yield return new WaitForSeconds(6);
		uncheckboxes();
		
		}

	}

//*********************************************************************************************************//

	public IEnumerator EdiVe () {

		if (boss1health >= 1)
		{

		// The dive flag stays set for 6 s until uncheckboxes clears it.
		animator.SetBool("diveactive", true);
		  limb2.wingattack();

		yield return new WaitForSeconds(6);
		uncheckboxes();
		
		}

	}

//*********************************************************************************************************//

	public void OnTriggerEnter2D (Collider2D other) {

		// Only colliders whose object is tagged "bombs" do damage.
		if (other.gameObject.tag == "bombs")
	 	bossdamaged();
		
	}
 
//*********************************************************************************************************//
		
		public void bossdamaged () {
		
			// Hits that arrive after health reaches zero are ignored, so the defeat starts only
			// once.
			if (boss1health >= 1)
			{
			boss1health-= 1;
			
				// The head damage routine plays on every hit that counts, including the last one.
				StartCoroutine(limb1.HeadDAMAGE());	
			
			// Only the hit that takes health to zero starts the defeat.
			if (boss1health <= 0)
			StartCoroutine(bossdefeated());
			}
		}


//*********************************************************************************************************//
		
		
		public IEnumerator bossdefeated () {
		
			// The ball and the burst destroy themselves before their flag is cleared, so each is
			// looked for only while it is still there.
			if (ballpower && GameObject.Find("B1Energy_ball(Clone)") != null){
			
				b1Eball = (B1EBALL)GameObject.Find("B1Energy_ball(Clone)").GetComponent(typeof(B1EBALL));	
				b1Eball.destroyEball();
			}
			
			if (burstpower && GameObject.Find("b1Burst(Clone)") != null)
			{
				b1Eburst = (B1EBALL)GameObject.Find("b1Burst(Clone)").GetComponent(typeof(B1EBALL));	
				b1Eburst.destroyEball();
			}

			// Both flags are set so the animator shows the defeat rather than the dive.
			animator.SetBool("b1killed", true);
			animator.SetBool("diveactive", false);
			
			limb1.headidle();
			limb2.wingidle();
			limb3.Larmidle();
			limb4.Rarmidle();

				// The player's BossDead routine is started on this boss, so it runs on this
				// object.
				StartCoroutine(gingyscript.BossDead());		

		
				UnityEngine.Object.Instantiate (GetginGYCOIN);
				// The new total is saved at once, so the extra coin is kept even if play stops
				// during the wait.
				gInycoin+=1;
				PlayerPrefs.SetInt("GINGYcoins", gInycoin);
				yield return new WaitForSeconds(1.5f);
				// Destroying the boss also stops any of its routines that are still waiting.
				UnityEngine.Object.Destroy(this.gameObject);
		


		}


}
