// Stand-in for the Unity engine (UnityEngine): not Unity itself. The immediate-mode GUI draws nothing:
// each control records what it shows for the host to read, a button is true in the frame in which the
// host clicks its text, and a slider returns the value that the host sets for it, else the one passed in.
namespace UnityEngine
{
    public class GUISkin : Object
    {
    }

    public class GUIStyleState
    {
        public Color textColor = Color.black;
    }

    public class GUIStyle
    {
        public GUIStyleState normal = new GUIStyleState();
    }

    public static class GUI
    {
        public delegate void WindowFunction(int id);

        public static GUISkin skin;

        public static bool Button(Rect position, string text)
        {
            Host.drawing.Add("button: " + text);
            return Host.clicks.Contains(text);
        }

        public static void Label(Rect position, string text, GUIStyle style)
        {
            Host.drawing.Add("label: " + text + " " + style.normal.textColor);
        }

        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
        {
            return Slider(value, leftValue, rightValue);
        }

        public static float VerticalSlider(Rect position, float value, float topValue, float bottomValue)
        {
            return Slider(value, topValue, bottomValue);
        }

        static float Slider(float value, float start, float end)
        {
            int index = Host.slider_count++;
            if (Host.slider_values.TryGetValue(index, out float set))
                value = set;
            value = Mathf.Clamp(value, System.Math.Min(start, end), System.Math.Max(start, end));
            Host.drawing.Add(string.Format("slider {0}: {1} ({2}-{3})", index, value, start, end));
            return value;
        }
    }

    public static class GUILayout
    {
        public static void BeginArea(Rect screenRect) { }
        public static void EndArea() { }

        public static Rect Window(int id, Rect screenRect, GUI.WindowFunction func, string text)
        {
            Host.drawing.Add("window: " + text);
            func(id);
            return screenRect;
        }

        public static void Box(string text)
        {
            Host.drawing.Add("box: " + text);
        }
    }
}
