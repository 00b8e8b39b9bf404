// Stand-in for the Unity engine's UnityEngine namespace: only the members this game calls, for
// running it without the engine. This file: input, time, screen, device and application, all
// fed or read by the host that plays the engine's part.
using System.Collections.Generic;

namespace UnityEngine {

	public enum KeyCode {
		Escape = 27,
	}

	public enum TouchPhase {
		Moved = 1,
	}

	public struct Touch {
		public TouchPhase phase { get; set; }
		public Vector2 deltaPosition { get; set; }
	}

	public class Gyroscope {
		public bool enabled { get; set; }
		public Vector3 gravity { get { return Vector3.zero; } }
	}

	/// <summary>
	/// The current GUI event: its mousePosition is the mouse in GUI coordinates.
	/// </summary>
	public class Event {
		private static Event gCurrent = new Event();

		public static Event current { get { return gCurrent; } }

		public Vector2 mousePosition { get; internal set; }
	}

	/// <summary>
	/// Input of the frame, fed by the host: BeginFrame at the start of every frame, then SetMouse,
	/// SetTouchMoved and PressKey for what happens in it.
	/// </summary>
	public static class Input {
		private static bool gHeld;
		private static bool gPrevHeld;
		private static HashSet<KeyCode> gKeys = new HashSet<KeyCode>();
		private static Touch[] gTouches = new Touch[0];
		private static Gyroscope gGyro = new Gyroscope();

		public static bool multiTouchEnabled { get; set; } = true;

		public static Gyroscope gyro { get { return gGyro; } }

		public static Touch[] touches { get { return (Touch[])gTouches.Clone(); } }

		/// <summary>
		/// Host: a new frame. What was held becomes the previous state; the key presses and
		/// touches of the last frame are cleared.
		/// </summary>
		public static void BeginFrame() {
			gPrevHeld = gHeld;
			gKeys.Clear();
			gTouches = new Touch[0];
		}

		/// <summary>
		/// Host: mouse button 0 held or not in this frame, at guiPosition (pixels, origin top-left).
		/// </summary>
		public static void SetMouse(bool held, Vector2 guiPosition) {
			gHeld = held;
			Event.current.mousePosition = guiPosition;
		}

		/// <summary>
		/// Host: one touch moved by deltaPosition in this frame (y up).
		/// </summary>
		public static void SetTouchMoved(Vector2 deltaPosition) {
			Touch lTouch = new Touch();
			lTouch.phase = TouchPhase.Moved;
			lTouch.deltaPosition = deltaPosition;
			gTouches = new Touch[] { lTouch };
		}

		/// <summary>
		/// Host: key pressed in this frame.
		/// </summary>
		public static void PressKey(KeyCode key) {
			gKeys.Add(key);
		}

		public static bool GetMouseButton(int button) {
			return button == 0 && gHeld;
		}

		public static bool GetMouseButtonUp(int button) {
			return button == 0 && !gHeld && gPrevHeld;
		}

		public static bool GetKeyDown(KeyCode key) {
			return gKeys.Contains(key);
		}

		/// <summary>
		/// Clears this frame's presses: keys, and the press and release of the mouse button.
		/// </summary>
		public static void ResetInputAxes() {
			gKeys.Clear();
			gPrevHeld = gHeld;
		}
	}

	/// <summary>
	/// Frame time, set by the host.
	/// </summary>
	public static class Time {
		public static float deltaTime { get; set; }
		public static int frameCount { get; set; }
	}

	public enum ScreenOrientation {
		LandscapeLeft = 3,
		LandscapeRight = 4,
	}

	public static class Screen {
		public static int width { get; set; } = 960;
		public static int height { get; set; } = 640;
		public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
	}

	public static class SystemInfo {
		public static bool supportsGyroscope { get { return false; } }
	}

	/// <summary>
	/// The game's log: silent.
	/// </summary>
	public static class Debug {
		public static void Log(object message) {
		}
	}

	/// <summary>
	/// What the game asks of the application is recorded for the host: requestedLevel (the
	/// scene to load, null when none), quitRequested and openedUrls. persistentDataPath is the
	/// save folder, set by the host.
	/// </summary>
	public static class Application {
		public static string requestedLevel;
		public static bool quitRequested;
		public static List<string> openedUrls = new List<string>();

		public static string persistentDataPath { get; set; }

		public static void LoadLevel(string name) {
			requestedLevel = name;
		}

		public static void Quit() {
			quitRequested = true;
		}

		public static void OpenURL(string url) {
			openedUrls.Add(url);
		}
	}
}
