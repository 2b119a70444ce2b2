/*
 * Describes the CustomerServiceTicketDailySummary table to the EntitySpaces framework and
 * registers one provider map for it. The constructor builds one column entry per field, with its
 * ordinal, CLR type, key flags, precision and nullability. A static field initializer calls
 * RegisterDelegateesDefault when the type initializes. That call creates the shared instance,
 * registers its esDefault method under "esDefault" and runs it once, so the provider map is built
 * and cached. GetProviderMetadata then finds the delegate by map name and returns that cached map,
 * which holds database type names, the table name and stored procedure names.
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
	[Serializable]
	public class CustomerServiceTicketDailySummaryMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared instance returned by Meta(). It is assigned inside RegisterDelegateesDefault,
		/// which runs from the static initializer of _esDefault before any static member is used.
		/// </summary>
		private static CustomerServiceTicketDailySummaryMetadata meta;
		/// <summary>
		/// Maps a provider map name to the method that builds its metadata. The shown code
		/// registers only the "esDefault" key.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// Starts empty and is returned as the same list object by MergeFieldList, so callers that
		/// add to one see it in the other.
		/// </summary>
		public List <string> mergeFieldList = new List<string>();
		
		/// <summary>
		/// Columns are added with ordinals 0 to 16 in the same order as they are listed.
		/// NumericPrecision is the digit count of the type's range: Int64's maximum
		/// 9,223,372,036,854,775,807 has 19 digits, and Int32's maximum 2,147,483,647 has 10.
		/// Columns that never set IsNullable keep the default, which is non-nullable.
		/// </summary>
		public CustomerServiceTicketDailySummaryMetadata()
		{
			m_columns = new esColumnMetadataCollection();

		    esColumnMetadata c;
		
			// This is the only key column. It is auto-increment, so the database supplies its
			// value on insert, and it is not marked nullable.
			c = new esColumnMetadata("IdCustomerServiceTicketDailySummary", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdCustomerServiceTicketDailySummary";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata("IdClient", 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("IdUser", 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdUser";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// This is the only column mapped to the database "date" type in esDefault, and the
			// only DateTime column given a CharacterMaxLength.
			c = new esColumnMetadata("CustomerServiceTicketDailyReportDate", 3, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "CustomerServiceTicketDailyReportDate";
			c.CharacterMaxLength = 10;
			m_columns.Add(c);
				
			// The created date, like the report date, is required. The first and last ticket times
			// below are nullable.
			c = new esColumnMetadata("CustomerServiceTicketDailyCreatedDate", 4, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "CustomerServiceTicketDailyCreatedDate";
			m_columns.Add(c);
				
			c = new esColumnMetadata("CustomerServiceFirstTicketTime", 5, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "CustomerServiceFirstTicketTime";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("CustomerServiceLastTicketTime", 6, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "CustomerServiceLastTicketTime";
			c.IsNullable = true;
			m_columns.Add(c);
				
			// The status is a required Int32 with no nullable flag, unlike the count columns that
			// follow.
			c = new esColumnMetadata("CustomerServiceTicketDailySummaryStatus", 7, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "CustomerServiceTicketDailySummaryStatus";
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			// Required string capped at 150 characters. It maps to varchar in esDefault.
			c = new esColumnMetadata("UserFullName", 8, typeof(System.String), esSystemType.String);
			c.PropertyName = "UserFullName";
			c.CharacterMaxLength = 150;
			m_columns.Add(c);
				
			c = new esColumnMetadata("CustomerServiceTicketSolvedToday", 9, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "CustomerServiceTicketSolvedToday";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("CustomerServiceTicketRaisedToday", 10, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "CustomerServiceTicketRaisedToday";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("CustomerServiceTicketOpenNow", 11, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "CustomerServiceTicketOpenNow";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("CustomerServiceTicketOnHoldNow", 12, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "CustomerServiceTicketOnHoldNow";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// The three average columns are decimals mapped to the database money type, each with
			// precision 19.
			c = new esColumnMetadata("CustomerServiceTicketAvgInitialResponseMin", 13, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "CustomerServiceTicketAvgInitialResponseMin";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("CustomerServiceTicketAvgOpenTimeHours", 14, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "CustomerServiceTicketAvgOpenTimeHours";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("CustomerServiceTicketAvgHoldTimeHours", 15, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "CustomerServiceTicketAvgHoldTimeHours";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// Last column, ordinal 16. It is a nullable Int64 like IdClient and IdUser.
			c = new esColumnMetadata("CustomerIdClient", 16, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "CustomerIdClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				

		}
		
		/// <summary>
		/// Returns the shared instance built during type initialization, not the instance a caller
		/// may create with the constructor.
		/// </summary>
		public static CustomerServiceTicketDailySummaryMetadata Meta()
		{
			return meta;
		}
		
		/// <summary>
		/// Exposes the base class's m_dataID unchanged.
		/// </summary>
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// False because this class registers a single map, "esDefault".
		/// </summary>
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

	
		/// <summary>
		/// Returns the provider map by calling the delegate registered under mapName. An
		/// unregistered name makes the dictionary indexer throw KeyNotFoundException before the
		/// null check is reached.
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
		/// Runs under a lock on the type object, so creating the dictionary and the shared instance
		/// happens once even if threads race. Dictionary.Add throws ArgumentException if
		/// "esDefault" is already present. The returned 0 only serves to initialize _esDefault.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(CustomerServiceTicketDailySummaryMetadata))
			{
				if (CustomerServiceTicketDailySummaryMetadata.mapDelegates == null)
				{
					CustomerServiceTicketDailySummaryMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (CustomerServiceTicketDailySummaryMetadata.meta == null)
				{
					CustomerServiceTicketDailySummaryMetadata.meta = new CustomerServiceTicketDailySummaryMetadata();
				}

				// The delegate is bound to the shared instance, so the map it builds is cached in
				// that instance's m_providerMetadataMaps. Calling it right away fills that cache
				// during type initialization.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}			
	
		/// <summary>
		/// Builds the map only when mapName is not yet cached. Later calls skip the build and
		/// return the stored object. The local variable meta shadows the static field of the same
		/// name within this block.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
			
			
				// Each esTypeMap pairs a database type name with the CLR type name of the matching
				// column declared in the constructor.
				meta.AddTypeMap("IdCustomerServiceTicketDailySummary", new esTypeMap("bigint", "System.Int64"));			
			
			
			
			
														
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));			
			
			
			
			
														
				meta.AddTypeMap("IdUser", new esTypeMap("bigint", "System.Int64"));			
			
			
			
			
														
				// "date" here and "datetime" for the next three columns give these DateTime
				// properties different database types.
				meta.AddTypeMap("CustomerServiceTicketDailyReportDate", new esTypeMap("date", "System.DateTime"));			
			
			
			
			
														
				meta.AddTypeMap("CustomerServiceTicketDailyCreatedDate", new esTypeMap("datetime", "System.DateTime"));			
			
			
			
			
														
				meta.AddTypeMap("CustomerServiceFirstTicketTime", new esTypeMap("datetime", "System.DateTime"));			
			
			
			
			
														
				meta.AddTypeMap("CustomerServiceLastTicketTime", new esTypeMap("datetime", "System.DateTime"));			
			
			
			
			
														
				meta.AddTypeMap("CustomerServiceTicketDailySummaryStatus", new esTypeMap("int", "System.Int32"));			
			
			
			
			
														
				// The database type varchar matches the 150-character limit set on this column in
				// the constructor.
				meta.AddTypeMap("UserFullName", new esTypeMap("varchar", "System.String"));			
			
			
			
			
														
				meta.AddTypeMap("CustomerServiceTicketSolvedToday", new esTypeMap("int", "System.Int32"));			
			
			
			
			
														
				meta.AddTypeMap("CustomerServiceTicketRaisedToday", new esTypeMap("int", "System.Int32"));			
			
			
			
			
														
				meta.AddTypeMap("CustomerServiceTicketOpenNow", new esTypeMap("int", "System.Int32"));			
			
			
			
			
														
				meta.AddTypeMap("CustomerServiceTicketOnHoldNow", new esTypeMap("int", "System.Int32"));			
			
			
			
			
														
				// money is paired with System.Decimal, matching the Decimal columns declared in
				// the constructor.
				meta.AddTypeMap("CustomerServiceTicketAvgInitialResponseMin", new esTypeMap("money", "System.Decimal"));			
			
			
			
			
														
				meta.AddTypeMap("CustomerServiceTicketAvgOpenTimeHours", new esTypeMap("money", "System.Decimal"));			
			
			
			
			
														
				meta.AddTypeMap("CustomerServiceTicketAvgHoldTimeHours", new esTypeMap("money", "System.Decimal"));			
			
			
			
			
														
				meta.AddTypeMap("CustomerIdClient", new esTypeMap("bigint", "System.Int64"));			
			
			
			
			
														

				
				// Reads and writes both target the same table name.
				meta.Source = "CustomerServiceTicketDailySummary";
				meta.Destination = "CustomerServiceTicketDailySummary";
				
				// Insert, update, delete and load operations are given by these stored procedure
				// names.
				meta.spInsert = "proc_CustomerServiceTicketDailySummaryInsert";				
				meta.spUpdate = "proc_CustomerServiceTicketDailySummaryUpdate";		
				meta.spDelete = "proc_CustomerServiceTicketDailySummaryDelete";
				meta.spLoadAll = "proc_CustomerServiceTicketDailySummaryLoadAll";
				meta.spLoadByPrimaryKey = "proc_CustomerServiceTicketDailySummaryLoadByPrimaryKey";
		
						
			// Always stored under the literal key "esDefault", which the return statement below
			// reads back.
			m_providerMetadataMaps["esDefault"] = meta;
			}
			
			return m_providerMetadataMaps["esDefault"];
		}


        /// <summary>
        /// Field initializer whose only job is to trigger registration when the class initializes.
        /// Its value is not read in this class.
        /// </summary>
        private static int _esDefault = RegisterDelegateesDefault();
        #endregion

		/// <summary>
		/// Database column name constants. Each column's PropertyName equals its column name, so
		/// these values match PropertyNames entry for entry.
		/// </summary>
		public class ColumnNames
		{
            public const string IdCustomerServiceTicketDailySummary = "IdCustomerServiceTicketDailySummary";
            public const string IdClient = "IdClient";
            public const string IdUser = "IdUser";
            public const string CustomerServiceTicketDailyReportDate = "CustomerServiceTicketDailyReportDate";
            public const string CustomerServiceTicketDailyCreatedDate = "CustomerServiceTicketDailyCreatedDate";
            public const string CustomerServiceFirstTicketTime = "CustomerServiceFirstTicketTime";
            public const string CustomerServiceLastTicketTime = "CustomerServiceLastTicketTime";
            public const string CustomerServiceTicketDailySummaryStatus = "CustomerServiceTicketDailySummaryStatus";
            public const string UserFullName = "UserFullName";
            public const string CustomerServiceTicketSolvedToday = "CustomerServiceTicketSolvedToday";
            public const string CustomerServiceTicketRaisedToday = "CustomerServiceTicketRaisedToday";
            public const string CustomerServiceTicketOpenNow = "CustomerServiceTicketOpenNow";
            public const string CustomerServiceTicketOnHoldNow = "CustomerServiceTicketOnHoldNow";
            public const string CustomerServiceTicketAvgInitialResponseMin = "CustomerServiceTicketAvgInitialResponseMin";
            public const string CustomerServiceTicketAvgOpenTimeHours = "CustomerServiceTicketAvgOpenTimeHours";
            public const string CustomerServiceTicketAvgHoldTimeHours = "CustomerServiceTicketAvgHoldTimeHours";
            public const string CustomerIdClient = "CustomerIdClient";
		}
		
		/// <summary>
		/// Property name constants, equal to the PropertyName values assigned in the constructor.
		/// </summary>
		public class PropertyNames
		{
            public const string IdCustomerServiceTicketDailySummary = "IdCustomerServiceTicketDailySummary";
            public const string IdClient = "IdClient";
            public const string IdUser = "IdUser";
            public const string CustomerServiceTicketDailyReportDate = "CustomerServiceTicketDailyReportDate";
            public const string CustomerServiceTicketDailyCreatedDate = "CustomerServiceTicketDailyCreatedDate";
            public const string CustomerServiceFirstTicketTime = "CustomerServiceFirstTicketTime";
            public const string CustomerServiceLastTicketTime = "CustomerServiceLastTicketTime";
            public const string CustomerServiceTicketDailySummaryStatus = "CustomerServiceTicketDailySummaryStatus";
            public const string UserFullName = "UserFullName";
            public const string CustomerServiceTicketSolvedToday = "CustomerServiceTicketSolvedToday";
            public const string CustomerServiceTicketRaisedToday = "CustomerServiceTicketRaisedToday";
            public const string CustomerServiceTicketOpenNow = "CustomerServiceTicketOpenNow";
            public const string CustomerServiceTicketOnHoldNow = "CustomerServiceTicketOnHoldNow";
            public const string CustomerServiceTicketAvgInitialResponseMin = "CustomerServiceTicketAvgInitialResponseMin";
            public const string CustomerServiceTicketAvgOpenTimeHours = "CustomerServiceTicketAvgOpenTimeHours";
            public const string CustomerServiceTicketAvgHoldTimeHours = "CustomerServiceTicketAvgHoldTimeHours";
            public const string CustomerIdClient = "CustomerIdClient";
		}

	}
}
