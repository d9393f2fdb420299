// Stand-in for Unity UI's Text: a label drawn in a color, white by default.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; }

        public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);
    }
}
