/*
 * Kills the last zombie of a room after a steady gaze and then moves on to the next level. At 100
 * progress it plays zombie_death, shows the board and runs Kill. Kill resets the bar, fades
 * lastZomb and raises the shared enemy speed. It then shows girl2, waits three seconds, hides the
 * board and loads the next scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PointerRoomZombieLast : MonoBehaviour {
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
	public GameObject lastZomb,player,girl2,board;
	/// <summary>
	/// The field is static, so every instance shares this flag until Kill clears it.
	/// </summary>
	public static bool leveluped=false;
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
				IsKilling = true;
				anim.Play ("zombie_death");
				// The board appears here at the moment of the kill, and Kill hides it just before
				// the scene changes.
				board.SetActive (true);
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
		yield return new WaitForSeconds (1.3f);
		currentAmount = 0;
		ShootingParticle.SetActive(false);
		Center.GetComponent<Image>().color = Color.white;
		LoadingBar.GetComponent<Image> ().fillAmount = currentAmount;


		// Kill waits for the duration that BeginFade(3) returns, so the fade finishes before girl2
		// appears.
		float fadeTime = lastZomb.GetComponent<Fading> ().BeginFade (3);
		yield return new WaitForSeconds (fadeTime);

		// The static guard lets only one pass add 0.4 to EnemyAI_New.MoveSpeed, for example 2
		// becoming 2.4. Clearing it before loading allows one more increase in the next level.
		if (leveluped == false) {
			leveluped = true;
			EnemyAI_New.MoveSpeed += 0.4f;

		}

		girl2.SetActive (true);
		yield return new WaitForSeconds (3f);
		board.SetActive (false);
		leveluped = false;
		// This loads the scene whose build index follows the current one.
		Application.LoadLevel (Application.loadedLevel+1);
	}


	public void LookingSetter()
	{
		IsLooking = true;
	}

	public void LookingReSetter()
	{
		IsLooking = false;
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
