// A plain stand-in for TextMesh Pro and Unity.Mathematics, written from the scripts' calls; not
// those packages.
namespace TMPro
{
    using UnityEngine;

    public class TMP_Text : Behaviour
    {
        public string text = "";
        public float fontSize = 36;
    }

    public class TextMeshProUGUI : TMP_Text
    {
    }

    public class TMP_InputField : Behaviour
    {
        public string text = "";
    }

    public class TMP_Dropdown : Behaviour
    {
        public int value;
    }
}

namespace Unity.Mathematics
{
    public static class math
    {
        public static float ceil(float x)
        {
            return (float)System.Math.Ceiling(x);
        }
    }
}
