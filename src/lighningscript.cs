/*
 * Each frame, places this sprite according to Bstorm. When Bstorm is true, the sprite is centered
 * at the origin, scaled 1.8 and drawn at sorting order 6. When false, it returns to a fixed spot
 * with scale 2 by 1.01 and order -4. sunny and lightning only raise animator bools, which this
 * class never clears.
 */
using UnityEngine;

public class lighningscript : MonoBehaviour {

	private Animator animator;
	public bool Bstorm=false;
	
	public SpriteRenderer lightningsprite;
	
	void Awake()
	{
		animator = (Animator)GetComponent ("Animator");
	lightningsprite = GetComponent<SpriteRenderer> ();
	}
	
	// Use this for initialization
	void Start () {
		
		}
		
		// Update is called once per frame
		void Update () {
			if(Bstorm==true)
			{

				// Order 6 draws the sprite over any sprite with a lower order in the same layer
				// during a storm.
				lightningsprite.transform.localScale = new Vector3(1.8f, 1.8f, 0);
			transform.position = new Vector3(0f, 0f, 0);
			lightningsprite.sortingOrder = 6;
				
			}
			if(Bstorm==false)
			{
			lightningsprite.transform.localScale = new Vector3(2.0f, 1.01f, 0);
				transform.position = new Vector3(0.4683284f, 2.743077f, 0);
				lightningsprite.sortingOrder = (-4);
			}

		}
	
public void sunny()
	{animator.SetBool ("SuN", true);
	}
	
	public void lightning()
	{animator.SetBool ("LightninG", true);
	}
}
