/*
 * Defines the query type for Testimonial and the shared metadata that maps its six columns to
 * types, lengths and stored procedures. A new query names its connection through `SQL1RO` with
 * group 0. `ReadWriteDb`, `ReadOnlyForceDb` and `ForceDataBaseGroup` each overwrite that name, so
 * the one called last decides the connection. Column accessors return fresh `esQueryItem` objects
 * for building where and order clauses. `TestimonialMetadata` is built once as a static singleton
 * during type initialization, and its `esDefault` map is built and cached then too.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esTestimonialQuery : EntitySpaces.Interfaces.esDynamicQuery
	{		
		/// <summary>
		/// The group is 0 until `ForceDataBaseGroup` sets it, and `ReadWriteDb` and
		/// `ReadOnlyForceDb` read it.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		public esTestimonialQuery()
		{
			// Unlike the entity's constructor, this one uses `SQL1RO`.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "Testimonial", "Constructor");
		}

		/// <summary>
		/// When a query is returned from the client it will be a read only connection (for performance reasons)
		/// If however you inted to send a new query to the server that will effect records in the database use this to have
		/// the query run on the database connection. (a wonderfully nasty work around)
		/// </summary>		
		public void ReadWriteDb()
		{
			// The current group is kept, so after `ForceDataBaseGroup(n)` this still names group
			// n.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Testimonial", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			// Calling `ForceDataBaseGroup` after this switches back to `SQL1`, so this must come
			// after it to keep `SQL1RO_Force`.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "Testimonial", "ReadOnlyForceDb");
		}

		/// <summary>
		/// Forces the data access methods to use the Database Connection associated with the enum value passed.
		/// </summary>
		/// <remarks>
		/// The enum value is configured in the web.config file for the site.
		/// </remarks>
		/// <param name="databaseGroupEnumVal"></param>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// The field is stored first so the lookup uses the new group. The name is always reset
			// to `SQL1`, which discards an earlier `ReadOnlyForceDb`.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Testimonial", "ForceDataBaseGroup");
		}

		/// <summary>
		/// DEPRECIATED: Attempts to to leverage any read only SQL1 databases that are configured for the site.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			// Group 0 is passed here, not the stored group.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "Testimonial", "ForceSQL1CAREWHENUSED");
		}

		#region Properties
		protected override IMetadata Meta
		{
			get{ return TestimonialMetadata.Meta(); }
		}
		#endregion
		
		public int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;
			
			// `CountAll` changes this query's own state, and it is reset below, after logging, so
			// later loads fetch rows again.
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();	
			
			DateTime end = DateTime.UtcNow;
			Testimonial.LogDatabasePerformance(start, end, DataAccess.QueryTypes.RecordCount, count, es.LastQuery);			
			
			this.es.CountAll = false;
			
			return count;
		}

		#region Query Properties

		public esQueryItem IdTestimonial
		{
			// Each read builds a new item bound to this query, so the getters cache nothing.
			get { return new esQueryItem(this, TestimonialMetadata.ColumnNames.IdTestimonial, esSystemType.Int64); }
		} 
		 
		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, TestimonialMetadata.ColumnNames.IdClient, esSystemType.Int64); }
		} 
		 
		public esQueryItem ClientUrl
		{
			get { return new esQueryItem(this, TestimonialMetadata.ColumnNames.ClientUrl, esSystemType.String); }
		} 
		 
		public esQueryItem ClientLogoIdFileLocation
		{
			get { return new esQueryItem(this, TestimonialMetadata.ColumnNames.ClientLogoIdFileLocation, esSystemType.Int64); }
		} 
		 
		public esQueryItem ClientTestimonialText
		{
			get { return new esQueryItem(this, TestimonialMetadata.ColumnNames.ClientTestimonialText, esSystemType.String); }
		} 
		 
		public esQueryItem ClientTestimonialActive
		{
			get { return new esQueryItem(this, TestimonialMetadata.ColumnNames.ClientTestimonialActive, esSystemType.Boolean); }
		} 
		 
		#endregion
	}



	[Serializable]
	public class TestimonialMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Set only by `RegisterDelegateesDefault` during type initialization; `Meta()` returns it.
		/// </summary>
		private static TestimonialMetadata meta;
		/// <summary>
		/// Maps a provider map name to the delegate that builds its metadata; "esDefault" is the
		/// only name registered.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
	
		public List<string> mergeFieldList = new List<string>();
		
		public TestimonialMetadata()
		{
			// Columns are added with ordinals 0 to 5 in table order.
			m_columns = new esColumnMetadataCollection();	
			
			esColumnMetadata c;
			
			// IdTestimonial
	        c = new esColumnMetadata(ColumnNames.IdTestimonial, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdTestimonial;
			// `IdTestimonial` is the only primary-key column and is auto-incremented.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			// IdClient
	        c = new esColumnMetadata(ColumnNames.IdClient, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// ClientUrl
	        c = new esColumnMetadata(ColumnNames.ClientUrl, 2, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ClientUrl;
			// The entity's `ClientUrl` setter reads this 200 to truncate longer values.
			c.CharacterMaxLength = 200;
			m_columns.Add(c);
				
			// ClientLogoIdFileLocation
	        c = new esColumnMetadata(ColumnNames.ClientLogoIdFileLocation, 3, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.ClientLogoIdFileLocation;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// ClientTestimonialText
	        c = new esColumnMetadata(ColumnNames.ClientTestimonialText, 4, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ClientTestimonialText;
			// The entity's text setter truncates to 2000 characters.
			c.CharacterMaxLength = 2000;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// ClientTestimonialActive
	        c = new esColumnMetadata(ColumnNames.ClientTestimonialActive, 5, typeof(System.Boolean), esSystemType.Boolean);
			// Not marked nullable, so the entity's `ClientTestimonialActive` getter reads `.Value`
			// directly.
			c.PropertyName = PropertyNames.ClientTestimonialActive;
			m_columns.Add(c);
				
		}
		
		static public TestimonialMetadata Meta()
		{
			// The instance is the one built once at type initialization and shared by every
			// entity, collection and query.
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
			get { return mergeFieldList; }
		}
		
		#region ColumnNames
		public class ColumnNames
		{ 
            public const string IdTestimonial = "IdTestimonial";
            public const string IdClient = "IdClient";
            public const string ClientUrl = "ClientUrl";
            public const string ClientLogoIdFileLocation = "ClientLogoIdFileLocation";
            public const string ClientTestimonialText = "ClientTestimonialText";
            public const string ClientTestimonialActive = "ClientTestimonialActive";
		}
		#endregion	
	
		#region PropertyNames
		public class PropertyNames
		{ 
            public const string IdTestimonial = "IdTestimonial";
            public const string IdClient = "IdClient";
            public const string ClientUrl = "ClientUrl";
            public const string ClientLogoIdFileLocation = "ClientLogoIdFileLocation";
            public const string ClientTestimonialText = "ClientTestimonialText";
            public const string ClientTestimonialActive = "ClientTestimonialActive";
		}
		#endregion		
	
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The dictionary indexer throws `KeyNotFoundException` for an unknown name, so the
			// null branch runs only if a stored delegate is null.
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
		/// This field initializer runs the registration once, when the type is initialized; the
		/// returned 0 only gives the field a value.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(TestimonialMetadata))
			{
                if(TestimonialMetadata.mapDelegates == null)
                {
                    TestimonialMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
                
                // The singleton is created here, so `Meta()` returns null only if the registration
                // has not run.
                if (TestimonialMetadata.meta == null)
                {
                    TestimonialMetadata.meta = new TestimonialMetadata();
                }
                
				// The delegate is bound to the singleton, and calling it right away builds and
				// caches the default map.
				MapToMeta mapMethod = new MapToMeta(TestimonialMetadata.meta.esDefault);		
				// `Add` throws `ArgumentException` if "esDefault" is already present, so
				// registration must not run twice.
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}	

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The check uses `mapName`, but the store and return use the fixed key "esDefault".
			// The only call passes "esDefault", so the map is built once and then served from the
			// cache.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				    // Each column maps to a SQL Server type and its .NET type: `bigint` to
				    // `Int64`, `varchar` to `String`, and `bit` to `Boolean`.
				    meta.AddTypeMap("IdTestimonial", new esTypeMap("bigint", "System.Int64"));			
				    meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));			
				    meta.AddTypeMap("ClientUrl", new esTypeMap("varchar", "System.String"));			
				    meta.AddTypeMap("ClientLogoIdFileLocation", new esTypeMap("bigint", "System.Int64"));			
				    meta.AddTypeMap("ClientTestimonialText", new esTypeMap("varchar", "System.String"));			
				    meta.AddTypeMap("ClientTestimonialActive", new esTypeMap("bit", "System.Boolean"));			
				
				// Reads and writes both use the Testimonial table.
				meta.Source = "Testimonial";
				meta.Destination = "Testimonial";
				
				// These procedure names are used when the connection is not set to dynamic SQL.
				meta.spInsert = "proc_TestimonialInsert";				
				meta.spUpdate = "proc_TestimonialUpdate";		
				meta.spDelete = "proc_TestimonialDelete";
				meta.spLoadAll = "proc_TestimonialLoadAll";
				meta.spLoadByPrimaryKey = "proc_TestimonialLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion

	}
}
