/*
 * When a mouse-button release casts a ray from the main camera that hits the object named yepbox,
 * sets buycharActer to true on all four BUYCHARSCRIPT references and then deactivates the object
 * held by YEPorNOPE. NOBUTTON1 is the matching handler for Nobox: it calls falseEverything on the
 * same kind of references. Every reference must be assigned.
 */
using System;
using UnityEngine;

[Serializable]
public class YESBUTTON1 : MonoBehaviour
{
    public ONorOFFSCRIPT YEPorNOPE;

    public BUYCHARSCRIPT buYcHarsCriPt1;

    public BUYCHARSCRIPT buYcHarsCriPt2;

    public BUYCHARSCRIPT buYcHarsCriPt3;

    public BUYCHARSCRIPT buYcHarsCriPt4;

    private Ray ray;

    private RaycastHit rayCastHit;

    public virtual void Update()
    {
        if (Input.GetMouseButtonUp(0))
        {
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out rayCastHit) && rayCastHit.transform.name == "yepbox")
            {
                buYcHarsCriPt1.buycharActer = true;
                buYcHarsCriPt2.buycharActer = true;
                buYcHarsCriPt3.buycharActer = true;
                buYcHarsCriPt4.buycharActer = true;
                YEPorNOPE.disablebutton();
            }
        }
    }
}
