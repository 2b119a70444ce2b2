/*
 * Wraps the ServerNode and ServerNodeAction tables in EntitySpaces entity, collection and query
 * classes that add change logging, save timing and copying of saved rows into other database
 * groups. An entity Save picks a connection name from SessionData for forceDatabaseGroup and asks
 * SessionData which other group numbers share the table. It queues a copy of the row for each such
 * group, records column-level change logs, saves the row itself, and then saves the queued copies.
 * The copies carry lookForOtherTablesToSave set to false, so their own Save goes straight to the
 * base save and does not fan out again. A collection either hands each row to that entity Save
 * when other groups exist, or saves all rows in one batch with the same logging. The query classes
 * add join aliases and XML round-tripping through the EntitySpaces serializer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Diagnostics;
using DataAccess;

#region ServerNode

namespace BusinessObjects
{	
	/// <summary>
	/// Encapsulates the 'ServerNode' table
	/// </summary>
	
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[XmlType("ServerNode")]
	public class ServerNode : esServerNode
	{
        /// <summary>
        /// When true, Save queues copies for other database groups and writes change and
        /// performance logs; copies built inside Save set it to false so saving them only calls
        /// base.Save.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;
		#region class methods
        /// <summary>
        /// Constructor
        /// </summary>
        public ServerNode()
        {
                  
        }

		/// <summary>
		/// RootHidden makes the debugger show the items of base.Debug directly instead of nesting
		/// them under a Debug node; it works with the DebuggerDisplay attribute on the class.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override EntitySpaces.Core.esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}

		/// <summary>
		/// If called will always give you a new row.
		/// </summary>
		/// <returns>ServerNode</returns>
		public override EntitySpaces.Core.esEntity CreateInstance()
		{
            // The base framework uses this factory whenever it needs a fresh ServerNode, so it
            // must return the concrete type rather than the generated base type.
            return new ServerNode();
 		}

        /// <summary>
        /// Generic Clone
        /// </summary>
        /// <returns>ServerNode</returns>
        public override T Clone<T>()
        {
            // Builds a new entity of type T and copies every column except those whose name starts
            // with "id" in any case. For example "IdServerNode" lowercases to "idservernode" and
            // is skipped, while "ServerNodeName" is copied. The result therefore has no primary
            // key and callers must set one.
            T instance = new T();

            foreach (string colname in base.GetCurrentListOfColumns())
            {
                // The test is case-insensitive and matches any column name beginning with "id",
                // not only the key column.
                if (!colname.ToLower().StartsWith("id"))
                {
                    object val = GetColumn(colname);
                    instance.SetColumn(colname, val);
                }
            }

            return instance;
        }

        /// <summary>
        /// Same column filter as Clone&lt;T&gt;, but writes into an existing entity. Save uses it
        /// to overwrite a row loaded from another group with this row's current values.
        /// </summary>
        public void Clone(EntitySpaces.Core.esEntity entity)
        {
            
            foreach (string colname in base.GetCurrentListOfColumns())
            {
                if (!colname.ToLower().StartsWith("id"))
                {
                    object val = GetColumn(colname);
                    entity.SetColumn(colname, val);
                }
            }
        }

        public override void Save()
        {
            // The connection name depends on forceDatabaseGroup, so a copy must have its group
            // forced before Save is called.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ServerNode", "Save");
            // is it new row
            bool newRow = (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added);
            
            // these are new rows that will be saved, after save this object to the master database
            List<ServerNode> saveToOtherTables = new List<ServerNode>();

            // Copies built below set this flag to false, so only the first Save in a chain reaches
            // this branch.
            if (lookForOtherTablesToSave)
            {
                // Each group number returned here gets at most one queued copy. An empty sequence
                // queues nothing, and the row is still logged and saved below.
                foreach (int groupNum in DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ServerNode", this.forceDatabaseGroup))
                {
                    // Only Modified and Added rows queue copies. Rows in any other state,
                    // including Deleted, are saved only to this connection.
                    if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
                    {
                        // Checks whether the row already exists in the target group by loading it
                        // there under the same key.
                        ServerNode ct = new ServerNode();
                        ct.ForceDataBaseGroup(groupNum);

                        // A missing row in any group other than 0 is rebuilt as an insert. For
                        // group 0 a failed load keeps the empty entity, which still receives the
                        // copied columns and is queued.
                        if (!ct.LoadByPrimaryKey(this.IdServerNode) && groupNum != 0)
                        {
                            // record doesn't exist create it and set the primary key from the local database
                            ct = this.Clone<ServerNode>();
                            // Clone<ServerNode> skips the key, so it is copied explicitly to keep
                            // the same id in both groups.
                            ct.IdServerNode = this.IdServerNode;
                            // Turning off auto-increment on the copy's column metadata lets the
                            // insert write the explicit key instead of treating the column as
                            // generated.
                            ct.Meta.Columns.FindByColumnName("IdServerNode").IsAutoIncrement = false;
                            ct.ForceDataBaseGroup(groupNum);

                            // Forces the copy to be written as an insert into the target group.
                            ct.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
                        }
                        // Stops the copy from looking for further groups when its own Save runs
                        // later.
                        ct.lookForOtherTablesToSave = false;
                        // Overwrites every non-id column of the loaded or rebuilt row with this
                        // row's current values, so the saved copy matches this row.
                        this.Clone(ct);
                        saveToOtherTables.Add(ct);
                    }
                    else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
                    {
                        // For a new row, the key is not known yet; it is filled in after base.Save
                        // below.
                        ServerNode ct = this.Clone<ServerNode>();
                        ct.ForceDataBaseGroup(groupNum);
                        ct.lookForOtherTablesToSave = false;
                        saveToOtherTables.Add(ct);
                    }
                }
            }
            else
            {
                // A copy, or any entity with the flag cleared, skips change logging, performance
                // logging and replication.
                base.Save();
                return;
            }

            // Start time for the performance log; it covers change logging, search text and the
            // save itself.
            DateTime startQuery = DateTime.UtcNow;
            List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();
            // LogChanges only acts while RowState is Modified, so it is called ahead of base.Save.
            this.LogChanges(changeLogsList);

            this.SetSearchText();

            // If this throws, no change log is processed and no queued copy is saved, because
            // those steps come after it.
            base.Save();
            
            // Change logs are only handed on after the save has returned without an exception.
            if (changeLogsList.Count > 0)
                DataAccess.DataLog.ProcessLog(changeLogsList);

            DateTime endQuery = DateTime.UtcNow;
            // Records a row count of 1 and the last query text that EntitySpaces ran for this
            // entity.
            LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);

            // save the saveToOtherTables
            foreach (ServerNode record in saveToOtherTables)
            {
                // newRow was captured before base.Save, so this still reflects whether the row was
                // an insert. For example, if the insert produced key 42, each queued copy is given
                // 42 and written with that explicit key.
                if (newRow)
                {
                    record.IdServerNode = this.IdServerNode;
                    record.Meta.Columns.FindByColumnName("IdServerNode").IsAutoIncrement = false;
                }
                // Each copy has lookForOtherTablesToSave false, so this call goes straight to
                // base.Save on that copy's forced group.
                record.Save();
            }
        }

        internal void SetSearchText()
        {
            // Only rows about to be inserted or updated pass this guard.
            if (this.RowState != EntitySpaces.Interfaces.esDataRowState.Added && this.RowState != EntitySpaces.Interfaces.esDataRowState.Modified)
                return;

            string searchText = string.Empty;
        }

        public string GetColumnType(string columnName)
        {
            // Maps a column name to its CLR type name. The match is case-sensitive, so
            // "idservernode" falls through.
            switch (columnName)
            {
				case "IdServerNode":
					return "System.Int64";
				case "ServerNodeName":
					return "System.String";
				case "ServerNodeIp":
					return "System.String";
				case "ServerNodeStatus":
					return "System.Int32";
				case "ServerNodeHaProxyPendingState":
					return "System.String";
				case "ServerInternalNameOnly":
					return "System.String";
				case "ServerNodeHaProxyCurrentState":
					return "System.String";
				case "ServerNodeLastResourceCheck":
					return "System.DateTime";
				case "ServerNodeLastCpuRead":
					return "System.String";
				case "ServerNodeLastMemoryRead":
					return "System.String";
				case "ServerNodeCurrentSessionCount":
					return "System.Int32";
				case "ServerNodeHaProxyCurrentState2":
					return "System.String";
				case "ServerNodeCurrentSessionCount2":
					return "System.Int32";
            }
            // Returned for any name not listed above, including null.
            return "";
        }

        internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
        {
            // Only modified rows produce change entries; added, deleted and unchanged rows leave
            // the list as it was.
            if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
            {
                object orgObject = null;
                string orginalValue = null;
                string currentValue = null;
                string dataType = string.Empty;
                string dataTypeExtraInfo = string.Empty;

                // Each block below compares the stored original value, turned into a string with
                // Convert.ToString, against the current value as text from the str accessor. One
                // entry is added per column whose text differs.
                orgObject = this.GetOriginalColumnValue("ServerNodeName");
                currentValue = this.str.ServerNodeName;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;

				// Both sides must be non-null, so a change from null to a value, or from a value
				// to null, is not logged. For example, an original "node-a" and a current "node-b"
				// log one entry, while null to "node-b" logs none.
				if (orgObject != null && currentValue != null && Convert.ToString(orgObject) != currentValue)
				{
        			orginalValue = Convert.ToString(orgObject);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					string columnName = "ServerNodeName";
					string overrideColumnName = "";
					AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}

                orgObject = this.GetOriginalColumnValue("ServerNodeIp");
                currentValue = this.str.ServerNodeIp;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;

				if (orgObject != null && currentValue != null && Convert.ToString(orgObject) != currentValue)
				{
        			orginalValue = Convert.ToString(orgObject);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					string columnName = "ServerNodeIp";
					string overrideColumnName = "";
					AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}

                orgObject = this.GetOriginalColumnValue("ServerNodeStatus");
                currentValue = this.str.ServerNodeStatus;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;

				if (orgObject != null && currentValue != null && Convert.ToString(orgObject) != currentValue)
				{
        			orginalValue = Convert.ToString(orgObject);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					string columnName = "ServerNodeStatus";
					string overrideColumnName = "";
					AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}

                orgObject = this.GetOriginalColumnValue("ServerNodeHaProxyPendingState");
                currentValue = this.str.ServerNodeHaProxyPendingState;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;

				if (orgObject != null && currentValue != null && Convert.ToString(orgObject) != currentValue)
				{
        			orginalValue = Convert.ToString(orgObject);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					string columnName = "ServerNodeHaProxyPendingState";
					string overrideColumnName = "";
					AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}

                orgObject = this.GetOriginalColumnValue("ServerInternalNameOnly");
                currentValue = this.str.ServerInternalNameOnly;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;

				if (orgObject != null && currentValue != null && Convert.ToString(orgObject) != currentValue)
				{
        			orginalValue = Convert.ToString(orgObject);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					string columnName = "ServerInternalNameOnly";
					string overrideColumnName = "";
					AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}

                orgObject = this.GetOriginalColumnValue("ServerNodeHaProxyCurrentState");
                currentValue = this.str.ServerNodeHaProxyCurrentState;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;

				if (orgObject != null && currentValue != null && Convert.ToString(orgObject) != currentValue)
				{
        			orginalValue = Convert.ToString(orgObject);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					string columnName = "ServerNodeHaProxyCurrentState";
					string overrideColumnName = "";
					AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}

                orgObject = this.GetOriginalColumnValue("ServerNodeLastResourceCheck");
                currentValue = this.str.ServerNodeLastResourceCheck;
                dataType = "System.DateTime";
                dataTypeExtraInfo = string.Empty;

				if (orgObject != null && currentValue != null && Convert.ToString(orgObject) != currentValue)
				{
					orginalValue = Convert.ToString(orgObject);
					// Date columns are logged as tick counts rather than formatted text, so the
					// old and new values compare regardless of culture formatting.
					if (orgObject is DateTime)
					{
						DateTime dt = (DateTime)orgObject;
						orginalValue = dt.Ticks.ToString();
						// The column is nullable; a current value with no value is logged as "0"
						// ticks.
						currentValue = this.ServerNodeLastResourceCheck.HasValue ? this.ServerNodeLastResourceCheck.Value.Ticks.ToString() : "0";
					}
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					string columnName = "ServerNodeLastResourceCheck";
					string overrideColumnName = "";
					AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}

                orgObject = this.GetOriginalColumnValue("ServerNodeLastCpuRead");
                currentValue = this.str.ServerNodeLastCpuRead;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;

				if (orgObject != null && currentValue != null && Convert.ToString(orgObject) != currentValue)
				{
        			orginalValue = Convert.ToString(orgObject);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					string columnName = "ServerNodeLastCpuRead";
					string overrideColumnName = "";
					AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}

                orgObject = this.GetOriginalColumnValue("ServerNodeLastMemoryRead");
                currentValue = this.str.ServerNodeLastMemoryRead;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;

				if (orgObject != null && currentValue != null && Convert.ToString(orgObject) != currentValue)
				{
        			orginalValue = Convert.ToString(orgObject);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					string columnName = "ServerNodeLastMemoryRead";
					string overrideColumnName = "";
					AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}

                orgObject = this.GetOriginalColumnValue("ServerNodeCurrentSessionCount");
                currentValue = this.str.ServerNodeCurrentSessionCount;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;

				if (orgObject != null && currentValue != null && Convert.ToString(orgObject) != currentValue)
				{
        			orginalValue = Convert.ToString(orgObject);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					string columnName = "ServerNodeCurrentSessionCount";
					string overrideColumnName = "";
					AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}

                orgObject = this.GetOriginalColumnValue("ServerNodeHaProxyCurrentState2");
                currentValue = this.str.ServerNodeHaProxyCurrentState2;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;

				if (orgObject != null && currentValue != null && Convert.ToString(orgObject) != currentValue)
				{
        			orginalValue = Convert.ToString(orgObject);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					string columnName = "ServerNodeHaProxyCurrentState2";
					string overrideColumnName = "";
					AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}

                orgObject = this.GetOriginalColumnValue("ServerNodeCurrentSessionCount2");
                currentValue = this.str.ServerNodeCurrentSessionCount2;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;

				if (orgObject != null && currentValue != null && Convert.ToString(orgObject) != currentValue)
				{
        			orginalValue = Convert.ToString(orgObject);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					string columnName = "ServerNodeCurrentSessionCount2";
					string overrideColumnName = "";
					AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}

            }
        }

        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType,
            string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            // log the record for updates
            DataAccess.DataChangeLogger changeLogger = new DataAccess.DataChangeLogger();
            // The logger is added before its properties are set; because the list holds the same
            // object, the values assigned below still appear in the list.
            changeLogsList.Add(changeLogger);

            // Every entry carries this row's key, the table name and the column name, so one
            // modified row with two changed columns yields two entries with the same Id.
            changeLogger.Id = this.IdServerNode;
            changeLogger.DataSetname = "ServerNode";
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
        }

       internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
        {
            // Any exception raised while logging is swallowed, so a failing performance log never
            // fails the save that called it.
            try
            {
                // Nothing is built or sent when performance logging is switched off.
                if (!DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled)
                    return;

                // queryStr is run through IfNullOrEmpty with an empty string as the default before
                // the logger is built.
                queryStr = queryStr.IfNullOrEmpty(string.Empty);

                // log performance
                DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("ServerNode", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            { }
        }

        /// <summary>
        /// Deletes by key without loading the row: the entity gets only its key, AcceptChanges
        /// makes it look like an existing unchanged row, and MarkAsDeleted turns that into a
        /// delete. The overridden Save then queues no copies, because the row is neither Modified
        /// nor Added.
        /// </summary>
        public static void Delete(Int64 idServerNode)
        {
            ServerNode entity = new ServerNode();
            entity.IdServerNode = idServerNode;

            // Without this step the entity would be a new, unsaved row, which cannot be marked for
            // deletion as an existing record.
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save();
        }

        /// <summary>
        /// Same steps as the other overload, but it ends with the base Save overload that takes an
        /// access type rather than the parameterless override above.
        /// </summary>
        public static void Delete(Int64 idServerNode, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
        {
            ServerNode entity = new ServerNode();
            entity.IdServerNode = idServerNode;

            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }

        #endregion
	}
}
#endregion

#region ServerNodeCollection

namespace BusinessObjects
{	
	/// <summary>
	/// Collection of ServerNode rows whose Save either delegates to each row's own Save or saves in
	/// one batch, depending on whether other database groups share the table.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[XmlType("ServerNodeCollection")]
	public class ServerNodeCollection : esServerNodeCollection, IEnumerable<ServerNode>
	{
        #region Class Methods

        public ServerNodeCollection()
        {

        }

        /// <summary>
        /// Finds a ServerNode in the loaded collection by its primary key
        /// </summary>
        /// <param name="idServerNode">Primary Id</param>
        /// <returns>ServerNode or null</returns>
        public ServerNode FindByPrimaryKey(Int64 idServerNode)
        {
            // SingleOrDefault returns null when no loaded row matches and throws when two or more
            // rows share the key.
            return this.SingleOrDefault(e => e.IdServerNode == idServerNode);
        }  

        /// <summary>
        /// Loads a collection from a SQL command
        /// The query must have the fields in the same order as the table design
        /// Example : select * from ServerNode Order by Id DESC
        /// Example : select Id , [Name] , Extra from ServerNode where Id > 100 Order By Id DESC
        /// </summary>
        /// <param name="sql">a string of a SQL statement</param>
        /// <returns>bool - load success</returns>
        public bool LoadFromSql(string sql)
        {
            // The SQL text is passed to the base Load unchanged; the return value reports whether
            // the load succeeded.
            return base.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
        }

        public override void Save()
        {            
            // The collection's connection follows its own forceDatabaseGroup, just as the entity
            // Save does for a single row.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ServerNode", "Save");
            // When any other group shares the table, batch saving is skipped so every row goes
            // through ServerNode.Save and its copying into those groups.
            if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ServerNode", forceDatabaseGroup).Count > 0)
            {
                // Each row is first moved to the collection's group, so a row loaded elsewhere is
                // saved against the same connection as the collection.
                foreach (ServerNode record in this)
                {
                    record.ForceDataBaseGroup(forceDatabaseGroup);
                    record.Save();
                }

                return;
            }

            // This batch path runs only when no other group shares the table.
            DateTime startQuery = DateTime.UtcNow;
            
            List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();
            foreach (ServerNode record in this)
            {
                // Change logs are gathered for every row before the batch save, for the same
                // reason as in ServerNode.Save.
                record.LogChanges(changeLogsList);
                record.SetSearchText();
            }

            // One batch save for all rows; if it throws, no change or performance log is written.
            base.Save();

            if (changeLogsList.Count > 0)
                DataAccess.DataLog.ProcessLog(changeLogsList);

            DateTime endQuery = DateTime.UtcNow;
            // The row count logged is the collection's Count, which is all rows it holds, not only
            // the changed ones.
            ServerNode.LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, this.Count, this.Query.es.LastQuery);
        }

        #endregion
    }
}
#endregion

#region ServerNodeQuery

namespace BusinessObjects
{	
	/// <summary>
	/// Dynamic query for ServerNode; adds an alias constructor and explicit conversions to and from
	/// its XML form.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
    public class ServerNodeQuery : esServerNodeQuery
	{
		public ServerNodeQuery() : base()
		{
					
		}
		
		/// <summary>
		/// The alias is stored on the query so joins can refer to this table by that name.
		/// </summary>
		public ServerNodeQuery(string joinAlias)
		{
            this.es.JoinAlias = joinAlias;
		}
    
        /// <summary>
        /// Gives the query the name the EntitySpaces framework uses to identify it.
        /// </summary>
        protected override string GetQueryName()
        {
            return "ServerNodeQuery";
        }
       
		/// <summary>
		/// Serializes the query to an XML string, for example to pass it across a boundary and
		/// rebuild it with the opposite conversion.
		/// </summary>
		public static explicit operator string(ServerNodeQuery query)
		{ 
            return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		/// <summary>
		/// Rebuilds a ServerNodeQuery from XML made by the conversion above; the cast assumes the
		/// XML describes this query type.
		/// </summary>
		public static explicit operator ServerNodeQuery(string query)
		{
            return (ServerNodeQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ServerNodeQuery));
		}
	}
}
#endregion

#region ServerNodeAction

namespace BusinessObjects
{	
	/// <summary>
	/// Encapsulates the 'ServerNodeAction' table
	/// </summary>
	
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[XmlType("ServerNodeAction")]
	public class ServerNodeAction : esServerNodeAction
	{
        /// <summary>
        /// Same role as in ServerNode: true for rows saved by callers, false for copies that Save
        /// builds for other groups.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;
		#region class methods
        /// <summary>
        /// Constructor
        /// </summary>
        public ServerNodeAction()
        {
                  
        }

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override EntitySpaces.Core.esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}

		/// <summary>
		/// If called will always give you a new row.
		/// </summary>
		/// <returns>ServerNodeAction</returns>
		public override EntitySpaces.Core.esEntity CreateInstance()
		{
            return new ServerNodeAction();
 		}

        /// <summary>
        /// Generic Clone
        /// </summary>
        /// <returns>ServerNodeAction</returns>
        public override T Clone<T>()
        {
            // Because the filter skips every column starting with "id", both IdServerNodeAction
            // and the IdServerNode foreign key are left out of the clone; Save restores the
            // foreign key itself.
            T instance = new T();

            foreach (string colname in base.GetCurrentListOfColumns())
            {
                if (!colname.ToLower().StartsWith("id"))
                {
                    object val = GetColumn(colname);
                    instance.SetColumn(colname, val);
                }
            }

            return instance;
        }

        public void Clone(EntitySpaces.Core.esEntity entity)
        {
            
            foreach (string colname in base.GetCurrentListOfColumns())
            {
                if (!colname.ToLower().StartsWith("id"))
                {
                    object val = GetColumn(colname);
                    entity.SetColumn(colname, val);
                }
            }
        }

        public override void Save()
        {
            // Save follows the same sequence as ServerNode.Save: queue copies per group, log
            // changes, save this row, then save the copies.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ServerNodeAction", "Save");
            // is it new row
            bool newRow = (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added);
            
            // these are new rows that will be saved, after save this object to the master database
            List<ServerNodeAction> saveToOtherTables = new List<ServerNodeAction>();

            if (lookForOtherTablesToSave)
            {
                // Group numbers come from the table name "ServerNodeAction" and the current forced
                // group.
                foreach (int groupNum in DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ServerNodeAction", this.forceDatabaseGroup))
                {
                    if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
                    {
                        // Starts as an empty entity that is pointed at the target group before the
                        // lookup.
                        ServerNodeAction ct = new ServerNodeAction();
                        ct.ForceDataBaseGroup(groupNum);

                        // A missing row in any group other than 0 becomes an insert that keeps
                        // this row's key; group 0 then gets no copy.
                        if (!ct.LoadByPrimaryKey(this.IdServerNodeAction))
                        {
                            if (groupNum == 0) continue;
                            // record doesn't exist create it and set the primary key from the local database
                            ct = this.Clone<ServerNodeAction>();
                            // The key is set by hand, because the clone leaves out every column
                            // beginning with "id".
                            ct.IdServerNodeAction = this.IdServerNodeAction;
                            // Lets the insert in the other group keep this row's key instead of
                            // treating the column as generated.
                            ct.Meta.Columns.FindByColumnName("IdServerNodeAction").IsAutoIncrement = false;
                            ct.ForceDataBaseGroup(groupNum);

                            // Marks the rebuilt copy as an insert.
                            ct.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
                        }
                        ct.lookForOtherTablesToSave = false;
                        // Copies the non-id columns, then the IdServerNode foreign key.
                        this.Clone(ct);
                        ct.IdServerNode = this.IdServerNode;
                        saveToOtherTables.Add(ct);
                    }
                    else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
                    {
                        // Copy for a newly added row; its own key is set only after this row is
                        // saved and has a key.
                        ServerNodeAction ct = this.Clone<ServerNodeAction>();
                        // Restores the foreign key that the clone leaves out, because
                        // "IdServerNode" also starts with "id".
                        ct.IdServerNode = this.IdServerNode;
                        ct.ForceDataBaseGroup(groupNum);
                        ct.lookForOtherTablesToSave = false;
                        saveToOtherTables.Add(ct);
                    }
                }
            }
            else
            {
                // Copies and other entities with the flag cleared are saved without logging or
                // replication.
                base.Save();
                return;
            }

            DateTime startQuery = DateTime.UtcNow;
            List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();
            this.LogChanges(changeLogsList);

            this.SetSearchText();

            // An exception here stops the code before change logging, performance logging and the
            // queued copies are reached.
            base.Save();
            
            if (changeLogsList.Count > 0)
                DataAccess.DataLog.ProcessLog(changeLogsList);

            DateTime endQuery = DateTime.UtcNow;
            LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);

            // save the saveToOtherTables
            foreach (ServerNodeAction record in saveToOtherTables)
            {
                // For an inserted row, each copy receives the key this insert produced and turns
                // off auto-increment, so every group stores the same IdServerNodeAction.
                if (newRow)
                {
                    record.IdServerNodeAction = this.IdServerNodeAction;
                    record.Meta.Columns.FindByColumnName("IdServerNodeAction").IsAutoIncrement = false;
                }
                // The copy's flag is false, so this only runs base.Save against the copy's forced
                // group.
                record.Save();
            }
        }

        internal void SetSearchText()
        {
            if (this.RowState != EntitySpaces.Interfaces.esDataRowState.Added && this.RowState != EntitySpaces.Interfaces.esDataRowState.Modified)
                return;

            string searchText = string.Empty;
        }

        /// <summary>
        /// Same case-sensitive lookup as ServerNode.GetColumnType, for the four ServerNodeAction
        /// columns; any other name returns "".
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
				case "IdServerNodeAction":
					return "System.Int64";
				case "IdServerNode":
					return "System.Int64";
				case "ServerNodeActionDate":
					return "System.DateTime";
				case "ServerNodeActionName":
					return "System.String";
            }
            return "";
        }

        internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
        {
            // Change entries are made only for modified rows, and a change to or from null is not
            // logged because of the null checks.
            if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
            {
                object orgObject = null;
                string orginalValue = null;
                string currentValue = null;
                string dataType = string.Empty;
                string dataTypeExtraInfo = string.Empty;

                // The foreign key is logged as well, so moving an action to another server node
                // produces an entry with the old and new ids as text.
                orgObject = this.GetOriginalColumnValue("IdServerNode");
                currentValue = this.str.IdServerNode;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;

				if (orgObject != null && currentValue != null && Convert.ToString(orgObject) != currentValue)
				{
        			orginalValue = Convert.ToString(orgObject);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					string columnName = "IdServerNode";
					string overrideColumnName = "";
					AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}

                orgObject = this.GetOriginalColumnValue("ServerNodeActionDate");
                currentValue = this.str.ServerNodeActionDate;
                dataType = "System.DateTime";
                dataTypeExtraInfo = string.Empty;

				if (orgObject != null && currentValue != null && Convert.ToString(orgObject) != currentValue)
				{
					orginalValue = Convert.ToString(orgObject);
					// As in ServerNode, a date stored as DateTime is logged as tick counts instead
					// of formatted text.
					if (orgObject is DateTime)
					{
						DateTime dt = (DateTime)orgObject;
						orginalValue = dt.Ticks.ToString();
						// This column is read without a null check, unlike the nullable date in
						// ServerNode, so the current ticks come straight from the value.
						currentValue = this.ServerNodeActionDate.Ticks.ToString();
					}
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					string columnName = "ServerNodeActionDate";
					string overrideColumnName = "";
					AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}

                orgObject = this.GetOriginalColumnValue("ServerNodeActionName");
                currentValue = this.str.ServerNodeActionName;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;

				if (orgObject != null && currentValue != null && Convert.ToString(orgObject) != currentValue)
				{
        			orginalValue = Convert.ToString(orgObject);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					string columnName = "ServerNodeActionName";
					string overrideColumnName = "";
					AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}

            }
        }

        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType,
            string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            // log the record for updates
            DataAccess.DataChangeLogger changeLogger = new DataAccess.DataChangeLogger();
            changeLogsList.Add(changeLogger);

            // Entries carry this action's key and the table name "ServerNodeAction".
            changeLogger.Id = this.IdServerNodeAction;
            changeLogger.DataSetname = "ServerNodeAction";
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
        }

       /// <summary>
       /// Identical to ServerNode.LogDatabasePerformance except for the table name it reports;
       /// failures are swallowed here as well.
       /// </summary>
       internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (!DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled)
                    return;

                queryStr = queryStr.IfNullOrEmpty(string.Empty);

                // log performance
                DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("ServerNodeAction", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            { }
        }

        /// <summary>
        /// Deletes by key without a load: AcceptChanges then MarkAsDeleted turns the key-only
        /// entity into a delete. Save then queues no copies, because the row is neither Modified
        /// nor Added.
        /// </summary>
        public static void Delete(Int64 idServerNodeAction)
        {
            ServerNodeAction entity = new ServerNodeAction();
            entity.IdServerNodeAction = idServerNodeAction;

            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save();
        }

        /// <summary>
        /// Ends with the base Save overload that takes an access type rather than the parameterless
        /// override.
        /// </summary>
        public static void Delete(Int64 idServerNodeAction, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
        {
            ServerNodeAction entity = new ServerNodeAction();
            entity.IdServerNodeAction = idServerNodeAction;

            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }

        #endregion
	}
}
#endregion

#region ServerNodeActionCollection

namespace BusinessObjects
{	
	/// <summary>
	/// Collection of ServerNodeAction rows, saved either row by row when other groups share the
	/// table or in one logged batch otherwise.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[XmlType("ServerNodeActionCollection")]
	public class ServerNodeActionCollection : esServerNodeActionCollection, IEnumerable<ServerNodeAction>
	{
        #region Class Methods

        public ServerNodeActionCollection()
        {

        }

        /// <summary>
        /// Finds a ServerNodeAction in the loaded collection by its primary key
        /// </summary>
        /// <param name="idServerNodeAction">Primary Id</param>
        /// <returns>ServerNodeAction or null</returns>
        public ServerNodeAction FindByPrimaryKey(Int64 idServerNodeAction)
        {
            // Returns null when no row matches and throws when more than one loaded row has the
            // same key.
            return this.SingleOrDefault(e => e.IdServerNodeAction == idServerNodeAction);
        }  

        /// <summary>
        /// Loads a collection from a SQL command
        /// The query must have the fields in the same order as the table design
        /// Example : select * from ServerNodeAction Order by Id DESC
        /// Example : select Id , [Name] , Extra from ServerNodeAction where Id > 100 Order By Id DESC
        /// </summary>
        /// <param name="sql">a string of a SQL statement</param>
        /// <returns>bool - load success</returns>
        public bool LoadFromSql(string sql)
        {
            // Runs the SQL text as given and reports whether the load succeeded.
            return base.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
        }

        public override void Save()
        {            
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ServerNodeAction", "Save");
            // When other groups exist, each row is saved through ServerNodeAction.Save so its
            // copies are made, and the batch logging below is skipped.
            if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ServerNodeAction", forceDatabaseGroup).Count > 0)
            {
                foreach (ServerNodeAction record in this)
                {
                    record.ForceDataBaseGroup(forceDatabaseGroup);
                    // The row's group was just set to the collection's, so it saves on the same
                    // connection name as the collection.
                    record.Save();
                }

                return;
            }

            DateTime startQuery = DateTime.UtcNow;
            
            List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();
            foreach (ServerNodeAction record in this)
            {
                // Change logs for all rows are gathered before the single batch save below.
                record.LogChanges(changeLogsList);
                record.SetSearchText();
            }

            base.Save();

            if (changeLogsList.Count > 0)
                DataAccess.DataLog.ProcessLog(changeLogsList);

            DateTime endQuery = DateTime.UtcNow;
            // Logs one performance entry for the whole batch, with the collection's Count as the
            // row count.
            ServerNodeAction.LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, this.Count, this.Query.es.LastQuery);
        }

        #endregion
    }
}
#endregion

#region ServerNodeActionQuery

namespace BusinessObjects
{	
	/// <summary>
	/// Dynamic query for ServerNodeAction, built the same way as ServerNodeQuery.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
    public class ServerNodeActionQuery : esServerNodeActionQuery
	{
		public ServerNodeActionQuery() : base()
		{
					
		}
		
		public ServerNodeActionQuery(string joinAlias)
		{
            // The alias names this table in joins built from the query.
            this.es.JoinAlias = joinAlias;
		}
    
        protected override string GetQueryName()
        {
            return "ServerNodeActionQuery";
        }
       
		/// <summary>
		/// Serializes the query to XML; the conversion below turns that string back into a
		/// ServerNodeActionQuery.
		/// </summary>
		public static explicit operator string(ServerNodeActionQuery query)
		{ 
            return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator ServerNodeActionQuery(string query)
		{
            // The cast expects XML produced for this query type.
            return (ServerNodeActionQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ServerNodeActionQuery));
		}
	}
}
#endregion
