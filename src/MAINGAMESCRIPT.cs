/*
 * Keeps the running score and shows it in score2dtext. It saves the score as highscore whenever it
 * beats the stored value, which is checked at game over, on Escape before quitting, and when the
 * app pauses.
 */
using System;
using UnityEngine.UI;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class MAINGAMESCRIPT : MonoBehaviour
{
	public AudioClip explode;
	
	public Text score2dtext;
	
	private int score;
	
	public MAINGAMESCRIPT()
	{
	}

	public virtual void Awake()
	{
	}

	public virtual void updatescore()
	{
		score++;
		// Boo's op_Addition joins the two strings, so a score of 7 shows as Score: 7.
		score2dtext.text = RuntimeServices.op_Addition("Score: ", score.ToString());
	}

	public virtual void Gameover()
	{
		// GetInt returns 0 for a missing key, so the first positive score is stored.
		if (score > PlayerPrefs.GetInt("highscore"))
		{
			PlayerPrefs.SetInt("highscore", score);
		}
		audio.PlayOneShot(explode);
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			if (score > PlayerPrefs.GetInt("highscore"))
			{
				PlayerPrefs.SetInt("highscore", score);
				Application.Quit();
			}
			Application.Quit();
		}
	}

	public virtual void OnApplicationPause()
	{
		if (score > PlayerPrefs.GetInt("highscore"))
		{
			PlayerPrefs.SetInt("highscore", score);
		}
	}

	public virtual void Main()
	{
	}
}
