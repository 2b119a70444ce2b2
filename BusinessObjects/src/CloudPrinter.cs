/*
 * Persists a cloud printer row through the EntitySpaces entity base, adding cross-group
 * replication, change auditing and timing logs around each save. Save first picks a connection for
 * the current database group. For Added or Modified rows it then prepares copies for each group
 * number returned by IfCommonSavetoOtherGroupNumbers, saves this row with its change log and
 * performance entry, and saves the copies last after handing them the row's key. The copies carry
 * lookForOtherTablesToSave set to false, which sends their own Save straight to the base so
 * replication does not recurse. Lazily loaded parent and child properties register with pre- and
 * post-save so related keys are patched in around the base save.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BusinessObjects
{
	[Serializable, System.Diagnostics.DebuggerDisplay("Data = {Debug}"), System.Xml.Serialization.XmlType("CloudPrinter")]
	public class CloudPrinter : esCloudPrinter
	{
        #region Child collection properties
		/// <summary>
		/// Cached child collection of print jobs; it stays null until the
		/// CloudPrintJobCollectionByIdCloudPrinter getter first builds it, and setting that
		/// property to null clears it again.
		/// </summary>
		private CloudPrintJobCollection _CloudPrintJobCollectionByIdCloudPrinter;
        #endregion
		/// <summary>
		/// When true, Save replicates Added and Modified rows to other database groups and writes
		/// change and performance logs; the copies made in Save set it to false so their own Save
		/// only calls the base save.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		/// <summary>
		/// Default Constructor.
		/// 
		/// </summary>
		public CloudPrinter()
		{

		}
		
        #region Debugging<span style='display: none'>

		/// <summary>
		/// RootHidden hides this property's own node in the debugger so the base entity's debug
		/// view items appear directly under the object.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override EntitySpaces.Core.esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}

        #endregion</span>

        #region Factory members


        /// <summary>
		/// Creates an instance of the entity that inherits from the current entity object.
		/// 
		/// </summary>
		/// <returns>returns BusinessObject/CloudPrinter</returns>
		public override EntitySpaces.Core.esEntity CreateInstance()
		{
	        // Used by the entity base as a factory; it yields a new empty CloudPrinter, not a copy
	        // of this one.
	        return new CloudPrinter();
		}

	    /// <summary>
	    /// Clones the entity and returns the BusinessObject.CloudPrinter.
	    /// </summary>
	    /// <returns>returns BusinessObject/CloudPrinter</returns>
	    public override T Clone<T>()
	    {
			// Builds a new T through its parameterless constructor and copies each current column
			// except those whose lower-cased name starts with "id", so a name such as
			// IdCloudPrinter or IdClient is skipped; Save relies on this and assigns
			// IdCloudPrinter to the copy itself.
			T clone = (T)System.Activator.CreateInstance(typeof(T));
			
			foreach (string s in GetCurrentListOfColumns())
			{
				if (!s.ToLower().StartsWith("id"))   // ignore id
				{
					object obj = GetColumn(s);
					clone.SetColumn(s, obj);
				}
			}
	        return clone;
	    }

	    /// <summary>
	    /// Copies the same non-id columns onto an existing entity instead of creating one; Save
	    /// uses it to overwrite a row loaded from another database group with this row's current
	    /// values while that row keeps its own key.
	    /// </summary>
	    public void Clone(EntitySpaces.Core.esEntity entity)
	    {
	        foreach (string s in GetCurrentListOfColumns())
			{
				if (!s.ToLower().StartsWith("id"))   // ignore id
				{
					object obj = GetColumn(s);
					entity.SetColumn(s, obj);
				}
			}
	    }

	    /// <summary>
	    /// The connection name is set before anything else so that both base.Save and the lookups
	    /// below run against this entity's database group, as resolved by GetSqlConnName from
	    /// forceDatabaseGroup.
	    /// </summary>
	    public override void Save()
        {
            es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,
                          forceDatabaseGroup, "CloudPrinter", "Save");

	        // Captured before base.Save because the final loop must still know the row was an
	        // insert after the save has run; only then are the copies given the key the insert
	        // produced.
	        bool isNew = (RowState == EntitySpaces.Interfaces.esDataRowState.Added);
			// Copies destined for other groups are only collected here and saved after this row,
			// so a new row's key exists before they are written.
			var otherObjs = new System.Collections.Generic.List<CloudPrinter>();

	        if (lookForOtherTablesToSave)
	        {
	            // One pass per group number returned for this table and the forced group; Deleted
	            // and Unchanged rows add nothing in either branch, so for them only this row is
	            // saved below.
	            foreach (int groupId in DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("CloudPrinter", forceDatabaseGroup))
	            {
	                // For an update the row is looked up by the same key in the target group.
	                // Example: updating printer 42 when group 3 has no row 42 makes a clone with
	                // IdCloudPrinter 42, auto-increment turned off for that column so the given
	                // key is inserted, and state Added; if group 3 already has row 42, that loaded
	                // row is updated instead.
	                if (RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
	                {
	                    var otherObj = new CloudPrinter();
						otherObj.ForceDataBaseGroup(groupId);
	                    if (!otherObj.LoadByPrimaryKey(IdCloudPrinter) && groupId != 0)
	                    {
							otherObj = Clone<CloudPrinter>();
	                        otherObj.IdCloudPrinter = this.IdCloudPrinter;
							otherObj.Meta.Columns.FindByColumnName("IdCloudPrinter").IsAutoIncrement = false;
							otherObj.ForceDataBaseGroup(groupId);
	                        otherObj.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
	                    }
	                    // Both the loaded row and the fresh clone then receive this row's non-id
	                    // columns through Clone(otherObj) and are marked not to replicate again.
	                    otherObj.lookForOtherTablesToSave = false;
	                    Clone(otherObj);
						otherObjs.Add(otherObj);
	                }
	                else if (RowState == EntitySpaces.Interfaces.esDataRowState.Added)
	                {
	                    // For an insert the key does not exist yet, so the clone is taken now and
	                    // its IdCloudPrinter is filled in after base.Save below.
	                    var otherObj = Clone<CloudPrinter>();
						otherObj.ForceDataBaseGroup(groupId);
	                    otherObj.lookForOtherTablesToSave = false;
						otherObjs.Add(otherObj);
	                }
	            }
	        }
	        else
	        {
	            // Replica copies and callers that cleared the flag take this path: a bare base
	            // save with no change log, search text step or performance timing.
	            base.Save();
	            return;
	        }
			
			// Timing starts before change logging, so the performance entry covers LogChanges, the
			// save and the processing of the change log.
			var queryStartDate = DateTime.UtcNow;
			var changeLogsList = new System.Collections.Generic.List<DataAccess.LoggingBase>();
			// LogChanges runs before base.Save, while the original column values can still be
			// compared with the current ones; the collected entries are processed only if
			// base.Save returns without throwing.
			LogChanges(changeLogsList);
			SetSearchText();
			base.Save();
			
			if (changeLogsList.Count > 0)
				DataAccess.DataLog.ProcessLog(changeLogsList);
			
			var queryEndDate = DateTime.UtcNow;
            // Reports a row count of 1 and the last query text of this entity's Query object.
            LogDatabasePerformance(queryStartDate, queryEndDate, DataAccess.QueryTypes.Save, 1, Query.es.LastQuery);

			// Copies are saved last; for a new row each copy receives the key just generated for
			// this row, with auto-increment disabled on that column so the key is inserted as
			// given.
			foreach (CloudPrinter obj in otherObjs)
			{
				if (isNew)
				{
                    obj.IdCloudPrinter = this.IdCloudPrinter;
					obj.Meta.Columns.FindByColumnName("IdCloudPrinter").IsAutoIncrement = false;
				}
				obj.Save();
			}
        }

        internal void SetSearchText()
        {
            if (RowState == EntitySpaces.Interfaces.esDataRowState.Added ||
                    RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
            {
	            var searchText = string.Empty;
            }
        }

        #endregion

		#region LogChanges and Audit
        /// <summary>
        /// Maps a column name from CloudPrinterMetadata to the full name of its .NET type; any name
        /// not listed, including null, falls through to an empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case CloudPrinterMetadata.ColumnNames.IdCloudPrinter:
                    return "System.Int64";
                case CloudPrinterMetadata.ColumnNames.IdClient:
                    return "System.Int64";
                case CloudPrinterMetadata.ColumnNames.CloudPrinterType:
                    return "System.Int32";
                case CloudPrinterMetadata.ColumnNames.CloudPrinterCreatedDate:
                    return "System.DateTime";
                case CloudPrinterMetadata.ColumnNames.CloudPrinterStatus:
                    return "System.Int32";
                case CloudPrinterMetadata.ColumnNames.CloudPrinterName:
                    return "System.String";
                case CloudPrinterMetadata.ColumnNames.CloudPrinterRemoteId:
                    return "System.String";
                case CloudPrinterMetadata.ColumnNames.CloudPrinterAuthCode:
                    return "System.String";
                case CloudPrinterMetadata.ColumnNames.CloudPrinterLastAuthSent:
                    return "System.DateTime";
                case CloudPrinterMetadata.ColumnNames.CloudPrinterAuthedByIdUser:
                    return "System.Int64";
                case CloudPrinterMetadata.ColumnNames.CloudPrinterRemoteDisplayName:
                    return "System.String";
                case CloudPrinterMetadata.ColumnNames.CloudPrinterOwnerName:
                    return "System.String";
                case CloudPrinterMetadata.ColumnNames.CloudPrinterAuthCodeSentCount:
                    return "System.Int32";
                case CloudPrinterMetadata.ColumnNames.CloudPrinterFirstEnabledDate:
                    return "System.DateTime";
                case CloudPrinterMetadata.ColumnNames.CloudBasedHeadportIdZone:
                    return "System.Int64";
                case CloudPrinterMetadata.ColumnNames.CloudPrintCustomerIdClient:
                    return "System.Int64";
                case CloudPrinterMetadata.ColumnNames.CloudPrintAgentIdClient:
                    return "System.Int64";
            }
            return "";
        }

    	/// <summary>
    	/// Adds one change entry per changed column, and only for rows in the Modified state;
    	/// Added, Deleted and Unchanged rows log nothing. A column counts as changed when both its
    	/// original value and its str string form are non-null and Convert.ToString of the original
    	/// differs from that string, so a change from or to null is not recorded. IdCloudPrinter
    	/// itself is never compared, and the enum and lookup arguments stay empty for every column.
    	/// </summary>
    	internal void LogChanges(System.Collections.Generic.List<DataAccess.LoggingBase> changeLogsList)
    	{
            if (RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
            {
                object originalValue = null;
                string formattedCurrentValue = null;

                string enumName = string.Empty;
                string lookupRefFormula = string.Empty;
                string lookupForeignKeyFormula = string.Empty;

                originalValue = GetOriginalColumnValue(CloudPrinterMetadata.ColumnNames.IdClient);
                formattedCurrentValue = str.IdClient;
                if (originalValue != null && formattedCurrentValue != null && Convert.ToString(originalValue) != formattedCurrentValue)
                    AddChangeLog(Convert.ToString(originalValue), formattedCurrentValue, CloudPrinterMetadata.ColumnNames.IdClient, 
                                    string.Empty, 
                                    "System.Int64", string.Empty, enumName, lookupRefFormula, lookupForeignKeyFormula, 
                                    string.Empty, changeLogsList);
                originalValue = GetOriginalColumnValue(CloudPrinterMetadata.ColumnNames.CloudPrinterType);
                formattedCurrentValue = str.CloudPrinterType;
                if (originalValue != null && formattedCurrentValue != null && Convert.ToString(originalValue) != formattedCurrentValue)
                    AddChangeLog(Convert.ToString(originalValue), formattedCurrentValue, CloudPrinterMetadata.ColumnNames.CloudPrinterType, 
                                    string.Empty, 
                                    "System.Int32", string.Empty, enumName, lookupRefFormula, lookupForeignKeyFormula, 
                                    string.Empty, changeLogsList);
                originalValue = GetOriginalColumnValue(CloudPrinterMetadata.ColumnNames.CloudPrinterCreatedDate);
                formattedCurrentValue = str.CloudPrinterCreatedDate;
                if (originalValue != null && formattedCurrentValue != null && Convert.ToString(originalValue) != formattedCurrentValue)
                {
                    // Date columns are compared as strings, but when the original is a DateTime
                    // both logged values are rewritten as tick counts. Example: a new value one
                    // day later than the original is logged with a tick count 864000000000 larger.
                    if (originalValue is DateTime)
                    {
                        DateTime originalValueDateTime = (DateTime)originalValue;
                        originalValue = originalValueDateTime.Ticks.ToString();
                        formattedCurrentValue = CloudPrinterCreatedDate.Ticks.ToString();
                    }
                    AddChangeLog(Convert.ToString(originalValue), formattedCurrentValue, CloudPrinterMetadata.ColumnNames.CloudPrinterCreatedDate, 
                                    string.Empty, 
                                    "System.DateTime", string.Empty, enumName, lookupRefFormula, lookupForeignKeyFormula, 
                                    string.Empty, changeLogsList);
                }
                originalValue = GetOriginalColumnValue(CloudPrinterMetadata.ColumnNames.CloudPrinterStatus);
                formattedCurrentValue = str.CloudPrinterStatus;
                if (originalValue != null && formattedCurrentValue != null && Convert.ToString(originalValue) != formattedCurrentValue)
                    AddChangeLog(Convert.ToString(originalValue), formattedCurrentValue, CloudPrinterMetadata.ColumnNames.CloudPrinterStatus, 
                                    string.Empty, 
                                    "System.Int32", string.Empty, enumName, lookupRefFormula, lookupForeignKeyFormula, 
                                    string.Empty, changeLogsList);
                originalValue = GetOriginalColumnValue(CloudPrinterMetadata.ColumnNames.CloudPrinterName);
                formattedCurrentValue = str.CloudPrinterName;
                if (originalValue != null && formattedCurrentValue != null && Convert.ToString(originalValue) != formattedCurrentValue)
                    AddChangeLog(Convert.ToString(originalValue), formattedCurrentValue, CloudPrinterMetadata.ColumnNames.CloudPrinterName, 
                                    string.Empty, 
                                    "System.String", string.Empty, enumName, lookupRefFormula, lookupForeignKeyFormula, 
                                    string.Empty, changeLogsList);
                originalValue = GetOriginalColumnValue(CloudPrinterMetadata.ColumnNames.CloudPrinterRemoteId);
                formattedCurrentValue = str.CloudPrinterRemoteId;
                if (originalValue != null && formattedCurrentValue != null && Convert.ToString(originalValue) != formattedCurrentValue)
                    AddChangeLog(Convert.ToString(originalValue), formattedCurrentValue, CloudPrinterMetadata.ColumnNames.CloudPrinterRemoteId, 
                                    string.Empty, 
                                    "System.String", string.Empty, enumName, lookupRefFormula, lookupForeignKeyFormula, 
                                    string.Empty, changeLogsList);
                originalValue = GetOriginalColumnValue(CloudPrinterMetadata.ColumnNames.CloudPrinterAuthCode);
                formattedCurrentValue = str.CloudPrinterAuthCode;
                if (originalValue != null && formattedCurrentValue != null && Convert.ToString(originalValue) != formattedCurrentValue)
                    AddChangeLog(Convert.ToString(originalValue), formattedCurrentValue, CloudPrinterMetadata.ColumnNames.CloudPrinterAuthCode, 
                                    string.Empty, 
                                    "System.String", string.Empty, enumName, lookupRefFormula, lookupForeignKeyFormula, 
                                    string.Empty, changeLogsList);
                originalValue = GetOriginalColumnValue(CloudPrinterMetadata.ColumnNames.CloudPrinterLastAuthSent);
                formattedCurrentValue = str.CloudPrinterLastAuthSent;
                if (originalValue != null && formattedCurrentValue != null && Convert.ToString(originalValue) != formattedCurrentValue)
                {
                    if (originalValue is DateTime)
                    {
                        DateTime originalValueDateTime = (DateTime)originalValue;
                        originalValue = originalValueDateTime.Ticks.ToString();
                        // If the nullable current value has no value, "0" is logged as the new
                        // tick count.
                        formattedCurrentValue = !CloudPrinterLastAuthSent.HasValue ? "0" : CloudPrinterLastAuthSent.Value.Ticks.ToString();
                    }
                    AddChangeLog(Convert.ToString(originalValue), formattedCurrentValue, CloudPrinterMetadata.ColumnNames.CloudPrinterLastAuthSent, 
                                    string.Empty, 
                                    "System.DateTime", string.Empty, enumName, lookupRefFormula, lookupForeignKeyFormula, 
                                    string.Empty, changeLogsList);
                }
                originalValue = GetOriginalColumnValue(CloudPrinterMetadata.ColumnNames.CloudPrinterAuthedByIdUser);
                formattedCurrentValue = str.CloudPrinterAuthedByIdUser;
                if (originalValue != null && formattedCurrentValue != null && Convert.ToString(originalValue) != formattedCurrentValue)
                    AddChangeLog(Convert.ToString(originalValue), formattedCurrentValue, CloudPrinterMetadata.ColumnNames.CloudPrinterAuthedByIdUser, 
                                    string.Empty, 
                                    "System.Int64", string.Empty, enumName, lookupRefFormula, lookupForeignKeyFormula, 
                                    string.Empty, changeLogsList);
                originalValue = GetOriginalColumnValue(CloudPrinterMetadata.ColumnNames.CloudPrinterRemoteDisplayName);
                formattedCurrentValue = str.CloudPrinterRemoteDisplayName;
                if (originalValue != null && formattedCurrentValue != null && Convert.ToString(originalValue) != formattedCurrentValue)
                    AddChangeLog(Convert.ToString(originalValue), formattedCurrentValue, CloudPrinterMetadata.ColumnNames.CloudPrinterRemoteDisplayName, 
                                    string.Empty, 
                                    "System.String", string.Empty, enumName, lookupRefFormula, lookupForeignKeyFormula, 
                                    string.Empty, changeLogsList);
                originalValue = GetOriginalColumnValue(CloudPrinterMetadata.ColumnNames.CloudPrinterOwnerName);
                formattedCurrentValue = str.CloudPrinterOwnerName;
                if (originalValue != null && formattedCurrentValue != null && Convert.ToString(originalValue) != formattedCurrentValue)
                    AddChangeLog(Convert.ToString(originalValue), formattedCurrentValue, CloudPrinterMetadata.ColumnNames.CloudPrinterOwnerName, 
                                    string.Empty, 
                                    "System.String", string.Empty, enumName, lookupRefFormula, lookupForeignKeyFormula, 
                                    string.Empty, changeLogsList);
                originalValue = GetOriginalColumnValue(CloudPrinterMetadata.ColumnNames.CloudPrinterAuthCodeSentCount);
                formattedCurrentValue = str.CloudPrinterAuthCodeSentCount;
                if (originalValue != null && formattedCurrentValue != null && Convert.ToString(originalValue) != formattedCurrentValue)
                    AddChangeLog(Convert.ToString(originalValue), formattedCurrentValue, CloudPrinterMetadata.ColumnNames.CloudPrinterAuthCodeSentCount, 
                                    string.Empty, 
                                    "System.Int32", string.Empty, enumName, lookupRefFormula, lookupForeignKeyFormula, 
                                    string.Empty, changeLogsList);
                originalValue = GetOriginalColumnValue(CloudPrinterMetadata.ColumnNames.CloudPrinterFirstEnabledDate);
                formattedCurrentValue = str.CloudPrinterFirstEnabledDate;
                if (originalValue != null && formattedCurrentValue != null && Convert.ToString(originalValue) != formattedCurrentValue)
                {
                    if (originalValue is DateTime)
                    {
                        originalValue = ((DateTime)originalValue).Ticks.ToString();
                        formattedCurrentValue = !CloudPrinterFirstEnabledDate.HasValue ? "0" : CloudPrinterFirstEnabledDate.Value.Ticks.ToString();
                    }
                    AddChangeLog(Convert.ToString(originalValue), formattedCurrentValue, CloudPrinterMetadata.ColumnNames.CloudPrinterFirstEnabledDate, 
                                    string.Empty, 
                                    "System.DateTime", string.Empty, enumName, lookupRefFormula, lookupForeignKeyFormula, 
                                    string.Empty, changeLogsList);
                }
                originalValue = GetOriginalColumnValue(CloudPrinterMetadata.ColumnNames.CloudBasedHeadportIdZone);
                formattedCurrentValue = str.CloudBasedHeadportIdZone;
                if (originalValue != null && formattedCurrentValue != null && Convert.ToString(originalValue) != formattedCurrentValue)
                    AddChangeLog(Convert.ToString(originalValue), formattedCurrentValue, CloudPrinterMetadata.ColumnNames.CloudBasedHeadportIdZone, 
                                    string.Empty, 
                                    "System.Int64", string.Empty, enumName, lookupRefFormula, lookupForeignKeyFormula, 
                                    string.Empty, changeLogsList);
                originalValue = GetOriginalColumnValue(CloudPrinterMetadata.ColumnNames.CloudPrintCustomerIdClient);
                formattedCurrentValue = str.CloudPrintCustomerIdClient;
                if (originalValue != null && formattedCurrentValue != null && Convert.ToString(originalValue) != formattedCurrentValue)
                    AddChangeLog(Convert.ToString(originalValue), formattedCurrentValue, CloudPrinterMetadata.ColumnNames.CloudPrintCustomerIdClient, 
                                    string.Empty, 
                                    "System.Int64", string.Empty, enumName, lookupRefFormula, lookupForeignKeyFormula, 
                                    string.Empty, changeLogsList);
                originalValue = GetOriginalColumnValue(CloudPrinterMetadata.ColumnNames.CloudPrintAgentIdClient);
                formattedCurrentValue = str.CloudPrintAgentIdClient;
                if (originalValue != null && formattedCurrentValue != null && Convert.ToString(originalValue) != formattedCurrentValue)
                    AddChangeLog(Convert.ToString(originalValue), formattedCurrentValue, CloudPrinterMetadata.ColumnNames.CloudPrintAgentIdClient, 
                                    string.Empty, 
                                    "System.Int64", string.Empty, enumName, lookupRefFormula, lookupForeignKeyFormula, 
                                    string.Empty, changeLogsList);
            }
        }

        /// <summary>
        /// Appends one entry keyed by this row's IdCloudPrinter and the data set name
        /// "CloudPrinter"; overrideColumnName becomes the display field name and the extraInfo
        /// argument fills DataTypeExtraInfo. Nothing is written here: entries wait in the caller's
        /// list until Save or the collection's Save passes them to ProcessLog after the base save.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, System.Collections.Generic.List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange = false)
        {
            changeLogsList.Add(new DataAccess.DataChangeLogger()
            {
                Id = IdCloudPrinter,
                DataSetname = "CloudPrinter",
                FieldName = columnName,
                OldValue = orginalValue,
                NewValue = currentValue,
                DataType = dataType,
                DisplayFieldName = overrideColumnName,
                EnumName = enumName,
                LookupRefFormula = lookupRefFormula,
                LookupForeignKeyFormula = lookupForeignKeyFormula,
                DataTypeExtraInfo = extraInfo,
                HiddenDataChange = hiddenDataChange
            });
        }

		/// <summary>
		/// Static so the collection's Save can reuse it. Every exception is caught and swallowed,
		/// so a logging failure does not surface from a save that already completed.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                // Checked first, so no logger object is built while performance logging is off.
                if (!DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled) return;
                queryStr = DataAccess.StringExtensions.IfNullOrEmpty(queryStr, string.Empty);
                DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("CloudPrinter", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch (Exception)
            {
                //Swallow
            }
        }

		#endregion

		#region Delete Methods

        #region static Delete Methods

        /// <summary>
        /// Deletes by key without loading the row: AcceptChanges makes the key-only entity look
        /// like an existing unchanged row, and MarkAsDeleted turns it into a delete of that key. It
        /// goes through the overridden Save, whose replication loop only handles Modified and Added
        /// rows, so only the current group's row is removed, and no change log is written because
        /// LogChanges only handles Modified rows.
        /// </summary>
        public static void Delete(Int64 idCloudPrinter) 
        {
            var backup = new CloudPrinter() { IdCloudPrinter = idCloudPrinter };
            backup.AcceptChanges();
            backup.MarkAsDeleted();
            backup.Save();
        }

        /// <summary>
        /// Same key-only delete, but finished through the Save overload that takes an access type
        /// rather than the parameterless Save overridden above.
        /// </summary>
        public static void Delete(Int64 idCloudPrinter, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType) 
        {
            var backup = new CloudPrinter() { IdCloudPrinter = idCloudPrinter };
            backup.AcceptChanges();
            backup.MarkAsDeleted();
            backup.Save(sqlAccessType);
        }
        #endregion
		#endregion

        #region Prefetch Methods
		
            /// <summary>
            /// Evaluates the related one-to-many or one-to-one relationship and SQL join on properties and returns a esPrefetchMap object.
            /// </summary>
            static public EntitySpaces.Interfaces.esPrefetchMap Prefetch_CloudPrintJobCollectionByIdCloudPrinter
            {
		        // Builds a fresh map on every read, describing the one-to-many link from this
		        // printer's IdCloudPrinter to the job's IdCloudPrinter; the delegate below
		        // produces the join.
		        get
		        {
                    EntitySpaces.Interfaces.esPrefetchMap map = new EntitySpaces.Interfaces.esPrefetchMap();

					map.PrefetchDelegate = CloudPrintJobCollectionByIdCloudPrinter_Delegate;
		            map.PropertyName = "CloudPrintJobCollectionByIdCloudPrinter";
		            map.MyColumnName = "IdCloudPrinter";
					map.ParentColumnName = "IdCloudPrinter";
					map.IsMultiPartKey = false;
					return map;
		        }	
            }
				
		    /// <summary>
		    /// Called during a prefetch chain: reuses the job query passed in data.You or creates
		    /// one with a new alias, makes it the root if none exists yet, inner-joins a new
		    /// printer query to the root on IdCloudPrinter, and returns the printer query in
		    /// data.You so a further level can join onto it. Example: with a job query as root,
		    /// only jobs whose printer row exists are selected.
		    /// </summary>
		    static private void CloudPrintJobCollectionByIdCloudPrinter_Delegate(EntitySpaces.Interfaces.esPrefetchParameters data)
		    {
				CloudPrinterQuery parent = new CloudPrinterQuery(data.NextAlias());
		        CloudPrintJobQuery me = data.You != null ? data.You as CloudPrintJobQuery : new CloudPrintJobQuery(data.NextAlias());
                
		        if (data.Root == null) { data.Root = me; }	       
		    
		        data.Root.InnerJoin(parent).On(parent.IdCloudPrinter == me.IdCloudPrinter);
                
		        data.You = parent;
		    }
	   #endregion
		
        #region Properties


		/// <summary>
		/// Represents the collection of CloudPrintJob objects that are related to CloudPrinter objects.
		/// </summary>
		[XmlIgnore]
		public CloudPrintJobCollection CloudPrintJobCollectionByIdCloudPrinter
		{
			// Built on first read only: the collection gets connection names for this entity's
			// database group and is registered with SetPostSave so it is saved after this printer.
			// Jobs are loaded by this printer's IdCloudPrinter unless lazy loading is disabled, in
			// which case the collection starts empty. The key is read when the collection is
			// built, so for a new printer the added jobs get their key later from
			// ApplyPostSaveKeys.
			get
			{
			    if (_CloudPrintJobCollectionByIdCloudPrinter == null)
			    {
			        _CloudPrintJobCollectionByIdCloudPrinter = new CloudPrintJobCollection();
			        _CloudPrintJobCollectionByIdCloudPrinter.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,
                          forceDatabaseGroup, "CloudPrinter", "CollLoad");
			        this.SetPostSave("CloudPrintJobCollectionByIdCloudPrinter", _CloudPrintJobCollectionByIdCloudPrinter);
					
			        _CloudPrintJobCollectionByIdCloudPrinter.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,
                          forceDatabaseGroup, "CloudPrinter", "CollLoad");
					if(!es.IsLazyLoadDisabled)
					{
						_CloudPrintJobCollectionByIdCloudPrinter.Query.Where(_CloudPrintJobCollectionByIdCloudPrinter.Query.IdCloudPrinter == this.IdCloudPrinter);
						_CloudPrintJobCollectionByIdCloudPrinter.Query.Load();
					}

					// Auto-hookup Foreign Keys
					_CloudPrintJobCollectionByIdCloudPrinter.fks.Add(CloudPrintJobMetadata.ColumnNames.IdCloudPrinter, this.IdCloudPrinter);
				}

				return _CloudPrintJobCollectionByIdCloudPrinter;
			}
			
			// Only null is accepted and any other value throws; null drops the cached collection
			// and its post-save registration, so the next read builds and reloads a fresh one.
			set
			{
				if (value != null) throw new Exception("'value' Must be null");
				
				if (_CloudPrintJobCollectionByIdCloudPrinter != null) 
				{
				    this.RemovePostSave("CloudPrintJobCollectionByIdCloudPrinter");
					_CloudPrintJobCollectionByIdCloudPrinter = null;
				}
			}
		} 

		/// <summary>
		/// ForeignKey Property IdClient to Client.IdClient
		/// </summary>
		[XmlIgnore]
		public BusinessObjects.Client UpToClientByIdClient
		{
			// Returns null whenever lazy loading is disabled, even if a client was assigned
			// through the setter. Otherwise the client is loaded once by IdClient, on the first
			// read with a non-null IdClient, and registered with SetPreSave so it takes part in
			// this printer's save ahead of it.
			get
			{
				if(es.IsLazyLoadDisabled) return null;
				
				if(_UpToClientByIdClient == null && IdClient != null)
				{
					_UpToClientByIdClient = new Client();
					_UpToClientByIdClient.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,
                          forceDatabaseGroup, "CloudPrinter", "CollLoad");
					this.SetPreSave("UpToClientByIdClient", _UpToClientByIdClient);
					_UpToClientByIdClient.Query.Where(_UpToClientByIdClient.Query.IdClient == this.IdClient);
					_UpToClientByIdClient.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,
                          forceDatabaseGroup, "CloudPrinter", "CollLoad");
					_UpToClientByIdClient.Query.Load();
				
				}
				
				return _UpToClientByIdClient;
			}
			
			// Assigning a client copies its IdClient into this row and replaces the pre-save
			// registration; assigning null clears both the key and the cached client.
			set
			{
				this.RemovePreSave("UpToClientByIdClient");
				
				if(value == null)
				{
					this.IdClient = null;
					this._UpToClientByIdClient = null;
				}
				else
				{
					this.IdClient = value.IdClient;
					this._UpToClientByIdClient = value;
					this.SetPreSave("UpToClientByIdClient", _UpToClientByIdClient);
				}
				
			}
		}
		
		/// <summary>
		/// ForeignKey Property CloudPrinterAuthedByIdUser to User.IdUser
		/// </summary>
		[XmlIgnore]
		public BusinessObjects.User UpToUserByCloudPrinterAuthedByIdUser
		{
			// Same lazy pattern as UpToClientByIdClient, keyed by CloudPrinterAuthedByIdUser and
			// matched against the user's IdUser.
			get
			{
				if(es.IsLazyLoadDisabled) return null;
				
				if(_UpToUserByCloudPrinterAuthedByIdUser == null && CloudPrinterAuthedByIdUser != null)
				{
					_UpToUserByCloudPrinterAuthedByIdUser = new User();
					_UpToUserByCloudPrinterAuthedByIdUser.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,
                          forceDatabaseGroup, "CloudPrinter", "CollLoad");
					this.SetPreSave("UpToUserByCloudPrinterAuthedByIdUser", _UpToUserByCloudPrinterAuthedByIdUser);
					_UpToUserByCloudPrinterAuthedByIdUser.Query.Where(_UpToUserByCloudPrinterAuthedByIdUser.Query.IdUser == this.CloudPrinterAuthedByIdUser);
					_UpToUserByCloudPrinterAuthedByIdUser.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,
                          forceDatabaseGroup, "CloudPrinter", "CollLoad");
					_UpToUserByCloudPrinterAuthedByIdUser.Query.Load();
				
				}
				
				return _UpToUserByCloudPrinterAuthedByIdUser;
			}
			
			// Keeps CloudPrinterAuthedByIdUser in step with the assigned user's IdUser, or clears
			// it and the cached user on null.
			set
			{
				this.RemovePreSave("UpToUserByCloudPrinterAuthedByIdUser");
				
				if(value == null)
				{
					this.CloudPrinterAuthedByIdUser = null;
					this._UpToUserByCloudPrinterAuthedByIdUser = null;
				}
				else
				{
					this.CloudPrinterAuthedByIdUser = value.IdUser;
					this._UpToUserByCloudPrinterAuthedByIdUser = value;
					this.SetPreSave("UpToUserByCloudPrinterAuthedByIdUser", _UpToUserByCloudPrinterAuthedByIdUser);
				}
				
			}
		}
		
        #endregion

		#region esGetCollection

		/// <summary>
		/// Resolves a child collection by property name for prefetch; the one known name returns
		/// the lazily built job collection, which may load it, and any other name yields null.
		/// </summary>
		protected override EntitySpaces.Core.esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			EntitySpaces.Core.esEntityCollectionBase coll = null;
		    switch (name)
			{
				case "CloudPrintJobCollectionByIdCloudPrinter":
					coll = this.CloudPrintJobCollectionByIdCloudPrinter;
					break;
				default:
					// You got an invalid child collection name
					coll = null;
					break;
			}

			return coll;
		}

		#endregion
		
		#region esGetHierarchicalProperties

		/// <summary>
		/// Exposes the job collection as the single hierarchical child, passing its collection type
		/// and a new CloudPrintJob to the descriptor.
		/// </summary>
		protected override List<EntitySpaces.Core.esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<EntitySpaces.Core.esPropertyDescriptor> props = new List<EntitySpaces.Core.esPropertyDescriptor>();
			props.Add(new EntitySpaces.Core.esPropertyDescriptor(this, "CloudPrintJobCollectionByIdCloudPrinter", typeof(CloudPrintJobCollection), new CloudPrintJob()));

			return props;
		}
		#endregion

		#region ApplyPreSaveKeys

		/// <summary>
		/// Copies the key from each cached parent object into this row, so a key a parent received
		/// when it was saved first is carried over; skipped for deleted rows and for parents never
		/// loaded or assigned.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			if(!this.es.IsDeleted && this._UpToClientByIdClient != null)
			{
				this.IdClient = this._UpToClientByIdClient.IdClient;
			}
			if(!this.es.IsDeleted && this._UpToUserByCloudPrinterAuthedByIdUser != null)
			{
				this.CloudPrinterAuthedByIdUser = this._UpToUserByCloudPrinterAuthedByIdUser.IdUser;
			}
		}
		#endregion

		#region ApplyPostSaveKeys

		/// <summary>
		/// After this printer is saved, every job still in the Added state gets this printer's
		/// IdCloudPrinter; existing jobs keep their key, and nothing happens if the collection was
		/// never read.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
			if(this._CloudPrintJobCollectionByIdCloudPrinter != null)
			{
				foreach(CloudPrintJob obj in this._CloudPrintJobCollectionByIdCloudPrinter)
				{
					if(obj.es.IsAdded)
					{
						obj.IdCloudPrinter = this.IdCloudPrinter;
					}
				}
			}
		}
		#endregion
	}
}
