// Stand-in for Unity UI (namespace UnityEngine.UI): the values the scripts set; nothing is drawn.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
        public Color color;
    }

    public class Slider : Behaviour
    {
        public float value;
    }
}
