using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in keeps the running scene in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the example's scenes as a user does, with the example's own commands.</summary>
static class Scene
{
	public static void Run(params string[] commands)
	{
		foreach (string command in commands) Assert.Equal("", Program.Run(command));
	}

	public static T Script<T>(string objectName) where T : Component => (T)GameObject.Find(objectName).GetComponent(typeof(T));

	public static string[] Texts() => Engine.drawn.Select(draw => draw.text).ToArray();

	/// <summary>Clicks the middle of what the last frame drew with that text.</summary>
	public static void Tap(string text) => Click(Engine.drawn.First(draw => draw.text == text).rect);

	/// <summary>Clicks the middle of a GUI rect.</summary>
	public static void Click(Rect r) => Run(FormattableString.Invariant($"click {r.x + r.width / 2} {Screen.height - r.y - r.height / 2}"));
}
