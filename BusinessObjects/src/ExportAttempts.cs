/*
 * Extends the generated EntitySpaces types for the ExportAttempts table with an entity, a
 * collection and a query class. An entity Save picks a named connection from SessionData, prepares
 * copies for any other database groups listed for the table, writes the row, sends a timing record
 * to DataLog and then saves the copies, which carry lookForOtherTablesToSave false so they write
 * directly. The collection either saves each row through that path or, when no other groups exist,
 * writes all rows in one batch and reports their count.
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
	[System.Xml.Serialization.XmlType("ExportAttempts")]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]

	public class ExportAttempts : esExportAttempts
	{
		/// <summary>
		/// Copies made for other groups set this false, so their Save goes straight to base.Save
		/// without copying again or logging.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		public ExportAttempts()
		{
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
		    get { return base.Debug; }
		}
		
		override public EntitySpaces.Core.esEntity CreateInstance()
		{
		    return new ExportAttempts();
		}
		
		/// <summary>
		/// Copies every column whose lower-cased name does not start with "id" into a new T; the
		/// primary key stays unset so Save can assign it.
		/// </summary>
		override public T Clone<T>()
		{
		    T cloned = System.Activator.CreateInstance<T>();
		    foreach (string key in this.GetCurrentListOfColumns()){
		        // Foreign keys are skipped too: IdExportId and IdExportRule both lower to names
		        // starting with "id", so neither Clone<T> nor Clone(entity) copies them, and only
		        // columns such as ExportDataType or ExportAttemptCount carry over.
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
		    foreach (string key in this.GetCurrentListOfColumns()){
		        if (!key.ToLower().StartsWith("id"))
		        {
		            object value = this.GetColumn(key);
		            entity.SetColumn(key, value);
		        }
		    }
		}
		
		
		/// <summary>
		/// Copies are prepared before this row is written and saved after it, because an inserted
		/// copy takes the key this row's insert produced.
		/// </summary>
		override public void Save()
		{

            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL2, forceDatabaseGroup, "ExportAttempts", "Save");

		    // Recorded before the write, so the copy loop acts on the row's starting state.
		    bool isInsert = this.RowState == esDataRowState.Added;
		    List<ExportAttempts> cloneSaves = new List<ExportAttempts>();
		    if (lookForOtherTablesToSave)
		    {
		        // One copy per group SessionData lists for this table; rows neither Added nor
		        // Modified get none.
		        foreach (int otherdatabasegroup in SessionData.IfCommonSavetoOtherGroupNumbers("ExportAttempts", forceDatabaseGroup))
		        {
		            if (this.RowState == esDataRowState.Modified)
		            {
		                ExportAttempts myClone = new ExportAttempts();
		                myClone.ForceDataBaseGroup(otherdatabasegroup);
		                // An update that finds no row with this key in a group other than 0 builds
		                // a new copy instead, inserted under the same key.
		                if (!myClone.LoadByPrimaryKey(this.IdExportAttempts) && otherdatabasegroup != 0)
		                {
		                    myClone = this.Clone<ExportAttempts>();
		                    myClone.IdExportAttempts = this.IdExportAttempts;
		                    // Auto-increment is switched off on the copy's key so the explicit
		                    // IdExportAttempts is written rather than a generated value.
		                    myClone.Meta.Columns.FindByColumnName(ExportAttemptsMetadata.ColumnNames.IdExportAttempts).IsAutoIncrement = false;
		                    myClone.ForceDataBaseGroup(otherdatabasegroup);
		                    myClone.RowState = esDataRowState.Added;
		                }
		                myClone.lookForOtherTablesToSave = false;
		                // The copy then takes all columns not starting with "id" from this row.
		                this.Clone(myClone);
		                cloneSaves.Add(myClone);
		            }
		            else if (this.RowState == esDataRowState.Added)
		            {
		                // The insert copy gets its key after base.Save below.
		                ExportAttempts myClone = this.Clone<ExportAttempts>();
		                myClone.ForceDataBaseGroup(otherdatabasegroup);
		                myClone.lookForOtherTablesToSave = false;
		                cloneSaves.Add(myClone);
		            }
		        }
		    }
		    else
		    {
		        // Reached only by copies, so they are written without change entries or timing
		        // records.
		        base.Save();
		        return;
		    }
		    DateTime startTime = DateTime.UtcNow;
		    List<LoggingBase> changeLogsList = new List<LoggingBase>();
		    this.LogChanges(changeLogsList);
			this.SetSearchText();
		    base.Save();
		    if (changeLogsList.Count > 0)
		    {
		        DataLog.ProcessLog(changeLogsList);
		    }
		    
		    // log performance
		    DateTime endTime = DateTime.UtcNow;
		    LogDatabasePerformance(startTime, endTime, QueryTypes.Save, 1, this.Query.es.LastQuery);
		    
		    foreach (ExportAttempts cloneSave in cloneSaves)
		    {
		        if (isInsert)
		        {
		            // The copy takes this row's key after the insert, for example 57, and with
		            // auto-increment off the other group stores 57 as well.
		            cloneSave.IdExportAttempts = this.IdExportAttempts;
		            cloneSave.Meta.Columns.FindByColumnName(ExportAttemptsMetadata.ColumnNames.IdExportAttempts).IsAutoIncrement = false;
		        }
		        cloneSave.Save();
		    }
        }
        

		internal void SetSearchText()
		{
			 // Only rows about to be inserted or updated go past this check.
			 if (this.RowState!=esDataRowState.Added && this.RowState!=esDataRowState.Modified) return;
			 string SearchText = String.Empty;

		}
        #region LogChanges

        /// <summary>
        /// Maps a column name from ExportAttemptsMetadata to its .NET type name;
        /// ExportAttemptProgressState, for example, gives System.Int32.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
		    case ExportAttemptsMetadata.ColumnNames.IdExportAttempts:
				return "System.Int64";
		    case ExportAttemptsMetadata.ColumnNames.IdExportId:
				return "System.Int64";
		    case ExportAttemptsMetadata.ColumnNames.ExportDataType:
				return "System.Int32";
		    case ExportAttemptsMetadata.ColumnNames.ExportAttemptCreated:
				return "System.DateTime";
		    case ExportAttemptsMetadata.ColumnNames.ExportLastAttempt:
				return "System.DateTime";
		    case ExportAttemptsMetadata.ColumnNames.ExportAttemptProgressState:
				return "System.Int32";
		    case ExportAttemptsMetadata.ColumnNames.ExportAttemptCount:
				return "System.Int32";
		    case ExportAttemptsMetadata.ColumnNames.ExportNextAttempt:
				return "System.DateTime";
		    case ExportAttemptsMetadata.ColumnNames.ExportLastAttemptNotes:
				return "System.String";
		    case ExportAttemptsMetadata.ColumnNames.IdExportRule:
				return "System.Int64";
            }
            // Unlisted or differently cased names give an empty string.
            return "";
        }

        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (this.RowState == esDataRowState.Modified)
            {
                object orginalValueObject = null;
                string currentValue = null;
                string dataType = string.Empty;
                string dataTypeExtraInfo = string.Empty;
            }
        }

        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, 
            string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
        }

        #endregion

        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            // An empty catch surrounds the body, so a failure while sending the timing record
            // never reaches the calling save.
            try
            {
                if (!DataLog.LogDatabasePerformanceLoggerEnabled)
                {
                    return;
                }
                queryStr = StringExtensions.IfNullOrEmpty(queryStr, string.Empty);
                LoggingBase performanceLogger = new DatabasePerformanceLogger("ExportAttempts", startQuery, endQuery, queryStr, rowCount, queryType);
                DataLog.ProcessLog(performanceLogger);
            }
            catch
            {
            }
        }

		/// <summary>
		/// Builds an entity holding only the key, makes it unchanged with AcceptChanges and marks
		/// it deleted, so Save issues a delete without loading the row.
		/// </summary>
		public static void Delete(System.Int64 _idExportAttempts)
		{
			ExportAttempts entity = new ExportAttempts();
			entity.IdExportAttempts= _idExportAttempts;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			// The override gives a Deleted row no copies, so only this entity's group is changed;
			// a timing record is still sent.
			entity.Save();
			
		}
		
		/// <summary>
		/// Calls the base Save overload taking an access type rather than the parameterless Save
		/// overridden above.
		/// </summary>
		public static void Delete(System.Int64 _idExportAttempts, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
			ExportAttempts entity = new ExportAttempts();
			entity.IdExportAttempts= _idExportAttempts;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
	}
	
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("ExportAttemptsCollection")]
	public class ExportAttemptsCollection : esExportAttemptsCollection, IEnumerable<ExportAttempts>
	{
		public ExportAttemptsCollection()
		{
		}
		
		/// <summary>
		/// Searches the loaded rows only; null when none match, InvalidOperationException when more
		/// than one does.
		/// </summary>
		public ExportAttempts FindByPrimaryKey(System.Int64 idExportAttempts)
		{
	        return this.SingleOrDefault(e => e.IdExportAttempts == idExportAttempts);
		}
		
				
        /// <summary>
        /// Returns a boolean based on whether the sql string passed in returns a value.
        /// </summary>
        public bool LoadFromSql(string sql)
        {
            return this.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
        }
        
		/// <summary>
		/// When other groups exist, rows save one by one so each can make its copies; otherwise one
		/// batch write with change entries and a timing record counting every row.
		/// </summary>
		override public void Save()
		{

            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL2, forceDatabaseGroup, "ExportAttempts", "Save");

		    List<int> otherDatabaseGroups = SessionData.IfCommonSavetoOtherGroupNumbers("ExportAttempts", forceDatabaseGroup);
		    if (otherDatabaseGroups.Count > 0)
		    {
                foreach (ExportAttempts _entiy in this)
                {
                	// Each row takes the collection's forced group before saving, so its
                	// connection and copy targets come from that group.
                	_entiy.ForceDataBaseGroup(forceDatabaseGroup);
                	_entiy.Save();
                }
		        return;
		    }
		    
		    DateTime startTime = DateTime.UtcNow;
		    List<LoggingBase> changeLogsList = new List<LoggingBase>();
		    foreach (ExportAttempts _entity in this)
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
		    // With 12 rows loaded, for example, the record reports 12 whatever each row's state.
		    ExportAttempts.LogDatabasePerformance(startTime, endTime, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
        }
	}
	
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class ExportAttemptsQuery : esExportAttemptsQuery
	{
		public ExportAttemptsQuery()
		{
		}
		
		/// <summary>
		/// Sets the alias this query's table uses when joined into another query.
		/// </summary>
		public ExportAttemptsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName() {
			return "ExportAttemptsQuery" ;
		}
		
		// Explicit operators to support serialization
		
		public static explicit operator string(ExportAttemptsQuery query)
		{
			// Gives the query's XML form; the opposite cast below rebuilds an ExportAttemptsQuery
			// from that text.
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator ExportAttemptsQuery(string query)
		{
			return (ExportAttemptsQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ExportAttemptsQuery));
		}
		
	}
}
