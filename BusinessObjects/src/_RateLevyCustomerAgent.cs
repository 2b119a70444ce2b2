/*
 * Describes one table's eight columns to the EntitySpaces framework and provides a typed query
 * class over that table. The metadata singleton is created during static initialization, when the
 * _esDefault initializer calls RegisterDelegateesDefault. That call builds the column list,
 * registers the "esDefault" map delegate and fills the provider metadata at once. The query class
 * reads the singleton through Meta(), exposes one query item per column and chooses its connection
 * name through SessionData. GetRecordCount turns the query into a count and logs the timing of
 * that count.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.Common;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using DataAccess;

namespace BusinessObjects
{
	#region Query Class
	[Serializable]
	abstract public class esRateLevyCustomerAgentQuery : esDynamicQuery
	{
		/// <summary>
		/// This is still 0 when the constructor body runs, so the constructor always passes group
		/// 0. Only ForceDataBaseGroup changes it, and later calls to ReadWriteDb or ReadOnlyForceDb
		/// reuse the stored value.
		/// </summary>
		internal int forceDatabaseGroup;
		public esRateLevyCustomerAgentQuery()
        {
            // Each method below assigns Connection.Name again, so the most recent call decides
            // which connection name the query holds.
            base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "RateLevyCustomerAgent", "Constructor");
        }
		/// <summary>
		/// The last two arguments are this table's name and the calling method's name, passed to
		/// GetSqlConnName along with the selector and the stored group.
		/// </summary>
		public void ReadWriteDb()
        {
            base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateLevyCustomerAgent", "ReadWriteDb");
        }
		public void ReadOnlyForceDb()
        {
            base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "RateLevyCustomerAgent", "ReadOnlyForceDb");
        }
		
		
		
		
		/// <summary>
		/// The group is stored before the lookup, so both this call and any later ReadWriteDb or
		/// ReadOnlyForceDb calls use it. This call always uses the SQL1 selector, so call
		/// ReadOnlyForceDb afterwards to get the forced read-only selector with this group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            forceDatabaseGroup = databaseGroupEnumVal;
            base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateLevyCustomerAgent", "ForceDataBaseGroup");
        }
		
        /// <summary>
        /// Group 0 is passed as a literal, so any group set through ForceDataBaseGroup is ignored
        /// here.
        /// </summary>
        public void ForceSQL1CAREWHENUSED()
        {
            base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "RateLevyCustomerAgent", "ForceSQL1CAREWHENUSED");
        }
        protected override IMetadata Meta
		{
			get
			{
				return RateLevyCustomerAgentMetadata.Meta();
			}
		}	
		
		/// <summary>
		/// CountAll makes ExecuteScalar return a row count instead of rows. It is reset afterwards
		/// so the same query object can still load rows. If ExecuteScalar throws, CountAll stays
		/// true and nothing is logged.
		/// </summary>
		public int GetRecordCount()
		{
			DateTime queryStart = DateTime.UtcNow;
			base.es.CountAll = true;
			int val = (int)this.ExecuteScalar();			
			base.es.CountAll = false;

			DateTime queryEnd = DateTime.UtcNow;
			// The log entry records the UTC start and end times, the query type, the count
			// returned and the SQL text of the last query.
			BusinessObjects.RateLevyCustomerAgent.LogDatabasePerformance(queryStart, queryEnd, QueryTypes.RecordCount, val, base.es.LastQuery);
			return val; 
		}	
	
		/// <summary>
		/// Every getter builds a new esQueryItem for its column. The 64-bit identifier columns use
		/// Int64, while the status and limit columns use Int32, matching the type maps in
		/// esDefault.
		/// </summary>
		public esQueryItem IdRateLevyCustomerAgent
		{
			get
			{
				return new esQueryItem(this, RateLevyCustomerAgentMetadata.ColumnNames.IdRateLevyCustomerAgent, esSystemType.Int64);
			}
		} 

		public esQueryItem IdRateLevy
		{
			get
			{
				return new esQueryItem(this, RateLevyCustomerAgentMetadata.ColumnNames.IdRateLevy, esSystemType.Int64);
			}
		} 

		public esQueryItem RateLevyCustomerAgentStatus
		{
			get
			{
				return new esQueryItem(this, RateLevyCustomerAgentMetadata.ColumnNames.RateLevyCustomerAgentStatus, esSystemType.Int32);
			}
		} 

		public esQueryItem RateLevyCustomerAgentCreatedDate
		{
			get
			{
				return new esQueryItem(this, RateLevyCustomerAgentMetadata.ColumnNames.RateLevyCustomerAgentCreatedDate, esSystemType.DateTime);
			}
		} 

		public esQueryItem RateLevyCustomerAgentCreatedIdUser
		{
			get
			{
				return new esQueryItem(this, RateLevyCustomerAgentMetadata.ColumnNames.RateLevyCustomerAgentCreatedIdUser, esSystemType.Int64);
			}
		} 

		public esQueryItem CustomerAgentIdClient
		{
			get
			{
				return new esQueryItem(this, RateLevyCustomerAgentMetadata.ColumnNames.CustomerAgentIdClient, esSystemType.Int64);
			}
		} 

		public esQueryItem CustomerAgentLimit
		{
			get
			{
				return new esQueryItem(this, RateLevyCustomerAgentMetadata.ColumnNames.CustomerAgentLimit, esSystemType.Int32);
			}
		} 

		public esQueryItem IdClient
		{
			get
			{
				return new esQueryItem(this, RateLevyCustomerAgentMetadata.ColumnNames.IdClient, esSystemType.Int64);
			}
		} 
		
	}
	#endregion
	
	[Serializable]
	public class RateLevyCustomerAgentMetadata : esMetadata, IMetadata
	{
		#region Protected Did-We-Delegate-Yet Logic
		/// <summary>
		/// This stays null until RegisterDelegateesDefault runs during type initialization; Meta()
		/// returns this field.
		/// </summary>
		private static RateLevyCustomerAgentMetadata meta;
		#endregion

		protected static Dictionary<string, MapToMeta> mapDelegates;			
		/// <summary>
		/// Each instance starts with an empty list, and MergeFieldList hands out this same list
		/// rather than a copy.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
		public RateLevyCustomerAgentMetadata()
		{

			// The second constructor argument is the ordinal, 0 through 7, in the order the
			// columns are added.
			m_columns = new esColumnMetadataCollection();

			esColumnMetadata c;

			// This is the only primary key column and is marked auto-increment.
			c = new esColumnMetadata(RateLevyCustomerAgentMetadata.ColumnNames.IdRateLevyCustomerAgent, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = RateLevyCustomerAgentMetadata.PropertyNames.IdRateLevyCustomerAgent;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata(RateLevyCustomerAgentMetadata.ColumnNames.IdRateLevy, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = RateLevyCustomerAgentMetadata.PropertyNames.IdRateLevy;
			c.NumericPrecision = 19;
			// IdRateLevy, RateLevyCustomerAgentCreatedIdUser, CustomerAgentIdClient and IdClient
			// are marked nullable. The key, status, created date and limit columns are not marked
			// nullable.
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(RateLevyCustomerAgentMetadata.ColumnNames.RateLevyCustomerAgentStatus, 2, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = RateLevyCustomerAgentMetadata.PropertyNames.RateLevyCustomerAgentStatus;
			c.NumericPrecision = 10;
			m_columns.Add(c);

			c = new esColumnMetadata(RateLevyCustomerAgentMetadata.ColumnNames.RateLevyCustomerAgentCreatedDate, 3, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = RateLevyCustomerAgentMetadata.PropertyNames.RateLevyCustomerAgentCreatedDate;
			m_columns.Add(c);

			c = new esColumnMetadata(RateLevyCustomerAgentMetadata.ColumnNames.RateLevyCustomerAgentCreatedIdUser, 4, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = RateLevyCustomerAgentMetadata.PropertyNames.RateLevyCustomerAgentCreatedIdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(RateLevyCustomerAgentMetadata.ColumnNames.CustomerAgentIdClient, 5, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = RateLevyCustomerAgentMetadata.PropertyNames.CustomerAgentIdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(RateLevyCustomerAgentMetadata.ColumnNames.CustomerAgentLimit, 6, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = RateLevyCustomerAgentMetadata.PropertyNames.CustomerAgentLimit;
			c.NumericPrecision = 10;
			m_columns.Add(c);

			c = new esColumnMetadata(RateLevyCustomerAgentMetadata.ColumnNames.IdClient, 7, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = RateLevyCustomerAgentMetadata.PropertyNames.IdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
		}
		
		/// <summary>
		/// Calling this static method triggers the static field initializers, including _esDefault,
		/// so the singleton has been built by the time this value is returned.
		/// </summary>
		public static RateLevyCustomerAgentMetadata Meta()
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
		
		public List<string> MergeFieldList
		{
			get	{ return mergeFieldList; }
		}
		

		/// <summary>
		/// The dictionary indexer throws KeyNotFoundException for an unknown name. Only "esDefault"
		/// is ever registered.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];
			return (mapMethod != null) ? mapMethod(mapName) : null;
		}
		
		private static int RegisterDelegateesDefault()
		{
			// The lock on the type object guards the shared static dictionary and the singleton
			// while they are created.
			lock (typeof(RateLevyCustomerAgentMetadata))
			{
				if(RateLevyCustomerAgentMetadata.mapDelegates == null)
				{
					RateLevyCustomerAgentMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (RateLevyCustomerAgentMetadata.meta == null)
				{
					RateLevyCustomerAgentMetadata.meta = new RateLevyCustomerAgentMetadata();
				}

				// The delegate is bound to the singleton's instance method. It is invoked right
				// away so that the provider metadata exists before any query asks for it.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			
			return 0;
		}	 
		
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The provider metadata is built on the first call and cached; later calls return the
			// same object.
			if(!base.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				// Each entry pairs a property name with its SQL Server type and the matching .NET
				// type.
				meta.AddTypeMap("IdRateLevyCustomerAgent", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdRateLevy", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("RateLevyCustomerAgentStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("RateLevyCustomerAgentCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RateLevyCustomerAgentCreatedIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("CustomerAgentIdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("CustomerAgentLimit", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));			
				
				
				
				// Reads and writes go to the same table. The five procedure names below are the
				// ones the framework uses for insert, update, delete, load-all and load-by-key
				// operations.
				meta.Source = "RateLevyCustomerAgent";
				meta.Destination = "RateLevyCustomerAgent";
				
				meta.spInsert = "proc_RateLevyCustomerAgentInsert";				
				meta.spUpdate = "proc_RateLevyCustomerAgentUpdate";		
				meta.spDelete = "proc_RateLevyCustomerAgentDelete";
				meta.spLoadAll = "proc_RateLevyCustomerAgentLoadAll";
				meta.spLoadByPrimaryKey = "proc_RateLevyCustomerAgentLoadByPrimaryKey";
				
	
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
			return this.m_providerMetadataMaps["esDefault"];
		}

		/// <summary>
		/// The value 0 is never read. The initializer exists so that registration happens once,
		/// during type initialization.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
	
		#region String Property Names
		
		/// <summary>
		/// These column names equal the property names in PropertyNames, so each property maps to a
		/// column of the same name.
		/// </summary>
		public class ColumnNames
        { 
			 public const string IdRateLevyCustomerAgent = "IdRateLevyCustomerAgent";
			 public const string IdRateLevy = "IdRateLevy";
			 public const string RateLevyCustomerAgentStatus = "RateLevyCustomerAgentStatus";
			 public const string RateLevyCustomerAgentCreatedDate = "RateLevyCustomerAgentCreatedDate";
			 public const string RateLevyCustomerAgentCreatedIdUser = "RateLevyCustomerAgentCreatedIdUser";
			 public const string CustomerAgentIdClient = "CustomerAgentIdClient";
			 public const string CustomerAgentLimit = "CustomerAgentLimit";
			 public const string IdClient = "IdClient";
		}
		
		public class PropertyNames
        {
		
			 public const string IdRateLevyCustomerAgent = "IdRateLevyCustomerAgent";
			 public const string IdRateLevy = "IdRateLevy";
			 public const string RateLevyCustomerAgentStatus = "RateLevyCustomerAgentStatus";
			 public const string RateLevyCustomerAgentCreatedDate = "RateLevyCustomerAgentCreatedDate";
			 public const string RateLevyCustomerAgentCreatedIdUser = "RateLevyCustomerAgentCreatedIdUser";
			 public const string CustomerAgentIdClient = "CustomerAgentIdClient";
			 public const string CustomerAgentLimit = "CustomerAgentLimit";
			 public const string IdClient = "IdClient";			

        }
		#endregion	
	}
}
