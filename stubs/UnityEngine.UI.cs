// Stand-in for Unity's UI Image (UnityEngine.UI), which can't be had here: its fill and colour as
// plain state; nothing is drawn.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public float fillAmount = 1;
        public Color color = Color.white;
    }
}
