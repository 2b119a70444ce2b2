/*
 * Describes the HistoryUser table to EntitySpaces. The constructor builds column metadata for
 * seven columns. The static initializer creates one shared instance and registers an "esDefault"
 * provider map delegate. GetProviderMetadata looks up a map name in that delegate dictionary and
 * invokes the delegate. The esDefault map builds the database type mappings, table names and
 * stored procedure names, and caches them in m_providerMetadataMaps.
 */
using System;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
	[Serializable]
	public class HistoryUserMetadata : esMetadata, IMetadata
	{
		#region HistoryUserMetadata_Static_Meta

		/// <summary>
		/// The single shared instance, created inside RegisterDelegateesDefault and handed out by
		/// Meta().
		/// </summary>
		private static HistoryUserMetadata meta;

		/// <summary>
		/// Keyed by map name, and static, so every instance reads the same map; "esDefault" is the
		/// only key added here.
		/// </summary>
		protected static Dictionary<string, EntitySpaces.Core.esMetadata.MapToMeta> mapDelegates;

		public List<string> mergeFieldList = new List<string>();

		#endregion HistoryUserMetadata_Static_Meta
		
		public HistoryUserMetadata()
		{
			// Each column gets an ordinal from 0 to 6, which matches the order in which it is
			// added to m_columns.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			
			#region IdHistoryUser

			// IdHistoryUser is the only primary key column and is auto-increment, so its value
			// comes from the database rather than from the caller.
			c = new esColumnMetadata("IdHistoryUser", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdHistoryUser";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);

			#endregion

			#region IdUser

			c = new esColumnMetadata("IdUser", 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdUser";
			c.IsInPrimaryKey = false;
			c.IsAutoIncrement = false;
			c.NumericPrecision = 19;
			// IdUser and IdClient are the only columns marked nullable.
			c.IsNullable = true;
			m_columns.Add(c);

			#endregion

			#region IdClient

			c = new esColumnMetadata("IdClient", 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdClient";
			c.IsInPrimaryKey = false;
			c.IsAutoIncrement = false;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			#endregion

			#region HistoryUserDate

			c = new esColumnMetadata("HistoryUserDate", 3, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "HistoryUserDate";
			c.IsInPrimaryKey = false;
			c.IsAutoIncrement = false;
			m_columns.Add(c);

			#endregion

			#region HistoryUserType

			c = new esColumnMetadata("HistoryUserType", 4, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "HistoryUserType";
			c.IsInPrimaryKey = false;
			c.IsAutoIncrement = false;
			c.NumericPrecision = 10;
			m_columns.Add(c);

			#endregion

			#region HistoryUserActivity

			c = new esColumnMetadata("HistoryUserActivity", 5, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "HistoryUserActivity";
			c.IsInPrimaryKey = false;
			c.IsAutoIncrement = false;
			c.NumericPrecision = 10;
			m_columns.Add(c);

			#endregion

			#region HistoryUserIdPk

			c = new esColumnMetadata("HistoryUserIdPk", 6, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "HistoryUserIdPk";
			c.IsInPrimaryKey = false;
			c.IsAutoIncrement = false;
			c.NumericPrecision = 19;
			m_columns.Add(c);

			#endregion

		}

		#region HistoryUserMetadata_Static_Methods

		/// <summary>
		/// The static field _esDefault is initialised before this method's first call can run, so
		/// meta is already set by then.
		/// </summary>
		public static HistoryUserMetadata Meta()
		{
			return meta;
		}

		#endregion HistoryUserMetadata_Static_Methods

		#region IMetadata
		
		#region Data
		/// <summary>
		/// Returns DataID of this metadata object.
		/// <para>Type of this property is <c>System.Guid</c></para>
		/// </summary>
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Whether this metadata supports multiple providers.
		/// <para>Type of this property is <c>System.Boolean</c></para>
		/// </summary>
		public bool MultiProviderMode
		{
			get
			{
				return false;
			}
		}		
        
        /// <summary>
        /// Collection of all esColumnMetadata for this object.
		/// <para>Type of this property is <c>esColumnMetadataCollection</c></para>
        /// </summary>
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}
		
		#endregion


		public List<string> MergeFieldList
		{ 
			get
			{
				return this.mergeFieldList;
			}
		}

		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The dictionary indexer throws KeyNotFoundException for any name other than
			// "esDefault", so the null test guards only against a registered null delegate.
			MapToMeta mapMethod = mapDelegates[mapName];

			return (mapMethod != null) ? mapMethod(mapName) : null;
		}
		
		#endregion

		#region ColumnNames
		public class ColumnNames
		{ 
			public const string IdHistoryUser = "IdHistoryUser";
			public const string IdUser = "IdUser";
			public const string IdClient = "IdClient";
			public const string HistoryUserDate = "HistoryUserDate";
			public const string HistoryUserType = "HistoryUserType";
			public const string HistoryUserActivity = "HistoryUserActivity";
			public const string HistoryUserIdPk = "HistoryUserIdPk";
		}
		#endregion	
		
		#region PropertyNames
		public class PropertyNames
		{ 
			public const string IdHistoryUser = "IdHistoryUser";
			public const string IdUser = "IdUser";
			public const string IdClient = "IdClient";
			public const string HistoryUserDate = "HistoryUserDate";
			public const string HistoryUserType = "HistoryUserType";
			public const string HistoryUserActivity = "HistoryUserActivity";
			public const string HistoryUserIdPk = "HistoryUserIdPk";
		}
		#endregion	

		/// <summary>
		/// The static field initializer runs the registration once, when the type is initialised;
		/// the returned 0 only serves as the field's value.
		/// </summary>
		static int _esDefault = RegisterDelegateesDefault();
		static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(HistoryUserMetadata))
			{
                // Both static fields are created lazily under the type lock, so the dictionary and
                // the instance exist before the delegate is bound.
                if (HistoryUserMetadata.mapDelegates == null)
                {
                    HistoryUserMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
				if (HistoryUserMetadata.meta == null)
				{
					HistoryUserMetadata.meta = new HistoryUserMetadata();
				}
				
				// The delegate is bound to the shared instance, so every lookup fills and reads
				// that instance's cache; Add would throw ArgumentException if "esDefault" were
				// already present.
				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				HistoryUserMetadata.mapDelegates.Add("esDefault", mapDelegate);
				// Invoking the delegate here builds the provider map eagerly, so later lookups
				// only read the cached entry.
				mapDelegate("esDefault");
			}
			return 0;
		}

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The check uses mapName but the entry is stored and read under "esDefault"; since
			// that is the only registered name, both refer to the same key.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				// Each entry pairs a column name with its SQL type name and its CLR type name.
				meta.AddTypeMap("IdHistoryUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("HistoryUserDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("HistoryUserType", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("HistoryUserActivity", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("HistoryUserIdPk", new esTypeMap("bigint", "System.Int64"));			
				
				
				
				// The same table name serves both for reading and for writing.
				meta.Source = "HistoryUser";
				meta.Destination = "HistoryUser";
				
				// These stored procedure names cover insert, update, delete, load-all and
				// load-by-key.
				meta.spInsert = "proc_HistoryUserInsert";				
				meta.spUpdate = "proc_HistoryUserUpdate";		
				meta.spDelete = "proc_HistoryUserDelete";
				meta.spLoadAll = "proc_HistoryUserLoadAll";
				meta.spLoadByPrimaryKey = "proc_HistoryUserLoadByPrimaryKey";				
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			// Later calls skip the block above and return the map cached by the first call.
			return this.m_providerMetadataMaps["esDefault"];
		}
		
	}
}
