/*
 * Kills a zombie after a steady gaze. While IsLooking is set, currentAmount grows at speed per
 * second and fills LoadingBar with currentAmount/100. At 100 it plays zombie_death once and runs
 * Kill. Kill destroys Object_To_Kill after 2.3 s, resets the bar and crosshair and resumes the
 * player's Autowalk.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Pointer : MonoBehaviour {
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
				// IsKilling is set before the coroutine starts, so staying at 100 on later frames
				// does not queue more kills.
				IsKilling = true;
				anim.Play ("zombie_death");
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
		yield return new WaitForSeconds (2.3f);
		// The 2.3 s wait lets the death animation and shooting particles play before the object is
		// removed.
		Destroy (Object_To_Kill.gameObject);
		currentAmount = 0;
		ShootingParticle.SetActive(false);
		Center.GetComponent<Image>().color = Color.white;
		LoadingBar.GetComponent<Image> ().fillAmount = currentAmount;
		at.isWalking = true;

	}


	public void LookingSetter()
	{
		IsLooking = true;
	}

	public void LookingReSetter()
	{
		IsLooking = false;
		// Progress is only reset when some has built up, which spares a redundant fill update.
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
