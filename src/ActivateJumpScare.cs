/*
 * On collision with the object named "VR_Controller_new", shows Girl, destroys this trigger and
 * disables DoorAnim on DisableDoorScript, which halts its look timer.
 */
using UnityEngine;

public class ActivateJumpScare : MonoBehaviour
{

    public GameObject Girl;
    public GameObject DisableDoorScript;

    void OnCollisionEnter(Collision col)
    {

        if (col.gameObject.name == "VR_Controller_new")
        {
            Girl.SetActive(true);
            Destroy(gameObject);
            DisableDoorScript.GetComponent<DoorAnim>().enabled = false;
        }
    }
}
