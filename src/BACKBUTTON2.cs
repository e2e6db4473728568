/*
 * Turns a left click released over the object named backbutton2 into enablebutton on storepicbg
 * and disablebutton on buyChaR.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class BACKBUTTON2 : MonoBehaviour
{
    public ONorOFFSCRIPT buyChaR;

    public ONorOFFSCRIPT storepicbg;

    Ray ray;
    RaycastHit rayCastHit;

    public virtual void Update()
    {
        if (Input.GetMouseButtonUp(0))
        {
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            // Only the nearest collider hit counts, so any object in front of the button takes the
            // click instead.
            if (Physics.Raycast(ray, out rayCastHit))
            {
                //send back to title somehow if ray gets hit
                if (rayCastHit.transform.name == "backbutton2")
                {
                    storepicbg.enablebutton();
                    buyChaR.disablebutton();
                }
            }
        }
    }

    public virtual void Main()
    {
    }
}
