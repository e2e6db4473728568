using UnityEngine;

public class movingground : MonoBehaviour {
	
	
	private Animator movinganimations;
	
	/// <summary>
	/// Once this is set, the animator is disabled every frame; nothing here enables it again.
	/// </summary>
	public bool stopmoving=false;

	// Use this for initialization
	void Awake()
	{movinganimations =(Animator)GetComponent("Animator");
	}
	
	// Update is called once per frame
	void Update()
	{if(stopmoving)
		{movinganimations.enabled=false;}
	}
	
	/// <summary>
	/// Each call adds 0.38 to playback speed. For example, 1.0 becomes 1.76 after two calls.
	/// </summary>
	public void Add2groundSpeeD()
	{movinganimations.speed=movinganimations.speed+0.38f;
	}
}
