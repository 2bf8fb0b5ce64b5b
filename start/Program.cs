// The start: loads the main menu on the engine stand-in and plays one typed action a line (the
// README lists them), printing what the game and the stand-ins do.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main ()
	{
		// Begin calls buildScene to make its first scene, so this must be set first.
		Engine.buildScene = Scenes.Build;
		Engine.Begin (0);
		string line;
		// The loop ends at end of input or once Application.Quit has set Engine.quit; a failing
		// action, such as a missing word or an unparsable number, is printed and the next line is
		// read.
		while (!Engine.quit && (line = Console.ReadLine ()) != null) {
			try {
				Act (line);
			} catch (Exception e) {
				Console.WriteLine ("error: " + e.Message);
			}
		}
	}

	public static void Act (string line)
	{
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		switch (words [0]) {
		case "tap":
			// Press and release fall in one frame, so the object gets OnMouseDown then OnMouseUp
			// with no OnMouseDrag; nothing is released when no object was found.
			if (Press (words [1]))
				Engine.Release ();
			Engine.Frame ();
			break;
		case "press":
			// The pointer stays held, so every later frame sends OnMouseDrag until a release.
			Press (words [1]);
			Engine.Frame ();
			break;
		case "move":
			Engine.Move (float.Parse (words [1], CultureInfo.InvariantCulture), float.Parse (words [2], CultureInfo.InvariantCulture));
			Engine.Frame ();
			break;
		case "release":
			Engine.Release ();
			Engine.Frame ();
			break;
		case "wait":
			for (int i = int.Parse (words [1]); i > 0 && !Engine.quit; i--)
				Engine.Frame ();
			break;
		case "key":
			// Case is ignored, so "key escape" parses; the key counts as down for this one frame
			// only.
			KeyCode key = (KeyCode)Enum.Parse (typeof(KeyCode), words [1], true);
			Engine.keys.Add (key);
			Engine.Frame ();
			Engine.keys.Remove (key);
			break;
		case "send":
			GameObject receiver = GameObject.Find (words [1]);
			if (receiver == null)
				Console.WriteLine ("no active object named " + words [1]);
			else
				receiver.SendMessage (words [2], words.Length > 3 ? (object)int.Parse (words [3]) : null);
			Engine.Frame ();
			break;
		case "show":
			// Show runs no frame, so it never moves the game on.
			Show (words [1]);
			break;
		default:
			Console.WriteLine ("unknown action " + words [0] + ": tap, press, move, release, wait, key, send or show");
			break;
		}
	}

	static bool Press (string name)
	{
		bool found = Engine.Press (name);
		if (!found)
			Console.WriteLine ("no active object named " + name);
		return found;
	}

	static void Show (string name)
	{
		// Unlike GameObject.Find, this also finds inactive objects.
		GameObject shown = Engine.Objects.FirstOrDefault (o => o.name == name);
		if (shown == null) {
			Console.WriteLine ("no object named " + name);
			return;
		}
		Transform transform = shown.transform;
		tk2dSprite sprite = shown.GetComponent<tk2dSprite> ();
		Console.WriteLine (string.Format (CultureInfo.InvariantCulture, "{0}: {1}, at {2}, scale {3}, rotation z {4:0.##}{5}", name, shown.activeSelf ? "active" : "inactive",
			transform.position, transform.localScale, transform.eulerAngles.z, sprite == null ? "" : string.Format (CultureInfo.InvariantCulture, ", sorting order {0}, alpha {1:0.###}", sprite.SortingOrder, sprite.color.a)));
	}
}
