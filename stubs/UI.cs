// Stand-in for Unity's UI package (UnityEngine.UI): the text, image and slider components, with
// only the members that the game's scripts call. Nothing is drawn.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Image : Behaviour
    {
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Slider : Behaviour
    {
        public float value;
    }
}
