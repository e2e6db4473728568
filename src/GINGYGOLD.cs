/*
 * On awake, shows the saved GINGYcoins count in the Gold text, after a colon and a space.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class GINGYGOLD : MonoBehaviour
{
    public GUIText Gold;

    public virtual void Awake()
    {
        Gold.text = RuntimeServices.op_Addition(": ", PlayerPrefs.GetInt("GINGYcoins").ToString());
    }
}
