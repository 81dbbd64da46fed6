// Stand-in for the Unity engine, written for this project: the immediate-mode GUI. Every control
// drawn in a frame is recorded with its rect in screen pixels; a button or text field takes the
// pointer on the frame it goes down inside it, the first one drawn there first.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		public bool Contains(Vector3 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
	}

	public static class GUI
	{
		public class Control
		{
			public string kind, text, skin;
			public Rect rect;
		}

		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static GUISkin skin;
		// Engine side: the controls of this frame, whether a control took this frame's press, and
		// the text field that has the keys (a new press takes them away).
		public static List<Control> drawn = new List<Control>();
		static bool taken;
		static Rect? focus;

		internal static void NewFrame()
		{
			drawn.Clear();
			taken = false;
			if (Input.pressed)
				focus = null;
		}

		static Control Record(string kind, Rect rect, string text)
		{
			Control control = new Control { kind = kind, rect = matrix.Apply(rect), text = text, skin = skin?.name };
			drawn.Add(control);
			return control;
		}

		static bool Take(Rect rect)
		{
			Vector3 pointer = new Vector3(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
			if (!Input.pressed || taken || !rect.Contains(pointer))
				return false;
			return taken = true;
		}

		public static void Box(Rect rect, string text) => Record("Box", rect, text);
		public static void Label(Rect rect, string text) => Record("Label", rect, text);
		public static void DrawTexture(Rect rect, Texture image) => Record("DrawTexture", rect, image?.name);
		public static bool Button(Rect rect, string text) => Take(Record("Button", rect, text).rect);
		public static string TextField(Rect rect, string text) => Field("TextField", rect, text);
		public static string TextArea(Rect rect, string text) => Field("TextArea", rect, text);

		static string Field(string kind, Rect rect, string text)
		{
			Control control = Record(kind, rect, text);
			if (Take(control.rect))
				focus = control.rect;
			if (focus.Equals(control.rect))
				foreach (char c in Input.typed)
					text = c == '\b' ? text.Substring(0, Math.Max(0, text.Length - 1)) : text + c;
			return control.text = text;
		}
	}

	// The event that OnGUI handles: the runner calls OnGUI once a frame, as that frame's repaint.
	public class Event
	{
		public static Event current = new Event();
		public EventType type = EventType.Repaint;
	}

	public enum EventType { Repaint }

	public static class GUILayout
	{
		static Rect area;

		public static void BeginArea(Rect screenRect) => area = screenRect;
		public static void Label(string text) => GUI.Label(area, text);
		public static void EndArea() { }
	}
}
