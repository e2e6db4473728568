/*
 * Lets the player cycle through five idle character models by swiping sideways across an object
 * named charecter_changer. A swipe changes charIDnumber, and UPDATEcharacter spawns the model for
 * the new index. In the same frame, Update finds the clone of the previous model by name and
 * destroys it through DESTROYCHARSELECT. The rightswipe and leftswipe flags carry the swipe
 * direction from the touch handling to that cleanup. Update also writes EnableChar1 to EnableChar4
 * in PlayerPrefs: it clears the flag of the character left behind, where that character has one,
 * and sets the flag of the shown character once it has been bought.
 */
using System;
using UnityEngine;

[Serializable]
public class CHANGECHARACTER : MonoBehaviour
{
    public float minSwipeDistY;

    public float minSwipeDistX;

    /// <summary>
    /// Index of the shown character: 0 gingy, 1 squirrel, 2 kitty, 3 bunny, 4 monkey.
    /// UPDATEcharacter wraps any value outside 0 to 4.
    /// </summary>
    public int charIDnumber;

    private Ray ray;

    private RaycastHit rayCastHit;

    /// <summary>
    /// Set by a rightward swipe, which lowers charIDnumber. The cleanup blocks in Update consume it
    /// in the same frame and reset it to false.
    /// </summary>
    public bool rightswipe;

    public bool leftswipe;

    public GameObject idlegingy;

    public GameObject idlesquirrel;

    public GameObject idlekitty;

    public GameObject idlebunny;

    public GameObject idlemonkey;

    public DESTROYCHARSELECT Gidlescript;

    public DESTROYCHARSELECT Sidlescript;

    public DESTROYCHARSELECT Kidlescript;

    public DESTROYCHARSELECT Bidlescript;

    public DESTROYCHARSELECT Midlescript;

    /// <summary>
    /// Screen position where the current touch began; the swipe length and direction at release are
    /// measured from it.
    /// </summary>
    private Vector2 startPos;

    /// <summary>
    /// Spawns the model for the starting value of charIDnumber, so a character is shown before any
    /// swipe.
    /// </summary>
    public virtual void Start()
    {
        UPDATEcharacter();
    }

    public virtual void Update()
    {
        if (Input.touchCount > 0)
        {
            // Only the first touch is read; any other fingers are ignored.
            Touch touch = Input.touches[0];
            switch (touch.phase)
            {
                case TouchPhase.Began:
                    startPos = touch.position;
                    break;
                case TouchPhase.Ended:
                    // Only horizontal travel counts. For example, a touch from x 100 to x 300
                    // gives 200, which must exceed minSwipeDistX or the release is ignored.
                    float swipeDistX = (new Vector3(touch.position.x, 0f, 0f) - new Vector3(startPos.x, 0f, 0f)).magnitude;
                    if (!(swipeDistX > minSwipeDistX))
                    {
                        break;
                    }
                    // The sign is +1 for rightward travel and -1 for leftward travel.
                    float swipeDirection = Mathf.Sign(touch.position.x - startPos.x);
                    // The swipe only counts if a ray from the main camera through the pointer
                    // position hits the object named charecter_changer.
                    ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                    if (Physics.Raycast(ray, out rayCastHit) && rayCastHit.transform.name == "charecter_changer")
                    {
                        // A right swipe steps back one index and a left swipe steps forward.
                        // UPDATEcharacter runs before the flag is set, so the cleanup below sees
                        // the index after wrapping.
                        if (swipeDirection > 0f)
                        {
                            charIDnumber--;
                            UPDATEcharacter();
                            rightswipe = true;
                        }
                        else if (swipeDirection < 0f)
                        {
                            charIDnumber++;
                            UPDATEcharacter();
                            leftswipe = true;
                        }
                    }
                    break;
            }
        }
        // Right-swipe cleanup: the previous model was at charIDnumber + 1, with 4 wrapping back to
        // 0. For example, a right swipe from kitty at 2 gives 1, so the block for 1 destroys
        // kittyidle1(Clone) and clears EnableChar2.
        if (charIDnumber == 0 && rightswipe)
        {
            PlayerPrefs.SetInt("EnableChar1", 0);
            Sidlescript = (DESTROYCHARSELECT)GameObject.Find("squirrelidle1(Clone)").GetComponent(typeof(DESTROYCHARSELECT));
            Sidlescript.destroyself();
            rightswipe = false;
        }
        if (charIDnumber == 1 && rightswipe)
        {
            PlayerPrefs.SetInt("EnableChar2", 0);
            Kidlescript = (DESTROYCHARSELECT)GameObject.Find("kittyidle1(Clone)").GetComponent(typeof(DESTROYCHARSELECT));
            Kidlescript.destroyself();
            rightswipe = false;
        }
        if (charIDnumber == 2 && rightswipe)
        {
            PlayerPrefs.SetInt("EnableChar3", 0);
            Bidlescript = (DESTROYCHARSELECT)GameObject.Find("bunnyidle1(Clone)").GetComponent(typeof(DESTROYCHARSELECT));
            Bidlescript.destroyself();
            rightswipe = false;
        }
        if (charIDnumber == 3 && rightswipe)
        {
            PlayerPrefs.SetInt("EnableChar4", 0);
            Midlescript = (DESTROYCHARSELECT)GameObject.Find("monkeyidle1(Clone)").GetComponent(typeof(DESTROYCHARSELECT));
            Midlescript.destroyself();
            rightswipe = false;
        }
        // At 4 the previous index was 0 before wrapping, so the gingy clone is removed. Gingy has
        // no EnableChar key to clear.
        if (charIDnumber == 4 && rightswipe)
        {
            Gidlescript = (DESTROYCHARSELECT)GameObject.Find("gingyidle1(Clone)").GetComponent(typeof(DESTROYCHARSELECT));
            Gidlescript.destroyself();
            rightswipe = false;
        }
        // Left-swipe cleanup mirrors the blocks above, with the previous model at charIDnumber - 1
        // and 0 wrapping back to 4. So at 0 the monkey clone goes and EnableChar4 is cleared.
        if (charIDnumber == 0 && leftswipe)
        {
            PlayerPrefs.SetInt("EnableChar4", 0);
            Midlescript = (DESTROYCHARSELECT)GameObject.Find("monkeyidle1(Clone)").GetComponent(typeof(DESTROYCHARSELECT));
            Midlescript.destroyself();
            leftswipe = false;
        }
        if (charIDnumber == 1 && leftswipe)
        {
            Gidlescript = (DESTROYCHARSELECT)GameObject.Find("gingyidle1(Clone)").GetComponent(typeof(DESTROYCHARSELECT));
            Gidlescript.destroyself();
            leftswipe = false;
        }
        if (charIDnumber == 2 && leftswipe)
        {
            PlayerPrefs.SetInt("EnableChar1", 0);
            Sidlescript = (DESTROYCHARSELECT)GameObject.Find("squirrelidle1(Clone)").GetComponent(typeof(DESTROYCHARSELECT));
            Sidlescript.destroyself();
            leftswipe = false;
        }
        if (charIDnumber == 3 && leftswipe)
        {
            PlayerPrefs.SetInt("EnableChar2", 0);
            Kidlescript = (DESTROYCHARSELECT)GameObject.Find("kittyidle1(Clone)").GetComponent(typeof(DESTROYCHARSELECT));
            Kidlescript.destroyself();
            leftswipe = false;
        }
        if (charIDnumber == 4 && leftswipe)
        {
            PlayerPrefs.SetInt("EnableChar3", 0);
            Bidlescript = (DESTROYCHARSELECT)GameObject.Find("bunnyidle1(Clone)").GetComponent(typeof(DESTROYCHARSELECT));
            Bidlescript.destroyself();
            leftswipe = false;
        }
        // Every frame, the shown character's enable flag is set to 1 once its matching bought key
        // is at least 1. Index 0 has no such key.
        if (charIDnumber == 1 && PlayerPrefs.GetInt("Char1Bought") >= 1)
        {
            PlayerPrefs.SetInt("EnableChar1", 1);
        }
        if (charIDnumber == 2 && PlayerPrefs.GetInt("Char2Bought") >= 1)
        {
            PlayerPrefs.SetInt("EnableChar2", 1);
        }
        if (charIDnumber == 3 && PlayerPrefs.GetInt("Char3Bought") >= 1)
        {
            PlayerPrefs.SetInt("EnableChar3", 1);
        }
        if (charIDnumber == 4 && PlayerPrefs.GetInt("Char4Bought") >= 1)
        {
            PlayerPrefs.SetInt("EnableChar4", 1);
        }
    }

    /// <summary>
    /// Instantiates the prefab for charIDnumber. The range checks come after the exact matches, so
    /// an out-of-range value spawns one model, not two. For example, 5 matches nothing, is reset to
    /// 0 and spawns gingy; -1 becomes 4 and spawns monkey.
    /// </summary>
    public virtual void UPDATEcharacter()
    {
        if (charIDnumber == 0)
        {
            Instantiate(idlegingy);
        }
        if (charIDnumber == 1)
        {
            Instantiate(idlesquirrel);
        }
        if (charIDnumber == 2)
        {
            Instantiate(idlekitty);
        }
        if (charIDnumber == 3)
        {
            Instantiate(idlebunny);
        }
        if (charIDnumber == 4)
        {
            Instantiate(idlemonkey);
        }
        if (charIDnumber > 4)
        {
            charIDnumber = 0;
            Instantiate(idlegingy);
        }
        if (charIDnumber < 0)
        {
            charIDnumber = 4;
            Instantiate(idlemonkey);
        }
    }
}
