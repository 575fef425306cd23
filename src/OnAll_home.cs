/*
 * Requests ads at start. The first Escape press shows the interstitial. Any later press shows it
 * again and returns to the Home scene after one second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OnAll_home : MonoBehaviour {
	public GoogleMobileAdsDemoScript obj;
	public bool isPaused;
	void Start()
	{
		obj.RequestBanner ();
		obj.RequestInterstitial ();
	}
	void Update()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {
			if (isPaused == false) {
				isPaused = true;
				obj.ShowInterstitial ();
			} else {
				obj.ShowInterstitial ();
				StartCoroutine (end());
			}
		}
	}
	/// <summary>
	/// The delay lets the interstitial open before the scene changes.
	/// </summary>
	IEnumerator end()
	{
		yield return new WaitForSeconds (1.0f);
		Application.LoadLevel ("Home");
	}
}
