using System;
using UnityEngine;

/// <summary>
/// On/off toggles for four bought levels, shown as green boxes and saved under EnableLevel1..4.
/// </summary>
[Serializable]
public class GREENBOXSCRIPT : MonoBehaviour
{
    public ONorOFFSCRIPT greENbox1;

    public ONorOFFSCRIPT greENbox2;

    public ONorOFFSCRIPT greENbox3;

    public ONorOFFSCRIPT greENbox4;

    public int click;

    public int mousepressed;

    public bool pressenable;

    public bool box1;

    public bool box2;

    public bool box3;

    public bool box4;

    public bool buyLeVel;

    public bool testworks;

    private Ray ray;

    private RaycastHit rayCastHit;

    public GREENBOXSCRIPT()
    {
        pressenable = true;
    }

    /// <summary>
    /// Each physics step re-reads the saved flags and puts click=1, mousepressed=1 on every enabled
    /// level, so the next tap counts as a second press and turns them off.
    /// </summary>
    public virtual void FixedUpdate()
    {
        if (PlayerPrefs.GetInt("EnableLevel1") >= 1)
        {
            greENbox1.enablebutton();
            box1 = true;
            click = 1;
            mousepressed = 1;
        }
        if (PlayerPrefs.GetInt("EnableLevel2") >= 1)
        {
            greENbox2.enablebutton();
            box2 = true;
            click = 1;
            mousepressed = 1;
        }
        if (PlayerPrefs.GetInt("EnableLevel3") >= 1)
        {
            greENbox3.enablebutton();
            box3 = true;
            click = 1;
            mousepressed = 1;
        }
        if (PlayerPrefs.GetInt("EnableLevel4") >= 1)
        {
            greENbox4.enablebutton();
            box4 = true;
            click = 1;
            mousepressed = 1;
        }
    }

    public virtual void Update()
    {
        // Every tap raises mousepressed, and the whole tap state resets once it reaches 2.
        if (pressenable && Input.GetMouseButtonUp(0))
        {
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            mousepressed++;
            if (Physics.Raycast(ray, out rayCastHit))
            {
                // A level can be switched on only while click is 0 and only if it has been bought.
                if (rayCastHit.transform.name == "Enable_object_button1" && click == 0 && PlayerPrefs.GetInt("Level1Bought") >= 1)
                {
                    box1 = true;
                    PlayerPrefs.SetInt("EnableLevel1", 1);
                    greENbox1.enablebutton();
                    click = 1;
                }
                if (rayCastHit.transform.name == "Enable_object_button2" && click == 0 && PlayerPrefs.GetInt("Level2Bought") >= 1)
                {
                    box2 = true;
                    PlayerPrefs.SetInt("EnableLevel2", 1);
                    greENbox2.enablebutton();
                    click = 1;
                }
                if (rayCastHit.transform.name == "Enable_object_button3" && click == 0 && PlayerPrefs.GetInt("Level3Bought") >= 1)
                {
                    box3 = true;
                    PlayerPrefs.SetInt("EnableLevel3", 1);
                    greENbox3.enablebutton();
                    click = 1;
                }
                if (rayCastHit.transform.name == "Enable_object_button4" && click == 0 && PlayerPrefs.GetInt("Level4Bought") >= 1)
                {
                    box4 = true;
                    PlayerPrefs.SetInt("EnableLevel4", 1);
                    greENbox4.enablebutton();
                    click = 1;
                }
            }
        }
        // Turning off happens on a second press while click is set. After the first tap in a cycle
        // switches a level on, FixedUpdate then primes the next tap to switch it off.
        if (box1 && click >= 1 && mousepressed == 2)
        {
            PlayerPrefs.SetInt("EnableLevel1", 0);
            greENbox1.disablebutton();
            box1 = false;
        }
        if (box2 && click >= 1 && mousepressed == 2)
        {
            PlayerPrefs.SetInt("EnableLevel2", 0);
            greENbox2.disablebutton();
            box2 = false;
        }
        if (box3 && click >= 1 && mousepressed == 2)
        {
            PlayerPrefs.SetInt("EnableLevel3", 0);
            greENbox3.disablebutton();
            box3 = false;
        }
        if (box4 && click >= 1 && mousepressed == 2)
        {
            PlayerPrefs.SetInt("EnableLevel4", 0);
            greENbox4.disablebutton();
            box4 = false;
        }
        // Resetting here means the counter only runs 0, 1, 2 and then returns to 0.
        if (mousepressed == 2)
        {
            click = 0;
            mousepressed = 0;
        }
    }
}
