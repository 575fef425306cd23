/*
 * Handles a gaze menu with start and quit items. The Setter and ReSetter methods flag which item
 * is watched. Update charges one shared currentAmount at speed per second and fills LoadingBar
 * with currentAmount/100. At 100 it turns the crosshair red, clears the flag and starts one
 * coroutine: it either fades and loads "Level 1" or resets the bar and quits.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class HomeMenu : MonoBehaviour 
{
	public Transform LoadingBar;
	public Transform Center;
	public float currentAmount;
	public float speed;
	public bool IsLookingStart;
	public bool IsLookingHelp;
	public bool IsLookingQuit;
	public AudioSource source;
	public AudioClip[]OnStartSounds;
	public GameObject fade;
	void Start () 
	{
		source = GetComponent<AudioSource> ();
	}
	
	void Update () 
	{
		// Both items add to the same currentAmount, so if both flags were set it would grow twice
		// as fast.
		if (IsLookingStart) 
		{
			if (currentAmount < 100) 
			{
				currentAmount += speed * Time.deltaTime;
			} 
			else 
			{
				Center.GetComponent<Image>().color = Color.red;
				StartCoroutine ("LoadMyLevel");
				// Clearing the flag in the same frame stops the coroutine from being started
				// again.
				IsLookingStart = false;
			}
			LoadingBar.GetComponent<Image> ().fillAmount = currentAmount / 100;
		}
		if (IsLookingQuit) 
		{
			if (currentAmount < 100) 
			{
				currentAmount += speed * Time.deltaTime;
			} 
			else 
			{
				Center.GetComponent<Image>().color = Color.red;
				StartCoroutine ("LoadMyLevel3");
				IsLookingQuit = false;
			}
			LoadingBar.GetComponent<Image> ().fillAmount = currentAmount / 100;
		}
	}

	IEnumerator LoadMyLevel()
	{
		// OnStartSounds needs at least one clip, or indexing element 0 throws.
		source.clip = OnStartSounds [0];
		source.PlayOneShot (source.clip);
		source.Play ();
		yield return new WaitForSeconds (0.1f);
		// BeginFade's return value is the wait before loading, so the scene changes only after the
		// fade.
		float fadeTime = fade.GetComponent<Fading> ().BeginFade (1);
		yield return new WaitForSeconds (fadeTime);
		Application.LoadLevel ("Level 1");
	}
	IEnumerator LoadMyLevel3()
	{
		yield return new WaitForSeconds (0.1f);
		currentAmount = 0;
		LoadingBar.GetComponent<Image> ().fillAmount = currentAmount;

		Exit ();
	}

	public void Exit ()
	{
		Application.Quit ();
	}

	public void HomeLookingSetter()
	{
		IsLookingStart = true;
	}
	public void QuitLookingSetter()
	{
		IsLookingQuit = true;
	}

	public void HomeLookingReSetter()
	{
		IsLookingStart = false;
		// Zeroing progress on look-away means a half-filled bar does not carry over to the next
		// gaze.
		if (currentAmount > 0) 
		{
			currentAmount = 0;
			LoadingBar.GetComponent<Image> ().fillAmount = currentAmount;
		} 
	}

	public void QuitLookingReSetter()
	{
		IsLookingQuit = false;
		if (currentAmount > 0) 
		{
			currentAmount = 0;
			LoadingBar.GetComponent<Image> ().fillAmount = currentAmount;
		} 
	}
}
