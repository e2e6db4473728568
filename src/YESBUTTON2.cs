/*
 * When a mouse-button release casts a ray from the main camera that hits the object named yepbox,
 * sets buyLeVel to true on all four BUYLEVELSCRIPT references and then deactivates the object held
 * by YEPorNOPE. NOBUTTON2 is the matching handler for Nobox: it calls falseEverything on the same
 * kind of references. Every reference must be assigned.
 */
using System;
using UnityEngine;

[Serializable]
public class YESBUTTON2 : MonoBehaviour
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
            if (Physics.Raycast(ray, out rayCastHit) && rayCastHit.transform.name == "yepbox")
            {
                BuyLeVeLsCriPt1.buyLeVel = true;
                BuyLeVeLsCriPt2.buyLeVel = true;
                BuyLeVeLsCriPt3.buyLeVel = true;
                BuyLeVeLsCriPt4.buyLeVel = true;
                YEPorNOPE.disablebutton();
            }
        }
    }
}
