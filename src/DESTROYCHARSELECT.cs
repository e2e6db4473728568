/*
 * Gives other scripts, such as CHANGECHARACTER, a call that destroys the GameObject this component
 * sits on.
 */
using System;
using UnityEngine;

[Serializable]
public class DESTROYCHARSELECT : MonoBehaviour
{
    public virtual void Start() { }

    public virtual void Update() { }

    public virtual void destroyself()
    {
        Destroy(gameObject);
    }
}
