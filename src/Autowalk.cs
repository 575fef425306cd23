using UnityEngine;

/// <summary>
/// The player's walking, on VR_Controller_new. Doors, enemies and the win screens halt it by
/// clearing isWalking; a kill sets it again.
/// </summary>
public class Autowalk : MonoBehaviour
{
    public bool isWalking = true;
    public AudioSource ad;
    public Transform head;
    public float speed = 1.5f;

    void Update ()
    {
        if (isWalking)
        {
            // Walks where the head looks, kept level, in units per second.
            Vector3 forward = head.forward;
            forward.y = 0;
            transform.position += forward.normalized * speed * Time.deltaTime;
            ad.enabled = true;
        }
    }
}
