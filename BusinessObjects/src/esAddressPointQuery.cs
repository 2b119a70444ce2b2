/*
 * Abstract EntitySpaces dynamic query for the AddressPoint table. It chooses which named SQL
 * connection the query runs against, and it exposes one typed query item per column for building
 * filters. The constructor starts on the SQL1RO group. ReadWriteDb, ReadOnlyForceDb,
 * ForceDataBaseGroup and ForceSQL1CAREWHENUSED each overwrite es2.Connection.Name, so whichever of
 * them is called last before execution decides the connection. GetRecordCount runs the built query
 * as a count, times the call and passes the timing and the generated SQL to the AddressPoint
 * performance logger.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esAddressPointQuery : esDynamicQuery
	{
    /// <summary>
    /// Group number passed to GetSqlConnName by the constructor and by every connection method
    /// except ForceSQL1CAREWHENUSED. It has no initializer, so it is 0 when the constructor reads
    /// it. Only ForceDataBaseGroup sets it within this class. Because the field is internal, code
    /// in the same assembly can assign it directly, but that does not change the connection name
    /// until one of the methods runs again.
    /// </summary>
    internal int forceDatabaseGroup;

		public esAddressPointQuery() 
		{
			// Every new query begins on the SQL1RO group with group 0. The two strings pass the
			// table name and the calling member's name to the lookup.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "AddressPoint", "Constructor");
		}

    /// <summary>
    /// Sets the data query on the read write SQL group.
    /// </summary>
    public void ReadWriteDb()
    {
      // Reuses the stored forceDatabaseGroup, so a group chosen earlier through ForceDataBaseGroup
      // still applies after switching to SQL1.
      this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "AddressPoint", "ReadWriteDb");
    }

    /// <summary>
    /// Sets the data query on the read only SQL group.
    /// </summary>
    public void ReadOnlyForceDb()
    {
      // Same lookup as ReadWriteDb but with SQL1RO_Force, again keeping any stored group.
      this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "AddressPoint", "ReadOnlyForceDb");
    }

    /// <summary>
    /// Sets the data query to the SQL Group specified.
    /// </summary>
    /// <param name="databaseGroupEnumVal"> A entry of the DataAccess.SessionData.Sql1.xxx type</param>
    public void ForceDataBaseGroup(int databaseGroupEnumVal)
    {
      // Stored before the lookup so that later ReadWriteDb or ReadOnlyForceDb calls also use this
      // group.
      forceDatabaseGroup = databaseGroupEnumVal;
      // Pairs the forced group with SQL1 rather than SQL1RO. Calling this therefore replaces the
      // constructor's read-only choice, and the query moves to the SQL1 group for that number.
      this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "AddressPoint", "ForceDataBaseGroup");
    }

    /// <summary>
    /// Sets the data query on the forced read only SQL group, ignoring any forced database group. Use with care.
    /// </summary>
    public void ForceSQL1CAREWHENUSED()
    {
      // Passes a literal 0 instead of forceDatabaseGroup but leaves the field unchanged. A later
      // ReadWriteDb or ReadOnlyForceDb call still picks up the previously forced group.
      this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "AddressPoint", "ForceSQL1CAREWHENUSED");
    }
    
    /// <summary>
    /// Returns the AddressPoint metadata to the esDynamicQuery base, supplying the table and column
    /// mapping for this query.
    /// </summary>
    protected override IMetadata Meta
    {
        get{ return AddressPointMetadata.Meta();}
    }

    /// <summary>
    /// Obtains the number of records for the specified filter.
    /// </summary>
    /// <returns>An int containing the number of records.</returns>
    public int GetRecordCount()
    {
    	// Timing starts before CountAll is set, so the logged duration covers the whole count
    	// round trip.
    	DateTime beginDBAccess = DateTime.UtcNow;
      // With CountAll on, ExecuteScalar returns the row count for the current filter. The cast
      // requires that value to arrive as a boxed Int32.
      this.es.CountAll = true;
      int l_Return = (Int32)ExecuteScalar();
      // Reset so the same query object loads rows normally afterwards. If ExecuteScalar throws,
      // this line and the logging are skipped and CountAll stays true.
      this.es.CountAll = false;
    	DateTime completedDBAccess = DateTime.UtcNow;
    	// Logs as QueryTypes.RecordCount, passing the count as the result size and es.LastQuery as
    	// the SQL text.
    	BusinessObjects.AddressPoint.LogDatabasePerformance(beginDBAccess, completedDBAccess, DataAccess.QueryTypes.RecordCount, l_Return, this.es.LastQuery);
    	return l_Return;
    }
    
		
		#region QueryItems

		
		/// <summary>
		/// Each getter builds a new esQueryItem bound to this query, with the column name from
		/// AddressPointMetadata.ColumnNames and its esSystemType. The items are used in filter and
		/// select expressions, and repeated access yields separate objects.
		/// </summary>
		public esQueryItem IdAddressPoint
		{
			get { return new esQueryItem(this, AddressPointMetadata.ColumnNames.IdAddressPoint, esSystemType.Int64); }
		} 
		
		public esQueryItem AddressPoint
		{
			get { return new esQueryItem(this, AddressPointMetadata.ColumnNames.AddressPoint, esSystemType.String); }
		} 
		
		public esQueryItem AddressPoint2
		{
			get { return new esQueryItem(this, AddressPointMetadata.ColumnNames.AddressPoint2, esSystemType.String); }
		} 
		
		public esQueryItem IdSuburb
		{
			get { return new esQueryItem(this, AddressPointMetadata.ColumnNames.IdSuburb, esSystemType.Int64); }
		} 
		
		public esQueryItem AddressPointName
		{
			get { return new esQueryItem(this, AddressPointMetadata.ColumnNames.AddressPointName, esSystemType.String); }
		} 
		
		/// <summary>
		/// Latitude and longitude are declared as esSystemType.String, not a numeric type, as are
		/// the AddressPointOrginalLat and AddressPointOrginalLong items further down.
		/// </summary>
		public esQueryItem AddressPointLat
		{
			get { return new esQueryItem(this, AddressPointMetadata.ColumnNames.AddressPointLat, esSystemType.String); }
		} 
		
		public esQueryItem AddressPointLong
		{
			get { return new esQueryItem(this, AddressPointMetadata.ColumnNames.AddressPointLong, esSystemType.String); }
		} 
		
		public esQueryItem AddressPointCreatedDate
		{
			get { return new esQueryItem(this, AddressPointMetadata.ColumnNames.AddressPointCreatedDate, esSystemType.DateTime); }
		} 
		
		public esQueryItem AddressPointLastUsed
		{
			get { return new esQueryItem(this, AddressPointMetadata.ColumnNames.AddressPointLastUsed, esSystemType.DateTime); }
		} 
		
		public esQueryItem AddressPointPreviousReceiverNames
		{
			get { return new esQueryItem(this, AddressPointMetadata.ColumnNames.AddressPointPreviousReceiverNames, esSystemType.String); }
		} 
		
		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, AddressPointMetadata.ColumnNames.IdClient, esSystemType.Int64); }
		} 
		
		public esQueryItem AddressPointEnabled
		{
			get { return new esQueryItem(this, AddressPointMetadata.ColumnNames.AddressPointEnabled, esSystemType.Boolean); }
		} 
		
		public esQueryItem AddressPointOverrideAddressCompareValue
		{
			// The only column in this query typed as esSystemType.Double.
			get { return new esQueryItem(this, AddressPointMetadata.ColumnNames.AddressPointOverrideAddressCompareValue, esSystemType.Double); }
		} 
		
		public esQueryItem AddressPointExtraStatus
		{
			get { return new esQueryItem(this, AddressPointMetadata.ColumnNames.AddressPointExtraStatus, esSystemType.Int32); }
		} 
		
		public esQueryItem AddressPointLatLongNotes
		{
			get { return new esQueryItem(this, AddressPointMetadata.ColumnNames.AddressPointLatLongNotes, esSystemType.String); }
		} 
		
		public esQueryItem AddressSubIdClient
		{
			get { return new esQueryItem(this, AddressPointMetadata.ColumnNames.AddressSubIdClient, esSystemType.Int64); }
		} 
		
		public esQueryItem AddressPointLastContactName
		{
			get { return new esQueryItem(this, AddressPointMetadata.ColumnNames.AddressPointLastContactName, esSystemType.String); }
		} 
		
		public esQueryItem AddressPointLastContactPhone
		{
			get { return new esQueryItem(this, AddressPointMetadata.ColumnNames.AddressPointLastContactPhone, esSystemType.String); }
		} 
		
		public esQueryItem AddressPointLastSpecialInstructionsDelivery
		{
			get { return new esQueryItem(this, AddressPointMetadata.ColumnNames.AddressPointLastSpecialInstructionsDelivery, esSystemType.String); }
		} 
		
		public esQueryItem AddressPointLastSpecialInstructionsPickup
		{
			get { return new esQueryItem(this, AddressPointMetadata.ColumnNames.AddressPointLastSpecialInstructionsPickup, esSystemType.String); }
		} 
		
		public esQueryItem AddressPointLastContactEmail
		{
			get { return new esQueryItem(this, AddressPointMetadata.ColumnNames.AddressPointLastContactEmail, esSystemType.String); }
		} 
		
		public esQueryItem AddressPointReqParentCheck
		{
			get { return new esQueryItem(this, AddressPointMetadata.ColumnNames.AddressPointReqParentCheck, esSystemType.Boolean); }
		} 
		
		public esQueryItem AddressPointHeadportIdZone
		{
			get { return new esQueryItem(this, AddressPointMetadata.ColumnNames.AddressPointHeadportIdZone, esSystemType.Int64); }
		} 
		
		public esQueryItem AddressPointHeadportIdZoneFailed
		{
			get { return new esQueryItem(this, AddressPointMetadata.ColumnNames.AddressPointHeadportIdZoneFailed, esSystemType.Boolean); }
		} 
		
		public esQueryItem AddressPointUsedCount
		{
			get { return new esQueryItem(this, AddressPointMetadata.ColumnNames.AddressPointUsedCount, esSystemType.Int32); }
		} 
		
		public esQueryItem AddressPointPickupRequireBooking
		{
			get { return new esQueryItem(this, AddressPointMetadata.ColumnNames.AddressPointPickupRequireBooking, esSystemType.Boolean); }
		} 
		
		public esQueryItem AddressPointDeliveryRequireBooking
		{
			get { return new esQueryItem(this, AddressPointMetadata.ColumnNames.AddressPointDeliveryRequireBooking, esSystemType.Boolean); }
		} 
		
		public esQueryItem AddressPointLocationAccuracy
		{
			get { return new esQueryItem(this, AddressPointMetadata.ColumnNames.AddressPointLocationAccuracy, esSystemType.Int32); }
		} 
		
		public esQueryItem AddressPointOrginalLat
		{
			get { return new esQueryItem(this, AddressPointMetadata.ColumnNames.AddressPointOrginalLat, esSystemType.String); }
		} 
		
		public esQueryItem AddressPointOrginalLong
		{
			get { return new esQueryItem(this, AddressPointMetadata.ColumnNames.AddressPointOrginalLong, esSystemType.String); }
		} 
		
		public esQueryItem AddressPointLastCloseTime
		{
			get { return new esQueryItem(this, AddressPointMetadata.ColumnNames.AddressPointLastCloseTime, esSystemType.DateTime); }
		} 
		
		public esQueryItem AddressPointLookupCode
		{
			get { return new esQueryItem(this, AddressPointMetadata.ColumnNames.AddressPointLookupCode, esSystemType.String); }
		} 
		
		public esQueryItem AddressPointLocationType
		{
			get { return new esQueryItem(this, AddressPointMetadata.ColumnNames.AddressPointLocationType, esSystemType.Int32); }
		} 
		
		/// <summary>
		/// Last column item. A new column follows the same pattern, with a matching entry in
		/// AddressPointMetadata.ColumnNames and the esSystemType for its data.
		/// </summary>
		public esQueryItem AddressPointSalesGroup
		{
			get { return new esQueryItem(this, AddressPointMetadata.ColumnNames.AddressPointSalesGroup, esSystemType.String); }
		} 
		
		#endregion
		
	}
}
