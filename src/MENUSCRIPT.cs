/*
 * On awake, writes the saved highscore value into the UI text, after the label High Score and a
 * colon.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class MENUSCRIPT : MonoBehaviour
{
    public Text highScore2dtext;

    public virtual void Awake()
    {
        highScore2dtext.text = RuntimeServices.op_Addition("High Score: ", PlayerPrefs.GetInt("highscore").ToString());
    }
}
