/*
 * When a mouse-button release casts a ray from the main camera that hits an object named Nobox,
 * calls falseEverything on each of the four BUYMINIGAMESCRIPT references, in order, and then
 * deactivates the object held by YEPorNOPE. All four references and YEPorNOPE are used without
 * checks, so each must be assigned before such a tap arrives.
 */
using System;
using UnityEngine;

[Serializable]
public class NOBUTTON4 : MonoBehaviour
{
    public ONorOFFSCRIPT YEPorNOPE;

    public BUYMINIGAMESCRIPT BuyMiniGaMesCriPt1;

    public BUYMINIGAMESCRIPT BuyMiniGaMesCriPt2;

    public BUYMINIGAMESCRIPT BuyMiniGaMesCriPt3;

    public BUYMINIGAMESCRIPT BuyMiniGaMesCriPt4;

    private Ray ray;

    private RaycastHit rayCastHit;

    public virtual void Update()
    {
        if (Input.GetMouseButtonUp(0))
        {
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out rayCastHit) && rayCastHit.transform.name == "Nobox")
            {
                BuyMiniGaMesCriPt1.falseEverything();
                BuyMiniGaMesCriPt2.falseEverything();
                BuyMiniGaMesCriPt3.falseEverything();
                BuyMiniGaMesCriPt4.falseEverything();
                YEPorNOPE.disablebutton();
            }
        }
    }
}
