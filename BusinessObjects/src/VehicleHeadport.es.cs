/*
 * Provides EntitySpaces data access for the VehicleHeadport table through three types: a
 * collection base that loads and pages rows, a query base that builds filters and counts rows, and
 * a metadata class that describes the five columns and the stored procedures. Each connection name
 * is chosen by SessionData.Instance.GetSqlConnName. A collection starts on SQL1 and a query starts
 * on SQL1RO, and ForceDataBaseGroup resolves the name again with a group number. Load takes the
 * group from the query and, when it is positive, passes it on to each loaded entity. Loads and
 * counts are timed and reported to VehicleHeadport.LogDatabasePerformance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using DataAccess;
using BusinessObjects;

namespace BusinessObjects
{
#region VehicleHeadportCollection

[Serializable]
abstract public class esVehicleHeadportCollection : esEntityCollection<VehicleHeadport>
{
	#region Protected Override Members
	
	/// <summary>
	/// Group number passed to GetSqlConnName. It is 0 until ForceDataBaseGroup or Load changes it.
	/// </summary>
	internal int forceDatabaseGroup = 0;

	private VehicleHeadportQuery query;

	public esVehicleHeadportCollection()
	{
		// When the constructor runs the group is still 0, so a new collection always resolves SQL1
		// with group 0.
		this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "VehicleHeadport", "Constructor");
	}

	public void ForceDataBaseGroup(int databaseGroupEnumVal)
	{
		forceDatabaseGroup = databaseGroupEnumVal;
		this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "VehicleHeadport", "ForceDataBaseGroup");
	}

	protected override IMetadata Meta
	{
		get
		{
			return	VehicleHeadportMetadata.Meta();
		}
	}
		
	protected override string GetCollectionName()
	{
		return "VehicleHeadportCollection";
	}
	#endregion
	
	#region LoadPage Helpers
	/// <summary>
	/// Each call builds a new query instead of using Query. When no order items are given, the page
	/// is requested without an OrderBy.
	/// </summary>
	public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
	{
		VehicleHeadportQuery query = new VehicleHeadportQuery();
		query.es.PageSize = pageSize;
		query.es.PageNumber = pageNumber;
		if (orderByItem.Length > 0)
		{
			query.OrderBy(orderByItem);
		}
		return this.Load(query);
	}

	public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
	{
		VehicleHeadportQuery query = new VehicleHeadportQuery();
		query.es.PageSize = pageSize;
		query.es.PageNumber = pageNumber;
		// Only an empty string skips ordering. Any other name, together with its direction, goes
		// to OrderBy.
		if (columnName != string.Empty)
		{
			query.OrderBy(columnName, direction);
		}
		return this.Load(query);
	}
	#endregion
	
	#region Aggregate
	public virtual int GetRecordCount()
	{
		DateTime dtStart = DateTime.UtcNow;
		// The count runs on its own query with the collection's group, so it ignores any filters
		// set on Query. The scalar result is cast to int.
		VehicleHeadportQuery countAggregate = new VehicleHeadportQuery();
		countAggregate.ForceDataBaseGroup(forceDatabaseGroup);
		countAggregate.es.CountAll = true;
		int count = (int)countAggregate.ExecuteScalar();
		DateTime dtStop = DateTime.UtcNow;

		VehicleHeadport.LogDatabasePerformance(dtStart, dtStop, QueryTypes.RecordCount, count, Query.es.LastQuery);
		return count;
	}
	#endregion
	
	#region Dynamic Source

	[BrowsableAttribute( false )]
	public VehicleHeadportQuery Query
	{
		get
		{
			// Creates and hooks up the query on first use, so filters can be added to Query before
			// Load is called.
			if (query == null)
			{
				query = new VehicleHeadportQuery();
				InitQuery(query);
			}
			return query;
		}
	}
	
	/// <summary>
	/// Replaces the stored query, so Query returns this one afterwards. The collection also takes
	/// the query's group, even when that group is 0.
	/// </summary>
	public bool Load(VehicleHeadportQuery query)
	{
		DateTime dtStart = DateTime.UtcNow;
		this.query = query;
		forceDatabaseGroup = this.query.forceDatabaseGroup;
		// Hooking up before loading makes the results come back through OnQueryLoaded. It also
		// gives the query the collection's connection if the query has none.
		InitQuery(this.query);
		bool retval = Query.Load();
		DateTime dtStop = DateTime.UtcNow;
		
		VehicleHeadport.LogDatabasePerformance(dtStart, dtStop, QueryTypes.Load, this.Count, Query.es.LastQuery);

		// Entities keep their default connection unless the group is positive. For example, with
		// group 2 every loaded entity gets ForceDataBaseGroup(2).
		if (forceDatabaseGroup > 0)
		{
			foreach (VehicleHeadport entity in this)
			{
				entity.ForceDataBaseGroup(forceDatabaseGroup);
			}
		}

		return retval;
	}
	
	protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
	{
		if (query == null)
		{
			query = new VehicleHeadportQuery();
			InitQuery(query);
		}
		return query;
	}
	
	protected void InitQuery(VehicleHeadportQuery query)
	{
		query.OnLoadDelegate = this.OnQueryLoaded;
		// A connection the query already has is kept, such as one set by ReadWriteDb or
		// ForceDataBaseGroup on the query.
		if (!query.es2.HasConnection)
		{
			query.es2.Connection = ((IEntityCollection)this).Connection;
		}
	}

	protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
	{
		// The cast gives null for any other query type, and InitQuery would then throw when it
		// sets OnLoadDelegate.
		InitQuery(query as VehicleHeadportQuery);
	}
	#endregion
}
#endregion

#region VehicleHeadportQuery

[Serializable]
abstract public class esVehicleHeadportQuery : esDynamicQuery
{
	#region Public Override Members

	/// <summary>
	/// Group number used by this query's connection-name calls. It stays 0 until ForceDataBaseGroup
	/// is called.
	/// </summary>
	internal int forceDatabaseGroup = 0;

	public esVehicleHeadportQuery()
	{
		// Queries start on the read-only SQL1RO name with group 0.
		this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, forceDatabaseGroup, "VehicleHeadport", "Constructor");
	}

	/// <summary>
	/// Switches to SQL1 and keeps the current group.
	/// </summary>
	public void ReadWriteDb()
	{
		this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "VehicleHeadport", "ReadWriteDb");
	}

	/// <summary>
	/// Switches to SQL1RO_Force and keeps the current group.
	/// </summary>
	public void ReadOnlyForceDb()
	{
		this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup, "VehicleHeadport", "ReadOnlyForceDb");
	}

	/// <summary>
	/// Stores the group and also switches to SQL1. Calling it after ReadOnlyForceDb therefore
	/// replaces the read-only name.
	/// </summary>
	public void ForceDataBaseGroup(int databaseGroupEnumVal)
	{
		forceDatabaseGroup = databaseGroupEnumVal;
		this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "VehicleHeadport", "ForceDataBaseGroup");
	}

	/// <summary>
	/// Passes group 0 no matter what forceDatabaseGroup holds.
	/// </summary>
	public void ForceSQL1CAREWHENUSED()
	{
		this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "VehicleHeadport", "ForceSQL1CAREWHENUSED");
	}
		
	protected override EntitySpaces.Interfaces.IMetadata Meta
	{
		get
		{
			return	VehicleHeadportMetadata.Meta();
		}
	}
	
	/// <summary>
	/// CountAll is switched on only for the scalar call and then cleared, so the same query can
	/// still load rows. If ExecuteScalar throws, it stays set.
	/// </summary>
	public int GetRecordCount()
	{
		DateTime dtStart = DateTime.UtcNow;
		this.es.CountAll = true;
		int count = (int) ExecuteScalar();
		this.es.CountAll = false;
		DateTime dtStop = DateTime.UtcNow;
		
		VehicleHeadport.LogDatabasePerformance(dtStart, dtStop, QueryTypes.RecordCount, count, this.es.LastQuery);
		return count;
	}
	
	#endregion

	#region Explicit Query Columns
	
	/// <summary>
	/// Each access returns a new esQueryItem bound to this query and typed to match the column's
	/// metadata.
	/// </summary>
	public esQueryItem IdVehicleHeadport
	{
		get { return new esQueryItem(this, VehicleHeadportMetadata.ColumnNames.IdVehicleHeadport, esSystemType.Int64); }
	}
	
	public esQueryItem IdVehicle
	{
		get { return new esQueryItem(this, VehicleHeadportMetadata.ColumnNames.IdVehicle, esSystemType.Int64); }
	}
	
	public esQueryItem IdClient
	{
		get { return new esQueryItem(this, VehicleHeadportMetadata.ColumnNames.IdClient, esSystemType.Int64); }
	}
	
	public esQueryItem VehicleHeadportStatus
	{
		get { return new esQueryItem(this, VehicleHeadportMetadata.ColumnNames.VehicleHeadportStatus, esSystemType.Int32); }
	}
	
	public esQueryItem IdZone
	{
		get { return new esQueryItem(this, VehicleHeadportMetadata.ColumnNames.IdZone, esSystemType.Int64); }
	}
	#endregion
}
#endregion

#region VehicleHeadportMetadata

[Serializable]
public class VehicleHeadportMetadata : esMetadata, IMetadata
{
	#region Private Constructor

	/// <summary>
	/// Shared instance created by RegisterDelegateesDefault during type initialization.
	/// </summary>
	private static VehicleHeadportMetadata meta;
	/// <summary>
	/// Maps a provider map name to the delegate that builds its metadata. Only esDefault is added.
	/// </summary>
	protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
	public List<string> mergeFieldList = new List<string>();

	/// <summary>
	/// Ordinals 0 to 4 follow the ColumnNames order. IdVehicleHeadport is the only key and
	/// auto-increment column, and the only one not marked nullable.
	/// </summary>
	public VehicleHeadportMetadata()
	{

		#region Columns

		m_columns = new esColumnMetadataCollection();
		esColumnMetadata c;

		c = new esColumnMetadata("IdVehicleHeadport", 0, typeof(System.Int64), esSystemType.Int64);
		c.PropertyName = "IdVehicleHeadport";
		c.IsInPrimaryKey = true;
		c.IsAutoIncrement = true;
		c.NumericPrecision = 19;
		m_columns.Add(c);

		c = new esColumnMetadata("IdVehicle", 1, typeof(System.Int64), esSystemType.Int64);
		c.PropertyName = "IdVehicle";
		c.NumericPrecision = 19;
		c.IsNullable = true;
		m_columns.Add(c);

		c = new esColumnMetadata("IdClient", 2, typeof(System.Int64), esSystemType.Int64);
		c.PropertyName = "IdClient";
		c.NumericPrecision = 19;
		c.IsNullable = true;
		m_columns.Add(c);

		c = new esColumnMetadata("VehicleHeadportStatus", 3, typeof(System.Int32), esSystemType.Int32);
		c.PropertyName = "VehicleHeadportStatus";
		c.NumericPrecision = 10;
		c.IsNullable = true;
		m_columns.Add(c);

		c = new esColumnMetadata("IdZone", 4, typeof(System.Int64), esSystemType.Int64);
		c.PropertyName = "IdZone";
		c.NumericPrecision = 19;
		c.IsNullable = true;
		m_columns.Add(c);
	
		#endregion
		
	}
	

	#endregion
	
	#region Public Methods

	/// <summary>
	/// Accessing the class runs the static initializer of _esDefault first, so this returns the
	/// instance built there.
	/// </summary>
	static public VehicleHeadportMetadata Meta()
	{
		return meta;
	}

	#endregion
	
	public Guid DataID
	{
		get { return base.m_dataID; }
	}
	
	public bool MultiProviderMode
	{
		get { return false;	}
	}

	public esColumnMetadataCollection Columns
	{
		get	{ return base.m_columns; }
	}
	
	public List<string> MergeFieldList
	{
		get { return this.mergeFieldList; }
	}

	/// <summary>
	/// The dictionary indexer throws for an unregistered name, so the null check only covers a
	/// delegate registered as null.
	/// </summary>
	public esProviderSpecificMetadata GetProviderMetadata(string mapName)
	{
		MapToMeta mapMethod = mapDelegates[mapName];

		if (mapMethod != null)
			return mapMethod(mapName);
		else
			return null;
	}

	#region ColumnNames
	/// <summary>
	/// Database column names. In this table they are identical to the PropertyNames values.
	/// </summary>
	public class ColumnNames
	{ 
		public const string IdVehicleHeadport = "IdVehicleHeadport";
		public const string IdVehicle = "IdVehicle";
		public const string IdClient = "IdClient";
		public const string VehicleHeadportStatus = "VehicleHeadportStatus";
		public const string IdZone = "IdZone";
	};
	#endregion	

	#region PropertyNames
	public class PropertyNames
	{ 
		public const string IdVehicleHeadport = "IdVehicleHeadport";
		public const string IdVehicle = "IdVehicle";
		public const string IdClient = "IdClient";
		public const string VehicleHeadportStatus = "VehicleHeadportStatus";
		public const string IdZone = "IdZone";
	};
	#endregion

  #region mapping 

	#region mapDelegates
	static private int RegisterDelegateesDefault()
	{
		// This is only executed once per the life of the application
		lock (typeof(VehicleHeadportMetadata))
		{
			if(VehicleHeadportMetadata.mapDelegates == null)
			{
				// Created here because the field has no initializer. It is filled under the lock
				// so concurrent registration cannot race.
				VehicleHeadportMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
			}
			
			if(VehicleHeadportMetadata.meta == null)
			{
				VehicleHeadportMetadata.meta = new VehicleHeadportMetadata();
			}
			
			MapToMeta mapMethod = new MapToMeta(VehicleHeadportMetadata.meta.esDefault);
			// Add throws if esDefault is already present, so this method must run only once.
			mapDelegates.Add("esDefault", mapMethod);
			// Calling the delegate right away builds and caches the esDefault map before first
			// use.
			mapMethod("esDefault");
		}
		return 0;
	}

	/// <summary>
	/// Builds the provider map on the first call and returns the cached copy after that. It is
	/// registered only under esDefault, which is the key it stores and reads.
	/// </summary>
	private esProviderSpecificMetadata esDefault(string mapName)
	{
		if(!m_providerMetadataMaps.ContainsKey(mapName))
		{
			esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

			
			// SQL Server type names paired with CLR types, matching the types set in the column
			// metadata.
			meta.AddTypeMap("IdVehicleHeadport", new esTypeMap("bigint", "System.Int64"));
			meta.AddTypeMap("IdVehicle", new esTypeMap("bigint", "System.Int64"));
			meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
			meta.AddTypeMap("VehicleHeadportStatus", new esTypeMap("int", "System.Int32"));
			meta.AddTypeMap("IdZone", new esTypeMap("bigint", "System.Int64"));			
			
			// Reads and writes both target the VehicleHeadport table. Inserts, updates, deletes
			// and loads use the named procedures.
			meta.Source = "VehicleHeadport";
			meta.Destination = "VehicleHeadport";
			
			meta.spInsert = "proc_VehicleHeadportInsert";				
			meta.spUpdate = "proc_VehicleHeadportUpdate";		
			meta.spDelete = "proc_VehicleHeadportDelete";
			meta.spLoadAll = "proc_VehicleHeadportLoadAll";
			meta.spLoadByPrimaryKey = "proc_VehicleHeadportLoadByPrimaryKey";	
				
			this.m_providerMetadataMaps["esDefault"] = meta;
		}

		return this.m_providerMetadataMaps["esDefault"];
	}
	#endregion 	
	
	#endregion

	/// <summary>
	/// The field initializer exists only to run registration when the type is initialized. Its
	/// value 0 is not read.
	/// </summary>
	static private int _esDefault = RegisterDelegateesDefault();
}
#endregion
}
