/*
 * Describes the ExportExtraCharge-adjacent ExportEquipmentTransaction table to EntitySpaces: each
 * instance lists its seven columns with ordinal, CLR type, key, nullability and length settings. A
 * static field initializer runs RegisterDelegateesDefault when the type is first initialized. That
 * creates the shared instance returned by Meta(), registers the "esDefault" map delegate and
 * invokes it once. The delegate builds the provider map: SQL type names, source and destination
 * table, and stored procedure names. GetProviderMetadata later looks the delegate up by map name
 * and returns the cached map.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class ExportEquipmentTransactionMetadata : esMetadata, IMetadata
	{
		public class ColumnNames
		{
			public const string IdExportEquipmentTransaction = "IdExportEquipmentTransaction";
			public const string IdEquipmentTransaction = "IdEquipmentTransaction";
			public const string IdExportRule = "IdExportRule";
			public const string ExportEquipmentTransactionCompleted = "ExportEquipmentTransactionCompleted";
			public const string ExportEquipmentTransactionCreatedDate = "ExportEquipmentTransactionCreatedDate";
			public const string ExportEquipmentTransactionSuccessDate = "ExportEquipmentTransactionSuccessDate";
			public const string ExportEquipmentTransactionCancelledReason = "ExportEquipmentTransactionCancelledReason";
		}

		public class PropertyNames
		{
			public const string IdExportEquipmentTransaction = "IdExportEquipmentTransaction";
			public const string IdEquipmentTransaction = "IdEquipmentTransaction";
			public const string IdExportRule = "IdExportRule";
			public const string ExportEquipmentTransactionCompleted = "ExportEquipmentTransactionCompleted";
			public const string ExportEquipmentTransactionCreatedDate = "ExportEquipmentTransactionCreatedDate";
			public const string ExportEquipmentTransactionSuccessDate = "ExportEquipmentTransactionSuccessDate";
			public const string ExportEquipmentTransactionCancelledReason = "ExportEquipmentTransactionCancelledReason";
		}

		static private ExportEquipmentTransactionMetadata meta;

		static protected Dictionary<string, MapToMeta> mapDelegates;

		public List<string> mergeFieldList = new List<string>();

		public ExportEquipmentTransactionMetadata()
		{
			// Ordinals 0 to 6 follow the order of the Add calls; property names equal the column
			// names, so lookups by either name find the same entry.
			m_columns = new esColumnMetadataCollection();
	
			esColumnMetadata c;

			c = new esColumnMetadata("IdExportEquipmentTransaction", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdExportEquipmentTransaction";
			// The key is auto-increment, so its value comes from the database on insert rather
			// than from the caller.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata("IdEquipmentTransaction", 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdEquipmentTransaction";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("IdExportRule", 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdExportRule";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// Completed and CreatedDate are not marked nullable, unlike the other non-key columns.
			c = new esColumnMetadata("ExportEquipmentTransactionCompleted", 3, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "ExportEquipmentTransactionCompleted";
			m_columns.Add(c);

			c = new esColumnMetadata("ExportEquipmentTransactionCreatedDate", 4, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ExportEquipmentTransactionCreatedDate";
			m_columns.Add(c);

			c = new esColumnMetadata("ExportEquipmentTransactionSuccessDate", 5, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ExportEquipmentTransactionSuccessDate";
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("ExportEquipmentTransactionCancelledReason", 6, typeof(System.String), esSystemType.String);
			c.PropertyName = "ExportEquipmentTransactionCancelledReason";
			// Limits the cancelled reason to 100 characters, matching the varchar map built in
			// esDefault.
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
			
		}
		
		/// <summary>
		/// Returns the shared instance; reading the static field first runs the static
		/// initializers, so the field is filled before it is returned.
		/// </summary>
		static public ExportEquipmentTransactionMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Only the "esDefault" map is registered.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}
		
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}

		/// <summary>
		/// The list starts empty, and nothing here adds to it.
		/// </summary>
		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}


		
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// Only "esDefault" is registered; any other name makes the dictionary indexer throw
			// KeyNotFoundException before the null check is reached.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}



		#region MAP esDefault
		
		/// <summary>
		/// Maps to ExportEquipmentTransaction.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ExportEquipmentTransactionMetadata))
			{
		        // Creates the shared dictionary and instance lazily under the type lock, since the
		        // static field initializer is what calls this method.
		        if(ExportEquipmentTransactionMetadata.mapDelegates == null)
				{
					ExportEquipmentTransactionMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if(ExportEquipmentTransactionMetadata.meta == null)
				{
					ExportEquipmentTransactionMetadata.meta = new ExportEquipmentTransactionMetadata();
				}

				// Dictionary.Add throws on a duplicate key, which is why this registration must
				// run only once per application.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate straight away builds and caches the provider map, so the
				// first GetProviderMetadata call finds it ready.
				mapMethod("esDefault");
			}
			return 0;
		}

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Builds the map only on the first call; later calls return the stored object
			// unchanged.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				meta.AddTypeMap("IdExportEquipmentTransaction", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdEquipmentTransaction", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdExportRule", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ExportEquipmentTransactionCompleted", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ExportEquipmentTransactionCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ExportEquipmentTransactionSuccessDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ExportEquipmentTransactionCancelledReason", new esTypeMap("varchar", "System.String"));			
				
			
				meta.Source = "ExportEquipmentTransaction";
				meta.Destination = "ExportEquipmentTransaction";
				
				// Stored procedure names used when the connection's access type is not dynamic
				// SQL.
				meta.spInsert = "proc_ExportEquipmentTransactionInsert";				
				meta.spUpdate = "proc_ExportEquipmentTransactionUpdate";		
				meta.spDelete = "proc_ExportEquipmentTransactionDelete";
				meta.spLoadAll = "proc_ExportEquipmentTransactionLoadAll";
				meta.spLoadByPrimaryKey = "proc_ExportEquipmentTransactionLoadByPrimaryKey";
				
															
	
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		/// <summary>
		/// This static field exists only so that its initializer runs the registration during type
		/// initialization; the value 0 is never used.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		
		#endregion

	}
}
