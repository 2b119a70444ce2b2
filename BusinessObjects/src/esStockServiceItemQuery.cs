/*
 * Builds dynamic queries against the StockServiceItem table, with one typed column accessor per
 * column and a connection whose name comes from SessionData.Instance.GetSqlConnName, given a
 * connection kind and a database group. The constructor starts on the read-only kind, SQL1RO;
 * ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup and ForceSQL1CAREWHENUSED rename the connection
 * afterwards, and the last call wins. Call ForceDataBaseGroup before ReadWriteDb or
 * ReadOnlyForceDb, because those two read the group field, while ForceDataBaseGroup itself
 * switches back to the read-write kind. The collection's Load copies its own group into a query
 * whose field is still 0, then adopts the query's group.
 */
using System;
using System.Data.Common;

using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'StockServiceItem' table
	/// </summary>

	[Serializable]
	abstract public class esStockServiceItemQuery : esDynamicQuery
	{
		/// <summary>
		/// Holds 0 until ForceDataBaseGroup sets it. The constructor, ReadWriteDb, ReadOnlyForceDb
		/// and ForceDataBaseGroup pass it to GetSqlConnName; ForceSQL1CAREWHENUSED does not.
		/// </summary>
		internal int forceDatabaseGroup;

		public esStockServiceItemQuery()
		{
			// The group field is still 0 here, so a new query names its read-only connection with
			// group 0 until a later call renames it.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, this.forceDatabaseGroup, "StockServiceItem", "Constructor");
		}

		public void ReadWriteDb() 
		{ 
      this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "StockServiceItem", "ReadWriteDb");
		}

		public void ReadOnlyForceDb() 
		{ 
      this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, this.forceDatabaseGroup, "StockServiceItem", "ReadOnlyForceDb");
		}

		/// <summary>
		/// Stores the group and renames the connection with the read-write kind, SQL1, which
		/// replaces any read-only choice made earlier. To get the forced read-only kind for this
		/// group, call ReadOnlyForceDb after this method.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal) 
		{ 
      this.forceDatabaseGroup = databaseGroupEnumVal; 
      this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "StockServiceItem", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Always passes group 0, whatever the group field holds, and leaves that field unchanged;
		/// a later ReadWriteDb or ReadOnlyForceDb call uses the stored group again.
		/// </summary>
		public void ForceSQL1CAREWHENUSED() 
		{ 
      this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "StockServiceItem", "ForceSQL1CAREWHENUSED");
		}		
		
		
		override protected IMetadata Meta 
		{ 
			get { return StockServiceItemMetadata.Meta(); } 
		}	

		/// <summary>
		/// Times a COUNT run of this query's current filters and logs the elapsed time, the count
		/// and the SQL that was run. CountAll is switched on only around ExecuteScalar, so the same
		/// query object can still load rows afterwards. The cast expects the provider to return a
		/// boxed Int32.
		/// </summary>
		public int GetRecordCount()
		{
			System.DateTime dtStart = System.DateTime.UtcNow;
			this.es.CountAll = true;
			System.Int32 count = (System.Int32)this.ExecuteScalar();
			this.es.CountAll = false;
																		
			System.DateTime dtStop = System.DateTime.UtcNow;
			StockServiceItem.LogDatabasePerformance(dtStart, dtStop, QueryTypes.RecordCount, count, this.es.LastQuery);

			return count;							
		}

		/// <summary>
		/// Each accessor builds a new esQueryItem bound to this query, carrying the column name
		/// used in the generated SQL and its esSystemType. For example,
		/// query.IdClient.Equal(idClient) in the collection's LoadPage methods becomes an equality
		/// test on IdClient.
		/// </summary>
		public esQueryItem IdStockServiceItem
		{
			get { return new esQueryItem(this, "IdStockServiceItem", esSystemType.Int64); }
		} 
		
		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, "IdClient", esSystemType.Int64); }
		} 
		
		public esQueryItem StockServiceItemCreatedDate
		{
			get { return new esQueryItem(this, "StockServiceItemCreatedDate", esSystemType.DateTime); }
		} 
		
		public esQueryItem StockServiceItemCreatedIdUser
		{
			get { return new esQueryItem(this, "StockServiceItemCreatedIdUser", esSystemType.Int64); }
		} 
		
		public esQueryItem StockItemWeightUom
		{
			get { return new esQueryItem(this, "StockItemWeightUom", esSystemType.String); }
		} 
		
		public esQueryItem StockItemLengthUom
		{
			get { return new esQueryItem(this, "StockItemLengthUom", esSystemType.String); }
		} 
		
		public esQueryItem StockServiceName
		{
			get { return new esQueryItem(this, "StockServiceName", esSystemType.String); }
		} 
		
		public esQueryItem StockServiceDescription
		{
			get { return new esQueryItem(this, "StockServiceDescription", esSystemType.String); }
		} 
		
		public esQueryItem StockServiceItemStatus
		{
			get { return new esQueryItem(this, "StockServiceItemStatus", esSystemType.Int32); }
		} 
		
		public esQueryItem StockServiceCode
		{
			get { return new esQueryItem(this, "StockServiceCode", esSystemType.String); }
		} 
		
		public esQueryItem CustomerIdClient
		{
			get { return new esQueryItem(this, "CustomerIdClient", esSystemType.Int64); }
		} 
		
		public esQueryItem StockItemBrand
		{
			get { return new esQueryItem(this, "StockItemBrand", esSystemType.String); }
		} 
		
		public esQueryItem StockItemYearOfManufacture
		{
			get { return new esQueryItem(this, "StockItemYearOfManufacture", esSystemType.Int32); }
		} 
		
		public esQueryItem StockCaseLength
		{
			get { return new esQueryItem(this, "StockCaseLength", esSystemType.Decimal); }
		} 
		
		public esQueryItem StockCaseWidth
		{
			get { return new esQueryItem(this, "StockCaseWidth", esSystemType.Decimal); }
		} 
		
		public esQueryItem StockCaseHeight
		{
			get { return new esQueryItem(this, "StockCaseHeight", esSystemType.Decimal); }
		} 
		
		public esQueryItem StockCaseWeight
		{
			get { return new esQueryItem(this, "StockCaseWeight", esSystemType.Decimal); }
		} 
		
		public esQueryItem StockUnitsPerCase
		{
			get { return new esQueryItem(this, "StockUnitsPerCase", esSystemType.Int32); }
		} 
		
		public esQueryItem StockUnitsTitle
		{
			get { return new esQueryItem(this, "StockUnitsTitle", esSystemType.String); }
		} 
		
		public esQueryItem StockServiceType
		{
			get { return new esQueryItem(this, "StockServiceType", esSystemType.Int32); }
		} 
		
		public esQueryItem StockCasePerBin
		{
			get { return new esQueryItem(this, "StockCasePerBin", esSystemType.Int32); }
		} 
		
		public esQueryItem StockIdDangerousGoods
		{
			get { return new esQueryItem(this, "StockIdDangerousGoods", esSystemType.Int64); }
		} 
		
		/// <summary>
		/// Matched by exact equality, together with IdClient and StockServiceItemStatus, in the
		/// collection's StockItemSearchField load and count methods.
		/// </summary>
		public esQueryItem StockItemSearchField
		{
			get { return new esQueryItem(this, "StockItemSearchField", esSystemType.String); }
		} 
		
		public esQueryItem StockServiceItemCrc
		{
			get { return new esQueryItem(this, "StockServiceItemCrc", esSystemType.String); }
		} 
		
		public esQueryItem StockServiceAlternateCode
		{
			get { return new esQueryItem(this, "StockServiceAlternateCode", esSystemType.String); }
		} 
		
		public esQueryItem StockBinWidth
		{
			get { return new esQueryItem(this, "StockBinWidth", esSystemType.Decimal); }
		} 
		
		public esQueryItem StockBinHeight
		{
			get { return new esQueryItem(this, "StockBinHeight", esSystemType.Decimal); }
		} 
		
		public esQueryItem StockBinLength
		{
			get { return new esQueryItem(this, "StockBinLength", esSystemType.Decimal); }
		} 
		
		public esQueryItem StockBinWeight
		{
			get { return new esQueryItem(this, "StockBinWeight", esSystemType.Decimal); }
		} 
		
		public esQueryItem StockBinFreightDescription
		{
			get { return new esQueryItem(this, "StockBinFreightDescription", esSystemType.String); }
		} 
		
		public esQueryItem StockCaseFreightDescription
		{
			get { return new esQueryItem(this, "StockCaseFreightDescription", esSystemType.String); }
		} 
		
		public esQueryItem StockUnitFreightDescription
		{
			get { return new esQueryItem(this, "StockUnitFreightDescription", esSystemType.String); }
		} 
		
		public esQueryItem StockPickBinSequence
		{
			get { return new esQueryItem(this, "StockPickBinSequence", esSystemType.Int32); }
		} 
		
		public esQueryItem StockUnitBarcode
		{
			get { return new esQueryItem(this, "StockUnitBarcode", esSystemType.String); }
		} 
		
		public esQueryItem StockCaseTitle
		{
			get { return new esQueryItem(this, "StockCaseTitle", esSystemType.String); }
		} 
		
		public esQueryItem StockBinTitle
		{
			get { return new esQueryItem(this, "StockBinTitle", esSystemType.String); }
		} 
	}
}
