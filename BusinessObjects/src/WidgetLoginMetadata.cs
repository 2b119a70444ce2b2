/*
 * Describes the WidgetLogin table to EntitySpaces. The constructor lists the eight columns with
 * their ordinals, types, lengths and key flags. A provider map adds the database type names, the
 * source and destination table and the stored procedure names. One shared instance is built during
 * type initialization, when the static _esDefault initializer calls RegisterDelegateesDefault.
 * That method stores the instance in meta, registers esDefault under "esDefault" and calls it once
 * so the map is cached. Collections and queries reach the instance through Meta(), and
 * GetProviderMetadata finds the delegate by map name and runs it.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data.Odbc;
using System.Data.OleDb;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class WidgetLoginMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared instance returned by Meta(); it is set only inside RegisterDelegateesDefault.
		/// </summary>
		private static WidgetLoginMetadata meta;
		/// <summary>
		/// Maps a name to the delegate that builds or returns provider-specific metadata; only
		/// "esDefault" is added here.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// Exposed through MergeFieldList; nothing in this class adds to it.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();

		public WidgetLoginMetadata()
		{
			
			// Columns are added with ordinal positions 0 to 7 in table order, and each
			// PropertyName equals its column name.
			m_columns = new esColumnMetadataCollection();
					
			esColumnMetadata c;
		
			// Primary key generated by the database (auto-increment), so inserts need not supply
			// it; precision 19 covers every digit of the Int64 range.
			c = new esColumnMetadata(WidgetLoginMetadata.ColumnNames.IdWidgetLogin, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = WidgetLoginMetadata.PropertyNames.IdWidgetLogin;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata(WidgetLoginMetadata.ColumnNames.WidgetRequestDate, 1, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = WidgetLoginMetadata.PropertyNames.WidgetRequestDate;
			m_columns.Add(c);

			c = new esColumnMetadata(WidgetLoginMetadata.ColumnNames.WidgetRequestIpAddress, 2, typeof(System.String), esSystemType.String);
			c.PropertyName = WidgetLoginMetadata.PropertyNames.WidgetRequestIpAddress;
			c.CharacterMaxLength = 50;
			m_columns.Add(c);

			c = new esColumnMetadata(WidgetLoginMetadata.ColumnNames.WidgetRequestLoginName, 3, typeof(System.String), esSystemType.String);
			c.PropertyName = WidgetLoginMetadata.PropertyNames.WidgetRequestLoginName;
			c.CharacterMaxLength = 50;
			m_columns.Add(c);

			// Only this column, the auth key and the redirect path are marked nullable.
			c = new esColumnMetadata(WidgetLoginMetadata.ColumnNames.WidgetRequestFailedPassword, 4, typeof(System.String), esSystemType.String);
			c.PropertyName = WidgetLoginMetadata.PropertyNames.WidgetRequestFailedPassword;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(WidgetLoginMetadata.ColumnNames.WidgetRequestStatus, 5, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = WidgetLoginMetadata.PropertyNames.WidgetRequestStatus;
			c.NumericPrecision = 10;
			m_columns.Add(c);

			c = new esColumnMetadata(WidgetLoginMetadata.ColumnNames.WidgetRequestAuthKey, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = WidgetLoginMetadata.PropertyNames.WidgetRequestAuthKey;
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(WidgetLoginMetadata.ColumnNames.WidgetRedirectPath, 7, typeof(System.String), esSystemType.String);
			c.PropertyName = WidgetLoginMetadata.PropertyNames.WidgetRedirectPath;
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);
				
		}
		
		#region Static Meta Properties
		
		public static WidgetLoginMetadata Meta()
		{
			return meta;
		}
		
		#endregion
		
		#region MapDelegates
		static private int RegisterDelegateesDefault()
		{
			// Locking on the type object stops concurrent callers from both creating mapDelegates
			// or meta; the Add below would throw ArgumentException if "esDefault" were registered
			// twice.
			lock (typeof(WidgetLoginMetadata))
			{
				if (WidgetLoginMetadata.mapDelegates == null)
				{
					WidgetLoginMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (WidgetLoginMetadata.meta == null)
				{
					WidgetLoginMetadata.meta = new WidgetLoginMetadata();
				}
				
				// Binds the delegate to the shared instance, then calls it once so the provider
				// map is built and cached before first use.
				MapToMeta mapMethod = new MapToMeta(WidgetLoginMetadata.meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Builds the provider map on the first call and caches it in m_providerMetadataMaps, so
		/// later calls return the same object. Each type map pairs a column with its SQL type name
		/// and .NET type.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if (!this.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("IdWidgetLogin", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("WidgetRequestDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("WidgetRequestIpAddress", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("WidgetRequestLoginName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("WidgetRequestFailedPassword", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("WidgetRequestStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("WidgetRequestAuthKey", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("WidgetRedirectPath", new esTypeMap("varchar", "System.String"));			
				
				
				
				// Reads and writes both target the WidgetLogin table; the sp names give the stored
				// procedures for insert, update, delete, load-all and load-by-key.
				meta.Source = @"WidgetLogin";
				meta.Destination = @"WidgetLogin";
				
				meta.spInsert = "proc_WidgetLoginInsert";				
				meta.spUpdate = "proc_WidgetLoginUpdate";		
				meta.spDelete = "proc_WidgetLoginDelete";
				meta.spLoadAll = "proc_WidgetLoginLoadAll";
				meta.spLoadByPrimaryKey = "proc_WidgetLoginLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion
		
        /// <summary>
        /// Static field initializer; running it at type initialization fills meta and mapDelegates
        /// before Meta() first reads meta.
        /// </summary>
        static private int _esDefault = RegisterDelegateesDefault();
		#region ColumnNames
		/// <summary>
		/// Database column names; the query classes pass these when creating esQueryItem objects.
		/// </summary>
		public class ColumnNames
		{ 
			 public const string IdWidgetLogin = "IdWidgetLogin";
			 public const string WidgetRequestDate = "WidgetRequestDate";
			 public const string WidgetRequestIpAddress = "WidgetRequestIpAddress";
			 public const string WidgetRequestLoginName = "WidgetRequestLoginName";
			 public const string WidgetRequestFailedPassword = "WidgetRequestFailedPassword";
			 public const string WidgetRequestStatus = "WidgetRequestStatus";
			 public const string WidgetRequestAuthKey = "WidgetRequestAuthKey";
			 public const string WidgetRedirectPath = "WidgetRedirectPath";
		}
		#endregion

	    #region PropertyNames
		public class PropertyNames
		{ 
			 public const string IdWidgetLogin = "IdWidgetLogin";
			 public const string WidgetRequestDate = "WidgetRequestDate";
			 public const string WidgetRequestIpAddress = "WidgetRequestIpAddress";
			 public const string WidgetRequestLoginName = "WidgetRequestLoginName";
			 public const string WidgetRequestFailedPassword = "WidgetRequestFailedPassword";
			 public const string WidgetRequestStatus = "WidgetRequestStatus";
			 public const string WidgetRequestAuthKey = "WidgetRequestAuthKey";
			 public const string WidgetRedirectPath = "WidgetRedirectPath";
		}
		#endregion
	   
		public Guid DataID
		{
			get { return m_dataID; }
		}

		public bool MultiProviderMode
		{
			get { return false; }
		}
			
		public esColumnMetadataCollection Columns
		{
			get	{ return m_columns; }
		}
		
		public List<string> MergeFieldList
		{
			get { return this.mergeFieldList; }
		}
		
		/// <summary>
		/// Looks up the delegate for mapName and returns what it builds; for "esDefault" that is
		/// the cached map. A name that was never registered makes the dictionary indexer throw
		/// KeyNotFoundException before the null check is reached.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
				
			return null;
		}
		
	}
}
