/*
 * Describes the ConsignmentZoneValues table to the EntitySpaces runtime. It lists seven columns
 * with their ordinals, CLR types and key flags, plus a default provider map holding SQL type
 * names, the table name and stored procedure names. A single shared instance is created when the
 * static field _esDefault is initialized, because that initializer calls
 * RegisterDelegateesDefault. That method builds the instance, registers the esDefault map delegate
 * and invokes it once, so the provider map is cached before any caller asks for it. Callers reach
 * the instance through Meta() and the map through GetProviderMetadata("esDefault").
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;


namespace BusinessObjects
{
	#region ConsignmentZoneValuesMetadata
	
	[Serializable]
	public class ConsignmentZoneValuesMetadata : esMetadata, IMetadata
	{
		#region Protected Constructors
		
		/// <summary>
		/// Starts empty and is handed out as-is by MergeFieldList, so anything a caller adds stays
		/// in this list. Meta() returns one shared instance, so every user of it sees those
		/// additions.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();

		public ConsignmentZoneValuesMetadata()
		{
			// Each column is built from its ColumnNames and PropertyNames constant and given an
			// ordinal from 0 to 6 in the order added, so renaming a column means changing both
			// nested classes and the type map in esDefault.
			m_columns = new esColumnMetadataCollection();
		    esColumnMetadata c;
			
	 
			c = new esColumnMetadata(ConsignmentZoneValuesMetadata.ColumnNames.IdConsignmentZoneValues, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = ConsignmentZoneValuesMetadata.PropertyNames.IdConsignmentZoneValues;
			// This is the only primary key column, and it is flagged auto-increment.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			// 19 is the digit count of Int64.MaxValue (9,223,372,036,854,775,807), matching the
			// bigint type map in esDefault.
			c.NumericPrecision = 19;
			
			m_columns.Add(c);
				
	 
			c = new esColumnMetadata(ConsignmentZoneValuesMetadata.ColumnNames.IdConsignment, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = ConsignmentZoneValuesMetadata.PropertyNames.IdConsignment;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			c.IsInPrimaryKey = false;
			m_columns.Add(c);
				
	 
			c = new esColumnMetadata(ConsignmentZoneValuesMetadata.ColumnNames.IdZoneMaster, 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = ConsignmentZoneValuesMetadata.PropertyNames.IdZoneMaster;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			c.IsInPrimaryKey = false;
			m_columns.Add(c);
				
	 
			c = new esColumnMetadata(ConsignmentZoneValuesMetadata.ColumnNames.FromIdZone, 3, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = ConsignmentZoneValuesMetadata.PropertyNames.FromIdZone;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			c.IsInPrimaryKey = false;
			m_columns.Add(c);
				
	 
			c = new esColumnMetadata(ConsignmentZoneValuesMetadata.ColumnNames.ToIdZone, 4, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = ConsignmentZoneValuesMetadata.PropertyNames.ToIdZone;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			c.IsInPrimaryKey = false;
			m_columns.Add(c);
				
	 
			// Unlike the four id columns above, the created timestamp and the status are not
			// marked IsNullable here.
			c = new esColumnMetadata(ConsignmentZoneValuesMetadata.ColumnNames.ConsignmentZoneValueCreated, 5, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = ConsignmentZoneValuesMetadata.PropertyNames.ConsignmentZoneValueCreated;
			c.IsInPrimaryKey = false;
			m_columns.Add(c);
				
	 
			c = new esColumnMetadata(ConsignmentZoneValuesMetadata.ColumnNames.ConsignmentZoneValueStatus, 6, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ConsignmentZoneValuesMetadata.PropertyNames.ConsignmentZoneValueStatus;
			// 10 is the digit count of Int32.MaxValue (2,147,483,647), matching the int type map
			// for this column.
			c.NumericPrecision = 10;
			c.IsInPrimaryKey = false;
			m_columns.Add(c);
				
		}
		#endregion
	
		/// <summary>
		/// Returns the shared instance. It is already set when this runs, because reading the
		/// static field first runs the static initializers, including the one for _esDefault.
		/// </summary>
		static public ConsignmentZoneValuesMetadata Meta()
		{
			return meta;
		}	
		
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
		
		public bool MultiProviderMode
		{
			// False because esDefault is the only map registered for this table.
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
			 
			public const string IdConsignmentZoneValues = "IdConsignmentZoneValues";
			 
			public const string IdConsignment = "IdConsignment";
			 
			public const string IdZoneMaster = "IdZoneMaster";
			 
			public const string FromIdZone = "FromIdZone";
			 
			public const string ToIdZone = "ToIdZone";
			 
			public const string ConsignmentZoneValueCreated = "ConsignmentZoneValueCreated";
			 
			public const string ConsignmentZoneValueStatus = "ConsignmentZoneValueStatus";
			
		}
		#endregion
		
		#region PropertyNames
		public class PropertyNames
		{ 
			 
			public const string IdConsignmentZoneValues = "IdConsignmentZoneValues";
			 
			public const string IdConsignment = "IdConsignment";
			 
			public const string IdZoneMaster = "IdZoneMaster";
			 
			public const string FromIdZone = "FromIdZone";
			 
			public const string ToIdZone = "ToIdZone";
			 
			public const string ConsignmentZoneValueCreated = "ConsignmentZoneValueCreated";
			 
			public const string ConsignmentZoneValueStatus = "ConsignmentZoneValueStatus";
			
		}		
		#endregion
		
		/// <summary>
		/// Looks up the delegate registered for mapName and runs it. An unregistered name makes the
		/// Dictionary indexer throw KeyNotFoundException rather than reaching the null branch.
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
		
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ConsignmentZoneValuesMetadata))
			{
				if(ConsignmentZoneValuesMetadata.mapDelegates == null)
				{
					ConsignmentZoneValuesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (ConsignmentZoneValuesMetadata.meta == null)
				{
					ConsignmentZoneValuesMetadata.meta = new ConsignmentZoneValuesMetadata();
				}

				// Binds the delegate to the shared instance, so the map it builds is cached in
				// that instance's m_providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				ConsignmentZoneValuesMetadata.mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate here builds and caches the map immediately instead of on
				// the first GetProviderMetadata call.
				mapMethod("esDefault");
			}
			// The return value exists only so this method can serve as the initializer of
			// _esDefault.
			return 0;
		}

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The map is built when no entry exists for mapName and is stored under the esDefault
			// key; later calls with that name return the cached object.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				meta.AddTypeMap("IdConsignmentZoneValues", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("IdConsignment", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("IdZoneMaster", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("FromIdZone", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("ToIdZone", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("ConsignmentZoneValueCreated", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("ConsignmentZoneValueStatus", new esTypeMap("int", "System.Int32"));			
				
				
				
				// Source and Destination name the table that is read from and written to.
				meta.Source = "ConsignmentZoneValues";
				meta.Destination = "ConsignmentZoneValues";
				
				// These procedure names are the ones an entity uses when it loads or saves through
				// stored procedures instead of dynamic SQL, as esCountry does with
				// spLoadByPrimaryKey.
				meta.spInsert = "proc_ConsignmentZoneValuesInsert";				
				meta.spUpdate = "proc_ConsignmentZoneValuesUpdate";		
				meta.spDelete = "proc_ConsignmentZoneValuesDelete";
				meta.spLoadAll = "proc_ConsignmentZoneValuesLoadAll";
				meta.spLoadByPrimaryKey = "proc_ConsignmentZoneValuesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
		static private ConsignmentZoneValuesMetadata meta;

		protected static Dictionary<string, MapToMeta> mapDelegates;

		/// <summary>
		/// Static initializers run in textual order, so meta and mapDelegates are still null when
		/// this calls RegisterDelegateesDefault, which creates both.
		/// </summary>
		static int _esDefault = RegisterDelegateesDefault();
	}
	#endregion
}
