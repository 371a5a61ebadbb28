// Stand-in for the Unity 4 engine (UnityEngine): the immediate-mode GUI, drawn as text.
// Each control drawn adds one line to the frame's screen; the frame's click, a control's
// text (compared trimmed), makes that control answer as a mouse click would.
using System.Linq;

namespace UnityEngine
{
	public enum FontStyle { Normal, Bold, Italic }
	public enum TextAnchor { LowerCenter, LowerRight, MiddleCenter, MiddleLeft, MiddleRight }

	public class RectOffset
	{
		public int left, right, top, bottom;
	}

	public class GUIStyleState
	{
		public Texture2D background;
		public Color textColor;
	}

	public class GUIStyle
	{
		public static GUIStyle none = new GUIStyle();
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyleState hover = new GUIStyleState();
		public RectOffset padding = new RectOffset();
		public RectOffset margin = new RectOffset();
		public int fontSize;
		public FontStyle fontStyle;
		public TextAnchor alignment;
		public float fixedWidth;

		// a style of the skin, by its name
		public static implicit operator GUIStyle(string name)
		{
			// Ignores the name and gives a blank style, unlike Unity, which looks the style up by
			// that name in the current skin.
			return new GUIStyle();
		}
	}

	public class GUILayoutOption { }

	public static class GUI
	{
		public static GUISkin skin;
	}

	public static class GUILayout
	{
		public static GUILayoutOption Width(float width) { return new GUILayoutOption(); }
		public static GUILayoutOption Height(float height) { return new GUILayoutOption(); }

		/// <summary>
		/// Empty, unlike Unity, which opens a layout area at screenRect.
		/// </summary>
		public static void BeginArea(Rect screenRect) { }
		public static void EndArea() { }
		public static void BeginHorizontal(params GUILayoutOption[] options) { }
		public static void BeginHorizontal(GUIStyle style, params GUILayoutOption[] options) { }
		public static void BeginHorizontal(string text, GUIStyle style, params GUILayoutOption[] options) { }
		public static void EndHorizontal() { }
		public static void BeginVertical(params GUILayoutOption[] options) { }
		public static void BeginVertical(GUIStyle style, params GUILayoutOption[] options) { }
		public static void BeginVertical(string text, GUIStyle style, params GUILayoutOption[] options) { }
		public static void EndVertical() { }

		public static void Label(string text, params GUILayoutOption[] options) { Player.screen.Add(text); }
		public static void Label(string text, GUIStyle style, params GUILayoutOption[] options) { Player.screen.Add(text); }
		public static void Label(Texture image, GUIStyle style, params GUILayoutOption[] options) { Player.screen.Add(image.name); }

		public static bool Button(string text, params GUILayoutOption[] options) { return Clicked(text); }
		public static bool Button(string text, GUIStyle style, params GUILayoutOption[] options) { return Clicked(text); }
		public static bool Button(Texture image, GUIStyle style, params GUILayoutOption[] options) { return Clicked(image.name); }
		/// <summary>
		/// True only once, on the frame whose click names it, unlike Unity, which returns true on
		/// each frame the button is held down.
		/// </summary>
		public static bool RepeatButton(string text) { return Clicked(text); }

		public static int Toolbar(int selected, string[] texts, params GUILayoutOption[] options) { return Choose(selected, texts); }
		public static int SelectionGrid(int selected, string[] texts, int xCount) { return Choose(selected, texts); }

		static bool Clicked(string text)
		{
			Player.screen.Add("[" + text + "]");
			return Player.Click(text);
		}

		// the chosen item is marked with *
		static int Choose(int selected, string[] texts)
		{
			int index = System.Array.FindIndex(texts, Player.Click);
			if (index >= 0)
				selected = index;
			Player.screen.Add(string.Join(" ", texts.Select((t, i) => (i == selected ? "[*" : "[") + t + "]")));
			return selected;
		}
	}
}
