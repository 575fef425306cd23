/*
 * Enables or disables this object's sprite and audio together, keeping c in step. GameOverDoors2
 * calls HomeSetter while filling and HomeReSetter on reset.
 */
using UnityEngine;

public class ShowLabelPlayAgain : MonoBehaviour {

    public bool c;

    public void HomeSetter() {
        c = true;
        gameObject.GetComponent<SpriteRenderer>().enabled = true;
        gameObject.GetComponent<AudioSource>().enabled = true;
    }

    public void HomeReSetter() {
        c = false;
        gameObject.GetComponent<SpriteRenderer>().enabled = false;
        gameObject.GetComponent<AudioSource>().enabled = false;
    }
}
