/*
 * Persists one image-process batch row and mirrors each insert or edit into other database groups
 * that share the table. Save first builds copies for every group number SessionData returns for
 * this table, then saves this row and logs its changes and timing, then saves the copies with the
 * same primary key. The lookForOtherTablesToSave flag stops a copy from fanning out again when it
 * is saved. LogChanges compares original and current column values and builds change-log entries
 * through AddChangeLog. The lazy parent-batch property and ApplyPreSaveKeys keep
 * IdImageProcessBatch in step with a parent entity that is attached to the row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;
using EntitySpaces.Core;
using System.Diagnostics;
using DataAccess;

namespace BusinessObjects
{	
	/// <summary>
	/// Entity class for one row; DebuggerDisplay shows the base Debug view and XmlType fixes the
	/// element name used in XML serialization.
	/// </summary>
	[Serializable, DebuggerDisplay("Data = {Debug}"), XmlType("ImageProcessBatchRow")]
	public class ImageProcessBatchRow : esImageProcessBatchRow
	{
		/// <summary>
		/// Defaults to true, so an entity a caller saves fans out to the other groups; Save sets it
		/// to false on each copy so that copy takes the plain base.Save path.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		#region Constructors
		public ImageProcessBatchRow()
		{			
		}

		
		#endregion
		
		#region Public Members
		
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}
		
		/// <summary>
		/// Creates a new instance of <see cref="esEntity"/>. 
		/// </summary>
		/// <returns>An instance of <see cref="esEntity"/>.</returns>
		public override esEntity CreateInstance()
		{
			// Lets the framework create a blank entity of this exact type whenever it needs a new
			// instance.
			return new ImageProcessBatchRow();
		}
		/// <summary>
		/// Deep Clones the entity.
		/// </summary>        
		/// <returns>A new instance of <see cref="esEntity"/>.</returns> 
		public override T Clone<T>()
		{			
			// Builds the copy in a fresh T and then copies column values one at a time, so the
			// copy starts in the state a new entity has.
			T clone = Activator.CreateInstance<T>();
            
			foreach (String colName in this.GetCurrentListOfColumns())
			{
                // The check is case-insensitive and matches any column name beginning with "id",
                // not just the key: IdImageProcessBatch, IdFileLocation and IdClient are skipped
                // too, while ImageProcessLockedByIdUser is copied because it starts with "Image".
                if (!colName.ToLower().StartsWith("id"))
                {
                    Object obj = this.GetColumn(colName);
                    ((esEntity)clone).SetColumn(colName, obj);
                }
			}
     
			return clone; 
		}
        /// <summary>
        /// Deep Clones the entity.
        /// </summary>
        public void Clone(esEntity entity)
        {
            // Copies the same non-"id" columns onto an entity that already exists, so columns of
            // the target that start with "id" keep their own values.
            foreach (String colName in this.GetCurrentListOfColumns())
            {
                if (!colName.ToLower().StartsWith("id"))
                {
                    Object obj = this.GetColumn(colName);
                    entity.SetColumn(colName, obj);
                }
            } 
        }

        /// <summary>
        /// Order matters: copies are prepared while RowState still shows Added or Modified, the
        /// main row is saved next so that a new row gets its key, and then that key is given to the
        /// copies before they are saved.
        /// </summary>
        public override void Save()
        {
            // Picks the connection for this entity's database group; forceDatabaseGroup is passed
            // so a row pinned to a group is saved there.
            base.es.Connection.Name = SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ImageProcessBatchRow", "Save");
			// Captured now because base.Save changes RowState, and the copy step after the main
			// save still needs to know whether this was an insert.
			bool newflag = this.RowState == EntitySpaces.Interfaces.esDataRowState.Added;
			// The key column's auto-increment flag is saved here so the finally block can put it
			// back after copies have turned it off.
			bool idAutoIncrement = this.Meta.Columns.FindByColumnName("IdImageProcessBatchRow").IsAutoIncrement;
            // Copies waiting to be saved, one per other database group, filled only while the row
            // is Added or Modified.
            List<BusinessObjects.ImageProcessBatchRow> entCollection = new List<BusinessObjects.ImageProcessBatchRow>();
            //path 1
            if (lookForOtherTablesToSave)
            {
                // Each number is another database group that keeps a copy of this table; an empty
                // list leaves entCollection empty and only the main save runs.
                foreach (int i in SessionData.IfCommonSavetoOtherGroupNumbers("ImageProcessBatchRow", forceDatabaseGroup))
                {
                    #region Edited
                    // For an edited row the copy is the row already stored in group i, so its own
                    // non-"id" values are overwritten with this row's values.
                    if (this.RowState == esDataRowState.Modified)
                    {
                        BusinessObjects.ImageProcessBatchRow ent2 = new BusinessObjects.ImageProcessBatchRow();
                        ent2.ForceDataBaseGroup(i);
                        // When the row is missing in that group a fresh copy is inserted with
                        // the same key; group 0 gets no copy at all.
                        if (!ent2.LoadByPrimaryKey(IdImageProcessBatchRow))
                        {
                            if (i == 0)
                                continue;
                            // The clone carries only the non-"id" columns, so the key is set by
                            // hand and auto-increment is turned off for it, making the insert in
                            // group i use the same IdImageProcessBatchRow as the main row.
                            ent2 =  Clone<ImageProcessBatchRow>();
                            ent2.IdImageProcessBatchRow = this.IdImageProcessBatchRow;
                            ent2.Meta.Columns.FindByColumnName("IdImageProcessBatchRow").IsAutoIncrement = false;
                            ent2.ForceDataBaseGroup(i);
                            ent2.RowState = esDataRowState.Added;
                        }
                        // Without this, saving the copy would look up the other groups again and
                        // create copies of the copy.
                        ent2.lookForOtherTablesToSave = false;
                        // Runs in both cases, so an existing row and a fresh clone both end up
                        // with this row's current non-"id" values.
                        this.Clone(ent2);

                        entCollection.Add(ent2);
                    }
                    #endregion

                    #region Added
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // A new row has no key yet, so the clone is only placed in group i; its
                        // key is filled in after the main save.
                        BusinessObjects.ImageProcessBatchRow ent3 = Clone< BusinessObjects.ImageProcessBatchRow >();
                        ent3.ForceDataBaseGroup(i);
                        ent3.lookForOtherTablesToSave = false;
                        entCollection.Add(ent3);
                    }
                    #endregion
                }
            }
            else
            {
                #region Normal Save
                // Plain framework save used by copies made in this method; it does no change
                // logging and no performance logging.
                base.Save();
                #endregion
                return;//we saved
            }

            #region Save For Main Database
            // Start of timing for the performance log, which covers the main save and the
            // change-log writing but not the copies.
            DateTime startQueryTime = DateTime.UtcNow;
            List<LoggingBase> loggers = new List<LoggingBase>();
            // Called before base.Save because it reads original column values, which hold the
            // pre-edit state until the row is saved.
            LogChanges(loggers);
            SetSearchText();
            base.Save();

            // Change entries are written only when at least one column changed; an insert or
            // delete never produces entries here.
            if (loggers.Count > 0)
                DataLog.ProcessLog(loggers);
            DateTime endQueryTime = DateTime.UtcNow;

            // Logs this save as one row together with the last SQL text the entity's query object
            // ran.
            LogDatabasePerformance(startQueryTime, endQueryTime, QueryTypes.Save, 1, ((esDynamicQuerySerializable)(this.Query)).es.LastQuery);
            #endregion

            #region save other db
            // The finally block puts back this row's auto-increment flag even if a copy's Save
            // throws, although copies already saved stay saved.
            try
            {
            foreach (BusinessObjects.ImageProcessBatchRow e in entCollection)
            {
                // Only for inserts: the main save has just produced the key, and each copy must
                // keep that same value instead of making its own.
                if (newflag)
                {
                    e.IdImageProcessBatchRow = this.IdImageProcessBatchRow;
                    e.Meta.Columns.FindByColumnName("IdImageProcessBatchRow").IsAutoIncrement = false;
                }
                e.Save();
            }
            }
            finally
            {
                // Restores the flag captured at the start of Save.
                this.Meta.Columns.FindByColumnName("IdImageProcessBatchRow").IsAutoIncrement = idAutoIncrement;
            }
            #endregion
        }

        internal void SetSearchText()
        {            
            if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added || this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
            {
                string strToEncode = string.Empty;
            }
        }

        #endregion

        #region Public methods
        /// <summary>
        /// Gets Type of a selected column
        /// </summary>
        /// <returns></returns>
        public string GetColumnType(String columnName)
        {
            // Maps a column name to the CLR type name of its data, as a string; names not listed,
            // including any other spelling or case, give an empty string.
            string dataType = "";
            switch (columnName)
            {
                case "IdImageProcessBatchRow":                   
                    dataType = "System.Int64"; break;
                case "IdImageProcessBatch":                   
                    dataType = "System.Int64"; break;
                case "ImageProcessBatchRowCreatedDate":                  
                    dataType = "System.DateTime"; break;
                case "ImageProcessBatchRowCompleteIdUser":                   
                    dataType = "System.Int64"; break;
                case "ImageProcessBatchRowStatus":                    
                    dataType = "System.Int32"; break;
                case "IdFileLocation":             
                    dataType = "System.Int64"; break;
                case "ImageProcessBatchSystemProcessStatus":              
                    dataType = "System.Int32"; break;
                case "ImageProcessSuggestedNumber":                  
                    dataType = "System.String"; break;
                case "ImageProcessUserConfirmedNumber":                    
                    dataType = "System.String"; break;
                case "ImageProcessSuggestedIdConsignment":                    
                    dataType = "System.Int64"; break;
                case "ImageProcessUserConfirmedIdConsignment":                    
                    dataType = "System.Int64"; break;
                case "ImageProcessLockTime":                  
                    dataType = "System.DateTime"; break;
                case "ImageProcessPodReceiverName":                    
                    dataType = "System.String"; break;
                case "ImageProcessPodReceivedTime":                    
                    dataType = "System.DateTime"; break;
                case "ImageProcessPodIsPickupRelated":                   
                    dataType = "System.Boolean"; break;
                case "ImageProcessBarcodeListFound":                    
                    dataType = "System.String"; break;
                case "ImageProcessedByUserType":                   
                    dataType = "System.Int32"; break;
                case "ImageProcessBatchRowAgentIdClient":                    
                    dataType = "System.Int64"; break;
                case "ImageProcessBatchRowCustomerIdClient":                   
                    dataType = "System.Int64"; break;
                case "IdClient":                   
                    dataType = "System.Int64"; break;
                case "ImageProcessFileName":                    
                    dataType = "System.String"; break;
                case "ImageProcessLockedByIdUser":                    
                    dataType = "System.Int64"; break;
                case "ImageProcessPodImage":                   
                    dataType = "System.Boolean"; break;
                case "ImageProcessBatchRowComment":                    
                    dataType = "System.String"; break;
                default:
                    dataType = "";break;
            }

            return dataType;
        }

        #endregion
        #region LOGGING
        /// <summary>
        /// Fills the list with one entry per changed column, and only when the row is Modified;
        /// inserts and deletes add nothing.
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            #region Edited
            if (this.RowState == esDataRowState.Modified)
            {
                object objValue = null;
                string strValue = null;                	
                string dataType = String.Empty;
                string dataTypeExtraInfo = String.Empty;
				
				#region IdImageProcessBatch
				// Every column check follows this pattern: the original value is compared with the
				// string form of the current value and logged only when both are non-null and
				// differ, so a change from null or to null is not recorded.
				objValue = this.GetOriginalColumnValue(ImageProcessBatchRowMetadata.ColumnNames.IdImageProcessBatch);
				strValue = this.str.IdImageProcessBatch;
				dataType = "System.Int64";
				dataTypeExtraInfo = String.Empty;
				if (objValue != null && strValue != null && Convert.ToString(objValue) != strValue)
					AddChangeLog(Convert.ToString(objValue), strValue, ImageProcessBatchRowMetadata.ColumnNames.IdImageProcessBatch, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				#endregion

				#region ImageProcessBatchRowCreatedDate
				objValue = this.GetOriginalColumnValue(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessBatchRowCreatedDate);
				strValue = this.str.ImageProcessBatchRowCreatedDate;
				dataType = "System.DateTime";
				dataTypeExtraInfo = String.Empty;
				// Date columns are logged as tick counts instead of formatted text, so the old and
				// new values are written as whole numbers.
				if (objValue != null && strValue != null && Convert.ToString(objValue) != strValue)
				{
				    string converted = Convert.ToString(objValue);
				    if(objValue is DateTime)
				    {
                        // The new value for this column is taken from the typed property and
                        // turned into ticks too, so both sides of the entry use the same form.
                        converted = ((DateTime)objValue).Ticks.ToString();
                        DateTime takeConverted = (DateTime)this.ImageProcessBatchRowCreatedDate;
                        strValue = takeConverted.Ticks.ToString();
				    }
                    
					AddChangeLog(converted, strValue, ImageProcessBatchRowMetadata.ColumnNames.ImageProcessBatchRowCreatedDate, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }
				#endregion

				#region ImageProcessBatchRowCompleteIdUser
				objValue = this.GetOriginalColumnValue(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessBatchRowCompleteIdUser);
				strValue = this.str.ImageProcessBatchRowCompleteIdUser;
				dataType = "System.Int64";
				dataTypeExtraInfo = String.Empty;
				if (objValue != null && strValue != null && Convert.ToString(objValue) != strValue)
					AddChangeLog(Convert.ToString(objValue), strValue, ImageProcessBatchRowMetadata.ColumnNames.ImageProcessBatchRowCompleteIdUser, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				#endregion

				#region ImageProcessBatchRowStatus
				objValue = this.GetOriginalColumnValue(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessBatchRowStatus);
				strValue = this.str.ImageProcessBatchRowStatus;
				dataType = "System.Int32";
				dataTypeExtraInfo = String.Empty;
				if (objValue != null && strValue != null && Convert.ToString(objValue) != strValue)
					AddChangeLog(Convert.ToString(objValue), strValue, ImageProcessBatchRowMetadata.ColumnNames.ImageProcessBatchRowStatus, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				#endregion

				#region IdFileLocation
				objValue = this.GetOriginalColumnValue(ImageProcessBatchRowMetadata.ColumnNames.IdFileLocation);
				strValue = this.str.IdFileLocation;
				dataType = "System.Int64";
				dataTypeExtraInfo = String.Empty;
				if (objValue != null && strValue != null && Convert.ToString(objValue) != strValue)
					AddChangeLog(Convert.ToString(objValue), strValue, ImageProcessBatchRowMetadata.ColumnNames.IdFileLocation, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				#endregion

				#region ImageProcessBatchSystemProcessStatus
				objValue = this.GetOriginalColumnValue(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessBatchSystemProcessStatus);
				strValue = this.str.ImageProcessBatchSystemProcessStatus;
				dataType = "System.Int32";
				dataTypeExtraInfo = String.Empty;
				if (objValue != null && strValue != null && Convert.ToString(objValue) != strValue)
					AddChangeLog(Convert.ToString(objValue), strValue, ImageProcessBatchRowMetadata.ColumnNames.ImageProcessBatchSystemProcessStatus, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				#endregion

				#region ImageProcessSuggestedNumber
				objValue = this.GetOriginalColumnValue(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessSuggestedNumber);
				strValue = this.str.ImageProcessSuggestedNumber;
				dataType = "System.String";
				dataTypeExtraInfo = String.Empty;
				if (objValue != null && strValue != null && Convert.ToString(objValue) != strValue)
					AddChangeLog(Convert.ToString(objValue), strValue, ImageProcessBatchRowMetadata.ColumnNames.ImageProcessSuggestedNumber, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				#endregion

				#region ImageProcessUserConfirmedNumber
				objValue = this.GetOriginalColumnValue(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessUserConfirmedNumber);
				strValue = this.str.ImageProcessUserConfirmedNumber;
				dataType = "System.String";
				dataTypeExtraInfo = String.Empty;
				if (objValue != null && strValue != null && Convert.ToString(objValue) != strValue)
					AddChangeLog(Convert.ToString(objValue), strValue, ImageProcessBatchRowMetadata.ColumnNames.ImageProcessUserConfirmedNumber, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				#endregion

				#region ImageProcessSuggestedIdConsignment
				objValue = this.GetOriginalColumnValue(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessSuggestedIdConsignment);
				strValue = this.str.ImageProcessSuggestedIdConsignment;
				dataType = "System.Int64";
				dataTypeExtraInfo = String.Empty;
				if (objValue != null && strValue != null && Convert.ToString(objValue) != strValue)
					AddChangeLog(Convert.ToString(objValue), strValue, ImageProcessBatchRowMetadata.ColumnNames.ImageProcessSuggestedIdConsignment, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				#endregion

				#region ImageProcessUserConfirmedIdConsignment
				objValue = this.GetOriginalColumnValue(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessUserConfirmedIdConsignment);
				strValue = this.str.ImageProcessUserConfirmedIdConsignment;
				dataType = "System.Int64";
				dataTypeExtraInfo = String.Empty;
				if (objValue != null && strValue != null && Convert.ToString(objValue) != strValue)
					AddChangeLog(Convert.ToString(objValue), strValue, ImageProcessBatchRowMetadata.ColumnNames.ImageProcessUserConfirmedIdConsignment, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				#endregion

				#region ImageProcessLockTime
				objValue = this.GetOriginalColumnValue(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessLockTime);
				strValue = this.str.ImageProcessLockTime;
				dataType = "System.DateTime";
				dataTypeExtraInfo = String.Empty;
				if (objValue != null && strValue != null && Convert.ToString(objValue) != strValue)
				{
				    string converted = Convert.ToString(objValue);
				    if(objValue is DateTime)
				    {
                        DateTime takeAndConvert = (DateTime)objValue;
                        converted = takeAndConvert.Ticks.ToString();
                        // A null current value becomes "0" ticks, keeping NewValue a number like
                        // OldValue.
                        strValue = ImageProcessLockTime == null ? "0" : ImageProcessLockTime.Value.Ticks.ToString();
                        
				    }
                    AddChangeLog(converted, strValue, ImageProcessBatchRowMetadata.ColumnNames.ImageProcessLockTime, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }
				#endregion

				#region ImageProcessPodReceiverName
				objValue = this.GetOriginalColumnValue(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessPodReceiverName);
				strValue = this.str.ImageProcessPodReceiverName;
				dataType = "System.String";
				dataTypeExtraInfo = String.Empty;
				if (objValue != null && strValue != null && Convert.ToString(objValue) != strValue)
					AddChangeLog(Convert.ToString(objValue), strValue, ImageProcessBatchRowMetadata.ColumnNames.ImageProcessPodReceiverName, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				#endregion

				#region ImageProcessPodReceivedTime
				objValue = this.GetOriginalColumnValue(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessPodReceivedTime);
				strValue = this.str.ImageProcessPodReceivedTime;
				dataType = "System.DateTime";
				dataTypeExtraInfo = String.Empty;
				if (objValue != null && strValue != null && Convert.ToString(objValue) != strValue)
				{
				    string converted = Convert.ToString(objValue);
				    if(objValue is DateTime)
				    {
                        converted = ((DateTime)objValue).Ticks.ToString();
                        strValue = ImageProcessPodReceivedTime == null ? "0" : ImageProcessPodReceivedTime.Value.Ticks.ToString();
				    }
                    
                    AddChangeLog(converted, strValue, ImageProcessBatchRowMetadata.ColumnNames.ImageProcessPodReceivedTime, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }
				#endregion

				#region ImageProcessPodIsPickupRelated
				objValue = this.GetOriginalColumnValue(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessPodIsPickupRelated);
				strValue = this.str.ImageProcessPodIsPickupRelated;
				dataType = "System.Boolean";
				dataTypeExtraInfo = String.Empty;
				if (objValue != null && strValue != null && Convert.ToString(objValue) != strValue)
					AddChangeLog(Convert.ToString(objValue), strValue, ImageProcessBatchRowMetadata.ColumnNames.ImageProcessPodIsPickupRelated, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				#endregion

				#region ImageProcessBarcodeListFound
				objValue = this.GetOriginalColumnValue(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessBarcodeListFound);
				strValue = this.str.ImageProcessBarcodeListFound;
				dataType = "System.String";
				dataTypeExtraInfo = String.Empty;
				if (objValue != null && strValue != null && Convert.ToString(objValue) != strValue)
					AddChangeLog(Convert.ToString(objValue), strValue, ImageProcessBatchRowMetadata.ColumnNames.ImageProcessBarcodeListFound, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				#endregion

				#region ImageProcessedByUserType
				objValue = this.GetOriginalColumnValue(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessedByUserType);
				strValue = this.str.ImageProcessedByUserType;
				dataType = "System.Int32";
				dataTypeExtraInfo = String.Empty;
				if (objValue != null && strValue != null && Convert.ToString(objValue) != strValue)
					AddChangeLog(Convert.ToString(objValue), strValue, ImageProcessBatchRowMetadata.ColumnNames.ImageProcessedByUserType, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				#endregion

				#region ImageProcessBatchRowAgentIdClient
				objValue = this.GetOriginalColumnValue(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessBatchRowAgentIdClient);
				strValue = this.str.ImageProcessBatchRowAgentIdClient;
				dataType = "System.Int64";
				dataTypeExtraInfo = String.Empty;
				if (objValue != null && strValue != null && Convert.ToString(objValue) != strValue)
					AddChangeLog(Convert.ToString(objValue), strValue, ImageProcessBatchRowMetadata.ColumnNames.ImageProcessBatchRowAgentIdClient, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				#endregion

				#region ImageProcessBatchRowCustomerIdClient
				objValue = this.GetOriginalColumnValue(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessBatchRowCustomerIdClient);
				strValue = this.str.ImageProcessBatchRowCustomerIdClient;
				dataType = "System.Int64";
				dataTypeExtraInfo = String.Empty;
				if (objValue != null && strValue != null && Convert.ToString(objValue) != strValue)
					AddChangeLog(Convert.ToString(objValue), strValue, ImageProcessBatchRowMetadata.ColumnNames.ImageProcessBatchRowCustomerIdClient, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				#endregion

				#region IdClient
				objValue = this.GetOriginalColumnValue(ImageProcessBatchRowMetadata.ColumnNames.IdClient);
				strValue = this.str.IdClient;
				dataType = "System.Int64";
				dataTypeExtraInfo = String.Empty;
				if (objValue != null && strValue != null && Convert.ToString(objValue) != strValue)
					AddChangeLog(Convert.ToString(objValue), strValue, ImageProcessBatchRowMetadata.ColumnNames.IdClient, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				#endregion

				#region ImageProcessFileName
				objValue = this.GetOriginalColumnValue(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessFileName);
				strValue = this.str.ImageProcessFileName;
				dataType = "System.String";
				dataTypeExtraInfo = String.Empty;
				if (objValue != null && strValue != null && Convert.ToString(objValue) != strValue)
					AddChangeLog(Convert.ToString(objValue), strValue, ImageProcessBatchRowMetadata.ColumnNames.ImageProcessFileName, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				#endregion

				#region ImageProcessLockedByIdUser
				objValue = this.GetOriginalColumnValue(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessLockedByIdUser);
				strValue = this.str.ImageProcessLockedByIdUser;
				dataType = "System.Int64";
				dataTypeExtraInfo = String.Empty;
				if (objValue != null && strValue != null && Convert.ToString(objValue) != strValue)
					AddChangeLog(Convert.ToString(objValue), strValue, ImageProcessBatchRowMetadata.ColumnNames.ImageProcessLockedByIdUser, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				#endregion

				#region ImageProcessPodImage
				objValue = this.GetOriginalColumnValue(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessPodImage);
				strValue = this.str.ImageProcessPodImage;
				dataType = "System.Boolean";
				dataTypeExtraInfo = String.Empty;
				if (objValue != null && strValue != null && Convert.ToString(objValue) != strValue)
					AddChangeLog(Convert.ToString(objValue), strValue, ImageProcessBatchRowMetadata.ColumnNames.ImageProcessPodImage, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				#endregion

				#region ImageProcessBatchRowComment
				objValue = this.GetOriginalColumnValue(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessBatchRowComment);
				strValue = this.str.ImageProcessBatchRowComment;
				dataType = "System.String";
				dataTypeExtraInfo = String.Empty;
				if (objValue != null && strValue != null && Convert.ToString(objValue) != strValue)
					AddChangeLog(Convert.ToString(objValue), strValue, ImageProcessBatchRowMetadata.ColumnNames.ImageProcessBatchRowComment, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				#endregion

            }
            #endregion
        }
        /// <summary>
        /// Wraps one column change in a DataChangeLogger keyed by this row's IdImageProcessBatchRow
        /// and the dataset name "ImageProcessBatchRow", and appends it to the caller's list;
        /// nothing is written until the caller passes the list to DataLog.ProcessLog.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            LoggingBase changeLog = new DataAccess.DataChangeLogger()
            {
                Id = IdImageProcessBatchRow,
                DataSetname = "ImageProcessBatchRow",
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
            };
            changeLogsList.Add(changeLog);
        }

        /// <summary>
        /// Static so the collection's Save can report batch saves through the same path, passing
        /// its row count.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                // When the performance logger is off, nothing is built and the call returns at
                // once.
                if (!DataLog.LogDatabasePerformanceLoggerEnabled)
                    return;

                // Normalizes the query text with IfNullOrEmpty before the logger is built.
                queryStr = queryStr.IfNullOrEmpty(string.Empty);

                DatabasePerformanceLogger logger = new DatabasePerformanceLogger("ImageProcessBatchRow", startQuery, endQuery, queryStr, rowCount, queryType);
                DataLog.ProcessLog(logger);
            }
            catch
            {
                //dont throw
            }
        }

        #endregion

		#region Static Quick Access Methods
        
		/// <summary>
		/// Deletes by key without loading the row: the entity holds only the key, and AcceptChanges
		/// followed by MarkAsDeleted turns it into a delete of that key.
		/// </summary>
		public static void Delete(long idImageProcessBatchRow)
		{
		    var obj =new ImageProcessBatchRow()
		    {
		        IdImageProcessBatchRow=idImageProcessBatchRow
		    };
		    obj.AcceptChanges();
		    obj.MarkAsDeleted();
		    // Goes through the overridden Save; a deleted row matches neither the Modified nor the
		    // Added branch, so no copies are made in other groups and LogChanges adds no entries.
		    obj.Save();
		}

		/// <summary>
		/// Same key-only delete, but it saves through the base overload that takes an
		/// esSqlAccessType instead of the overridden parameterless Save.
		/// </summary>
		public static void Delete(long idImageProcessBatchRow, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
			ImageProcessBatchRow obj = new ImageProcessBatchRow();
			obj.IdImageProcessBatchRow = idImageProcessBatchRow;

			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save(sqlAccessType);
		}
		#endregion
		#region Properties
		[XmlIgnore]
		public BusinessObjects.ImageProcessBatch UpToImageProcessBatchByIdImageProcessBatch
		{
		// Loads the parent batch on first read and caches it in the backing field; later reads
		// return the cached object even if IdImageProcessBatch has changed since.
		get
			{
				// With lazy loading off the getter always returns null and never queries.
				if(base.es.IsLazyLoadDisabled) return null;

				// With no foreign key value nothing is loaded and the getter returns null.
				if(this._UpToImageProcessBatchByIdImageProcessBatch == null && IdImageProcessBatch != null)
				{
					this._UpToImageProcessBatchByIdImageProcessBatch = new BusinessObjects.ImageProcessBatch();

					this._UpToImageProcessBatchByIdImageProcessBatch.es.Connection.Name = SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ImageProcessBatchRow", "CollLoad");
					
					// Registering the parent as a pre-save entity ties it into this row's save so
					// that ApplyPreSaveKeys can read its key.
					this.SetPreSave("UpToImageProcessBatchByIdImageProcessBatch", this._UpToImageProcessBatchByIdImageProcessBatch);
					this._UpToImageProcessBatchByIdImageProcessBatch.Query.Where(this._UpToImageProcessBatchByIdImageProcessBatch.Query.IdImageProcessBatch == this.IdImageProcessBatch);
                    this._UpToImageProcessBatchByIdImageProcessBatch.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ImageProcessBatchRow", "CollLoad");
					// Filters on the parent key and loads through the same group connection used
					// by this row.
					this._UpToImageProcessBatchByIdImageProcessBatch.Query.Load();
				}
			
				return this._UpToImageProcessBatchByIdImageProcessBatch;
			}
			set
			{
				// Any previously attached parent is detached first, so at most one is registered
				// at a time.
				this.RemovePreSave("UpToImageProcessBatchByIdImageProcessBatch");
			

				// Assigning null clears both the cached parent and the foreign key column.
				if(value == null)
				{
					this.IdImageProcessBatch = null;
					this._UpToImageProcessBatchByIdImageProcessBatch = null;
				}
				else
				{
					// The key is copied now and again in ApplyPreSaveKeys, which covers a parent
					// whose key is only set when it is saved.
					this.IdImageProcessBatch = value.IdImageProcessBatch;
					this._UpToImageProcessBatchByIdImageProcessBatch = value;
					this.SetPreSave("UpToImageProcessBatchByIdImageProcessBatch", this._UpToImageProcessBatchByIdImageProcessBatch);
				}
				
			}
		}
		#endregion
		#region Foreign Keys
		/// <summary>
		/// Copies the attached parent's key into IdImageProcessBatch just before saving; with no
		/// parent attached, or when the row is being deleted, the column is left as it is.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
				if(!this.es.IsDeleted && this._UpToImageProcessBatchByIdImageProcessBatch != null)
				{
					this.IdImageProcessBatch = this._UpToImageProcessBatchByIdImageProcessBatch.IdImageProcessBatch;
				}		
		}
		#endregion
	}
}
