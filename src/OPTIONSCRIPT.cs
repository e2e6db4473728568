/*
 * On each mouse-button release, casts a ray from the main camera through the pointer. If it hits
 * the object named options_button, the GameObject held by highSSCRIPT is deactivated.
 */
using System;
using UnityEngine;

[Serializable]
public class OPTIONSCRIPT : MonoBehaviour
{
    public ONorOFFSCRIPT highSSCRIPT;

    private Ray ray;

    private RaycastHit rayCastHit;

    public virtual void Update()
    {
        if (Input.GetMouseButtonUp(0))
        {
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out rayCastHit) && rayCastHit.transform.name == "options_button")
            {
                highSSCRIPT.disablebutton();
            }
        }
    }
}
