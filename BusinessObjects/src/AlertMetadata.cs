/*
 * Describes the Alert table to EntitySpaces: twelve columns with their ordinals, types, key and
 * nullability, plus one provider map naming SQL types, the source table and stored procedures.
 * Type initialization runs RegisterDelegateesDefault once. That call creates the single shared
 * instance returned by Meta, registers its esDefault method under "esDefault" and calls it so the
 * map is built up front. GetProviderMetadata later looks a map name up in that shared delegate
 * table and returns the cached map.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class AlertMetadata : EntitySpaces.Core.esMetadata, IMetadata
	{
		#region Singleton
		/// <summary>
		/// Set by RegisterDelegateesDefault during type initialization, so Meta returns one shared
		/// instance to every caller.
		/// </summary>
		private static AlertMetadata meta;
	
		public static AlertMetadata Meta()
		{
			return meta;
		}
		#endregion
		
		/// <summary>
		/// The stored 0 carries no meaning; the field exists so that the registration runs when the
		/// type is initialized.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
    	/// <summary>
    	/// This field has no initializer. Static initializers run in text order, so one here would
    	/// run after _esDefault's and replace the dictionary already holding the esDefault entry.
    	/// </summary>
    	protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// MergeFieldList hands out this same list, so additions by a caller change it for this
		/// instance.
		/// </summary>
		public List<string> mergeFieldList = new List<string> ();
		
		/// <summary>
		/// Ordinals 0 to 11 follow the order of the Add calls and of the ColumnNames constants.
		/// IdAlert is the only key column and is marked auto-increment, so its value comes from the
		/// database on insert.
		/// </summary>
		public AlertMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			
			c = new esColumnMetadata("IdAlert", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdAlert";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
			
			c = new esColumnMetadata("AlertType", 1, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "AlertType";
			c.NumericPrecision = 10;
			m_columns.Add(c);
			
			c = new esColumnMetadata("AlertCreatedDateTime", 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "AlertCreatedDateTime";
			m_columns.Add(c);
			
			c = new esColumnMetadata("AlertStatus", 3, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "AlertStatus";
			c.NumericPrecision = 10;
			m_columns.Add(c);
			
			c = new esColumnMetadata("AlertNote", 4, typeof(System.String), esSystemType.String);
			c.PropertyName = "AlertNote";
			c.CharacterMaxLength = 200;
			m_columns.Add(c);
			
			// This column and every column after it are marked nullable; the first five set no
			// nullable flag here.
			c = new esColumnMetadata("AlertTableId", 5, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "AlertTableId";
			c.NumericPrecision = 19;
			c.Description = "If alert references a data row, this is the ID - example a IdConsignment or IdExportRule";
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("AlertHideUntil", 6, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "AlertHideUntil";
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("AlertActionedByIdUser", 7, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "AlertActionedByIdUser";
			c.NumericPrecision = 19;
			c.Description = "The person that made the last change to the status";
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("IdClient", 8, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("IdUser", 9, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdUser";
			c.NumericPrecision = 19;
			c.Description = "Only show this alert to this user";
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("AlertClearedByIdUser", 10, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "AlertClearedByIdUser";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("AlertClearedDateTime", 11, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "AlertClearedDateTime";
			c.IsNullable = true;
			m_columns.Add(c);
		}
		
		public System.Guid DataID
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
		
		#region ColumnProperties
		
		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}

		
		/// <summary>
		/// Database column names for queries; each matches the first argument of its
		/// esColumnMetadata above.
		/// </summary>
		public class ColumnNames
		{
			public const string IdAlert = "IdAlert";
			public const string AlertType = "AlertType";
			public const string AlertCreatedDateTime = "AlertCreatedDateTime";
			public const string AlertStatus = "AlertStatus";
			public const string AlertNote = "AlertNote";
			public const string AlertTableId = "AlertTableId";
			public const string AlertHideUntil = "AlertHideUntil";
			public const string AlertActionedByIdUser = "AlertActionedByIdUser";
			public const string IdClient = "IdClient";
			public const string IdUser = "IdUser";
			public const string AlertClearedByIdUser = "AlertClearedByIdUser";
			public const string AlertClearedDateTime = "AlertClearedDateTime";
		}
		
		/// <summary>
		/// Entity property names, identical to ColumnNames because each PropertyName above repeats
		/// its column name.
		/// </summary>
		public class PropertyNames
		{
			public const string IdAlert = "IdAlert";
			public const string AlertType = "AlertType";
			public const string AlertCreatedDateTime = "AlertCreatedDateTime";
			public const string AlertStatus = "AlertStatus";
			public const string AlertNote = "AlertNote";
			public const string AlertTableId = "AlertTableId";
			public const string AlertHideUntil = "AlertHideUntil";
			public const string AlertActionedByIdUser = "AlertActionedByIdUser";
			public const string IdClient = "IdClient";
			public const string IdUser = "IdUser";
			public const string AlertClearedByIdUser = "AlertClearedByIdUser";
			public const string AlertClearedDateTime = "AlertClearedDateTime";
		}
		#endregion
		
		/// <summary>
		/// RegisterDelegateesDefault adds the "esDefault" entry. A name never added throws
		/// KeyNotFoundException from the dictionary indexer before the null check is reached.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];
            return (mapMethod != null) ? mapMethod(mapName) : null;
		}
		
		#region MAP esDefault
		
		/// <summary>
		/// Runs from the _esDefault initializer under a lock on the type. It calls the delegate at
		/// once so the provider map exists before any query asks for it. A second call would fail,
		/// because Dictionary.Add rejects the duplicate "esDefault" key.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(AlertMetadata))
			{
                if(AlertMetadata.mapDelegates == null)
                {
                    AlertMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }
                
                if (AlertMetadata.meta == null)
                {
                    AlertMetadata.meta = new AlertMetadata();
                }
                
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Builds the map on the first call and stores it under "esDefault"; later calls return the
		/// stored map. Each type map pairs a column with its SQL type and .NET type. Source and
		/// Destination name the Alert table, and the sp names are the procedures for insert,
		/// update, delete and the two loads.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				
				meta.AddTypeMap("IdAlert", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("AlertType", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("AlertCreatedDateTime", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("AlertStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("AlertNote", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("AlertTableId", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("AlertHideUntil", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("AlertActionedByIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("AlertClearedByIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("AlertClearedDateTime", new esTypeMap("datetime", "System.DateTime"));

				meta.Source = "Alert";
				meta.Destination = "Alert";
				
				meta.spInsert = "proc_AlertInsert";
				meta.spUpdate = "proc_AlertUpdate";
				meta.spDelete = "proc_AlertDelete";
				meta.spLoadAll = "proc_AlertLoadAll";
				meta.spLoadByPrimaryKey = "proc_AlertLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion
		
	}
}
