/*
 * Look-to-select menu: three flags (start, quit, VR toggle) are set and cleared by the public
 * setter and resetter pairs. Each one fills a single shared currentAmount toward 100 at speed per
 * second and drives LoadingBar. A full bar turns Center red and starts a coroutine by name. The
 * coroutine fades out and loads "Level 1", quits the application, or toggles Cardboard VR mode.
 * Because the counter is shared, leaving any button empties the bar for all of them.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Home : MonoBehaviour
{
    public Transform LoadingBar;
    public Transform Center;
    public float currentAmount;
    public float speed;
    public bool IsLookingStart;
    public bool IsLookingVR;
    public bool IsLookingQuit;
    public AudioSource source;
    public AudioClip[] OnStartSounds;
    public GameObject fade;
    public GameObject vr;

	void Start ()
	{
		source = GetComponent<AudioSource> ();
	}
	
	void Update ()
	{
        if (IsLookingStart == true)
        {
            if (currentAmount < 100)
            {
                currentAmount += speed * Time.deltaTime;
            }

            else
            {
                Center.GetComponent<Image>().color = Color.red;
                StartCoroutine("LoadMyLevel");
                // Clearing the flag here keeps the coroutine from starting again on the next frame
                // while the bar stays at 100.
                IsLookingStart = false;
            }

            LoadingBar.GetComponent<Image>().fillAmount = currentAmount / 100;
        }


        if (IsLookingQuit == true)
        {
            if (currentAmount < 100)
            {
                currentAmount += speed * Time.deltaTime;
            }

            else
            {
                Center.GetComponent<Image>().color = Color.red;
                StartCoroutine("LoadMyLevel3");
                IsLookingQuit = false;
            }

            LoadingBar.GetComponent<Image>().fillAmount = currentAmount / 100;
        }

        if (IsLookingVR == true)
        {
            if(currentAmount < 100)
            {
                currentAmount += speed * Time.deltaTime;
            }

            else
            {
                Center.GetComponent<Image>().color = Color.red;
                // IsLookingVR stays set, and LoadMyLevel2 zeroes the bar before its first yield. A
                // held look therefore refills the bar and toggles VR mode again each time it
                // reaches 100.
                StartCoroutine("LoadMyLevel2");
            }

            LoadingBar.GetComponent<Image>().fillAmount = currentAmount / 100;
        }
    }

    /// <summary>
    /// Plays the first clip of OnStartSounds, so the array needs at least one entry.
    /// </summary>
    IEnumerator LoadMyLevel()
    {
        source.clip = OnStartSounds[0];
        source.PlayOneShot(source.clip);
        source.Play();
        yield return new WaitForSeconds(0.1f);
        // BeginFade returns the fade duration, which is waited out before the scene changes.
        float fadeTime = fade.GetComponent<Fading>().BeginFade(1);
        yield return new WaitForSeconds(fadeTime);
        Application.LoadLevel("Level 1");
    }

    IEnumerator LoadMyLevel3()
    {
        yield return new WaitForSeconds(0.1f);
        currentAmount = 0;
        LoadingBar.GetComponent<Image>().fillAmount = currentAmount;
        Exit();
    }

    IEnumerator LoadMyLevel2()
    {
        // Flips the Cardboard VR mode and mirrors the new state into the static Constants.VR_ON.
        if (vr.GetComponent<Cardboard>().VRModeEnabled == false)
        {
            vr.GetComponent<Cardboard>().VRModeEnabled = true;
            Constants.VR_ON = true;
        }

        else
        {
            vr.GetComponent<Cardboard>().VRModeEnabled = false;
            Constants.VR_ON = false;
        }

        currentAmount = 0;
        LoadingBar.GetComponent<Image>().fillAmount = currentAmount;
        yield return new WaitForSeconds(0.1f);
    }

    public void Exit()
    {
        Application.Quit();
    }

    public void HomeLookingSetter()
    {
        IsLookingStart = true;
    }

    public void QuitLookingSetter()
    {
        IsLookingQuit = true;
    }

    public void VRLookingSetter()
    {
        IsLookingVR = true;
    }

    public void HomeLookingReSetter()
    {
        IsLookingStart = false;

        // The fill is only rewritten when there is progress, and an empty bar is left alone.
        if (currentAmount > 0)
        {
            currentAmount = 0;
            LoadingBar.GetComponent<Image>().fillAmount = currentAmount;
        }
    }

    public void VRLookingReSetter()
    {
        IsLookingVR = false;

        if (currentAmount > 0)
        {
            currentAmount = 0;
            LoadingBar.GetComponent<Image>().fillAmount = currentAmount;
        }
    }

    public void QuitLookingReSetter()
    {
        IsLookingQuit = false;

        if (currentAmount > 0)
        {
            currentAmount = 0;
            LoadingBar.GetComponent<Image>().fillAmount = currentAmount;
        }
    }
}
