// Stand-in for the Unity engine: immediate-mode GUI, screen and art placeholders.
namespace UnityEngine {

	public class Texture2D : Object {
	}

	public class GUISkin : Object {
	}

	public class GUIStyle {
	}

	public struct Rect {
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector2 point) {
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString() {
			return "(" + x + ", " + y + ", " + width + ", " + height + ")";
		}
	}

	public static class Screen {
		public static int width {
			// The screen size is fixed at 1024 by 768 here, unlike Unity, which reports the
			// current window size.
			get { return 1024; }
		}

		public static int height {
			get { return 768; }
		}
	}

	public static class GUI {
		public static GUISkin skin;
		internal static string typed;
		static string focus;

		public static bool Button(Rect position, Texture2D image) {
			return Button(position, image == null ? "" : image.name);
		}

		public static bool Button(Rect position, string text) {
			Draw("button", position, text);
			return Clicked(position);
		}

		public static void DrawTexture(Rect position, Texture2D image) {
			Draw("texture", position, image == null ? "" : image.name);
		}

		/// <summary>
		/// The style argument is ignored here, while Unity draws the field with it.
		/// </summary>
		public static string TextField(Rect position, string text, int maxLength, GUIStyle style) {
			string key = Host.current.name + position;
			if (Clicked(position)) {
				focus = key;
			}
			if (typed != null && focus == key) {
				text = typed.Length > maxLength ? typed.Substring(0, maxLength) : typed;
				typed = null;
			}
			Draw("textfield", position, text);
			return text;
		}

		static bool Clicked(Rect position) {
			return Input.GetMouseButtonDown(0) && position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		}

		static void Draw(string kind, Rect position, string text) {
			Host.Drawn.Add(new Drawn { owner = Host.current.name, kind = kind, text = text, rect = position });
		}
	}
}
