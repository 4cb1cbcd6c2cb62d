// Stand-in for the Unity engine: the built-in components the scripts use.
namespace UnityEngine {

	public class Collider2D : Behaviour {
	}

	public class AudioSource : Behaviour {
		public bool isPlaying;

		public void Play() {
			isPlaying = true;
		}
	}

	public class GUIText : Behaviour {
		public string text;
	}

	public class Camera : Behaviour {
		/// <summary>
		/// The orthographic size is fixed at 5 and the camera's position is ignored, while Unity
		/// uses the camera's own transform and projection.
		/// </summary>
		const float size = 5;

		public static Camera main {
			get {
				GameObject go = GameObject.FindGameObjectWithTag("MainCamera");
				return go == null ? null : go.GetComponent<Camera>();
			}
		}

		public Vector3 ScreenToWorldPoint(Vector3 position) {
			float unit = Screen.height / 2f / size;
			return new Vector3((position.x - Screen.width / 2f) / unit, (position.y - Screen.height / 2f) / unit, position.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position) {
			float unit = Screen.height / 2f / size;
			return new Vector3(position.x * unit + Screen.width / 2f, position.y * unit + Screen.height / 2f, position.z);
		}
	}
}

namespace UnityEngine.UI {

	public class Text : MonoBehaviour {
		public string text;
	}
}
