/*
 * Kills a female zombie after a steady gaze. While IsLooking is set, progress fills the
 * LoadingBar. At 100 it plays Dying once and runs Kill. Kill removes the target after a delay,
 * resets the bar and crosshair, resumes the player's Autowalk and increments Kills.Female_Zombies.
 * LookingSetter and LookingReSetter start and cancel the gaze.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GirlEnemyDeath : MonoBehaviour {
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
				// Progress rises at speed units per second, so a speed of 50 reaches 100 in two
				// seconds.
				currentAmount += speed * Time.deltaTime;
			} 
			else if (!IsKilling) 
			{
				// Setting IsKilling first stops later frames at 100 from starting Kill again.
				IsKilling = true;
				anim.Play ("Dying");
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
		Destroy (Object_To_Kill.gameObject);
		// The bar is only reset after the 2.3 s wait, so it stays full while the death animation
		// plays.
		currentAmount = 0;
		ShootingParticle.SetActive(false);
		Center.GetComponent<Image>().color = Color.white;
		LoadingBar.GetComponent<Image> ().fillAmount = currentAmount;
		at.isWalking = true;
		Kills.Female_Zombies++;
		print ("GIRLLLLLLLLLLLLLLLLLL MARRRRR GAE"+Kills.Female_Zombies);

	}


	public void LookingSetter()
	{
		IsLooking = true;
	}

	public void LookingReSetter()
	{
		IsLooking = false;
		// Looking away drops all progress, so the gaze must start again from zero.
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
