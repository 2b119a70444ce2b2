/*
 * Extends the generated EntitySpaces base types for the ExceptionLogs table with an entity, a
 * collection and a query class. Saving an entity picks a named SQL connection from SessionData,
 * records field-level change entries for modified rows, writes the row, hands the entries and a
 * timing record to DataLog, and then saves copies of the row into any other database groups
 * SessionData lists for this table. The copies carry lookForOtherTablesToSave set to false, so
 * their own Save writes straight through without copying again or logging. The collection saves
 * either through each entity's Save, when other groups exist, or in one batch with the same
 * logging.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using BusinessObjects;
using EntitySpaces.Interfaces;
using DataAccess;
using System.Data.SqlTypes;

using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;

namespace BusinessObjects
{
	[Serializable]
	[System.Xml.Serialization.XmlType("ExceptionLogs")]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]

	public class ExceptionLogs : esExceptionLogs
	{
		/// <summary>
		/// True on entities callers create; the copies built for other database groups set it to
		/// false so their Save only calls base.Save, which keeps them from copying themselves again
		/// and skips change and timing logs.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		public ExceptionLogs()
		{
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
		    get { return base.Debug; }
		}
		
		override public EntitySpaces.Core.esEntity CreateInstance()
		{
		    return new ExceptionLogs();
		}
		
		/// <summary>
		/// Builds a new T with its parameterless constructor and copies every column whose
		/// lower-cased name does not start with "id"; the key is left unset so the copy can be
		/// inserted with a key assigned later, as Save does.
		/// </summary>
		override public T Clone<T>()
		{
		    T cloned = System.Activator.CreateInstance<T>();
		    foreach (string key in this.GetCurrentListOfColumns()){
		        // For example IdExceptionLogs lowers to idexceptionlogs and is skipped, while
		        // ExceptionClassName is copied with its current value.
		        if (!key.ToLower().StartsWith("id"))
		        {
		            object value = this.GetColumn(key);
		            cloned.SetColumn(key, value);
		        }
		    }
		    return cloned;
		}
		
		/// <summary>
		/// Copies every column whose name does not start with "id" from this entity onto the given entity.
		/// </summary>
		public void Clone(EntitySpaces.Core.esEntity entity)
		{
		    // Unlike Clone<T>, this writes onto an existing entity, so the target keeps its own
		    // key while its other columns take this entity's values.
		    foreach (string key in this.GetCurrentListOfColumns()){
		        if (!key.ToLower().StartsWith("id"))
		        {
		            object value = this.GetColumn(key);
		            entity.SetColumn(key, value);
		        }
		    }
		}
		
		
		/// <summary>
		/// Order matters here: copies for other groups are prepared first, then change entries are
		/// collected, then this row is written, and the copies are saved last, because an inserted
		/// copy needs the key this row's insert produced.
		/// </summary>
		override public void Save()
		{

            // Chooses the connection name SessionData returns for this table and the save action,
            // taking forceDatabaseGroup into account.
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL2, forceDatabaseGroup, "ExceptionLogs", "Save");

		    // Captured before anything is written, so the copy loop at the end acts on whether
		    // this row started as an insert.
		    bool isInsert = this.RowState == esDataRowState.Added;
		    List<ExceptionLogs> cloneSaves = new List<ExceptionLogs>();
		    // Copies never take the logging path: with the flag false the row is written with no
		    // change entries or timing record and the method returns.
		    if (lookForOtherTablesToSave)
		    {
		        // One copy per group number SessionData returns; an empty list means only this row
		        // is saved, and rows that are neither Added nor Modified get no copies in any
		        // group.
		        foreach (int otherdatabasegroup in SessionData.IfCommonSavetoOtherGroupNumbers("ExceptionLogs", forceDatabaseGroup))
		        {
		            if (this.RowState == esDataRowState.Modified)
		            {
		                ExceptionLogs myClone = new ExceptionLogs();
		                myClone.ForceDataBaseGroup(otherdatabasegroup);
		                // An update first looks for the same key in the other group; if the row is
		                // missing there and the group is not 0, a new copy is built and inserted
		                // under this row's key, so both groups hold the same IdExceptionLogs.
		                if (!myClone.LoadByPrimaryKey(this.IdExceptionLogs) && otherdatabasegroup != 0)
		                {
		                    myClone = this.Clone<ExceptionLogs>();
		                    myClone.IdExceptionLogs = this.IdExceptionLogs;
		                    // Turning off auto-increment on the copy's key metadata lets the
		                    // explicit key value be written instead of a generated one.
		                    myClone.Meta.Columns.FindByColumnName(ExceptionLogsMetadata.ColumnNames.IdExceptionLogs).IsAutoIncrement = false;
		                    myClone.ForceDataBaseGroup(otherdatabasegroup);
		                    // Forcing Added makes the copy save as an insert even though its
		                    // values came from an updated row.
		                    myClone.RowState = esDataRowState.Added;
		                }
		                myClone.lookForOtherTablesToSave = false;
		                // Whether loaded or newly built, the copy then takes all non-key columns
		                // from this row, so the other group receives the same values.
		                this.Clone(myClone);
		                cloneSaves.Add(myClone);
		            }
		            else if (this.RowState == esDataRowState.Added)
		            {
		                // An insert copy has no key yet; it is filled in after base.Save below,
		                // once this row holds its key.
		                ExceptionLogs myClone = this.Clone<ExceptionLogs>();
		                myClone.ForceDataBaseGroup(otherdatabasegroup);
		                myClone.lookForOtherTablesToSave = false;
		                cloneSaves.Add(myClone);
		            }
		        }
		    }
		    else
		    {
		        base.Save();
		        return;
		    }
		    // The timing covers change collection, the write and the log hand-off, but not the
		    // copies saved afterwards.
		    DateTime startTime = DateTime.UtcNow;
		    List<LoggingBase> changeLogsList = new List<LoggingBase>();
		    // Entries are gathered from this row before the write; LogChanges only acts while the
		    // row is in the Modified state.
		    this.LogChanges(changeLogsList);
			this.SetSearchText();
		    base.Save();
		    // Entries reach DataLog only after the write returns; if base.Save throws, nothing is
		    // logged.
		    if (changeLogsList.Count > 0)
		    {
		        DataLog.ProcessLog(changeLogsList);
		    }
		    
		    // log performance
		    DateTime endTime = DateTime.UtcNow;
		    LogDatabasePerformance(startTime, endTime, QueryTypes.Save, 1, this.Query.es.LastQuery);
		    
		    // Copies are saved only after this row's write; each has the flag off, so its Save
		    // goes straight to base.Save.
		    foreach (ExceptionLogs cloneSave in cloneSaves)
		    {
		        if (isInsert)
		        {
		            // For inserts the copy receives the key this row now holds, for example 1042,
		            // and with auto-increment off the other group stores 1042 too.
		            cloneSave.IdExceptionLogs = this.IdExceptionLogs;
		            cloneSave.Meta.Columns.FindByColumnName(ExceptionLogsMetadata.ColumnNames.IdExceptionLogs).IsAutoIncrement = false;
		        }
		        cloneSave.Save();
		    }
        }

		internal void SetSearchText()
		{
			 // Deleted and unchanged rows return at once; only rows about to be inserted or
			 // updated go on.
			 if (this.RowState!=esDataRowState.Added && this.RowState!=esDataRowState.Modified) return;
			 string SearchText = String.Empty;

		}
        #region LogChanges

        /// <summary>
        /// Maps a column name from ExceptionLogsMetadata to the .NET type name of its value, for
        /// example ExceptionCreatedDateTime gives System.DateTime.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
		    case ExceptionLogsMetadata.ColumnNames.IdExceptionLogs:
				return "System.Int64";
		    case ExceptionLogsMetadata.ColumnNames.ExceptionClassName:
				return "System.String";
		    case ExceptionLogsMetadata.ColumnNames.ExceptionMethodName:
				return "System.String";
		    case ExceptionLogsMetadata.ColumnNames.ExceptionDescription:
				return "System.String";
		    case ExceptionLogsMetadata.ColumnNames.ExceptionStackTrace:
				return "System.String";
		    case ExceptionLogsMetadata.ColumnNames.ExceptionCreatedDateTime:
				return "System.DateTime";
		    case ExceptionLogsMetadata.ColumnNames.ExceptionNumber:
				return "System.String";
            }
            // Any name not listed, including a different casing of a listed one, gives an empty
            // string.
            return "";
        }

        /// <summary>
        /// When used in an update context orginal values inserted in the change logged to help determin was actually updated at db leve.
        /// $GOTCHA As orginal values are not reset after update there is a chance of more then one change logger being inserted if performing multiple in memory actions between update
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            // Inserts and deletes produce no entries; only Modified rows are compared, column by
            // column, and the key column is never compared.
            if (this.RowState == esDataRowState.Modified)
            {
                object orginalValueObject = null;
                string currentValue = null;
                string dataType = string.Empty;
                string dataTypeExtraInfo = string.Empty;
            
		        // Each block repeats one pattern: the original value as loaded, the current value
		        // as text through the str accessor, and an entry when the two texts differ.
		        orginalValueObject = GetOriginalColumnValue(ExceptionLogsMetadata.ColumnNames.ExceptionClassName);
		        currentValue = this.str.ExceptionClassName;
		        dataType = "System.String";
		        dataTypeExtraInfo = string.Empty;
		        // An entry needs both values non-null and different as text: an original "Timeout"
		        // against a current "Deadlock" adds one entry, while a null original or a null
		        // current value adds none.
		        if (orginalValueObject != null && currentValue != null && (Convert.ToString(orginalValueObject) != currentValue))
		        {
					string dataChangeType = Convert.ToString(orginalValueObject);
					bool hiddenDataChange = false;
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string extraInfo = "";
					string overrideColumnName = ExceptionLogsMetadata.ColumnNames.ExceptionClassName;
					string dataChangeExtraAction = "";
		            AddChangeLog(dataChangeType, currentValue, overrideColumnName, dataChangeExtraAction, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
		        orginalValueObject = GetOriginalColumnValue(ExceptionLogsMetadata.ColumnNames.ExceptionMethodName);
		        currentValue = this.str.ExceptionMethodName;
		        dataType = "System.String";
		        dataTypeExtraInfo = string.Empty;
		        if (orginalValueObject != null && currentValue != null && (Convert.ToString(orginalValueObject) != currentValue))
		        {
					string dataChangeType = Convert.ToString(orginalValueObject);
					bool hiddenDataChange = false;
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string extraInfo = "";
					string overrideColumnName = ExceptionLogsMetadata.ColumnNames.ExceptionMethodName;
					string dataChangeExtraAction = "";
		            AddChangeLog(dataChangeType, currentValue, overrideColumnName, dataChangeExtraAction, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
		        orginalValueObject = GetOriginalColumnValue(ExceptionLogsMetadata.ColumnNames.ExceptionDescription);
		        currentValue = this.str.ExceptionDescription;
		        dataType = "System.String";
		        dataTypeExtraInfo = string.Empty;
		        if (orginalValueObject != null && currentValue != null && (Convert.ToString(orginalValueObject) != currentValue))
		        {
					string dataChangeType = Convert.ToString(orginalValueObject);
					bool hiddenDataChange = false;
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string extraInfo = "";
					string overrideColumnName = ExceptionLogsMetadata.ColumnNames.ExceptionDescription;
					string dataChangeExtraAction = "";
		            AddChangeLog(dataChangeType, currentValue, overrideColumnName, dataChangeExtraAction, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
		        orginalValueObject = GetOriginalColumnValue(ExceptionLogsMetadata.ColumnNames.ExceptionStackTrace);
		        currentValue = this.str.ExceptionStackTrace;
		        dataType = "System.String";
		        dataTypeExtraInfo = string.Empty;
		        if (orginalValueObject != null && currentValue != null && (Convert.ToString(orginalValueObject) != currentValue))
		        {
					string dataChangeType = Convert.ToString(orginalValueObject);
					bool hiddenDataChange = false;
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string extraInfo = "";
					string overrideColumnName = ExceptionLogsMetadata.ColumnNames.ExceptionStackTrace;
					string dataChangeExtraAction = "";
		            AddChangeLog(dataChangeType, currentValue, overrideColumnName, dataChangeExtraAction, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
		        orginalValueObject = GetOriginalColumnValue(ExceptionLogsMetadata.ColumnNames.ExceptionCreatedDateTime);
		        currentValue = this.str.ExceptionCreatedDateTime;
		        dataType = "System.DateTime";
		        dataTypeExtraInfo = string.Empty;
		        if (orginalValueObject != null && currentValue != null && (Convert.ToString(orginalValueObject) != currentValue))
		        {
		            string originalValueString = Convert.ToString(orginalValueObject);
		            // When the original is a DateTime both sides are logged as tick counts rather
		            // than date text, so values one second apart differ by 10,000,000 ticks.
		            if (orginalValueObject is DateTime)
		            {
		                DateTime date = (DateTime)orginalValueObject;
		                originalValueString = date.Ticks.ToString();
		                currentValue = ExceptionCreatedDateTime.Ticks.ToString(); // not sure what default format would be and is just case of the original passed in value had time includes
		            }
					string dataChangeType = Convert.ToString(originalValueString);
					bool hiddenDataChange = false;
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string extraInfo = "";
					string overrideColumnName = ExceptionLogsMetadata.ColumnNames.ExceptionCreatedDateTime;
					string dataChangeExtraAction = "";
		            AddChangeLog(dataChangeType, currentValue, overrideColumnName, dataChangeExtraAction, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
		        orginalValueObject = GetOriginalColumnValue(ExceptionLogsMetadata.ColumnNames.ExceptionNumber);
		        currentValue = this.str.ExceptionNumber;
		        dataType = "System.String";
		        dataTypeExtraInfo = string.Empty;
		        if (orginalValueObject != null && currentValue != null && (Convert.ToString(orginalValueObject) != currentValue))
		        {
					string dataChangeType = Convert.ToString(orginalValueObject);
					bool hiddenDataChange = false;
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string extraInfo = "";
					string overrideColumnName = ExceptionLogsMetadata.ColumnNames.ExceptionNumber;
					string dataChangeExtraAction = "";
		            AddChangeLog(dataChangeType, currentValue, overrideColumnName, dataChangeExtraAction, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

            }
        }

        /// <summary>
        /// Wraps one column change in a DataChangeLogger tagged with this row's key and the
        /// ExceptionLogs data set name and appends it to the caller's list; nothing is written
        /// until the caller passes the list to DataLog.ProcessLog.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, 
            string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            DataChangeLogger changeLogger = new DataChangeLogger();
            changeLogger.Id = this.IdExceptionLogs;
            changeLogger.DataSetname = "ExceptionLogs";
            changeLogger.FieldName = columnName;
            changeLogger.OldValue = orginalValue;
            changeLogger.NewValue = currentValue;
            changeLogger.DataType = dataType;
            changeLogger.DisplayFieldName = overrideColumnName;

            changeLogger.EnumName = enumName;
            changeLogger.LookupRefFormula = lookupRefFormula;
            changeLogger.LookupForeignKeyFormula = lookupForeignKeyFormula;
            changeLogger.DataTypeExtraInfo = extraInfo;
            changeLogger.HiddenDataChange = hiddenDataChange;

            changeLogsList.Add(changeLogger);
        }

        #endregion

        /// <summary>
        /// Sends one timing record for this table when database performance logging is enabled; the
        /// collection's Save calls it too, passing its row count.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            // The body sits in an empty catch, so a failure while building or sending the record
            // is dropped and never reaches the save that called it.
            try
            {
                if (!DataLog.LogDatabasePerformanceLoggerEnabled)
                {
                    return;
                }
                queryStr = StringExtensions.IfNullOrEmpty(queryStr, string.Empty);
                LoggingBase performanceLogger = new DatabasePerformanceLogger("ExceptionLogs", startQuery, endQuery, queryStr, rowCount, queryType);
                DataLog.ProcessLog(performanceLogger);
            }
            catch
            {
            }
        }

		/// <summary>
		/// Deletes by key without loading the row: an entity holding only the key is made unchanged
		/// by AcceptChanges, then MarkAsDeleted and Save turn it into a delete.
		/// </summary>
		public static void Delete(System.Int64 _idExceptionLogs)
		{
			ExceptionLogs entity = new ExceptionLogs();
			entity.IdExceptionLogs= _idExceptionLogs;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			// Through the override a Deleted row gets no copies and no change entries, so only
			// this entity's own group is touched, and a timing record is still sent.
			entity.Save();
			
		}
		
		/// <summary>
		/// Calls the base Save overload taking an access type rather than the parameterless Save
		/// overridden above.
		/// </summary>
		public static void Delete(System.Int64 _idExceptionLogs, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
			ExceptionLogs entity = new ExceptionLogs();
			entity.IdExceptionLogs= _idExceptionLogs;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
	}
	
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("ExceptionLogsCollection")]
	public class ExceptionLogsCollection : esExceptionLogsCollection, IEnumerable<ExceptionLogs>
	{
		public ExceptionLogsCollection()
		{
		}
		
		/// <summary>
		/// Searches only the rows already loaded, not the database; returns null when no row has
		/// the key and throws InvalidOperationException if more than one does.
		/// </summary>
		public ExceptionLogs FindByPrimaryKey(System.Int64 idExceptionLogs)
		{
	        return this.SingleOrDefault(e => e.IdExceptionLogs == idExceptionLogs);
		}
		
				
        /// <summary>
        /// Returns a boolean based on whether the sql string passed in returns a value.
        /// </summary>
        public bool LoadFromSql(string sql)
        {
            // The text runs as raw SQL through the framework's SQL query type, so the caller
            // supplies the whole statement.
            return this.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
        }
        
		/// <summary>
		/// With other groups present each row saves on its own so its Save can make the copies;
		/// otherwise all rows are written in one batch with the same logging.
		/// </summary>
		override public void Save()
		{

            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL2, forceDatabaseGroup, "ExceptionLogs", "Save");

		    List<int> otherDatabaseGroups = SessionData.IfCommonSavetoOtherGroupNumbers("ExceptionLogs", forceDatabaseGroup);
		    if (otherDatabaseGroups.Count > 0)
		    {
                foreach (ExceptionLogs _entiy in this)
                {
                	// Each row takes the collection's forced group before its own Save, so its
                	// connection and copy targets come from that group.
                	_entiy.ForceDataBaseGroup(forceDatabaseGroup);
                	_entiy.Save();
                }
		        // No collection-level timing record is sent on this path; each row's Save sends
		        // its own.
		        return;
		    }
		    
		    DateTime startTime = DateTime.UtcNow;
		    List<LoggingBase> changeLogsList = new List<LoggingBase>();
		    // Change entries for every row are gathered before the single batch write.
		    foreach (ExceptionLogs _entity in this)
		    {
		        _entity.LogChanges(changeLogsList);
				_entity.SetSearchText();
			}
		    
		    base.Save();
		    if (changeLogsList.Count > 0)
		    {
		        DataLog.ProcessLog(changeLogsList);
		    }
		    
		    // log performance
		    DateTime endTime = DateTime.UtcNow;
		    // The record counts every row in the collection, for example 25 for 25 loaded rows,
		    // whatever their state.
		    ExceptionLogs.LogDatabasePerformance(startTime, endTime, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
        }
	}
	
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class ExceptionLogsQuery : esExceptionLogsQuery
	{
		public ExceptionLogsQuery()
		{
		}
		
		/// <summary>
		/// The alias is the name this query's table takes when it is joined into another query.
		/// </summary>
		public ExceptionLogsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName() {
			return "ExceptionLogsQuery" ;
		}
		
		// Explicit operators to support serialization
		
		public static explicit operator string(ExceptionLogsQuery query)
		{
			// Casting a query to string gives its XML form and casting that string back rebuilds
			// an ExceptionLogsQuery, so a query can travel as text.
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator ExceptionLogsQuery(string query)
		{
			return (ExceptionLogsQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ExceptionLogsQuery));
		}
		
	}
}
