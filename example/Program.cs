// The start: plays the engine's part on the stand-in in stubs/. It builds one scene (Scenes.cs),
// runs a first frame, then one frame or more for each command read from standard input, and
// prints the screen on "show" and once more when the input ends.
using System;
using System.Globalization;
using System.Text;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		if (args.Length != 1 || !Start(args[0]))
		{
			Console.Error.WriteLine("usage: dotnet run --project example -- animals|dialog|lock|privacy");
			return 2;
		}
		string line;
		while ((line = Console.ReadLine()) != null) Console.Write(Run(line));
		Console.Write(Show());
		return 0;
	}

	/// <summary>Builds the scene and runs its first frame; false for an unknown scene.</summary>
	public static bool Start(string scene)
	{
		if (!Scenes.Build(scene)) return false;
		// This first frame runs every live script's Start before any command is read, so the first
		// command already acts on a started scene.
		Engine.Frame();
		return true;
	}

	/// <summary>Runs one command; returns what it prints.</summary>
	public static string Run(string command)
	{
		// Runs of spaces count as one separator, so "click  10 20" works, and a blank line prints
		// nothing and runs no frame.
		string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return "";
		switch (words[0])
		{
			// A wrong word count or a number that does not parse fails the guard and falls to
			// default, which prints "unknown command" and runs no frame.
			case "click" when words.Length == 3 && Point(words[1], words[2], out Vector3 point):
				Input.mousePosition = point;
				// Engine.Frame clears the button after its frame, so a click lasts exactly one
				// frame.
				Input.leftButtonDown = true;
				break;
			case "move" when words.Length == 3 && Point(words[1], words[2], out Vector3 point):
				Input.mousePosition = point;
				break;
			case "key" when words.Length == 2 && Enum.TryParse(words[1], out KeyCode key):
				Input.keyDown = key;
				break;
			case "touch" when words.Length == 4 && Enum.TryParse(words[1], out TouchPhase phase) && Point(words[2], words[3], out Vector3 point):
				Input.touches = new[] { new Touch { phase = phase, position = new Vector2(point.x, point.y) } };
				break;
			case "wait" when words.Length == 2 && Number(words[1], out float seconds):
				// Seconds are rounded to whole frames: with a step of 1/60, "wait 0.5" runs 30
				// frames and "wait 0.001" or any negative time runs none. It returns early, so no
				// extra frame is added below.
				for (int i = (int)Math.Round(seconds / Engine.step); i > 0; i--) Engine.Frame();
				return "";
			case "show" when words.Length == 1:
				return Show();
			default:
				return "unknown command: " + command + "\n";
		}
		// Click, move, key and touch each run one frame with their input. Frame then clears the
		// button, key and touches, but the mouse position stays for later frames.
		Engine.Frame();
		return "";
	}

	/// <summary>What the last frame drew, each scene object, and the system cursor.</summary>
	public static string Show()
	{
		var screen = new StringBuilder();
		foreach (GUIDraw draw in Engine.drawn)
		{
			screen.Append("gui ").Append(draw.kind).Append(' ').Append(Format(draw.rect.x, draw.rect.y, draw.rect.width, draw.rect.height));
			// Newlines are escaped so that each drawn item stays on one output line.
			if (draw.text != null) screen.Append(" \"").Append(draw.text.Replace("\n", "\\n")).Append('"');
			if (draw.texture) screen.Append(" texture ").Append(draw.texture.name);
			if (draw.style != null && draw.style.name != "") screen.Append(" style ").Append(draw.style.name);
			if (draw.style != null && draw.style.normal.background) screen.Append(" normal ").Append(draw.style.normal.background.name);
			screen.AppendLine();
		}
		foreach (GameObject go in Engine.objects)
		{
			Transform t = go.transform;
			screen.Append(go.name).Append(" at ").Append(Format(t.position.x, t.position.y, t.position.z));
			Vector3 angles = t.rotation.eulerAngles;
			screen.Append(" rotation ").Append(Format(angles.x, angles.y, angles.z));
			// Scale is printed only when it differs from (1, 1, 1).
			if (t.localScale.x != 1 || t.localScale.y != 1 || t.localScale.z != 1) screen.Append(" scale ").Append(Format(t.localScale.x, t.localScale.y, t.localScale.z));
			foreach (Component c in go.GetComponents(typeof(Component)))
			{
				// Since && binds tighter than ||, this reads as (a disabled Behaviour) or (a
				// disabled Collider).
				if (c is Behaviour b && !b.enabled || c is Collider collider && !collider.enabled) screen.Append(" disabled ").Append(c.GetType().Name);
				if (c is Animation animation)
					foreach (AnimationState state in animation)
						if (Math.Round(state.weight, 2) != 0) screen.Append(" [").Append(state.name).Append(' ').Append(state.weight.ToString("0.##", CultureInfo.InvariantCulture)).Append(']');
				if (c is Renderer renderer)
				{
					foreach (var texture in renderer.material.textures) screen.Append(' ').Append(texture.Key).Append(' ').Append(texture.Value ? texture.Value.name : "none");
					foreach (var offset in renderer.material.textureOffsets) screen.Append(' ').Append(offset.Key).Append(" offset ").Append(Format(offset.Value.x, offset.Value.y));
				}
				if (c is GUITexture guiTexture) screen.Append(" colour ").Append(Format(guiTexture.color.r, guiTexture.color.g, guiTexture.color.b, guiTexture.color.a));
			}
			screen.AppendLine();
		}
		return screen.Append("system cursor ").AppendLine(Screen.showCursor ? "shown" : "hidden").ToString();
	}

	/// <summary>
	/// Rounds to two places, and adding 0 turns a negative zero into positive zero, so -0.001
	/// prints "0" and not "-0".
	/// </summary>
	private static string Format(params float[] values) => "(" + string.Join(", ", Array.ConvertAll(values, v => (Math.Round(v, 2) + 0).ToString(CultureInfo.InvariantCulture))) + ")";

	/// <summary>
	/// Invariant culture means "0.5" parses the same under any locale.
	/// </summary>
	private static bool Number(string word, out float value) => float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value);

	private static bool Point(string x, string y, out Vector3 point)
	{
		point = Vector3.zero;
		// z stays 0, and a bad x skips parsing y; either failure makes the command's guard fail.
		return Number(x, out point.x) && Number(y, out point.y);
	}
}
