// Stand-in for Unity: GUI elements on the screen, textures, renderers, touches and the screen's size.
namespace UnityEngine {
	public class Texture : Object {
	}

	public class Texture2D : Texture {
	}

	public class GUISkin : Object {
	}

	public class GUIText : Behaviour {
		public string text = "";
	}

	public class GUITexture : Behaviour {
		public Texture texture;
		public Color color = new Color(1, 1, 1, 1);
		public Rect pixelInset;

		// transform.position (viewport 0..1) times the screen's size, plus pixelInset
		public Rect GetScreenRect () {
			return new Rect(transform.position.x * Screen.width + pixelInset.x, transform.position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}

		public bool HitTest (Vector3 screenPosition) {
			Rect r = GetScreenRect();
			return screenPosition.x >= r.x && screenPosition.x <= r.x + r.width && screenPosition.y >= r.y && screenPosition.y <= r.y + r.height;
		}
	}

	public class Renderer : Component {
		public Material material = new Material();
	}

	public class Material : Object {
		public Vector2 mainTextureOffset;
		/// <summary>
		/// The property name is ignored and mainTextureOffset is always set; Unity sets only the
		/// named texture's offset.
		/// </summary>
		public void SetTextureOffset (string propertyName, Vector2 offset) => mainTextureOffset = offset;
	}

	public static class Screen {
		public static int width = 800, height = 480;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input {
		public static Touch[] touches = new Touch[0];
		public static Vector3 mousePosition;
	}
}
