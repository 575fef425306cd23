/*
 * Plays the jump-scare clip as soon as the object starts. It hides the object's sprite two seconds
 * later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class JumpScare : MonoBehaviour {

	public AudioClip jumpScareAudio;
	public AudioSource ad;
	// Use this for initialization
	void Start () 
	{
		// The source must be fetched before PlayAudio assigns its clip.
		ad = gameObject.GetComponent<AudioSource> ();
		PlayAudio ();
		StartCoroutine (HideSprite ());
	}
	
	IEnumerator HideSprite()
	{
		yield return new WaitForSeconds (2);
		gameObject.GetComponent<SpriteRenderer> ().enabled = false;

	}

	public void PlayAudio()
	{
		ad.clip = jumpScareAudio;
		ad.Play ();
	}
}
