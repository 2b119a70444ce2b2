/*
 * Describes the ExportOrder table to EntitySpaces. The constructor builds the ordered column list
 * with keys, nullability, precision and string lengths. The esDefault provider map adds SQL type
 * names, the source and destination table and the stored procedure names. A static field
 * initializer runs the registration, which creates the shared instance returned by Meta() and the
 * name-to-delegate dictionary read by GetProviderMetadata. ColumnNames supplies the string keys
 * that query classes use for their items.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using DataAccess;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class ExportOrderMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared instance created during registration; Meta() returns it, so every caller sees the
		/// same column collection and provider maps.
		/// </summary>
		static private ExportOrderMetadata meta;
		/// <summary>
		/// Maps a provider map name to the delegate that builds its metadata; the only key added
		/// here is "esDefault".
		/// </summary>
		static protected Dictionary<string, MapToMeta> mapDelegates;
		public List<string> mergeFieldList = new List<string>();
	
		#region Constructor - Every entity has an exposed metadata instance
	
		/// <summary>
		/// Each column gets a name, an ordinal (0 to 7, in order of addition), a .NET type and an
		/// esSystemType. Only IdExportOrder is primary key and auto-increment. IdExportOrder,
		/// ExportOrderComplete and ExportOrderCreatedDate are the columns that don't set
		/// IsNullable.
		/// </summary>
		public ExportOrderMetadata()
		{
			// List of all possible columns
			m_columns = new esColumnMetadataCollection();
			
			
			esColumnMetadata cIdExportOrder;
			cIdExportOrder = new esColumnMetadata("IdExportOrder", 0, typeof(System.Int64), esSystemType.Int64);
			cIdExportOrder.PropertyName = "IdExportOrder";
			cIdExportOrder.IsInPrimaryKey = true;
			cIdExportOrder.IsAutoIncrement = true;
			cIdExportOrder.NumericPrecision = 19;
			m_columns.Add(cIdExportOrder);
				
			esColumnMetadata cIdExportRule;
			cIdExportRule = new esColumnMetadata("IdExportRule", 1, typeof(System.Int64), esSystemType.Int64);
			cIdExportRule.PropertyName = "IdExportRule";
			cIdExportRule.NumericPrecision = 19;
			cIdExportRule.IsNullable = true;
			m_columns.Add(cIdExportRule);
				
			esColumnMetadata cIdOrder;
			cIdOrder = new esColumnMetadata("IdOrder", 2, typeof(System.Int64), esSystemType.Int64);
			cIdOrder.PropertyName = "IdOrder";
			cIdOrder.NumericPrecision = 19;
			cIdOrder.IsNullable = true;
			m_columns.Add(cIdOrder);
				
			esColumnMetadata cExportOrderComplete;
			cExportOrderComplete = new esColumnMetadata("ExportOrderComplete", 3, typeof(System.Boolean), esSystemType.Boolean);
			cExportOrderComplete.PropertyName = "ExportOrderComplete";
			m_columns.Add(cExportOrderComplete);
				
			esColumnMetadata cExportOrderCreatedDate;
			cExportOrderCreatedDate = new esColumnMetadata("ExportOrderCreatedDate", 4, typeof(System.DateTime), esSystemType.DateTime);
			cExportOrderCreatedDate.PropertyName = "ExportOrderCreatedDate";
			m_columns.Add(cExportOrderCreatedDate);
				
			esColumnMetadata cExportOrderSuccessDate;
			cExportOrderSuccessDate = new esColumnMetadata("ExportOrderSuccessDate", 5, typeof(System.DateTime), esSystemType.DateTime);
			cExportOrderSuccessDate.PropertyName = "ExportOrderSuccessDate";
			cExportOrderSuccessDate.IsNullable = true;
			m_columns.Add(cExportOrderSuccessDate);
				
			esColumnMetadata cExportOrderCancelledReason;
			cExportOrderCancelledReason = new esColumnMetadata("ExportOrderCancelledReason", 6, typeof(System.String), esSystemType.String);
			cExportOrderCancelledReason.PropertyName = "ExportOrderCancelledReason";
			// The length limit is stored on the column metadata, where code can read it back
			// through CharacterMaxLength.
			cExportOrderCancelledReason.CharacterMaxLength = 100;
			cExportOrderCancelledReason.IsNullable = true;
			m_columns.Add(cExportOrderCancelledReason);
				
			esColumnMetadata cExportOrderReqkey;
			cExportOrderReqkey = new esColumnMetadata("ExportOrderReqkey", 7, typeof(System.String), esSystemType.String);
			cExportOrderReqkey.PropertyName = "ExportOrderReqkey";
			cExportOrderReqkey.CharacterMaxLength = 50;
			cExportOrderReqkey.IsNullable = true;
			m_columns.Add(cExportOrderReqkey);
		}
		
		#endregion
		
		/// <summary>
		/// Returns the instance built by RegisterDelegateesDefault; static field initialization
		/// completes before this static field is read, so the result is already populated.
		/// </summary>
		static public ExportOrderMetadata Meta()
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
			get { return mergeFieldList; }
		}
		
		#region ColumnNames
		
		/// <summary>
		/// Database column names used as keys for query items; here they match PropertyNames one
		/// for one.
		/// </summary>
		public class ColumnNames
		{ 
			 public const string IdExportOrder = "IdExportOrder";
			 public const string IdExportRule = "IdExportRule";
			 public const string IdOrder = "IdOrder";
			 public const string ExportOrderComplete = "ExportOrderComplete";
			 public const string ExportOrderCreatedDate = "ExportOrderCreatedDate";
			 public const string ExportOrderSuccessDate = "ExportOrderSuccessDate";
			 public const string ExportOrderCancelledReason = "ExportOrderCancelledReason";
			 public const string ExportOrderReqkey = "ExportOrderReqkey";		
		}
		#endregion	

		#region PropertyNames
		
		public class PropertyNames
		{ 
			public const string IdExportOrder = "IdExportOrder";
			public const string IdExportRule = "IdExportRule";
			public const string IdOrder = "IdOrder";
			public const string ExportOrderComplete = "ExportOrderComplete";
			public const string ExportOrderCreatedDate = "ExportOrderCreatedDate";
			public const string ExportOrderSuccessDate = "ExportOrderSuccessDate";
			public const string ExportOrderCancelledReason = "ExportOrderCancelledReason";
			public const string ExportOrderReqkey = "ExportOrderReqkey";		
        }
		#endregion
		
		/// <summary>
		/// Looks up and invokes the delegate registered for mapName; an unregistered name makes the
		/// Dictionary indexer throw KeyNotFoundException rather than return null.
		/// </summary>
		public EntitySpaces.Interfaces.esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapDelegate = mapDelegates[mapName];
			return (mapDelegate != null) ? mapDelegate(mapName) : null;
		}
		
		#region MAP esDefault
		
		/// <summary>
		/// Under a lock on the type object, this creates the dictionary and the shared instance
		/// only if they are still null. It then registers the esDefault delegate bound to that
		/// instance and calls it once, so the provider map exists before any query asks for it.
		/// Running it a second time would make Dictionary.Add throw on the duplicate key; its one
		/// caller is the initializer of _esDefault.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ExportOrderMetadata))
			{
                if(ExportOrderMetadata.mapDelegates == null)
				{
					ExportOrderMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if(ExportOrderMetadata.meta == null)
				{
					ExportOrderMetadata.meta = new ExportOrderMetadata();
				}
				
				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapDelegate);
				mapDelegate("esDefault");
			}
			return 0;
		}
		
		/// <summary>
		/// Builds the map only when m_providerMetadataMaps lacks mapName, stores it under
		/// "esDefault" and returns that entry; with the registered name "esDefault" repeated calls
		/// return the same object.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
				
				// Pairs each column with a SQL type name and a .NET type; the keys must match the
				// column names set in the constructor.
				meta.AddTypeMap("IdExportOrder", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("IdExportRule", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("IdOrder", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("ExportOrderComplete", new esTypeMap("bit", "System.Boolean"));			
				meta.AddTypeMap("ExportOrderCreatedDate", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("ExportOrderSuccessDate", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("ExportOrderCancelledReason", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("ExportOrderReqkey", new esTypeMap("varchar", "System.String"));			

				
				meta.Source = "ExportOrder";
				meta.Destination = "ExportOrder";
				
				// Procedure names used when access goes through stored procedures rather than
				// dynamic SQL.
				meta.spInsert = "proc_ExportOrderInsert";				
				meta.spUpdate = "proc_ExportOrderUpdate";		
				meta.spDelete = "proc_ExportOrderDelete";
				meta.spLoadAll = "proc_ExportOrderLoadAll";
				meta.spLoadByPrimaryKey = "proc_ExportOrderLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
		/// <summary>
		/// Initializing this field calls RegisterDelegateesDefault during the class's static
		/// initialization, which is what fills meta and mapDelegates.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
	}
}
