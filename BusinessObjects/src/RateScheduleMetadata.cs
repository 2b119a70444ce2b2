/*
 * Describes the RateSchedule table to EntitySpaces. The constructor lists 21 columns with their
 * ordinals, types, precision, lengths and nullability. esDefault adds the provider map: database
 * types, the source and destination table, and stored procedure names. Static initialization of
 * _esDefault calls RegisterDelegateesDefault, which creates the shared instance, stores esDefault
 * as a delegate in mapDelegates under "esDefault", and runs it once so the map is cached before
 * first use. GetProviderMetadata looks a map name up in mapDelegates and invokes the delegate,
 * which returns the cached map. ColumnNames and PropertyNames give the same 21 names as constants.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Column layout, type maps and stored procedure names for the RateSchedule table. A single
	/// shared instance is used through Meta().
	/// </summary>
	[Serializable]
	public class RateScheduleMetadata : esMetadata, IMetadata
	{
		#region Constructor
		/// <summary>
		/// The constructor fills only m_columns. The provider map comes from esDefault, which
		/// registration runs on the shared instance.
		/// </summary>
		public RateScheduleMetadata()
		{
			#region m_columns

			// The second constructor argument is the ordinal. Ordinals must stay 0 to 20 in table
			// order, and each column must also appear in esDefault and ColumnNames.
			m_columns = new esColumnMetadataCollection();
			// One variable is reused for every column. Each pass assigns a new esColumnMetadata
			// before Add, so entries already added are not changed.
			esColumnMetadata c;


			// IdRateSchedule is the auto-increment primary key. The database assigns its value on
			// insert.
			c = new esColumnMetadata("IdRateSchedule", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdRateSchedule";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			// 19 is the digit count of the largest Int64, 9,223,372,036,854,775,807. The same
			// value is used for every Int64 column here.
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata("IdClient", 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// IsNullable is not set here, nor on the key, the start and end dates or the status,
			// so these columns keep the esColumnMetadata default.
			c = new esColumnMetadata("RateScheduleCreatedDate", 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "RateScheduleCreatedDate";
			m_columns.Add(c);

			c = new esColumnMetadata("RateScheduleCreatedIdUser", 3, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "RateScheduleCreatedIdUser";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// CharacterMaxLength 10 on a date column matches the length of a yyyy-mm-dd text date.
			// The type map sets the database type to date.
			c = new esColumnMetadata("RateScheduleStartDate", 4, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "RateScheduleStartDate";
			c.CharacterMaxLength = 10;
			m_columns.Add(c);

			c = new esColumnMetadata("RateScheduleEndDate", 5, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "RateScheduleEndDate";
			c.CharacterMaxLength = 10;
			m_columns.Add(c);

			c = new esColumnMetadata("RateScheduleStatus", 6, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "RateScheduleStatus";
			// 10 is the digit count of the largest Int32, 2,147,483,647, as on the other Int32
			// columns.
			c.NumericPrecision = 10;
			m_columns.Add(c);

			c = new esColumnMetadata("IdRate", 7, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdRate";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("RateScheduleShadowIdRate", 8, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "RateScheduleShadowIdRate";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// Only precision is set and no scale is given here, though money stores four decimal
			// places.
			c = new esColumnMetadata("RateScheduleShadowDefaultMargin", 9, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "RateScheduleShadowDefaultMargin";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// Boolean columns get no precision or length, only nullability.
			c = new esColumnMetadata("RateScheduleIsDefault", 10, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "RateScheduleIsDefault";
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("RateScheduleShadowEnableBaseRate", 11, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "RateScheduleShadowEnableBaseRate";
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("RateScheduleShadowBaseRateAddition", 12, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "RateScheduleShadowBaseRateAddition";
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("RateScheduleShadowBaseRateMarginLast", 13, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "RateScheduleShadowBaseRateMarginLast";
			c.IsNullable = true;
			m_columns.Add(c);

			// Limited to 5000 characters, matching the varchar mapping below.
			c = new esColumnMetadata("RateScheduleFilter", 14, typeof(System.String), esSystemType.String);
			c.PropertyName = "RateScheduleFilter";
			c.CharacterMaxLength = 5000;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("RateScheduleMarginAgainstRateType", 15, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "RateScheduleMarginAgainstRateType";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("RateShadowLinkedRate", 16, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "RateShadowLinkedRate";
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("RateShadowLinkedRateType", 17, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "RateShadowLinkedRateType";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("RateScheduleApiPriceIdExportRule", 18, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "RateScheduleApiPriceIdExportRule";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("RateScheduleTransLinkedIdRate", 19, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "RateScheduleTransLinkedIdRate";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

            // Ordinal 20 is the last, giving 21 columns. A new column would take ordinal 21 and
            // would also need a type map in esDefault and entries in both ColumnNames and
            // PropertyNames.
            c = new esColumnMetadata("RateScheduleMarginCalculation", 20, typeof(System.Boolean), esSystemType.Boolean);
            c.PropertyName = "RateScheduleMarginCalculation";
            c.IsNullable = true;
            m_columns.Add(c);
            #endregion
		}
		#endregion

		/// <summary>
		/// Always returns the instance built once by the static initializer.
		/// </summary>
		static public RateScheduleMetadata Meta()
		{
			// Static field initializers run in textual order. meta is declared after _esDefault
			// but has no initializer, so the value assigned during registration survives. Adding
			// "= null" to its declaration would leave this returning null.
			return meta;
		}

		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		public bool MultiProviderMode
		{
			// False because only the esDefault map is registered in mapDelegates.
			get { return false;	}
		}

		public esColumnMetadataCollection Columns
		{
			// Exposes the collection built by the constructor, not a copy, so changes made through
			// it alter this instance's metadata.
			get	{ return base.m_columns; }
		}
        public List<string> MergeFieldList
        {
            // Returns the same list held in the public mergeFieldList field, so both refer to one
            // instance.
            get { return mergeFieldList; }
        }

        /// <summary>
        /// Runs once, from the static field initializer. It builds the shared instance and
        /// registers and runs the default map.
        /// </summary>
        static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(RateScheduleMetadata))
			{
				if(RateScheduleMetadata.mapDelegates == null)
				{
					RateScheduleMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (RateScheduleMetadata.meta == null)
				{
					RateScheduleMetadata.meta = new RateScheduleMetadata();
				}

				// The delegate is bound to the shared instance. Whichever instance
				// GetProviderMetadata is called on, the map is built and cached in meta's
				// m_providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Dictionary.Add would throw on a second registration under the same key, so this
				// method must run only once.
				mapDelegates.Add("esDefault", mapMethod);
				// Running the delegate here builds and caches the map during static
				// initialization, so later lookups take the cached branch.
				mapMethod("esDefault");
			}
			// The return value carries no meaning; it exists so the method can initialize
			// _esDefault.
			return 0;
		}

		#region esDefault
        /// <summary>
        /// The map is stored and read under the literal key esDefault, while the check uses
        /// mapName. These agree because the delegate is registered only under that name.
        /// </summary>
        private esProviderSpecificMetadata esDefault(string mapName)
        {
            // The provider map is built on the first request and cached, so later calls return the
            // same instance.
            if (!base.m_providerMetadataMaps.ContainsKey(mapName))
            {
                // This local meta hides the static field of the same name inside this block.
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
                // Each type map is keyed by column name and pairs the database type with the .NET
                // type used in the column list above.
                meta.AddTypeMap("IdRateSchedule", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("RateScheduleCreatedDate", new esTypeMap("datetime", "System.DateTime"));
                meta.AddTypeMap("RateScheduleCreatedIdUser", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("RateScheduleStartDate", new esTypeMap("date", "System.DateTime"));
                meta.AddTypeMap("RateScheduleEndDate", new esTypeMap("date", "System.DateTime"));
                meta.AddTypeMap("RateScheduleStatus", new esTypeMap("int", "System.Int32"));
                meta.AddTypeMap("IdRate", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("RateScheduleShadowIdRate", new esTypeMap("bigint", "System.Int64"));
                // Money maps to Decimal, with precision 19 in the column metadata.
                meta.AddTypeMap("RateScheduleShadowDefaultMargin", new esTypeMap("money", "System.Decimal"));
                meta.AddTypeMap("RateScheduleIsDefault", new esTypeMap("bit", "System.Boolean"));
                meta.AddTypeMap("RateScheduleShadowEnableBaseRate", new esTypeMap("bit", "System.Boolean"));
                meta.AddTypeMap("RateScheduleShadowBaseRateAddition", new esTypeMap("bit", "System.Boolean"));
                meta.AddTypeMap("RateScheduleShadowBaseRateMarginLast", new esTypeMap("bit", "System.Boolean"));
                // The varchar map carries no length. The 5000 limit is the CharacterMaxLength set
                // in the constructor.
                meta.AddTypeMap("RateScheduleFilter", new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("RateScheduleMarginAgainstRateType", new esTypeMap("int", "System.Int32"));
                meta.AddTypeMap("RateShadowLinkedRate", new esTypeMap("bit", "System.Boolean"));
                meta.AddTypeMap("RateShadowLinkedRateType", new esTypeMap("int", "System.Int32"));
                meta.AddTypeMap("RateScheduleApiPriceIdExportRule", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("RateScheduleTransLinkedIdRate", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("RateScheduleMarginCalculation", new esTypeMap("bit", "System.Boolean"));			

				


				// Source and destination are the same table, so reads and writes target
				// RateSchedule.
				meta.Source = "RateSchedule";
				meta.Destination = "RateSchedule";
				
				// These five stored procedure names are what the provider map supplies for insert,
				// update, delete, load-all and load-by-key.
				meta.spInsert = "proc_RateScheduleInsert";				
				meta.spUpdate = "proc_RateScheduleUpdate";		
				meta.spDelete = "proc_RateScheduleDelete";
				meta.spLoadAll = "proc_RateScheduleLoadAll";
				meta.spLoadByPrimaryKey = "proc_RateScheduleLoadByPrimaryKey";
				
				// Stored before returning, so the ContainsKey check above finds it on the next
				// call.
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion
		
		/// <summary>
		/// Static field initialization forces registration before any call to Meta or
		/// GetProviderMetadata.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();

		#region MapDelegates
		/// <summary>
		/// Declared with no initializer for the same reason as meta. RegisterDelegateesDefault
		/// assigns it during the _esDefault initializer, and an initializer here, running later in
		/// textual order, would replace the registered dictionary.
		/// </summary>
		static protected Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		#endregion

        /// <summary>
        /// Resolves a map name to its registered delegate and runs it. For esDefault, that returns
        /// the map cached at start-up.
        /// </summary>
        public esProviderSpecificMetadata GetProviderMetadata(string mapName)
        {
            // The indexer throws KeyNotFoundException for an unknown map name, so the null branch
            // is reached only if a null delegate was registered.
            MapToMeta mapDel = (MapToMeta)mapDelegates[mapName];

            if (mapDel != null)
                return mapDel(mapName);
            else
                return null;
        }		
			
		#region Private Members
		
		/// <summary>
		/// Each instance starts with an empty list, and nothing in this class adds to it.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
		private static RateScheduleMetadata meta;
		#endregion

        #region ColumnNames
        /// <summary>
        /// Database column names. For this table they are identical to the property names.
        /// </summary>
        public class ColumnNames
        {
            /// <summary>
            /// Each constant must match the name given to esColumnMetadata in the constructor.
            /// </summary>
            public const string IdRateSchedule = "IdRateSchedule";
            public const string IdClient = "IdClient";
            public const string RateScheduleCreatedDate = "RateScheduleCreatedDate";
            public const string RateScheduleCreatedIdUser = "RateScheduleCreatedIdUser";
            public const string RateScheduleStartDate = "RateScheduleStartDate";
            public const string RateScheduleEndDate = "RateScheduleEndDate";
            public const string RateScheduleStatus = "RateScheduleStatus";
            public const string IdRate = "IdRate";
            public const string RateScheduleShadowIdRate = "RateScheduleShadowIdRate";
            public const string RateScheduleShadowDefaultMargin = "RateScheduleShadowDefaultMargin";
            public const string RateScheduleIsDefault = "RateScheduleIsDefault";
            public const string RateScheduleShadowEnableBaseRate = "RateScheduleShadowEnableBaseRate";
            public const string RateScheduleShadowBaseRateAddition = "RateScheduleShadowBaseRateAddition";
            public const string RateScheduleShadowBaseRateMarginLast = "RateScheduleShadowBaseRateMarginLast";
            public const string RateScheduleFilter = "RateScheduleFilter";
            public const string RateScheduleMarginAgainstRateType = "RateScheduleMarginAgainstRateType";
            public const string RateShadowLinkedRate = "RateShadowLinkedRate";
            public const string RateShadowLinkedRateType = "RateShadowLinkedRateType";
            public const string RateScheduleApiPriceIdExportRule = "RateScheduleApiPriceIdExportRule";
            public const string RateScheduleTransLinkedIdRate = "RateScheduleTransLinkedIdRate";
            public const string RateScheduleMarginCalculation = "RateScheduleMarginCalculation";
        }
        #endregion

        #region PropertyNames
        /// <summary>
        /// These constants equal the PropertyName values set on each column in the constructor. For
        /// this table they match ColumnNames one for one.
        /// </summary>
        public class PropertyNames
        {
            public const string IdRateSchedule = "IdRateSchedule";
            public const string IdClient = "IdClient";
            public const string RateScheduleCreatedDate = "RateScheduleCreatedDate";
            public const string RateScheduleCreatedIdUser = "RateScheduleCreatedIdUser";
            public const string RateScheduleStartDate = "RateScheduleStartDate";
            public const string RateScheduleEndDate = "RateScheduleEndDate";
            public const string RateScheduleStatus = "RateScheduleStatus";
            public const string IdRate = "IdRate";
            public const string RateScheduleShadowIdRate = "RateScheduleShadowIdRate";
            public const string RateScheduleShadowDefaultMargin = "RateScheduleShadowDefaultMargin";
            public const string RateScheduleIsDefault = "RateScheduleIsDefault";
            public const string RateScheduleShadowEnableBaseRate = "RateScheduleShadowEnableBaseRate";
            public const string RateScheduleShadowBaseRateAddition = "RateScheduleShadowBaseRateAddition";
            public const string RateScheduleShadowBaseRateMarginLast = "RateScheduleShadowBaseRateMarginLast";
            public const string RateScheduleFilter = "RateScheduleFilter";
            public const string RateScheduleMarginAgainstRateType = "RateScheduleMarginAgainstRateType";
            public const string RateShadowLinkedRate = "RateShadowLinkedRate";
            public const string RateShadowLinkedRateType = "RateShadowLinkedRateType";
            public const string RateScheduleApiPriceIdExportRule = "RateScheduleApiPriceIdExportRule";
            public const string RateScheduleTransLinkedIdRate = "RateScheduleTransLinkedIdRate";
            public const string RateScheduleMarginCalculation = "RateScheduleMarginCalculation";
        }
        #endregion		
	}
}
