// Stand-in for Unity's UI package (UnityEngine.UI): the slider, text and button members the scripts use.
namespace UnityEngine.UI
{
    public class Slider : Behaviour
    {
        public float minValue, maxValue = 1;
        float v;
        public float value { get => v; set => v = Mathf.Clamp(value, minValue, maxValue); }
    }

    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }
}
