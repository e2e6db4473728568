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
    /// Each physics step re-reads the saved flags and lights every enabled level, so that a tap on
    /// its button turns it off.
    /// </summary>
    public virtual void FixedUpdate()
    {
        if (PlayerPrefs.GetInt("EnableLevel1") >= 1)
        {
            greENbox1.enablebutton();
            box1 = true;
        }
        if (PlayerPrefs.GetInt("EnableLevel2") >= 1)
        {
            greENbox2.enablebutton();
            box2 = true;
        }
        if (PlayerPrefs.GetInt("EnableLevel3") >= 1)
        {
            greENbox3.enablebutton();
            box3 = true;
        }
        if (PlayerPrefs.GetInt("EnableLevel4") >= 1)
        {
            greENbox4.enablebutton();
            box4 = true;
        }
    }

    public virtual void Update()
    {
        // Each tap that hits an object raises mousepressed; the tap state resets in the same frame.
        if (pressenable && Input.GetMouseButtonUp(0))
        {
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out rayCastHit))
            {
                mousepressed++;
                // A level can be switched on only while it is off and only if it has been bought;
                // click marks the tap that switched it on.
                if (rayCastHit.transform.name == "Enable_object_button1" && !box1 && PlayerPrefs.GetInt("Level1Bought") >= 1)
                {
                    box1 = true;
                    PlayerPrefs.SetInt("EnableLevel1", 1);
                    greENbox1.enablebutton();
                    click = 1;
                }
                if (rayCastHit.transform.name == "Enable_object_button2" && !box2 && PlayerPrefs.GetInt("Level2Bought") >= 1)
                {
                    box2 = true;
                    PlayerPrefs.SetInt("EnableLevel2", 1);
                    greENbox2.enablebutton();
                    click = 1;
                }
                if (rayCastHit.transform.name == "Enable_object_button3" && !box3 && PlayerPrefs.GetInt("Level3Bought") >= 1)
                {
                    box3 = true;
                    PlayerPrefs.SetInt("EnableLevel3", 1);
                    greENbox3.enablebutton();
                    click = 1;
                }
                if (rayCastHit.transform.name == "Enable_object_button4" && !box4 && PlayerPrefs.GetInt("Level4Bought") >= 1)
                {
                    box4 = true;
                    PlayerPrefs.SetInt("EnableLevel4", 1);
                    greENbox4.enablebutton();
                    click = 1;
                }
            }
        }
        // A tap on the button of a level that was already on turns that level off.
        if (box1 && click == 0 && mousepressed == 1 && rayCastHit.transform.name == "Enable_object_button1")
        {
            PlayerPrefs.SetInt("EnableLevel1", 0);
            greENbox1.disablebutton();
            box1 = false;
        }
        if (box2 && click == 0 && mousepressed == 1 && rayCastHit.transform.name == "Enable_object_button2")
        {
            PlayerPrefs.SetInt("EnableLevel2", 0);
            greENbox2.disablebutton();
            box2 = false;
        }
        if (box3 && click == 0 && mousepressed == 1 && rayCastHit.transform.name == "Enable_object_button3")
        {
            PlayerPrefs.SetInt("EnableLevel3", 0);
            greENbox3.disablebutton();
            box3 = false;
        }
        if (box4 && click == 0 && mousepressed == 1 && rayCastHit.transform.name == "Enable_object_button4")
        {
            PlayerPrefs.SetInt("EnableLevel4", 0);
            greENbox4.disablebutton();
            box4 = false;
        }
        if (mousepressed == 1)
        {
            click = 0;
            mousepressed = 0;
        }
    }
}
