/*
 * Describes the EntitySpaces metadata for the ConsignmentReportableCosts table. The constructor
 * lists eight columns with their ordinals, CLR types, key flags and nullability. A static field
 * initializer makes one shared instance and registers its "esDefault" builder in a delegate
 * dictionary. It calls the builder at once, so the SQL type map, table name and stored procedure
 * names are cached before Meta() hands the instance to callers such as the query class.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Serializable so the metadata can travel with serialized entities and queries that reference
	/// it.
	/// </summary>
	[Serializable]
	public class ConsignmentReportableCostsMetadata : esMetadata, IMetadata
	{
		#region Static Private Members

		/// <summary>
		/// Single shared instance, created inside RegisterDelegateesDefault and returned by Meta().
		/// </summary>
		private static ConsignmentReportableCostsMetadata meta;
		/// <summary>
		/// Maps a provider map name to the method that builds it; the only key registered here is
		/// "esDefault".
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;

		#endregion

		/// <summary>
		/// Adds columns in ordinal order 0 to 7, and each ordinal argument matches the column's
		/// position in m_columns. Int64 and money-backed Decimal columns get precision 19, and
		/// Int32 columns get 10.
		/// </summary>
		public ConsignmentReportableCostsMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			c = new esColumnMetadata(ConsignmentReportableCostsMetadata.ColumnNames.IdConsignmentReportableCosts, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = ConsignmentReportableCostsMetadata.PropertyNames.IdConsignmentReportableCosts;
			// The key is also auto increment, so its value comes from the database on insert
			// rather than from the entity.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata(ConsignmentReportableCostsMetadata.ColumnNames.IdConsignment, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = ConsignmentReportableCostsMetadata.PropertyNames.IdConsignment;
			c.NumericPrecision = 19;
			// Only IdConsignment, IdClient and ConsignmentReportableCostFK are marked nullable;
			// the other five columns are not.
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ConsignmentReportableCostsMetadata.ColumnNames.IdClient, 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = ConsignmentReportableCostsMetadata.PropertyNames.IdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ConsignmentReportableCostsMetadata.ColumnNames.ConsignmentReportableCostType, 3, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ConsignmentReportableCostsMetadata.PropertyNames.ConsignmentReportableCostType;
			c.NumericPrecision = 10;
			m_columns.Add(c);

			c = new esColumnMetadata(ConsignmentReportableCostsMetadata.ColumnNames.ConsignmentReportableCostFK, 4, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = ConsignmentReportableCostsMetadata.PropertyNames.ConsignmentReportableCostFK;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ConsignmentReportableCostsMetadata.ColumnNames.ConsignmentReportablePreTaxTotal, 5, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = ConsignmentReportableCostsMetadata.PropertyNames.ConsignmentReportablePreTaxTotal;
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata(ConsignmentReportableCostsMetadata.ColumnNames.ConsignmentReportableStatus, 6, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ConsignmentReportableCostsMetadata.PropertyNames.ConsignmentReportableStatus;
			c.NumericPrecision = 10;
			m_columns.Add(c);

			c = new esColumnMetadata(ConsignmentReportableCostsMetadata.ColumnNames.ConsignmentReportableRatio, 7, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = ConsignmentReportableCostsMetadata.PropertyNames.ConsignmentReportableRatio;
			c.NumericPrecision = 19;
			m_columns.Add(c);
		}

		// force the static initialization to call the register method
		private static int _esDefault = RegisterDelegateesDefault();
		
		#region Private Methods
		
		/// <summary>
		/// Runs once per type load, through the _esDefault initializer. The lock and null checks
		/// guard creation of the dictionary and the instance. The 0 it returns only gives
		/// _esDefault a value.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{	// thread safe singleton pattern
			lock (typeof(ConsignmentReportableCostsMetadata))
			{
				if (ConsignmentReportableCostsMetadata.mapDelegates == null)
				{
					ConsignmentReportableCostsMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}

				if (ConsignmentReportableCostsMetadata.meta == null)
				{
					ConsignmentReportableCostsMetadata.meta = new ConsignmentReportableCostsMetadata();
				}

				// The delegate is bound to the shared instance, so the map it builds is cached in
				// that instance's m_providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);

				// Dictionary.Add throws on an existing key, so this registration relies on the
				// method running only once.
				ConsignmentReportableCostsMetadata.mapDelegates.Add("esDefault", mapMethod);
				// Invoking the builder now fills the "esDefault" map eagerly instead of on the
				// first GetProviderMetadata call.
				mapMethod("esDefault");
			}

			return 0;
		}

		/// <summary>
		/// Builds the provider metadata only when mapName is not yet cached. It always stores the
		/// result under "esDefault" and returns that entry.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
	        if (!m_providerMetadataMaps.ContainsKey(mapName))
	        {
		        esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

               			meta.AddTypeMap("IdConsignmentReportableCosts", new esTypeMap("bigint", "System.Int64"));
			meta.AddTypeMap("IdConsignment", new esTypeMap("bigint", "System.Int64"));
			meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
			meta.AddTypeMap("ConsignmentReportableCostType", new esTypeMap("int", "System.Int32"));
			meta.AddTypeMap("ConsignmentReportableCostFK", new esTypeMap("bigint", "System.Int64"));
			// The SQL money type maps to System.Decimal, matching the Decimal columns declared in
			// the constructor.
			meta.AddTypeMap("ConsignmentReportablePreTaxTotal", new esTypeMap("money", "System.Decimal"));
			meta.AddTypeMap("ConsignmentReportableStatus", new esTypeMap("int", "System.Int32"));
			meta.AddTypeMap("ConsignmentReportableRatio", new esTypeMap("money", "System.Decimal"));			

			// Persistence Mapping
			meta.Source = "ConsignmentReportableCosts";
			// Reads and writes both target the same table name.
			meta.Destination = "ConsignmentReportableCosts";
			
			// One stored procedure name for each of insert, update, delete, load-all and
			// load-by-key.
			meta.spInsert = "proc_ConsignmentReportableCostsInsert";
			meta.spUpdate = "proc_ConsignmentReportableCostsUpdate";		
			meta.spDelete = "proc_ConsignmentReportableCostsDelete";
			meta.spLoadAll = "proc_ConsignmentReportableCostsLoadAll";
			meta.spLoadByPrimaryKey = "proc_ConsignmentReportableCostsLoadByPrimaryKey";
				
			this.m_providerMetadataMaps["esDefault"] = meta;
		}

		return this.m_providerMetadataMaps["esDefault"];
		}
		

		#endregion
		
		/// <summary>
		/// Returns the instance built by the static initializer;
		/// esConsignmentReportableCostsQuery.Meta returns this value.
		/// </summary>
		static public ConsignmentReportableCostsMetadata Meta()
		{
			return meta;	
		}
		
		
		public Guid DataID
		{ 
			get { return base.m_dataID; } 
		}

		public bool MultiProviderMode
		{
			// False because only the single "esDefault" provider map is registered.
			get { return false; }
		}

		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}

    	#region ColumnNames
		/// <summary>
		/// Database column names; PropertyNames below holds identical strings for the entity
		/// properties.
		/// </summary>
		public class ColumnNames
		{ 
			public const string IdConsignmentReportableCosts = "IdConsignmentReportableCosts";
			public const string IdConsignment = "IdConsignment";
			public const string IdClient = "IdClient";
			public const string ConsignmentReportableCostType = "ConsignmentReportableCostType";
			public const string ConsignmentReportableCostFK = "ConsignmentReportableCostFK";
			public const string ConsignmentReportablePreTaxTotal = "ConsignmentReportablePreTaxTotal";
			public const string ConsignmentReportableStatus = "ConsignmentReportableStatus";
			public const string ConsignmentReportableRatio = "ConsignmentReportableRatio";
		}
		#endregion	
		
		#region PropertyNames
		public class PropertyNames
		{ 
			public const string IdConsignmentReportableCosts = "IdConsignmentReportableCosts";
			public const string IdConsignment = "IdConsignment";
			public const string IdClient = "IdClient";
			public const string ConsignmentReportableCostType = "ConsignmentReportableCostType";
			public const string ConsignmentReportableCostFK = "ConsignmentReportableCostFK";
			public const string ConsignmentReportablePreTaxTotal = "ConsignmentReportablePreTaxTotal";
			public const string ConsignmentReportableStatus = "ConsignmentReportableStatus";
			public const string ConsignmentReportableRatio = "ConsignmentReportableRatio";
		}
		#endregion		
		
		/// <summary>
		/// The dictionary indexer throws KeyNotFoundException for an unregistered name, so the null
		/// branch is reached only when a null delegate is stored under a key.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];
       
			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#region MergeFieldNames
		/// <summary>
		/// Starts empty; MergeFieldList returns this same list object, so changes made through
		/// either member are visible to both.
		/// </summary>
		public List<string> mergeFieldList = new List<string>()
		{
		};
		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}
		#endregion		
	}
}
