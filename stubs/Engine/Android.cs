// Stand-in for Unity's Android bridge (AndroidJavaClass / AndroidJavaObject), ScreenCapture and JsonUtility.
// The JNI objects answer what their callers read: the display metrics carry the stand-in screen's dpi.
using System.Collections.Generic;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		readonly Dictionary<string, object> fields = new Dictionary<string, object>();
		public AndroidJavaObject(string className, params object[] args) { }
		public T GetStatic<T>(string name) => (T)(object)new AndroidJavaObject(name);
		public T Get<T>(string name) => fields.TryGetValue(name, out var v) ? (T)v : default;
		public T Call<T>(string method, params object[] args) => (T)(object)new AndroidJavaObject(method);
		public void Call(string method, params object[] args)
		{
			if (method == "getMetrics" && args.Length > 0 && args[0] is AndroidJavaObject m)
				m.fields["xdpi"] = m.fields["ydpi"] = Screen.dpi;
		}
	}
	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}

	public static class ScreenCapture
	{
		public static void CaptureScreenshot(string file, int superSize = 1) => Debug.Log("[screenshot] " + file);
	}

	/// <summary>Serialises the public fields of an object, as Unity's JsonUtility does: its properties are left out.</summary>
	public static class JsonUtility
	{
		static readonly JsonSerializerOptions options = new JsonSerializerOptions
		{
			IncludeFields = true,
			TypeInfoResolver = new DefaultJsonTypeInfoResolver { Modifiers = { FieldsOnly } },
		};

		static void FieldsOnly(JsonTypeInfo info)
		{
			if (info.Kind != JsonTypeInfoKind.Object) return;
			for (int i = info.Properties.Count - 1; i >= 0; i--)
				if (info.Properties[i].AttributeProvider is not FieldInfo) info.Properties.RemoveAt(i);
		}

		public static string ToJson(object o) => JsonSerializer.Serialize(o, o.GetType(), options);
		public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, options);
	}
}
