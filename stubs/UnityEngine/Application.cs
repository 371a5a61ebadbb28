// Stand-in for the Unity 4 engine (UnityEngine): the application, time and the player loop.
// The host (example/) gives the levels in build order and feeds the frames their clicks.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum RuntimePlatform { WindowsPlayer, WindowsWebPlayer }

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.WindowsPlayer;

		// as in the editor: the project's Assets folder
		public static string dataPath { get { return Environment.CurrentDirectory + "/Assets"; } }

		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
		public static void ExternalEval(string script) { Console.WriteLine("ExternalEval " + script); }

		public static void Quit()
		{
			Console.WriteLine("Quit");
			Player.quit = true;
		}

		// takes effect at the end of the frame
		public static void LoadLevel(string name)
		{
			Console.WriteLine("LoadLevel " + name);
			Player.nextLevel = name;
		}

		public static float GetStreamProgressForLevel(string levelName) { return CanStreamedLevelBeLoaded(levelName) ? 1 : 0; }
		public static float GetStreamProgressForLevel(int levelIndex) { return levelIndex < Player.levels.Count ? 1 : 0; }
		public static bool CanStreamedLevelBeLoaded(string levelName) { return Player.levels.Exists(l => l.name == levelName); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine("Log " + message); }
	}

	// a fixed step of frame time
	public static class Time
	{
		public static float deltaTime = 0.02f;
		public static float time { get { return Player.frameCount * deltaTime; } }
	}

	public static class Screen
	{
		public static int width = 1024, height = 768;
	}

	public static class RenderSettings
	{
		public static bool fog;
		public static Color fogColor;
		public static float fogDensity;
	}

	public class WaitForSeconds
	{
		public WaitForSeconds(float seconds) { }
	}

	// The engine's part: loads the levels and runs the frames, sending the scripts' messages.
	public static class Player
	{
		internal static List<(string name, Action build)> levels;
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static int frameCount;
		public static bool quit;
		internal static string nextLevel;
		internal static List<string> screen;
		static string click;

		public static void Open(List<(string name, Action build)> buildLevels, string level)
		{
			levels = buildLevels;
			frameCount = 0;
			quit = false;
			Load(level);
		}

		static void Load(string level)
		{
			foreach (GameObject gameObject in objects.ToList())
				Object.Destroy(gameObject);
			levels.Find(l => l.name == level).build();
		}

		// one frame: Start, Update and OnGUI, then a level asked for is loaded; returns the screen
		public static List<string> Frame(string clicked)
		{
			screen = new List<string>();
			click = clicked;
			List<MonoBehaviour> behaviours = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
			foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started && b.enabled))
			{
				behaviour.started = true;
				Send(behaviour, "Start");
			}
			foreach (string message in new[] { "Update", "OnGUI" })
				foreach (MonoBehaviour behaviour in behaviours)
					Send(behaviour, message);
			if (click != null)
				screen.Add("(no control " + click + ")");
			screen.AddRange(objects.Select(o => o.GetComponent<GUIText>()).Where(t => t && t.enabled && t.gameObject.activeInHierarchy && t.text != string.Empty).Select(t => t.text));
			frameCount++;
			string level = nextLevel;
			nextLevel = null;
			if (Application.CanStreamedLevelBeLoaded(level))
				Load(level);
			return screen;
		}

		// the frames of that many seconds; returns the last screen
		public static List<string> Wait(float seconds)
		{
			for (int i = 1; i < Math.Round(seconds / Time.deltaTime); i++)
				Frame(null);
			return Frame(null);
		}

		// true once, for the control that the frame's click names
		internal static bool Click(string text)
		{
			if (click != text.Trim())
				return false;
			click = null;
			return true;
		}

		// as Unity sends a message: to the script's own method of that name, if it has one
		internal static void Send(MonoBehaviour behaviour, string message)
		{
			MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null || !behaviour || !behaviour.enabled || !behaviour.gameObject.activeInHierarchy)
				return;
			try
			{
				method.Invoke(behaviour, null);
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine("Exception " + e.InnerException);
			}
		}
	}
}
