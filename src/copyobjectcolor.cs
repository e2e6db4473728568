/*
 * Tints this sprite and follows an objectcolor's timing, which that script writes into copycolor
 * at its start. FixedUpdate steps through colors at that interval while lightshowactive is set.
 * shade starts a slow darkening that runs in Update, but the sprite only shows the fade when shade
 * is called again.
 */
using UnityEngine;
using System;
public class copyobjectcolor : MonoBehaviour {
    
	public bool lightshowactive=false;
	public bool fadeall=false;
	public bool fadethings=false;
    public float rEd=1; 
	public float bLue=1;
	public float gReen=1;
	public float copycolor=0;
	
    //a list of colours
    public Color[] colors = new Color[]{};
    public int currentIndex=0;
    public float changeColourTime =0;
    private float lastChange =0;
	
    // Use this for initialization
    void Start () {
		
		Color change = new Color(rEd, bLue, gReen);
		GetComponent<SpriteRenderer> ().color = change;
    }
	
	// Update is called once per frame
	void FixedUpdate () {
	// Because this copy happens every tick, changeColourTime always follows copycolor and cannot
	// be tuned separately.
	changeColourTime=copycolor;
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
