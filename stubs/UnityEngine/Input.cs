// Stand-in for the Unity engine: input, application, time, debug log and coroutine waits.
using System;

namespace UnityEngine {

	public enum RuntimePlatform {
		LinuxPlayer,
		Android
	}

	public struct Touch {
		public Vector2 position;
	}

	public static class Input {
		internal static bool down;
		internal static Touch touch;

		public static Vector3 mousePosition { get; internal set; }

		public static int touchCount { get; internal set; }

		public static bool GetMouseButtonDown(int button) {
			return button == 0 && down;
		}

		public static Touch GetTouch(int index) {
			return touch;
		}
	}

	public static class Application {
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;

		/// <summary>
		/// Gives the working directory, where Unity gives a per-application data folder.
		/// </summary>
		public static string persistentDataPath {
			get { return Environment.CurrentDirectory; }
		}

		public static void LoadLevel(string name) {
			Host.next = name;
		}
	}

	public static class Time {
		public static float deltaTime { get; internal set; }

		internal static float time;
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}
}
