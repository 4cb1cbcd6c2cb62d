// Stand-in for the Unity engine: vectors and rotation.
namespace UnityEngine {

	public struct Vector2 {
		public float x;
		public float y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v) {
			return new Vector3(v.x, v.y, 0);
		}
	}

	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Quaternion {
		/// <summary>
		/// A default value here; Unity's identity has w = 1.
		/// </summary>
		public static Quaternion identity {
			get { return new Quaternion(); }
		}
	}
}
