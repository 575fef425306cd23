/*
 * While LookingSetter has set IsLooking, each frame shows the label on sb and moves currentAmount
 * toward 100. At 100 the door animation plays and OpenDoor turns Center red, waits 1.3 seconds,
 * clears the bar and loads the Home scene. LookingReSetter stops the fill, hides the label and
 * drops progress back to zero.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GameOverDoors : MonoBehaviour {
    public Transform LoadingBar;
    public Transform Center;
    public float currentAmount;
    public float speed;
    public bool IsLooking = false;
    public Animator anim;
    public AudioSource ad;
    public ShowLabelHome sb;


    // Use this for initialization
    void Start() {
        anim = GetComponent<Animator>();
        ad = GetComponent<AudioSource>();

    }

    // Update is called once per frame
    void Update() {
        if (IsLooking == true) {
            sb.HomeSetter();
            if (currentAmount < 100) {
                // Progress grows by speed units per second, so with speed 20 it reaches 100 after
                // about 5 seconds.
                currentAmount += speed * Time.deltaTime;
            }
            else {
                anim.Play("DoorAnimationOpen");
                StartCoroutine(OpenDoor());
            }
            // Maps progress 0 to 100 onto the Image fill range 0 to 1, so 50 gives 0.5.
            LoadingBar.GetComponent<Image>().fillAmount = currentAmount / 100;
        }

    }

    IEnumerator OpenDoor() {
        Center.GetComponent<Image>().color = Color.red;
        yield return new WaitForSeconds(1.3f);
		currentAmount = 0;
        Center.GetComponent<Image>().color = Color.white;
        LoadingBar.GetComponent<Image>().fillAmount = currentAmount;
        Application.LoadLevel("Home");

    }

    public void LookingSetter() {
        IsLooking = true;
    }

    public void LookingReSetter() {
        IsLooking = false;
        sb.HomeReSetter();
        if(currentAmount >0)
        {
            currentAmount = 0;
            LoadingBar.GetComponent<Image>().fillAmount = currentAmount;
        }
        
    }

    public void audio_play()
    {
        ad.Play();
    }
}
