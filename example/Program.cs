// The host's part of Unity's player: it loads the first scene and runs frames, one command a line from standard input.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Program {
	public static void Main (string[] args) {
		Console.WriteLine (Begin (args.Contains ("dino")));
		string line;
		// The loop ends either when the game quits or when standard input runs out, whichever
		// comes first.
		while (!PlayerLoop.Quit && (line = Console.ReadLine ()) != null) {
			Console.WriteLine (Do (line));
		}
		// End of input quits the application and prints "quit" once, and only if the game has not
		// already quit.
		if (!PlayerLoop.Quit) {
			Application.Quit ();
			Console.WriteLine ("quit");
		}
	}

	public static string Begin (bool dino) {
		Scenes.Load (dino);
		PlayerLoop.Start ();
		return Frames (1);
	}

	// Runs one command, then one more frame that shows its result, and tells what that frame drew and the sounds its frames played.
	public static string Do (string line) {
		// A count of two keeps any further spaces in the argument. An empty line leaves words[0]
		// empty, which falls to the help text.
		string[] words = line.Trim ().Split (' ', 2);
		string argument = words.Length > 1 ? words[1] : "";
		switch (words[0]) {
		case "click":
			PlayerLoop.Click (argument);
			return Frames (2);
		case "key" when Enum.TryParse (argument, true, out KeyCode key):
			PlayerLoop.Press (key);
			return Frames (2);
		case "wait" when float.TryParse (argument, out float seconds):
			// The added frame is the one that shows the result, so "wait 0" still runs one frame.
			return Frames ((int)Math.Round (seconds / PlayerLoop.Step) + 1);
		case "destroy":
			UnityEngine.Object.Destroy (GameObject.FindGameObjectWithTag (argument));
			return Frames (1);
		default:
			return "commands: click STYLE, key Escape, wait SECONDS, destroy TAG";
		}
	}

	static string Frames (int count) {
		List<string> sounds = new List<string> ();
		for (int i = 0; i < count && !PlayerLoop.Quit; i++) {
			PlayerLoop.Frame ();
			// Sounds are gathered from every frame run here. The other lines are reported from the
			// last frame only.
			sounds.AddRange (PlayerLoop.Drawn.Where (line => line.StartsWith ("sound ")));
		}
		IEnumerable<string> drawn = PlayerLoop.Drawn.Where (line => !line.StartsWith ("sound ")).Concat (sounds);
		// Once the game quits the reply is just "quit". Otherwise the scene name comes first and
		// each drawn line follows on an indented line.
		return PlayerLoop.Quit ? "quit" : string.Join ("\n  ", drawn.Prepend (Application.loadedLevelName));
	}
}
