/*
 * While Player is within MaxDist (default 1.4) and the DoorAnim door is closed, stops Autowalk and
 * disables its ad each frame.
 */
using UnityEngine;

public class DoorAI : MonoBehaviour
{

    public Transform Player;
    public Autowalk walk;
    public DoorAnim da;

    public float MaxDist = 1.4f;

    void Start()
    {

    }

    void Update()
    {
        if (Vector3.Distance(transform.position, Player.position) <= MaxDist && da.Door_Open == false)
        {
            walk.isWalking = false;
            walk.ad.enabled = false;
        }
    }
}
