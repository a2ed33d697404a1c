// Stand-in for Unity's UI (UnityEngine.UI): the slider and text that the level's HUD fills.
namespace UnityEngine.UI
{
    public class Slider : Behaviour
    {
        public float value;
    }

    public class Text : Behaviour
    {
        public string text = "";
    }
}
