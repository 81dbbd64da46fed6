// The start: loads level 0, then runs the typed commands; the prefs are saved at the end.
using System;
using UnityEngine;

Scenes.Start();
string line;
while (!Runner.Quit && (line = Console.ReadLine()) != null)
	Commands.Run(line, Console.Out);
PlayerPrefs.Save();
