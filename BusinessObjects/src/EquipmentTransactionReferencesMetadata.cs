/*
 * Describes the six columns of the EquipmentTransactionReferences table to EntitySpaces and
 * supplies one provider map, named "esDefault", holding SQL type names, the table name and stored
 * procedure names. The static initializer of _esDefault runs RegisterDelegateesDefault when the
 * type is first initialized. That call creates the shared delegate dictionary and the singleton
 * that Meta() returns, registers the instance method esDefault under its own name, and invokes it
 * once so the map is built and cached before any lookup. GetProviderMetadata then resolves a map
 * name through the dictionary to that cached map.
 */
using System;
using System.Data.Common;
using System.Collections.Generic;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	#region EquipmentTransactionReferencesMetadata

	[Serializable]
	public class EquipmentTransactionReferencesMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Singleton shared by all callers; it is created only inside RegisterDelegateesDefault,
		/// under the type lock.
		/// </summary>
		private static EquipmentTransactionReferencesMetadata meta;
		/// <summary>
		/// Static map-name-to-builder table shared by every instance; "esDefault" is the only key
		/// ever added.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Starts empty and nothing in this class adds to it; MergeFieldList exposes this same list
		/// object.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();

		public EquipmentTransactionReferencesMetadata()
		{

			// m_columns is inherited from esMetadata and is what the Columns property hands out.
			m_columns = new esColumnMetadataCollection();
			
			// Ordinal 0; key column whose value the database generates, so inserts do not need to
			// supply it.
			esColumnMetadata idEquipmentTransactionReferences = new esColumnMetadata("IdEquipmentTransactionReferences", 0, typeof(System.Int64), esSystemType.Int64);
			idEquipmentTransactionReferences.PropertyName = "IdEquipmentTransactionReferences";
			idEquipmentTransactionReferences.IsInPrimaryKey = true;
			idEquipmentTransactionReferences.IsAutoIncrement = true;
			idEquipmentTransactionReferences.NumericPrecision = 19;
			m_columns.Add(idEquipmentTransactionReferences);
				
			// The two foreign-key id columns are flagged nullable, unlike the date, reference
			// number and status columns.
			esColumnMetadata idEquipmentTransaction = new esColumnMetadata("IdEquipmentTransaction", 1, typeof(System.Int64), esSystemType.Int64);
			idEquipmentTransaction.PropertyName = "IdEquipmentTransaction";
			idEquipmentTransaction.NumericPrecision = 19;
			idEquipmentTransaction.IsNullable = true;
			m_columns.Add(idEquipmentTransaction);
				
			esColumnMetadata equipmentTransactionDate = new esColumnMetadata("EquipmentTransactionDate", 2, typeof(System.DateTime), esSystemType.DateTime);
			equipmentTransactionDate.PropertyName = "EquipmentTransactionDate";
			m_columns.Add(equipmentTransactionDate);
				
			esColumnMetadata equipmentTransactionRefNumber = new esColumnMetadata("EquipmentTransactionRefNumber", 3, typeof(string), esSystemType.String);
			equipmentTransactionRefNumber.PropertyName = "EquipmentTransactionRefNumber";
			// The 100-character limit lines up with the varchar type map registered in esDefault.
			equipmentTransactionRefNumber.CharacterMaxLength = 100;
			m_columns.Add(equipmentTransactionRefNumber);
				
			esColumnMetadata idClient = new esColumnMetadata("IdClient", 4, typeof(System.Int64), esSystemType.Int64);
			idClient.PropertyName = "IdClient";
			idClient.NumericPrecision = 19;
			idClient.IsNullable = true;
			m_columns.Add(idClient);
				
			esColumnMetadata equipmentTransactionRefStatus = new esColumnMetadata("EquipmentTransactionRefStatus", 5, typeof(System.Int32), esSystemType.Int32);
			equipmentTransactionRefStatus.PropertyName = "EquipmentTransactionRefStatus";
			equipmentTransactionRefStatus.NumericPrecision = 10;
			m_columns.Add(equipmentTransactionRefStatus);
				
		}
		
		/// <summary>
		/// Reading the static field first runs the static initializers, so _esDefault has already
		/// created the instance by the time this returns it.
		/// </summary>
		static public EquipmentTransactionReferencesMetadata Meta()
		{
			return meta;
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
		
		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}
		
		#region ColumnNames
		public class ColumnNames
		{ 
			public const string IdEquipmentTransactionReferences = "IdEquipmentTransactionReferences";
			public const string IdEquipmentTransaction = "IdEquipmentTransaction";
			public const string EquipmentTransactionDate = "EquipmentTransactionDate";
			public const string EquipmentTransactionRefNumber = "EquipmentTransactionRefNumber";
			public const string IdClient = "IdClient";
			public const string EquipmentTransactionRefStatus = "EquipmentTransactionRefStatus";
		}
		#endregion	
	
		#region PropertyNames
		public class PropertyNames
		{ 
			public const string IdEquipmentTransactionReferences = "IdEquipmentTransactionReferences";
			public const string IdEquipmentTransaction = "IdEquipmentTransaction";
			public const string EquipmentTransactionDate = "EquipmentTransactionDate";
			public const string EquipmentTransactionRefNumber = "EquipmentTransactionRefNumber";
			public const string IdClient = "IdClient";
			public const string EquipmentTransactionRefStatus = "EquipmentTransactionRefStatus";
		}
		#endregion	
		
		/// <summary>
		/// The Dictionary indexer throws KeyNotFoundException for any name other than "esDefault",
		/// so the null branch is reached only if a null delegate had been stored under a valid key.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
				
		#region MAP esDefault
		
		/// <summary>
		/// Dictionary.Add throws ArgumentException on a duplicate key, so this must run only once;
		/// the static initializer of _esDefault is its only caller. The lock serializes it and the
		/// null checks keep existing objects.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(EquipmentTransactionReferencesMetadata))
			{
				if(EquipmentTransactionReferencesMetadata.mapDelegates == null)
				{
					EquipmentTransactionReferencesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (EquipmentTransactionReferencesMetadata.meta == null)
				{
					EquipmentTransactionReferencesMetadata.meta = new EquipmentTransactionReferencesMetadata();
				}
				
				// The delegate is bound to the singleton, so every later map lookup builds into
				// and reads from that one instance.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Invoked immediately so the esDefault map exists in m_providerMetadataMaps before
				// the first query asks for it.
				mapMethod("esDefault");
			}
			// The return value exists only so this call can initialize the static field
			// _esDefault.
			return 0;
		}

		/// <summary>
		/// Builds the map on the first call and caches it under "esDefault"; later calls return the
		/// cached object. It is registered and invoked only with "esDefault" as mapName.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				
				// Each entry pairs a column name with its SQL Server type name and its .NET type.
				meta.AddTypeMap("IdEquipmentTransactionReferences", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("IdEquipmentTransaction", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("EquipmentTransactionDate", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("EquipmentTransactionRefNumber", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("EquipmentTransactionRefStatus", new esTypeMap("int", "System.Int32"));			
				
				
				
				// Source
				meta.Source = "EquipmentTransactionReferences";
                meta.Destination = "EquipmentTransactionReferences";

				
				// Load Properties
				meta.spInsert = "proc_EquipmentTransactionReferencesInsert";
				meta.spUpdate = "proc_EquipmentTransactionReferencesUpdate";
				meta.spDelete = "proc_EquipmentTransactionReferencesDelete";
				meta.spLoadAll = "proc_EquipmentTransactionReferencesLoadAll";
				meta.spLoadByPrimaryKey = "proc_EquipmentTransactionReferencesLoadByPrimaryKey";

				this.m_providerMetadataMaps["esDefault"] = meta;
			}
			
			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion
	
		/// <summary>
		/// Field initializer whose only job is to trigger registration during type initialization;
		/// the value 0 is never read here.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
	}
	#endregion
	
	
}
