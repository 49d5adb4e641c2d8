// Stand-in for the missing parts of the VK plug-in (com.calroRix.VkUnityPlugin): VkApi, VKToken, VKUser,
// Error, QueueWorker<T>, GlobalErrorHandler and MiniJSON. Its VKRequest, VKCaptcha and VKYesNoMessageBox
// are in src/com/calroRix/VkUnityPlugin and are used as they are.
// Login gives the store's user a token and fires LoggedIn on a later frame; Logout drops it and fires
// LoggedOut. Call(VKRequest) answers on a later frame, through the request's callback, the API methods the
// game uses (users.get, groups.join, groups.isMember, apps.getFriendsList, apps.sendRequest) from a small
// local store of one user and a few friends: the JSON file named by the GAME_VK_STORE environment variable,
// shaped {"user":{...},"friends":[{...}],"groups":[ids the user is a member of]}, each user with id,
// first_name, last_name, photo_50, photo_100; without it, a built-in store of one user and three friends.
// groups.join keeps the membership in memory. Answers are VK API JSON: {"response":...} or {"error":{...}}.
// VKRequest lives in the game's own assembly, which this one can't reference, so a request is taken as
// a generic argument and its fields are reached by name.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Encodings.Web;
using System.Text.Json;
using UnityEngine;
using com.calroRix.VkUnityPlugin.MiniJSON;

namespace com.calroRix.VkUnityPlugin
{
	public class Error
	{
		public int error_code;
		public string error_msg;
	}

	public class VKToken
	{
		public string access_token;
		public string user_id;

		public static bool IsValidToken(VKToken token) =>
			token != null && !string.IsNullOrEmpty(token.access_token) && !string.IsNullOrEmpty(token.user_id);
	}

	public class VKUser
	{
		public long id;
		public string first_name;
		public string last_name;
		public string photo_50;
		public string photo_100;

		/// <summary>Reads one user object of an API answer, as MiniJSON gives it.</summary>
		public static VKUser Deserialize(object json)
		{
			var fields = (Dictionary<string, object>)json;
			return new VKUser
			{
				id = Convert.ToInt64(fields["id"]),
				first_name = Text(fields, "first_name"),
				last_name = Text(fields, "last_name"),
				photo_50 = Text(fields, "photo_50"),
				photo_100 = Text(fields, "photo_100"),
			};
		}

		static string Text(Dictionary<string, object> fields, string key) =>
			fields.TryGetValue(key, out object value) ? value as string : null;
	}

	/// <summary>Works through its elements one at a time; a subclass shows the current one and calls ProccessNext.</summary>
	public abstract class QueueWorker<T> : MonoBehaviour
	{
		protected class QueueElement
		{
			public T Element;
			public QueueElement NextElement;
		}

		protected QueueElement _current;

		protected abstract void StartProcessing();

		protected void ProccessNext()
		{
			_current = _current?.NextElement;
			if (_current != null)
				StartProcessing();
		}
	}

	/// <summary>The plug-in's error handler object; it tells the player about a failed request, here by printing it.</summary>
	public class GlobalErrorHandler : MonoBehaviour
	{
		public ErrorNotification Notification = new ErrorNotification();
	}

	public class ErrorNotification
	{
		public void Notify<TRequest>(TRequest request) where TRequest : class
		{
			var error = (Error)typeof(TRequest).GetField("error").GetValue(request);
			string url = (string)typeof(TRequest).GetProperty("url").GetValue(request);
			Debug.Log("VK error " + error?.error_code + " on " + url + ": " + error?.error_msg);
		}
	}

	public class VkApi
	{
		public static VkApi VkApiInstance { get; } = new VkApi();

		public static VKToken CurrentToken { get; private set; }

		public event Action LoggedIn;
		public event Action LoggedOut;

		bool loginPending;
		Store store;

		public bool IsUserLoggedIn => VKToken.IsValidToken(CurrentToken);

		public bool CanGetLogin() => !loginPending;

		public void Login()
		{
			if (loginPending)
				return;
			loginPending = true;
			Engine.Later(() =>
			{
				loginPending = false;
				var user = Data.User;
				CurrentToken = new VKToken { access_token = Guid.NewGuid().ToString("N"), user_id = Convert.ToString(user["id"]) };
				Debug.Log("VK: logged in as " + user["first_name"] + " " + user["last_name"] + " (id " + CurrentToken.user_id + ")");
				LoggedIn?.Invoke();
			});
		}

		public void Logout()
		{
			CurrentToken = null;
			Debug.Log("VK: logged out");
			LoggedOut?.Invoke();
		}

		/// <summary>Answers the request on a later frame: its response or error is set, then its callback runs.</summary>
		public void Call<TRequest>(TRequest request) where TRequest : class
		{
			string url = (string)typeof(TRequest).GetProperty("url").GetValue(request);
			Engine.Later(() =>
			{
				Error error;
				string response = Answer(url, out error);
				Debug.Log("VK: " + url + " -> " + (error == null ? response : "error " + error.error_code + ": " + error.error_msg));
				typeof(TRequest).GetField("response").SetValue(request, response);
				typeof(TRequest).GetField("error").SetValue(request, error);
				// The plug-in's scene object carries a GlobalErrorHandler for the callbacks to report to.
				if (error != null && UnityEngine.Object.FindObjectOfType<GlobalErrorHandler>() == null)
					UnityEngine.Object.DontDestroyOnLoad(new GameObject("VkErrorHandler", typeof(GlobalErrorHandler)));
				var callback = (Action<TRequest>)typeof(TRequest).GetField("CallBackFunction").GetValue(request);
				callback?.Invoke(request);
			});
		}

		/// <summary>Tests only: as at a fresh start of the app, logged out, no listeners, the store read again on next use.</summary>
		public static void StandInReset()
		{
			CurrentToken = null;
			VkApiInstance.loginPending = false;
			VkApiInstance.store = null;
			VkApiInstance.LoggedIn = null;
			VkApiInstance.LoggedOut = null;
		}

		Store Data => store ?? (store = Store.Load());

		string Answer(string url, out Error error)
		{
			error = null;
			int q = url.IndexOf('?');
			string method = q < 0 ? url : url.Substring(0, q);
			var args = new Dictionary<string, string>();
			if (q >= 0)
			{
				foreach (string pair in url.Substring(q + 1).Split('&'))
				{
					int eq = pair.IndexOf('=');
					if (eq > 0)
						args[pair.Substring(0, eq)] = Uri.UnescapeDataString(pair.Substring(eq + 1));
				}
			}
			if (!IsUserLoggedIn)
				return Fail(5, "User authorization failed: no access_token passed.", out error);

			Store data = Data;
			long userId = Convert.ToInt64(CurrentToken.user_id);
			object response;
			switch (method)
			{
				case "users.get":
				{
					var ids = args.TryGetValue("user_ids", out string list) ? list.Split(',').Select(long.Parse) : new[] { userId };
					response = ids.Select(id => data.Find(id)).Where(u => u != null).Select(u => Shape(u, args)).ToList();
					break;
				}
				case "groups.join":
				{
					if (!args.TryGetValue("group_id", out string group))
						return Fail(100, "One of the parameters specified was missing or invalid: group_id is undefined", out error);
					data.Groups.Add(long.Parse(group));
					response = 1;
					break;
				}
				case "groups.isMember":
				{
					if (!args.TryGetValue("group_id", out string group))
						return Fail(100, "One of the parameters specified was missing or invalid: group_id is undefined", out error);
					long member = args.TryGetValue("user_id", out string user) ? long.Parse(user) : userId;
					response = member == userId && data.Groups.Contains(long.Parse(group)) ? 1 : 0;
					break;
				}
				case "apps.getFriendsList":
				{
					int count = args.TryGetValue("count", out string c) ? int.Parse(c) : data.Friends.Count;
					bool extended = args.TryGetValue("extended", out string e) && e == "1";
					var items = data.Friends.Take(count).Select(f => extended ? (object)Shape(f, args) : f["id"]).ToList();
					response = new Dictionary<string, object> { { "count", data.Friends.Count }, { "items", items } };
					break;
				}
				case "apps.sendRequest":
				{
					long to = args.TryGetValue("user_id", out string u) ? long.Parse(u) : 0;
					if (!data.Friends.Any(f => Convert.ToInt64(f["id"]) == to))
						return Fail(100, "One of the parameters specified was missing or invalid: user_id", out error);
					response = ++data.LastRequestId;
					break;
				}
				default:
					return Fail(3, "Unknown method passed", out error);
			}
			return Serialize(new Dictionary<string, object> { { "response", response } });
		}

		/// <summary>A user object with id and names, and of the photo fields only those the request asks for.</summary>
		static Dictionary<string, object> Shape(Dictionary<string, object> user, Dictionary<string, string> args)
		{
			var shaped = new Dictionary<string, object>
			{
				{ "id", user["id"] },
				{ "first_name", user["first_name"] },
				{ "last_name", user["last_name"] },
			};
			if (args.TryGetValue("fields", out string fields))
				foreach (string field in fields.Split(','))
					if (user.TryGetValue(field, out object value))
						shaped[field] = value;
			return shaped;
		}

		static string Fail(int code, string message, out Error error)
		{
			error = new Error { error_code = code, error_msg = message };
			return Serialize(new Dictionary<string, object>
			{
				{ "error", new Dictionary<string, object> { { "error_code", code }, { "error_msg", message } } },
			});
		}

		static readonly JsonSerializerOptions JsonOptions = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

		static string Serialize(object value) => JsonSerializer.Serialize(value, JsonOptions);

		class Store
		{
			public Dictionary<string, object> User;
			public List<Dictionary<string, object>> Friends;
			public HashSet<long> Groups;
			public long LastRequestId;

			public Dictionary<string, object> Find(long id) =>
				new[] { User }.Concat(Friends).FirstOrDefault(u => Convert.ToInt64(u["id"]) == id);

			public static Store Load()
			{
				string path = Environment.GetEnvironmentVariable("GAME_VK_STORE");
				string json = string.IsNullOrEmpty(path) ? DefaultStore : File.ReadAllText(path);
				var root = (Dictionary<string, object>)Json.Deserialize(json);
				return new Store
				{
					User = (Dictionary<string, object>)root["user"],
					Friends = root.TryGetValue("friends", out object friends)
						? ((List<object>)friends).Cast<Dictionary<string, object>>().ToList()
						: new List<Dictionary<string, object>>(),
					Groups = root.TryGetValue("groups", out object groups)
						? new HashSet<long>(((List<object>)groups).Select(Convert.ToInt64))
						: new HashSet<long>(),
				};
			}

			const string DefaultStore = @"{
				""user"": { ""id"": 1001, ""first_name"": ""Ivan"", ""last_name"": ""Petrov"",
					""photo_50"": ""https://vk.com/images/camera_50.png"", ""photo_100"": ""https://vk.com/images/camera_100.png"" },
				""friends"": [
					{ ""id"": 1002, ""first_name"": ""Maria"", ""last_name"": ""Ivanova"",
						""photo_50"": ""https://vk.com/images/camera_50.png"", ""photo_100"": ""https://vk.com/images/camera_100.png"" },
					{ ""id"": 1003, ""first_name"": ""Sergey"", ""last_name"": ""Smirnov"",
						""photo_50"": ""https://vk.com/images/camera_50.png"", ""photo_100"": ""https://vk.com/images/camera_100.png"" },
					{ ""id"": 1004, ""first_name"": ""Olga"", ""last_name"": ""Kuznetsova"",
						""photo_50"": ""https://vk.com/images/camera_50.png"", ""photo_100"": ""https://vk.com/images/camera_100.png"" }
				],
				""groups"": []
			}";
		}
	}
}

namespace com.calroRix.VkUnityPlugin.MiniJSON
{
	/// <summary>MiniJSON's reader, handed on to System.Text.Json: objects become Dictionary&lt;string, object&gt;,
	/// arrays List&lt;object&gt;, whole numbers long, other numbers double; text that is not JSON gives null.</summary>
	public static class Json
	{
		public static object Deserialize(string json)
		{
			if (json == null)
				return null;
			try
			{
				using (JsonDocument doc = JsonDocument.Parse(json))
					return Convert(doc.RootElement);
			}
			catch (JsonException)
			{
				return null;
			}
		}

		static object Convert(JsonElement e)
		{
			switch (e.ValueKind)
			{
				case JsonValueKind.Object:
					var obj = new Dictionary<string, object>();
					foreach (JsonProperty p in e.EnumerateObject())
						obj[p.Name] = Convert(p.Value);
					return obj;
				case JsonValueKind.Array:
					return e.EnumerateArray().Select(Convert).ToList();
				case JsonValueKind.String:
					return e.GetString();
				case JsonValueKind.Number:
					return e.TryGetInt64(out long l) ? (object)l : e.GetDouble();
				case JsonValueKind.True:
					return true;
				case JsonValueKind.False:
					return false;
				default:
					return null;
			}
		}
	}
}
