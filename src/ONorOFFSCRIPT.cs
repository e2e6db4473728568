/*
 * Wraps one GameObject, selfbutton, so that other scripts can show or hide it through enablebutton
 * and disablebutton, which call SetActive on it.
 */
using System;
using UnityEngine;

[Serializable]
public class ONorOFFSCRIPT : MonoBehaviour
{
    public GameObject selfbutton;

    public virtual void Start() { }

    public virtual void disablebutton()
    {
        selfbutton.SetActive(false);
    }

    public virtual void enablebutton()
    {
        selfbutton.SetActive(true);
    }
}
