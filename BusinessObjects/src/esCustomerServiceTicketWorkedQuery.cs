/*
 * Defines the query for CustomerServiceTicketWorked rows: typed column handles for Where and
 * OrderBy expressions, a record count, and methods that choose the connection key. Each connection
 * method overwrites es2.Connection.Name through DataAccess.SessionData.GetSqlConnName, so the last
 * call before execution decides. A new query starts on SQL1RO with group 0.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public abstract class esCustomerServiceTicketWorkedQuery : esDynamicQuery
	{
	    /// <summary>
	    /// Later key switches reuse this group; the entity and collection pass theirs in through
	    /// ForceDataBaseGroup.
	    /// </summary>
	    internal int forceDatabaseGroup = 0;
	
		public esCustomerServiceTicketWorkedQuery()
		{
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "CustomerServiceTicketWorked", "Constructor");
		}

        public void ReadWriteDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "CustomerServiceTicketWorked", "ReadWriteDb");
        }

        public void ReadOnlyForceDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "CustomerServiceTicketWorked", "ReadOnlyForceDb");
        }

        /// <summary>
        /// This sets the group and also switches the key to SQL1, so calling it after
        /// ReadOnlyForceDb undoes that call. To combine a group with SQL1RO_Force, call this first
        /// and then ReadOnlyForceDb.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            forceDatabaseGroup = databaseGroupEnumVal;
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "CustomerServiceTicketWorked", "ForceDataBaseGroup");
        }

        public void ForceSQL1CAREWHENUSED()
        {
            // The group is passed as 0 whatever forceDatabaseGroup holds.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "CustomerServiceTicketWorked", "ForceSQL1CAREWHENUSED");
        }

		protected override IMetadata Meta
		{
			get { return CustomerServiceTicketWorkedMetadata.Meta(); }
		}

		public int GetRecordCount()
		{
            System.DateTime start = System.DateTime.UtcNow;
			// CountAll makes ExecuteScalar return a count, and it is reset afterwards so the query
			// can still load rows. If ExecuteScalar throws, the flag stays set.
			this.es.CountAll = true;
            int count = (int)this.ExecuteScalar();
			this.es.CountAll = false;
            System.DateTime end = System.DateTime.UtcNow;
            CustomerServiceTicketWorked.LogDatabasePerformance(start, end, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);
            return count;
        }

		#region esQueryItem Members

		/// <summary>
		/// Each access returns a new esQueryItem with the column name and type. For example,
		/// query.Where(query.IdCustomerServiceTicket == 7) filters on that column.
		/// </summary>
		public esQueryItem IdCustomerServiceTicketWorked
		{
			get { return new esQueryItem(this, "IdCustomerServiceTicketWorked", esSystemType.Int64); }
		}

		public esQueryItem IdCustomerServiceTicket
		{
			get { return new esQueryItem(this, "IdCustomerServiceTicket", esSystemType.Int64); }
		}

		public esQueryItem CustomerServiceTicketWorkedIdUser
		{
			get { return new esQueryItem(this, "CustomerServiceTicketWorkedIdUser", esSystemType.Int64); }
		}

		public esQueryItem CustomerServiceTicketWorkedDate
		{
			get { return new esQueryItem(this, "CustomerServiceTicketWorkedDate", esSystemType.DateTime); }
		}

		public esQueryItem CustomerServiceTicketWorkedMinutes
		{
			get { return new esQueryItem(this, "CustomerServiceTicketWorkedMinutes", esSystemType.Decimal); }
		}

		#endregion
	}
}
