/*
 * Destroys its own GameObject once the saved Char2Bought value reaches 1. It checks on awake and
 * again on every physics step, so a purchase made during the scene also removes it.
 */
using System;
using UnityEngine;

[Serializable]
public class LOCKKSCRIPT : MonoBehaviour
{
    public virtual void Awake()
    {
        if (PlayerPrefs.GetInt("Char2Bought") >= 1)
        {
            Destroy(gameObject);
        }
    }

    public virtual void Start() { }

    public virtual void FixedUpdate()
    {
        if (PlayerPrefs.GetInt("Char2Bought") >= 1)
        {
            Destroy(gameObject);
        }
    }
}
