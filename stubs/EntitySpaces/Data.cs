// Stand-in for the EntitySpaces ORM (not served by any registry): connections, the ambient transaction and value conversion,
// on SQLite through Mono.Data.Sqlite. Written from the project's callers only.

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace EntitySpaces.Interfaces
{
	/// <summary>
	/// Ambient transaction of the current thread. Scopes nest: the outermost one commits when it and every
	/// inner scope called Complete, otherwise everything written inside rolls back.
	/// </summary>
	public class esTransactionScope : IDisposable
	{
		[ThreadStatic]
		private static esTransactionScope current;

		private readonly esTransactionScope root;
		private readonly Dictionary<string, SqliteConnection> connections;
		private bool completed;
		private bool doomed;
		private bool disposed;

		public esTransactionScope()
		{
			if (current == null)
			{
				root = this;
				connections = new Dictionary<string, SqliteConnection>(StringComparer.OrdinalIgnoreCase);
				current = this;
			}
			else
			{
				root = current;
			}
		}

		internal static esTransactionScope Current
		{
			get { return current; }
		}

		public void Complete()
		{
			completed = true;
		}

		/// <summary>The connection of this transaction to the database file of the given connection string.</summary>
		internal SqliteConnection GetConnection(esConnectionElement element)
		{
			string key = esDb.DatabaseKey(element.ConnectionString);
			SqliteConnection cn;
			if (!root.connections.TryGetValue(key, out cn))
			{
				cn = esDb.Open(element);
				try
				{
					esDb.Execute(cn, "BEGIN IMMEDIATE");
				}
				catch
				{
					cn.Dispose();
					throw;
				}
				root.connections.Add(key, cn);
			}
			return cn;
		}

		public void Dispose()
		{
			if (disposed)
				return;
			disposed = true;

			if (root != this)
			{
				if (!completed)
					root.doomed = true;
				return;
			}

			current = null;
			Exception error = null;
			foreach (SqliteConnection cn in connections.Values)
			{
				try
				{
					esDb.Execute(cn, completed && !doomed ? "COMMIT" : "ROLLBACK");
				}
				catch (Exception e)
				{
					if (error == null)
						error = e;
				}
				finally
				{
					cn.Dispose();
				}
			}
			connections.Clear();
			if (error != null)
				throw error;
		}
	}

	/// <summary>Command execution for the entities, collections and queries.</summary>
	internal static class esDb
	{
		internal const string DateTimeFormat = "yyyy-MM-dd HH:mm:ss.fffffff";

		internal static esConnectionElement Resolve(string connectionName)
		{
			if (esProviderFactory.Factory == null)
				throw new InvalidOperationException("EntitySpaces: esProviderFactory.Factory is not set");
			return esConfigSettings.ConnectionInfo.Find(connectionName);
		}

		internal static string DatabaseKey(string connectionString)
		{
			try
			{
				return new SqliteConnectionStringBuilder(connectionString).DataSource ?? connectionString;
			}
			catch (ArgumentException)
			{
				return connectionString;
			}
		}

		internal static SqliteConnection Open(esConnectionElement element)
		{
			var cn = new SqliteConnection(element.ConnectionString);
			try
			{
				cn.Open();
				// Several threads write (the audit log saves on its own thread): wait for a lock instead of failing.
				Execute(cn, "PRAGMA busy_timeout = " + (Math.Max(element.CommandTimeout, 1) * 1000).ToString(CultureInfo.InvariantCulture));
			}
			catch
			{
				cn.Dispose();
				throw;
			}
			return cn;
		}

		internal static void Execute(SqliteConnection cn, string sql)
		{
			using (var cmd = cn.CreateCommand())
			{
				cmd.CommandText = sql;
				cmd.ExecuteNonQuery();
			}
		}

		/// <summary>Runs work on the ambient transaction's connection, or on a connection of its own.</summary>
		private static T Run<T>(string connectionName, Func<SqliteConnection, esConnectionElement, T> work)
		{
			esConnectionElement element = Resolve(connectionName);
			esTransactionScope scope = esTransactionScope.Current;
			if (scope != null)
				return work(scope.GetConnection(element), element);
			using (SqliteConnection cn = Open(element))
			{
				return work(cn, element);
			}
		}

		private static SqliteCommand Command(SqliteConnection cn, esConnectionElement element, string sql, IList<KeyValuePair<string, object>> parameters)
		{
			SqliteCommand cmd = cn.CreateCommand();
			cmd.CommandText = Dialect(sql);
			cmd.CommandTimeout = element.CommandTimeout;
			if (parameters != null)
			{
				foreach (KeyValuePair<string, object> p in parameters)
				{
					string name = p.Key.StartsWith("@") || p.Key.StartsWith(":") || p.Key.StartsWith("$") ? p.Key : "@" + p.Key;
					cmd.Parameters.Add(new SqliteParameter(name, ToDb(p.Value)));
				}
			}
			return cmd;
		}

		/// <summary>
		/// Runs a SELECT into a table. Result columns get the type that columnType names for them (metadata or
		/// select-item types), else the type the provider reports.
		/// </summary>
		internal static DataTable Fill(string connectionName, string sql, IList<KeyValuePair<string, object>> parameters, Func<string, Type> columnType)
		{
			return Run(connectionName, (cn, element) =>
			{
				using (SqliteCommand cmd = Command(cn, element, sql, parameters))
				using (SqliteDataReader reader = cmd.ExecuteReader())
				{
					var table = new DataTable();
					table.Locale = CultureInfo.InvariantCulture;
					var ordinals = new List<int>();
					for (int i = 0; i < reader.FieldCount; i++)
					{
						string name = reader.GetName(i);
						// A name that comes again (t1.*, t2.*) is numbered: Suburb, Suburb1, Suburb2.
						if (table.Columns.Contains(name))
						{
							int n = 1;
							while (table.Columns.Contains(name + n))
								n++;
							name += n;
						}
						Type type = columnType != null ? columnType(name) : null;
						if (type == null)
						{
							try { type = reader.GetFieldType(i); }
							catch (Exception) { type = null; }
						}
						table.Columns.Add(name, type ?? typeof(object));
						ordinals.Add(i);
					}
					while (reader.Read())
					{
						var values = new object[ordinals.Count];
						for (int c = 0; c < ordinals.Count; c++)
						{
							values[c] = ConvertTo(GetValue(reader, ordinals[c]), table.Columns[c].DataType) ?? DBNull.Value;
						}
						table.Rows.Add(values);
					}
					table.AcceptChanges();
					return table;
				}
			});
		}

		private static object GetValue(SqliteDataReader reader, int ordinal)
		{
			try
			{
				return reader.GetValue(ordinal);
			}
			catch (Exception)
			{
				// A text value the provider can not read as the declared type (e.g. a date in another format).
				try { return reader.GetString(ordinal); }
				catch (Exception) { return null; }
			}
		}

		internal static object Scalar(string connectionName, string sql, IList<KeyValuePair<string, object>> parameters)
		{
			return Run(connectionName, (cn, element) =>
			{
				using (SqliteCommand cmd = Command(cn, element, sql, parameters))
				{
					return cmd.ExecuteScalar();
				}
			});
		}

		/// <summary>Runs one statement; with readIdentity the row id of the inserted row is returned.</summary>
		internal static long NonQuery(string connectionName, string sql, IList<KeyValuePair<string, object>> parameters, bool readIdentity)
		{
			return Run(connectionName, (cn, element) =>
			{
				using (SqliteCommand cmd = Command(cn, element, sql, parameters))
				{
					int count = cmd.ExecuteNonQuery();
					if (!readIdentity)
						return (long)count;
				}
				using (SqliteCommand cmd = Command(cn, element, "SELECT last_insert_rowid()", null))
				{
					return Convert.ToInt64(cmd.ExecuteScalar(), CultureInfo.InvariantCulture);
				}
			});
		}

		private static readonly Regex NoLockHint = new Regex(@"\s+with\s*\(\s*nolock\s*\)", RegexOptions.IgnoreCase);
		private static readonly Regex DateLiteral = new Regex(@"'(\d{1,2} [A-Za-z]{3} \d{4}(?: \d{1,2}:\d{2}:\d{2})?)'");
		private static readonly string[] DateLiteralForms = { "d MMM yyyy", "d MMM yyyy H:mm:ss" };

		/// <summary>
		/// T-SQL that the project writes itself (raw queries, "&lt;...&gt;" fragments, manual joins) as SQLite runs it:
		/// table hints "with (NOLOCK)" go, and a quoted date as SQL Server reads it ('05 Mar 2024', '05 Mar 2024 13:45:00')
		/// becomes the date text this stand-in stores, so it compares with date columns as a date.
		/// </summary>
		internal static string Dialect(string sql)
		{
			if (sql == null || sql.IndexOf('\'') < 0 && sql.IndexOf("nolock", StringComparison.OrdinalIgnoreCase) < 0)
				return sql;
			sql = NoLockHint.Replace(sql, "");
			return DateLiteral.Replace(sql, m =>
			{
				DateTime date;
				return DateTime.TryParseExact(m.Groups[1].Value, DateLiteralForms, CultureInfo.InvariantCulture, DateTimeStyles.None, out date)
					? "'" + date.ToString(DateTimeFormat, CultureInfo.InvariantCulture) + "'" : m.Value;
			});
		}

		/// <summary>A .NET value as SQLite stores it: integers, reals, text (dates, guids) or blobs.</summary>
		internal static object ToDb(object value)
		{
			if (value == null || value is DBNull)
				return DBNull.Value;
			if (value is string || value is byte[] || value is long || value is double)
				return value;
			if (value is bool)
				return (bool)value ? 1L : 0L;
			if (value is DateTime)
				return ((DateTime)value).ToString(DateTimeFormat, CultureInfo.InvariantCulture);
			if (value is DateTimeOffset)
				return ((DateTimeOffset)value).UtcDateTime.ToString(DateTimeFormat, CultureInfo.InvariantCulture);
			if (value is Guid)
				return ((Guid)value).ToString();
			if (value is Enum)
				return Convert.ToInt64(value, CultureInfo.InvariantCulture);
			if (value is decimal || value is float)
				return Convert.ToDouble(value, CultureInfo.InvariantCulture);
			if (value is int || value is short || value is byte || value is sbyte || value is uint || value is ushort || value is ulong)
				return Convert.ToInt64(value, CultureInfo.InvariantCulture);
			if (value is char || value is TimeSpan)
				return value.ToString();
			return Convert.ToString(value, CultureInfo.InvariantCulture);
		}

		/// <summary>A stored value as the given type; null for NULL; the value unchanged when it does not convert.</summary>
		internal static object ConvertTo(object value, Type type)
		{
			if (value == null || value is DBNull)
				return null;
			if (type == null || type == typeof(object))
				return value;
			type = Nullable.GetUnderlyingType(type) ?? type;
			if (type.IsInstanceOfType(value))
				return value;
			try
			{
				string s = value as string;
				if (type == typeof(string))
				{
					if (value is DateTime)
						return ((DateTime)value).ToString(DateTimeFormat, CultureInfo.InvariantCulture);
					if (value is byte[])
						return value;
					return Convert.ToString(value, CultureInfo.InvariantCulture);
				}
				if (type == typeof(DateTime))
					return s != null ? DateTime.Parse(s, CultureInfo.InvariantCulture, DateTimeStyles.None) : Convert.ToDateTime(value, CultureInfo.InvariantCulture);
				if (type == typeof(Guid))
				{
					if (s != null)
						return Guid.Parse(s);
					if (value is byte[] && ((byte[])value).Length == 16)
						return new Guid((byte[])value);
					return value;
				}
				if (type == typeof(bool))
				{
					if (s != null)
						return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase);
					return Convert.ToDouble(value, CultureInfo.InvariantCulture) != 0;
				}
				if (type.IsEnum)
					return Enum.ToObject(type, Convert.ToInt64(value, CultureInfo.InvariantCulture));
				if (type == typeof(byte[]))
					return value;
				if (value is IConvertible)
					return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
			}
			catch (FormatException) { }
			catch (InvalidCastException) { }
			catch (OverflowException) { }
			return value;
		}

		/// <summary>Equality of two stored values (byte arrays by content).</summary>
		internal static bool SameValue(object a, object b)
		{
			if (a is DBNull) a = null;
			if (b is DBNull) b = null;
			if (a == null || b == null)
				return a == null && b == null;
			byte[] x = a as byte[], y = b as byte[];
			if (x != null && y != null)
			{
				if (x.Length != y.Length)
					return false;
				for (int i = 0; i < x.Length; i++)
					if (x[i] != y[i])
						return false;
				return true;
			}
			return a.Equals(b);
		}

		/// <summary>A key value in a form that matches across numeric types (used to attach prefetched rows).</summary>
		internal static string KeyOf(object value)
		{
			if (value == null || value is DBNull)
				return null;
			if (value is long || value is int || value is short || value is byte || value is decimal || value is double)
				return Convert.ToDecimal(value, CultureInfo.InvariantCulture).ToString("G29", CultureInfo.InvariantCulture);
			return Convert.ToString(ConvertTo(value, typeof(string)), CultureInfo.InvariantCulture).ToUpperInvariant();
		}
	}
}
