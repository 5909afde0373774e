// Plays Unity's part, not the engine: loads the first scene, runs frames about 30 a second and reads the player's lines.
// A button's name clicks it, Escape presses Escape, NAME=TEXT types TEXT into the Text NAME, an empty line lists the buttons.
using System;
using System.Collections.Concurrent;
using System.Threading;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		Scenes.Register();
		bool quit = false;
		bool show = false;
		Application.quitting += () => quit = true;
		Engine.loaded += scene => show = true;
		Application.LoadLevel(args.Length > 0 ? args[0] : "MenuPrincipal");

		BlockingCollection<string> lines = new BlockingCollection<string>();
		new Thread(() =>
		{
			string read;
			while ((read = Console.ReadLine()) != null)
				lines.Add(read.Trim());
			lines.CompleteAdding();
		}) { IsBackground = true }.Start();

		while (!quit && !lines.IsCompleted)
		{
			string line;
			while (!quit && lines.TryTake(out line))
			{
				int equals = line.IndexOf('=');
				if (line == "Escape")
					Engine.Press(KeyCode.Escape);
				else if (equals > 0 ? !Engine.Enter(line.Substring(0, equals), line.Substring(equals + 1)) : line.Length > 0 && !Engine.Click(line))
				{
					Console.WriteLine("(nada para " + line + ")");
					continue;
				}
				show = true;
			}
			if (quit)
				break;
			Engine.Frame(1 / 30f);
			if (show)
				Console.WriteLine("[" + Application.loadedLevelName + "] botões: " + string.Join(", ", Engine.Buttons()));
			show = false;
			Thread.Sleep(33);
		}
	}
}
