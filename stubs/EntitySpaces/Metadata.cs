// Stand-in for the EntitySpaces ORM (not served by any registry): metadata, connection settings and parameter types.
// Written from the project's callers only; runs on SQLite through Mono.Data.Sqlite.

using System;
using System.Collections;
using System.Collections.Generic;
using EntitySpaces.DynamicQuery;

namespace EntitySpaces.Interfaces
{
	public interface esIConnection
	{
		string Name { get; set; }
		esSqlAccessType SqlAccessType { get; set; }
	}

	/// <summary>Logical connection name; resolved to a connection string when a command runs.</summary>
	[Serializable]
	public class esConnection : esIConnection
	{
		public string Name { get; set; }
		public esSqlAccessType SqlAccessType { get; set; }
	}

	public enum esDataRowState { Unchanged, Added, Deleted, Modified }
	public enum esSqlAccessType { DynamicSQL, StoredProcedure }

	[Serializable]
	public class esColumnMetadata
	{
		public esColumnMetadata(string name, int ordinal, Type type, esSystemType esType)
		{
			this.Name = name;
			this.Ordinal = ordinal;
			this.Type = type;
			this.esType = esType;
			this.PropertyName = name;
		}

		internal string Name { get; private set; }
		internal int Ordinal { get; private set; }
		internal Type Type { get; private set; }
		internal esSystemType esType { get; private set; }

		public string PropertyName { get; set; }
		public bool IsInPrimaryKey { get; set; }
		public bool IsAutoIncrement { get; set; }
		public bool IsNullable { get; set; }
		public int CharacterMaxLength { get; set; }
		public int NumericPrecision { get; set; }
		public int NumericScale { get; set; }
		public string Description { get; set; }
		public bool IsInIndex { get; set; }
	}

	/// <summary>Columns of one table in ordinal order; look-ups ignore case as SQL Server names do.</summary>
	[Serializable]
	public class esColumnMetadataCollection : IEnumerable<esColumnMetadata>
	{
		private readonly List<esColumnMetadata> list = new List<esColumnMetadata>();

		public void Add(esColumnMetadata column)
		{
			list.Add(column);
		}

		public esColumnMetadata FindByPropertyName(string propertyName)
		{
			return list.Find(c => string.Equals(c.PropertyName, propertyName, StringComparison.OrdinalIgnoreCase));
		}

		public esColumnMetadata FindByColumnName(string columnName)
		{
			return list.Find(c => string.Equals(c.Name, columnName, StringComparison.OrdinalIgnoreCase));
		}

		public IEnumerator<esColumnMetadata> GetEnumerator()
		{
			return list.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return list.GetEnumerator();
		}
	}

	[Serializable]
	public class esTypeMap
	{
		public esTypeMap(string nativeType, string systemType)
		{
			this.NativeType = nativeType;
			this.SystemType = systemType;
		}

		internal string NativeType { get; private set; }
		internal string SystemType { get; private set; }
	}

	[Serializable]
	public class esProviderSpecificMetadata
	{
		internal readonly Dictionary<string, esTypeMap> TypeMaps = new Dictionary<string, esTypeMap>(StringComparer.OrdinalIgnoreCase);

		public void AddTypeMap(string columnName, esTypeMap typeMap)
		{
			TypeMaps[columnName] = typeMap;
		}

		/// <summary>Table read by queries.</summary>
		public string Source { get; set; }
		/// <summary>Table written by INSERT, UPDATE and DELETE.</summary>
		public string Destination { get; set; }
		public string spInsert { get; set; }
		public string spUpdate { get; set; }
		public string spDelete { get; set; }
		public string spLoadAll { get; set; }
		public string spLoadByPrimaryKey { get; set; }
	}

	public interface IMetadata
	{
		esColumnMetadataCollection Columns { get; }
		Guid DataID { get; }
		bool MultiProviderMode { get; }
		esProviderSpecificMetadata GetProviderMetadata(string mapName);
	}

	/// <summary>Named parameters; only the stored-procedure load path takes them.</summary>
	[Serializable]
	public class esParameters
	{
		internal readonly List<KeyValuePair<string, object>> List = new List<KeyValuePair<string, object>>();

		public void Add(string name, object value)
		{
			List.Add(new KeyValuePair<string, object>(name, value));
		}
	}

	public delegate void esPrefetchDelegate(esPrefetchParameters data);

	/// <summary>One parent-to-children link: the delegate joins the parent query onto the child query.</summary>
	public class esPrefetchMap
	{
		public esPrefetchDelegate PrefetchDelegate { get; set; }
		/// <summary>Name of the parent's child-collection property.</summary>
		public string PropertyName { get; set; }
		/// <summary>Column of the child row holding the parent's key.</summary>
		public string MyColumnName { get; set; }
		/// <summary>Key column of the parent row.</summary>
		public string ParentColumnName { get; set; }
		public bool IsMultiPartKey { get; set; }
	}

	/// <summary>State handed through a chain of prefetch delegates.</summary>
	public class esPrefetchParameters
	{
		private int aliasCount;

		public string NextAlias()
		{
			aliasCount++;
			return "pf" + aliasCount;
		}

		/// <summary>The query the next delegate joins from.</summary>
		public esDynamicQuery You { get; set; }
		/// <summary>The child query that is finally loaded.</summary>
		public esDynamicQuery Root { get; set; }
	}

	public class esConnectionElement
	{
		public esConnectionElement(string provider, string connectionString)
		{
			this.Provider = provider;
			this.ConnectionString = connectionString;
			this.CommandTimeout = 30;
		}

		internal string Provider { get; private set; }
		internal string ConnectionString { get; private set; }

		public string Name { get; set; }
		public string ProviderClass { get; set; }
		public esSqlAccessType SqlAccessType { get; set; }
		/// <summary>Seconds; also the time a command waits for a locked database.</summary>
		public int CommandTimeout { get; set; }
		public string ProviderMetadataKey { get; set; }
		public string DatabaseVersion { get; set; }
	}

	public class esConnectionInfoSettings
	{
		private readonly List<esConnectionElement> connections = new List<esConnectionElement>();

		/// <summary>Name of the connection used when an object has no connection name.</summary>
		public string Default { get; set; }

		public List<esConnectionElement> Connections
		{
			get { return connections; }
		}

		/// <summary>The element of that name (the last one added wins), or the default one for an empty name.</summary>
		internal esConnectionElement Find(string name)
		{
			if (string.IsNullOrEmpty(name))
				name = this.Default;
			lock (connections)
			{
				for (int i = connections.Count - 1; i >= 0; i--)
				{
					if (string.Equals(connections[i].Name, name, StringComparison.OrdinalIgnoreCase))
						return connections[i];
				}
			}
			throw new InvalidOperationException("EntitySpaces: no connection named '" + name + "' is configured");
		}
	}

	public static class esConfigSettings
	{
		private static readonly esConnectionInfoSettings connectionInfo = new esConnectionInfoSettings();

		public static esConnectionInfoSettings ConnectionInfo
		{
			get { return connectionInfo; }
		}
	}

	public interface IDataProviderFactory
	{
	}

	public static class esProviderFactory
	{
		/// <summary>Must be set before any command runs.</summary>
		public static IDataProviderFactory Factory { get; set; }
	}
}

namespace EntitySpaces.Loader
{
	/// <summary>The SQLite data provider.</summary>
	public class esDataProviderFactory : EntitySpaces.Interfaces.IDataProviderFactory
	{
	}
}

namespace EntitySpaces.LoaderMT
{
	// The project names this namespace in using directives only.
	public class esLoaderMTPlaceholder
	{
	}
}

namespace EntitySpaces.Loaders
{
	// The project names this namespace in using directives only.
	public class esLoadersPlaceholder
	{
	}
}
