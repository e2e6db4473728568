/*
 * On a mouse-button release whose ray from the main camera hits the object named characterspic,
 * deactivates the object held by storepicbg and then activates the one held by buyChaR.
 */
using System;
using UnityEngine;

[Serializable]
public class CHARSTORESCRIPT : MonoBehaviour
{
    public ONorOFFSCRIPT buyChaR;

    public ONorOFFSCRIPT storepicbg;

    private Ray ray;

    private RaycastHit rayCastHit;

    public virtual void Update()
    {
        if (Input.GetMouseButtonUp(0))
        {
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out rayCastHit) && rayCastHit.transform.name == "characterspic")
            {
                storepicbg.disablebutton();
                buyChaR.enablebutton();
            }
        }
    }
}
