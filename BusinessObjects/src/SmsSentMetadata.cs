/*
 * Describes the SmsSent table to the EntitySpaces runtime: its nineteen columns with ordinals,
 * .NET types, precision, length and nullability, plus a default provider map holding SQL type
 * names, the table name and stored procedure names. One shared instance is built during type
 * initialization, when the static field _esDefault runs RegisterDelegateesDefault. That method
 * creates the instance, records the esDefault delegate and calls it at once, so the provider map
 * is cached before any caller reaches Meta(). GetProviderMetadata later finds a delegate by map
 * name and returns the map that delegate builds or has cached.
 */
using System;
using System.Data.SqlTypes;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class SmsSentMetadata : esMetadata, IMetadata
	{
		#region Static Methods
		/// <summary>
		/// Shared instance returned by Meta(); it is assigned once inside RegisterDelegateesDefault
		/// while the type lock is held.
		/// </summary>
		private static SmsSentMetadata meta;
		/// <summary>
		/// Maps a provider map name to the delegate that builds that map; only "esDefault" is added
		/// here, and adding that key a second time would throw ArgumentException.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;

		/// <summary>
		/// Calling a static method forces type initialization first, so the static initializer at
		/// the end of the class has already filled meta before this returns it.
		/// </summary>
		public static SmsSentMetadata Meta()
		{
			return meta;
		}
		#endregion
		
		public Guid DataID { get { return base.m_dataID; } }
		/// <summary>
		/// Fixed at false, so one provider map serves every connection.
		/// </summary>
		public bool MultiProviderMode { get { return false; } }
		public esColumnMetadataCollection Columns { get { return base.m_columns; } }
		public List<String> MergeFieldList { get { return mergeFieldList; } }
		/// <summary>
		/// Public backing list that starts empty; the property above returns this same list object.
		/// </summary>
		public List<String> mergeFieldList = new List<string>();
        
        #region ColumnNames
		/// <summary>
		/// Database column names; the constructor passes these to esColumnMetadata as the column
		/// key.
		/// </summary>
		public class ColumnNames
		{ 
			public const string IdSmsSent = "IdSmsSent";
			public const string IdClient = "IdClient";
			public const string SmsSentStatus = "SmsSentStatus";
			public const string SmsSentCreatedDate = "SmsSentCreatedDate";
			public const string SmsSentCreatedIdUser = "SmsSentCreatedIdUser";
			public const string SmsSentBody = "SmsSentBody";
			public const string SmsSentPhone = "SmsSentPhone";
			public const string SmsProvider = "SmsProvider";
			public const string SmsProviderCost = "SmsProviderCost";
			public const string SmsClientCharged = "SmsClientCharged";
			public const string SmsTableLinkType = "SmsTableLinkType";
			public const string SmsTableLinkFkId = "SmsTableLinkFkId";
			public const string SmsProviderId = "SmsProviderId";
			public const string SmsUnitsCharged = "SmsUnitsCharged";
			public const string SmsSentTime = "SmsSentTime";
			public const string SmsAckTime = "SmsAckTime";
			public const string SmsLinkViewCount = "SmsLinkViewCount";
			public const string SmsSentBodyCrc = "SmsSentBodyCrc";
			public const string SmsNoCharge = "SmsNoCharge";
		}
		#endregion	
	
		#region PropertyNames
		/// <summary>
		/// Entity property names, which equal the column names one for one; the constructor copies
		/// them into PropertyName so lookups such as FindByPropertyName resolve.
		/// </summary>
		public class PropertyNames
		{ 
			public const string IdSmsSent = "IdSmsSent";
			public const string IdClient = "IdClient";
			public const string SmsSentStatus = "SmsSentStatus";
			public const string SmsSentCreatedDate = "SmsSentCreatedDate";
			public const string SmsSentCreatedIdUser = "SmsSentCreatedIdUser";
			public const string SmsSentBody = "SmsSentBody";
			public const string SmsSentPhone = "SmsSentPhone";
			public const string SmsProvider = "SmsProvider";
			public const string SmsProviderCost = "SmsProviderCost";
			public const string SmsClientCharged = "SmsClientCharged";
			public const string SmsTableLinkType = "SmsTableLinkType";
			public const string SmsTableLinkFkId = "SmsTableLinkFkId";
			public const string SmsProviderId = "SmsProviderId";
			public const string SmsUnitsCharged = "SmsUnitsCharged";
			public const string SmsSentTime = "SmsSentTime";
			public const string SmsAckTime = "SmsAckTime";
			public const string SmsLinkViewCount = "SmsLinkViewCount";
			public const string SmsSentBodyCrc = "SmsSentBodyCrc";
			public const string SmsNoCharge = "SmsNoCharge";
		}
		#endregion		
		
        /// <summary>
        /// Builds the column collection in table order; the second esColumnMetadata argument is the
        /// ordinal, 0 through 18, so a new column needs the next number in step with its position
        /// in the collection.
        /// </summary>
        public SmsSentMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			
			c = new esColumnMetadata(SmsSentMetadata.ColumnNames.IdSmsSent, 0, typeof(System.Int64), esSystemType.Int64);			
			c.PropertyName = SmsSentMetadata.PropertyNames.IdSmsSent;
			// The only key column; because it is auto-increment, its value comes from the database
			// on insert.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			// A precision of 19 digits covers a signed 64-bit value; the money columns below also
			// use 19, and the int columns use 10.
			c.NumericPrecision = 19;
			m_columns.Add(c);				

			c = new esColumnMetadata(SmsSentMetadata.ColumnNames.IdClient, 1, typeof(System.Int64), esSystemType.Int64);			
			c.PropertyName = SmsSentMetadata.PropertyNames.IdClient;
			c.NumericPrecision = 19;
			// Only columns given IsNullable may hold null; columns without it, such as
			// SmsSentStatus and SmsSentBody, stay required in the metadata.
			c.IsNullable = true;
			m_columns.Add(c);				

			c = new esColumnMetadata(SmsSentMetadata.ColumnNames.SmsSentStatus, 2, typeof(System.Int32), esSystemType.Int32);			
			c.PropertyName = SmsSentMetadata.PropertyNames.SmsSentStatus;
			c.NumericPrecision = 10;
			m_columns.Add(c);				

			c = new esColumnMetadata(SmsSentMetadata.ColumnNames.SmsSentCreatedDate, 3, typeof(System.DateTime), esSystemType.DateTime);			
			c.PropertyName = SmsSentMetadata.PropertyNames.SmsSentCreatedDate;
			m_columns.Add(c);				

			c = new esColumnMetadata(SmsSentMetadata.ColumnNames.SmsSentCreatedIdUser, 4, typeof(System.Int64), esSystemType.Int64);			
			c.PropertyName = SmsSentMetadata.PropertyNames.SmsSentCreatedIdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);				

			c = new esColumnMetadata(SmsSentMetadata.ColumnNames.SmsSentBody, 5, typeof(System.String), esSystemType.String);			
			c.PropertyName = SmsSentMetadata.PropertyNames.SmsSentBody;
			// The longest text column; these lengths are only recorded as metadata, and this class
			// itself shortens nothing.
			c.CharacterMaxLength = 1000;
			m_columns.Add(c);				

			c = new esColumnMetadata(SmsSentMetadata.ColumnNames.SmsSentPhone, 6, typeof(System.String), esSystemType.String);			
			c.PropertyName = SmsSentMetadata.PropertyNames.SmsSentPhone;
			c.CharacterMaxLength = 50;
			m_columns.Add(c);				

			c = new esColumnMetadata(SmsSentMetadata.ColumnNames.SmsProvider, 7, typeof(System.Int32), esSystemType.Int32);			
			c.PropertyName = SmsSentMetadata.PropertyNames.SmsProvider;
			c.NumericPrecision = 10;
			m_columns.Add(c);				

			c = new esColumnMetadata(SmsSentMetadata.ColumnNames.SmsProviderCost, 8, typeof(System.Decimal), esSystemType.Decimal);			
			c.PropertyName = SmsSentMetadata.PropertyNames.SmsProviderCost;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);				

			c = new esColumnMetadata(SmsSentMetadata.ColumnNames.SmsClientCharged, 9, typeof(System.Decimal), esSystemType.Decimal);			
			c.PropertyName = SmsSentMetadata.PropertyNames.SmsClientCharged;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);				

			c = new esColumnMetadata(SmsSentMetadata.ColumnNames.SmsTableLinkType, 10, typeof(System.Int32), esSystemType.Int32);			
			c.PropertyName = SmsSentMetadata.PropertyNames.SmsTableLinkType;
			c.NumericPrecision = 10;
			m_columns.Add(c);				

			c = new esColumnMetadata(SmsSentMetadata.ColumnNames.SmsTableLinkFkId, 11, typeof(System.Int64), esSystemType.Int64);			
			c.PropertyName = SmsSentMetadata.PropertyNames.SmsTableLinkFkId;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);				

			c = new esColumnMetadata(SmsSentMetadata.ColumnNames.SmsProviderId, 12, typeof(System.String), esSystemType.String);			
			c.PropertyName = SmsSentMetadata.PropertyNames.SmsProviderId;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);				

			c = new esColumnMetadata(SmsSentMetadata.ColumnNames.SmsUnitsCharged, 13, typeof(System.Decimal), esSystemType.Decimal);			
			c.PropertyName = SmsSentMetadata.PropertyNames.SmsUnitsCharged;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);				

			c = new esColumnMetadata(SmsSentMetadata.ColumnNames.SmsSentTime, 14, typeof(System.DateTime), esSystemType.DateTime);			
			c.PropertyName = SmsSentMetadata.PropertyNames.SmsSentTime;
			c.IsNullable = true;
			m_columns.Add(c);				

			c = new esColumnMetadata(SmsSentMetadata.ColumnNames.SmsAckTime, 15, typeof(System.DateTime), esSystemType.DateTime);			
			c.PropertyName = SmsSentMetadata.PropertyNames.SmsAckTime;
			c.IsNullable = true;
			m_columns.Add(c);				

			c = new esColumnMetadata(SmsSentMetadata.ColumnNames.SmsLinkViewCount, 16, typeof(System.Int32), esSystemType.Int32);			
			c.PropertyName = SmsSentMetadata.PropertyNames.SmsLinkViewCount;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);				

			c = new esColumnMetadata(SmsSentMetadata.ColumnNames.SmsSentBodyCrc, 17, typeof(System.String), esSystemType.String);			
			c.PropertyName = SmsSentMetadata.PropertyNames.SmsSentBodyCrc;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);				

			c = new esColumnMetadata(SmsSentMetadata.ColumnNames.SmsNoCharge, 18, typeof(System.Boolean), esSystemType.Boolean);			
			c.PropertyName = SmsSentMetadata.PropertyNames.SmsNoCharge;
			c.IsNullable = true;
			m_columns.Add(c);				
		}

		/// <summary>
		/// Looks up the delegate for mapName and runs it. An unregistered name throws
		/// KeyNotFoundException from the indexer, because the null test only covers a key that is
		/// stored with a null delegate.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		/// <summary>
		/// Runs from the initializer of _esDefault, so the runtime calls it once per application
		/// domain; the lock on the type object also serializes it against other code that locks the
		/// same type.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(SmsSentMetadata))
			{
                if (SmsSentMetadata.mapDelegates == null)
                {
                    SmsSentMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }
                
				if (SmsSentMetadata.meta == null)
				{
					SmsSentMetadata.meta = new SmsSentMetadata();
				}

                // The delegate is bound to the shared instance, not to whichever instance later
                // calls GetProviderMetadata, so every caller receives meta's cached map.
                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                mapDelegates.Add("esDefault", mapMethod);
                // Invoked immediately so the provider map is already built and cached before first
                // use.
                mapMethod("esDefault");
			}
            return 0;
		}

        /// <summary>
        /// Builds the provider map once and caches it in m_providerMetadataMaps under "esDefault";
        /// a later call with that name returns the cached object. The types are SQL Server names,
        /// for example money is read as Decimal and bit as Boolean.
        /// </summary>
        private esProviderSpecificMetadata esDefault(string mapName)
        {
            if(!m_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				// Each key must equal a name in ColumnNames, because the type maps are matched to
				// columns by name.
				meta.AddTypeMap("IdSmsSent", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("SmsSentStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("SmsSentCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("SmsSentCreatedIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("SmsSentBody", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("SmsSentPhone", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("SmsProvider", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("SmsProviderCost", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("SmsClientCharged", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("SmsTableLinkType", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("SmsTableLinkFkId", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("SmsProviderId", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("SmsUnitsCharged", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("SmsSentTime", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("SmsAckTime", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("SmsLinkViewCount", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("SmsSentBodyCrc", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("SmsNoCharge", new esTypeMap("bit", "System.Boolean"));			
				
				
				
				// Source is the table that is read and Destination the table that is written; here
				// both are SmsSent.
				meta.Source = "SmsSent";
				meta.Destination = "SmsSent";
				
				// Procedure names used when the connection works through stored procedures instead
				// of dynamic SQL, as the entity's spLoadByPrimaryKey path does.
				meta.spInsert = "proc_SmsSentInsert";				
				meta.spUpdate = "proc_SmsSentUpdate";		
				meta.spDelete = "proc_SmsSentDelete";
				meta.spLoadAll = "proc_SmsSentLoadAll";
				meta.spLoadByPrimaryKey = "proc_SmsSentLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
            }

            return this.m_providerMetadataMaps["esDefault"];
        }

        /// <summary>
        /// Initializing this field runs RegisterDelegateesDefault during type initialization; the
        /// stored 0 is not read in this class.
        /// </summary>
        static private int _esDefault = SmsSentMetadata.RegisterDelegateesDefault();
	}
}
