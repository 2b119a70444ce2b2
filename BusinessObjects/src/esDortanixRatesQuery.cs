/*
 * Builds EntitySpaces queries against the DortanixRates view and chooses the named connection they
 * run on. Every connection method asks DataAccess.SessionData for a name, built from a connection
 * constant and a database group. Each call overwrites the name set by the previous one, so the
 * last call before execution wins. The group is kept in forceDatabaseGroup, which
 * esDortanixRatesCollection.Load copies to the collection and its entities. GetRecordCount runs
 * the query as a count, and the column properties supply typed items for building filters,
 * selections and ordering.
 */
using System;

namespace BusinessObjects
{
	/// <summary>
	/// Represents the DynamicQuery class for the view "DortanixRates".
	/// </summary>
	[Serializable]
	public abstract class esDortanixRatesQuery : EntitySpaces.Interfaces.esDynamicQuery
	{
		/// <summary>
		/// Internal so that the collection's Load can read it. It stays 0 until ForceDataBaseGroup
		/// is called, so the constructor always sees 0.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		#region Constructor
		/// <summary>
		/// New queries start on the SQL1RO name, while the collection's constructor uses SQL1.
		/// </summary>
		public esDortanixRatesQuery()
        {
			base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "DortanixRates", "Constructor");
		}
		
		/// <summary>
		/// Keeps the stored group and changes only the connection constant, to SQL1.
		/// </summary>
		public void ReadWriteDb()
		{
			base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DortanixRates", "ReadWriteDb");
		}
		
		public void ReadOnlyForceDb()
		{
			base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "DortanixRates", "ReadOnlyForceDb");
		}
		
		/// <summary>
		/// Records the group and also switches the constant to SQL1, so forcing a group after
		/// ReadOnlyForceDb drops the SQL1RO_Force choice. To keep both, call ReadOnlyForceDb
		/// afterwards: group 2 followed by ReadOnlyForceDb asks for SQL1RO_Force with group 2.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DortanixRates", "ForceDataBaseGroup");
		}
		
		// ONLY USE THIS IF THERE IS A REASON - OTHERWISE USE OTHER FORCE METHODS
		public void ForceSQL1CAREWHENUSED()
		{
			// Passes group 0 without changing forceDatabaseGroup. A later ReadWriteDb or
			// ReadOnlyForceDb therefore goes back to the stored group, and Load still copies the
			// stored value.
			base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "DortanixRates", "ForceSQL1CAREWHENUSED");
		}
		#endregion
		
		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return DortanixRatesMetadata.Meta();
			}
		}	
		
		
		#region GetRecordCount Method.
		/// <summary>
		/// Unlike the collection's version, this counts with this query's own filters and
		/// connection.
		/// </summary>
		public int GetRecordCount()
		{
			DateTime queryStart = DateTime.UtcNow;
			
			this.es.CountAll = true;
			// The unboxing cast needs the provider to return a boxed Int32.
			int count = (int)this.ExecuteScalar();
			// Clears the flag so the same query can later be loaded for rows. If ExecuteScalar
			// throws, this line is not reached and the flag stays true.
			this.es.CountAll = false;
			
			DateTime queryEnd = DateTime.UtcNow;
			// Logs the count together with the SQL this query last ran.
			BusinessObjects.DortanixRates.LogDatabasePerformance(queryStart, queryEnd, DataAccess.QueryTypes.RecordCount, count, base.es.LastQuery );
			
			return count;			
		}
		
		#endregion
		
		
		#region Parameters
		/// <summary>
		/// Each property builds a new esQueryItem on every read, bound to this query. Its string
		/// must name a column of the view exactly, and its esSystemType declares that column's
		/// type.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem IdDortanixRates
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdDortanixRates", EntitySpaces.DynamicQuery.esSystemType.Int32); }
		}
		
		/// <summary>
		/// Int32, the same type as IdDortanixRates.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem IdClient
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdClient", EntitySpaces.DynamicQuery.esSystemType.Int32); }
		}
		
		/// <summary>
		/// DateTime item; compare it with DateTime values.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem DortanixRateStartDate
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixRateStartDate", EntitySpaces.DynamicQuery.esSystemType.DateTime); }
		}
		
		/// <summary>
		/// The first of many Decimal items; compare them with decimal values.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem DortanixWeeklyMin
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixWeeklyMin", EntitySpaces.DynamicQuery.esSystemType.Decimal); }
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DortanixWeeklyMax
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixWeeklyMax", EntitySpaces.DynamicQuery.esSystemType.Decimal); }
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DortanixPerRate
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixPerRate", EntitySpaces.DynamicQuery.esSystemType.Decimal); }
		}
		
		/// <summary>
		/// Status, charge method, due days, invoice period and currency are all Int16, so values
		/// compared with them must fit in -32768 to 32767.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem DortanixRatesStatus
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixRatesStatus", EntitySpaces.DynamicQuery.esSystemType.Int16); }
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DortanixDiscountedPerRate
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixDiscountedPerRate", EntitySpaces.DynamicQuery.esSystemType.Decimal); }
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DortanixChargeMethod
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixChargeMethod", EntitySpaces.DynamicQuery.esSystemType.Int16); }
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DortanixDueDays
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixDueDays", EntitySpaces.DynamicQuery.esSystemType.Int16); }
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DortanixInvoicePeriod
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixInvoicePeriod", EntitySpaces.DynamicQuery.esSystemType.Int16); }
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DortanixRateCurrency
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixRateCurrency", EntitySpaces.DynamicQuery.esSystemType.Int16); }
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DortanixEquipmentPerDeviceRate
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixEquipmentPerDeviceRate", EntitySpaces.DynamicQuery.esSystemType.Decimal); }
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DortanixEquipmentDiscountedPerRate
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixEquipmentDiscountedPerRate", EntitySpaces.DynamicQuery.esSystemType.Decimal); }
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DortanixVehicleMonitorPerDeviceRate
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixVehicleMonitorPerDeviceRate", EntitySpaces.DynamicQuery.esSystemType.Decimal); }
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DortanixVehicleDiscountedPerRate
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixVehicleDiscountedPerRate", EntitySpaces.DynamicQuery.esSystemType.Decimal); }
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DortanixPricingPerUnitRate
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixPricingPerUnitRate", EntitySpaces.DynamicQuery.esSystemType.Decimal); }
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DortanixPricingDiscountedPerRate
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixPricingDiscountedPerRate", EntitySpaces.DynamicQuery.esSystemType.Decimal); }
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DortanixOptimalRoutePerUnitRate
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixOptimalRoutePerUnitRate", EntitySpaces.DynamicQuery.esSystemType.Decimal); }
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DortanixOptimalRouteDiscountedPerRate
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixOptimalRouteDiscountedPerRate", EntitySpaces.DynamicQuery.esSystemType.Decimal); }
		}
		
		/// <summary>
		/// The notes columns are the only String items.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem DortanixRateNotes
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixRateNotes", EntitySpaces.DynamicQuery.esSystemType.String); }
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DortanixEquipmentNotes
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixEquipmentNotes", EntitySpaces.DynamicQuery.esSystemType.String); }
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DortanixVehicleMonitorNotes
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixVehicleMonitorNotes", EntitySpaces.DynamicQuery.esSystemType.String); }
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DortanixOptimalRouteNotes
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixOptimalRouteNotes", EntitySpaces.DynamicQuery.esSystemType.String); }
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DortanixPricingNotes
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixPricingNotes", EntitySpaces.DynamicQuery.esSystemType.String); }
		}
		
		/// <summary>
		/// This start date's column name has a different prefix from its neighbours, and it must be
		/// written exactly as it stands.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem MelnodexPricingRateStartDate
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "MelnodexPricingRateStartDate", EntitySpaces.DynamicQuery.esSystemType.DateTime); }
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DortanixOptimalRouteStartDate
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixOptimalRouteStartDate", EntitySpaces.DynamicQuery.esSystemType.DateTime); }
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DortanixEquipmentStartDate
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixEquipmentStartDate", EntitySpaces.DynamicQuery.esSystemType.DateTime); }
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DortanixFormsStartDate
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixFormsStartDate", EntitySpaces.DynamicQuery.esSystemType.DateTime); }
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DortanixHourlyRate
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixHourlyRate", EntitySpaces.DynamicQuery.esSystemType.Decimal); }
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DortanixHoursIncludedInSupport
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixHoursIncludedInSupport", EntitySpaces.DynamicQuery.esSystemType.Decimal); }
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DortanixHoursSupportExpire
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixHoursSupportExpire", EntitySpaces.DynamicQuery.esSystemType.DateTime); }
		}
		
		/// <summary>
		/// The SMS rate, balance, warning and auto-charge columns are Decimal.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem DortanixSmsRate
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixSmsRate", EntitySpaces.DynamicQuery.esSystemType.Decimal); }
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DortanixSmsBalance
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixSmsBalance", EntitySpaces.DynamicQuery.esSystemType.Decimal); }
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DortanixSmsWarningBalance
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixSmsWarningBalance", EntitySpaces.DynamicQuery.esSystemType.Decimal); }
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DortanixSmsAutoChargeAmount
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixSmsAutoChargeAmount", EntitySpaces.DynamicQuery.esSystemType.Decimal); }
		}
		
		/// <summary>
		/// The only Boolean item.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem DortanixSmsToBePaidBeforeCredited
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixSmsToBePaidBeforeCredited", EntitySpaces.DynamicQuery.esSystemType.Boolean); }
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DortanixHourlyRateDevelopment
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixHourlyRateDevelopment", EntitySpaces.DynamicQuery.esSystemType.Decimal); }
		}
		
		/// <summary>
		/// The last column item; a new view column needs a property of the same shape, with a
		/// matching name and type.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem DortanixHourlyRatePremium
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixHourlyRatePremium", EntitySpaces.DynamicQuery.esSystemType.Decimal); }
		}
		#endregion
		
	}
}
