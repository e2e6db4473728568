/*
 * When a mouse-button release casts a ray from the main camera that hits an object named Nobox,
 * calls falseEverything on all four BUYLEVELSCRIPT references and then deactivates the object held
 * by YEPorNOPE. YESBUTTON2 is the matching handler for yepbox: it sets buyLeVel on the same kind
 * of references. Each reference is called without a check, so all must be assigned.
 */
using System;
using UnityEngine;

[Serializable]
public class NOBUTTON2 : MonoBehaviour
{
    public ONorOFFSCRIPT YEPorNOPE;

    public BUYLEVELSCRIPT BuyLeVeLsCriPt1;

    public BUYLEVELSCRIPT BuyLeVeLsCriPt2;

    public BUYLEVELSCRIPT BuyLeVeLsCriPt3;

    public BUYLEVELSCRIPT BuyLeVeLsCriPt4;

    private Ray ray;

    private RaycastHit rayCastHit;

    public virtual void Update()
    {
        if (Input.GetMouseButtonUp(0))
        {
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out rayCastHit) && rayCastHit.transform.name == "Nobox")
            {
                BuyLeVeLsCriPt1.falseEverything();
                BuyLeVeLsCriPt2.falseEverything();
                BuyLeVeLsCriPt3.falseEverything();
                BuyLeVeLsCriPt4.falseEverything();
                YEPorNOPE.disablebutton();
            }
        }
    }
}
