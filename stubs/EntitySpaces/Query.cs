// Stand-in for the EntitySpaces ORM (not served by any registry): the dynamic query API, rendered as SQLite SQL.
// Written from the project's callers only. Values always travel as parameters.

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace EntitySpaces.Interfaces
{
	[Serializable]
	public class esQueryData
	{
		/// <summary>SQL text of the last command this query (or its entity or collection) ran.</summary>
		public string LastQuery { get; internal set; }
		public int? PageSize { get; set; }
		/// <summary>1-based.</summary>
		public int? PageNumber { get; set; }
		/// <summary>ExecuteScalar returns the row count (Int32).</summary>
		public bool CountAll { get; set; }
		public string JoinAlias { get; set; }
		/// <summary>A SQL Server table hint; SQLite has no use for it.</summary>
		public bool WithNoLock { get; set; }
		public bool Distinct { get; set; }
	}

	[Serializable]
	public class esQueryData2 : esQueryData
	{
		private esIConnection connection = new esConnection();

		public esIConnection Connection
		{
			get { return connection; }
			set { connection = value; }
		}

		/// <summary>True once a connection name has been given.</summary>
		public bool HasConnection
		{
			get { return connection != null && !string.IsNullOrEmpty(connection.Name); }
		}
	}

	[Serializable]
	public abstract class esDynamicQuery : esDynamicQuerySerializable
	{
		public delegate bool QueryLoadedDelegate(DataTable table);

		[NonSerialized]
		private QueryLoadedDelegate onLoadDelegate;

		/// <summary>Receives the loaded rows; the entity or collection it belongs to also keeps this query for its Save.</summary>
		public QueryLoadedDelegate OnLoadDelegate
		{
			get { return onLoadDelegate; }
			set
			{
				onLoadDelegate = value;
				if (value == null)
					return;
				object target = value.GetInvocationList()[value.GetInvocationList().Length - 1].Target;
				if (target is esEntity)
					((esEntity)target).boundQuery = this;
				else if (target is esEntityCollectionBase)
					((esEntityCollectionBase)target).boundQuery = this;
			}
		}

		public esQueryData2 es2
		{
			get { return data; }
		}

		protected virtual IMetadata Meta
		{
			get { return null; }
		}

		internal override IMetadata QueryMeta
		{
			get { return this.Meta; }
		}

		protected virtual string GetQueryName()
		{
			return null;
		}

		private string ConnectionName
		{
			get { return es2.Connection != null ? es2.Connection.Name : null; }
		}

		/// <summary>Runs the SELECT and hands the rows to OnLoadDelegate; then fills the prefetched child collections.</summary>
		public bool Load()
		{
			var builder = new esSqlBuilder(ConnectionName);
			string sql = builder.Select(this, false, true);
			data.LastQuery = sql;
			DataTable table = esDb.Fill(ConnectionName, sql, builder.Parameters, builder.ResultType);

			bool found = table.Rows.Count > 0;
			QueryLoadedDelegate loaded = this.OnLoadDelegate;
			if (loaded != null)
				found = loaded(table);

			if (prefetches != null && loaded != null)
			{
				var collection = loaded.Target as esEntityCollectionBase;
				if (collection != null)
				{
					foreach (PrefetchEntry entry in prefetches)
						collection.AttachPrefetch(entry.Maps, entry.Query);
				}
			}
			return found;
		}

		/// <summary>With es.CountAll the row count as Int32, else the first column of the first row (null when none).</summary>
		public object ExecuteScalar()
		{
			var builder = new esSqlBuilder(ConnectionName);
			string sql = builder.Select(this, es.CountAll, true);
			data.LastQuery = sql;
			if (es.CountAll)
				return Convert.ToInt32(esDb.Scalar(ConnectionName, sql, builder.Parameters));

			DataTable table = esDb.Fill(ConnectionName, sql, builder.Parameters, builder.ResultType);
			if (table.Rows.Count == 0 || table.Columns.Count == 0)
				return null;
			object value = table.Rows[0][0];
			return value is DBNull ? null : value;
		}

		/// <summary>
		/// Builds the child query the maps lead to (the first map is the link from this query's table), to be loaded with
		/// this query and attached to the loaded parents. The caller adds the child query's filters itself.
		/// </summary>
		public T Prefetch<T>(params esPrefetchMap[] maps) where T : esDynamicQuery
		{
			var parameters = new esPrefetchParameters();
			for (int i = maps.Length - 1; i >= 0; i--)
				maps[i].PrefetchDelegate(parameters);

			if (prefetches == null)
				prefetches = new List<PrefetchEntry>();
			prefetches.Add(new PrefetchEntry { Maps = maps, Query = parameters.Root });
			prefetches.Sort((a, b) => a.Maps.Length.CompareTo(b.Maps.Length));
			return (T)parameters.Root;
		}

		/// <summary>The query of type T joined into this one (directly or further down the joins).</summary>
		public T GetQuery<T>() where T : esDynamicQuery
		{
			return FindJoined<T>(this);
		}

		private static T FindJoined<T>(esDynamicQuerySerializable query) where T : esDynamicQuery
		{
			if (query.joins == null)
				return null;
			foreach (esJoinItem join in query.joins)
			{
				if (join.Query is T)
					return (T)join.Query;
			}
			foreach (esJoinItem join in query.joins)
			{
				T found = FindJoined<T>(join.Query);
				if (found != null)
					return found;
			}
			return null;
		}

		[Serializable]
		private class PrefetchEntry
		{
			public esPrefetchMap[] Maps;
			public esDynamicQuery Query;
		}

		[NonSerialized]
		private List<PrefetchEntry> prefetches;
	}
}

namespace EntitySpaces.DynamicQuery
{
	public enum esSystemType
	{
		Boolean, ByteArray, DateTime, Decimal, Double, Guid, Int16, Int32, Int64, String,
		// Other names the generated code uses for the same types.
		Long = Int64, Int = Int32, Short = Int16
	}

	public enum esQueryType { StoredProcedure, Text, SQL }

	public enum esOrderByDirection { Unassigned, Ascending, Descending }

	public class esOrderByItem
	{
		internal esQueryItem Item;
		internal string ColumnName;
		internal esOrderByDirection Direction;
	}

	/// <summary>The result of a join, waiting for its ON conditions.</summary>
	public class esJoinItem
	{
		internal string JoinType;
		internal esDynamicQuerySerializable Owner;
		internal esDynamicQuerySerializable Query;
		internal readonly List<object> Conditions = new List<object>();

		public esDynamicQuerySerializable On(params object[] items)
		{
			esComparison.Consume(items);
			Conditions.AddRange(items);
			return Owner;
		}
	}

	/// <summary>One condition, or an AND / OR of several.</summary>
	public class esComparison
	{
		internal string Operator;       // for a single condition: =, <>, <, <=, >, >=, LIKE, NOT LIKE, IN, NOT IN, IS NULL, IS NOT NULL
		internal esQueryItem Item;
		internal object Value;
		internal object[] Values;
		internal string Conjunction;    // AND / OR for a group
		internal List<object> Parts;
		internal bool Consumed;

		internal static esComparison Group(string conjunction, object[] parts)
		{
			Consume(parts);
			return new esComparison { Conjunction = conjunction, Parts = new List<object>(parts ?? new object[0]) };
		}

		/// <summary>Marks conditions as placed inside another one (a standalone q.And(...) adds itself to the WHERE otherwise).</summary>
		internal static void Consume(IEnumerable items)
		{
			if (items == null)
				return;
			foreach (object o in items)
			{
				if (o is esComparison)
					((esComparison)o).Consumed = true;
				else if (o is object[])
					Consume((object[])o);
			}
		}

		public static esComparison operator &(esComparison a, esComparison b)
		{
			return Group("AND", new object[] { a, b });
		}

		public static esComparison operator |(esComparison a, esComparison b)
		{
			return Group("OR", new object[] { a, b });
		}

		// Never short-circuit: && and || always combine both sides.
		public static bool operator true(esComparison a)
		{
			return false;
		}

		public static bool operator false(esComparison a)
		{
			return false;
		}
	}

	/// <summary>A column of a query, optionally aggregated and aliased.</summary>
	public class esQueryItem
	{
		internal readonly esDynamicQuerySerializable Query;
		internal readonly string ColumnName;
		internal readonly esSystemType DataType;
		internal string Alias;
		internal string Aggregate;      // SUM / COUNT
		internal bool IsDistinct;

		public esQueryItem(esDynamicQuerySerializable query, string columnName, esSystemType datatype)
		{
			this.Query = query;
			this.ColumnName = columnName;
			this.DataType = datatype;
		}

		private esComparison Compare(string op, object value)
		{
			return new esComparison { Operator = op, Item = this, Value = value };
		}

		public esComparison Equal(object value) { return Compare("=", value); }
		public esComparison NotEqual(object value) { return Compare("<>", value); }
		public esComparison GreaterThan(object value) { return Compare(">", value); }
		public esComparison GreaterThanOrEqual(object value) { return Compare(">=", value); }
		public esComparison LessThan(object value) { return Compare("<", value); }
		public esComparison LessThanOrEqual(object value) { return Compare("<=", value); }
		public esComparison Like(object value) { return Compare("LIKE", value); }
		public esComparison NotLike(object value) { return Compare("NOT LIKE", value); }
		public esComparison IsNull() { return Compare("IS NULL", null); }
		public esComparison IsNotNull() { return Compare("IS NOT NULL", null); }

		/// <summary>Values (also arrays and lists of them) or one subquery.</summary>
		public esComparison In(params object[] value)
		{
			return new esComparison { Operator = "IN", Item = this, Values = value };
		}

		public esComparison NotIn(params object[] value)
		{
			return new esComparison { Operator = "NOT IN", Item = this, Values = value };
		}

		public esOrderByItem Ascending
		{
			get { return new esOrderByItem { Item = this, Direction = esOrderByDirection.Ascending }; }
		}

		public esOrderByItem Descending
		{
			get { return new esOrderByItem { Item = this, Direction = esOrderByDirection.Descending }; }
		}

		public esQueryItem As(string alias)
		{
			this.Alias = alias;
			return this;
		}

		public esQueryItem Sum()
		{
			this.Aggregate = "SUM";
			return this;
		}

		public esQueryItem Count()
		{
			this.Aggregate = "COUNT";
			return this;
		}

		public esQueryItem Distinct()
		{
			this.IsDistinct = true;
			return this;
		}

		public static esComparison operator ==(esQueryItem item, object value) { return item.Equal(value); }
		public static esComparison operator !=(esQueryItem item, object value) { return item.NotEqual(value); }
		public static esComparison operator >(esQueryItem item, object value) { return item.GreaterThan(value); }
		public static esComparison operator <(esQueryItem item, object value) { return item.LessThan(value); }
		public static esComparison operator >=(esQueryItem item, object value) { return item.GreaterThanOrEqual(value); }
		public static esComparison operator <=(esQueryItem item, object value) { return item.LessThanOrEqual(value); }

		public override bool Equals(object o)
		{
			return ReferenceEquals(this, o);
		}

		public override int GetHashCode()
		{
			return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
		}

		/// <summary>The .NET type of the value the item yields.</summary>
		internal Type ValueType
		{
			get { return Aggregate == "COUNT" ? typeof(int) : esSqlBuilder.TypeOf(DataType); }
		}
	}

	/// <summary>The query-building part of every query.</summary>
	[Serializable]
	public class esDynamicQuerySerializable
	{
		internal readonly esQueryData2 data = new esQueryData2();

		internal List<object> wheres;
		internal List<object> selects;
		internal bool selectAll;
		internal List<esOrderByItem> orderBys;
		internal List<object> groupBys;
		internal List<esJoinItem> joins;
		internal List<string> manualJoins;
		internal List<esComparison> standalone;

		public esQueryData es
		{
			get { return data; }
		}

		internal virtual IMetadata QueryMeta
		{
			get { return null; }
		}

		/// <summary>Adds conditions (ANDed); "&lt;sql&gt;" strings go in as written.</summary>
		public esDynamicQuerySerializable Where(params object[] items)
		{
			esComparison.Consume(items);
			(wheres ?? (wheres = new List<object>())).AddRange(items ?? new object[0]);
			return this;
		}

		public esComparison Or(params object[] items)
		{
			return Remember(esComparison.Group("OR", items));
		}

		public esComparison And(params object[] items)
		{
			return Remember(esComparison.Group("AND", items));
		}

		// A group that is never placed into another condition (q.And(...) as a statement) joins the WHERE.
		private esComparison Remember(esComparison group)
		{
			(standalone ?? (standalone = new List<esComparison>())).Add(group);
			return group;
		}

		/// <summary>Columns (esQueryItem), other queries (their .SelectAll(): all their columns), "&lt;raw&gt;" or plain column names.</summary>
		public esDynamicQuerySerializable Select(params object[] items)
		{
			(selects ?? (selects = new List<object>())).AddRange(items ?? new object[0]);
			return this;
		}

		public esDynamicQuerySerializable SelectAll()
		{
			selectAll = true;
			return this;
		}

		public esDynamicQuerySerializable OrderBy(params esOrderByItem[] items)
		{
			(orderBys ?? (orderBys = new List<esOrderByItem>())).AddRange(items ?? new esOrderByItem[0]);
			return this;
		}

		public esDynamicQuerySerializable OrderBy(string columnName, esOrderByDirection direction)
		{
			if (columnName != null)
				(orderBys ?? (orderBys = new List<esOrderByItem>())).Add(new esOrderByItem { ColumnName = columnName, Direction = direction });
			return this;
		}

		public esDynamicQuerySerializable GroupBy(params object[] items)
		{
			(groupBys ?? (groupBys = new List<object>())).AddRange(items ?? new object[0]);
			return this;
		}

		public esJoinItem InnerJoin(esDynamicQuerySerializable query)
		{
			return Join("INNER", query);
		}

		public esJoinItem LeftJoin(esDynamicQuerySerializable query)
		{
			return Join("LEFT", query);
		}

		/// <summary>Appends join text as written, after the other joins.</summary>
		public esDynamicQuerySerializable ManualJoin(string joinSql)
		{
			(manualJoins ?? (manualJoins = new List<string>())).Add(joinSql);
			return this;
		}

		private esJoinItem Join(string type, esDynamicQuerySerializable query)
		{
			var join = new esJoinItem { JoinType = type, Owner = this, Query = query };
			(joins ?? (joins = new List<esJoinItem>())).Add(join);
			return join;
		}

		public static class SerializeHelper
		{
			public static string ToXml(object query)
			{
				throw new NotSupportedException("EntitySpaces: query serialisation is not supported");
			}

			public static object FromXml(string query, Type type)
			{
				throw new NotSupportedException("EntitySpaces: query serialisation is not supported");
			}
		}
	}
}
