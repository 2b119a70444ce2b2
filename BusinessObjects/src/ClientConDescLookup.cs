/*
 * Maps one lookup row to the database and extends saving so a change also reaches each other
 * database group returned for this table, while recording field-level change logs and timing. Save
 * first picks a connection, then either saves directly (for copies, flagged by
 * lookForOtherTablesToSave) or builds per-group copies, logs changes, saves this row, and saves
 * the copies afterwards so they can reuse its key. A lazily loaded child value collection is
 * linked through IdClientConDescLookup, with prefetch join helpers and post-save key propagation
 * keeping children pointed at this row.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'ClientConDescLookup' table
	/// </summary>

	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
    [System.Xml.Serialization.XmlType("ClientConDescLookup")]
	public class ClientConDescLookup : esClientConDescLookup
	{

		#region Private Members

		/// <summary>
		/// Cached child collection, created on the first read of its property; null means it has
		/// not been built yet or was discarded by setting the property to null.
		/// </summary>
		private ClientConDescLookupValueCollection _ClientConDescLookupValueCollectionByIdClientConDescLookup;

		/// <summary>
		/// When false, Save skips the per-group copy logic and only calls the base save; copies
		/// built inside Save set it to false so saving them does not start another round of copies.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		#endregion

		
		
		#region Constructors
		public ClientConDescLookup()
		{
		}
		#endregion
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}
		#region Overrides
		public override esEntity CreateInstance()
		{
			return new ClientConDescLookup();
		}
		/// <summary>
		/// Create a new instance of the entity and copy the Column values from the caller.
		/// Note: This is a one level deep copy.
		/// </summary>
		/// <returns></returns>
		public override T Clone<T>() 
		{
			// Copies each current column except those whose lower-cased name starts with "id", so
			// the key, IdClient and any other id column keep their defaults on the new object; for
			// example ClientConDescLookupStatus is copied but IdClientConDescLookup is not.
			T obj = new T();

			List<string> columns = base.GetCurrentListOfColumns();

			foreach (string column in columns)
			{
				if (!column.ToLower().StartsWith("id"))
				{
					object value = this.GetColumn(column);
					obj.SetColumn(column, value);
				}
			}

			return obj;
		}


		/// <summary>
		/// Copy the Column values from the caller.
		/// </summary>
		/// <returns></returns>
		public void Clone(esEntity entity)
		{
			// Uses the same column filter as Clone<T> but writes into an existing entity, so that
			// entity's own id columns are left as they are; Save uses this to overwrite a row
			// already loaded from another group.
			List<string> columns = base.GetCurrentListOfColumns();

			foreach (string column in columns)
			{
				// Skip primary key
				if (!column.ToLower().StartsWith("id"))
				{
					object value = this.GetColumn(column);
					entity.SetColumn(column, value);
				}
			}
		}

		public override void Save()
		{
			// The connection name depends on the forced database group, so it is set before
			// anything reads or writes.
			es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ClientConDescLookup", "Save");

			// This is tricky. If we're updating, we have to save to all db's each time save is called.
			// But if we're adding we just have to save where the original save was intended for.
			bool isAdd = this.RowState == esDataRowState.Added;

			// Copies are held here and saved only after this row, so on an add they can take the
			// key this row ends up with.
			List<ClientConDescLookup> additionObjects = new List<ClientConDescLookup>();

			if (this.lookForOtherTablesToSave)
			{
				// One pass per other group number; a Deleted or Unchanged row matches neither
				// branch, so no copies are made and only this row is saved.
				foreach (var i in SessionData.IfCommonSavetoOtherGroupNumbers("ClientConDescLookup", this.forceDatabaseGroup))
				{
					if (this.RowState == esDataRowState.Modified)
					{
						ClientConDescLookup removeObject = new ClientConDescLookup();
						removeObject.ForceDataBaseGroup(i);

						// If the row is missing in another group (other than group 0), an insert
						// is built instead, carrying the same key with auto-increment turned off
						// so that key is written as given.
						if (!removeObject.LoadByPrimaryKey(this.IdClientConDescLookup) && i != 0)
						{
							removeObject = this.Clone<ClientConDescLookup>();
							removeObject.IdClientConDescLookup = IdClientConDescLookup;
							removeObject.Meta.Columns.FindByColumnName("IdClientConDescLookup").IsAutoIncrement = false;

							removeObject.ForceDataBaseGroup(i);
							removeObject.RowState = esDataRowState.Added;
						}

						removeObject.lookForOtherTablesToSave = false;
						// Whether it was loaded or newly built, the target receives this row's
						// current non-id column values before being queued.
						this.Clone(removeObject);
						additionObjects.Add(removeObject);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						var temp = this.Clone<ClientConDescLookup>();
						// Clone<T> skips columns starting with "id", so IdClient is copied by hand
						// here; the key itself is filled in after this row is saved.
						temp.IdClient = this.IdClient;
						temp.ForceDataBaseGroup(i);
						temp.lookForOtherTablesToSave = false;
						additionObjects.Add(temp);
					}
				}
			}
			else
			{
				base.Save();
				return;
			}


			// Change logs are gathered from original versus current values before base.Save runs,
			// and are only processed if that save returns without throwing.
			DateTime startQuery = DateTime.UtcNow;
			var changeLogsList = new List<LoggingBase>();
			this.LogChanges(changeLogsList);
			SetSearchText();
			base.Save();
			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}
			DateTime endQuery = DateTime.UtcNow;
			LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);

			// Each copy has its flag off, so its Save only sets its connection and calls the base
			// save.
			foreach (var item in additionObjects)
			{
				if (isAdd)
				{
					// On an add, this row's key holds its value after the save, say 42, and each
					// copy is inserted with 42 explicitly and auto-increment off, so the row has
					// the same key in every group.
					item.IdClientConDescLookup = IdClientConDescLookup;
					item.Meta.Columns.FindByColumnName("IdClientConDescLookup").IsAutoIncrement = false;
				}
				item.Save();
			}
		}
		#endregion

        #region UpdateSearchText

        internal void SetSearchText()
        {
            if (RowState != esDataRowState.Modified && RowState != esDataRowState.Added)
            {
                return;
            }
        }
        #endregion

        #region GetColumnType

        /// <summary>
        /// Maps a column name to its .NET type name; since the switch compares strings exactly, any
        /// name not listed, or listed in other casing, falls to the empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case ClientConDescLookupMetadata.ColumnNames.IdClientConDescLookup: 
                        return "System.Int64";
                case ClientConDescLookupMetadata.ColumnNames.ClientConDescLookupStatus:
                        return "System.Int32";
                case ClientConDescLookupMetadata.ColumnNames.ClientConDescCreatedDate:
                    return "System.DateTime";
                case ClientConDescLookupMetadata.ColumnNames.ClientConDescCreatedIdUser:
                    return "System.Int64";
                case ClientConDescLookupMetadata.ColumnNames.IdClient:
                    return "System.Int64";
                case ClientConDescLookupMetadata.ColumnNames.CustomerIdClient:
                    return "System.Int64";
                default:
                    return "";
            }
        }
        #endregion

        #region LogChanges
        /// <summary>
        /// Only modified rows produce entries: for each of the five columns the original value, as
        /// a string, is compared with the current string form, and a difference adds one log
        /// record. If either side is null nothing is logged, so a change from or to null leaves no
        /// entry. Example: status changed from 1 to 2 compares "1" with "2" and logs old "1", new
        /// "2".
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (this.RowState == esDataRowState.Modified)
            {
                object orginalValue = null;
                string currentValue = null;
                string dataType = string.Empty;
                string dataTypeExtraInfo = string.Empty;

                orginalValue = this.GetOriginalColumnValue("ClientConDescLookupStatus");
                currentValue = str.ClientConDescLookupStatus;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string originalChangeLogValue = Convert.ToString(orginalValue);
                    bool hiddenLog = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string LookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = "ClientConDescLookupStatus";
                    string overrideColumnName = "";
                    AddChangeLog(originalChangeLogValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, LookupForeignKeyFormula, extraInfo, changeLogsList, hiddenLog);
                }
                orginalValue = this.GetOriginalColumnValue("ClientConDescCreatedDate");
                currentValue = str.ClientConDescCreatedDate;
                dataType = "System.DateTime";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string originalChangeLogValue = Convert.ToString(orginalValue);
                    // Dates are logged as tick counts, so the record holds the exact value rather
                    // than a formatted string; the comparison above still used the string forms.
                    if (orginalValue is DateTime)
                    {
                        DateTime orginalDateValue = (DateTime)orginalValue;
                        originalChangeLogValue = orginalDateValue.Ticks.ToString();
                        currentValue = this.ClientConDescCreatedDate.Ticks.ToString();
                    }
                    bool hiddenLog = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string LookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = "ClientConDescCreatedDate";
                    string overrideColumnName = "";
                    AddChangeLog(originalChangeLogValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, LookupForeignKeyFormula, extraInfo, changeLogsList, hiddenLog);
                }
                orginalValue = this.GetOriginalColumnValue("ClientConDescCreatedIdUser");
                currentValue = str.ClientConDescCreatedIdUser;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string originalChangeLogValue = Convert.ToString(orginalValue);
                    bool hiddenLog = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string LookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = "ClientConDescCreatedIdUser";
                    string overrideColumnName = "";
                    AddChangeLog(originalChangeLogValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, LookupForeignKeyFormula, extraInfo, changeLogsList, hiddenLog);
                }
                orginalValue = this.GetOriginalColumnValue("IdClient");
                currentValue = str.IdClient;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string originalChangeLogValue = Convert.ToString(orginalValue);
                    bool hiddenLog = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string LookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = "IdClient";
                    string overrideColumnName = "";
                    AddChangeLog(originalChangeLogValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, LookupForeignKeyFormula, extraInfo, changeLogsList, hiddenLog);
                }
                orginalValue = this.GetOriginalColumnValue("CustomerIdClient");
                currentValue = str.CustomerIdClient;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string originalChangeLogValue = Convert.ToString(orginalValue);
                    bool hiddenLog = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string LookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = "CustomerIdClient";
                    string overrideColumnName = "";
                    AddChangeLog(originalChangeLogValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, LookupForeignKeyFormula, extraInfo, changeLogsList, hiddenLog);
                }
            }
        }

        /// <summary>
        /// Builds one log record keyed by this row's key and table name and appends it; nothing is
        /// written until the caller passes the list to DataLog.ProcessLog.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string LookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            DataChangeLogger item = new DataChangeLogger
            {
                Id = this.IdClientConDescLookup,
                DataSetname = "ClientConDescLookup",
                FieldName = columnName,
                OldValue = orginalValue,
                NewValue = currentValue,
                DataType = dataType,
                DisplayFieldName = overrideColumnName,
                EnumName = enumName,
                LookupRefFormula = lookupRefFormula,
                LookupForeignKeyFormula = LookupForeignKeyFormula,
                DataTypeExtraInfo = extraInfo,
                HiddenDataChange = hiddenDataChange
            };
            changeLogsList.Add(item);
        }
        #endregion
        
        #region LogDatabasePerformance
        /// <summary>
        /// Does nothing when the performance logger is off; a null query string becomes empty, and
        /// any exception is swallowed so timing never makes the caller's save fail.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (!DataLog.LogDatabasePerformanceLoggerEnabled)
                {
                    return;
                }
                queryStr = queryStr.IfNullOrEmpty(string.Empty);
                DataAccess.DatabasePerformanceLogger databaseLogger = new DataAccess.DatabasePerformanceLogger("ClientConDescLookup", startQuery, endQuery, queryStr, rowCount, queryType);
                DataLog.ProcessLog(databaseLogger);
            }
            catch
            {
            }
        }
        #endregion

        #region Delete
        /// <summary>
        /// Deletes by key without reading the row: AcceptChanges makes the keyed shell count as an
        /// existing row before MarkAsDeleted flags it, and the overridden Save then runs in the
        /// Deleted state, which builds no per-group copies.
        /// </summary>
        public static void Delete(long idClientConDescLookup)
        {
            var obj = new ClientConDescLookup();
            obj.IdClientConDescLookup = idClientConDescLookup;
            obj.AcceptChanges();
            obj.MarkAsDeleted();
            obj.Save();
        }
        /// <summary>
        /// Same as the one-argument Delete but calls the Save overload taking an access type; this
        /// class overrides only the parameterless Save.
        /// </summary>
        public static void Delete(long idClientConDescLookup, esSqlAccessType sqlAccessType)
        {
            var obj = new ClientConDescLookup();
            obj.IdClientConDescLookup = idClientConDescLookup;
            obj.AcceptChanges();
            obj.MarkAsDeleted();
            obj.Save(sqlAccessType);
        }
        #endregion

        #region Static Quick Access Prefetch Methods

		/// <summary>
		/// Describes the parent-child link for prefetching: both sides join on
		/// IdClientConDescLookup, a single-column key, and the delegate below builds the join.
		/// </summary>
		public static esPrefetchMap Prefetch_ClientConDescLookupValueCollectionByIdClientConDescLookup
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
			
				map.PrefetchDelegate = ClientConDescLookupValueCollectionByIdClientConDescLookup_Delegate;
				map.PropertyName = "ClientConDescLookupValueCollectionByIdClientConDescLookup";
				map.MyColumnName = "IdClientConDescLookup";
				map.ParentColumnName = "IdClientConDescLookup";
				map.IsMultiPartKey = false;
				
				return map;
			}
		}
		
		/// <summary>
		/// Adds one join level: the child value query becomes the root when none exists, this
		/// table's query is inner joined to it on the key, and data.You is set to this query so a
		/// deeper level joins onto it. Each query takes a fresh alias from data.NextAlias so
		/// repeated tables do not clash.
		/// </summary>
		static private void ClientConDescLookupValueCollectionByIdClientConDescLookup_Delegate(esPrefetchParameters data)
		{
			ClientConDescLookupQuery query = new ClientConDescLookupQuery(data.NextAlias());
			ClientConDescLookupValueQuery rightJoin = null;
			if(data.You != null)
			{
				rightJoin = data.You as ClientConDescLookupValueQuery;
			}
			else
			{
				rightJoin = new ClientConDescLookupValueQuery(data.NextAlias());
			}
			
			if (data.Root == null)
			{
				data.Root = rightJoin;
			}
			
			data.Root.InnerJoin(query).On(query.IdClientConDescLookup == rightJoin.IdClientConDescLookup);
			data.You = query;
		}

		#endregion
		
		
		#region ClientConDescLookupValueCollectionByIdClientConDescLookup - Zero To Many
		
		[System.Xml.Serialization.XmlIgnore]
		public ClientConDescLookupValueCollection ClientConDescLookupValueCollectionByIdClientConDescLookup
		{
			get
			{
				// Built once: its connections follow this row's database group, it is registered
				// for saving after this row, and children are loaded by key unless lazy loading is
				// off; the key is also recorded as the collection's foreign key.
				if(this._ClientConDescLookupValueCollectionByIdClientConDescLookup == null)
				{
					this._ClientConDescLookupValueCollectionByIdClientConDescLookup = new ClientConDescLookupValueCollection();
					this._ClientConDescLookupValueCollectionByIdClientConDescLookup.es.Connection.Name = SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ClientConDescLookup", "CollLoad");
					this.SetPostSave("ClientConDescLookupValueCollectionByIdClientConDescLookup", this._ClientConDescLookupValueCollectionByIdClientConDescLookup);
				
					this._ClientConDescLookupValueCollectionByIdClientConDescLookup.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ClientConDescLookup", "CollLoad");

					if(!this.es.IsLazyLoadDisabled)
					{
						this._ClientConDescLookupValueCollectionByIdClientConDescLookup.Query.Where(this._ClientConDescLookupValueCollectionByIdClientConDescLookup.Query.IdClientConDescLookup == this.IdClientConDescLookup);
						this._ClientConDescLookupValueCollectionByIdClientConDescLookup.Query.Load();
					}

					this._ClientConDescLookupValueCollectionByIdClientConDescLookup.fks.Add(ClientConDescLookupValueMetadata.ColumnNames.IdClientConDescLookup, this.IdClientConDescLookup);
				}
				return this._ClientConDescLookupValueCollectionByIdClientConDescLookup;
			}
			
			set 
			{ 
				// Only null is accepted, which drops the cached collection and its post-save
				// registration so the next read rebuilds and reloads it; any other value throws.
				if(value != null) throw new Exception("'value' Must be null");
				if(this._ClientConDescLookupValueCollectionByIdClientConDescLookup != null) 
				{ 
					this.RemovePostSave("ClientConDescLookupValueCollectionByIdClientConDescLookup"); 
					this._ClientConDescLookupValueCollectionByIdClientConDescLookup = null;
					
				} 
			} 			
		}

		

		/// <summary>
		/// Returns the child collection, loading it through its property, for the one known
		/// prefetch name, and null for any other name.
		/// </summary>
		protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			esEntityCollectionBase coll = null;
			
			if(name == "ClientConDescLookupValueCollectionByIdClientConDescLookup")
			{
				coll = this.ClientConDescLookupValueCollectionByIdClientConDescLookup;
			}
			

			return coll; 
		}
		
		/// <summary>
		/// Returns the hierarchical nested collection objects.
		/// </summary>
		/// <returns>List of esEntityCollectionBase</returns>
		/// <remarks>Used primarily by WCF Syndication when auto-opening hierarchical data.</remarks>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			props.Add(new esPropertyDescriptor(this, "ClientConDescLookupValueCollectionByIdClientConDescLookup", typeof(ClientConDescLookupValueCollection), new ClientConDescLookupValue()));
			return props;
		}


		#endregion
		
		/// <summary>
		/// Copies this row's key into each child still in the Added state; children already saved
		/// keep theirs, and nothing happens if the collection was never read.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
			if(this._ClientConDescLookupValueCollectionByIdClientConDescLookup != null)
			{
				foreach(ClientConDescLookupValue obj in this._ClientConDescLookupValueCollectionByIdClientConDescLookup)
				{
					if(obj.es.IsAdded)
					{
						obj.IdClientConDescLookup = this.IdClientConDescLookup;
					}
				}
			}
		}
		
	}
}
