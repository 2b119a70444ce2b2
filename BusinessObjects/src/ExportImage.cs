using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'ExportImage' table
	/// </summary>
	/// <example>
	/// <code>
	/// ExportImage exportImage = new ExportImage();
	/// exportImage.IdExportImage = 1;
	/// exportImage.IdConsignmentImage = 1;
	/// exportImage.IdExportRule = 3;
	/// exportImage.ExportImageCompleted = false;
	/// exportImage.ExportImageCreatedDate = DateTime.Now;
	/// exportImage.ExportImageSuccessDate = new DateTime(1900, 1, 1);
	/// exportImage.ExportImageCancelledReason = "no reason needed";
    /// exportImage.Save();
	/// </code>
	/// </example>
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("ExportImage")]
	public class ExportImage : esExportImage
	{
		/// <summary>
		/// Internal used only to prevent cycling thru relationships
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		public ExportImage()
		{
                
		}

		/// <summary>
		/// Used internally by EntitySpaces, do not call this method.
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
        /// Used internally by EntitySpaces do not call this method.
        /// </summary>
        /// <returns></returns>
        public override esEntity CreateInstance()
        {
            return new ExportImage();
        }

		/// <summary>
		/// Copy the ESB to a "real" Business Object ready for editing
		/// </summary>
		/// <example>
		/// <code>
		/// ClientGroup clientGroupClone = new ClientGroup();
		/// clientGroupClone = clientGroup.Clone<ClientGroup>());
		/// </code>
		/// </example>
		/// <typeparam name="T"></typeparam>
		/// <returns>new instance of objected casted from an ESB</returns>
        public override T Clone<T>()
        {
            // Copies every column except the primary key IdExportImage, which is left out.
            T t = Activator.CreateInstance<T>();
 
            IList<string> columns = base.GetCurrentListOfColumns();

            foreach(string columnString in columns)
            {
                if (!columnString.ToLower().StartsWith("idexportimage"))  //Will not copy the primary for any column that started with "Id{Tablename}"
                {
                    object o = this.GetColumn(columnString);
                    t.SetColumn(columnString, o);
                }
            }

            return t;
        }

		/// <summary>
		/// Copy one business object over top another
		/// </summary>
		/// <example>
		/// <code>
		/// ClientGroup clientGroupClone = new ClientGroup();
		/// clientGroupClone.Clone(clientGroup);
		/// </code>
		/// </example>
		/// <param name="entity">passing the instance in to the framework to copy over all the new values to the entity passed to it</param>
        public void Clone(esEntity entity)
        {
            // The target keeps its own primary key, because the IdExportImage column is skipped.
            IList<string> columns = base.GetCurrentListOfColumns();

            foreach (string columnString in columns)
            {
                if (!columnString.ToLower().StartsWith("idexportimage"))  //Will not copy the primary for any column that started with "Id{Tablename}"
                {
                    object o = this.GetColumn(columnString);
                    entity.SetColumn(columnString, o);
                }
            }
        }

		/// <summary>
		/// Save the Record into the Database<br />
		/// <br />
		/// override to <br />
		/// intercept incase of Row State - Deleted<br />
		/// from an the list<br />
		/// handles saving to other tables<br />
		/// and handles the chucking logs if required so they dont slow down the saving of actions for the user<br />
		/// <br />
		/// NOTE: This override should reuqire you to edit it<br />
		/// you added a new table into the database.<br />
		/// </summary>
		/// <example>
		/// <code>
		/// //-- Update Example From form to Save
		/// clientGroup.GroupName = txtGroupName.Text;
		/// clientGroup.GroupDescription = txtGroupDescription.Text;
		/// clientGroup.GroupAccess = Convert.ToDateTime(txtGroupAccess.Text);
		/// try
		/// {
		///     clientGroup.Save();
		/// }
		/// catch (Exception ex)
		/// {
		///     ex.HandleException("Error: Could not Save");
		///     return;
		/// }
		/// </code>
		/// </example>
		public override void Save()
        {
            // The connection name is set first so base.Save writes to the group chosen by
            // forceDatabaseGroup.
            base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ExportImage", "Save");
            // Captured before base.Save, which takes the row out of the Added state.
            bool isNew = this.RowState == esDataRowState.Added;
            List<ExportImage> toADD = new List<ExportImage>();
            List<LoggingBase> changeLogsList;
            if (lookForOtherTablesToSave)
            {
                // For each other group that shares this table, a copy is staged here and saved
                // after this row.
                foreach (int fixGroup in SessionData.IfCommonSavetoOtherGroupNumbers("ExportImage", forceDatabaseGroup))
                {
                    if (this.RowState == esDataRowState.Modified)
                    {
                        ExportImage newToAdd = new ExportImage();
                        newToAdd.ForceDataBaseGroup(fixGroup);
                        // The lookup uses this row's IdExportImage, so all groups are expected to
                        // share the same key.
                        if(!newToAdd.LoadByPrimaryKey(this.IdExportImage))
                        {
                            // Group 0 never gets an insert here, and nothing is staged for it.
                            if (fixGroup != 0) //If I HAVE to save because part of the group, not because there is a change( I am adding after all)
                            {
                                newToAdd = this.Clone<ExportImage>();
                                // Clone leaves the key out, so it is set by hand and
                                // auto-increment is turned off to keep the same key value.
                                newToAdd.IdExportImage = this.IdExportImage;
                                newToAdd.Meta.Columns.FindByColumnName(ExportImageMetadata.ColumnNames.IdExportImage).IsAutoIncrement = false;
                                newToAdd.ForceDataBaseGroup(fixGroup);
                                newToAdd.RowState = esDataRowState.Added;
                            }
                            else
                            {
                                continue;
                            }
                        }
                        newToAdd.lookForOtherTablesToSave = false;
                        // IdConsignmentImage and IdExportRule are copied along with the other
                        // non-key columns.
                        this.Clone(newToAdd);
                        toADD.Add(newToAdd);
                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // New copies carry no primary key; they receive the generated key after
                        // base.Save.
                        ExportImage newToAdd = this.Clone<ExportImage>();
                        newToAdd.ForceDataBaseGroup(fixGroup);
                        newToAdd.lookForOtherTablesToSave = false;
                        toADD.Add(newToAdd);
                    }
                }
            }
            else
            {
                // This is the save path taken by a group copy: no logging, no timing, and no
                // further fan-out.
                base.Save();
                return;
            }
            DateTime startQuery = DateTime.UtcNow;
            changeLogsList = new List<LoggingBase>();
            // LogChanges does nothing for ExportImage, so changeLogsList always stays empty here.
            LogChanges(changeLogsList);
            SetSearchText();
          
            base.Save();
            
            if (changeLogsList.Count > 0)
                DataLog.ProcessLog(changeLogsList);

            DateTime endQuery = DateTime.UtcNow;
            // The timing includes the whole save, and the row count is always one.
            LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);

          
            // Saved only after this row so that a newly generated key can be handed on to each
            // copy.
            foreach (ExportImage visibleTable in toADD)
            {
                if (isNew)
                {
                    // Example: if this insert produced key 912, every group copy is saved with key
                    // 912.
                    visibleTable.IdExportImage = this.IdExportImage;
                    visibleTable.Meta.Columns.FindByColumnName(ExportImageMetadata.ColumnNames.IdExportImage).IsAutoIncrement = false;
                }
                visibleTable.Save();
                
            }
        }

        /// <summary>
        /// Set the Client Mode text if exists a client mode in the framework string
        /// </summary>
        internal void SetSearchText()
        {
            // Deleted and unchanged rows return at once; nothing else follows for the rest.
            if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
                return;

            string searchText = string.Empty;
        }

        /// <summary>
        /// Get Data Type for a Column in String value
        /// </summary>
        public string GetColumnType(string columnName)
        {
            // Matches the column name exactly; any unknown name gives an empty string.
            switch (columnName)
            {
                case "IdExportImage": return "System.Int64";
                case "IdConsignmentImage": return "System.Int64";
                case "IdExportRule": return "System.Int64";
                case "ExportImageCompleted": return "System.Boolean";
                case "ExportImageCreatedDate": return "System.DateTime";
                case "ExportImageSuccessDate": return "System.DateTime";
                case "ExportImageCancelledReason": return "System.String";
                default: return "";
            }
        }

        /// <summary>
        /// Logging the updates made to the records
		/// Note: Will not check for Added types, it will put in a New Added_Record line
        /// </summary>
        /// <param name="changeLogsList">a list of logs to be dumped in batch later</param>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (this.RowState == esDataRowState.Modified)
            {
            }
        }

        /// <summary>
        /// Center compile of the change instance then Add to list
        /// </summary>
        /// <param name="orginalValue">the orginal Value of the of the column</param>
        /// <param name="currentValue">the value to be saved</param>
        /// <param name="columnName">the name of the column</param>
        /// <param name="overrideColumnName">a field Display Name</param>
        /// <param name="dataType">c# type of the Column</param>
        /// <param name="dataTypeExtraInfo">nothing as of right now..more extra info when needed</param>
        /// <param name="enumName">an Enum string Name</param>
        /// <param name="lookupRefFormula">reverse lookup formula for LookupList tables</param>
        /// <param name="lookupForeignKeyFormula">Foriegn Key formula for the reverse lookup formual</param>
        /// <param name="extraInfo">extra info to display</param>
        /// <param name="changeLogsList">list to add it to</param>
        /// <param name="hiddenDataChange">is this data not to be hidden</param>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
        }

        /// <summary>
        /// When saving a record, this function will place the running time performance timings into a list to be saved later
        /// </summary>
        /// <param name="startQuery">the time when the query started</param>
        /// <param name="endQuery">the time when the query ended</param>
        /// <param name="queryType">the type of query that was run</param>
        /// <param name="rowCount">the number of rows affected</param>
        /// <param name="queryStr">the query that was run</param>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            // Exceptions are swallowed so that a logging failure can never stop a save.
            try 
            {
                if (!DataLog.LogDatabasePerformanceLoggerEnabled) 
                    return;

                queryStr = queryStr.IfNullOrEmpty(string.Empty);

                DataLog.ProcessLog(
					new DatabasePerformanceLogger("ExportImage", startQuery, endQuery, queryStr, rowCount, queryType)
				);
            }
            catch{}
        }

		/// <summary>
		/// Delete this instance without pulling it into the Class based upon Primary Key
		/// </summary>
		/// <param name="idExportImage">Primary key of ExportImage ID</param>
        public static void Delete(long idExportImage)
        {    
            // Deletes by key alone: AcceptChanges clears the Added state so that MarkAsDeleted can
            // flag this key-only entity for deletion.
            ExportImage es = new ExportImage();
            es.IdExportImage = idExportImage;
            
            es.AcceptChanges();
            es.MarkAsDeleted();
            es.Save();
        }

		/// <summary>
		///  Delete this instance without pulling it into the Class based upon Primary Key
		/// </summary>
		/// <param name="idExportImage">Primary key of ExportImage ID</param>
		/// <param name="sqlAccessType">SQL Acesss Type</param>
        public static void Delete(long idExportImage, esSqlAccessType sqlAccessType)
        {    
            ExportImage es = new ExportImage();
            es.IdExportImage = idExportImage;
            
            es.AcceptChanges();
            es.MarkAsDeleted();
            es.Save(sqlAccessType);
        }

        #region Custom Relationship Navigation Blocks





        #region UpToConsignmentImageByIdConsignmentImage - Many To One
        /// <summary>
        /// Many to One
        /// ExportImage.IdConsignmentImage - ConsignmentImage.IdConsignmentImage
        /// </summary>
		[XmlIgnore]
		public ConsignmentImage UpToConsignmentImageByIdConsignmentImage
		{
			get
			{
                // Returns null whenever lazy loading is disabled, even if an object was assigned
                // earlier.
                if(base.es.IsLazyLoadDisabled)
                    return null;

				if(this._UpToConsignmentImageByIdConsignmentImage == null && IdConsignmentImage != null)
				{
					this._UpToConsignmentImageByIdConsignmentImage = new ConsignmentImage();
					// The connection is set on both the entity and its query so that the load uses
					// this row's group.
					this._UpToConsignmentImageByIdConsignmentImage.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ExportImage", "CollLoad");
					// Registered so that ApplyPreSaveKeys can copy the consignment image's key at
					// save time.
					this.SetPreSave("UpToConsignmentImageByIdConsignmentImage", this._UpToConsignmentImageByIdConsignmentImage);
					this._UpToConsignmentImageByIdConsignmentImage.Query.Where(this._UpToConsignmentImageByIdConsignmentImage.Query.IdConsignmentImage == this.IdConsignmentImage);
					this._UpToConsignmentImageByIdConsignmentImage.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ExportImage", "CollLoad");
					this._UpToConsignmentImageByIdConsignmentImage.Query.Load();
				}
				return this._UpToConsignmentImageByIdConsignmentImage;
			}
			
			set
			{
				// The previous link is cleared so that an image which has been replaced cannot
				// overwrite the foreign key during save.
				this.RemovePreSave("UpToConsignmentImageByIdConsignmentImage");
				
				if(value == null)
				{
					this.IdConsignmentImage = null;
					this._UpToConsignmentImageByIdConsignmentImage = null;
				}
				else
				{
					this.IdConsignmentImage = value.IdConsignmentImage;
					this._UpToConsignmentImageByIdConsignmentImage = value;
					this.SetPreSave("UpToConsignmentImageByIdConsignmentImage", this._UpToConsignmentImageByIdConsignmentImage);
				}
				
			}
		}
		#endregion
		
		#region UpToExportRuleByIdExportRule - Many To One
		/// <summary>
		/// Many to One
		/// ExportImage.IdExportRule - ExportRule.IdExportRule
		/// </summary>
		[XmlIgnore]
		public ExportRule UpToExportRuleByIdExportRule
		{
			get
			{
                if(base.es.IsLazyLoadDisabled)
                    return null;

				// Loads only when no rule is cached and IdExportRule has a value.
				if(this._UpToExportRuleByIdExportRule == null && IdExportRule != null)
				{
					this._UpToExportRuleByIdExportRule = new ExportRule();
					this._UpToExportRuleByIdExportRule.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ExportImage", "CollLoad");
					this.SetPreSave("UpToExportRuleByIdExportRule", this._UpToExportRuleByIdExportRule);
					this._UpToExportRuleByIdExportRule.Query.Where(this._UpToExportRuleByIdExportRule.Query.IdExportRule == this.IdExportRule);
					this._UpToExportRuleByIdExportRule.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ExportImage", "CollLoad");
					this._UpToExportRuleByIdExportRule.Query.Load();
				}
				return this._UpToExportRuleByIdExportRule;
			}
			
			set
			{
				// The previous rule link is removed before IdExportRule is set again.
				this.RemovePreSave("UpToExportRuleByIdExportRule");
				
				if(value == null)
				{
					this.IdExportRule = null;
					this._UpToExportRuleByIdExportRule = null;
				}
				else
				{
					this.IdExportRule = value.IdExportRule;
					this._UpToExportRuleByIdExportRule = value;
					this.SetPreSave("UpToExportRuleByIdExportRule", this._UpToExportRuleByIdExportRule);
				}
				
			}
		}
		#endregion
		
		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			// Both foreign keys are refreshed from the linked objects just before save, except
			// when the row is being deleted.
			if(!this.es.IsDeleted && this._UpToConsignmentImageByIdConsignmentImage != null)
			{
				this.IdConsignmentImage = this._UpToConsignmentImageByIdConsignmentImage.IdConsignmentImage;
			}
			if(!this.es.IsDeleted && this._UpToExportRuleByIdExportRule != null)
			{
				this.IdExportRule = this._UpToExportRuleByIdExportRule.IdExportRule;
			}
		}
				
					
        #endregion
		
		
		
		
	}
}
