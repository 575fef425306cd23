/*
 * When the object named "VR_Controller_new" hits this collider, the Lights object goes dark and a
 * coroutine makes FlashLight flicker on and off in two bursts, then leaves it on at intensity 2.5.
 * The BoxCollider is switched off after the first hit, so the sequence plays once.
 */
using UnityEngine;
using System.Collections;

public class DisableLights : MonoBehaviour {

    public GameObject Lights;
    public GameObject FlashLight;

    void OnCollisionEnter(Collision col)
    {

        if (col.gameObject.name == "VR_Controller_new")
        {

            Lights.SetActive(false);
            StartCoroutine(FlashlightFLicker());
            // Without this, another hit would start a second FlashlightFLicker running alongside
            // the first and scramble the on/off pattern.
            gameObject.GetComponent<BoxCollider>().enabled = false;
        }
    }

    IEnumerator FlashlightFLicker()
    {
        // The waits add up so that the first burst ends dark 5.2 s after the hit and the second
        // ends 6.4 s after it.
        yield return new WaitForSeconds(1);

        FlashLight.SetActive(false);
        yield return new WaitForSeconds(0.2f);
        FlashLight.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        FlashLight.SetActive(false);
        yield return new WaitForSeconds(0.3f);
        FlashLight.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        FlashLight.SetActive(false);
        yield return new WaitForSeconds(0.2f);
        FlashLight.SetActive(true);
        yield return new WaitForSeconds(0.1f);
        FlashLight.SetActive(false);
        yield return new WaitForSeconds(0.2f);
        FlashLight.SetActive(true);
        yield return new WaitForSeconds(0.4f);
        FlashLight.SetActive(false);
        yield return new WaitForSeconds(0.2f);
        FlashLight.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        FlashLight.SetActive(false);
        yield return new WaitForSeconds(0.6f);
        FlashLight.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        FlashLight.SetActive(false);
        yield return new WaitForSeconds(1);

        FlashLight.SetActive(false);
        yield return new WaitForSeconds(0.2f);
        FlashLight.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        FlashLight.SetActive(false);
        yield return new WaitForSeconds(0.3f);
        FlashLight.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        FlashLight.SetActive(false);
        yield return new WaitForSeconds(0.2f);
        // Intensity is set while the light is inactive, so it reappears already at 2.5.
        FlashLight.GetComponent<Light>().intensity = 2.5f;
        FlashLight.SetActive(true);
    }
}
