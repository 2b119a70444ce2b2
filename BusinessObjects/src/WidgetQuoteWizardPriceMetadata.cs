/*
 * Describes the WidgetQuoteWizardPrice table to EntitySpaces. It lists seventeen columns with
 * their CLR types, key, nullability and sizes. A provider map pairs each column with its SQL type
 * and names the table and the insert, update, delete, load-all and load-by-key stored procedures.
 * One shared instance is built during static initialization, when the _esDefault initializer
 * registers the esDefault delegate and calls it once, so the map exists before any query or
 * collection asks for it. Column names are matched as exact strings in the column list, the type
 * map and the ColumnNames constants, so a rename must be made in all three.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;
using System.Data.SqlClient;
using EntitySpaces.Core;



namespace BusinessObjects
{
	[Serializable]
	public class WidgetQuoteWizardPriceMetadata : esMetadata, IMetadata
	{
		#region Protected Static Members
		
		/// <summary>
		/// The single shared instance, set in RegisterDelegateesDefault and handed out by Meta().
		/// </summary>
		private static WidgetQuoteWizardPriceMetadata meta;
		/// <summary>
		/// Maps a map name to the delegate that builds or returns that map's provider metadata;
		/// only "esDefault" is ever added.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		#endregion
		
		#region .ctor
		/// <summary>
		/// Fills m_columns in ordinal order 0 to 16; each ordinal passed to esColumnMetadata equals
		/// the column's position in the collection.
		/// </summary>
		public WidgetQuoteWizardPriceMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			
			esColumnMetadata col;
			
			// ------------------------------------------------------------------------------------
			col = new esColumnMetadata("IdWidgetQuoteWizardPrice", 0, typeof(System.Int64), esSystemType.Int64);
			col.PropertyName = "IdWidgetQuoteWizardPrice";
			// The only key column; it is marked auto-increment, so its value comes from the
			// database rather than from the entity.
			col.IsInPrimaryKey = true;
			col.IsAutoIncrement = true;
			// Precision 19 is the digit count of a bigint, which esDefault maps this column to;
			// the money columns below also use 19, and the int status column uses 10.
			col.NumericPrecision = 19;
			m_columns.Add(col);
			
			
			// ------------------------------------------------------------------------------------
			col = new esColumnMetadata("IdWidgetQuoteWizard", 1, typeof(System.Int64), esSystemType.Int64);
			col.PropertyName = "IdWidgetQuoteWizard";
			col.NumericPrecision = 19;
			col.IsNullable = true;
			m_columns.Add(col);
				
			// ------------------------------------------------------------------------------------
			col = new esColumnMetadata("WidgetQuoteWizardPriceTitle", 2, typeof(System.String), esSystemType.String);
			col.PropertyName = "WidgetQuoteWizardPriceTitle";
			// Not marked nullable, and capped at 100 characters.
			col.CharacterMaxLength = 100;
			m_columns.Add(col);
				
			// ------------------------------------------------------------------------------------
			col = new esColumnMetadata("WidgetQuoteWizardPrice", 3, typeof(System.Decimal), esSystemType.Decimal);
			col.PropertyName = "WidgetQuoteWizardPrice";
			col.NumericPrecision = 19;
			m_columns.Add(col);
				
			// ------------------------------------------------------------------------------------
			col = new esColumnMetadata("WidgetQuoteWizardPriceCreatedDate", 4, typeof(System.DateTime), esSystemType.DateTime);
			col.PropertyName = "WidgetQuoteWizardPriceCreatedDate";
			m_columns.Add(col);
				
			// ------------------------------------------------------------------------------------
			col = new esColumnMetadata("WidgetQuoteWizardPriceStatus", 5, typeof(System.Int32), esSystemType.Int32);
			col.PropertyName = "WidgetQuoteWizardPriceStatus";
			col.NumericPrecision = 10;
			m_columns.Add(col);
				
			// ------------------------------------------------------------------------------------
			col = new esColumnMetadata("WidgetQuoteWizardPriceIdRateSchedule", 6, typeof(System.Int64), esSystemType.Int64);
			col.PropertyName = "WidgetQuoteWizardPriceIdRateSchedule";
			col.NumericPrecision = 19;
			col.IsNullable = true;
			m_columns.Add(col);
				
			// ------------------------------------------------------------------------------------
			col = new esColumnMetadata("WidgetQuoteWIzardPriceServiceLevel", 7, typeof(System.String), esSystemType.String);
			col.PropertyName = "WidgetQuoteWIzardPriceServiceLevel";
			col.CharacterMaxLength = 100;
			col.IsNullable = true;
			m_columns.Add(col);
				
			// ------------------------------------------------------------------------------------
			col = new esColumnMetadata("WidgetQuoteWizardPriceIdRateServiceLevel", 8, typeof(System.Int64), esSystemType.Int64);
			col.PropertyName = "WidgetQuoteWizardPriceIdRateServiceLevel";
			col.NumericPrecision = 19;
			col.IsNullable = true;
			m_columns.Add(col);
				
			// ------------------------------------------------------------------------------------
			col = new esColumnMetadata("ForcedAgentIdClient", 9, typeof(System.Int64), esSystemType.Int64);
			col.PropertyName = "ForcedAgentIdClient";
			col.NumericPrecision = 19;
			col.IsNullable = true;
			m_columns.Add(col);
				
			// ------------------------------------------------------------------------------------
			col = new esColumnMetadata("WidgetQuoteWizardBasePrice", 10, typeof(System.Decimal), esSystemType.Decimal);
			col.PropertyName = "WidgetQuoteWizardBasePrice";
			col.NumericPrecision = 19;
			col.IsNullable = true;
			m_columns.Add(col);
				
			// ------------------------------------------------------------------------------------
			col = new esColumnMetadata("WidgetQuoteWizardAdditionalPrice", 11, typeof(System.Decimal), esSystemType.Decimal);
			col.PropertyName = "WidgetQuoteWizardAdditionalPrice";
			col.NumericPrecision = 19;
			col.IsNullable = true;
			m_columns.Add(col);
				
			// ------------------------------------------------------------------------------------
			col = new esColumnMetadata("WidgetQuoteWizardLevyPrice", 12, typeof(System.Decimal), esSystemType.Decimal);
			col.PropertyName = "WidgetQuoteWizardLevyPrice";
			col.NumericPrecision = 19;
			col.IsNullable = true;
			m_columns.Add(col);
				
			// ------------------------------------------------------------------------------------
			col = new esColumnMetadata("WidgetQuoteWizardTaxPrice", 13, typeof(System.Decimal), esSystemType.Decimal);
			col.PropertyName = "WidgetQuoteWizardTaxPrice";
			col.NumericPrecision = 19;
			col.IsNullable = true;
			m_columns.Add(col);
				
			// ------------------------------------------------------------------------------------
			col = new esColumnMetadata("WidgetQuoteWizardNotes", 14, typeof(System.String), esSystemType.String);
			col.PropertyName = "WidgetQuoteWizardNotes";
			// Notes allow up to 1000 characters, ten times the other text columns.
			col.CharacterMaxLength = 1000;
			col.IsNullable = true;
			m_columns.Add(col);
				
			// ------------------------------------------------------------------------------------
			col = new esColumnMetadata("WidgetQuoteWizardLevyTitle", 15, typeof(System.String), esSystemType.String);
			col.PropertyName = "WidgetQuoteWizardLevyTitle";
			col.CharacterMaxLength = 100;
			col.IsNullable = true;
			m_columns.Add(col);
				
			// ------------------------------------------------------------------------------------
			col = new esColumnMetadata("WidgetQuoteWizardTaxTitle", 16, typeof(System.String), esSystemType.String);
			col.PropertyName = "WidgetQuoteWizardTaxTitle";
			col.CharacterMaxLength = 100;
			col.IsNullable = true;
			m_columns.Add(col);
				
		}
		#endregion

		/// <summary>
		/// Reading the static field runs the type's static initializers first, so this returns the
		/// instance built by RegisterDelegateesDefault rather than null.
		/// </summary>
		static public WidgetQuoteWizardPriceMetadata Meta()
		{
			return meta;
		}
		
		#region Delegate Registration
		/// <summary>
		/// Runs once, from the _esDefault initializer. The lock serializes creation of the
		/// dictionary and the instance, and the null checks keep any that already exist.
		/// Dictionary.Add throws on a repeated key, so a second call would fail at the Add.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(WidgetQuoteWizardPriceMetadata))
			{
				if (WidgetQuoteWizardPriceMetadata.mapDelegates == null)
				{
					WidgetQuoteWizardPriceMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (WidgetQuoteWizardPriceMetadata.meta == null)
				{
					WidgetQuoteWizardPriceMetadata.meta = new WidgetQuoteWizardPriceMetadata();
				}
				
				MapToMeta mapDelegate = new MapToMeta(WidgetQuoteWizardPriceMetadata.meta.esDefault);
				mapDelegates.Add("esDefault", mapDelegate);
				// Calling the delegate at once builds and caches the esDefault provider map, so
				// later GetProviderMetadata calls only read it.
				mapDelegate("esDefault");
			}
			// The return value exists only so the method can initialize the static int field.
			return 0;
		}	
		#endregion

		#region esDefault
		
		/// <summary>
		/// Builds the provider metadata on the first call and stores it in m_providerMetadataMaps
		/// under "esDefault"; each later call returns the stored object. With mapName "esDefault",
		/// as registered, the check and the stored key agree.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// Each entry pairs a column name with its SQL Server type and CLR type, and these
				// must agree with the constructor, e.g. the money columns map to System.Decimal,
				// as declared there.
				meta.AddTypeMap("IdWidgetQuoteWizardPrice", new esTypeMap("bigint", "System.Int64"));	
				meta.AddTypeMap("IdWidgetQuoteWizard", new esTypeMap("bigint", "System.Int64"));	
				meta.AddTypeMap("WidgetQuoteWizardPriceTitle", new esTypeMap("varchar", "System.String"));	
				meta.AddTypeMap("WidgetQuoteWizardPrice", new esTypeMap("money", "System.Decimal"));	
				meta.AddTypeMap("WidgetQuoteWizardPriceCreatedDate", new esTypeMap("datetime", "System.DateTime"));	
				meta.AddTypeMap("WidgetQuoteWizardPriceStatus", new esTypeMap("int", "System.Int32"));	
				meta.AddTypeMap("WidgetQuoteWizardPriceIdRateSchedule", new esTypeMap("bigint", "System.Int64"));	
				meta.AddTypeMap("WidgetQuoteWIzardPriceServiceLevel", new esTypeMap("varchar", "System.String"));	
				meta.AddTypeMap("WidgetQuoteWizardPriceIdRateServiceLevel", new esTypeMap("bigint", "System.Int64"));	
				meta.AddTypeMap("ForcedAgentIdClient", new esTypeMap("bigint", "System.Int64"));	
				meta.AddTypeMap("WidgetQuoteWizardBasePrice", new esTypeMap("money", "System.Decimal"));	
				meta.AddTypeMap("WidgetQuoteWizardAdditionalPrice", new esTypeMap("money", "System.Decimal"));	
				meta.AddTypeMap("WidgetQuoteWizardLevyPrice", new esTypeMap("money", "System.Decimal"));	
				meta.AddTypeMap("WidgetQuoteWizardTaxPrice", new esTypeMap("money", "System.Decimal"));	
				meta.AddTypeMap("WidgetQuoteWizardNotes", new esTypeMap("varchar", "System.String"));	
				meta.AddTypeMap("WidgetQuoteWizardLevyTitle", new esTypeMap("varchar", "System.String"));	
				meta.AddTypeMap("WidgetQuoteWizardTaxTitle", new esTypeMap("varchar", "System.String"));	
				// Source is the table read from and Destination the table written to; both name
				// the same table here.
				meta.Source = "WidgetQuoteWizardPrice";
				meta.Destination = "WidgetQuoteWizardPrice";
				
				// The stored procedures used for insert, update, delete, load-all and
				// load-by-primary-key.
				meta.spInsert = "proc_WidgetQuoteWizardPriceInsert";				
				meta.spUpdate = "proc_WidgetQuoteWizardPriceUpdate";		
				meta.spDelete = "proc_WidgetQuoteWizardPriceDelete";
				meta.spLoadAll = "proc_WidgetQuoteWizardPriceLoadAll";
				meta.spLoadByPrimaryKey = "proc_WidgetQuoteWizardPriceLoadByPrimaryKey";
				

				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion
		
		/// <summary>
		/// Static field initializers run in textual order. meta and mapDelegates have no
		/// initializers and are still null when this runs, so RegisterDelegateesDefault creates
		/// both.
		/// </summary>
		static private int _esDefault = WidgetQuoteWizardPriceMetadata.RegisterDelegateesDefault();

		#region MAP esDefault Property Names to Column Info
		
		/// <summary>
		/// Database column names used by the query's column items; each value equals the name
		/// passed to esColumnMetadata.
		/// </summary>
		public class ColumnNames
		{
            public const string IdWidgetQuoteWizardPrice = "IdWidgetQuoteWizardPrice";
            public const string IdWidgetQuoteWizard = "IdWidgetQuoteWizard";
            public const string WidgetQuoteWizardPriceTitle = "WidgetQuoteWizardPriceTitle";
            public const string WidgetQuoteWizardPrice = "WidgetQuoteWizardPrice";
            public const string WidgetQuoteWizardPriceCreatedDate = "WidgetQuoteWizardPriceCreatedDate";
            public const string WidgetQuoteWizardPriceStatus = "WidgetQuoteWizardPriceStatus";
            public const string WidgetQuoteWizardPriceIdRateSchedule = "WidgetQuoteWizardPriceIdRateSchedule";
            public const string WidgetQuoteWIzardPriceServiceLevel = "WidgetQuoteWIzardPriceServiceLevel";
            public const string WidgetQuoteWizardPriceIdRateServiceLevel = "WidgetQuoteWizardPriceIdRateServiceLevel";
            public const string ForcedAgentIdClient = "ForcedAgentIdClient";
            public const string WidgetQuoteWizardBasePrice = "WidgetQuoteWizardBasePrice";
            public const string WidgetQuoteWizardAdditionalPrice = "WidgetQuoteWizardAdditionalPrice";
            public const string WidgetQuoteWizardLevyPrice = "WidgetQuoteWizardLevyPrice";
            public const string WidgetQuoteWizardTaxPrice = "WidgetQuoteWizardTaxPrice";
            public const string WidgetQuoteWizardNotes = "WidgetQuoteWizardNotes";
            public const string WidgetQuoteWizardLevyTitle = "WidgetQuoteWizardLevyTitle";
            public const string WidgetQuoteWizardTaxTitle = "WidgetQuoteWizardTaxTitle";
		}
		#endregion	
		
		#region Prop
		/// <summary>
		/// Entity property names; each equals its column name, as set through PropertyName in the
		/// constructor.
		/// </summary>
		public class PropertyNames
		{
            public const string IdWidgetQuoteWizardPrice = "IdWidgetQuoteWizardPrice";
            public const string IdWidgetQuoteWizard = "IdWidgetQuoteWizard";
            public const string WidgetQuoteWizardPriceTitle = "WidgetQuoteWizardPriceTitle";
            public const string WidgetQuoteWizardPrice = "WidgetQuoteWizardPrice";
            public const string WidgetQuoteWizardPriceCreatedDate = "WidgetQuoteWizardPriceCreatedDate";
            public const string WidgetQuoteWizardPriceStatus = "WidgetQuoteWizardPriceStatus";
            public const string WidgetQuoteWizardPriceIdRateSchedule = "WidgetQuoteWizardPriceIdRateSchedule";
            public const string WidgetQuoteWIzardPriceServiceLevel = "WidgetQuoteWIzardPriceServiceLevel";
            public const string WidgetQuoteWizardPriceIdRateServiceLevel = "WidgetQuoteWizardPriceIdRateServiceLevel";
            public const string ForcedAgentIdClient = "ForcedAgentIdClient";
            public const string WidgetQuoteWizardBasePrice = "WidgetQuoteWizardBasePrice";
            public const string WidgetQuoteWizardAdditionalPrice = "WidgetQuoteWizardAdditionalPrice";
            public const string WidgetQuoteWizardLevyPrice = "WidgetQuoteWizardLevyPrice";
            public const string WidgetQuoteWizardTaxPrice = "WidgetQuoteWizardTaxPrice";
            public const string WidgetQuoteWizardNotes = "WidgetQuoteWizardNotes";
            public const string WidgetQuoteWizardLevyTitle = "WidgetQuoteWizardLevyTitle";
            public const string WidgetQuoteWizardTaxTitle = "WidgetQuoteWizardTaxTitle";
		}
		#endregion


        #region Properties
	
		/// <summary>
		/// Looks up the delegate for mapName and runs it; for "esDefault" it returns the cached
		/// map. A name that was never registered makes the dictionary indexer throw
		/// KeyNotFoundException, so the null branch only covers a stored null delegate.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapDelegate = mapDelegates[mapName];

			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}

        public Guid DataID
        {
            get { return base.m_dataID; }
        }

        /// <summary>
        /// Reports a single provider map for this table.
        /// </summary>
        public bool MultiProviderMode
        {
            get { return false; }
        }
		
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}
		
        #endregion
		
		/// <summary>
		/// The public field and MergeFieldList return the same list object; it starts empty, and
		/// nothing in this class adds to it.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
		public List<string> MergeFieldList{ get{ return this.mergeFieldList; } }
	}

}
