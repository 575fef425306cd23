/*
 * Each frame, once Player is within ActiveDist (default 50) of this object, activates Girl and
 * destroys this trigger object.
 */
using UnityEngine;

public class AcitivateGirl : MonoBehaviour
{
    public Transform Player;
    public GameObject Girl;

    public float ActiveDist = 50f;

    void Update()
    {
        if (Vector3.Distance(transform.position, Player.position) <= ActiveDist)
        {
            Girl.SetActive(true);
            Destroy(gameObject);
        }
    }
}
