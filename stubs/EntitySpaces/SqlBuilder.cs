// Stand-in for the EntitySpaces ORM (not served by any registry): renders dynamic queries and entity saves as SQLite SQL.
// Written from the project's callers only. Values always travel as parameters.

using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using EntitySpaces.DynamicQuery;

namespace EntitySpaces.Interfaces
{
	internal class esSqlBuilder
	{
		internal readonly List<KeyValuePair<string, object>> Parameters = new List<KeyValuePair<string, object>>();
		private readonly Dictionary<string, Type> resultTypes = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
		private readonly string metadataKey;

		private static readonly Regex TopPrefix = new Regex(@"^\s*top\s+(\d+)\s+", RegexOptions.IgnoreCase);

		/// <summary>
		/// The connection's provider is never consulted, so every query comes out as SQLite SQL,
		/// whatever database EntitySpaces would target for this connection.
		/// </summary>
		internal esSqlBuilder(string connectionName)
		{
			esConnectionElement element = esDb.Resolve(connectionName);
			metadataKey = string.IsNullOrEmpty(element.ProviderMetadataKey) ? "esDefault" : element.ProviderMetadataKey;
		}

		/// <summary>Type of a result column, as the metadata or the select item gives it (null when unknown).</summary>
		internal Type ResultType(string columnName)
		{
			Type t;
			return resultTypes.TryGetValue(columnName, out t) ? t : null;
		}

		internal static Type TypeOf(esSystemType type)
		{
			switch (type)
			{
				case esSystemType.Boolean: return typeof(bool);
				case esSystemType.ByteArray: return typeof(byte[]);
				case esSystemType.DateTime: return typeof(DateTime);
				case esSystemType.Decimal: return typeof(decimal);
				case esSystemType.Double: return typeof(double);
				case esSystemType.Guid: return typeof(Guid);
				case esSystemType.Int16: return typeof(short);
				case esSystemType.Int32: return typeof(int);
				case esSystemType.Int64: return typeof(long);
				case esSystemType.String: return typeof(string);
				default: return null;
			}
		}

		internal static string Quote(string name)
		{
			return "[" + name.Replace("]", "]]") + "]";
		}

		private string Param(object value)
		{
			string name = "@p" + Parameters.Count.ToString(CultureInfo.InvariantCulture);
			Parameters.Add(new KeyValuePair<string, object>(name, value));
			return name;
		}

		internal esProviderSpecificMetadata ProviderMetadata(IMetadata meta)
		{
			if (meta == null)
				throw new InvalidOperationException("EntitySpaces: the object has no metadata");
			return meta.GetProviderMetadata(metadataKey);
		}

		private string Table(esDynamicQuerySerializable query)
		{
			return ProviderMetadata(query.QueryMeta).Source;
		}

		private string Qualifier(esDynamicQuerySerializable query)
		{
			return Quote(string.IsNullOrEmpty(query.es.JoinAlias) ? Table(query) : query.es.JoinAlias);
		}

		private string From(esDynamicQuerySerializable query)
		{
			string from = Quote(Table(query));
			return string.IsNullOrEmpty(query.es.JoinAlias) ? from : from + " " + Quote(query.es.JoinAlias);
		}

		private string Column(esQueryItem item)
		{
			string column = Qualifier(item.Query) + "." + Quote(item.ColumnName);
			return item.Aggregate != null ? item.Aggregate + "(" + column + ")" : column;
		}

		private void AddResultType(string name, Type type)
		{
			if (name != null && type != null && !resultTypes.ContainsKey(name))
				resultTypes.Add(name, type);
		}

		private void AddResultTypes(IMetadata meta)
		{
			if (meta == null)
				return;
			foreach (esColumnMetadata column in meta.Columns)
				AddResultType(column.Name, column.Type);
		}

		#region SELECT

		/// <summary>SELECT for a query; countAll gives SELECT COUNT(*); top marks the outermost query (its column types are kept).</summary>
		internal string Select(esDynamicQuerySerializable query, bool countAll, bool top)
		{
			int? limit = null;
			bool distinct = query.es.Distinct;
			string columns = SelectList(query, top, ref distinct, ref limit);

			var body = new StringBuilder();
			body.Append(" FROM ").Append(From(query));
			AppendJoins(body, query);
			if (query.manualJoins != null)
			{
				foreach (string join in query.manualJoins)
					body.Append(' ').Append(join);
			}
			string where = Where(query);
			if (where.Length > 0)
				body.Append(" WHERE ").Append(where);
			if (query.groupBys != null && query.groupBys.Count > 0)
			{
				var groups = new List<string>();
				foreach (object item in Flatten(query.groupBys))
					groups.Add(item is esQueryItem ? Column((esQueryItem)item) : Raw(Convert.ToString(item, CultureInfo.InvariantCulture)));
				body.Append(" GROUP BY ").Append(string.Join(", ", groups));
			}

			if (countAll)
			{
				if (distinct || (query.groupBys != null && query.groupBys.Count > 0))
					return "SELECT COUNT(*) FROM (SELECT " + (distinct ? "DISTINCT " : "") + columns + body + ") AS [countAll]";
				return "SELECT COUNT(*)" + body;
			}

			var sql = new StringBuilder("SELECT ");
			if (distinct)
				sql.Append("DISTINCT ");
			sql.Append(columns).Append(body);
			if (query.orderBys != null && query.orderBys.Count > 0)
			{
				var orders = new List<string>();
				foreach (esOrderByItem order in query.orderBys)
					orders.Add(OrderBy(query, order));
				sql.Append(" ORDER BY ").Append(string.Join(", ", orders));
			}
			int? pageSize = query.es.PageSize;
			if (pageSize.HasValue && pageSize.Value > 0)
			{
				sql.Append(" LIMIT ").Append(pageSize.Value.ToString(CultureInfo.InvariantCulture));
				int page = query.es.PageNumber ?? 1;
				if (page > 1)
					sql.Append(" OFFSET ").Append(((long)(page - 1) * pageSize.Value).ToString(CultureInfo.InvariantCulture));
			}
			else if (limit.HasValue)
			{
				sql.Append(" LIMIT ").Append(limit.Value.ToString(CultureInfo.InvariantCulture));
			}
			return sql.ToString();
		}

		private string SelectList(esDynamicQuerySerializable query, bool top, ref bool distinct, ref int? limit)
		{
			var items = new List<object>();
			if (query.selectAll)
				items.Add(query);
			if (query.selects != null)
				items.AddRange(Flatten(query.selects));

			var columns = new List<string>();
			var starred = new HashSet<esDynamicQuerySerializable>();
			foreach (object item in items)
			{
				if (item is esDynamicQuerySerializable)
				{
					var other = (esDynamicQuerySerializable)item;
					if (!starred.Add(other))
						continue;
					columns.Add(Qualifier(other) + ".*");
					if (top)
						AddResultTypes(other.QueryMeta);
				}
				else if (item is esQueryItem)
				{
					var column = (esQueryItem)item;
					string name = column.Alias ?? column.ColumnName;
					string text = Column(column);
					if (column.Alias != null || column.Aggregate != null)
						text += " AS " + Quote(name);
					if (column.IsDistinct)
						distinct = true;
					columns.Add(text);
					if (top)
						AddResultType(name, column.ValueType);
				}
				else if (item != null)
				{
					string text = Convert.ToString(item, CultureInfo.InvariantCulture);
					bool raw = IsRaw(text);
					text = Raw(text);
					// T-SQL "TOP n" at the head of a raw select becomes a LIMIT.
					Match m = raw ? TopPrefix.Match(text) : Match.Empty;
					if (m.Success)
					{
						limit = int.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture);
						text = text.Substring(m.Length);
					}
					columns.Add(text);
				}
			}

			// No select list: every column of the query and its joins, as the project's export field
			// mappings expect (a joined table's repeated names read as Suburb1, Suburb2, see Data.Fill).
			if (columns.Count == 0)
				columns.Add("*");
			if (top)
				AddResultTypes(query.QueryMeta);
			return string.Join(", ", columns);
		}

		private void AppendJoins(StringBuilder sql, esDynamicQuerySerializable query)
		{
			if (query.joins == null)
				return;
			foreach (esJoinItem join in query.joins)
			{
				sql.Append(' ').Append(join.JoinType).Append(" JOIN ").Append(From(join.Query)).Append(" ON ");
				string on = Conditions(join.Conditions, "AND");
				sql.Append(on.Length > 0 ? on : "1 = 1");
				AppendJoins(sql, join.Query);
			}
		}

		private string OrderBy(esDynamicQuerySerializable query, esOrderByItem order)
		{
			string text;
			if (!ReferenceEquals(order.Item, null))
			{
				text = order.Item.Alias != null ? Quote(order.Item.Alias) : Column(order.Item);
			}
			else
			{
				IMetadata meta = query.QueryMeta;
				esColumnMetadata column = meta != null ? meta.Columns.FindByColumnName(order.ColumnName) : null;
				text = column != null ? Qualifier(query) + "." + Quote(column.Name) : Quote(order.ColumnName);
			}
			if (order.Direction == esOrderByDirection.Descending)
				return text + " DESC";
			if (order.Direction == esOrderByDirection.Ascending)
				return text + " ASC";
			return text;
		}

		#endregion

		#region WHERE

		/// <summary>The WHERE text of a query: its own conditions, standalone And/Or groups and the conditions of joined queries.</summary>
		private string Where(esDynamicQuerySerializable query)
		{
			var parts = new List<object>();
			CollectWhere(query, parts);
			return Conditions(parts, "AND");
		}

		private static void CollectWhere(esDynamicQuerySerializable query, List<object> parts)
		{
			if (query.wheres != null)
				parts.AddRange(query.wheres);
			if (query.standalone != null)
			{
				foreach (esComparison group in query.standalone)
				{
					if (!group.Consumed)
						parts.Add(group);
				}
			}
			if (query.joins != null)
			{
				foreach (esJoinItem join in query.joins)
					CollectWhere(join.Query, parts);
			}
		}

		private string Conditions(IEnumerable<object> items, string conjunction)
		{
			var parts = new List<string>();
			foreach (object item in Flatten(items))
			{
				string text = Condition(item);
				if (text.Length > 0)
					parts.Add(text);
			}
			if (parts.Count == 1)
				return parts[0];
			return parts.Count == 0 ? "" : "(" + string.Join(" " + conjunction + " ", parts) + ")";
		}

		private string Condition(object item)
		{
			if (item == null)
				return "";
			var comparison = item as esComparison;
			if (comparison == null)
				return "(" + Raw(Convert.ToString(item, CultureInfo.InvariantCulture)) + ")";

			if (comparison.Parts != null)
				return Conditions(comparison.Parts, comparison.Conjunction);

			string column = Column(comparison.Item);
			string op = comparison.Operator;
			if (op == "IS NULL" || op == "IS NOT NULL")
				return column + " " + op;
			if (op == "IN" || op == "NOT IN")
				return In(column, op, comparison.Values);

			object value = comparison.Value;
			if (value == null || value is DBNull)
			{
				if (op == "=")
					return column + " IS NULL";
				if (op == "<>")
					return column + " IS NOT NULL";
				return column + " " + op + " NULL";
			}
			if (value is esQueryItem)
				return column + " " + op + " " + Column((esQueryItem)value);
			if (value is esDynamicQuerySerializable)
				return column + " " + op + " (" + Select((esDynamicQuerySerializable)value, false, false) + ")";
			return column + " " + op + " " + Param(value);
		}

		private string In(string column, string op, object[] values)
		{
			var names = new List<string>();
			foreach (object value in Flatten(values))
			{
				if (value is esDynamicQuerySerializable)
					return column + " " + op + " (" + Select((esDynamicQuerySerializable)value, false, false) + ")";
				names.Add(Param(value));
			}
			if (names.Count == 0)
				return op == "IN" ? "1 = 0" : "1 = 1";
			return column + " " + op + " (" + string.Join(", ", names) + ")";
		}

		#endregion

		/// <summary>Arrays and lists of values are taken apart (a long[] arrives as one params argument); strings are not.</summary>
		private static IEnumerable<object> Flatten(IEnumerable items)
		{
			if (items == null)
				yield break;
			foreach (object item in items)
			{
				if (item is IEnumerable && !(item is string) && !(item is byte[]))
				{
					foreach (object inner in Flatten((IEnumerable)item))
						yield return inner;
				}
				else
				{
					yield return item;
				}
			}
		}

		private static bool IsRaw(string text)
		{
			return text.Length >= 2 && text[0] == '<' && text[text.Length - 1] == '>';
		}

		/// <summary>"&lt;sql&gt;" without its brackets; other text as it is.</summary>
		private static string Raw(string text)
		{
			return IsRaw(text) ? text.Substring(1, text.Length - 2) : text;
		}

		#region INSERT / UPDATE / DELETE

		internal string Insert(string table, IList<KeyValuePair<string, object>> values)
		{
			if (values.Count == 0)
				return "INSERT INTO " + Quote(table) + " DEFAULT VALUES";
			var columns = new List<string>();
			var names = new List<string>();
			foreach (KeyValuePair<string, object> value in values)
			{
				columns.Add(Quote(value.Key));
				names.Add(Param(value.Value));
			}
			return "INSERT INTO " + Quote(table) + " (" + string.Join(", ", columns) + ") VALUES (" + string.Join(", ", names) + ")";
		}

		internal string Update(string table, IList<KeyValuePair<string, object>> values, IList<KeyValuePair<string, object>> keys)
		{
			var sets = new List<string>();
			foreach (KeyValuePair<string, object> value in values)
				sets.Add(Quote(value.Key) + " = " + Param(value.Value));
			return "UPDATE " + Quote(table) + " SET " + string.Join(", ", sets) + " WHERE " + KeyCondition(keys);
		}

		internal string Delete(string table, IList<KeyValuePair<string, object>> keys)
		{
			return "DELETE FROM " + Quote(table) + " WHERE " + KeyCondition(keys);
		}

		private string KeyCondition(IList<KeyValuePair<string, object>> keys)
		{
			if (keys.Count == 0)
				throw new InvalidOperationException("EntitySpaces: the table has no primary key");
			var parts = new List<string>();
			foreach (KeyValuePair<string, object> key in keys)
				parts.Add(key.Value == null ? Quote(key.Key) + " IS NULL" : Quote(key.Key) + " = " + Param(key.Value));
			return string.Join(" AND ", parts);
		}

		#endregion
	}
}
