using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The screen fade, shown on the full-screen overlay Image of this object.
/// </summary>
public class Fading : MonoBehaviour
{
    public Image overlay;
    public float fadeSpeed = 0.8f;
    public float alpha;
    private int fadeDirection;

    void Start ()
    {
        overlay = GetComponent<Image> ();
    }

    void Update ()
    {
        alpha = Mathf.Clamp01 (alpha + fadeDirection * fadeSpeed * Time.deltaTime);
        overlay.color = new Color (0, 0, 0, alpha);
    }

    /// <summary>
    /// A positive direction darkens the screen and a negative one clears it, faster for a larger
    /// one. Returns the seconds that the whole fade takes.
    /// </summary>
    public float BeginFade (int direction)
    {
        fadeDirection = direction;
        return 1 / (fadeSpeed * Mathf.Abs (direction));
    }
}
