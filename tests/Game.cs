// Drives the game as the player does: the same scene builders, runner and typed commands, in one
// process. Each test starts a new run: the scripts' and the engine's static fields get back the
// values they had at the start, as a new process would have them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
	public static StringWriter Output;

	// Every static field of the scripts and the engine, with the value it has at the start.
	static readonly List<(FieldInfo, object)> initial = typeof(IA_gato).Assembly.GetTypes()
		.Concat(typeof(Runner).Assembly.GetTypes())
		.Where(t => !t.Name.StartsWith("<") && !t.ContainsGenericParameters)
		.SelectMany(t =>
		{
			RuntimeHelpers.RunClassConstructor(t.TypeHandle);
			return t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
		})
		.Where(f => !f.IsLiteral && !f.IsInitOnly)
		.Select(f => (f, f.GetValue(null)))
		.ToList();

	public static void NewRun(bool keepPrefs = false)
	{
		if (!keepPrefs)
			File.Delete(PlayerPrefs.File);
		foreach ((FieldInfo field, object value) in initial)
			field.SetValue(null, value);
		Console.SetOut(Output = new StringWriter());
	}

	// A new run into the pet room, optionally as a returning player of that name.
	public static void Room(string name = null, bool keepPrefs = false)
	{
		NewRun(keepPrefs);
		if (name != null)
			PlayerPrefs.SetString("NomeUsuario", name);
		Scenes.Start();
		Do("wait 0.1");
	}

	// A new run into the minigame, as the shop opens it: level 3, InicioSwingPet.
	public static void Swing(bool keepPrefs = false)
	{
		NewRun(keepPrefs);
		Scenes.Start();
		Runner.Load(3);
		Do("wait 0.02");
	}

	// Taps as a player does to keep the pet near the middle.
	public static void Hover(float seconds)
	{
		for (float t = 0; t < seconds; t += Time.deltaTime)
		{
			float x = At("pet").x;
			Do((x < -0.5f && !Click.lado) || (x > 0.5f && Click.lado) ? "click 240 300" : "wait 0.02");
		}
	}

	// Runs frames until the minigame restarts; gives the pet's x before the last frame.
	public static float XBeforeRestart(int frames)
	{
		float x = 0;
		for (; frames > 0 && Runner.Level == "JogoSwingPet"; frames--)
		{
			x = At("pet").x;
			Do("wait 0.02");
		}
		Assert.Equal("InicioSwingPet", Runner.Level);
		return x;
	}

	public static void Do(params string[] commands)
	{
		foreach (string command in commands)
			Commands.Run(command, Output);
	}

	public static GameObject Find(string name) => Runner.Objects.Find(o => o.name == name);
	public static string Clip(string name) => Find(name).animation.playing;
	public static Vector3 At(string name) => Find(name).transform.position;
	public static bool Shows(string kind, string text) => GUI.drawn.Any(c => c.kind == kind && c.text == text);
	public static GUI.Control Control(string kind, string skin) => GUI.drawn.FirstOrDefault(c => c.kind == kind && c.skin == skin);
	public static string Center(GUI.Control c) => FormattableString.Invariant($"{c.rect.x + c.rect.width / 2} {c.rect.y + c.rect.height / 2}");

	// The end of a run, as the player ends it: the prefs are saved.
	public static void EndRun()
	{
		Do("quit");
		PlayerPrefs.Save();
	}
}
