using System;
using System.Data.Common;
using BusinessObjects;

using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
    /// <summary>
    /// Encapsulates the 'PopupAlertRules' table
    /// </summary>

    [Serializable]
    public abstract class esPopupAlertRulesQuery : esDynamicQuery
    {
		#region Load Methods
		internal int forceDatabaseGroup = 0;

		/// <summary>
		/// Default Connection is to SQL1 Read Only, this method forces read write database.
		/// </summary>
		public void ReadWriteDb()
		{
			// The read-write name is built from the current forceDatabaseGroup, so this must
			// follow any ForceDataBaseGroup call.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "PopupAlertRules", "ReadWriteDb");
		}

		/// <summary>
		/// Default Connection is to SQL1 Read Only, this method forces the read only connection.
		/// </summary>
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "PopupAlertRules", "ReadOnlyForceDb");
		}

		/// <summary>
		/// Forces the query to use the provided database group with the read write connection.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// Setting the group also switches to the read-write connection, undoing any earlier
			// ReadOnlyForceDb.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "PopupAlertRules", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Forces the read only connection of database group 0; use with care.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			// The group is always 0 here and forceDatabaseGroup is left unchanged.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "PopupAlertRules", "ForceSQL1CAREWHENUSED");
		}

		/// <summary>
		/// The default parameterless constructor explicitly forces the use of SQL1 Read Only.
		/// You can force the read write database using the ReadWriteDb() method.
		/// You can force a database group using the ForceDataBaseGroup() method.
		/// You can force the read only connection using the ReadOnlyForceDb() method.
		/// </summary>
		public esPopupAlertRulesQuery()
		{
			// forceDatabaseGroup is always 0 at this point, so every new query starts on the
			// read-only connection of group 0.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "PopupAlertRules", "Constructor");
		}
		#endregion

        #region Meta Data
        override protected IMetadata Meta 
        { 
            get { return PopupAlertRulesMetadata.Meta(); } 
        }
		#endregion

        #region Load Methods
                
        /// <summary>
        /// Retrieves the number of records in the database that would be
        /// returned by the Query.
        /// </summary>
        public int GetRecordCount()
        {
            DateTime TimeStart = DateTime.UtcNow;
            // CountAll is reset afterwards so the same query can still load rows; if ExecuteScalar
            // throws, it stays set.
            this.es.CountAll = true;

            // The cast assumes an Int32 scalar; a null result throws.
            int count = (int)ExecuteScalar();
            
            this.es.CountAll = false;
            DateTime TimeEnd = DateTime.UtcNow;
            BusinessObjects.PopupAlertRules.LogDatabasePerformance(TimeStart, TimeEnd, DataAccess.QueryTypes.RecordCount, count,es.LastQuery);
    
            return count; 
        }
        #endregion

        #region Properties Collection

		/// <summary>
		/// Maps to PopupAlertRules.IdPopupAlertRules
		/// </summary> 
		public esQueryItem IdPopupAlertRules
		{
			get { return new esQueryItem(this, PopupAlertRulesMetadata.ColumnNames.IdPopupAlertRules, esSystemType.Int64); }
		}
		
		/// <summary>
		/// Maps to PopupAlertRules.IdClient
		/// </summary> 
		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, PopupAlertRulesMetadata.ColumnNames.IdClient, esSystemType.Int64); }
		}
		
		/// <summary>
		/// Maps to PopupAlertRules.PopupAlertType
		/// </summary> 
		public esQueryItem PopupAlertType
		{
			get { return new esQueryItem(this, PopupAlertRulesMetadata.ColumnNames.PopupAlertType, esSystemType.String); }
		}
		
		/// <summary>
		/// Maps to PopupAlertRules.PopupAlertCreated
		/// </summary> 
		public esQueryItem PopupAlertCreated
		{
			get { return new esQueryItem(this, PopupAlertRulesMetadata.ColumnNames.PopupAlertCreated, esSystemType.DateTime); }
		}
		
		/// <summary>
		/// Maps to PopupAlertRules.PopupAlertCreatedIdUser
		/// </summary> 
		public esQueryItem PopupAlertCreatedIdUser
		{
			get { return new esQueryItem(this, PopupAlertRulesMetadata.ColumnNames.PopupAlertCreatedIdUser, esSystemType.Int64); }
		}
		
		/// <summary>
		/// Maps to PopupAlertRules.PopupAlertStatus
		/// </summary> 
		public esQueryItem PopupAlertStatus
		{
			get { return new esQueryItem(this, PopupAlertRulesMetadata.ColumnNames.PopupAlertStatus, esSystemType.Int32); }
		}
		
		/// <summary>
		/// Maps to PopupAlertRules.PopupAlertTitle
		/// </summary> 
		public esQueryItem PopupAlertTitle
		{
			get { return new esQueryItem(this, PopupAlertRulesMetadata.ColumnNames.PopupAlertTitle, esSystemType.String); }
		}
		
		/// <summary>
		/// Maps to PopupAlertRules.PopupAlertNote
		/// </summary> 
		public esQueryItem PopupAlertNote
		{
			get { return new esQueryItem(this, PopupAlertRulesMetadata.ColumnNames.PopupAlertNote, esSystemType.String); }
		}
		
		/// <summary>
		/// Maps to PopupAlertRules.PopupAlertLogic
		/// </summary> 
		public esQueryItem PopupAlertLogic
		{
			get { return new esQueryItem(this, PopupAlertRulesMetadata.ColumnNames.PopupAlertLogic, esSystemType.String); }
		}
		
		/// <summary>
		/// Maps to PopupAlertRules.PopupAlertExtraLogic
		/// </summary> 
		public esQueryItem PopupAlertExtraLogic
		{
			get { return new esQueryItem(this, PopupAlertRulesMetadata.ColumnNames.PopupAlertExtraLogic, esSystemType.String); }
		}
		
		#endregion
    }
}
