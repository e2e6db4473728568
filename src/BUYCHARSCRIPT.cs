using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shop panel for four characters. Box N costs 2N coins (2, 4, 6, 8). A purchase takes two steps: a
/// click selects a box, then buycharActer must become true. This class never sets buycharActer to
/// true itself.
/// </summary>
[System.Serializable]
public class BUYCHARSCRIPT : MonoBehaviour
{
    public ONorOFFSCRIPT yesornopic;

    public GINGYGOLD gingycoinscript;

    public int gInycoin;

    public GameObject unlockpic1;
    public GameObject unlockpic2;
    public GameObject unlockpic3;
    public GameObject unlockpic4;

    public BoxCollider boxCol1;
    public BoxCollider boxCol2;
    public BoxCollider boxCol3;
    public BoxCollider boxCol4;

    public bool pressenable = true;

    public bool box1 = false;
    public bool box2 = false;
    public bool box3 = false;
    public bool box4 = false;

    public bool buycharActer = false;

    public bool testworks = false;

    Ray ray;
    RaycastHit rayCastHit;

    public virtual void FixedUpdate()
    {
        // Runs on every physics step and reapplies the bought state from PlayerPrefs. A missing
        // key reads as 0, so any stored value of 1 or more counts as bought.
        if(PlayerPrefs.GetInt("Char1Bought") >= 1)
        {
            boxCol1.enabled = false;
            // GameObject.Find matches by exact name and only finds active objects, so the coin is
            // removed only while it is active.
            Destroy(GameObject.Find("gingycoin1"));
            Destroy(unlockpic1);
        }
        if (PlayerPrefs.GetInt("Char2Bought") >= 1)
        {
            boxCol2.enabled = false;
            Destroy(GameObject.Find("gingycoin2"));
            Destroy(unlockpic2);
        }
        if (PlayerPrefs.GetInt("Char3Bought") >= 1)
        {
            boxCol3.enabled = false;
            Destroy(GameObject.Find("gingycoin3"));
            Destroy(unlockpic3);
        }
        if (PlayerPrefs.GetInt("Char4Bought") >= 1)
        {
            boxCol4.enabled = false;
            Destroy(GameObject.Find("gingycoin4"));
            Destroy(unlockpic4);
        }
    }

    public virtual void Update()
    {
        // pressenable closes once a box is selected, so later clicks are ignored until
        // falseEverything reopens it.
        if (pressenable == true && Input.GetMouseButtonUp(0))
        {
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out rayCastHit))
            {
                // The balance is checked here and again at confirmation, since it may change
                // between the two.
                if (rayCastHit.transform.name == "artbox1" && PlayerPrefs.GetInt("GINGYcoins") >= 2)
                {
                    pressenable = false;
                    box1 = true;
                    yesornopic.enablebutton();
                }

                if (rayCastHit.transform.name == "artbox2" && PlayerPrefs.GetInt("GINGYcoins") >= 4)
                {
                    pressenable = false;
                    box2 = true;
                    yesornopic.enablebutton();
                }
                if (rayCastHit.transform.name == "artbox3" && PlayerPrefs.GetInt("GINGYcoins") >= 6)
                {
                    pressenable = false;
                    box3 = true;
                    yesornopic.enablebutton();
                }

                if (rayCastHit.transform.name == "artbox4" && PlayerPrefs.GetInt("GINGYcoins") >= 8)
                {
                    pressenable = false;
                    box4 = true;
                    yesornopic.enablebutton();
                }
            }
        }


        //IF THIS IS TRUE  
        //ALSO pressing "YES" BUTTON on YesOrNO BGart is true 
        //THIS MeeanS you pressed one artbox and pressed(yesbutton)
        if (box1 == true && buycharActer == true && PlayerPrefs.GetInt("GINGYcoins") >= 2)
        {
            // Clearing the flags first makes the later blocks in this Update fail, so one
            // confirmation buys at most one character.
            falseEverything();
            //this is to set character#1's buy
            PlayerPrefs.SetInt("Char1Bought", 1);

            //then take away 2 coins AND SET INT THE new coin amount
            gInycoin = gInycoin - 2;
            // The new balance is taken from gInycoin, not from the stored value, so gInycoin must
            // hold the current balance. For example, 10 becomes 8 for box 1.
            PlayerPrefs.SetInt("GINGYcoins", gInycoin);

            //set AWAKE again?
            gingycoinscript.Awake();
        }
        //IF THIS IS TRUE    
        //ALSO pressing "YES" BUTTON on YesOrNO BGart is true
        //THIS MeeanS you pressed one artbox and pressed(yesbutton
        if (box2 == true && buycharActer == true && PlayerPrefs.GetInt("GINGYcoins") >= 4)
        {
            falseEverything();
            //this is to set character#2's buy
            PlayerPrefs.SetInt("Char2Bought", 1);

            //then take away 4 coins AND SET INT THE new coin amount
            gInycoin = gInycoin - 4;
            PlayerPrefs.SetInt("GINGYcoins", gInycoin);

            //set AWAKE again
            gingycoinscript.Awake();
        }
        //IF THIS IS TRUE    
        //ALSO pressing "YES" BUTTON on YesOrNO BGart is true 
        //THIS MeeanS you pressed one artbox and pressed(yesbutton
        if (box3 == true && buycharActer == true && PlayerPrefs.GetInt("GINGYcoins") >= 6)
        {
            falseEverything();
            //this is to set character#3's buy
            PlayerPrefs.SetInt("Char3Bought", 1);

            //then take away 6 coins AND SET INT THE new coin amount
            gInycoin = gInycoin - 6;
            PlayerPrefs.SetInt("GINGYcoins", gInycoin);

            //set AWAKE again
            gingycoinscript.Awake();
        }
        //IF THIS IS TRUE    
        //ALSO pressing "YES" BUTTON on YesOrNO BGart is true 
        //THIS MeeanS you pressed one artbox and pressed(yesbutton)
        if (box4 == true && buycharActer == true && PlayerPrefs.GetInt("GINGYcoins") >= 8)
        {
            falseEverything();
            //this is to set character#4's buy
            PlayerPrefs.SetInt("Char4Bought", 1);

            //then take away 8 coins AND SET INT THE new coin amount
            gInycoin = gInycoin - 8;
            PlayerPrefs.SetInt("GINGYcoins", gInycoin);

            //set AWAKE again
            gingycoinscript.Awake();
        }
    }

    public virtual void falseEverything()
    {
        box1 = false;
        box2 = false;
        box3 = false;
        box4 = false;

        buycharActer = false;

        pressenable = true;
    }

    public virtual void Main()
    {
        // This is not a Unity message. It loads the balance into gInycoin only when something
        // calls it.
        gInycoin = PlayerPrefs.GetInt("GINGYcoins");
    }
}
