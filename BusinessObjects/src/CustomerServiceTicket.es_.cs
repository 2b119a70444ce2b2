using System;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using BusinessObjects;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// The class is serializable and forceDatabaseGroup is not excluded, so a forced group travels
	/// with a serialized query. The connection name set on es2 is handled by the base class.
	/// </summary>
	[System.Serializable()]
	public abstract class esCustomerServiceTicketQuery : esDynamicQuery
	{
		/// <summary>
		/// This holds 0 until ForceDataBaseGroup is called, and only that method changes it.
		/// ReadWriteDb and ReadOnlyForceDb read it when they run, so its value at that moment
		/// decides their group. ForceSQL1CAREWHENUSED ignores it and leaves it unchanged.
		/// </summary>
		internal int forceDatabaseGroup;
		
		///
		/// esCustomerServiceTicketQuery Constructor
		/// 
		public esCustomerServiceTicketQuery()
		{
		    // The field forceDatabaseGroup has not been assigned yet when this runs, so it is
		    // always 0 here. Every new query therefore starts on the SQL1RO connection with no
		    // forced group, and remains there until one of the methods below reassigns the
		    // connection name.
		    this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, this.forceDatabaseGroup, "CustomerServiceTicket", "Constructor");
		}

		///
        /// Make sure we use the SQL1 connection
        ///
        public void ReadWriteDb()
        {
            // The group passed is whatever ForceDataBaseGroup last stored, or 0 if it was never
            // called. Calling this before ForceDataBaseGroup resolves the name with the old group,
            // and ForceDataBaseGroup then re-resolves it against SQL1 anyway.
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "CustomerServiceTicket", "ReadWriteDb");
        }

        ///
        /// Make sure we use the SQL1RO_Force connection
        ///
        public void ReadOnlyForceDb()
        {
            // Like ReadWriteDb, this picks up the group currently stored in forceDatabaseGroup, so
            // the order of calls relative to ForceDataBaseGroup matters.
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, this.forceDatabaseGroup, "CustomerServiceTicket", "ReadOnlyForceDb");
        }

        ///
        /// Force selection of databaseUsed enum
        ///
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            // The field is stored before the connection name is built, because the lookup on the
            // next line reads it. Swapping the two lines would resolve the name with the previous
            // group.
            this.forceDatabaseGroup = databaseGroupEnumVal;
            // Forcing a group also switches the query to the read-write SQL1 connection. Call
            // ForceDataBaseGroup first if the query should end on SQL1RO_Force. ReadOnlyForceDb
            // called afterwards keeps the new group. Calling ForceDataBaseGroup after
            // ReadOnlyForceDb silently moves the query back to SQL1.
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "CustomerServiceTicket", "ForceDataBaseGroup");
        }

        /// <summary>
        /// Force selection of the SQL1RO_Force connection, ignoring the forced database group.
        /// </summary>
        public void ForceSQL1CAREWHENUSED()
        {
            // The literal 0 overrides any forced group for this lookup only. The stored
            // forceDatabaseGroup is not cleared, so a later ReadWriteDb or ReadOnlyForceDb call
            // uses the forced group again.
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "CustomerServiceTicket", "ForceSQL1CAREWHENUSED");
        }
		
		///
        /// 
        /// Returns the Meta in object format.
        /// 
        protected override IMetadata Meta
		{
			get
			{
                // Every column property below resolves its name through this metadata. A column
                // renamed in the metadata changes the SQL these properties generate.
                return CustomerServiceTicketMetadata.Meta();
			}
		}


        ///
        /// 
        /// Gets the record count for the current query object
        /// 
        public int GetRecordCount()
		{
			// Both timestamps use UtcNow, so a daylight-saving change during the query cannot skew
			// the measured duration.
			DateTime dt1 = DateTime.UtcNow;
			// CountAll makes ExecuteScalar return the number of matching rows instead of row data.
			// The current where clauses still apply, so the count reflects the filters built so
			// far.
			this.es.CountAll = true;
			// The scalar result is cast directly to int, so the count has to come back as a value
			// that unboxes to Int32.
			int recordCountToReturn = (int)this.ExecuteScalar();
			// The flag is cleared after the count so that a later load through the same query
			// object returns rows again rather than a count.
			this.es.CountAll = false;
			DateTime dt2 = DateTime.UtcNow;

			// Logging runs only after the scalar call returns. LastQuery is read at this point so
			// that the log records the SQL of the count that was just executed. The returned count
			// is also written to the log as the row figure.
			CustomerServiceTicket.LogDatabasePerformance(dt1, dt2, QueryTypes.RecordCount, recordCountToReturn, this.es.LastQuery);
			return recordCountToReturn;
		}

	
		/// <summary>
		/// Maps to CustomerServiceTicket.IdCustomerServiceTicket
		/// </summary>
		/// <value>Always Nullable<Int64>, for assignments and comparisons you will need ex. CustomerServiceTicketQuery.IdCustomerServiceTicket.Value</value>
		public esQueryItem IdCustomerServiceTicket
		{
			get
			{
				// Each access builds a new esQueryItem bound to this query. Two reads of the same
				// property therefore give separate items that refer to the same column. The
				// esSystemType passed here decides how comparison values are typed when the SQL
				// parameters are built.
				return new esQueryItem(this, CustomerServiceTicketMetadata.ColumnNames.IdCustomerServiceTicket, esSystemType.Int64);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicket.IdClient
		/// </summary>
		/// <value>Always Nullable<Int64>, for assignments and comparisons you will need ex. CustomerServiceTicketQuery.IdClient.Value</value>
		public esQueryItem IdClient
		{
			get
			{
				return new esQueryItem(this, CustomerServiceTicketMetadata.ColumnNames.IdClient, esSystemType.Int64);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicket.CustomerServiceTicketCreatedDate
		/// </summary>
		public esQueryItem CustomerServiceTicketCreatedDate
		{
			get
			{
				// This column is typed as DateTime, so comparison values should be DateTime
				// instances rather than formatted strings.
				return new esQueryItem(this, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketCreatedDate, esSystemType.DateTime);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicket.CustomerServiceTicketCreatedIdUser
		/// </summary>
		/// <value>Always Nullable<Int64>, for assignments and comparisons you will need ex. CustomerServiceTicketQuery.CustomerServiceTicketCreatedIdUser.Value</value>
		public esQueryItem CustomerServiceTicketCreatedIdUser
		{
			get
			{
				return new esQueryItem(this, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketCreatedIdUser, esSystemType.Int64);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicket.CustomerServiceTicketStatus
		/// </summary>
		public esQueryItem CustomerServiceTicketStatus
		{
			get
			{
				// The status is compared as Int32. Callers filtering by a status enum need to cast
				// it to int.
				return new esQueryItem(this, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketStatus, esSystemType.Int32);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicket.CustomerIdClient
		/// </summary>
		/// <value>Always Nullable<Int64>, for assignments and comparisons you will need ex. CustomerServiceTicketQuery.CustomerIdClient.Value</value>
		public esQueryItem CustomerIdClient
		{
			get
			{
				return new esQueryItem(this, CustomerServiceTicketMetadata.ColumnNames.CustomerIdClient, esSystemType.Int64);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicket.AgentIdClient
		/// </summary>
		/// <value>Always Nullable<Int64>, for assignments and comparisons you will need ex. CustomerServiceTicketQuery.AgentIdClient.Value</value>
		public esQueryItem AgentIdClient
		{
			get
			{
				return new esQueryItem(this, CustomerServiceTicketMetadata.ColumnNames.AgentIdClient, esSystemType.Int64);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicket.CustomerServiceTicketAssignedIdUser
		/// </summary>
		/// <value>Always Nullable<Int64>, for assignments and comparisons you will need ex. CustomerServiceTicketQuery.CustomerServiceTicketAssignedIdUser.Value</value>
		public esQueryItem CustomerServiceTicketAssignedIdUser
		{
			get
			{
				return new esQueryItem(this, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketAssignedIdUser, esSystemType.Int64);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicket.CustomerServiceTicketExternalFreightReport
		/// </summary>
		/// <value>Always Nullable<Boolean>, for assignments and comparisons you will need ex. CustomerServiceTicketQuery.CustomerServiceTicketExternalFreightReport.Value</value>
		public esQueryItem CustomerServiceTicketExternalFreightReport
		{
			get
			{
				// This is a Boolean column and, per the value note above, it is nullable. A filter
				// for false does not match rows where the value is null.
				return new esQueryItem(this, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketExternalFreightReport, esSystemType.Boolean);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicket.CustomerServiceTicketInitialNotes
		/// </summary>
		public esQueryItem CustomerServiceTicketInitialNotes
		{
			get
			{
				// This string column is passed as a String type, so comparisons such as Like use
				// the text exactly as supplied.
				return new esQueryItem(this, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketInitialNotes, esSystemType.String);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicket.CustomerServiceTicketClosedDate
		/// </summary>
		public esQueryItem CustomerServiceTicketClosedDate
		{
			get
			{
				return new esQueryItem(this, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketClosedDate, esSystemType.DateTime);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicket.CustomerServiceTicketTotalWorkingTimeMinutes
		/// </summary>
		/// <value>Always Nullable<Double>, for assignments and comparisons you will need ex. CustomerServiceTicketQuery.CustomerServiceTicketTotalWorkingTimeMinutes.Value</value>
		public esQueryItem CustomerServiceTicketTotalWorkingTimeMinutes
		{
			get
			{
				// This is a Double column. Equality comparisons on computed minute totals can miss
				// rows because of rounding, so range filters are more reliable.
				return new esQueryItem(this, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketTotalWorkingTimeMinutes, esSystemType.Double);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicket.CustomerServiceTicketType
		/// </summary>
		public esQueryItem CustomerServiceTicketType
		{
			get
			{
				return new esQueryItem(this, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketType, esSystemType.Int32);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicket.CustomerServiceTicketFK
		/// </summary>
		/// <value>Always Nullable<Int64>, for assignments and comparisons you will need ex. CustomerServiceTicketQuery.CustomerServiceTicketFK.Value</value>
		public esQueryItem CustomerServiceTicketFK
		{
			get
			{
				return new esQueryItem(this, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketFK, esSystemType.Int64);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicket.CustomerServiceTicketTable
		/// </summary>
		public esQueryItem CustomerServiceTicketTable
		{
			get
			{
				// This column is an Int32 value, not a table name string, even though the property
				// is named CustomerServiceTicketTable.
				return new esQueryItem(this, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketTable, esSystemType.Int32);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicket.CustomerServiceTicketHeadportIdZone
		/// </summary>
		/// <value>Always Nullable<Int64>, for assignments and comparisons you will need ex. CustomerServiceTicketQuery.CustomerServiceTicketHeadportIdZone.Value</value>
		public esQueryItem CustomerServiceTicketHeadportIdZone
		{
			get
			{
				return new esQueryItem(this, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketHeadportIdZone, esSystemType.Int64);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicket.IdCustomerServiceTicketCategory
		/// </summary>
		/// <value>Always Nullable<Int64>, for assignments and comparisons you will need ex. CustomerServiceTicketQuery.IdCustomerServiceTicketCategory.Value</value>
		public esQueryItem IdCustomerServiceTicketCategory
		{
			get
			{
				return new esQueryItem(this, CustomerServiceTicketMetadata.ColumnNames.IdCustomerServiceTicketCategory, esSystemType.Int64);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicket.CustomerServiceTicketTimeUntilAssignedMinutes
		/// </summary>
		/// <value>Always Nullable<Double>, for assignments and comparisons you will need ex. CustomerServiceTicketQuery.CustomerServiceTicketTimeUntilAssignedMinutes.Value</value>
		public esQueryItem CustomerServiceTicketTimeUntilAssignedMinutes
		{
			get
			{
				return new esQueryItem(this, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketTimeUntilAssignedMinutes, esSystemType.Double);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicket.CustomerServiceTicketOpenTimeHours
		/// </summary>
		/// <value>Always Nullable<Double>, for assignments and comparisons you will need ex. CustomerServiceTicketQuery.CustomerServiceTicketOpenTimeHours.Value</value>
		public esQueryItem CustomerServiceTicketOpenTimeHours
		{
			get
			{
				return new esQueryItem(this, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketOpenTimeHours, esSystemType.Double);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicket.CustomerServiceTicketAssigeeHeadportIdZone
		/// </summary>
		/// <value>Always Nullable<Int64>, for assignments and comparisons you will need ex. CustomerServiceTicketQuery.CustomerServiceTicketAssigeeHeadportIdZone.Value</value>
		public esQueryItem CustomerServiceTicketAssigeeHeadportIdZone
		{
			get
			{
				// The property name must match the metadata column name exactly as spelled,
				// CustomerServiceTicketAssigeeHeadportIdZone. Renaming one without the other
				// breaks the lookup.
				return new esQueryItem(this, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketAssigeeHeadportIdZone, esSystemType.Int64);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicket.CustomerServiceTicketNumber
		/// </summary>
		public esQueryItem CustomerServiceTicketNumber
		{
			get
			{
				return new esQueryItem(this, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketNumber, esSystemType.String);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicket.CustomerServiceTicketPriority
		/// </summary>
		public esQueryItem CustomerServiceTicketPriority
		{
			get
			{
				return new esQueryItem(this, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketPriority, esSystemType.Int32);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicket.CustomerServiceTicketContactName
		/// </summary>
		public esQueryItem CustomerServiceTicketContactName
		{
			get
			{
				return new esQueryItem(this, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketContactName, esSystemType.String);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicket.CustomerServiceTicketContactEmail
		/// </summary>
		public esQueryItem CustomerServiceTicketContactEmail
		{
			get
			{
				return new esQueryItem(this, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketContactEmail, esSystemType.String);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicket.CustomerServiceTicketContactPhone
		/// </summary>
		public esQueryItem CustomerServiceTicketContactPhone
		{
			get
			{
				return new esQueryItem(this, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketContactPhone, esSystemType.String);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicket.CustomerServiceTicketChatGroup
		/// </summary>
		public esQueryItem CustomerServiceTicketChatGroup
		{
			get
			{
				return new esQueryItem(this, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketChatGroup, esSystemType.String);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicket.CustomerServiceTicketTimeUntilInitialResponseMinutes
		/// </summary>
		/// <value>Always Nullable<Double>, for assignments and comparisons you will need ex. CustomerServiceTicketQuery.CustomerServiceTicketTimeUntilInitialResponseMinutes.Value</value>
		public esQueryItem CustomerServiceTicketTimeUntilInitialResponseMinutes
		{
			get
			{
				return new esQueryItem(this, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketTimeUntilInitialResponseMinutes, esSystemType.Double);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicket.CustomerServiceTicketTimeOnHoldHours
		/// </summary>
		/// <value>Always Nullable<Double>, for assignments and comparisons you will need ex. CustomerServiceTicketQuery.CustomerServiceTicketTimeOnHoldHours.Value</value>
		public esQueryItem CustomerServiceTicketTimeOnHoldHours
		{
			get
			{
				return new esQueryItem(this, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketTimeOnHoldHours, esSystemType.Double);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicket.CustomerServiceTicketLastStatusChange
		/// </summary>
		public esQueryItem CustomerServiceTicketLastStatusChange
		{
			get
			{
				return new esQueryItem(this, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketLastStatusChange, esSystemType.DateTime);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicket.CustomerServiceTicketInitialResponseTime
		/// </summary>
		public esQueryItem CustomerServiceTicketInitialResponseTime
		{
			get
			{
				return new esQueryItem(this, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketInitialResponseTime, esSystemType.DateTime);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicket.CustomerServiceTicketAssignedTime
		/// </summary>
		public esQueryItem CustomerServiceTicketAssignedTime
		{
			get
			{
				return new esQueryItem(this, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketAssignedTime, esSystemType.DateTime);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicket.CustomerServiceTicketClosedByIdUser
		/// </summary>
		/// <value>Always Nullable<Int64>, for assignments and comparisons you will need ex. CustomerServiceTicketQuery.CustomerServiceTicketClosedByIdUser.Value</value>
		public esQueryItem CustomerServiceTicketClosedByIdUser
		{
			get
			{
				return new esQueryItem(this, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketClosedByIdUser, esSystemType.Int64);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicket.CustomerServiceTicketSkipAssignment
		/// </summary>
		/// <value>Always Nullable<Boolean>, for assignments and comparisons you will need ex. CustomerServiceTicketQuery.CustomerServiceTicketSkipAssignment.Value</value>
		public esQueryItem CustomerServiceTicketSkipAssignment
		{
			get
			{
				// This is a nullable Boolean like the other flag columns, so null rows need their
				// own IsNull filter.
				return new esQueryItem(this, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketSkipAssignment, esSystemType.Boolean);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicket.CustomerServiceTicketLastOnHoldStartTime
		/// </summary>
		public esQueryItem CustomerServiceTicketLastOnHoldStartTime
		{
			get
			{
				return new esQueryItem(this, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketLastOnHoldStartTime, esSystemType.DateTime);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicket.CustomerServiceTicketLastOnHoldEndTime
		/// </summary>
		public esQueryItem CustomerServiceTicketLastOnHoldEndTime
		{
			get
			{
				return new esQueryItem(this, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketLastOnHoldEndTime, esSystemType.DateTime);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicket.CustomerServiceTicketPreOnHoldHours
		/// </summary>
		/// <value>Always Nullable<Double>, for assignments and comparisons you will need ex. CustomerServiceTicketQuery.CustomerServiceTicketPreOnHoldHours.Value</value>
		public esQueryItem CustomerServiceTicketPreOnHoldHours
		{
			get
			{
				return new esQueryItem(this, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketPreOnHoldHours, esSystemType.Double);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicket.CustomerServiceTicketEmailSubject
		/// </summary>
		public esQueryItem CustomerServiceTicketEmailSubject
		{
			get
			{
				return new esQueryItem(this, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketEmailSubject, esSystemType.String);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicket.CustomerServiceTicketIdImportRule
		/// </summary>
		/// <value>Always Nullable<Int64>, for assignments and comparisons you will need ex. CustomerServiceTicketQuery.CustomerServiceTicketIdImportRule.Value</value>
		public esQueryItem CustomerServiceTicketIdImportRule
		{
			get
			{
				return new esQueryItem(this, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketIdImportRule, esSystemType.Int64);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicket.CustomerServiceTicketContactCcEmailList
		/// </summary>
		public esQueryItem CustomerServiceTicketContactCcEmailList
		{
			get
			{
				// The whole list is stored in a single string column, so filtering for one address
				// needs a Like comparison rather than equality.
				return new esQueryItem(this, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketContactCcEmailList, esSystemType.String);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicket.CustomerServiceTicketAssignedUserSeen
		/// </summary>
		/// <value>Always Nullable<Boolean>, for assignments and comparisons you will need ex. CustomerServiceTicketQuery.CustomerServiceTicketAssignedUserSeen.Value</value>
		public esQueryItem CustomerServiceTicketAssignedUserSeen
		{
			get
			{
				// A filter for true or false here leaves out rows whose value is null.
				return new esQueryItem(this, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketAssignedUserSeen, esSystemType.Boolean);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicket.CustomerServiceTicketBiCrc
		/// </summary>
		public esQueryItem CustomerServiceTicketBiCrc
		{
			get
			{
				return new esQueryItem(this, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketBiCrc, esSystemType.String);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicket.CustomerServiceTicketWaitingResponse
		/// </summary>
		/// <value>Always Nullable<Boolean>, for assignments and comparisons you will need ex. CustomerServiceTicketQuery.CustomerServiceTicketWaitingResponse.Value</value>
		public esQueryItem CustomerServiceTicketWaitingResponse
		{
			get
			{
				// This nullable flag needs an explicit IsNull condition to include rows that have
				// no value.
				return new esQueryItem(this, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketWaitingResponse, esSystemType.Boolean);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicket.IdFormCompleted
		/// </summary>
		/// <value>Always Nullable<Int64>, for assignments and comparisons you will need ex. CustomerServiceTicketQuery.IdFormCompleted.Value</value>
		public esQueryItem IdFormCompleted
		{
			get
			{
				return new esQueryItem(this, CustomerServiceTicketMetadata.ColumnNames.IdFormCompleted, esSystemType.Int64);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicket.CustomerServiceTicketLastForcedStatusChange
		/// </summary>
		public esQueryItem CustomerServiceTicketLastForcedStatusChange
		{
			get
			{
				// This DateTime column is separate from CustomerServiceTicketLastStatusChange, so
				// a filter on one does not apply to the other.
				return new esQueryItem(this, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketLastForcedStatusChange, esSystemType.DateTime);
			}
		}
	}
	
}
