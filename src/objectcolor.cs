using UnityEngine;
using System;
/// <summary>
/// Tints this sprite, picks a random color-step interval and passes it to mainobj so both scripts
/// cycle colors in step. FixedUpdate advances through colors while lightshowactive is set. shade
/// starts a slow darkening that runs in Update, and the sprite shows it only when shade is called
/// again.
/// </summary>
public class objectcolor : MonoBehaviour {
    
	public bool lightshowactive=false;
	public bool fadeall=false;
	public bool fadethings=false;
    public float rEd=1; 
	public float bLue=1;
	public float gReen=1;
	
    //a list of colours
    public Color[] colors = new Color[]{};
    public int currentIndex=0;
    public float changeColourTime = 0;
    private float lastChange =0;
	
	public copyobjectcolor mainobj;
    // Use this for initialization
    void Start () {
		
		Color change = new Color(rEd, bLue, gReen);
		GetComponent<SpriteRenderer> ().color = change;
		Rand_color_speed();
		// This must run after Rand_color_speed so copyobjectcolor gets the chosen interval, which
		// it copies on every tick.
		mainobj.copycolor=changeColourTime;
    }
	
	// Update is called once per frame
	void FixedUpdate () {

 if(lightshowactive)
	 {if(colors.Length >0)
	 	{if(lastChange + changeColourTime < Time.time)
	{
		lastChange = Time.time;
		// The modulo wraps the index, so with three colors it runs 1, 2, 0, 1.
		currentIndex = (currentIndex+1)%colors.Length;
		GetComponent<SpriteRenderer>().color = colors[currentIndex];
	}
	
			}
		}
	
		
    }
	
	void Update()
	{	
		// The fade ends just below 0.75. Starting from 1.0 at 0.001 per frame, rEd drops below
		// 0.74 after about 261 frames and is snapped back to 0.75.
		if(rEd < 0.74f)
		 {fadethings=false;
		 rEd=0.75f;
			bLue=0.75f;
			gReen=0.75f;
		 
		 
		 }
		
		
		
		
		if(fadethings==true)
		{
			rEd=rEd-0.001f;
			bLue=bLue-0.001f;
			gReen=gReen-0.001f;
		
		
		}
		
	}
	
	/// <summary>
	/// The fade starts only while rEd is above 0.75. A call made mid-fade just pushes the current,
	/// darker components to the sprite, which Update never writes itself.
	/// </summary>
	public void shade()
	{if(rEd > 0.75f)
		 {fadethings=true;}
		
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
	}
	
	public void Redcolor()
	{
		rEd=1.0f;
		bLue=0;
		gReen=0;
		Color change = new Color(rEd, bLue, gReen);
		GetComponent<SpriteRenderer> ().color = change;
	}
	
	void Rand_color_speed()
    {
    // Integer Random.Range excludes the maximum, so rn is 0 to 4 and every case is reachable. For
    // example, rn 0 gives a 0.1 s step.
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
