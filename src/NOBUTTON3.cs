/*
 * When a mouse-button release casts a ray from the main camera that hits an object named Nobox,
 * calls falseEverything on each of the four BUYPOWERUPSCRIPT references, in order, and then
 * deactivates the object held by YEPorNOPE. All four references and YEPorNOPE are used without
 * checks, so each must be assigned before such a tap arrives.
 */
using System;
using UnityEngine;

[Serializable]
public class NOBUTTON3 : MonoBehaviour
{
    public ONorOFFSCRIPT YEPorNOPE;

    public BUYPOWERUPSCRIPT BuypoweruPsCriPt1;

    public BUYPOWERUPSCRIPT BuypoweruPsCriPt2;

    public BUYPOWERUPSCRIPT BuypoweruPsCriPt3;

    public BUYPOWERUPSCRIPT BuypoweruPsCriPt4;

    private Ray ray;

    private RaycastHit rayCastHit;

    public virtual void Update()
    {
        if (Input.GetMouseButtonUp(0))
        {
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out rayCastHit) && rayCastHit.transform.name == "Nobox")
            {
                BuypoweruPsCriPt1.falseEverything();
                BuypoweruPsCriPt2.falseEverything();
                BuypoweruPsCriPt3.falseEverything();
                BuypoweruPsCriPt4.falseEverything();
                YEPorNOPE.disablebutton();
            }
        }
    }
}
