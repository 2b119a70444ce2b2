/*
 * Describes the EquipmentTransactionConsignment table to EntitySpaces: four Int64/Int32 columns,
 * their SQL type maps, table names and the stored procedures used for insert, update, delete and
 * loading. A static field initializer runs RegisterDelegateesDefault once when the type is first
 * used. It creates the shared singleton, registers the "esDefault" mapping delegate and calls it
 * immediately, so the provider metadata is built before any caller asks for it.
 * GetProviderMetadata then finds that delegate by map name and returns the cached result.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class EquipmentTransactionConsignmentMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Singleton created during delegate registration; Meta() returns it, so it is set before
		/// any caller can reach Meta().
		/// </summary>
		private static EquipmentTransactionConsignmentMetadata meta;
		/// <summary>
		/// Static, so every instance shares one table of map names to builder delegates.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// The MergeFieldList property returns this same list, so changes through either are
		/// visible to both.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();

		public EquipmentTransactionConsignmentMetadata()
		{
			
			m_columns = new esColumnMetadataCollection();
	
			esColumnMetadata c;

			// Ordinal 0 is the auto-increment primary key; precision 19 is the digit count of
			// Int64.MaxValue.
			c = new esColumnMetadata("IdEquipmentTransactionConsignment", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdEquipmentTransactionConsignment";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata("IdConsignment", 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdConsignment";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// IsNullable is left unset here, unlike the other two non-key columns.
			c = new esColumnMetadata("ConsignmentOrginalCount", 2, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "ConsignmentOrginalCount";
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			c = new esColumnMetadata("IdEquipmentTransaction", 3, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdEquipmentTransaction";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
		}
		
		public static EquipmentTransactionConsignmentMetadata Meta()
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

		public  esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The Dictionary indexer throws KeyNotFoundException for an unregistered name before
			// the null check runs.
			esMetadata.MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#region MAP esDefault
		
		/// <summary>
		/// This is called in the static constructor to register the mapping method. This is necessary
		/// since mappings can be changed at runtime.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(EquipmentTransactionConsignmentMetadata))
			{
                if (EquipmentTransactionConsignmentMetadata.mapDelegates == null)
				{
					EquipmentTransactionConsignmentMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (EquipmentTransactionConsignmentMetadata.meta == null)
				{
					EquipmentTransactionConsignmentMetadata.meta = new EquipmentTransactionConsignmentMetadata();
				}
				
                // The delegate is bound to the singleton, so calling it fills that instance's
                // provider map eagerly.
                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Add throws on a duplicate key, so this registration must run only once.
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Maps EquipmentTransactionConsignment to query the database directly
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{

            // The map is built on first call only; later calls return the cached instance.
            if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// Each column's SQL type name is paired with its CLR type: bigint to Int64, int to
				// Int32.
				meta.AddTypeMap("IdEquipmentTransactionConsignment", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdConsignment", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ConsignmentOrginalCount", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("IdEquipmentTransaction", new esTypeMap("bigint", "System.Int64"));

				
				meta.Source = "EquipmentTransactionConsignment";
				meta.Destination = "EquipmentTransactionConsignment";
				
				// These procedure names are handed to the provider for insert, update, delete and
				// load operations.
				meta.spInsert = "proc_EquipmentTransactionConsignmentInsert";				
				meta.spUpdate = "proc_EquipmentTransactionConsignmentUpdate";		
				meta.spDelete = "proc_EquipmentTransactionConsignmentDelete";
				meta.spLoadAll = "proc_EquipmentTransactionConsignmentLoadAll";
				meta.spLoadByPrimaryKey = "proc_EquipmentTransactionConsignmentLoadByPrimaryKey";
				
				
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
		/// <summary>
		/// Static initializers run in textual order, and meta and mapDelegates have none, so both
		/// are still null here, which is why registration creates them.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();

		/// <summary>
		/// Column names and property names are identical for every column of this table.
		/// </summary>
		public class ColumnNames
		{
            public const string IdEquipmentTransactionConsignment = "IdEquipmentTransactionConsignment";
            public const string IdConsignment = "IdConsignment";
            public const string ConsignmentOrginalCount = "ConsignmentOrginalCount";
            public const string IdEquipmentTransaction = "IdEquipmentTransaction";
		}

		public class PropertyNames
		{
            public const string IdEquipmentTransactionConsignment = "IdEquipmentTransactionConsignment";
            public const string IdConsignment = "IdConsignment";
            public const string ConsignmentOrginalCount = "ConsignmentOrginalCount";
            public const string IdEquipmentTransaction = "IdEquipmentTransaction";
		}
	}
}
