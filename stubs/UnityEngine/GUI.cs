// Part of a stand-in of the Unity engine for running the game's scripts headless: the immediate-mode
// GUI the developer tools draw with. Nothing is drawn and OnGUI is never called by the frame loop;
// a window's function runs when the window is drawn, controls answer their defaults (buttons not
// pressed, fields and toggles unchanged, windows where they were), and styles hold the values set
// on them.
using System;

namespace UnityEngine
{
    public enum FontStyle
    {
        Normal = 0,
        Bold = 1,
        Italic = 2,
        BoldAndItalic = 3,
    }

    public class GUIStyleState
    {
        public Color textColor { get; set; } = Color.black;
    }

    public class GUIStyle
    {
        public int fontSize { get; set; }

        public FontStyle fontStyle { get; set; }

        public GUIStyleState normal { get; set; } = new GUIStyleState();

        /// <summary>No fonts: the size is zero.</summary>
        public Vector2 CalcSize(GUIContent content) { return Vector2.zero; }
    }

    public class GUIContent
    {
        public GUIContent() : this("") { }

        public GUIContent(string text) { this.text = text; }

        public static GUIContent none { get { return new GUIContent(); } }

        public string text { get; set; }
    }

    public sealed class GUISkin : Object
    {
        public GUIStyle label { get; set; } = new GUIStyle();

        public GUIStyle box { get; set; } = new GUIStyle();
    }

    public sealed class GUILayoutOption
    {
        internal GUILayoutOption() { }
    }

    public static class GUI
    {
        public delegate void WindowFunction(int id);

        public static GUISkin skin { get; set; } = new GUISkin();

        public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;

        public static void DragWindow() { }
    }

    public static class GUILayout
    {
        /// <summary>Runs the window's contents, as each GUI event does; the window stays where it was.</summary>
        public static Rect Window(int id, Rect screenRect, GUI.WindowFunction func, GUIContent content, GUIStyle style, params GUILayoutOption[] options)
        {
            func(id);
            return screenRect;
        }

        public static GUILayoutOption Width(float width) { return new GUILayoutOption(); }

        public static bool Button(string text, params GUILayoutOption[] options) { return false; }

        public static void Label(GUIContent content, params GUILayoutOption[] options) { }

        public static string TextField(string text, params GUILayoutOption[] options) { return text; }

        public static bool Toggle(bool value, string text, params GUILayoutOption[] options) { return value; }

        public static void BeginHorizontal(params GUILayoutOption[] options) { }

        public static void EndHorizontal() { }

        public static void BeginVertical(params GUILayoutOption[] options) { }

        public static void BeginVertical(GUIStyle style, params GUILayoutOption[] options) { }

        public static void EndVertical() { }

        public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options) { return scrollPosition; }

        public static void EndScrollView() { }
    }
}
