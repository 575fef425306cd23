/*
 * Moves this enemy toward Player each frame using nested distance bands around ActiveDist, MinDist
 * and MaxDist. Near the player it stops the player's Autowalk and starts the attack.
 */
using UnityEngine;

public class GirlEnemyAI : MonoBehaviour {
	public Transform Player;
	public Animator animator;
	public Autowalk walk;
	public float MoveSpeed=1;
	public float MinDist = 1.4f;
	public float MaxDist = 1.4f;
	public float ActiveDist = 10f;

	private void Start()
	{
		animator = GetComponent<Animator>();
	}

	void Update () 
	{
		if (Vector3.Distance (transform.position,Player.position)<=ActiveDist)
		{
			transform.LookAt(Player);
			animator.SetBool("Biting",true);
			// Every band sits inside the one before it. With the defaults (10, 1.4, 1.4) it faces
			// the player from 10, walks from 6, halts Autowalk from 3.4 and attacks from 1.4.
			if (Vector3.Distance(transform.position, Player.position) <= ActiveDist - 4f)
			{
				animator.SetBool("Walking", true);
				if (Vector3.Distance(transform.position, Player.position) >= MinDist)
				{
					// The step depends on the distance measured before moving. The two checks
					// below use the distance after the step.
					transform.position += transform.forward * MoveSpeed * Time.deltaTime;

					if (Vector3.Distance(transform.position, Player.position) <= MaxDist + 2f)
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
