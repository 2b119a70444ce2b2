/*
 * Builds filter terms and picks connections for queries over EventAction rows. Each column
 * property returns a new esQueryItem bound to this query with that column's name and type. The
 * connection name comes from SessionData.GetSqlConnName, keyed by SQL2RO in the constructor and by
 * other keys in the methods below, and the method called last sets the name.
 */
using System;
using System.Data.SqlClient;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esEventActionQuery : esDynamicQuery
	{
        #region Internal forceDatabaseGroup

        internal int forceDatabaseGroup;

        #endregion

        public esEventActionQuery() {

            // forceDatabaseGroup is zero here, so a new query starts on the read-only key with no
            // group.
            es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL2RO, this.forceDatabaseGroup, "EventAction", "Constructor");
        }
		
		#region Query Connection Methods

        public void ReadWriteDb()
        {
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL2, this.forceDatabaseGroup, "EventAction", "ReadWriteDb");
        }

		/// <summary>
		/// Uses the stored group, so after ForceDataBaseGroup(n) this keeps group n with the
		/// SQL2RO_Force key. Calling ForceDataBaseGroup afterwards switches back to SQL2.
		/// </summary>
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL2RO_Force, this.forceDatabaseGroup, "EventAction", "ReadOnlyForceDb");
		}

        #endregion

        #region ForceDataBaseGroup Methods

        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL2, this.forceDatabaseGroup, "EventAction", "ForceDataBaseGroup");
        }

        #endregion

        #region ForceSQL1CAREWHENUSED Methods

        /// <summary>
        /// Passes group zero but leaves forceDatabaseGroup unchanged, so a later ReadWriteDb still
        /// uses the stored group.
        /// </summary>
        public void ForceSQL1CAREWHENUSED()
        {
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "EventAction", "ForceSQL1CAREWHENUSED");
        }

        #endregion

		#region ITypedList Methods

		protected override IMetadata Meta
		{
			get 
			{
				return EventActionMetadata.Meta();
			}
		}	

		#endregion

        #region RecordCount

        public int GetRecordCount()
        {
            DateTime startTime = DateTime.UtcNow;
            this.es.CountAll = true;

            int count = (int)this.ExecuteScalar();
            // CountAll is cleared so the same query can be loaded normally afterwards.
            this.es.CountAll = false;

            DateTime stopTime = DateTime.UtcNow;

            EventAction.LogDatabasePerformance(startTime, stopTime, QueryTypes.RecordCount, count, this.es.LastQuery);

            return count;
        }

        #endregion

		#region Parameters

		#region IdEventAction

		/// <summary>
		/// Each read builds a new item; nothing is cached.
		/// </summary>
		public esQueryItem IdEventAction
		{
			get { return new esQueryItem(this, EventActionMetadata.ColumnNames.IdEventAction, esSystemType.Int64); }
		}

		#endregion

		#region EventActionIdForeignKey

		public esQueryItem EventActionIdForeignKey
		{
			get { return new esQueryItem(this, EventActionMetadata.ColumnNames.EventActionIdForeignKey, esSystemType.Int64); }
		}

		#endregion

		#region EventActionType

		public esQueryItem EventActionType
		{
			get { return new esQueryItem(this, EventActionMetadata.ColumnNames.EventActionType, esSystemType.String); }
		}

		#endregion

		#region EventActionDateTime

		public esQueryItem EventActionDateTime
		{
			get { return new esQueryItem(this, EventActionMetadata.ColumnNames.EventActionDateTime, esSystemType.DateTime); }
		}

		#endregion

		#region EventActionNotes

		public esQueryItem EventActionNotes
		{
			get { return new esQueryItem(this, EventActionMetadata.ColumnNames.EventActionNotes, esSystemType.String); }
		}

		#endregion

		#region EventActionForeignTable

		public esQueryItem EventActionForeignTable
		{
			get { return new esQueryItem(this, EventActionMetadata.ColumnNames.EventActionForeignTable, esSystemType.String); }
		}

		#endregion

		#endregion
	}
}
