// Typed commands become the engine's input: each runs one frame unless it says otherwise.
// Coordinates are screen pixels from the top-left, as show prints them.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// Run takes the first word as the command and passes the rest on; pointer commands go through
/// Press and Point, which set Input's fields before Runner.Frame so the scripts see them in that
/// frame. Show prints the controls recorded in the last frame, then each object.
/// </summary>
public static class Commands
{
	public static void Run(string line, TextWriter output)
	{
		// Only the first space splits, so "type good cat" keeps "good cat" whole.
		string[] words = line.Trim().Split(' ', 2);
		string rest = words.Length > 1 ? words[1] : "";
		switch (words[0])
		{
			case "click":
				Press(rest);
				// Held is cleared without running a frame, so the next frame already sees the
				// button up.
				Input.held = false;
				break;
			case "press":
				Press(rest);
				break;
			case "move":
				Point(rest);
				Runner.Frame();
				break;
			case "release":
				Input.held = false;
				Runner.Frame();
				break;
			case "tap":
				GameObject target = Runner.Objects.Find(o => o.name == rest);
				if (target == null || Camera.main == null)
				{
					output.WriteLine("no object " + rest);
					break;
				}
				Vector3 screen = Camera.main.WorldToScreenPoint(target.transform.position);
				// Camera y counts from the bottom: a point at y 400 is passed as 80, and Press
				// turns it back.
				Press(Invariant($"{screen.x:0} {Screen.height - screen.y:0}"));
				Input.held = false;
				break;
			case "key":
				Input.keys.Add(rest.ToLowerInvariant());
				// GUI text fields treat the backspace character in typed as deleting their last
				// character.
				if (rest.Equals("Backspace", StringComparison.OrdinalIgnoreCase))
					Input.typed = "\b";
				Runner.Frame();
				break;
			case "type":
				Input.typed = rest;
				Runner.Frame();
				break;
			case "wait":
				// Seconds become frames at deltaTime 0.02, so "wait 1" runs 50 frames, or fewer if
				// a script quits.
				for (int frames = (int)Math.Round(Number(rest) / Time.deltaTime); frames > 0 && !Runner.Quit; frames--)
					Runner.Frame();
				break;
			case "show":
				Show(output);
				break;
			case "quit":
				Runner.Quit = true;
				break;
			case "":
				break;
			default:
				output.WriteLine("unknown command " + words[0]);
				break;
		}
	}

	static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);
	static string Invariant(FormattableString text) => FormattableString.Invariant(text);

	static void Point(string xy)
	{
		float[] p = xy.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(Number).ToArray();
		// On the 480-pixel-high landscape screen, "100 30" becomes mousePosition (100, 450).
		Input.mousePosition = new Vector3(p[0], Screen.height - p[1]);
	}

	static void Press(string xy)
	{
		Point(xy);
		Input.pressed = Input.held = true;
		Runner.Frame();
	}

	static void Show(TextWriter output)
	{
		output.WriteLine(Invariant($"scene {Runner.Level} {Runner.time:0.00}s"));
		foreach (GUI.Control c in GUI.drawn)
			output.WriteLine(Invariant($"{c.kind} {c.rect.x:0},{c.rect.y:0} {c.rect.width:0}x{c.rect.height:0}") + (c.skin == null ? "" : " [" + c.skin + "]") + " \"" + c.text + "\"");
		foreach (GameObject o in Runner.Objects)
		{
			string line = o.name + " " + o.transform.position;
			if (Camera.main != null)
			{
				Vector3 s = Camera.main.WorldToScreenPoint(o.transform.position);
				// Only points in front of the camera get screen coordinates.
				if (s.z > 0)
					line += Invariant($" screen {s.x:0},{Screen.height - s.y:0}");
			}
			if (o.renderer != null)
				line += " renderer " + (o.renderer.enabled ? "on" : "off") + (o.renderer.material.mainTexture == null ? "" : " texture " + o.renderer.material.mainTexture.name);
			if (o.animation != null)
				line += " clip " + o.animation.playing;
			if (o.collider != null)
				line += " collider " + (o.collider.enabled ? "on" : "off");
			output.WriteLine(line);
		}
	}
}
