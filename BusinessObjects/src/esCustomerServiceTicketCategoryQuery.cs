/*
 * Builds filtered, sorted or counted queries over the CustomerServiceTicketCategory table and
 * picks which named SQL connection they run on. The constructor starts on the read-only SQL1RO
 * name, and ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup and ForceSQL1CAREWHENUSED rename the
 * connection afterwards. The forceDatabaseGroup field is later read by the collection's Load,
 * which copies it into each loaded entity. The column properties supply the operands for Where and
 * OrderBy.
 */
using System;
using System.Data.SqlTypes;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esCustomerServiceTicketCategoryQuery : esDynamicQuery
	{
		/// <summary>
		/// Field initializers run before this body, so the name is built with database group 0.
		/// </summary>
		public esCustomerServiceTicketCategoryQuery()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
                    DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "CustomerServiceTicketCategory", "Constructor");
		}
		
		/// <summary>
		/// Keeps whatever group ForceDataBaseGroup set and only switches to the read-write SQL1
		/// name.
		/// </summary>
		public void ReadWriteDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
                    DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "CustomerServiceTicketCategory", "ReadWriteDb");
        }

        public void ReadOnlyForceDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
                    DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "CustomerServiceTicketCategory", "ReadOnlyForceDb");
        }
        
		/// <summary>
		/// The collection's Load copies this value and, when it is above 0, pushes it into every
		/// loaded entity so their later reads hit the same database.
		/// </summary>
		internal Int32 forceDatabaseGroup = 0;
		
		/// <summary>
		/// Setting a group also moves the query to the read-write SQL1 name, so calling
		/// ReadOnlyForceDb afterwards restores read-only while keeping the group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
                    DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "CustomerServiceTicketCategory", "ForceDataBaseGroup");
        }

        /// <summary>
        /// Always passes group 0 and leaves forceDatabaseGroup unchanged, so a later ReadWriteDb
        /// call uses the earlier group again.
        /// </summary>
        public void ForceSQL1CAREWHENUSED()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
                    DataAccess.SessionData.SQL1RO_Force, 0, "CustomerServiceTicketCategory", "ForceSQL1CAREWHENUSED");
        }
		

		protected override IMetadata Meta
		{
			get
			{
				return CustomerServiceTicketCategoryMetadata.Meta();
			}
		}
		
		public int GetRecordCount()
		{
            DateTime beginTime = System.DateTime.UtcNow;

			// CountAll turns the next execution into a row count; resetting it afterwards lets
			// this same query be loaded for rows later.
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			this.es.CountAll = false;

			DateTime endTime = System.DateTime.UtcNow;
			CustomerServiceTicketCategory.LogDatabasePerformance(beginTime, endTime, 
                QueryTypes.RecordCount, count, this.es.LastQuery);
			
			return count;
		}	

		/// <summary>
		/// Each get builds a new item bound to this query, so an expression such as query.IdClient
		/// == idClient becomes a filter on this query's own column.
		/// </summary>
		public esQueryItem IdCustomerServiceTicketCategory
		{
			get
			{
				return new esQueryItem(this, CustomerServiceTicketCategoryMetadata.ColumnNames.IdCustomerServiceTicketCategory, esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdClient
		{
			get
			{
				return new esQueryItem(this, CustomerServiceTicketCategoryMetadata.ColumnNames.IdClient, esSystemType.Int64);
			}
		} 
		
		public esQueryItem CustomerServiceTicketCategoryTitle
		{
			get
			{
				return new esQueryItem(this, CustomerServiceTicketCategoryMetadata.ColumnNames.CustomerServiceTicketCategoryTitle, esSystemType.String);
			}
		} 
		
		public esQueryItem CustomerServiceTicketCategoryCreatedDate
		{
			get
			{
				return new esQueryItem(this, CustomerServiceTicketCategoryMetadata.ColumnNames.CustomerServiceTicketCategoryCreatedDate, esSystemType.DateTime);
			}
		} 
		
		public esQueryItem CustomerServiceTicketCategoryCreatedIdUser
		{
			get
			{
				return new esQueryItem(this, CustomerServiceTicketCategoryMetadata.ColumnNames.CustomerServiceTicketCategoryCreatedIdUser, esSystemType.Int64);
			}
		} 
		
		public esQueryItem CustomerServiceTicketCategoryIssueBlame
		{
			get
			{
				return new esQueryItem(this, CustomerServiceTicketCategoryMetadata.ColumnNames.CustomerServiceTicketCategoryIssueBlame, esSystemType.Int32);
			}
		} 
		
		public esQueryItem CustomerServiceTicketCategoryStatus
		{
			get
			{
				return new esQueryItem(this, CustomerServiceTicketCategoryMetadata.ColumnNames.CustomerServiceTicketCategoryStatus, esSystemType.Int32);
			}
		} 
		
		public esQueryItem CustomerServiceTicketCategorySystemStartup
		{
			get
			{
				return new esQueryItem(this, CustomerServiceTicketCategoryMetadata.ColumnNames.CustomerServiceTicketCategorySystemStartup, esSystemType.Int32);
			}
		} 
		
		public esQueryItem CustomerServiceTicketCategoryAka
		{
			get
			{
				return new esQueryItem(this, CustomerServiceTicketCategoryMetadata.ColumnNames.CustomerServiceTicketCategoryAka, esSystemType.String);
			}
		} 
		
		public esQueryItem CustomerServiceTicketCategoryDefaultOnFreightReport
		{
			get
			{
				return new esQueryItem(this, CustomerServiceTicketCategoryMetadata.ColumnNames.CustomerServiceTicketCategoryDefaultOnFreightReport, esSystemType.Boolean);
			}
		} 
	}
}
