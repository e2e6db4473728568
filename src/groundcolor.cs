/*
 * Sets this sprite's color from rEd, bLue and gReen at start and picks one of five step intervals
 * at random. While lightshowactive is set and colors is non-empty, it advances to the next color
 * each time that interval passes. shade and originalcolor write a fixed dark grey or white.
 */
using UnityEngine;
using System;
public class groundcolor : MonoBehaviour {
    
	public bool lightshowactive=false;
	public bool fadeall=false;
    public float rEd=1; 
	public float bLue=1;
	public float gReen=1;
	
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
	void FixedUpdate () {

 if(lightshowactive)
	 {if(colors.Length >0)
	 	{if(lastChange + changeColourTime < Time.time)
	{
		lastChange = Time.time;
		// The modulo wraps the index, so with four colors it runs 1, 2, 3, 0.
		currentIndex = (currentIndex+1)%colors.Length;
		GetComponent<SpriteRenderer>().color = colors[currentIndex];
	}
	
			}
		}
	 
		
    }
	
	void Update()
	{	
		}
	
	void shade()
	{
		
		rEd=0.4300004f;
		bLue=0.4300004f;
		gReen=0.4300004f;
		
		Color add = new Color(rEd, bLue, gReen);
		GetComponent<SpriteRenderer> ().color = add;
	}
	
	void originalcolor()
	{
		rEd=1.0f;
		bLue=1.0f;
		gReen=1.0f;
		Color change = new Color(rEd, bLue, gReen);
		GetComponent<SpriteRenderer> ().color = change;
	}
	
	void Rand_color_speed()
    {
    // Integer Random.Range excludes the maximum, so rn is 0 to 4 and every case is reachable. For
    // example, rn 4 gives a 0.022 s step.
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
