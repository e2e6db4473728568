/*
 * When a mouse-button release casts a ray from the main camera that hits an object named Nobox,
 * calls falseEverything on all four BUYCHARSCRIPT references and then deactivates the object held
 * by YEPorNOPE. YESBUTTON1 is the matching handler for yepbox: it sets buycharActer on the same
 * kind of references. All four references and YEPorNOPE are called without checks, so each must be
 * assigned.
 */
using System;
using UnityEngine;

[Serializable]
public class NOBUTTON1 : MonoBehaviour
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
            if (Physics.Raycast(ray, out rayCastHit) && rayCastHit.transform.name == "Nobox")
            {
                buYcHarsCriPt1.falseEverything();
                buYcHarsCriPt2.falseEverything();
                buYcHarsCriPt3.falseEverything();
                buYcHarsCriPt4.falseEverything();
                YEPorNOPE.disablebutton();
            }
        }
    }
}
