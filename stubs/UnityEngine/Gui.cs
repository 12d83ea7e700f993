// Stand-in for the Unity engine (not Unity's code): the immediate-mode GUI, which records what is
// drawn (Engine.Gui) instead of rendering it, written from what the scripts in src/ need and from
// ../../../shared/ENGINE.md.
using System.Collections.Generic;

namespace UnityEngine
{
    // One thing drawn in a frame: Kind is "Texture", "Box" or "Button".
    public record GuiRecord(string Kind, Rect Rect, Texture Texture, string Text);

    public enum ScaleMode { StretchToFill, ScaleToFit }

    public static class GUI
    {
        internal static List<GuiRecord> records = new List<GuiRecord>();
        static GUISkin current;

        public static GUISkin skin { get { return current ?? (current = new GUISkin()); } set { current = value; } }

        public static Color contentColor = new Color(1, 1, 1);

        public static void DrawTexture(Rect position, Texture image)
        {
            records.Add(new GuiRecord("Texture", position, image, null));
        }

        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect)
        {
            DrawTexture(position, image);
        }

        public static void Box(Rect position, string text) { records.Add(new GuiRecord("Box", position, null, text)); }

        // True for the first button drawn this frame under the frame's click; the click is used up.
        public static bool Button(Rect position, string text)
        {
            records.Add(new GuiRecord("Button", position, null, text));
            if (Input.click is Vector2 p && position.Contains(p))
            {
                Input.click = null;
                return true;
            }
            return false;
        }
    }

    public class GUIStyle
    {
        public int fontSize;
    }

    public class GUISkin : Object
    {
        public GUIStyle button = new GUIStyle();
        public Font font;
    }

    public class Font : Object { }

    public class Texture : Object { }

    public class Texture2D : Texture { }
}
