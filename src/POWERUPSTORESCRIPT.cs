/*
 * On a mouse-button release whose ray from the main camera hits the object named powerupspic,
 * deactivates the object held by storepicbg and then activates the one held by buyPowerUps.
 */
using System;
using UnityEngine;

[Serializable]
public class POWERUPSTORESCRIPT : MonoBehaviour
{
    public ONorOFFSCRIPT buyPowerUps;

    public ONorOFFSCRIPT storepicbg;

    private Ray ray;

    private RaycastHit rayCastHit;

    public virtual void Update()
    {
        if (Input.GetMouseButtonUp(0))
        {
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out rayCastHit) && rayCastHit.transform.name == "powerupspic")
            {
                storepicbg.disablebutton();
                buyPowerUps.enablebutton();
            }
        }
    }
}
