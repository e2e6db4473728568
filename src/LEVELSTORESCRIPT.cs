/*
 * On a mouse-button release whose ray from the main camera hits the object named levelspic,
 * deactivates the object held by storepicbg and then activates the one held by buyLeveLs.
 */
using System;
using UnityEngine;

[Serializable]
public class LEVELSTORESCRIPT : MonoBehaviour
{
    public ONorOFFSCRIPT buyLeveLs;

    public ONorOFFSCRIPT storepicbg;

    private Ray ray;

    private RaycastHit rayCastHit;

    public virtual void Update()
    {
        if (Input.GetMouseButtonUp(0))
        {
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out rayCastHit) && rayCastHit.transform.name == "levelspic")
            {
                storepicbg.disablebutton();
                buyLeveLs.enablebutton();
            }
        }
    }
}
