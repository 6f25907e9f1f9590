// Stand-in for the Unity engine's input, time, screen and application state, not the engine: the
// host sets the input for one frame, and the frame loop keeps the time.
namespace UnityEngine
{
	public enum KeyCode
	{
		None,
		Escape
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Ended
	}

	public struct Touch
	{
		public TouchPhase phase;

		public Vector2 position;
	}

	public static class Input
	{
		/// <summary>In pixels from the bottom-left of the screen; it stays where the host puts it.</summary>
		public static Vector3 mousePosition;

		/// <summary>Set by the host for one frame: the left button went down.</summary>
		public static bool leftButtonDown;

		/// <summary>Set by the host for one frame: the key that went down.</summary>
		public static KeyCode keyDown;

		/// <summary>Set by the host for one frame.</summary>
		public static Touch[] touches = new Touch[0];

		public static int touchCount => touches.Length;

		public static bool GetMouseButtonDown(int button) => button == 0 && leftButtonDown;

		public static bool GetKeyDown(KeyCode key) => key != KeyCode.None && key == keyDown;
	}

	public static class Time
	{
		public static float time { get; internal set; }

		public static float deltaTime { get; internal set; }
	}

	public static class Screen
	{
		public static int width = 1280, height = 720;

		public static bool showCursor = true;
	}

	public static class Application
	{
		public static bool isPlaying => true;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
