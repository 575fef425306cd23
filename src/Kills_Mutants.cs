/*
 * Once the static Mutant_count passes 7 (8 or more), each frame shows winner_Screen, stops
 * Autowalk and, after 2 s, loads the scene at build index 2.
 */
using UnityEngine;
using System.Collections;

public class Kills_Mutants : MonoBehaviour
{

    public static int Mutant_count = 0;
    public GameObject winner_Screen;
    public Autowalk at;

    void Update()
    {
        if (Mutant_count > 7)
        {
            winner_Screen.SetActive(true);
            at.isWalking = false;
            StartCoroutine(LoadNextLevel());
        }
    }

    IEnumerator LoadNextLevel()
    {
        yield return new WaitForSeconds(2);
        Application.LoadLevel(2);
    }
}
