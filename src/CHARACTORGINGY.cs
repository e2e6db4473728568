/*
 * Runs the player character of a side-scrolling runner. Taps on an object named "tapper" charge
 * and apply jump force, and ground triggers reset the jump state. Touching CANDY or dangerous
 * objects starts a death sequence that stops the scenery, shows the exit menu and destroys the
 * character. The once-per-second time tick, scheduled by Main, raises speed at 40 and starts a
 * light show and a random boss at 45; BossDead undoes the show, resets the counter and restarts
 * candy spawning. The PlayerPrefs key "POWERactivated" is set to 1 while a monster truck,
 * invincibility orb or similar power-up is active and back to 0 when it ends.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class CHARACTORGINGY : MonoBehaviour {

	/// <summary>
	/// Starts at 6.5 and grows by 2.5 on each addspeed call; movingobjspeed sets it straight to 7.5
	/// on death.
	/// </summary>
	public float speed2=6.5f;
	public float volume=0.5f;

	private SpriteRenderer sprite_renderer;

	/// <summary>
	/// True while the tapper is not held; while it is true and the character is airborne, Update
	/// adds increaseJump as force every frame.
	/// </summary>
	private bool mousereleased=true;
	/// <summary>
	/// Counts charge frames since the last landing and is capped at maxJumpValue, so one jump gets
	/// at most that many charge pushes (7 by default).
	/// </summary>
	private float jumpValue; 
	public int maxJumpValue=7;
	/// <summary>
	/// Gains 0.1 per charge frame, then drops by 1 per frame once released in the air. After 7
	/// charge frames it is 0.7, so the force goes 0.7, -0.3, -1.3, and the push turns downward and
	/// grows until landing sets it back to 0.
	/// </summary>
	private float increaseJump;
	/// <summary>
	/// Press adds 1 and each charge frame adds 7, and the charge force equals jumptime. Press and
	/// hold start in the same frame, so the pushes run 8, 15, 22, 29, 36, 43, 50, which is 203 in
	/// total over 7 frames.
	/// </summary>
	private float jumptime;
	private float superjump;
	/// <summary>
	/// Counts frames held over the tapper; at 40 the character is switched to falling, which is
	/// about two thirds of a second at 60 fps.
	/// </summary>
	private float buttonheldtime;
	public Rigidbody2D rigidbdy2D;
	/// <summary>
	/// Grows by 1 on each ground trigger-stay call and is reset to 0 by a jump, so a new jump needs
	/// at least three such calls on the ground.
	/// </summary>
	private float walktime;
	/// <summary>
	/// bossmode picks one entry at random, so this array must hold at least one prefab; with none,
	/// index 0 is out of range.
	/// </summary>
	public GameObject[] BOSSPrefabs;
	public Transform BOSSpos;
	 public bool boss1enabled;
	/// <summary>
	/// Raised at the end of each BossDead; from 3 on, Update slides the character left to about x =
	/// -4.15.
	/// </summary>
	public int Beatenbosses;
	Animator animator;
	/// <summary>
	/// Added once, on the press frame, before any charge force.
	/// </summary>
	private float jumpforce = 800.0f;
	public bool canjump;

	/// <summary>
	/// Set by Monstertruck and cleared by DEADmonstertruck. While it is set, jump, fall and landing
	/// are passed on to the object named "Truck(Clone)", and the jump sound is skipped.
	/// </summary>
	private bool Truckactive;
	public GameObject MonsERtruCK;
	public MONSTERTRUCKSCRIPT MtruckScript;

	public GameObject invincableOrB;
	/// <summary>
	/// Acted on once in Update: stopINVINC clears it at its very start, so only one orb and one 20
	/// s timer are started per activation.
	/// </summary>
	public bool INVINCactive;

	public GameObject healthBprefab;
	public GameObject healthcolider;

	public BoxCollider2D boxCol;
	public BoxCollider2D boxCol2;
	public CircleCollider2D circleCol;
	public CircleCollider2D circleCol2;

	public ATTACKBUTTON hittTbutTon;
	public ONorOFFSCRIPT YEPorNOPE;

	public lighningscript stormscript;
	public WEATHER weather;

	public Color[] colors=new Color[]{};
	public int currentIndex=0;
	public float changeColourTime;
	private float lastChange=0;
	public bool lightshowactive;
	public FIREBUTTONSCRIPT FireEbutTon;

	public GameObject HITbutton;
	public GameObject lightningbolts;

	public int count;
	/// <summary>
	/// Every assignment in this class sets all three to the same value, 1 or 0.75, so the tint is
	/// either neutral or a uniform 25% darkening.
	/// </summary>
	public float rEd=1;
	public float bLue=1;
	public float gReen=1;
	public Transform Gumdroppos;
	public Rigidbody2D Gumdropobj;

	/// <summary>
	/// While true, Update darkens scenery and candy every frame; while false, it restores the candy
	/// colours every frame.
	/// </summary>
	public bool fadeactive;
	public objectcolor fadeground1;
	public objectcolor fadeclouds1;
	public objectcolor fadegrass1;
	public objectcolor fademountains1;
	public copyobjectcolor fadeground2;
	public copyobjectcolor fadeclouds2;
	public copyobjectcolor fadegrass2;
	public copyobjectcolor fademountains2;

	public fadetogrey cc1;
	public fadetogrey cc2;
	public fadetogrey hcandy1;
	public fadetogrey hcandy2;
	public fadetogrey loli1;
	public fadetogrey loli2;
	public fadetogrey mint1;
	public fadetogrey mint2;
	public fadetogrey suck1;
	public fadetogrey suck2;

	public CANDYSPEED ccane1;
	public CANDYSPEED ccane2;
	public CANDYSPEED hardc1;
	public CANDYSPEED hardc2;
	public CANDYSPEED lolip1;
	public CANDYSPEED lolip2;
	public CANDYSPEED reDmint1;
	public CANDYSPEED greEnmint2;
	public CANDYSPEED suCka1;
	public CANDYSPEED suCka2;
	public CANDYSPEED car;
	public CANDYSPEED man;
	public CANDYSPEED dog;
	public CANDYSPEED trash;
	public CANDYSPEED hydrant;

	/// <summary>
	/// Used with Physics.Raycast, which only hits 3D colliders, so the tapper needs a 3D collider
	/// to register taps.
	/// </summary>
	Ray ray;
	RaycastHit rayCastHit;

	public movingground groundscript;
	public movingground grassscript;
	public movingground cloudscript;
	public movingground mountainscript;

	public GameObject ExiTmenu;
	public ONorOFFSCRIPT Highssscore;
	public GameObject scorepref;
	public COLORSCORE Colorscorescript;
	public MAINGAMESCRIPT mainGamescript;

	public AudioClip jumpsound;
	public AudioClip jumpyell;
	int randomnum;

	public AudioClip truckjumpsound;
	/// <summary>
	/// The transform that Update and BossDead move, and the parent of the truck, orb, health
	/// collider and gumdrops spawned here.
	/// </summary>
	public Transform gingy;
	/// <summary>
	/// Cleared on death; startupcandy and playjumpsound check it, so candy and sounds do not
	/// restart after the character dies.
	/// </summary>
	public bool gingyalive=true;
	public bool movegingy;

	/// <summary>
	/// Prefabs that startupcandy spawns; stopcandy finds their live copies by the tags
	/// "createcandy" and "spawnarea".
	/// </summary>
	public GameObject candycreator;
	public GameObject candyspawner;

	void Awake(){
		sprite_renderer = GetComponent<SpriteRenderer> ();
		animator = GetComponent<Animator>();

		// Restores the speed of each of the ten candy movers before any Start runs.
		ccane1.originalspeed ();
		ccane2.originalspeed ();
		hardc1.originalspeed ();
		hardc2.originalspeed ();
		lolip1.originalspeed ();
		lolip2.originalspeed ();
		reDmint1.originalspeed ();
		greEnmint2.originalspeed ();
		suCka1.originalspeed ();
		suCka2.originalspeed ();
	

	}
	// Use this for initialization
	void Start () {
		// Replaces any inspector value with this object's own Rigidbody2D, which the death
		// sequence makes kinematic.
		rigidbdy2D=gameObject.GetComponent(typeof(Rigidbody2D)) as Rigidbody2D;
		Rand_WEATHER ();
		// PlayerPrefs persists across sessions, so the power-up flag is cleared here to keep a
		// value left from an earlier run from carrying over.
		PlayerPrefs.SetInt ("POWERactivated",0);
		cc1.fadeall = false;
		cc2.fadeall = false;
		hcandy1.fadeall = false;
		hcandy2.fadeall = false;
		loli1.fadeall = false;
		loli2.fadeall = false;
		mint1.fadeall = false;
		mint2.fadeall = false;
		suck1.fadeall = false;
		suck2.fadeall = false;
		Rand_color_speed ();

		// Each of these tags must exist in the scene with the named component; a missing tag gives
		// null, and the GetComponent call on it throws.
		fadeground1 = GameObject.FindGameObjectWithTag("Ground1").GetComponent(typeof(objectcolor)) as objectcolor;
		fadeclouds1 = GameObject.FindGameObjectWithTag("Cloud1").GetComponent(typeof(objectcolor)) as objectcolor;
		fadegrass1 = GameObject.FindGameObjectWithTag("Grass1").GetComponent(typeof(objectcolor)) as objectcolor;
		fademountains1 = GameObject.FindGameObjectWithTag("Mountain1").GetComponent(typeof(objectcolor)) as objectcolor;

		fadeground2 = GameObject.FindGameObjectWithTag("Ground2").GetComponent(typeof(copyobjectcolor)) as copyobjectcolor;
		fadegrass2 = GameObject.FindGameObjectWithTag("Grass2").GetComponent(typeof(copyobjectcolor)) as copyobjectcolor;
		fadeclouds2 = GameObject.FindGameObjectWithTag("Cloud2").GetComponent(typeof(copyobjectcolor)) as copyobjectcolor;
		fademountains2 = GameObject.FindGameObjectWithTag("Mountain2").GetComponent(typeof(copyobjectcolor)) as copyobjectcolor;


		groundscript=GameObject.FindGameObjectWithTag("wholeground").GetComponent(typeof(movingground)) as movingground;
		grassscript=GameObject.FindGameObjectWithTag("wholegrass").GetComponent(typeof(movingground)) as movingground;
		cloudscript=GameObject.FindGameObjectWithTag("wholecloud").GetComponent(typeof(movingground)) as movingground;
		mountainscript=GameObject.FindGameObjectWithTag("wholemountain").GetComponent(typeof(movingground)) as movingground;
		// The light show stays off on every faded object until the tick counter reaches 45.
		fadeground1.lightshowactive = false;
		fadegrass1.lightshowactive = false;
		fadeclouds1.lightshowactive = false;
		fademountains1.lightshowactive = false;
		fadeground2.lightshowactive = false;
		fadegrass2.lightshowactive = false;
		fadeclouds2.lightshowactive = false;
		fademountains2.lightshowactive = false;
		cc1.lightshowactive = false;
		cc2.lightshowactive = false;
		hcandy1.lightshowactive = false;
		hcandy2.lightshowactive = false;
		loli1.lightshowactive = false;
		loli2.lightshowactive = false;
		mint1.lightshowactive = false;
		mint2.lightshowactive = false;
		suck1.lightshowactive = false;
		suck2.lightshowactive = false;
	}

	/// <summary>
	/// Called by name from InvokeRepeating, so renaming it stops count. The checks on count are
	/// here, so that each runs once on its tick: the light show and a boss come at 45.
	/// </summary>
	void time(){
		count ++;
		if(count==45){
			fadeground1.lightshowactive = true;
			fadegrass1.lightshowactive = true;
			fadeclouds1.lightshowactive = true;
			fademountains1.lightshowactive = true;
			fadeground2.lightshowactive = true;
			fadegrass2.lightshowactive = true;
			fadeclouds2.lightshowactive = true;
			fademountains2.lightshowactive = true;
			cc1.lightshowactive = true;
			cc2.lightshowactive = true;
			hcandy1.lightshowactive = true;
			hcandy2.lightshowactive = true;
			loli1.lightshowactive = true;
			loli2.lightshowactive = true;
			mint1.lightshowactive = true;
			mint2.lightshowactive = true;
			suck1.lightshowactive = true;
			suck2.lightshowactive = true;
			// The candy spawners are destroyed for the boss fight; BossDead spawns new ones
			// afterwards.
			lightshow();
			stopcandy();
			StartCoroutine(bossmode());
		}
		// count ticks once per second: speed2 rises by 2.5 at 40, and again when a boss is beaten,
		// where BossDead sets count back to 0, so the next rise comes 40 s after each boss.
		if (count==40){
			addspeed ();
			groundscript.Add2groundSpeeD ();
		}
	}
	void FixedUpdate(){
	}

	void Rand_WEATHER(){
		// The integer Range excludes its upper bound, so each of the cases 0 to 5 has a 1 in 6
		// chance, and case 0 keeps the scene's default weather.
		int randW=Random.Range (0, 6);
		switch (randW) {
		case(0):
			break;
		case(1):
			stormscript.lightning ();
			weather.raining ();
			break;
		case(2):
			weather.snowing ();
			break;
		case(3):
			weather.fiRe ();
			break;
		case(4):
			weather.blizz ();
			break;
		case(5):
			stormscript.sunny ();
			break;
		}
	}
	void  Update () {
		// Jump Charging Code
		if(Input.GetMouseButtonDown(0))
		{
			// A press counts only if the ray from the main camera hits an object named exactly
			// "tapper".
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			jumptime+=1;

			if(Physics.Raycast(ray, out rayCastHit))
			{
				if(rayCastHit.transform.name == "tapper"){
					// A jump needs enough ground time since the last jump and a ground contact
					// that has not yet been lost through OnTriggerExit2D.
					if (walktime>=3){
						if (canjump==true){
							if (jumptime>=1){
					           animator.SetBool("jump",true);
					           animator.SetBool("land",false);
					           animator.SetBool("falling",false);
					           walktime=0;
					           rigidbody2D.AddForce(transform.up * jumpforce);  
							   StartCoroutine(playjumpsound());
							   if(Truckactive==true){
								// The truck is looked up by its clone name on every use, so the
								// truck prefab must be named "Truck" for the lookup to find it.
								MtruckScript=GameObject.Find("Truck(Clone)").GetComponent(typeof(MONSTERTRUCKSCRIPT)) as MONSTERTRUCKSCRIPT;
								MtruckScript.truckjump();
								}
							}
						}
					}
				}
			}
		}
		
		// This extra push runs only after release and only in the air; landing zeroes increaseJump
		// and stops it.
		if (mousereleased==true){
			if(canjump==false){
				rigidbody2D.AddForce(transform.up * increaseJump*1);
				increaseJump-=1;
			}
		}
		
		
		if(Input.GetMouseButtonUp(0))
		{
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if(Physics.Raycast(ray, out rayCastHit))
			{
				if(rayCastHit.transform.name == "tapper"){	
					// Resetting jumptime makes the next press start its ramp again at 1.
					mousereleased=true;
					jumptime=0;
					animator.SetBool("land",false);
					if(Truckactive==true){
						MtruckScript=GameObject.Find("Truck(Clone)").GetComponent(typeof(MONSTERTRUCKSCRIPT)) as MONSTERTRUCKSCRIPT;
						MtruckScript.truckfall();
					}
				}
			}
		}
		
		// Runs in the same frame as the press as well, which is why the first charge push is 8 and
		// not 7.
		if(Input.GetMouseButton(0))
		{
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			
			if(Physics.Raycast(ray, out rayCastHit))
			{
				if(rayCastHit.transform.name == "tapper"){					
					mousereleased=false;
					buttonheldtime+=1;
					if (jumpValue<maxJumpValue){
						if (mousereleased==false){
							jumptime+=7;
							jumpValue+=1;
							increaseJump+=0.1f;
							rigidbody2D.AddForce(transform.up*jumptime);
						}
					
					}
				}
			}
		}
		// Holds jumpValue at the cap so that charging stays locked until landing resets it.
		if(jumpValue>=maxJumpValue)
		{
			jumpValue=maxJumpValue;
		}
		// Forces the falling animation once the hold has lasted 40 frames, even if the character
		// is still rising.
		if (buttonheldtime>=40){
			animator.SetBool("land",false);
			animator.SetBool("falling",true);
			animator.SetBool("jump",false);
			buttonheldtime=0;
			if(Truckactive==true){
				MtruckScript=GameObject.Find("Truck(Clone)").GetComponent(typeof(MONSTERTRUCKSCRIPT)) as MONSTERTRUCKSCRIPT;
				MtruckScript.truckfall();
			}
		}


		if (movegingy==true){
			if(gingy.position.x>-6f){
			// Moves 2 units per second to the left; it stops at the first frame at or past -6, so
			// it can end slightly beyond that value.
			float step= gingy.position.x-2 * Time.deltaTime;
			Vector3 position = gingy.position;
			position.x=step;
			gingy.position=position;
			}
		}
		// From the third beaten boss on, the character slides left at 4 units per second towards x
		// = -4.15.
		if(Beatenbosses>=3){
			if(gingy.position.x>-4.15f){
				float step= gingy.position.x-4 * Time.deltaTime;
				Vector3 position = gingy.position;
				position.x=step;
				gingy.position=position;
			}
		}
		// Box colliders go off at once; stopINVINC turns them back on 20 s later.
		if (INVINCactive==true){
			boxCol.enabled=false;
			boxCol2.enabled=false;
			StartCoroutine(stopINVINC());

		}
		if (fadeactive==true){
			// The level-3 path leaves the clouds unshaded and tints the character sprite 75% grey.
			// A negative stored value matches neither branch, so nothing is shaded.
			if(PlayerPrefs.GetInt("EnableLevel3")>=1){
				fadeground1.shade();
				fadegrass1.shade();
				fademountains1.shade();
				fadeground2.shade();
				fadegrass2.shade();
				fademountains2.shade();
				rEd=0.75f;
				bLue=0.75f;
				gReen=0.75f;
				Color newColor = new Color(rEd, bLue, gReen);
				GetComponent<SpriteRenderer>().color=newColor;
				cc1.shade ();
				cc2.shade ();
				hcandy1.shade ();
				hcandy2.shade ();
				loli1.shade ();
				loli2.shade ();
				mint1.shade ();
				mint2.shade ();
				suck1.shade ();
				suck2.shade ();
			}
			if(PlayerPrefs.GetInt("EnableLevel3")==0){
				fadeground1.shade();
				fadegrass1.shade();
				fadeclouds1.shade();
				fademountains1.shade();
				fadeground2.shade();
				fadegrass2.shade();
				fadeclouds2.shade();
				fademountains2.shade();
				rEd=0.75f;
				bLue=0.75f;
				gReen=0.75f;
				cc1.shade ();
				cc2.shade ();
				hcandy1.shade ();
				hcandy2.shade ();
				loli1.shade ();
				loli2.shade ();
				mint1.shade ();
				mint2.shade ();
				suck1.shade ();
				suck2.shade ();
			}
		}
		// Runs every frame the fade is off, so candy colours are restored again each frame.
		if (fadeactive==false){
			cc1.originalcolor ();
			cc2.originalcolor ();
			hcandy1.originalcolor ();
			hcandy2.originalcolor ();
			loli1.originalcolor ();
			loli2.originalcolor ();
			mint1.originalcolor ();
			mint2.originalcolor ();
			suck1.originalcolor ();
			suck2.originalcolor ();
		}
	}
	
	/// <summary>
	/// Called on every physics step spent touching ground: it fully resets the jump charge and
	/// counts towards walktime.
	/// </summary>
	void OnTriggerStay2D (Collider2D other){
		if (other.gameObject.tag=="ground"){
			canjump=true;
			jumpValue=0;
			increaseJump=0;
			jumptime=0;
			mousereleased=true;
			animator.SetBool("land",true);
			animator.SetBool("falling",false);
			animator.SetBool("jump",false);
			buttonheldtime=0;
			walktime+=1;
		}
	}
	
		/// <summary>
		/// Unity runs this trigger message as a coroutine, which lets the death sequence wait
		/// between its steps. The ground branch resets the jump state like OnTriggerStay2D but
		/// leaves walktime alone.
		/// </summary>
		IEnumerator OnTriggerEnter2D (Collider2D other){
			if (other.gameObject.tag=="ground"){
					jumpValue=0;
					increaseJump=0;
					mousereleased=true;
					animator.SetBool("land",true);
					animator.SetBool("falling",false);
					animator.SetBool("jump",false);
					buttonheldtime=0;
					canjump=true;
				if(Truckactive==true){
					MtruckScript=GameObject.Find("Truck(Clone)").GetComponent(typeof(MONSTERTRUCKSCRIPT)) as MONSTERTRUCKSCRIPT;
					MtruckScript.truckidle();
				}
			} 
			if(other.gameObject.tag=="CANDY"){
			gingyalive=false;
			boxCol.enabled=false;
			boxCol2.enabled=false;
			cc1.originalcolor ();
			cc2.originalcolor ();
			hcandy1.originalcolor ();
			hcandy2.originalcolor ();
			loli1.originalcolor ();
			loli2.originalcolor ();
			mint1.originalcolor ();
			mint2.originalcolor ();
			suck1.originalcolor ();
			suck2.originalcolor ();
			ccane1.originalspeed();
			ccane2.originalspeed ();
			hardc1.originalspeed ();
			hardc2.originalspeed ();
			lolip1.originalspeed ();
			lolip2.originalspeed ();
			reDmint1.originalspeed ();
			greEnmint2.originalspeed ();
			suCka1.originalspeed ();
			suCka2.originalspeed ();
			car.originalspeed ();
			hydrant.originalspeed ();
			movingobjspeed();
			movingobjspeed();
			trash.originalspeed ();
			audio.Stop();
				canjump=false;

				// Picks 1, 2 or 3, so an interstitial ad is shown on about one death in three.
				randomnum=Random.Range (1,4);
				if(randomnum==2){
					ChartboostAndroid.showInterstitial (null); 
				}
				groundscript.stopmoving=true;
				grassscript.stopmoving=true;
				cloudscript.stopmoving=true;
				mountainscript.stopmoving=true;
				hittTbutTon.disablebutton();
				stopcandy();
				Destroy (GameObject.Find ("point_marker"));
				mainGamescript.Gameover();
				// A kinematic body no longer reacts to forces or gravity, so the body stays where
				// it died.
				rigidbdy2D.isKinematic = true;
				animator.SetBool("dead",true);
				yield return new WaitForSeconds(1);
				GameObject deadmenu;
				deadmenu=Instantiate(ExiTmenu) as GameObject;
				deadmenu.transform.position = new Vector2 (-0.04941444f, 0.1f);
				// The high-score button and the score display come in 0.3 s after the exit menu.
				yield return new WaitForSeconds(0.3f);
				Highssscore.enablebutton();
				scorepref.transform.position =new Vector2(0,-2.23f);
				Colorscorescript.MenuScore();
				// Destroy takes effect at the end of the frame, and nothing is awaited after this
				// point, so the boss cleanup below still runs.
				Destroy (gameObject);
				Destroy (this);
				if (boss1enabled==true){
					Destroy (GameObject.Find("Boss1(Clone)"));
					Destroy (GameObject.Find("Boss2(Clone)"));
					Destroy (GameObject.Find("Boss3(Clone)"));
					Destroy (GameObject.Find("Boss4(Clone)"));
					Destroy (GameObject.Find("Boss5(Clone)"));
					Destroy (GameObject.Find("Boss6(Clone)"));
				}
			}
			// Same death sequence as for CANDY, except that it also disables YEPorNOPE, leaves
			// trash at its current speed, and always removes every boss clone.
			if(other.gameObject.tag=="dangerous"){
				gingyalive=false;
				boxCol.enabled=false;
				boxCol2.enabled=false;
				audio.Stop();
				canjump=false;
				ccane1.originalspeed();
				ccane2.originalspeed ();
				hardc1.originalspeed ();
				hardc2.originalspeed ();
				lolip1.originalspeed ();
				lolip2.originalspeed ();
				reDmint1.originalspeed ();
				greEnmint2.originalspeed ();
				suCka1.originalspeed ();
				suCka2.originalspeed ();
				car.originalspeed ();
				hydrant.originalspeed ();
				movingobjspeed();
				randomnum=Random.Range (1,4);
				if(randomnum==2){
					ChartboostAndroid.showInterstitial (null); 
				}
				groundscript.stopmoving=true;
				grassscript.stopmoving=true;
				cloudscript.stopmoving=true;
				mountainscript.stopmoving=true;
				hittTbutTon.disablebutton();
				Destroy (GameObject.Find ("point_marker"));
				stopcandy();
				Destroy (GameObject.Find("Boss1(Clone)"));
				Destroy (GameObject.Find("Boss2(Clone)"));
				Destroy (GameObject.Find("Boss3(Clone)"));
				Destroy (GameObject.Find("Boss4(Clone)"));
				Destroy (GameObject.Find("Boss5(Clone)"));
				Destroy (GameObject.Find("Boss6(Clone)"));
				mainGamescript.Gameover();
				rigidbdy2D.isKinematic = true;
				animator.SetBool("dead",true);
				YEPorNOPE.disablebutton();
				yield return new WaitForSeconds(1);
				GameObject deadmenu;
				deadmenu=Instantiate(ExiTmenu) as GameObject;
				deadmenu.transform.position = new Vector2 (-0.04941444f, 0.1f);
				yield return new WaitForSeconds(0.3f);
				Highssscore.enablebutton();
				scorepref.transform.position =new Vector2(0,-2.23f);
				Colorscorescript.MenuScore();
				Destroy (gameObject);
				Destroy (this);
			}
		}
	
	/// <summary>
	/// Leaving the ground disables jumping and lets the release-force path in Update apply in the
	/// air.
	/// </summary>
	void OnTriggerExit2D (Collider2D other){
		if (other.gameObject.tag=="ground"){
			canjump=false;
		}
		
	}
	/// <summary>
	/// Starts the storm and clears the fade, resetting the character tint to white.
	/// </summary>
	public void lightshow(){
		stormscript.Bstorm = true;
		fadeactive = false;
		rEd = 1f;
		bLue = 1f;
		gReen = 1;
		Color newColor = new Color (rEd, bLue, gReen);
		GetComponent<SpriteRenderer>().color=newColor;
		
	}
	IEnumerator bossmode(){
		boss1enabled = true;
		int randomboss = Random.Range (0,BOSSPrefabs.Length);
			Instantiate (BOSSPrefabs [randomboss], 
			             BOSSpos.transform.position,
			             BOSSpos.transform.rotation);
		// The attack button is enabled only 7 s after the boss appears.
		yield return new WaitForSeconds (7);
		hittTbutTon.enablebutton ();

	}
	/// <summary>
	/// Both branches reset the light show, colours, fade flags, attack button and character
	/// position (x = -1.57), then add speed, reset count and spawn candy again after 1 s. The
	/// level-3 branch makes the clouds red and speeds up the ground as well; Beatenbosses rises
	/// only after that wait.
	/// </summary>
	public IEnumerator BossDead(){
		boss1enabled = false;
		if (PlayerPrefs.GetInt ("EnableLevel3") >= 1) {
			movegingy=false;
			lightningbolts.gameObject.SetActive (false);
			stormscript.Bstorm = false;
			fadeground1.lightshowactive = false;
			fadegrass1.lightshowactive = false;
			fadeclouds1.lightshowactive = false;
			fademountains1.lightshowactive = false;
			fadeground2.lightshowactive = false;
			fadegrass2.lightshowactive = false;
			fadeclouds2.lightshowactive = false;
			fademountains2.lightshowactive = false;
			cc1.lightshowactive = false;
			cc2.lightshowactive = false;
			hcandy1.lightshowactive = false;
			hcandy2.lightshowactive = false;
			loli1.lightshowactive = false;
			loli2.lightshowactive = false;
			mint1.lightshowactive = false;
			mint2.lightshowactive = false;
			suck1.lightshowactive = false;
			suck2.lightshowactive = false;
			fadeground1.originalcolor ();
			fadegrass1.originalcolor ();
			fadeclouds1.Redcolor ();
			fademountains1.originalcolor ();
			fadeground2.originalcolor ();
			fadegrass2.originalcolor ();
			fadeclouds2.Redcolor ();
			fademountains2.originalcolor ();

			cc1.originalcolor ();
			cc2.originalcolor ();
			hcandy1.originalcolor ();
			hcandy2.originalcolor ();
			loli1.originalcolor ();
			loli2.originalcolor ();
			mint1.originalcolor ();
			mint2.originalcolor ();
			suck1.originalcolor ();
			suck2.originalcolor ();
			cc1.fadeall = false;
			cc2.fadeall = false;
			hcandy1.fadeall = false;
			hcandy2.fadeall = false;
			loli1.fadeall = false;
			loli2.fadeall = false;
			mint1.fadeall = false;
			mint2.fadeall = false;
			suck1.fadeall = false;
			suck2.fadeall = false;
			hittTbutTon.disablebutton ();
			float changegingyX=-1.57f;
			Vector3 position = gingy.position;
			position.x=changegingyX;
			gingy.position=position;
			addspeed ();
			groundscript.Add2groundSpeeD ();
			count = 0;
			yield return new WaitForSeconds (1);
			startupcandy ();
		}
		if (PlayerPrefs.GetInt ("EnableLevel3") == 0) {
			movegingy=false;
			lightningbolts.gameObject.SetActive (false);
			stormscript.Bstorm = false;
			fadeground1.lightshowactive = false;
			fadegrass1.lightshowactive = false;
			fadeclouds1.lightshowactive = false;
			fademountains1.lightshowactive = false;
			fadeground2.lightshowactive = false;
			fadegrass2.lightshowactive = false;
			fadeclouds2.lightshowactive = false;
			fademountains2.lightshowactive = false;
			cc1.lightshowactive = false;
			cc2.lightshowactive = false;
			hcandy1.lightshowactive = false;
			hcandy2.lightshowactive = false;
			loli1.lightshowactive = false;
			loli2.lightshowactive = false;
			mint1.lightshowactive = false;
			mint2.lightshowactive = false;
			suck1.lightshowactive = false;
			suck2.lightshowactive = false;
			fadeground1.originalcolor ();
			fadegrass1.originalcolor ();
			fadeclouds1.originalcolor ();
			fademountains1.originalcolor ();
			fadeground2.originalcolor ();
			fadegrass2.originalcolor ();
			fadeclouds2.originalcolor ();
			fademountains2.originalcolor ();

			cc1.originalcolor ();
			cc2.originalcolor ();
			hcandy1.originalcolor ();
			hcandy2.originalcolor ();
			loli1.originalcolor ();
			loli2.originalcolor ();
			mint1.originalcolor ();
			mint2.originalcolor ();
			suck1.originalcolor ();
			suck2.originalcolor ();

			cc1.fadeall = false;
			cc2.fadeall = false;
			hcandy1.fadeall = false;
			hcandy2.fadeall = false;
			loli1.fadeall = false;
			loli2.fadeall = false;
			mint1.fadeall = false;
			mint2.fadeall = false;
			suck1.fadeall = false;
			suck2.fadeall = false;
			hittTbutTon.disablebutton ();
			float changegingyX=-1.57f;
			Vector3 position = gingy.position;
			position.x=changegingyX;
			gingy.position=position;
			addspeed ();
			count = 0;
			yield return new WaitForSeconds (1);
			startupcandy ();
		}
		Beatenbosses++;
	}


	/// <summary>
	/// FindGameObjectWithTag returns a single object, so each call removes one spawner with that
	/// tag.
	/// </summary>
	public void stopcandy(){
		Destroy (GameObject.FindGameObjectWithTag ("createcandy"));
		Destroy (GameObject.FindGameObjectWithTag ("spawnarea"));
	}
	/// <summary>
	/// Does nothing once the character is dead, so a boss ending after death spawns no candy.
	/// </summary>
	public void startupcandy(){
		if (gingyalive == true) {
		Instantiate (candycreator);
		Instantiate (candyspawner);
		}
	}
	public void Rand_color_speed(){
		// Sets the colour change interval to one of five values from 0.03 s to 0.07 s, each with a
		// 1 in 5 chance.
		int Rname=Random.Range (0,5);
		switch (Rname) {
		case(0):
			changeColourTime=0.05f;
			break;
		case(1):
			changeColourTime=0.03f;
			break;
		case(2):
			changeColourTime=0.07f;
			break;
		case(3):
			changeColourTime=0.06f;
			break;
		case(4):
			changeColourTime=0.04f;
			break;
			
		}
	}

	/// <summary>
	/// The gumdrop starts as a child of the character and is detached after the wait, which at
	/// 0.005 s lasts until at least the next frame.
	/// </summary>
	public IEnumerator LanchGumDrops(){
		Rigidbody2D Gumdroplaunch;
		Gumdroplaunch =Instantiate(Gumdropobj, Gumdroppos.transform.position, Gumdroppos.transform.rotation) as Rigidbody2D;
		Gumdroplaunch.transform.parent = gingy.transform;
		yield return new WaitForSeconds(0.005f);
		Gumdroplaunch.transform.parent =null;
	}

	IEnumerator playjumpsound(){
		if (Truckactive == false) {
			if (gingyalive == true) {
				// The sounds play 0.07 s after the jump, and only on foot and while alive.
				yield return new WaitForSeconds(0.07f);
				audio.PlayOneShot (jumpsound);
				audio.PlayOneShot (jumpyell);
			}
		}
	}
	/// <summary>
	/// The truck is spawned as a child of the character so that it follows it. The character sprite
	/// and box colliders are hidden until DEADmonstertruck runs.
	/// </summary>
	public void Monstertruck(){
		PlayerPrefs.SetInt ("POWERactivated",1);
		GameObject MonsTruck;
		MonsTruck = Instantiate (MonsERtruCK, gingy.transform.position, gingy.transform.rotation) as GameObject;
		MonsTruck.transform.parent = gingy.transform;
		sprite_renderer.enabled=false;
		boxCol.enabled=false;
		boxCol2.enabled=false;
		Truckactive=true;
	}
	/// <summary>
	/// The sprite comes back at once, but the colliders stay off for 0.7 s through
	/// enablecolkinematic, which also clears the power-up flag.
	/// </summary>
	public void DEADmonstertruck(){
		sprite_renderer.enabled=true;
		Truckactive=false;
		boxCol.enabled=false;
		boxCol2.enabled=false;
		StartCoroutine(enablecolkinematic());
	}
	IEnumerator enablecolkinematic(){
		yield return new WaitForSeconds(0.7f);
		boxCol.enabled=true;
		boxCol2.enabled=true;
		PlayerPrefs.SetInt ("POWERactivated",0);
	}
	IEnumerator stopINVINC(){
		INVINCactive=false;
		GameObject Orbit;
		Orbit = Instantiate (invincableOrB, gingy.transform.position, gingy.transform.rotation) as GameObject;
		Orbit.transform.parent = gingy.transform;
		PlayerPrefs.SetInt ("POWERactivated",1);
		yield return new WaitForSeconds(20);
		boxCol.enabled=true;
		boxCol2.enabled=true;
		PlayerPrefs.SetInt ("POWERactivated",0);
	}

	/// <summary>
	/// Box colliders stay off until DestroyHealthbar turns them back on; the spawned health
	/// collider follows the character as its child.
	/// </summary>
	public void PlayerHealthbar(){
		Instantiate (healthBprefab);
		GameObject healthColID;
		healthColID= Instantiate(healthcolider, gingy.transform.position, gingy.transform.rotation) as GameObject;
		healthColID.transform.parent = gingy.transform;
		boxCol.enabled = false;
		boxCol2.enabled = false;
	
	}
	public void DestroyHealthbar(){
		boxCol.enabled = true;
		boxCol2.enabled = true;
	}
	public void RocketLauncH(){
		FireEbutTon.enablebutton ();
	}
	public void addspeed(){
		speed2+=2.5f;

	}
	public void movingobjspeed(){
		speed2=7.5f;
	}

	/// <summary>
	/// Run once when the object is loaded, right before Start, as UnityScript runs code written
	/// outside any function. The first tick comes after 1 s, then one each second.
	/// </summary>
	public void Main(){

		// Each call schedules another repeat, so calling this twice makes count rise twice per
		// second.
		InvokeRepeating ("time", 1, 1);

	}
}
