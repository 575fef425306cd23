using UnityEngine;

/// <summary>
/// The zombies' chase. MoveSpeed is static, so the speed that finished levels added outlives scene
/// loads.
/// </summary>
public class EnemyAI_New : MonoBehaviour
{
    public Transform Player;
    public static float MoveSpeed = 1F;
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
        // With the defaults: within 7 face the player and walk, within 4.4 halt the player, within
        // 1.4 attack.
        if (Vector3.Distance(transform.position, Player.position) <= ActiveDist - 3)
        {
            transform.LookAt(Player);
            animator.SetBool("Walking", true);
            if (Vector3.Distance(transform.position, Player.position) >= MinDist)
            {
                transform.position += transform.forward * MoveSpeed * Time.deltaTime;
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
