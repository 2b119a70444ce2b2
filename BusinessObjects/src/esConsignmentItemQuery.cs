/*
 * Builds ConsignmentItem queries whose connection name comes from
 * DataAccess.SessionData.GetSqlConnName, given a connection kind and the stored database group. A
 * new query starts on the SQL1RO kind. ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup and
 * ForceSQL1CAREWHENUSED each replace that name, and the last call made wins. The collection's Load
 * copies forceDatabaseGroup from the query into itself and into each loaded entity, so a group
 * forced here carries through. The column properties supply the esQueryItem operands used in Where
 * and OrderBy.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esConsignmentItemQuery : esDynamicQuery
	{
		/// <summary>
		/// Database group passed to the connection-name lookups, except the one in
		/// ForceSQL1CAREWHENUSED. It stays 0 until ForceDataBaseGroup sets it, and it is internal
		/// so the collection's Load can read it.
		/// </summary>
		internal int forceDatabaseGroup;

		public esConsignmentItemQuery()
		{

			// Runs before any caller can set the group, so this lookup always receives 0 for it.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup,  "ConsignmentItem", "Constructor");
		}
	
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentItem", "ReadWriteDb");
		}	

		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "ConsignmentItem", "ReadOnlyForceDb");
		}	
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The group is stored before the lookup so the new value is used. This call also
			// switches the kind to SQL1, even if ReadOnlyForceDb was called earlier.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentItem", "ForceDataBaseGroup");
		}
		
		public void ForceSQL1CAREWHENUSED()
		{					
			// Passes group 0 instead of the field and leaves the field unchanged, so a later
			// ReadWriteDb or ForceDataBaseGroup uses the stored group again.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "ConsignmentItem", "ForceSQL1CAREWHENUSED");
		}
		
		override protected IMetadata Meta
		{
			get{ return ConsignmentItemMetadata.Meta();}
		}							

		
#region GetRecordCount

/// <summary>
///
///   SELECT COUNT(IdConsignmentItem) FROM ConsignmentItem
///
/// </summary>
public int GetRecordCount()
{
	DateTime _performanceLogStart = DateTime.UtcNow;
	
	this.es.CountAll = true;
	int count = (int)this.ExecuteScalar();
	// CountAll is turned off again after the scalar, so the same query object can still be used
	// for a normal Load.
	this.es.CountAll = false;
	
	DateTime _performanceLogFinish = DateTime.UtcNow;
	// Logs the elapsed time, with the count as the row figure and the SQL text taken from
	// LastQuery.
	ConsignmentItem.LogDatabasePerformance(_performanceLogStart, _performanceLogFinish, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);	
	return count;
}
#endregion
		
#region Columns
		/// <summary>
		/// Each column getter builds a new esQueryItem naming the column and its type. Comparisons
		/// such as query.IdConsignment == idConsignment in the collection turn these into Where
		/// conditions.
		/// </summary>
		public esQueryItem IdConsignmentItem
		{
			get { return new esQueryItem(this, "IdConsignmentItem", esSystemType.Int64); }
		} 
		
		public esQueryItem IdConsignment
		{
			get { return new esQueryItem(this, "IdConsignment", esSystemType.Int64); }
		} 
		
		public esQueryItem IdConsignmentRowSummary
		{
			get { return new esQueryItem(this, "IdConsignmentRowSummary", esSystemType.Int64); }
		} 
		
		public esQueryItem ConsignmentScanCode
		{
			get { return new esQueryItem(this, "ConsignmentScanCode", esSystemType.String); }
		} 
		
		public esQueryItem ConsignmentScanItemStatus
		{
			get { return new esQueryItem(this, "ConsignmentScanItemStatus", esSystemType.String); }
		} 
		
		public esQueryItem ConsignmentScanStatusLastSet
		{
			get { return new esQueryItem(this, "ConsignmentScanStatusLastSet", esSystemType.DateTime); }
		} 
		
		public esQueryItem ConsignmentBarcodeSetViaImport
		{
			get { return new esQueryItem(this, "ConsignmentBarcodeSetViaImport", esSystemType.Boolean); }
		} 
		
		public esQueryItem ConsignmentItemStatus
		{
			get { return new esQueryItem(this, "ConsignmentItemStatus", esSystemType.Int32); }
		} 
		
		public esQueryItem ConsignmentItemLastScanTime
		{
			get { return new esQueryItem(this, "ConsignmentItemLastScanTime", esSystemType.DateTime); }
		} 
		
		public esQueryItem ConsignmentItemLastScanType
		{
			get { return new esQueryItem(this, "ConsignmentItemLastScanType", esSystemType.String); }
		} 
		
		public esQueryItem ConsginmentItemLastScanLoc1
		{
			get { return new esQueryItem(this, "ConsginmentItemLastScanLoc1", esSystemType.String); }
		} 
		
		public esQueryItem ConsignmentItemLastScanLoc2
		{
			get { return new esQueryItem(this, "ConsignmentItemLastScanLoc2", esSystemType.String); }
		} 
		
		public esQueryItem ConsignmentAlternateScanCode
		{
			get { return new esQueryItem(this, "ConsignmentAlternateScanCode", esSystemType.String); }
		} 
		
		public esQueryItem ConsignmentStockServiceName
		{
			get { return new esQueryItem(this, "ConsignmentStockServiceName", esSystemType.String); }
		} 
		
		public esQueryItem ConsignmentItemOtherRef
		{
			get { return new esQueryItem(this, "ConsignmentItemOtherRef", esSystemType.String); }
		} 
			
#endregion
	
	}
}
