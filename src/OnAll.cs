/*
 * Requests ads at start. The first Escape press sets isPaused and shows the interstitial. A later
 * press shows it again and quits after one second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OnAll : MonoBehaviour {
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
	/// The one-second wait gives the interstitial time to appear before the app quits.
	/// </summary>
	IEnumerator end()
	{
		yield return new WaitForSeconds (1.0f);
		Application.Quit ();
	}
}
