/*
 * Each frame, once the static Female_Zombies counter passes 5 (that is, at 6), shows
 * winner_Screen, stops Autowalk and loads the next scene by build index after 2 s.
 */
using UnityEngine;
using System.Collections;

public class Kills : MonoBehaviour
{

    public static int Female_Zombies = 0;
    public GameObject winner_Screen;
    public Autowalk at;

    void Update()
    {
        if (Female_Zombies > 5)
        {
            winner_Screen.SetActive(true);
            at.isWalking = false;
            StartCoroutine(LoadNextLevel());
        }
    }

    IEnumerator LoadNextLevel()
    {
        yield return new WaitForSeconds(2);
        Application.LoadLevel(Application.loadedLevel + 1);
    }
}
