/*
 * Base dynamic query for the export rows of customer service ticket notes. The constructor
 * resolves a read-only connection name through SessionData, and the switch methods rename the
 * connection to the read-write, forced read-only or grouped target before the query runs. Column
 * properties build typed query items for Where and OrderBy, and GetRecordCount runs the query as a
 * count and logs its timing.
 */
namespace BusinessObjects
{
	using System;

    using EntitySpaces.Interfaces;
    using EntitySpaces.DynamicQuery;
	using DataAccess;

	[Serializable]
	abstract public class esExportCustomerServiceTicketNotesQuery : EntitySpaces.Interfaces.esDynamicQuery
	{
		#region Constructor

		/// <summary>
		/// The collection's Load reads this value, adopts it as its own group and passes it to the
		/// loaded entities when it is above zero.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		public esExportCustomerServiceTicketNotesQuery() : base()
		{
			// forceDatabaseGroup is still 0 here, because its initializer runs before the
			// constructor body.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, forceDatabaseGroup, "ExportCustomerServiceTicketNotes", "Constructor");
		}

        public void ReadWriteDb()
        {
            // ForceDataBaseGroup sets the same SQL1 name for its group, so calling both gives the
            // same name in either order.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ExportCustomerServiceTicketNotes", "ReadWriteDb");
        }

        public void ReadOnlyForceDb()
        {
            // Keeps the current group; ForceSQL1CAREWHENUSED differs only in always passing group
            // 0.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup, "ExportCustomerServiceTicketNotes", "ReadOnlyForceDb");
        }

        /// <summary>
        /// USED WHEN YOU HAVE A CORE FUNCTION WITH A WHERE CLAUSE THAT CANNOT BE SENT TO READ ONLY DB.
        /// YOU MUST SET THE DATABASE IN THE FUNCTION AND SEND HERE.
        /// </summary>
        /// <param name="databaseGroupEnumVal"></param>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// Set before the name lookup, which reads the field.
			this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ExportCustomerServiceTicketNotes", "ForceDataBaseGroup");
		}

        /// <summary>
        /// USED WHEN YOU SIMPLY HAVE A QUERY THAT CARES ABOUT DELAYED UPDATES.  IF THERE IS A WHERE CLAUSE IN THE RESULT
        /// SET, THEN YOU NEED TO USE METHOD ForceDataBaseGroup ABOVE.
        /// </summary>
        public void ForceSQL1CAREWHENUSED()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "ExportCustomerServiceTicketNotes", "ForceSQL1CAREWHENUSED");
        }


		#endregion

		#region Query Logic
		protected override IMetadata Meta
		{
			get { return ExportCustomerServiceTicketNotesMetadata.Meta(); }
		}

		public Int32 GetRecordCount()
		{
			DateTime dtStart = DateTime.UtcNow;
			// CountAll turns the scalar into a row count over the Where clauses already on this
			// query.
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			// Reset so the same query can load rows afterwards. If ExecuteScalar throws, this line
			// is skipped and CountAll stays true.
			this.es.CountAll = false;
			DateTime dtEnd = DateTime.UtcNow;
			BusinessObjects.ExportCustomerServiceTicketNotes.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, count, this.es.LastQuery);
			return count;
		}

		#endregion

		#region Query Properties

		/// <summary>
		/// Each property builds a new query item bound to this query, with the column name and its
		/// EntitySpaces type (Int64, Boolean, DateTime or String). These items serve as the
		/// operands of Where and OrderBy, as in the collection's load methods.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem IdExportCustomerServiceTicketNotes
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, ExportCustomerServiceTicketNotesMetadata.ColumnNames.IdExportCustomerServiceTicketNotes, EntitySpaces.DynamicQuery.esSystemType.Int64); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem IdCustomerServiceTicketNotes
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, ExportCustomerServiceTicketNotesMetadata.ColumnNames.IdCustomerServiceTicketNotes, EntitySpaces.DynamicQuery.esSystemType.Int64); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem IdExportRule
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, ExportCustomerServiceTicketNotesMetadata.ColumnNames.IdExportRule, EntitySpaces.DynamicQuery.esSystemType.Int64); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem ExportCustomerServiceTicketNotesCompleted
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, ExportCustomerServiceTicketNotesMetadata.ColumnNames.ExportCustomerServiceTicketNotesCompleted, EntitySpaces.DynamicQuery.esSystemType.Boolean); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem ExportCustomerServiceTicketNotesCreatedDate
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, ExportCustomerServiceTicketNotesMetadata.ColumnNames.ExportCustomerServiceTicketNotesCreatedDate, EntitySpaces.DynamicQuery.esSystemType.DateTime); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem ExportCustomerServiceTicketNotesSuccessDate
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, ExportCustomerServiceTicketNotesMetadata.ColumnNames.ExportCustomerServiceTicketNotesSuccessDate, EntitySpaces.DynamicQuery.esSystemType.DateTime); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem ExportCustomerServiceTicketNotesCancelledReason
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, ExportCustomerServiceTicketNotesMetadata.ColumnNames.ExportCustomerServiceTicketNotesCancelledReason, EntitySpaces.DynamicQuery.esSystemType.String); }
		}

		#endregion
	}
}
