// Stand-in for the iBoxDB embedded database (iBoxDB.LocalServer): a key-value table store kept in memory and
// saved, on every write, to "<table>.txt" in the DB.Root folder: "[key]" then "name = type:value" lines.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace iBoxDB.BoxSystem
{
	public static class Platform
	{
		public static Func<string, string> Intern = string.Intern;
		public class FileAction { }
	}
}

namespace iBoxDB.LocalServer
{
	public class DatabaseConfig
	{
		internal readonly Dictionary<string, string[]> Tables = new Dictionary<string, string[]>();

		public DatabaseConfig EnsureTable<T>(string table, params string[] keys) where T : IDictionary<string, object>
		{
			Tables[table] = keys;
			return this;
		}
	}

	public class DB
	{
		static string root = ".";
		readonly DatabaseConfig config = new DatabaseConfig();

		public DB(long id, string unused) { }

		public static void Root(string folder) { root = folder; }
		public DatabaseConfig GetConfig() => config;
		public DatabaseConfig MinConfig() => config;
		public AutoBox Open() => new AutoBox(root, config.Tables);

		public class AutoBox
		{
			static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
			readonly string folder;
			readonly Dictionary<string, string[]> keys;
			readonly Dictionary<string, Dictionary<string, Dictionary<string, object>>> tables = new Dictionary<string, Dictionary<string, Dictionary<string, object>>>();

			internal AutoBox(string folder, Dictionary<string, string[]> keys)
			{
				this.folder = folder;
				this.keys = new Dictionary<string, string[]>(keys);
				Directory.CreateDirectory(folder);
				foreach (var t in keys.Keys) tables[t] = Load(Path.Combine(folder, t + ".txt"));
			}

			public bool Insert(string table, IDictionary<string, object> value)
			{
				lock (this)
				{
					var rows = Rows(table);
					string key = KeyOf(table, value);
					if (rows.ContainsKey(key)) return false;
					rows[key] = Normalize(value);
					Save(table);
					return true;
				}
			}

			public bool Update<T>(string table, params T[] values) where T : IDictionary<string, object>
			{
				lock (this)
				{
					var rows = Rows(table);
					bool all = true;
					foreach (var v in values)
					{
						string key = KeyOf(table, v);
						if (rows.ContainsKey(key)) rows[key] = Normalize(v);
						else all = false;
					}
					Save(table);
					return all;
				}
			}

			public T SelectKey<T>(string table, params object[] key) where T : IDictionary<string, object>, new()
			{
				lock (this)
				{
					if (!Rows(table).TryGetValue(JoinKey(key), out var row)) return default(T);
					var copy = new T();
					foreach (var kv in row) copy[kv.Key] = kv.Value;
					return copy;
				}
			}

			// Understands "from <table>".
			public long SelectCount(string sql)
			{
				var words = sql.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
				if (words.Length != 2 || !words[0].Equals("from", StringComparison.OrdinalIgnoreCase))
					throw new NotSupportedException("iBoxDB stand-in: only \"from <table>\" is supported: " + sql);
				lock (this) return Rows(words[1]).Count;
			}

			Dictionary<string, Dictionary<string, object>> Rows(string table)
			{
				if (!tables.TryGetValue(table, out var rows)) throw new ArgumentException("iBoxDB: no table " + table);
				return rows;
			}

			string KeyOf(string table, IDictionary<string, object> value) => JoinKey(keys[table].Select(k => value[k]).ToArray());

			static string JoinKey(object[] key) => string.Join("\u0001", key.Select(k => Convert.ToString(k, Inv)));

			// Kept types: bool, int, float, string (and null); any other value is kept as its ToString().
			static Dictionary<string, object> Normalize(IDictionary<string, object> value)
			{
				// A long, double or DateTime value comes back as a string after a write here,
				// unlike iBoxDB, which returns stored values with their own types.
				var row = new Dictionary<string, object>();
				foreach (var kv in value)
					row[kv.Key] = kv.Value == null || kv.Value is bool || kv.Value is int || kv.Value is float || kv.Value is string
						? kv.Value : Convert.ToString(kv.Value, Inv);
				return row;
			}

			void Save(string table)
			{
				var sb = new StringBuilder();
				foreach (var row in tables[table])
				{
					sb.Append('[').Append(Escape(row.Key)).Append("]\n");
					foreach (var kv in row.Value) sb.Append(kv.Key).Append(" = ").Append(Format(kv.Value)).Append('\n');
					sb.Append('\n');
				}
				string path = Path.Combine(folder, table + ".txt"), tmp = path + ".tmp";
				File.WriteAllText(tmp, sb.ToString());
				File.Move(tmp, path, true);
			}

			static string Format(object v)
			{
				switch (v)
				{
					case null: return "null:";
					case bool b: return b ? "bool:true" : "bool:false";
					case int i: return "int:" + i.ToString(Inv);
					case float f: return "float:" + f.ToString("R", Inv);
					default: return "string:" + Escape((string)v);
				}
			}

			static object Parse(string typed)
			{
				int colon = typed.IndexOf(':');
				string type = colon < 0 ? typed.Trim() : typed.Substring(0, colon), text = colon < 0 ? "" : typed.Substring(colon + 1);
				switch (type)
				{
					case "null": return null;
					case "bool": return bool.Parse(text.Trim());
					case "int": return int.Parse(text.Trim(), Inv);
					case "float": return float.Parse(text.Trim(), Inv);
					case "string": return BoxSystem.Platform.Intern(Unescape(text));
					default: throw new FormatException("iBoxDB: unknown value type " + type);
				}
			}

			static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\r", "\\r");

			static string Unescape(string s)
			{
				var sb = new StringBuilder();
				for (int i = 0; i < s.Length; i++)
				{
					if (s[i] == '\\' && i + 1 < s.Length)
					{
						char c = s[++i];
						sb.Append(c == 'n' ? '\n' : c == 'r' ? '\r' : c);
					}
					else sb.Append(s[i]);
				}
				return sb.ToString();
			}

			static Dictionary<string, Dictionary<string, object>> Load(string path)
			{
				var rows = new Dictionary<string, Dictionary<string, object>>();
				if (!File.Exists(path)) return rows;
				Dictionary<string, object> row = null;
				int n = 0;
				foreach (var raw in File.ReadAllLines(path))
				{
					n++;
					string line = raw.Trim();
					if (line.Length == 0 || line.StartsWith("#")) continue;
					if (line.StartsWith("[") && line.EndsWith("]"))
					{
						rows[Unescape(line.Substring(1, line.Length - 2))] = row = new Dictionary<string, object>();
						continue;
					}
					int eq = line.IndexOf('=');
					if (row == null || eq < 0) throw new FormatException($"iBoxDB: {path}:{n}: expected [key] or name = type:value");
					row[line.Substring(0, eq).Trim()] = Parse(raw.Substring(raw.IndexOf('=') + 1).TrimStart().TrimEnd('\r'));
				}
				return rows;
			}
		}
	}
}
