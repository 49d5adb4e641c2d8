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
		public Rect rect => new Rect(0, 0, 100, 100);
		public Vector2 pivot => new Vector2(50, 50);
		public float pixelsPerUnit => 100f;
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
		public bool LoadImage(byte[] data) => data != null && data.Length > 0;
		public byte[] EncodeToPNG() => new byte[0];
		public TextureWrapMode wrapMode { get; set; }
	}
	public enum TextureFormat { RGB24, RGBA32, ARGB32 }
	public enum TextureWrapMode { Repeat, Clamp }
	public class Material : Object
	{
		public Material() { }
		public Material(Material m) { color = m.color; }
		public Color color { get; set; } = Color.white;
		public Texture mainTexture { get; set; }
		public Vector2 mainTextureOffset { get; set; }
		public Vector2 mainTextureScale { get; set; } = Vector2.one;
		public void SetColor(string n, Color c) => color = c;
		public Color GetColor(string n) => color;
		public void SetTextureOffset(string n, Vector2 v) => mainTextureOffset = v;
		public void SetTextureScale(string n, Vector2 v) => mainTextureScale = v;
	}
	public class AudioClip : Object { public float length => 1f; }
	public class Font : Object { }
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
		public int length => keys.Length;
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
		public Material sharedMaterial { get => material; set => material = value; }
		public int sortingOrder { get; set; }
		public string sortingLayerName { get; set; } = "Default";
		public bool isVisible => enabled && gameObject.activeInHierarchy;
		public Bounds bounds => new Bounds(transform.position, transform.lossyScale);
	}
	public class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
		public Color color { get; set; } = Color.white;
		public bool flipX { get; set; }
		public bool flipY { get; set; }
	}
	public class MeshRenderer : Renderer { }
	public class MeshFilter : Component { public Mesh mesh { get; set; } = new Mesh(); public Mesh sharedMesh { get => mesh; set => mesh = value; } }

	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

	public class TextMesh : Component
	{
		public string text { get; set; } = "";
		public Color color { get; set; } = Color.white;
		public int fontSize { get; set; }
		public float characterSize { get; set; } = 1f;
		public TextAnchor anchor { get; set; }
		public Font font { get; set; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public float pitch { get; set; } = 1f;
		public bool loop { get; set; }
		public bool mute { get; set; }
		public bool playOnAwake { get; set; } = true;
		public float time { get; set; }
		public float minDistance { get; set; } = 1f;
		public float maxDistance { get; set; } = 500f;
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
		public void Pause() => isPlaying = false;
		public void PlayOneShot(AudioClip c) { }
		public void PlayOneShot(AudioClip c, float v) { }
	}

	/// <summary>Maps plainly: a screen point is the world point with the same x and y.</summary>
	public class Camera : Behaviour
	{
		public float orthographicSize { get; set; } = 5f;
		public float fieldOfView { get; set; } = 60f;
		public bool orthographic { get; set; } = true;
		public float aspect => (float)Screen.width / Screen.height;
		public Color backgroundColor { get; set; }
		public Rect pixelRect => new Rect(0, 0, Screen.width, Screen.height);
		public static Camera main => Engine.FindObjects(typeof(Camera)).Cast<Camera>().FirstOrDefault(c => c.tag == "MainCamera")
			?? Engine.FindObjects(typeof(Camera)).Cast<Camera>().FirstOrDefault();
		public Vector3 ScreenToWorldPoint(Vector3 p) => p;
		public Vector3 WorldToScreenPoint(Vector3 p) => p;
		public Vector3 ViewportToWorldPoint(Vector3 p) => p;
		public Vector3 WorldToViewportPoint(Vector3 p) => p;
		public Ray ScreenPointToRay(Vector3 p) => new Ray(new Vector3(p.x, p.y, -10000f), Vector3.forward);
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }
		public Vector3 size { get; set; } = Vector3.one;
		public Bounds bounds => new Bounds(transform.position, Vector3.Scale(transform.lossyScale, size));
	}
	public class BoxCollider : Collider { }

	public class Collider2D : Behaviour
	{
		public Vector2 size { get; set; } = Vector2.one;
		public bool isTrigger { get; set; }
		public Bounds bounds => new Bounds(transform.position, Vector3.Scale(transform.lossyScale, new Vector3(size.x, size.y, 1)));
		/// <summary>Tests the point against the collider's bounds, as the scripts hit-test buttons.</summary>
		public bool OverlapPoint(Vector2 p) => enabled && gameObject.activeInHierarchy && bounds.Contains2D(p);
	}
	public class BoxCollider2D : Collider2D { }

	/// <summary>The legacy particle emitter: emission is counted, nothing is simulated.</summary>
	public class ParticleEmitter : Component
	{
		public bool emit { get; set; }
		public bool enabled { get; set; } = true;
		public int particleCount { get; private set; }
		public float minEmission { get; set; }
		public float maxEmission { get; set; }
		public float minSize { get; set; }
		public float maxSize { get; set; }
		public Vector3 localVelocity { get; set; }
		public void Emit() => particleCount++;
		public void Emit(int count) => particleCount += count;
		public void ClearParticles() => particleCount = 0;
	}

	public class Light : Behaviour
	{
		public float intensity { get; set; } = 1f;
		public float range { get; set; } = 10f;
		public Color color { get; set; } = Color.white;
	}

	public class Animator : Behaviour
	{
		public float speed { get; set; } = 1f;
		public void SetTrigger(string n) { }
		public void SetBool(string n, bool v) { }
		public void SetInteger(string n, int v) { }
		public void SetFloat(string n, float v) { }
		public void Play(string n) { }
	}
	public class Animation : Behaviour
	{
		public bool Play() => true;
		public bool Play(string n) => true;
		public void Stop() { }
		public bool isPlaying => false;
	}
}
