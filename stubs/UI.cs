// A plain stand-in for Unity's UI and TextMeshPro widgets: each only holds its value.
namespace UnityEngine.UI
{
    public class Toggle
    {
        public bool isOn;
    }

    public class Slider
    {
        public float value;
    }
}

namespace TMPro
{
    public class TMP_Text
    {
        public string text = "";
    }
}
