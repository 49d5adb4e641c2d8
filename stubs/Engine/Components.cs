// Stand-in for the Unity engine's built-in components and assets (UnityEngine): renderers, TextMesh, audio,
// cameras, colliders, the legacy ParticleEmitter, lights; sprites, materials, clips and curves as blank assets.
// Nothing is drawn or played: the components keep the state that the scripts set and read.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Sprite : Object
	{
		public Texture2D texture { get; } = new Texture2D(2, 2);
		public static Sprite Create(Texture2D t, Rect r, Vector2 pivot, float pixelsPerUnit = 100f) => new Sprite();
	}
	public class Texture : Object
	{
		public int width { get; protected set; }
		public int height { get; protected set; }
	}
	public class Texture2D : Texture
	{
		public Texture2D(int w, int h) { width = w; height = h; }
		public Texture2D(int w, int h, TextureFormat f, bool mip) : this(w, h) { }
		public void ReadPixels(Rect r, int x, int y) { }
		public void Apply() { }
		public TextureWrapMode wrapMode { get; set; }
	}
	public enum TextureFormat { RGB24 }
	public enum TextureWrapMode { Clamp }
	public class Material : Object
	{
		public Color color { get; set; } = Color.white;
		public Vector2 mainTextureOffset { get; set; }
		public void SetTextureOffset(string n, Vector2 v) => mainTextureOffset = v;
		public void SetTextureScale(string n, Vector2 v) { }
	}
	public class AudioClip : Object { }
	public class Mesh : Object { }

	public struct Keyframe
	{
		public float time, value;
		public Keyframe(float time, float value) { this.time = time; this.value = value; }
	}

	/// <summary>A blank curve evaluates to 0, as an empty curve does in Unity; keys, where given, are joined linearly.</summary>
	[Serializable]
	public class AnimationCurve
	{
		public Keyframe[] keys = new Keyframe[0];
		public AnimationCurve() { }
		public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }
		public float Evaluate(float t)
		{
			if (keys.Length == 0) return 0f;
			if (t <= keys[0].time) return keys[0].value;
			for (int i = 1; i < keys.Length; i++)
				if (t <= keys[i].time)
					return Mathf.Lerp(keys[i - 1].value, keys[i].value, (t - keys[i - 1].time) / (keys[i].time - keys[i - 1].time));
			return keys[keys.Length - 1].value;
		}
	}

	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
		public Material material { get; set; } = new Material();
		public Material[] materials { get => new[] { material }; set => material = value[0]; }
		public int sortingOrder { get; set; }
		public bool isVisible => enabled && gameObject.activeInHierarchy;
	}
	public class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
		public Color color { get; set; } = Color.white;
	}
	public class MeshRenderer : Renderer { }
	public class MeshFilter : Component { public Mesh mesh { get; set; } = new Mesh(); }

	public class TextMesh : Component
	{
		public string text { get; set; } = "";
		public Color color { get; set; } = Color.white;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public bool loop { get; set; }
		public float minDistance { get; set; } = 1f;
		public float maxDistance { get; set; } = 500f;
		public void Play() { }
	}

	/// <summary>Maps plainly: a screen point is the world point with the same x and y.</summary>
	public class Camera : Behaviour
	{
		public float fieldOfView { get; set; } = 60f;
		public Rect pixelRect => new Rect(0, 0, Screen.width, Screen.height);
		public static Camera main => Engine.FindObjects(typeof(Camera)).Cast<Camera>().FirstOrDefault(c => c.tag == "MainCamera")
			?? Engine.FindObjects(typeof(Camera)).Cast<Camera>().FirstOrDefault();
		public Vector3 ScreenToWorldPoint(Vector3 p) => p;
		public Vector3 WorldToScreenPoint(Vector3 p) => p;
		public Ray ScreenPointToRay(Vector3 p) => new Ray(new Vector3(p.x, p.y, -10000f), Vector3.forward);
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public Vector3 size { get; set; } = Vector3.one;
		public Bounds bounds => new Bounds(transform.position, Vector3.Scale(transform.lossyScale, size));
	}
	public class BoxCollider : Collider { }

	public class Collider2D : Behaviour
	{
		public Vector2 size { get; set; } = Vector2.one;
		public Bounds bounds => new Bounds(transform.position, Vector3.Scale(transform.lossyScale, new Vector3(size.x, size.y, 1)));
		/// <summary>Tests the point against the collider's bounds, as the scripts hit-test buttons.</summary>
		public bool OverlapPoint(Vector2 p) => enabled && gameObject.activeInHierarchy && bounds.Contains2D(p);
	}
	public class BoxCollider2D : Collider2D { }

	/// <summary>The legacy particle emitter: nothing is simulated.</summary>
	public class ParticleEmitter : Component
	{
		public bool emit { get; set; }
		public void Emit(int count) { }
	}

	public class Light : Behaviour
	{
		public float intensity { get; set; } = 1f;
	}

	public class Animator : Behaviour { }
}
