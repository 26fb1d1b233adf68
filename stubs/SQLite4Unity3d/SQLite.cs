// Stand-in for the SQLite4Unity3d library (the sqlite-net object mapper packaged for Unity): the
// members the game calls, handed on to Microsoft.Data.Sqlite. A table is a class: the table name is
// the class name and the columns are its public read-write instance properties (public fields are
// not stored). Values always go in as parameters.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using Microsoft.Data.Sqlite;

namespace SQLite4Unity3d
{
	[Flags]
	public enum SQLiteOpenFlags
	{
		ReadWrite = 2,
		Create = 4
	}

	[AttributeUsage(AttributeTargets.Property)]
	public class PrimaryKeyAttribute : Attribute { }

	[AttributeUsage(AttributeTargets.Property)]
	public class AutoIncrementAttribute : Attribute { }

	/// <summary>
	/// Only declares the column as varchar(n); SQLite itself does not cut longer strings.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class MaxLengthAttribute : Attribute
	{
		public MaxLengthAttribute(int length)
		{
			Value = length;
		}

		public int Value { get; private set; }
	}

	public class SQLiteConnection
	{
		private readonly SqliteConnection connection;
		private readonly bool storeDateTimeAsTicks;

		/// <summary>
		/// Without Create the file must exist. DateTime values are stored as round-trip text, or as
		/// ticks when storeDateTimeAsTicks is true. No pooling, so Close releases the file.
		/// </summary>
		public SQLiteConnection(string databasePath, SQLiteOpenFlags openFlags, bool storeDateTimeAsTicks)
		{
			var builder = new SqliteConnectionStringBuilder
			{
				DataSource = databasePath,
				Mode = (openFlags & SQLiteOpenFlags.Create) != 0 ? SqliteOpenMode.ReadWriteCreate : SqliteOpenMode.ReadWrite,
				Pooling = false
			};
			this.storeDateTimeAsTicks = storeDateTimeAsTicks;
			connection = new SqliteConnection(builder.ToString());
			connection.Open();
		}

		public int CreateTable<T>()
		{
			TableMapping map = TableMapping.Get(typeof(T));
			var columns = new List<string>();
			foreach (PropertyInfo p in map.Columns)
			{
				string column = quote(p.Name) + " " + sqlType(p);
				if (p == map.PrimaryKey)
					column += map.AutoIncrement ? " primary key autoincrement not null" : " primary key not null";
				columns.Add(column);
			}
			using (SqliteCommand cmd = connection.CreateCommand())
			{
				cmd.CommandText = "create table if not exists " + quote(map.TableName) + " (" + string.Join(", ", columns) + ")";
				return cmd.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// With an autoincrement key the key column is left to SQLite and the new key is written
		/// back into the object.
		/// </summary>
		public int Insert(object obj)
		{
			TableMapping map = TableMapping.Get(obj.GetType());
			var names = new List<string>();
			var values = new List<string>();
			using (SqliteCommand cmd = connection.CreateCommand())
			{
				foreach (PropertyInfo p in map.Columns)
				{
					if (p == map.PrimaryKey && map.AutoIncrement)
						continue;
					names.Add(quote(p.Name));
					values.Add(addParameter(cmd, p.GetValue(obj)));
				}
				cmd.CommandText = "insert into " + quote(map.TableName) + " (" + string.Join(", ", names) + ") values (" + string.Join(", ", values) + ")";
				int count = cmd.ExecuteNonQuery();
				if (map.AutoIncrement)
					map.PrimaryKey.SetValue(obj, fromStored(ExecuteScalar<long>("select last_insert_rowid()"), map.PrimaryKey.PropertyType));
				return count;
			}
		}

		/// <summary>
		/// Inserts every object in one transaction and returns the number of rows inserted.
		/// </summary>
		public int InsertAll(IEnumerable objects)
		{
			int count = 0;
			execute("begin transaction");
			try
			{
				foreach (object obj in objects)
					count += Insert(obj);
				execute("commit");
			}
			catch
			{
				execute("rollback");
				throw;
			}
			return count;
		}

		public int Update(object obj)
		{
			TableMapping map = TableMapping.GetWithKey(obj.GetType());
			var sets = new List<string>();
			using (SqliteCommand cmd = connection.CreateCommand())
			{
				foreach (PropertyInfo p in map.Columns)
				{
					if (p != map.PrimaryKey)
						sets.Add(quote(p.Name) + " = " + addParameter(cmd, p.GetValue(obj)));
				}
				string key = addParameter(cmd, map.PrimaryKey.GetValue(obj));
				cmd.CommandText = "update " + quote(map.TableName) + " set " + string.Join(", ", sets) + " where " + quote(map.PrimaryKey.Name) + " = " + key;
				return cmd.ExecuteNonQuery();
			}
		}

		public int Delete(object obj)
		{
			TableMapping map = TableMapping.GetWithKey(obj.GetType());
			using (SqliteCommand cmd = connection.CreateCommand())
			{
				string key = addParameter(cmd, map.PrimaryKey.GetValue(obj));
				cmd.CommandText = "delete from " + quote(map.TableName) + " where " + quote(map.PrimaryKey.Name) + " = " + key;
				return cmd.ExecuteNonQuery();
			}
		}

		public TableQuery<T> Table<T>() where T : new()
		{
			return new TableQuery<T>(this);
		}

		public SQLiteCommand CreateCommand(string sql)
		{
			return new SQLiteCommand(this, sql);
		}

		public void Close()
		{
			connection.Dispose();
		}

		/// <summary>
		/// All rows of T's table in primary-key order (rowid order for a table without a key).
		/// </summary>
		internal List<T> LoadAll<T>() where T : new()
		{
			TableMapping map = TableMapping.Get(typeof(T));
			var rows = new List<T>();
			using (SqliteCommand cmd = connection.CreateCommand())
			{
				cmd.CommandText = "select * from " + quote(map.TableName) + " order by " + (map.PrimaryKey != null ? quote(map.PrimaryKey.Name) : "rowid");
				using (SqliteDataReader reader = cmd.ExecuteReader())
				{
					while (reader.Read())
					{
						T row = new T();
						foreach (PropertyInfo p in map.Columns)
							p.SetValue(row, fromStored(reader.GetValue(reader.GetOrdinal(p.Name)), p.PropertyType));
						rows.Add(row);
					}
				}
			}
			return rows;
		}

		internal T ExecuteScalar<T>(string sql)
		{
			using (SqliteCommand cmd = connection.CreateCommand())
			{
				cmd.CommandText = sql;
				return (T)fromStored(cmd.ExecuteScalar(), typeof(T));
			}
		}

		private void execute(string sql)
		{
			using (SqliteCommand cmd = connection.CreateCommand())
			{
				cmd.CommandText = sql;
				cmd.ExecuteNonQuery();
			}
		}

		private string addParameter(SqliteCommand cmd, object value)
		{
			string name = "@p" + cmd.Parameters.Count;
			cmd.Parameters.AddWithValue(name, toStored(value));
			return name;
		}

		private object toStored(object value)
		{
			if (value == null)
				return DBNull.Value;
			if (value is DateTime)
			{
				DateTime date = (DateTime)value;
				return storeDateTimeAsTicks ? (object)date.Ticks : date.ToString("o", CultureInfo.InvariantCulture);
			}
			if (value is Enum)
				return Convert.ToInt64(value);
			if (value is bool)
				return (bool)value ? 1L : 0L;
			if (value is float)
				return (double)(float)value;
			return value;
		}

		private object fromStored(object value, Type type)
		{
			Type underlying = Nullable.GetUnderlyingType(type);
			if (value == null || value is DBNull)
				return type.IsValueType && underlying == null ? Activator.CreateInstance(type) : null;
			Type t = underlying ?? type;
			if (t == typeof(DateTime))
				return value is long ? new DateTime((long)value) : DateTime.Parse((string)value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
			if (t.IsEnum)
				return Enum.ToObject(t, Convert.ToInt64(value));
			if (t == typeof(bool))
				return Convert.ToInt64(value) != 0;
			return Convert.ChangeType(value, t, CultureInfo.InvariantCulture);
		}

		private string sqlType(PropertyInfo p)
		{
			Type t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
			if (t == typeof(string))
			{
				MaxLengthAttribute max = p.GetCustomAttribute<MaxLengthAttribute>();
				return max != null ? "varchar(" + max.Value + ")" : "varchar";
			}
			if (t == typeof(float) || t == typeof(double))
				return "float";
			if (t == typeof(DateTime))
				return storeDateTimeAsTicks ? "bigint" : "text";
			if (t == typeof(int) || t == typeof(long) || t == typeof(bool) || t.IsEnum)
				return "integer";
			throw new NotSupportedException("No column type for " + p.DeclaringType.Name + "." + p.Name + " of type " + t.Name);
		}

		private static string quote(string name)
		{
			return "\"" + name.Replace("\"", "\"\"") + "\"";
		}
	}

	/// <summary>
	/// Reads the whole table once, on the first Count or ElementAt, so both see the same rows and
	/// ElementAt(i) gives the same object each time.
	/// </summary>
	public class TableQuery<T> where T : new()
	{
		private readonly SQLiteConnection connection;
		private List<T> rows;

		internal TableQuery(SQLiteConnection connection)
		{
			this.connection = connection;
		}

		public int Count()
		{
			return load().Count;
		}

		public T ElementAt(int index)
		{
			return load()[index];
		}

		private List<T> load()
		{
			if (rows == null)
				rows = connection.LoadAll<T>();
			return rows;
		}
	}

	public class SQLiteCommand
	{
		private readonly SQLiteConnection connection;
		private readonly string commandText;

		internal SQLiteCommand(SQLiteConnection connection, string commandText)
		{
			this.connection = connection;
			this.commandText = commandText;
		}

		/// <summary>
		/// Runs on the command's connection, so "SELECT last_insert_rowid();" sees that connection's
		/// last insert. A NULL result gives default(T).
		/// </summary>
		public T ExecuteScalar<T>()
		{
			return connection.ExecuteScalar<T>(commandText);
		}
	}

	/// <summary>
	/// The columns of a class: public read-write instance properties, in declaration order.
	/// </summary>
	internal class TableMapping
	{
		private static readonly Dictionary<Type, TableMapping> mappings = new Dictionary<Type, TableMapping>();

		public string TableName;
		public List<PropertyInfo> Columns = new List<PropertyInfo>();
		public PropertyInfo PrimaryKey;
		public bool AutoIncrement;

		public static TableMapping Get(Type type)
		{
			lock (mappings)
			{
				TableMapping map;
				if (!mappings.TryGetValue(type, out map))
				{
					map = new TableMapping { TableName = type.Name };
					foreach (PropertyInfo p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
					{
						if (p.GetGetMethod() == null || p.GetSetMethod() == null || p.GetIndexParameters().Length > 0)
							continue;
						map.Columns.Add(p);
						if (map.PrimaryKey == null && p.IsDefined(typeof(PrimaryKeyAttribute)))
						{
							map.PrimaryKey = p;
							map.AutoIncrement = p.IsDefined(typeof(AutoIncrementAttribute));
						}
					}
					mappings.Add(type, map);
				}
				return map;
			}
		}

		public static TableMapping GetWithKey(Type type)
		{
			TableMapping map = Get(type);
			if (map.PrimaryKey == null)
				throw new NotSupportedException("Table " + map.TableName + " has no primary key");
			return map;
		}
	}
}
