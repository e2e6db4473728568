/*
 * Plays the attached audio, then loads the main menu scene after 6.1 seconds.
 */
using UnityEngine;
using System.Collections;

public class timer : MonoBehaviour {
	// Use this for initialization
	IEnumerator Start () {
		audio.Play ();
		yield return new WaitForSeconds (6.1f);
		Application.LoadLevel ("mainmenuscene");
	}

}
