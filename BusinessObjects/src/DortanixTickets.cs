/*
 * Extends the generated ticket entity with cloning, lazily loaded Client and User parents, change
 * logging and a save that also copies the row to other database groups. Save reads RowState first
 * to build replica rows, then saves this row, sends the collected change entries in one ProcessLog
 * call, logs timing, and only then saves each replica. Replicas carry lookForOtherTablesToSave
 * false, so their own Save writes them plainly. The parent properties register parents with
 * SetPreSave, and ApplyPreSaveKeys copies their keys into IdClient and IdUser. The static Delete
 * methods remove a row by key without loading it first.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// The attributes let the entity serialize as XML under the name DortanixTickets and show its
	/// column data in the debugger through the Debug property.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("DortanixTickets")]
	public class DortanixTickets : esDortanixTickets
	{
		/// <summary>
		/// Decides which path Save takes. Rows saved by callers keep true, so their save
		/// replicates, logs changes and logs timing. Replica copies built inside Save set it to
		/// false, so their save calls base.Save and stops there.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public DortanixTickets()
		{

		}

		/// <summary>
		/// Passes the base debugger view through; RootHidden makes the debugger list its entries
		/// directly instead of under a Debug node.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}



		/// <summary>
		/// Returns this subclass, so entities the framework creates through CreateInstance carry
		/// the Save override and the other members here.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new DortanixTickets();
		}

        /// <summary>
        /// Builds a new T and copies the value of each current column into it, except columns whose
        /// names start with id. The result has no key set. Save uses it to start replica rows.
        /// </summary>
        public override T Clone<T>() 
        {
			T entity = new T();

			foreach (String s in base.GetCurrentListOfColumns())
			{
				// Every column whose name starts with "id", in any case, is skipped. That covers
				// IdDortanixTickets, IdClient, IdUser and ParentIdDortanixTickets, so a clone
				// carries no key or links.
				if (!s.ToLower().StartsWith("id"))//Don't clone id columns
				{
					// Values are copied as the objects GetColumn returns, with no conversion, so a
					// null column stays null in the copy.
					object obj = GetColumn(s);

					entity.SetColumn(s, obj);
				}
			}

			return entity;
        }

		/// <summary>
		/// Copies the same non-id columns onto an existing entity and leaves that entity's own key
		/// and link columns as they were. Save calls it on each replica, so a row loaded from
		/// another group keeps its key while taking this row's current values.
		/// </summary>
		public void Clone(esEntity entity)
		{			
			foreach (String s in base.GetCurrentListOfColumns())
			{
				if (!s.ToLower().StartsWith("id"))//Don't clone id columns
				{
					object obj = GetColumn(s);

					entity.SetColumn(s, obj);
				}
			}
		}

		#region UpToClientByIdClient - Many To One

		/// <summary>
		/// Excluded from XML serialization, so writing a ticket does not read this property or load
		/// its Client.
		/// </summary>
		[XmlIgnore]
		public Client UpToClientByIdClient
		{
			get
			{
				// With lazy loading off, the getter returns null even when a Client was assigned
				// through the setter; callers must then read IdClient instead.
				if(es.IsLazyLoadDisabled) return null;

				// Loads at most once, because the fetched Client is cached in the field. A ticket
				// whose IdClient is null returns null without querying.
				if(this._UpToClientByIdClient == null && IdClient != null)
				{
					this._UpToClientByIdClient = new Client();
					// Points the Client at the connection chosen for this ticket's forced database
					// group, so the parent is read from the same group as the ticket.
					this._UpToClientByIdClient.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DortanixTickets", "CollLoad");
					// Registering the Client before loading lets ApplyPreSaveKeys copy its
					// IdClient back into this ticket on the next save.
					this.SetPreSave("UpToClientByIdClient", this._UpToClientByIdClient);
					this._UpToClientByIdClient.Query.Where(this._UpToClientByIdClient.Query.IdClient == this.IdClient);
                    // The query holds its own connection name, so it is set to the same value and
                    // the Load runs on the ticket's group.
                    this._UpToClientByIdClient.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DortanixTickets", "CollLoad");
					// The Client is cached and returned whether or not this Load finds a row, so a
					// missing parent yields a Client object rather than null.
					this._UpToClientByIdClient.Query.Load();
				}

				return this._UpToClientByIdClient;
			}
			
			set
			{
				// The old registration is removed first, so the ticket never holds two pre-save
				// entries under this name.
				this.RemovePreSave("UpToClientByIdClient");
				
				if(value == null)
				{
					// Null detaches the parent: IdClient is cleared and the cache is emptied, so
					// the next get returns null.
					this.IdClient = null;
					this._UpToClientByIdClient = null;
				}
				else
				{
					// The key is copied now and again in ApplyPreSaveKeys, which picks up a key
					// the Client receives only when it is saved.
					this.IdClient = value.IdClient;
					this._UpToClientByIdClient = value;
					this.SetPreSave("UpToClientByIdClient", this._UpToClientByIdClient);
				}
				
			}
		}
		#endregion
		

		#region UpToUserByIdUser - Many To One

		[XmlIgnore]
		public User UpToUserByIdUser
		{
			get
			{
				// Works like the Client getter, for IdUser and User: this returns null whenever
				// lazy loading is off.
				if(es.IsLazyLoadDisabled) return null;

				// The User is loaded once and cached; a null IdUser returns null without querying.
				if(this._UpToUserByIdUser == null && IdUser != null)
				{
					this._UpToUserByIdUser = new User();
					this._UpToUserByIdUser.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DortanixTickets", "CollLoad");
					// Registered so that ApplyPreSaveKeys copies this User's IdUser into the
					// ticket when it is saved.
					this.SetPreSave("UpToUserByIdUser", this._UpToUserByIdUser);
					this._UpToUserByIdUser.Query.Where(this._UpToUserByIdUser.Query.IdUser == this.IdUser);
                    this._UpToUserByIdUser.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DortanixTickets", "CollLoad");
					this._UpToUserByIdUser.Query.Load();
				}

				return this._UpToUserByIdUser;
			}
			
			set
			{
				// Removing the old entry first keeps a single registration when the User is
				// replaced or cleared.
				this.RemovePreSave("UpToUserByIdUser");
				
				if(value == null)
				{
					this.IdUser = null;
					this._UpToUserByIdUser = null;
				}
				else
				{
					// IdUser is set now and refreshed from the User at save time, in case the User
					// gets its key only when it is saved.
					this.IdUser = value.IdUser;
					this._UpToUserByIdUser = value;
					this.SetPreSave("UpToUserByIdUser", this._UpToUserByIdUser);
				}
				
			}
		}
		#endregion
		

		/// <summary>
		/// Copies keys from the cached parents into IdClient and IdUser. For a deleted ticket
		/// nothing is changed, so the delete keeps the keys the row already has.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			if(!this.es.IsDeleted && this._UpToClientByIdClient != null)
			{
				this.IdClient = this._UpToClientByIdClient.IdClient;
			}

			if(!this.es.IsDeleted && this._UpToUserByIdUser != null)
			{
				this.IdUser = this._UpToUserByIdUser.IdUser;
			}
		}
		

		/// <summary>
		/// Saving sets the connection for this entity's database group and then, unless
		/// lookForOtherTablesToSave is false, builds copies of this row for every other group
		/// returned for "DortanixTickets". The copies are saved only after this row and its change
		/// logs have been saved. Each copy has lookForOtherTablesToSave set to false, so saving it
		/// goes straight to base.Save and never replicates again.
		/// </summary>
		public override void Save() {
            // The connection is chosen on every save from this entity's forced database group, so
            // changing the group between saves sends the row elsewhere.
            es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DortanixTickets", "Save");
            // Captured before any save, so the final loop knows whether this row was inserted and
            // its replicas need the new key.
            bool set_IsAutoIncrement = RowState == esDataRowState.Added;

            // Replicas are only gathered here and saved after this row, so an inserted row's
            // generated key exists before they are written.
            List<DortanixTickets> onsaveReplicationRows = new List<DortanixTickets>();

            if (lookForOtherTablesToSave)
            {
                // Lists the other groups this table is copied to from the current group. An empty
                // list means no replicas, but this row still goes through logging below.
                List<int> databaseGroupToReplicateTables = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("DortanixTickets", forceDatabaseGroup);
                // Only Modified and Added rows produce replicas. A deleted row, such as the one
                // Delete builds, adds none.
                foreach (int databaseGroup in databaseGroupToReplicateTables)
                {
                    // A modified row may already exist in the target group, so its copy there is
                    // loaded by key and updated rather than inserted.
                    if (RowState == esDataRowState.Modified)
                    {
                        DortanixTickets tmpDortanixTickets = new DortanixTickets();
                        tmpDortanixTickets.ForceDataBaseGroup(databaseGroup);
                        // If that group has no row with this key, a group other than 0 gets an
                        // inserted copy with the same key. For group 0, the entity from the failed
                        // lookup is kept and still receives the values below.
                        if (!tmpDortanixTickets.LoadByPrimaryKey(IdDortanixTickets))
                        {
                            if (databaseGroup != 0)
                            {
                                // Add a flag to save it
                                tmpDortanixTickets = this.Clone<DortanixTickets>();
                                tmpDortanixTickets.IdDortanixTickets = IdDortanixTickets;
                                // Auto-increment is switched off on the copy so the insert writes
                                // the given key instead of generating a new one.
                                tmpDortanixTickets.Meta.Columns.FindByColumnName("IdDortanixTickets").IsAutoIncrement = false;
                                tmpDortanixTickets.ForceDataBaseGroup(databaseGroup);
                                // Marked Added so that saving the replica inserts it rather than
                                // updating it.
                                tmpDortanixTickets.RowState = esDataRowState.Added;
                            }
                        }

                        tmpDortanixTickets.lookForOtherTablesToSave = false; // don't let it look for other tables
                        // Copies this row's current non-id values onto the replica, whether it was
                        // loaded or cloned, so it matches the edit while keeping its own key.
                        Clone(tmpDortanixTickets);
                        onsaveReplicationRows.Add(tmpDortanixTickets);
                    }
                    else if (RowState == esDataRowState.Added)
                    {
                        // A new row has no key yet, so its copy is cloned without one and gets the
                        // key only in the final loop, after this row is inserted.
                        DortanixTickets tmpDortanixTickets = this.Clone<DortanixTickets>();
                        tmpDortanixTickets.ForceDataBaseGroup(databaseGroup);
                        tmpDortanixTickets.lookForOtherTablesToSave = false; // don't let it look for other tables
                        onsaveReplicationRows.Add(tmpDortanixTickets);
                    }
                }
            }
            else
            {
                // This is the replica path. The row is saved as it is, with no change logging,
                // search text or timing, and nothing more is replicated.
                base.Save();
                return;
            }

            // Log the date before we save any changes
            DateTime now = DateTime.UtcNow;

            // Entries are gathered before base.Save by comparing each column's original value with
            // its current one.
            List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();
            LogChanges(changeLogsList);
            
            SetSearchText();
            // This row is written first; if it throws, no log is processed and no replica is
            // saved.
            base.Save();

            // All entries from this save go to ProcessLog in one call, and no call is made when
            // nothing was logged.
            if (changeLogsList.Count > 0)
            {
                // Saved All Changes At Once
                DataAccess.DataLog.ProcessLog(changeLogsList);
            }

            // Get Ending DateTime stamp
            DateTime endTime = DateTime.UtcNow;

            // Log Query Performance
            LogDatabasePerformance(now, endTime, DataAccess.QueryTypes.Save, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);

            foreach (DortanixTickets tClass in onsaveReplicationRows)
            {
                // For example, a new ticket inserted here as id 42 hands 42 to each replica, with
                // auto-increment off so the other group stores the same key. Modified rows skip
                // this step and keep the keys set earlier.
                if (set_IsAutoIncrement)
                {
                    tClass.IdDortanixTickets = this.IdDortanixTickets;
                    tClass.Meta.Columns.FindByColumnName("IdDortanixTickets").IsAutoIncrement = false;
                }
                tClass.Save();
            }
        }
		
		#region SearchText

		internal void SetSearchText()
		{
            if (this.RowState == esDataRowState.Added || this.RowState == esDataRowState.Modified)
            {
                string strDortanixTicketComment = string.Empty;
            }
		}
		#endregion

        /// <summary>
        /// Maps a column name to the CLR type name of its values. The names match the datatypeName
        /// strings LogChanges records.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case DortanixTicketsMetadata.ColumnNames.IdDortanixTickets:
                    return "System.Int64";

                case DortanixTicketsMetadata.ColumnNames.IdClient:
                    return "System.Int64";

                case DortanixTicketsMetadata.ColumnNames.IdUser:
                    return "System.Int64";

                case DortanixTicketsMetadata.ColumnNames.ParentIdDortanixTickets:
                    return "System.Int64";

                case DortanixTicketsMetadata.ColumnNames.DortanixTicketCreatedDate:
                    return "System.DateTime";

                case DortanixTicketsMetadata.ColumnNames.DortanixTicketStatus:
                    return "System.Int32";

                case DortanixTicketsMetadata.ColumnNames.DortanixTicketSystemStatus:
                    return "System.Int32";

                case DortanixTicketsMetadata.ColumnNames.DortanixTicketComment:
                    return "System.String";

                case DortanixTicketsMetadata.ColumnNames.DortanixTicketEmailAddress:
                    return "System.String";

                case DortanixTicketsMetadata.ColumnNames.DortanixTicketCcEmailAddressList:
                    return "System.String";

                case DortanixTicketsMetadata.ColumnNames.DortanixTicketSubject:
                    return "System.String";

                case DortanixTicketsMetadata.ColumnNames.DortanixTicketPriority:
                    return "System.Int32";

                case DortanixTicketsMetadata.ColumnNames.DortanixTicketAcknowledged:
                    return "System.Boolean";

                case DortanixTicketsMetadata.ColumnNames.DortanixTicketAssignedIdUser:
                    return "System.Int64";

            }

            // Any name not listed, including one that differs only in case, gives an empty string
            // rather than an error.
            return "";
        }

        /// <summary>
        /// Used in Save To log what fields were added and subsequently saved.
        /// </summary>
        /// <param name="changeLogsList"></param>
        internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
        {
            // Only modified rows are logged; added, deleted and unchanged rows add no entries.
            // Each block below compares one column's original and current values by their string
            // forms and appends one entry when they differ.
            if (RowState == esDataRowState.Modified)
            {
                object orgValue = null;
                object newValue = null;
                string datatypeName = string.Empty;
                string datatypeExtraInfo = string.Empty;

                #region IdClient

                 orgValue = GetOriginalColumnValue(DortanixTicketsMetadata.ColumnNames.IdClient);
                 newValue = str.IdClient;
                datatypeName =  "System.Int64";
                datatypeExtraInfo = string.Empty;

                // For example, IdClient changing from 5 to 7 compares "5" with "7" and adds an
                // entry with those strings. A change from or to null adds nothing, because both
                // values must be non-null.
                if(orgValue != null && newValue != null && Convert.ToString(orgValue) != Convert.ToString(newValue))
                {
                    var oldValue = Convert.ToString(orgValue);
                    var currentValue = Convert.ToString(newValue);
                    var hiddenDataChange = false;
                    var enumName = "";
                    var lookupRefFormula = "";
                    var lookupForeignKeyFormula = "";
                    var columnName = DortanixTicketsMetadata.ColumnNames.IdClient;
                    var overrideColumnName = "";
                    
                    AddChangeLog(oldValue, currentValue, columnName, overrideColumnName, datatypeName, datatypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, datatypeExtraInfo, changeLogsList, hiddenDataChange);
                }
                #endregion

                #region IdUser

                 orgValue = GetOriginalColumnValue(DortanixTicketsMetadata.ColumnNames.IdUser);
                 newValue = str.IdUser;
                datatypeName =  "System.Int64";
                datatypeExtraInfo = string.Empty;

                if(orgValue != null && newValue != null && Convert.ToString(orgValue) != Convert.ToString(newValue))
                {
                    var oldValue = Convert.ToString(orgValue);
                    var currentValue = Convert.ToString(newValue);
                    var hiddenDataChange = false;
                    var enumName = "";
                    var lookupRefFormula = "";
                    var lookupForeignKeyFormula = "";
                    var columnName = DortanixTicketsMetadata.ColumnNames.IdUser;
                    var overrideColumnName = "";
                    
                    AddChangeLog(oldValue, currentValue, columnName, overrideColumnName, datatypeName, datatypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, datatypeExtraInfo, changeLogsList, hiddenDataChange);
                }
                #endregion

                #region ParentIdDortanixTickets

                 orgValue = GetOriginalColumnValue(DortanixTicketsMetadata.ColumnNames.ParentIdDortanixTickets);
                 newValue = str.ParentIdDortanixTickets;
                datatypeName =  "System.Int64";
                datatypeExtraInfo = string.Empty;

                if(orgValue != null && newValue != null && Convert.ToString(orgValue) != Convert.ToString(newValue))
                {
                    var oldValue = Convert.ToString(orgValue);
                    var currentValue = Convert.ToString(newValue);
                    var hiddenDataChange = false;
                    var enumName = "";
                    var lookupRefFormula = "";
                    var lookupForeignKeyFormula = "";
                    var columnName = DortanixTicketsMetadata.ColumnNames.ParentIdDortanixTickets;
                    var overrideColumnName = "";
                    
                    AddChangeLog(oldValue, currentValue, columnName, overrideColumnName, datatypeName, datatypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, datatypeExtraInfo, changeLogsList, hiddenDataChange);
                }
                #endregion

                #region DortanixTicketCreatedDate

                 orgValue = GetOriginalColumnValue(DortanixTicketsMetadata.ColumnNames.DortanixTicketCreatedDate);
                 newValue = str.DortanixTicketCreatedDate;
                datatypeName =  "System.DateTime";
                datatypeExtraInfo = string.Empty;

                if(orgValue != null && newValue != null && Convert.ToString(orgValue) != Convert.ToString(newValue))
                {
                    var oldValue = Convert.ToString(orgValue);
                    var currentValue = Convert.ToString(newValue);
                    // Once the strings differ, dates are logged as tick counts so that the old and
                    // new values share one format whatever ToString would produce. A one-second
                    // change logs values 10,000,000 apart.
                    if (orgValue is DateTime)
                    { // to ensure formatting is the same dont use .tostring
                        DateTime _oldValue = (DateTime)orgValue;
                        oldValue = _oldValue.Ticks.ToString();
                        // The current ticks come from the DortanixTicketCreatedDate property
                        // rather than from newValue.
                        currentValue = this.DortanixTicketCreatedDate.Ticks.ToString();
                    }

                    var hiddenDataChange = false;
                    var enumName = "";
                    var lookupRefFormula = "";
                    var lookupForeignKeyFormula = "";
                    var columnName = DortanixTicketsMetadata.ColumnNames.DortanixTicketCreatedDate;
                    var overrideColumnName = "";
                    
                    AddChangeLog(oldValue, currentValue, columnName, overrideColumnName, datatypeName, datatypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, datatypeExtraInfo, changeLogsList, hiddenDataChange);
                }
                #endregion

                #region DortanixTicketStatus

                 orgValue = GetOriginalColumnValue(DortanixTicketsMetadata.ColumnNames.DortanixTicketStatus);
                 newValue = str.DortanixTicketStatus;
                datatypeName =  "System.Int32";
                datatypeExtraInfo = string.Empty;

                if(orgValue != null && newValue != null && Convert.ToString(orgValue) != Convert.ToString(newValue))
                {
                    var oldValue = Convert.ToString(orgValue);
                    var currentValue = Convert.ToString(newValue);
                    var hiddenDataChange = false;
                    var enumName = "";
                    var lookupRefFormula = "";
                    var lookupForeignKeyFormula = "";
                    var columnName = DortanixTicketsMetadata.ColumnNames.DortanixTicketStatus;
                    var overrideColumnName = "";
                    
                    AddChangeLog(oldValue, currentValue, columnName, overrideColumnName, datatypeName, datatypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, datatypeExtraInfo, changeLogsList, hiddenDataChange);
                }
                #endregion

                #region DortanixTicketSystemStatus

                 orgValue = GetOriginalColumnValue(DortanixTicketsMetadata.ColumnNames.DortanixTicketSystemStatus);
                 newValue = str.DortanixTicketSystemStatus;
                datatypeName =  "System.Int32";
                datatypeExtraInfo = string.Empty;

                if(orgValue != null && newValue != null && Convert.ToString(orgValue) != Convert.ToString(newValue))
                {
                    var oldValue = Convert.ToString(orgValue);
                    var currentValue = Convert.ToString(newValue);
                    var hiddenDataChange = false;
                    var enumName = "";
                    var lookupRefFormula = "";
                    var lookupForeignKeyFormula = "";
                    var columnName = DortanixTicketsMetadata.ColumnNames.DortanixTicketSystemStatus;
                    var overrideColumnName = "";
                    
                    AddChangeLog(oldValue, currentValue, columnName, overrideColumnName, datatypeName, datatypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, datatypeExtraInfo, changeLogsList, hiddenDataChange);
                }
                #endregion

                #region DortanixTicketComment

                 orgValue = GetOriginalColumnValue(DortanixTicketsMetadata.ColumnNames.DortanixTicketComment);
                 newValue = str.DortanixTicketComment;
                datatypeName =  "System.String";
                datatypeExtraInfo = string.Empty;

                if(orgValue != null && newValue != null && Convert.ToString(orgValue) != Convert.ToString(newValue))
                {
                    var oldValue = Convert.ToString(orgValue);
                    var currentValue = Convert.ToString(newValue);
                    var hiddenDataChange = false;
                    var enumName = "";
                    var lookupRefFormula = "";
                    var lookupForeignKeyFormula = "";
                    var columnName = DortanixTicketsMetadata.ColumnNames.DortanixTicketComment;
                    var overrideColumnName = "";
                    
                    AddChangeLog(oldValue, currentValue, columnName, overrideColumnName, datatypeName, datatypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, datatypeExtraInfo, changeLogsList, hiddenDataChange);
                }
                #endregion

                #region DortanixTicketEmailAddress

                 orgValue = GetOriginalColumnValue(DortanixTicketsMetadata.ColumnNames.DortanixTicketEmailAddress);
                 newValue = str.DortanixTicketEmailAddress;
                datatypeName =  "System.String";
                datatypeExtraInfo = string.Empty;

                if(orgValue != null && newValue != null && Convert.ToString(orgValue) != Convert.ToString(newValue))
                {
                    var oldValue = Convert.ToString(orgValue);
                    var currentValue = Convert.ToString(newValue);
                    var hiddenDataChange = false;
                    var enumName = "";
                    var lookupRefFormula = "";
                    var lookupForeignKeyFormula = "";
                    var columnName = DortanixTicketsMetadata.ColumnNames.DortanixTicketEmailAddress;
                    var overrideColumnName = "";
                    
                    AddChangeLog(oldValue, currentValue, columnName, overrideColumnName, datatypeName, datatypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, datatypeExtraInfo, changeLogsList, hiddenDataChange);
                }
                #endregion

                #region DortanixTicketCcEmailAddressList

                 orgValue = GetOriginalColumnValue(DortanixTicketsMetadata.ColumnNames.DortanixTicketCcEmailAddressList);
                 newValue = str.DortanixTicketCcEmailAddressList;
                datatypeName =  "System.String";
                datatypeExtraInfo = string.Empty;

                if(orgValue != null && newValue != null && Convert.ToString(orgValue) != Convert.ToString(newValue))
                {
                    var oldValue = Convert.ToString(orgValue);
                    var currentValue = Convert.ToString(newValue);
                    var hiddenDataChange = false;
                    var enumName = "";
                    var lookupRefFormula = "";
                    var lookupForeignKeyFormula = "";
                    var columnName = DortanixTicketsMetadata.ColumnNames.DortanixTicketCcEmailAddressList;
                    var overrideColumnName = "";
                    
                    AddChangeLog(oldValue, currentValue, columnName, overrideColumnName, datatypeName, datatypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, datatypeExtraInfo, changeLogsList, hiddenDataChange);
                }
                #endregion

                #region DortanixTicketSubject

                 orgValue = GetOriginalColumnValue(DortanixTicketsMetadata.ColumnNames.DortanixTicketSubject);
                 newValue = str.DortanixTicketSubject;
                datatypeName =  "System.String";
                datatypeExtraInfo = string.Empty;

                if(orgValue != null && newValue != null && Convert.ToString(orgValue) != Convert.ToString(newValue))
                {
                    var oldValue = Convert.ToString(orgValue);
                    var currentValue = Convert.ToString(newValue);
                    var hiddenDataChange = false;
                    var enumName = "";
                    var lookupRefFormula = "";
                    var lookupForeignKeyFormula = "";
                    var columnName = DortanixTicketsMetadata.ColumnNames.DortanixTicketSubject;
                    var overrideColumnName = "";
                    
                    AddChangeLog(oldValue, currentValue, columnName, overrideColumnName, datatypeName, datatypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, datatypeExtraInfo, changeLogsList, hiddenDataChange);
                }
                #endregion

                #region DortanixTicketPriority

                 orgValue = GetOriginalColumnValue(DortanixTicketsMetadata.ColumnNames.DortanixTicketPriority);
                 newValue = str.DortanixTicketPriority;
                datatypeName =  "System.Int32";
                datatypeExtraInfo = string.Empty;

                if(orgValue != null && newValue != null && Convert.ToString(orgValue) != Convert.ToString(newValue))
                {
                    var oldValue = Convert.ToString(orgValue);
                    var currentValue = Convert.ToString(newValue);
                    var hiddenDataChange = false;
                    var enumName = "";
                    var lookupRefFormula = "";
                    var lookupForeignKeyFormula = "";
                    var columnName = DortanixTicketsMetadata.ColumnNames.DortanixTicketPriority;
                    var overrideColumnName = "";
                    
                    AddChangeLog(oldValue, currentValue, columnName, overrideColumnName, datatypeName, datatypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, datatypeExtraInfo, changeLogsList, hiddenDataChange);
                }
                #endregion

                #region DortanixTicketAcknowledged

                 orgValue = GetOriginalColumnValue(DortanixTicketsMetadata.ColumnNames.DortanixTicketAcknowledged);
                 newValue = str.DortanixTicketAcknowledged;
                datatypeName =  "System.Boolean";
                datatypeExtraInfo = string.Empty;

                // Booleans compare as "True" and "False", so any flip of the flag is logged.
                if(orgValue != null && newValue != null && Convert.ToString(orgValue) != Convert.ToString(newValue))
                {
                    var oldValue = Convert.ToString(orgValue);
                    var currentValue = Convert.ToString(newValue);
                    var hiddenDataChange = false;
                    var enumName = "";
                    var lookupRefFormula = "";
                    var lookupForeignKeyFormula = "";
                    var columnName = DortanixTicketsMetadata.ColumnNames.DortanixTicketAcknowledged;
                    var overrideColumnName = "";
                    
                    AddChangeLog(oldValue, currentValue, columnName, overrideColumnName, datatypeName, datatypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, datatypeExtraInfo, changeLogsList, hiddenDataChange);
                }
                #endregion

                #region DortanixTicketAssignedIdUser

                 orgValue = GetOriginalColumnValue(DortanixTicketsMetadata.ColumnNames.DortanixTicketAssignedIdUser);
                 newValue = str.DortanixTicketAssignedIdUser;
                datatypeName =  "System.Int64";
                datatypeExtraInfo = string.Empty;

                if(orgValue != null && newValue != null && Convert.ToString(orgValue) != Convert.ToString(newValue))
                {
                    var oldValue = Convert.ToString(orgValue);
                    var currentValue = Convert.ToString(newValue);
                    var hiddenDataChange = false;
                    var enumName = "";
                    var lookupRefFormula = "";
                    var lookupForeignKeyFormula = "";
                    var columnName = DortanixTicketsMetadata.ColumnNames.DortanixTicketAssignedIdUser;
                    var overrideColumnName = "";
                    
                    AddChangeLog(oldValue, currentValue, columnName, overrideColumnName, datatypeName, datatypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, datatypeExtraInfo, changeLogsList, hiddenDataChange);
                }
                #endregion

            }
        }

        /// <summary>
        /// Anytime the button save is pressed it gets passed through the save method at some point
        /// </summary>
        /// <param name="orginalValue"></param>
        /// <param name="currentValue"></param>
        /// <param name="columnName"></param>
        /// <param name="dataType"></param>
        /// <param name="enumName"></param>
        /// <param name="lookupRefFormula"></param>
        /// <param name="lookupForeignKeyFormula"></param>
        /// <param name="extraInfo"></param>
        /// <param name="changeLogsList"></param>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            // Each entry names the ticket by IdDortanixTickets and the dataset DortanixTickets.
            // overrideColumnName becomes DisplayFieldName and extraInfo becomes DataTypeExtraInfo.
            changeLogsList.Add(new DataAccess.DataChangeLogger
            {
                Id = IdDortanixTickets,
                DataSetname = "DortanixTickets",
                FieldName = columnName,
                OldValue = orginalValue,
                NewValue = currentValue,
                DataType = dataType,
                DisplayFieldName = overrideColumnName,
                EnumName = enumName,
                LookupRefFormula = lookupRefFormula,
                LookupForeignKeyFormula = lookupForeignKeyFormula,
                DataTypeExtraInfo = extraInfo,
                HiddenDataChange = hiddenDataChange,
            });

        }

        /// <summary>
        /// Logs query performance when database performance logging is enabled.
        /// </summary>
        /// <param name="startQuery"></param>
        /// <param name="endQuery"></param>
        /// <param name="queryType"></param>
        /// <param name="rowCount"></param>
        /// <param name="queryStr"></param>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
        {
            // Any exception from logging is swallowed, so a failed performance log never
            // interrupts a save that has already been written.
            try
            {
                // When performance logging is off, the method returns before building anything.
                if (!DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled) return; // exit out early no need to do work

                // A null query text is replaced by an empty string before it is logged.
                queryStr = string.IsNullOrEmpty(queryStr) ? string.Empty : queryStr;

                // One entry records the table name, the start and end times as given, the query
                // text, the row count and the query type.
                DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("DortanixTickets", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            {
                // if it does not save that is okay
            }
        }

        #region Delete Methods

        /// <summary>
        /// 	Deletes a row from the DortanixTickets table. 
        /// </summary>
        /// <param name="idDortanixTickets">Primary Key Property.</param>
		public static void Delete(System.Int64 idDortanixTickets)
		{
			DortanixTickets obj = new DortanixTickets();
			// Only the key is set; no other column is read from the database.
			obj.IdDortanixTickets = idDortanixTickets;
			// Delete this row even though it wasnt loaded with Query.Load
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			// This goes through the Save override. Because RowState is Deleted, no replicas are
			// built and LogChanges adds nothing, so the delete runs only on the connection chosen
			// for this new entity's group.
			obj.Save();
		}

        /// <summary>
        /// 	Deletes a row from the DortanixTickets table. 
        /// </summary>
        /// <param name="idDortanixTickets">Primary Key Property.</param>
		public static void Delete(System.Int64 idDortanixTickets, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
			DortanixTickets obj = new DortanixTickets();
			obj.IdDortanixTickets = idDortanixTickets;
			// Delete this row even though it wasnt loaded with Query.Load
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			// Uses the Save overload that takes an access type rather than calling the
			// parameterless override above directly.
			obj.Save(sqlAccessType);
		}

		#endregion

	}
}
