using UnityEngine;

public class WEATHER : MonoBehaviour {

	private Animator animator;

	
	
	
	void Awake()
	{
		animator = (Animator)GetComponent ("Animator");
	
	}
	
	

// Use this for initialization
		void Start () {
		
		}
		
		// Update is called once per frame

		void Update () {
		
		}
/// <summary>
/// Each method only sets its animator flag to true; nothing here ever clears one.
/// </summary>
public void raining()
	{animator.SetBool ("RaiN", true);
	}
	public void snowing()
	{animator.SetBool ("SnoW", true);
	}
	public void blizz()
	{animator.SetBool ("BlizzarD", true);
	}
	
public void fiRe()
	{animator.SetBool ("FirE", true);
	}
}
