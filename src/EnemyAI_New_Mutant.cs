/*
 * Checks the distance to Player in nested bands each frame, switching Animator flags and moving
 * this enemy forward. The Animator bools are only ever set to true here.
 */
using UnityEngine;

public class EnemyAI_New_Mutant : MonoBehaviour
{
    public Transform Player;
    public float MoveSpeed = 1F;
    public float MinDist = 1.4F;
    public float MaxDist = 1.4F;
    public float ActiveDist = 10f;
    public Animator animator;
    public Autowalk walk;
    void Start()
    {
        animator = GetComponent<Animator>();
    }

    void Update()
    {
        if (Vector3.Distance(transform.position, Player.position) <= ActiveDist)
        {
            animator.SetBool("Swiping", true);
            // With the defaults, Swiping starts inside 10, and facing plus walking start inside 7.
            if (Vector3.Distance(transform.position, Player.position) <= ActiveDist - 3)
            {
                transform.LookAt(Player);
                animator.SetBool("Walking", true);
                if (Vector3.Distance(transform.position, Player.position) >= MinDist)
                {
                    transform.position += transform.forward * MoveSpeed * Time.deltaTime;
                    // Distance is measured again after the step. Inside 4.4 the player's Autowalk
                    // is stopped, and the frame that brings the enemy within 1.4 sets Attacking.
                    if (Vector3.Distance(transform.position, Player.position) <= MaxDist + 3)
                    {
                        walk.isWalking = false;
                        walk.ad.enabled = false;
                        if (Vector3.Distance(transform.position, Player.position) <= MaxDist)
                        {
                            animator.SetBool("Attacking", true);
                        }
                    }
                }
            }
        }
    }
}
