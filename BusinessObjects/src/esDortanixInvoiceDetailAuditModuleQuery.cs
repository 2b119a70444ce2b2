/*
 * Defines an EntitySpaces dynamic query base for the DortanixInvoiceDetailAuditModule table,
 * together with the metadata class that describes its five Int64 columns and its default provider
 * mapping. The query's constructor picks a read-only connection name from SessionData, and its
 * public methods swap that name for other connection kinds. The Meta property hands the framework
 * a singleton metadata object. That object is built once during static initialization, which also
 * registers the "esDefault" mapping and fills it right away.
 */
using System;
using BusinessObjects;
using DataAccess;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
abstract public class esDortanixInvoiceDetailAuditModuleQuery : esDynamicQuery
	{
	/// <summary>
	/// Field initializers run before the constructor body, so the constructor always asks for group
	/// 0. ForceDataBaseGroup stores its value here, and later ReadWriteDb or ReadOnlyForceDb calls
	/// reuse it.
	/// </summary>
	internal int forceDatabaseGroup = 0;

	public esDortanixInvoiceDetailAuditModuleQuery() 
	{
				this.es2.Connection.Name =  SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, forceDatabaseGroup, "DortanixInvoiceDetailAuditModule", "Constructor");

	}	

	public void ReadWriteDb()
	{
		this.es2.Connection.Name =  SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "DortanixInvoiceDetailAuditModule", "ReadWriteDb");
	}

	public void ReadOnlyForceDb()
	{
		this.es2.Connection.Name =  SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup, "DortanixInvoiceDetailAuditModule", "ReadOnlyForceDb");
	}

	public void ForceDataBaseGroup(int databaseGroupEnumVal)
	{
		this.forceDatabaseGroup = databaseGroupEnumVal;
		this.es2.Connection.Name =  SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "DortanixInvoiceDetailAuditModule", "ForceDataBaseGroup");
	}

	public void ForceSQL1CAREWHENUSED()
	{
		// Passes 0 directly instead of forceDatabaseGroup. A group set earlier is ignored for this
		// connection name but stays stored in the field.
		this.es2.Connection.Name =  SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "DortanixInvoiceDetailAuditModule", "ForceSQL1CAREWHENUSED");
	}

	protected override IMetadata Meta
	{
		get 
		{ 
			return DortanixInvoiceDetailAuditModuleMetadata.Meta();
		}
	}	
	
	
	/// <summary>
	/// Sets CountAll so ExecuteScalar returns a row count instead of loading rows. The flag is then
	/// reset so later executions of this query load rows normally. The elapsed UTC time, the count
	/// and the generated SQL are passed to the performance log.
	/// </summary>
	public int GetRecordCount()
	{
		DateTime t1Utc = DateTime.UtcNow;
		this.es.CountAll = true;
		int val = (int)this.ExecuteScalar();
		this.es.CountAll = false;
		DateTime t2Utc = DateTime.UtcNow;
		DortanixInvoiceDetailAuditModule.LogDatabasePerformance(t1Utc, t2Utc, QueryTypes.RecordCount, val, this.es.LastQuery);
		return val;
	}
	
	
	
	public esQueryItem IdDortanixInvoiceDetailAuditModule
	{
		get
		{
			// Each access builds a new esQueryItem that binds the column name and Int64 type to
			// this query, for use in Where, Select or OrderBy clauses.
			return new esQueryItem(this, DortanixInvoiceDetailAuditModuleMetadata.ColumnNames.IdDortanixInvoiceDetailAuditModule, esSystemType.Int64);
		}
	} 
	
	public esQueryItem IdDortanixInvoiceDetail
	{
		get
		{
			return new esQueryItem(this, DortanixInvoiceDetailAuditModuleMetadata.ColumnNames.IdDortanixInvoiceDetail, esSystemType.Int64);
		}
	} 
	
	public esQueryItem IdUser
	{
		get
		{
			return new esQueryItem(this, DortanixInvoiceDetailAuditModuleMetadata.ColumnNames.IdUser, esSystemType.Int64);
		}
	} 
	
	public esQueryItem IdClient
	{
		get
		{
			return new esQueryItem(this, DortanixInvoiceDetailAuditModuleMetadata.ColumnNames.IdClient, esSystemType.Int64);
		}
	} 
	
	public esQueryItem IdCustomerInstalledPackageLogin
	{
		get
		{
			return new esQueryItem(this, DortanixInvoiceDetailAuditModuleMetadata.ColumnNames.IdCustomerInstalledPackageLogin, esSystemType.Int64);
		}
	} 

	}



[Serializable]
	public class DortanixInvoiceDetailAuditModuleMetadata : esMetadata, IMetadata
	{

	#region STATIC DortanixInvoiceDetailAuditModuleMetadata Meta
		
	/// <summary>
	/// Static fields initialize in textual order, so meta and mapDelegates are still null when
	/// _esDefault's initializer calls RegisterDelegateesDefault, which creates both.
	/// </summary>
	private static DortanixInvoiceDetailAuditModuleMetadata meta;
	protected static Dictionary<string, MapToMeta> mapDelegates;
    public List<String> mergeFieldList = new List<String>();
	
	static int _esDefault = RegisterDelegateesDefault();
	
	#endregion
	
	public DortanixInvoiceDetailAuditModuleMetadata()
	{
		m_columns = new esColumnMetadataCollection();

		// The ordinals 0 to 4 give column positions. The key column is auto-increment, and all
		// other columns are nullable. Precision 19 matches the digit count of Int64's maximum,
		// 9223372036854775807.
		esColumnMetadata c = new esColumnMetadata(ColumnNames.IdDortanixInvoiceDetailAuditModule, 0, typeof(System.Int64), esSystemType.Int64);
		c.PropertyName = PropertyNames.IdDortanixInvoiceDetailAuditModule;
		c.IsInPrimaryKey = true;
		c.IsAutoIncrement = true;
		c.NumericPrecision = 19;
		m_columns.Add(c);

		c = new esColumnMetadata(ColumnNames.IdDortanixInvoiceDetail, 1, typeof(System.Int64), esSystemType.Int64);
		c.PropertyName = PropertyNames.IdDortanixInvoiceDetail;
		c.NumericPrecision = 19;
		c.IsNullable = true;
		m_columns.Add(c);

		c = new esColumnMetadata(ColumnNames.IdUser, 2, typeof(System.Int64), esSystemType.Int64);
		c.PropertyName = PropertyNames.IdUser;
		c.NumericPrecision = 19;
		c.IsNullable = true;
		m_columns.Add(c);

		c = new esColumnMetadata(ColumnNames.IdClient, 3, typeof(System.Int64), esSystemType.Int64);
		c.PropertyName = PropertyNames.IdClient;
		c.NumericPrecision = 19;
		c.IsNullable = true;
		m_columns.Add(c);

		c = new esColumnMetadata(ColumnNames.IdCustomerInstalledPackageLogin, 4, typeof(System.Int64), esSystemType.Int64);
		c.PropertyName = PropertyNames.IdCustomerInstalledPackageLogin;
		c.NumericPrecision = 19;
		c.IsNullable = true;
		m_columns.Add(c);
	}
	
	static public DortanixInvoiceDetailAuditModuleMetadata Meta()
	{
		return meta;
	}	
	
	public Guid DataID
	{
		get { return base.m_dataID; }
	} 	
	
	public bool MultiProviderMode
	{
		get { return false; }
	}	
	
	public esColumnMetadataCollection Columns
	{
		get	{ return base.m_columns; }
	}	
	
	public List<String> MergeFieldList
	{
		get { return mergeFieldList; }
	}
	
	public esProviderSpecificMetadata GetProviderMetadata(string mapName)
	{		
		// The Dictionary indexer throws KeyNotFoundException for an unregistered name. The null
		// branch is reached only if a null delegate was stored under a known name.
		MapToMeta mapMethod = mapDelegates[mapName];

		if (mapMethod != null)
		{
			return mapMethod(mapName);
		}
		else
		{
			return null;
		}
	}	
	
	#region MAP esDefault
	
	/// <summary>
	/// Maps to DortanixInvoiceDetailAuditModule
	/// </summary>
	private static int RegisterDelegateesDefault()
	{
		// Protect Against Multiple Execution
		lock (typeof(DortanixInvoiceDetailAuditModuleMetadata))
        {
	        // The registration runs once, through the static initializer. A second run would
	        // throw, because Dictionary.Add rejects the existing "esDefault" key.
	        if(mapDelegates == null)
	        {
	        	mapDelegates =	new Dictionary<string, MapToMeta>();
	        }
		
			if (meta == null)
			{
				meta = new DortanixInvoiceDetailAuditModuleMetadata();
			}
			
			MapToMeta mapMethod = new MapToMeta(meta.esDefault);
			mapDelegates.Add("esDefault", mapMethod);
			// Invoking the delegate right away builds and caches the provider metadata, so later
			// lookups return the stored map.
			mapMethod("esDefault");
		}
		return 0;
	}
		
	private esProviderSpecificMetadata esDefault(string mapName)
	{
		// The check uses the name passed in, but storing and returning always use the "esDefault"
		// key, so every caller receives that one entry.
		if(!m_providerMetadataMaps.ContainsKey(mapName))
		{
		    esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
		    
			// Maps each property to SQL type bigint and the CLR type System.Int64.
			meta.AddTypeMap("IdDortanixInvoiceDetailAuditModule", new esTypeMap("bigint", "System.Int64"));			
			meta.AddTypeMap("IdDortanixInvoiceDetail", new esTypeMap("bigint", "System.Int64"));			
			meta.AddTypeMap("IdUser", new esTypeMap("bigint", "System.Int64"));			
			meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));			
			meta.AddTypeMap("IdCustomerInstalledPackageLogin", new esTypeMap("bigint", "System.Int64"));			
			

			meta.Source = "DortanixInvoiceDetailAuditModule";
			meta.Destination = "DortanixInvoiceDetailAuditModule";
			
			// Names the stored procedures used for insert, update, delete, load-all and
			// load-by-primary-key.
			meta.spInsert = "proc_DortanixInvoiceDetailAuditModuleInsert";				
			meta.spUpdate = "proc_DortanixInvoiceDetailAuditModuleUpdate";		
			meta.spDelete = "proc_DortanixInvoiceDetailAuditModuleDelete";
			meta.spLoadAll = "proc_DortanixInvoiceDetailAuditModuleLoadAll";
			meta.spLoadByPrimaryKey = "proc_DortanixInvoiceDetailAuditModuleLoadByPrimaryKey";
				
			this.m_providerMetadataMaps["esDefault"] = meta;
		}

		return this.m_providerMetadataMaps["esDefault"];
	}

	#endregion
    
	#region Properties Struct
	/// <summary>
	/// Database column names, used when building SQL and query items. Here they match the property
	/// names one-for-one.
	/// </summary>
	public class ColumnNames
	{
		 public const string IdDortanixInvoiceDetailAuditModule = "IdDortanixInvoiceDetailAuditModule";
		 public const string IdDortanixInvoiceDetail = "IdDortanixInvoiceDetail";
		 public const string IdUser = "IdUser";
		 public const string IdClient = "IdClient";
		 public const string IdCustomerInstalledPackageLogin = "IdCustomerInstalledPackageLogin";
	}
	#endregion	
	
	#region PropertyNames Struct
	public class PropertyNames
	{
		 public const string IdDortanixInvoiceDetailAuditModule = "IdDortanixInvoiceDetailAuditModule";
		 public const string IdDortanixInvoiceDetail = "IdDortanixInvoiceDetail";
		 public const string IdUser = "IdUser";
		 public const string IdClient = "IdClient";
		 public const string IdCustomerInstalledPackageLogin = "IdCustomerInstalledPackageLogin";
	}
	#endregion	

}
}
