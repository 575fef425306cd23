/*
 * When the object named "VR_Controller_new" collides with it, destroys this object and enables the
 * DoorAnim component on DoorAI.
 */
using UnityEngine;

public class ActicateDoorAI : MonoBehaviour
{

    public GameObject DoorAI;

    void OnCollisionEnter(Collision col)
    {

        if (col.gameObject.name == "VR_Controller_new")
        {
            Destroy(gameObject);

            DoorAI.GetComponent<DoorAnim>().enabled = true;
        }
    }
}
