/*
 * Maps one invoice row to the database and saves it, copying every insert or edit to the other
 * database groups that SessionData lists for this table. Save resolves the connection, builds
 * copies for those groups, records field-level change logs and timing, and saves this row before
 * the copies so a newly generated key can be passed on. Copies have lookForOtherTablesToSave
 * cleared, so their own Save skips both the group fan-out and the logging. The detail collection
 * is loaded lazily, saved after the invoice through the post-save hook, and given the invoice key
 * through ApplyPostSaveKeys once the invoice has one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects 
{
	/// <summary>
	/// Encapsulates the 'DortanixInvoice' table
	/// </summary>
	/// 
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("DortanixInvoice")]
	public class DortanixInvoice : esDortanixInvoice
	{
        /// <summary>
        /// Lazily built cache behind DortanixInvoiceDetailCollectionByIdDortanixInvoice; it stays
        /// null until the property is first read and goes back to null when the property is set to
        /// null.
        /// </summary>
        DortanixInvoiceDetailCollection _DortanixInvoiceDetailCollectionByIdDortanixInvoice;
        /// <summary>
        /// True by default, so a normal Save copies the row to the other groups and writes logs.
        /// Save sets it to false on every copy it builds, which makes the copy's own Save go
        /// straight to base.Save and stops it from fanning out again.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;
		
		public DortanixInvoice()
		{
		}
		
        /// <summary>
        /// Used internally by EntitySpaces, not intended for public use.
		///	Can be used to see the state of the object via a debugger.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug { get { return base.Debug; } }

        /// <summary>
		/// Creates a new object type of the esEntity that created it
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new DortanixInvoice();
		}
		
		/// <summary>
        /// Clones this object using the esColumnMetadata array
        /// </summary>
		/// <typeparam name="T"></typeparam>
        public override T Clone<T>() 
        {
            // Builds a new entity and copies every current column except the key, so an unsaved
            // clone can receive a new key or be given one by hand. The column-name match ignores
            // case.
            T cloned = Activator.CreateInstance<T>();
            
			foreach (string colName in base.GetCurrentListOfColumns()) {
				if (!string.Equals(colName, "IdDortanixInvoice", StringComparison.OrdinalIgnoreCase)) {
                    object colValue = this.GetColumn(colName);
                    cloned.SetColumn(colName, colValue);
                }
			}

            return cloned;
        }
		
		/// <summary>
        /// Clones this object using the esColumnMetadata array
		/// </summary>
		/// <param name="entity"></param>
        public void Clone(esEntity entity) 
        {
			// Writes this entity's non-key values over an existing entity. The target keeps its
			// own key and whatever was loaded into it.
			foreach (string colName in base.GetCurrentListOfColumns()) {
				if (!string.Equals(colName, "IdDortanixInvoice", StringComparison.OrdinalIgnoreCase)) {
                    object colValue = this.GetColumn(colName);
                    entity.SetColumn(colName, colValue);
                }
			}
        }

        /// <summary>
        /// Saves the current object with the esSqlAccessType = esSqlAccessType.DynamicSQL.
        /// </summary>
		public override void Save()
		{
			// The connection is resolved per call from forceDatabaseGroup, so a copy forced to
			// another group saves through that group's connection.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "DortanixInvoice", "Save");
            // Captured before base.Save, because the insert is what produces the key that later
            // has to be copied onto each queued entity.
            bool ignoreIdentity = this.RowState == EntitySpaces.Interfaces.esDataRowState.Added;

            List<DortanixInvoice> otherTableDortanixInvoice = new List<DortanixInvoice>();
            
			List<DataAccess.LoggingBase> changeLogsList;
			DateTime loggingStartTime;

            // Only the first branch logs. The copies Save queues come back through here with the
            // flag cleared and are saved by the else branch, with no change or performance log.
            if (this.lookForOtherTablesToSave)
            {
                // Each group number yields at most one queued copy. A row in neither the Modified
                // nor the Added state, such as one marked deleted, queues nothing and is saved
                // only in its own group.
                foreach (int idOtherDatabaseGroup in SessionData.IfCommonSavetoOtherGroupNumbers("DortanixInvoice", this.forceDatabaseGroup))
                {
                    DortanixInvoice entityDortanixInvoice;
                    if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
                    {
                        entityDortanixInvoice = new DortanixInvoice();
                        entityDortanixInvoice.ForceDataBaseGroup(idOtherDatabaseGroup);

                        // if not exist and not main database
                        if (!entityDortanixInvoice.LoadByPrimaryKey(this.IdDortanixInvoice))
                        {
                            // When the key is missing from group 0, this copy is skipped, not
                            // created. Any other group that lacks the row gets it inserted under
                            // the same key.
                            if (idOtherDatabaseGroup == 0) continue;
                            // Clone<T> skips the IdDortanixInvoice key column, so the key
                            // is copied by hand and auto-increment is switched off to keep the
                            // same key in both groups.
                            entityDortanixInvoice = this.Clone<DortanixInvoice>();
                            entityDortanixInvoice.IdDortanixInvoice = this.IdDortanixInvoice;
                            entityDortanixInvoice.Meta.Columns.FindByColumnName("IdDortanixInvoice").IsAutoIncrement = false;
                            entityDortanixInvoice.ForceDataBaseGroup(idOtherDatabaseGroup);
                            entityDortanixInvoice.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
                        }
                        entityDortanixInvoice.lookForOtherTablesToSave = false;
                        // Applied after the load or re-create so the copy carries this entity's
                        // current non-key values, whichever branch produced it.
                        this.Clone(entityDortanixInvoice);
                        otherTableDortanixInvoice.Add(entityDortanixInvoice);
                    }
                    else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
                    {
                        entityDortanixInvoice = this.Clone<DortanixInvoice>();
                        entityDortanixInvoice.ForceDataBaseGroup(idOtherDatabaseGroup);
                        entityDortanixInvoice.lookForOtherTablesToSave = false;
                        otherTableDortanixInvoice.Add(entityDortanixInvoice);
                    }
                }
            }
            else
            {
				base.Save();
				return;
			}
			
            // Put a starting time to log database query
            loggingStartTime = DateTime.UtcNow;
			
			changeLogsList = new List<DataAccess.LoggingBase>();
			
            // Runs before base.Save, while the row state and original column values still describe
            // the pending edit. LogChanges acts only on Modified rows.
            this.LogChanges(changeLogsList);
            this.SetSearchText();
			base.Save();
				
			// Change logs are sent only after base.Save returns, so a save that throws leaves no
			// log entries for its changes.
			if (changeLogsList.Count > 0)
				DataAccess.DataLog.ProcessLog(changeLogsList);

            // Put a end time background
            DateTime loggingendTime = DateTime.UtcNow;
			
			// Log the database query
            LogDatabasePerformance(loggingStartTime, loggingendTime, DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);
			
            // Copies are saved only after this row's save and logging have finished. A failure
            // while saving one copy leaves this row and any copies saved before it in place.
            foreach (DortanixInvoice myDortanixInvoice in otherTableDortanixInvoice)
            {
                if (ignoreIdentity)
                {
                    // Every group receives the key generated by this entity's insert, keeping the
                    // same IdDortanixInvoice everywhere.
                    myDortanixInvoice.IdDortanixInvoice = this.IdDortanixInvoice;
                    myDortanixInvoice.Meta.Columns.FindByColumnName("IdDortanixInvoice").IsAutoIncrement = false;
                }
                myDortanixInvoice.Save();
            }
		}

		// Set the search text
        internal void SetSearchText()
		{
            if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added || this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
			{
                string searchText = string.Empty;
			}
		}
		
		/// <summary>
		/// Maps a column name to the CLR type name used for it in change logs. The match is exact
		/// and case-sensitive: "IdClient" gives "System.Int64", while "idclient" or an unknown name
		/// gives an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
	    {
			switch (columnName)
		    {
				case "IdDortanixInvoice":
					return "System.Int64";					
				case "IdClient":
					return "System.Int64";					
				case "DortanixInvoiceDate":
					return "System.DateTime";					
				case "DortanixInvoiceNumber":
					return "System.String";					
				case "DortanixInvoiceStatus":
					return "System.Int32";					
				case "DortanixInvoiceComment":
					return "System.String";					
				case "DortanixInvoiceIdFileLocation":
					return "System.Int64";					
				case "DortanixStatementIdFileLocation":
					return "System.Int64";					
				case "DortanixInvoiceGrandTotal":
					return "System.Decimal";					
				case "DortanixInvoiceSubTotal":
					return "System.Decimal";					
				case "DortanixInvoiceTax":
					return "System.Decimal";					
				case "DortanixPaidTotal":
					return "System.Decimal";					
				case "DortanixDueDate":
					return "System.DateTime";					
				case "DortanixLastPaymentDate":
					return "System.DateTime";					
				case "DortanixInvoiceCurrency":
					return "System.Int32";					
				case "DortanixInvoiceTaxName":
					return "System.String";					
				case "DortanixInvoiceApplySmsCreditWhenPaid":
					return "System.Boolean";					
				case "DortanixInvoiceType":
					return "System.Int32";					
			    default:
				    break;
		    }
		    return "";
	    }

	    /// <summary>
	    /// Adds one log entry for each column whose original value differs from its current value,
	    /// compared as strings through the str view. A column is skipped when either side is null,
	    /// so changes to or from null are not recorded. Only Modified rows are checked, so inserts
	    /// and deletes log nothing here.
	    /// </summary>
	    internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
	    {
	        if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
	        {
				object orginalValue;
				string currentValue;
				object tempOrginalValue;
				
				// The key column is not checked; it serves as the Id of every entry instead.
				orginalValue = this.GetOriginalColumnValue("IdClient");
				currentValue = str.IdClient; 
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				    this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "IdClient", string.Empty, "System.Int64", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);

				orginalValue = this.GetOriginalColumnValue("DortanixInvoiceDate");
				currentValue = str.DortanixInvoiceDate; 
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					// The string comparison decides whether a date changed, but the log stores
					// both sides as tick counts, so the values do not depend on date formatting.
					tempOrginalValue = Convert.ToString(orginalValue);
					
					if (orginalValue is DateTime)
					{
						tempOrginalValue = ((DateTime)orginalValue).Ticks.ToString();
						// DortanixInvoiceDate is read directly, without a HasValue check, unlike
						// the two nullable dates below.
						currentValue = DortanixInvoiceDate.Ticks.ToString();
					}
					
					this.AddChangeLog(Convert.ToString(tempOrginalValue), currentValue, "DortanixInvoiceDate", string.Empty, "System.DateTime", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}

				orginalValue = this.GetOriginalColumnValue("DortanixInvoiceNumber");
				currentValue = str.DortanixInvoiceNumber; 
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				    this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "DortanixInvoiceNumber", string.Empty, "System.String", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);

				orginalValue = this.GetOriginalColumnValue("DortanixInvoiceStatus");
				currentValue = str.DortanixInvoiceStatus; 
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				    this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "DortanixInvoiceStatus", string.Empty, "System.Int32", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);

				orginalValue = this.GetOriginalColumnValue("DortanixInvoiceComment");
				currentValue = str.DortanixInvoiceComment; 
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				    this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "DortanixInvoiceComment", string.Empty, "System.String", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);

				orginalValue = this.GetOriginalColumnValue("DortanixInvoiceIdFileLocation");
				currentValue = str.DortanixInvoiceIdFileLocation; 
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				    this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "DortanixInvoiceIdFileLocation", string.Empty, "System.Int64", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);

				orginalValue = this.GetOriginalColumnValue("DortanixStatementIdFileLocation");
				currentValue = str.DortanixStatementIdFileLocation; 
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				    this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "DortanixStatementIdFileLocation", string.Empty, "System.Int64", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);

				orginalValue = this.GetOriginalColumnValue("DortanixInvoiceGrandTotal");
				currentValue = str.DortanixInvoiceGrandTotal; 
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				    this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "DortanixInvoiceGrandTotal", string.Empty, "System.Decimal", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);

				orginalValue = this.GetOriginalColumnValue("DortanixInvoiceSubTotal");
				currentValue = str.DortanixInvoiceSubTotal; 
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				    this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "DortanixInvoiceSubTotal", string.Empty, "System.Decimal", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);

				orginalValue = this.GetOriginalColumnValue("DortanixInvoiceTax");
				currentValue = str.DortanixInvoiceTax; 
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				    this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "DortanixInvoiceTax", string.Empty, "System.Decimal", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);

				orginalValue = this.GetOriginalColumnValue("DortanixPaidTotal");
				currentValue = str.DortanixPaidTotal; 
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				    this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "DortanixPaidTotal", string.Empty, "System.Decimal", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);

				orginalValue = this.GetOriginalColumnValue("DortanixDueDate");
				currentValue = str.DortanixDueDate; 
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					tempOrginalValue = Convert.ToString(orginalValue);
					
					if (orginalValue is DateTime)
					{
						tempOrginalValue = ((DateTime)orginalValue).Ticks.ToString();
						// A current value of null is logged as "0" ticks. The null check above
						// only looks at the string form from str.
						currentValue = DortanixDueDate.HasValue ? DortanixDueDate.Value.Ticks.ToString() : "0";
					}
					
					this.AddChangeLog(Convert.ToString(tempOrginalValue), currentValue, "DortanixDueDate", string.Empty, "System.DateTime", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}

				orginalValue = this.GetOriginalColumnValue("DortanixLastPaymentDate");
				currentValue = str.DortanixLastPaymentDate; 
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					tempOrginalValue = Convert.ToString(orginalValue);
					
					if (orginalValue is DateTime)
					{
						tempOrginalValue = ((DateTime)orginalValue).Ticks.ToString();
						currentValue = DortanixLastPaymentDate.HasValue ? DortanixLastPaymentDate.Value.Ticks.ToString() : "0";
					}
					
					this.AddChangeLog(Convert.ToString(tempOrginalValue), currentValue, "DortanixLastPaymentDate", string.Empty, "System.DateTime", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}

				orginalValue = this.GetOriginalColumnValue("DortanixInvoiceCurrency");
				currentValue = str.DortanixInvoiceCurrency; 
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				    this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "DortanixInvoiceCurrency", string.Empty, "System.Int32", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);

				orginalValue = this.GetOriginalColumnValue("DortanixInvoiceTaxName");
				currentValue = str.DortanixInvoiceTaxName; 
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				    this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "DortanixInvoiceTaxName", string.Empty, "System.String", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);

				orginalValue = this.GetOriginalColumnValue("DortanixInvoiceApplySmsCreditWhenPaid");
				currentValue = str.DortanixInvoiceApplySmsCreditWhenPaid; 
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				    this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "DortanixInvoiceApplySmsCreditWhenPaid", string.Empty, "System.Boolean", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);

				orginalValue = this.GetOriginalColumnValue("DortanixInvoiceType");
				currentValue = str.DortanixInvoiceType; 
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				    this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "DortanixInvoiceType", string.Empty, "System.Int32", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);

			}
	    }
	
		
		/// <summary>
		/// Builds one DataChangeLogger per changed field, keyed by this invoice's id, the dataset
		/// name and the field name. The current callers pass empty strings for the display-name,
		/// enum, lookup and extra-info arguments and false for hiddenDataChange.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			 changeLogsList.Add(new DataAccess.DataChangeLogger
			 {
				Id = this.IdDortanixInvoice,
				DataSetname = "DortanixInvoice",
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
        /// Log the database query to see long the query take to finish
        /// </summary>
        /// <param name="startQuery"></param>
        /// <param name="endQuery"></param>
        /// <param name="queryType"></param>
        /// <param name="rowCount"></param>
        /// <param name="queryStr"></param>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
        {
            // Performance logging is best effort: any exception inside it is swallowed, so a
            // logging fault never fails the save that called it.
            try
            {
                // With the logger disabled, nothing is built and the method returns at once.
                if (!DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled)
                    return;
                
                queryStr = queryStr.IfNullOrEmpty(string.Empty);
				DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("DortanixInvoice", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            {
            }
        }
		
		public static void Delete(long idDortanixInvoice)
		{
			// Deletes by key without loading the row first. An entity holding only the key is
			// created, AcceptChanges makes it Unchanged, and MarkAsDeleted then turns it into a
			// pending delete.
			DortanixInvoice entity = new DortanixInvoice();
			entity.IdDortanixInvoice = idDortanixInvoice;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			// Goes through the Save override, which queues no copies for a deleted row, so only
			// the row in this entity's own group is deleted.
			entity.Save();
		}
		
		public static void Delete(long idDortanixInvoice, esSqlAccessType sqlAccessType)
		{
			DortanixInvoice entity = new DortanixInvoice();
			entity.IdDortanixInvoice = idDortanixInvoice;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			// Uses the Save(esSqlAccessType) overload rather than the parameterless Save override
			// in this class.
			entity.Save(sqlAccessType);
		}
		#region Prefetch_ Delegates

		/// <summary>
		/// Prefetch for the 'DortanixInvoiceDetailByIdDortanixInvoice' collection.
		/// This is a one-to-many relationship.		
		///</summary>
		#region Prefetch_DortanixInvoiceDetailCollectionByIdDortanixInvoice
		
		static public esPrefetchMap Prefetch_DortanixInvoiceDetailCollectionByIdDortanixInvoice
		{
			get
			{ 
				// Describes the one-to-many link to the detail rows for prefetch loading. Both
				// sides join on the single IdDortanixInvoice column, so the key is not multi-part.
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = new esPrefetchDelegate(DortanixInvoiceDetailCollectionByIdDortanixInvoice_Delegate);
				map.PropertyName = "DortanixInvoiceDetailCollectionByIdDortanixInvoice";
				map.MyColumnName = "IdDortanixInvoice";
				map.ParentColumnName = "IdDortanixInvoice";
				map.IsMultiPartKey = false;
				return map;
			}		
		}
		
		static private void DortanixInvoiceDetailCollectionByIdDortanixInvoice_Delegate(esPrefetchParameters data)
		{
			// Builds one step of a prefetch join chain. It reuses the detail query passed in
			// data.You, or creates one with a new alias, and on the first step that query becomes
			// the root.
			DortanixInvoiceQuery parent = new DortanixInvoiceQuery(data.NextAlias());
			DortanixInvoiceDetailQuery me = data.You != null ? data.You as DortanixInvoiceDetailQuery : new DortanixInvoiceDetailQuery(data.NextAlias());
			
			if (data.Root == null)
			{
				data.Root = me;
			}
			
			// Joins the root to this invoice level on the key, then hands this level on as
			// data.You so the next step in the chain joins from it.
			data.Root.InnerJoin(parent).On(parent.IdDortanixInvoice == me.IdDortanixInvoice);
			data.You = parent;
		}
		#endregion
		
		#endregion
		
		#region Properties

		/// <summary>
        /// Represents the collection of DortanixInvoiceDetail for this instance using the One to Many Association.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public BusinessObjects.DortanixInvoiceDetailCollection DortanixInvoiceDetailCollectionByIdDortanixInvoice
		{
			get
			{
				// The collection is built only on the first read. SetPostSave registers it so its
				// rows are saved after this invoice.
				if(this._DortanixInvoiceDetailCollectionByIdDortanixInvoice == null)
				{
					this._DortanixInvoiceDetailCollectionByIdDortanixInvoice = new DortanixInvoiceDetailCollection();
                    this._DortanixInvoiceDetailCollectionByIdDortanixInvoice.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "DortanixInvoice", "CollLoad");
					this.SetPostSave("DortanixInvoiceDetailCollectionByIdDortanixInvoice", this._DortanixInvoiceDetailCollectionByIdDortanixInvoice);
		
				// With no key yet, as on an unsaved invoice, the collection is returned empty and
				// ApplyPostSaveKeys supplies the key after the save.
				if(this.IdDortanixInvoice != null)
					{
						this._DortanixInvoiceDetailCollectionByIdDortanixInvoice.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "DortanixInvoice", "CollLoad");
						
						// When lazy loading is disabled, no query runs and the collection stays
						// empty, but the foreign key below is still attached.
						if (!this.es.IsLazyLoadDisabled)
						{
							this._DortanixInvoiceDetailCollectionByIdDortanixInvoice.Query.Where(this._DortanixInvoiceDetailCollectionByIdDortanixInvoice.Query.IdDortanixInvoice == this.IdDortanixInvoice);
							this._DortanixInvoiceDetailCollectionByIdDortanixInvoice.Query.Load();
						}
		
						// Auto-hook up the foreign key
						this._DortanixInvoiceDetailCollectionByIdDortanixInvoice.fks.Add("IdDortanixInvoice", this.IdDortanixInvoice);
					}
				}
				
				return this._DortanixInvoiceDetailCollectionByIdDortanixInvoice;
			}
			
			set
			{
				// Only null is accepted. It drops the cached collection and its post-save
				// registration, so the next read rebuilds and reloads it. Any other value throws.
				if(value == null)
				{
					if(this._DortanixInvoiceDetailCollectionByIdDortanixInvoice != null)
					{
						this.RemovePostSave("DortanixInvoiceDetailCollectionByIdDortanixInvoice");
						this._DortanixInvoiceDetailCollectionByIdDortanixInvoice = null;
					}
					
				}
				else
				{
					throw new Exception("'value' Must be null");
				}
			}
		}
		
		#endregion
		
		#region Protected/Private Methods

		// This method is called from within esEntity
		protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			esEntityCollectionBase coll = null;

			// Returns the detail collection for its own property name and null for any other name.
			// Reading the property can trigger its lazy load.
			if (name ==  "DortanixInvoiceDetailCollectionByIdDortanixInvoice")
			{
				coll = this.DortanixInvoiceDetailCollectionByIdDortanixInvoice;
			}
			else {
				coll = null;
			}

			return coll;
		}
				
		/// <summary>
        /// This method returns the Properties of this class and there 
        /// associated Type, plus a esEntity for Entity Properties.
        /// This is used for Hierarchical objects.
        /// </summary>
		/// <returns>Dictionary<string, esPropertyDescriptor></returns>
        protected override List<esPropertyDescriptor> GetHierarchicalProperties()
        {
            List<esPropertyDescriptor> proplist = new List<esPropertyDescriptor>();
            
			esPropertyDescriptor propDescriptor = null;
			
			// Lists the single child collection, with a sample DortanixInvoiceDetail as the
			// element type for hierarchical binding.
			propDescriptor = new esPropertyDescriptor(this, "DortanixInvoiceDetailCollectionByIdDortanixInvoice", typeof(DortanixInvoiceDetailCollection), new DortanixInvoiceDetail());
			proplist.Add(propDescriptor);
			
            return proplist;
        }
		
		protected override void ApplyPostSaveKeys()
		{
			// Runs after this invoice is saved. Each detail row still in the Added state gets the
			// invoice key, which for a new invoice is the key generated by its insert. Rows that
			// already exist keep the key they have.
			if(this._DortanixInvoiceDetailCollectionByIdDortanixInvoice != null)
			{
				foreach(DortanixInvoiceDetail obj in this._DortanixInvoiceDetailCollectionByIdDortanixInvoice)
				{
					if(obj.es.IsAdded)
					{
						obj.IdDortanixInvoice = this.IdDortanixInvoice;
					}
				}
			}
		}
		#endregion

	}
}
