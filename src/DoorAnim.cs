/*
 * Look-to-open door: while LookingSetter has set IsLooking, currentAmount climbs from 0 toward 100
 * at speed per second, halting Autowalk and driving the LoadingBar fill. On reaching 100 it plays
 * "open" once and flashes Center red with ShootingParticle. After a further 8 s it plays "close"
 * and clears Door_Open, which DoorAI reads. LookingReSetter drops the look state and empties the
 * bar.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class DoorAnim : MonoBehaviour
{

    public Transform LoadingBar;
    public Transform Center;
    public float currentAmount;
    public float speed;
    public bool IsLooking;
    public Transform Door;
    public Animation animation;
    public GameObject ShootingParticle;
    public AudioSource ad;
    public Autowalk walk;
    public bool Door_Open = false;

    void Start()
    {
        animation = GetComponent<Animation>();
    }

    void Update()
    {

        if (IsLooking == true)
        {
            if (currentAmount < 100)
            {
                // Example: speed 50 reaches 100 in about 2 s, and the last step may push the value
                // slightly past 100.
                currentAmount += speed * Time.deltaTime;

                walk.isWalking = false;
                walk.ad.enabled = false;
            }

            else if (Door_Open == false)
            {
                animation.Play("open");
                Door_Open = true;
                StartCoroutine(OpenDoor());
            }

            LoadingBar.GetComponent<Image>().fillAmount = currentAmount / 100;
        }
    }

    IEnumerator OpenDoor()
    {
        Center.GetComponent<Image>().color = Color.red;
        ShootingParticle.SetActive(true);
        yield return new WaitForSeconds(1.2f);
        // The bar is cleared 1.2 s after opening. While the door is open a full bar does not open
        // it again.
        currentAmount = 0;
        ShootingParticle.SetActive(false);
        Center.GetComponent<Image>().color = Color.white;
        LoadingBar.GetComponent<Image>().fillAmount = currentAmount;
        // The door stays open 8 s after the bar reset, 9.2 s in total, before closing.
        yield return new WaitForSeconds(8);
        animation.Play("close");
        Door_Open = false;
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
            LoadingBar.GetComponent<Image>().fillAmount = currentAmount;
        }
    }
}
