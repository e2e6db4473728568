/*
 * Sets this sprite's start color and picks a random color-step interval. It cycles through colors
 * while lightshowactive is set. shade or fadeall switches on fadethings, and Update then paints a
 * 0.75 grey. While fadeall is set, the grey persists.
 */
using UnityEngine;
using System;
public class fadetogrey : MonoBehaviour {
    
	public bool lightshowactive=false;
	public bool fadeall=false;
    public float rEd=1; 
	public float bLue=1;
	public float gReen=1;
	public bool fadethings=false;
	
    //a list of colours
    public Color[] colors = new Color[]{};
    public int currentIndex=0;
    public float changeColourTime = 0;
    private float lastChange =0;
	
    // Use this for initialization
    void Start () {
		

		Color change = new Color(rEd, bLue, gReen);
		GetComponent<SpriteRenderer> ().color = change;
		Rand_color_speed();
    }
	
	// Update is called once per frame
	void FixedUpdate () 
	{if(lightshowactive)
	 {if(colors.Length >0)
	 	{if(lastChange + changeColourTime < Time.time)
	{
		lastChange = Time.time;
		currentIndex = (currentIndex+1)%colors.Length;
		GetComponent<SpriteRenderer>().color = colors[currentIndex];
	}
	
			}
		}
		// fadeall is checked every physics tick, so fadethings stays on for as long as fadeall is
		// set.
		if(fadeall==true)
		{fadethings=true;}
		
    }
	
void Update()
	{
		if(fadethings==true)
		{
			rEd=0.75f;
			bLue=0.75f;
			gReen=0.75f;
		
			
			Color change = new Color(rEd, bLue, gReen);
			GetComponent<SpriteRenderer> ().color = change;
			// Without fadeall, the grey painted above is replaced with white in the same Update,
			// and fadethings is cleared.
			if(fadeall!=true)
			{
			originalcolor();
			}
		
		
		}
	
}
	
	public void shade()
	{
		fadethings=true;
		Color add = new Color(rEd, bLue, gReen);
		GetComponent<SpriteRenderer> ().color = add;
		
	}
	
	public void originalcolor()
	{
		rEd=1.0f;
		bLue=1.0f;
		gReen=1.0f;
		Color change = new Color(rEd, bLue, gReen);
		GetComponent<SpriteRenderer> ().color = change;
		fadethings=false;
	}
	
	void Rand_color_speed()
    {
    // Integer Random.Range excludes the maximum, so rn is 0 to 4 and every case is reachable. For
    // example, rn 2 gives a 0.044 s step.
    int rn = UnityEngine.Random.Range(0, 5);
    switch (rn)
      {
    case 0:
     changeColourTime =0.1f;
      break; 
	case 1:
     changeColourTime =0.055f;
      break; 
	case 2:
     changeColourTime =0.044f;
      break; 
	case 3:
     changeColourTime =0.033f;
      break; 
	case 4:
	 changeColourTime =0.022f;
	 break; 
	}
    }
}
