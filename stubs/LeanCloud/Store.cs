// Stand-in for the LeanCloud cloud backend: the in-process "server" holding users and objects.
// Setting LEANCLOUD_DATA = path of a JSON file loaded into the store at first use, of the form
//   {"users":[{"username":"a","password":"p","playerName":"Ann","score":30}, ...],
//    "objects":[{"className":"MoreGames","objectId":"5640397460b2626520dbc374","showId":1,"openUrl":"http://...",
//                "picture":{"__type":"File","name":"game.png","url":"file:///.../game.png"}}]}
// Fields other than username/password/className/objectId become the values; {"__type":"File",...} becomes an
// AVFile; numbers become int when whole, else double. Objects without objectId get a new one.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace LeanCloud
{
	internal class Record
	{
		public string ClassName, ObjectId, Password;
		public Dictionary<string, object> Data = new Dictionary<string, object>();
		public long Clock;
		public DateTime UpdatedAt;
	}

	internal static class Store
	{
		public const string UserClass = "_User";
		public static readonly object Lock = new object();
		public static readonly List<Record> Records = new List<Record>();
		static long clock, nextId;

		static Store()
		{
			string path = Environment.GetEnvironmentVariable("LEANCLOUD_DATA");
			if (string.IsNullOrEmpty(path)) return;
			try { Load(path); }
			catch (Exception e) { Console.WriteLine("LeanCloud: cannot load " + path + ": " + e.Message); }
		}

		public static bool IsNumber(object v) => v is int || v is long || v is double || v is float || v is short || v is byte || v is decimal;

		public static string NewId()
		{
			string id;
			do id = (++nextId).ToString("x24"); while (Records.Any(r => r.ObjectId == id));
			return id;
		}

		public static Record Find(string className, string objectId) =>
			Records.FirstOrDefault(r => r.ClassName == className && r.ObjectId == objectId);

		// Puts the values into the record for objectId (a new record where absent) and stamps its update time.
		public static Record Save(string className, string objectId, IDictionary<string, object> data)
		{
			var rec = Find(className, objectId);
			if (rec == null) Records.Add(rec = new Record { ClassName = className, ObjectId = objectId ?? NewId() });
			rec.Data = new Dictionary<string, object>(data);
			rec.Clock = ++clock;
			rec.UpdatedAt = DateTime.UtcNow;
			return rec;
		}

		static void Load(string path)
		{
			using var doc = JsonDocument.Parse(File.ReadAllText(path));
			foreach (var (list, isUser) in new[] { ("users", true), ("objects", false) })
			{
				if (!doc.RootElement.TryGetProperty(list, out var items)) continue;
				foreach (var item in items.EnumerateArray())
				{
					string className = isUser ? UserClass : null, objectId = null, password = null;
					var data = new Dictionary<string, object>();
					foreach (var p in item.EnumerateObject())
					{
						if (p.Name == "className") className = p.Value.GetString();
						else if (p.Name == "objectId") objectId = p.Value.GetString();
						else if (p.Name == "password" && isUser) password = p.Value.GetString();
						else data[p.Name] = Value(p.Value);
					}
					if (className == null) throw new FormatException("an object has no className");
					Save(className, objectId, data).Password = password;
				}
			}
		}

		static object Value(JsonElement e)
		{
			switch (e.ValueKind)
			{
				case JsonValueKind.String: return e.GetString();
				case JsonValueKind.True: return true;
				case JsonValueKind.False: return false;
				case JsonValueKind.Number:
					double d = e.GetDouble();
					return d == Math.Floor(d) && d >= int.MinValue && d <= int.MaxValue ? (object)(int)d : d;
				case JsonValueKind.Array: return e.EnumerateArray().Select(Value).ToList();
				case JsonValueKind.Object:
					if (e.TryGetProperty("__type", out var t) && t.GetString() == "File")
						return new AVFile(e.GetProperty("name").GetString(), new Uri(e.GetProperty("url").GetString()));
					return e.EnumerateObject().ToDictionary(p => p.Name, p => Value(p.Value));
				default: return null;
			}
		}
	}
}
