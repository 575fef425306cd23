/*
 * Kills a mutant after a steady gaze. While IsLooking is set, currentAmount grows at speed per
 * second and fills LoadingBar. At 100 it plays die once and runs Kill. Kill destroys the target
 * after 4.3 s, resets the bar and crosshair, resumes Autowalk and increments
 * Kills_Mutants.Mutant_count.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Pointer_Mutant : MonoBehaviour {
	public Transform LoadingBar;
	public Transform Center;
	public float currentAmount;
	public float speed;
	public bool IsLooking;
	public bool IsKilling;
	public Transform Object_To_Kill;
	public Animator anim;
	public bool Isworking;
	public GameObject ShootingParticle;
	public AudioSource ad;
	public Autowalk at;
	// Use this for initialization
	void Start () 
	{
		anim = GetComponent<Animator>();
		ad = GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (IsLooking) 
		{
			if (currentAmount < 100) 
			{
				currentAmount += speed * Time.deltaTime;
			} 
			else if (!IsKilling) 
			{
				// IsKilling makes sure only one Kill coroutine runs for this target.
				IsKilling = true;
				anim.Play ("die");
				StartCoroutine (Kill ());
			}
			Isworking = true;
			LoadingBar.GetComponent<Image> ().fillAmount = currentAmount / 100;
		}
	}

	IEnumerator Kill()
	{
		Center.GetComponent<Image>().color = Color.red;
		ShootingParticle.SetActive(true);
		// The 4.3 s wait covers the longer mutant death before the object is removed and counted.
		yield return new WaitForSeconds (4.3f);
		Destroy (Object_To_Kill.gameObject);
		currentAmount = 0;
		ShootingParticle.SetActive(false);
		Center.GetComponent<Image>().color = Color.white;
		LoadingBar.GetComponent<Image> ().fillAmount = currentAmount;
		at.isWalking = true;
		// The count goes up only after the destroy, so each completed kill adds exactly one.
		Kills_Mutants.Mutant_count++;
	}


	public void LookingSetter()
	{
		IsLooking = true;
	}

	public void LookingReSetter()
	{
		IsLooking = false;
		// Cancelling the gaze discards partial progress and empties the bar.
		if (currentAmount > 0) 
		{
			currentAmount = 0;
			LoadingBar.GetComponent<Image> ().fillAmount = currentAmount;
		} 
	}
	public void audio_play()
	{
		ad.Play ();
	}
}
