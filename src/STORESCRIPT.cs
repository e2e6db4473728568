/*
 * On a mouse-button release whose ray from the main camera hits the object named store_button,
 * deactivates the objects held by highSSCRIPT and mainBGpic and activates the one held by
 * storepicbg. This changes which of the three objects are visible in a single frame.
 */
using System;
using UnityEngine;

[Serializable]
public class STORESCRIPT : MonoBehaviour
{
    public ONorOFFSCRIPT highSSCRIPT;

    public ONorOFFSCRIPT storepicbg;

    public ONorOFFSCRIPT mainBGpic;

    private Ray ray;

    private RaycastHit rayCastHit;

    public virtual void Update()
    {
        if (Input.GetMouseButtonUp(0))
        {
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out rayCastHit) && rayCastHit.transform.name == "store_button")
            {
                highSSCRIPT.disablebutton();
                mainBGpic.disablebutton();
                storepicbg.enablebutton();
            }
        }
    }
}
