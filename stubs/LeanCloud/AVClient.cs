// Stand-in for the LeanCloud SDK (namespace LeanCloud): client setup, objects, users, files and queries
// answered by the in-process store of Store.cs; tasks complete on a pool thread, with no network delay.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace LeanCloud
{
	public static class AVClient
	{
		public enum AVRegion { Public_CN, Public_US, CN, US, USWest }

		public static void SwitchAVRegion(AVRegion region) => Console.WriteLine("LeanCloud region: " + region);
	}

	/// <summary>
	/// Has no Awake, so applicationID and applicationKey are never read. The SDK's behaviour
	/// initializes the client with them.
	/// </summary>
	public class AVInitializeBehaviour : UnityEngine.MonoBehaviour
	{
		public string applicationID;
		public string applicationKey;
	}

	public class AVFile
	{
		public AVFile(string name, Uri url) { Name = name; Url = url; }
		public string Name { get; }
		public Uri Url { get; }
	}

	public class AVObject
	{
		internal Dictionary<string, object> data = new Dictionary<string, object>();

		public AVObject(string className) { ClassName = className; }

		public string ClassName { get; }
		public string ObjectId { get; set; }
		public DateTime? UpdatedAt { get; private set; }

		public object this[string key] { get => data[key]; set => data[key] = value; }

		public void Add(string key, object value) => data.Add(key, value);

		// Numbers convert to the asked number type (an int stored may be read as long or double and back).
		public T Get<T>(string key)
		{
			object v = data[key];
			if (v is T t) return t;
			if (Store.IsNumber(v) && Type.GetTypeCode(typeof(T)) >= TypeCode.SByte && Type.GetTypeCode(typeof(T)) <= TypeCode.Decimal)
				return (T)Convert.ChangeType(v, typeof(T), CultureInfo.InvariantCulture);
			return (T)v;
		}

		public Task SaveAsync()
		{
			var snapshot = new Dictionary<string, object>(data);
			return Task.Run(() =>
			{
				lock (Store.Lock)
				{
					if (this is AVUser && ObjectId == null) throw new InvalidOperationException("LeanCloud: sign up a user before saving it");
					// Replaces every stored field of the record with this object's fields. The
					// LeanCloud service updates only the fields that were set, leaving the others.
					Took(Store.Save(ClassName, ObjectId, snapshot));
				}
			});
		}

		internal void Took(Record rec)
		{
			ObjectId = rec.ObjectId;
			UpdatedAt = rec.UpdatedAt;
		}

		// A fresh client copy of a stored record.
		internal static AVObject From(Record rec)
		{
			var obj = rec.ClassName == Store.UserClass ? new AVUser() : new AVObject(rec.ClassName);
			obj.data = new Dictionary<string, object>(rec.Data);
			obj.Took(rec);
			return obj;
		}
	}

	public class AVUser : AVObject
	{
		public AVUser() : base(Store.UserClass) { }

		public string Username { get => data.TryGetValue("username", out var v) ? v as string : null; set => data["username"] = value; }
		public string Password { get; set; }

		public static AVUser CurrentUser { get; private set; }
		public static AVQuery<AVUser> Query => new AVQuery<AVUser>(Store.UserClass);

		public Task SignUpAsync()
		{
			var snapshot = new Dictionary<string, object>(data);
			string name = Username, password = Password;
			return Task.Run(() =>
			{
				lock (Store.Lock)
				{
					if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(password)) throw new InvalidOperationException("LeanCloud: username and password are required");
					if (FindUser(name) != null) throw new InvalidOperationException("LeanCloud: username " + name + " is taken");
					var rec = Store.Save(Store.UserClass, null, snapshot);
					rec.Password = password;
					Took(rec);
					CurrentUser = this;
				}
			});
		}

		public static Task<AVUser> LogInAsync(string username, string password) => Task.Run(() =>
		{
			lock (Store.Lock)
			{
				var rec = FindUser(username);
				if (rec == null) throw new InvalidOperationException("LeanCloud: unknown user " + username);
				if (rec.Password != password) throw new InvalidOperationException("LeanCloud: wrong password for " + username);
				return CurrentUser = (AVUser)From(rec);
			}
		});

		static Record FindUser(string name) =>
			Store.Records.FirstOrDefault(r => r.ClassName == Store.UserClass && r.Data.TryGetValue("username", out var n) && (n as string) == name);
	}

	// Immutable: every call gives a new query. Numbers compare as doubles; "updatedAt" is the save order.
	public class AVQuery<T> where T : AVObject
	{
		readonly string className, orderKey;
		readonly bool descending;
		readonly int limit;
		readonly List<Func<Record, bool>> filters;

		public AVQuery(string className) : this(className, new List<Func<Record, bool>>(), null, false, -1) { }

		AVQuery(string className, List<Func<Record, bool>> filters, string orderKey, bool descending, int limit)
		{
			this.className = className; this.filters = filters; this.orderKey = orderKey; this.descending = descending; this.limit = limit;
		}

		AVQuery<T> Where(Func<Record, bool> f) => new AVQuery<T>(className, new List<Func<Record, bool>>(filters) { f }, orderKey, descending, limit);

		public AVQuery<T> WhereEqualTo(string key, object value) => Where(r => Equal(Field(r, key), value));
		public AVQuery<T> WhereGreaterThan(string key, object value) => Where(r => Field(r, key) != null && Compare(Field(r, key), value) > 0);
		public AVQuery<T> OrderBy(string key) => new AVQuery<T>(className, filters, key, false, limit);
		public AVQuery<T> OrderByDescending(string key) => new AVQuery<T>(className, filters, key, true, limit);
		public AVQuery<T> Limit(int count) => new AVQuery<T>(className, filters, orderKey, descending, count);

		public Task<IEnumerable<T>> FindAsync() => Task.Run(() =>
		{
			lock (Store.Lock)
			{
				var found = Store.Records.Where(r => r.ClassName == className && filters.All(f => f(r)));
				if (orderKey != null)
				{
					var cmp = Comparer<object>.Create(Compare);
					found = descending ? found.OrderByDescending(r => Field(r, orderKey), cmp) : found.OrderBy(r => Field(r, orderKey), cmp);
				}
				// With no Limit call every match is returned. The LeanCloud service returns at
				// most 100 results by default and caps Limit at 1000.
				if (limit >= 0) found = found.Take(limit);
				return (IEnumerable<T>)found.Select(r => (T)AVObject.From(r)).ToList();
			}
		});

		public Task<T> GetAsync(string objectId) => Task.Run(() =>
		{
			lock (Store.Lock)
			{
				var rec = Store.Find(className, objectId);
				// Faults with InvalidOperationException, as the sign-up and log-in checks above
				// do, where the SDK faults with an AVException.
				if (rec == null) throw new InvalidOperationException("LeanCloud: no " + className + " object " + objectId);
				return (T)AVObject.From(rec);
			}
		});

		static object Field(Record r, string key)
		{
			if (key == "objectId") return r.ObjectId;
			if (key == "updatedAt") return r.Clock;
			return r.Data.TryGetValue(key, out var v) ? v : null;
		}

		static bool Equal(object a, object b) => Store.IsNumber(a) && Store.IsNumber(b) ? Compare(a, b) == 0 : Equals(a, b);

		// Missing values sort first; numbers as doubles; other values by their text.
		static int Compare(object a, object b)
		{
			if (a == null || b == null) return a == null ? (b == null ? 0 : -1) : 1;
			if (Store.IsNumber(a) && Store.IsNumber(b)) return Convert.ToDouble(a, CultureInfo.InvariantCulture).CompareTo(Convert.ToDouble(b, CultureInfo.InvariantCulture));
			if (a is bool x && b is bool y) return x.CompareTo(y);
			return string.CompareOrdinal(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture));
		}
	}
}
