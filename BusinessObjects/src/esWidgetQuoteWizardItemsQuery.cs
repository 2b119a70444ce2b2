/*
 * Base query class for the same table: it picks which named SQL connection the query runs on,
 * exposes one typed query item per column, and counts rows with timing passed to
 * WidgetQuoteWizardItems.LogDatabasePerformance. Column names and types come from
 * WidgetQuoteWizardItemsMetadata through Meta. Each connection method overwrites the connection
 * name, so the most recent call decides which connection is used.
 */
using BusinessObjects;
using System;
using System.Data.SqlClient;
using DataAccess;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esWidgetQuoteWizardItemsQuery : esDynamicQuery
	{
		/// <summary>
		/// Database group passed to GetSqlConnName; 0 until ForceDataBaseGroup sets it, and then
		/// read by ReadWriteDb and ReadOnlyForceDb.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		/// <summary>
		/// Starts on the SQL1RO connection; the field initializer has already set
		/// forceDatabaseGroup to 0.
		/// </summary>
		public esWidgetQuoteWizardItemsQuery()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, this.forceDatabaseGroup, "WidgetQuoteWizardItems", "Constructor");
		}

		public void ReadWriteDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "WidgetQuoteWizardItems", "ReadWriteDb");
		}


		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, this.forceDatabaseGroup, "WidgetQuoteWizardItems", "ReadOnlyForceDb");
		}

		/// <summary>
		/// Stores the group and switches to the SQL1 connection for it; calling ReadOnlyForceDb
		/// afterwards gives SQL1RO_Force with the same group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "WidgetQuoteWizardItems", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Passes group 0 regardless of forceDatabaseGroup.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "WidgetQuoteWizardItems", "ForceSQL1CAREWHENUSED");
		}
		
		protected override IMetadata Meta
		{
			get { return WidgetQuoteWizardItemsMetadata.Meta(); }
		}


		/// <summary>
		/// Turns CountAll on so ExecuteScalar returns the row count, then turns it off again before
		/// logging the start and end times, the count and LastQuery.
		/// </summary>
		public int GetRecordCount()
		{
            DateTime start = DateTime.UtcNow;

            this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			this.es.CountAll = false;

            DateTime end = DateTime.UtcNow;
            WidgetQuoteWizardItems.LogDatabasePerformance(start, end, QueryTypes.RecordCount, count, this.es.LastQuery);
            return count;			
		}

		/// <summary>
		/// Each getter returns a new esQueryItem tied to this query, with the same column name and
		/// system type as the metadata.
		/// </summary>
		public esQueryItem IdWidgetQuoteWizardItems
		{
			get { return new esQueryItem(this, WidgetQuoteWizardItemsMetadata.ColumnNames.IdWidgetQuoteWizardItems, esSystemType.Int64); }
		} 
		
		public esQueryItem IdWidgetQuoteWizard
		{
			get { return new esQueryItem(this, WidgetQuoteWizardItemsMetadata.ColumnNames.IdWidgetQuoteWizard, esSystemType.Int64); }
		} 
		
		public esQueryItem WidgetQuoteWizardItemQty
		{
			get { return new esQueryItem(this, WidgetQuoteWizardItemsMetadata.ColumnNames.WidgetQuoteWizardItemQty, esSystemType.Int32); }
		} 
		
		public esQueryItem WidgetQuoteWizardItemDescription
		{
			get { return new esQueryItem(this, WidgetQuoteWizardItemsMetadata.ColumnNames.WidgetQuoteWizardItemDescription, esSystemType.String); }
		} 
		
		public esQueryItem WidgetQuoteWizardItemWeight
		{
			get { return new esQueryItem(this, WidgetQuoteWizardItemsMetadata.ColumnNames.WidgetQuoteWizardItemWeight, esSystemType.Int32); }
		} 
		
		public esQueryItem WidgetQuoteWizardItemLength
		{
			get { return new esQueryItem(this, WidgetQuoteWizardItemsMetadata.ColumnNames.WidgetQuoteWizardItemLength, esSystemType.Decimal); }
		} 
		
		public esQueryItem WidgetQuoteWizardItemWidth
		{
			get { return new esQueryItem(this, WidgetQuoteWizardItemsMetadata.ColumnNames.WidgetQuoteWizardItemWidth, esSystemType.Decimal); }
		} 
		
		public esQueryItem WidgetQuoteWizardItemHeight
		{
			get { return new esQueryItem(this, WidgetQuoteWizardItemsMetadata.ColumnNames.WidgetQuoteWizardItemHeight, esSystemType.Decimal); }
		} 
		
		public esQueryItem WidgetQuoteWizardItemStatus
		{
			get { return new esQueryItem(this, WidgetQuoteWizardItemsMetadata.ColumnNames.WidgetQuoteWizardItemStatus, esSystemType.Int32); }
		} 
		
	}
}
