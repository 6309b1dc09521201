// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, TMPro): only the members the scripts call.
// No transform hierarchy, rendering, physics or timing.
namespace UnityEngine
{
    public class MonoBehaviour
    {
    }

    public class Transform
    {
        public Vector3 position;
        /// <summary>
        /// Angles stay as written, so -31 reads back as -31, unlike Unity, which gives 329.
        /// </summary>
        public Vector3 localEulerAngles;
        public Transform transform => this;
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public override string ToString() => $"({x}, {y}, {z})";
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max) => System.Math.Clamp(value, min, max);
    }

    public static class Input
    {
        // the key that went down / came up in this frame, set by the host for each frame
        public static string keyDown, keyUp;

        public static bool GetKeyDown(string name) => name == keyDown;
        public static bool GetKeyUp(string name) => name == keyUp;
    }
}

namespace UnityEngine.UI
{
    public class Slider
    {
        public float minValue, maxValue;
        float current;

        public float value
        {
            get { return current; }
            set { current = Mathf.Clamp(value, minValue, maxValue); }
        }
    }
}

namespace TMPro
{
    public class TMP_Text
    {
        public string text;
    }
}
