// Stand-in for the Unity engine, written for this project: application, screen, time, input,
// random numbers, logging and PlayerPrefs as the scripts call them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class Application
	{
		public static void LoadLevel(string name) => Runner.Pending = Runner.Levels.FindIndex(level => level.Key == name);
		public static void LoadLevel(int index) => Runner.Pending = index;
		public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);

		public static void Quit()
		{
			PlayerPrefs.Save();
			Runner.Quit = true;
		}
	}

	public enum ScreenOrientation { Portrait, LandscapeLeft, Landscape = LandscapeLeft }

	public static class Screen
	{
		public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
		public static int width => orientation == ScreenOrientation.Portrait ? 480 : 800;
		public static int height => orientation == ScreenOrientation.Portrait ? 800 : 480;
	}

	public static class Time
	{
		public static float deltaTime => 0.02f;
	}

	public static class Random
	{
		static System.Random numbers = new System.Random();

		public static int Range(int min, int max) => numbers.Next(min, max);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.Error.WriteLine(message);
	}

	public enum KeyCode { Backspace, Escape, Mouse0 }

	public static class Input
	{
		public static Vector3 mousePosition;
		// Engine side: the pointer held down, gone down this frame; the keys (lower case) and the
		// characters typed this frame.
		public static bool held, pressed;
		public static HashSet<string> keys = new HashSet<string>();
		public static string typed = "";

		public static bool GetButton(string button) => held;
		public static bool GetButtonDown(string button) => pressed;
		public static bool GetKeyDown(KeyCode key) => key == KeyCode.Mouse0 ? pressed : GetKeyDown(key.ToString());
		public static bool GetKeyDown(string name) => keys.Contains(name.ToLowerInvariant());
	}

	// Values in memory; Save writes them to a file in the working folder, read back on first use.
	public static class PlayerPrefs
	{
		public const string File = "PlayerPrefs.json";

		class Store
		{
			public Dictionary<string, int> Ints { get; set; } = new Dictionary<string, int>();
			public Dictionary<string, string> Strings { get; set; } = new Dictionary<string, string>();
		}

		static Store store;
		static Store Values => store ??= System.IO.File.Exists(File) ? JsonSerializer.Deserialize<Store>(System.IO.File.ReadAllText(File)) : new Store();

		public static int GetInt(string key) => Values.Ints.TryGetValue(key, out int value) ? value : 0;
		public static string GetString(string key) => Values.Strings.TryGetValue(key, out string value) ? value : "";
		public static void SetInt(string key, int value) => Values.Ints[key] = value;
		public static void SetString(string key, string value) => Values.Strings[key] = value;
		public static void Save() => System.IO.File.WriteAllText(File, JsonSerializer.Serialize(Values));
	}
}
