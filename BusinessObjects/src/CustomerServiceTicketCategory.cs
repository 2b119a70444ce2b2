/*
 * Entity for one customer service ticket category row. On save, it mirrors the change into other
 * database groups, records per-column change logs and timing, and exposes the category's tickets
 * as a lazily loaded child collection. Save picks a connection by forceDatabaseGroup and builds a
 * copy for each other group that SessionData reports. It then saves itself with change and
 * performance logging and saves the copies afterwards. The copies carry lookForOtherTablesToSave =
 * false, so they take the plain save path. Clone copies columns between entities and LogChanges
 * feeds AddChangeLog. The prefetch members, the child collection property and ApplyPostSaveKeys
 * together tie tickets to this category's key.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Diagnostics;
using System.Xml.Serialization;
using DataAccess;

namespace BusinessObjects
{
	[System.Xml.Serialization.XmlType("CustomerServiceTicketCategory")]
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	public class CustomerServiceTicketCategory : esCustomerServiceTicketCategory
	{
		#region Custom Added
		/// <summary>
		/// True on entities created by callers, so Save fans the change out to other database
		/// groups. Save sets it to false on each copy it builds. That sends the copy straight to
		/// base.Save with no fan-out, change log or timing, so copies never spawn copies of their
		/// own.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		#endregion

		public CustomerServiceTicketCategory()
		{

		}

		#region Debugger Proxy Class
		
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get
            {
                 return base.Debug;
            }
        }
		#endregion




		/// <summary>
		/// Returns this derived type rather than the generated base, so entities the framework
		/// creates through this factory keep this class's Save and logging.
		/// </summary>
		public override EntitySpaces.Core.esEntity CreateInstance()
		{
            //Custom Added
            return new CustomerServiceTicketCategory();
		}
		
		#region Clone Logic
        /// <summary>
        /// Builds a new T through its parameterless constructor and copies every current column
        /// whose lowercased name does not start with "id". IdCustomerServiceTicketCategory and
        /// IdClient are therefore both left at T's defaults, and the caller must set any key it
        /// needs, as Save does.
        /// </summary>
        public override T Clone<T>()
        {
            T inst = System.Activator.CreateInstance<T>();
            foreach (string col in this.GetCurrentListOfColumns())
            {
                if(!(col.ToLower().StartsWith("id")))
                {
                    Object value = this.GetColumn(col);
                    inst.SetColumn(col, value);
                }
            }

            return inst;
        }
        /// <summary>
        /// Same column filter as Clone&lt;T&gt;, but it writes onto an existing entity. It
        /// overwrites that entity's non-id columns and leaves its keys and IdClient untouched. Save
        /// uses it to refresh a copy loaded from another group.
        /// </summary>
        public void Clone(EntitySpaces.Core.esEntity entity)
        {
            foreach (string col in this.GetCurrentListOfColumns())
            {
                if (!(col.ToLower().StartsWith("id")))
                {
                    Object value = this.GetColumn(col);
                    entity.SetColumn(col, value);
                }
            }
        }
		#endregion

		#region Save Logic
		/// <summary>
		/// Used for Saving Business Object for CustomerServiceTicketCategory
		/// </summary>
		public override void Save()
		{
            #region Update Business Rule
            // The connection name depends on forceDatabaseGroup, so a copy whose group was forced
            // with ForceDataBaseGroup writes to that group's database when its own Save runs.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "CustomerServiceTicketCategory", "Save");
            #endregion

            #region Determine Entity State and Data State = bool isNewBeforeCloneAndSetCode
            // Captured before base.Save so the final loop knows whether this row was an insert
            // whose key has only just been produced.
            bool isNewBeforeCloneAndSetCode = this.RowState == EntitySpaces.Interfaces.esDataRowState.Added;
			#endregion

			#region Check if Save Impacts other group

			// Holds the copies to save after this row, one per extra group. For a deleted row
			// neither branch below adds one, so a delete is applied only to this entity's group.
			List<CustomerServiceTicketCategory> otherTableEntities = new List<CustomerServiceTicketCategory>();

			if(lookForOtherTablesToSave)
            { 
                foreach (int otherDataGroup in DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("CustomerServiceTicketCategory", this.forceDatabaseGroup))
                {
                    // Update: the other group's existing row is reused when it is found there, so
                    // that copy is saved as an update of the same key.
                    if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
                    {
                        CustomerServiceTicketCategory sub = new CustomerServiceTicketCategory();
                        sub.ForceDataBaseGroup(otherDataGroup);

                        if (!sub.LoadByPrimaryKey(this.IdCustomerServiceTicketCategory))
                        {
                            // When the row is missing from a nonzero group, a full copy is
                            // inserted there with this row's key and autoincrement turned off, so
                            // both groups share the key. For group 0 the empty entity from the
                            // failed load is kept as it is.
                            if (otherDataGroup != 0)
                            {
                                sub = this.Clone<CustomerServiceTicketCategory>();
                                sub.IdCustomerServiceTicketCategory = this.IdCustomerServiceTicketCategory;
                                sub.Meta.Columns.FindByColumnName("IdCustomerServiceTicketCategory").IsAutoIncrement = false;
                                sub.ForceDataBaseGroup(otherDataGroup);
                                sub.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
                            }
                        }

                        // Copying after the branch above overwrites the non-id columns of
                        // whichever entity was chosen with this row's current values.
                        sub.lookForOtherTablesToSave = false;
                        this.Clone(sub);

                        otherTableEntities.Add((CustomerServiceTicketCategory)sub);
                    }
                    else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
                    {
                        // Insert: the clone has no key yet, because Clone skips id columns and
                        // base.Save has not produced one. The final loop fills the key in.
                        CustomerServiceTicketCategory sub = this.Clone<CustomerServiceTicketCategory>();
                        sub.ForceDataBaseGroup(otherDataGroup);
                        sub.lookForOtherTablesToSave = false;
                        otherTableEntities.Add((CustomerServiceTicketCategory)sub);
                    }
                }
            }
            else
            {
                //do normal save logic
                base.Save();
                return;
            }
			#endregion

			#region Performance - Check time Before Query is done

            // Timing starts before LogChanges, so the logged duration includes change detection as
            // well as the save itself.
            DateTime startQuery = DateTime.UtcNow;

			#endregion

            #region Log Changes
			List<DataAccess.LoggingBase> allLogs = new List<DataAccess.LoggingBase>();

            // Must run before base.Save because LogChanges reads RowState and the original column
            // values of the pending change.
            this.LogChanges(allLogs);
			
			//Custom Added - SearchText Save Logic
            this.SetSearchText();

            #endregion

            #region Call Save Logic
            base.Save();
			#endregion

			#region Log All Changes to CustomerServiceTicketCategory
			// Change logs are processed only after base.Save returns, so a save that throws leaves
			// its collected entries unprocessed.
			if (allLogs.Count > 0)
                DataAccess.DataLog.ProcessLog(allLogs);
			#endregion

			#region Performance - Check time When Query has completed
			DateTime endQuery = DateTime.UtcNow;
            // Row count is fixed at 1 for a single entity. The SQL text comes from this entity's
            // query object.
            CustomerServiceTicketCategory.LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, 1, ((CustomerServiceTicketCategoryQuery)this.Query).es.LastQuery);
			#endregion

			// Copies are saved only after this row, so a generated key is available. For example,
			// if base.Save assigns 57 to a new row, each queued copy receives 57, and
			// autoincrement is turned off so its insert keeps 57 rather than drawing its own.
			foreach(CustomerServiceTicketCategory item in otherTableEntities )
			{
				if(isNewBeforeCloneAndSetCode)
				{
					item.IdCustomerServiceTicketCategory = this.IdCustomerServiceTicketCategory;
					item.Meta.Columns.FindByColumnName("IdCustomerServiceTicketCategory").IsAutoIncrement = false;
				}
				item.Save();
			}
        }
		#endregion

        #region Custom Logic
        internal void SetSearchText()
        {
            if (this.RowState == esDataRowState.Added || this.RowState == esDataRowState.Modified)
            {
                string val = string.Empty;
            }
        }
        #endregion

        #region Supporting Code
        /// <summary>
        /// Maps a column name to the CLR type name used for it. Names are matched exactly and
        /// case-sensitively, and an unknown name returns an empty string.
        /// </summary>
        public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				
				case "IdCustomerServiceTicketCategory" :
					return "System.Int64";
				
				case "IdClient" :
					return "System.Int64";
				
				case "CustomerServiceTicketCategoryTitle" :
					return "System.String";
				
				case "CustomerServiceTicketCategoryCreatedDate" :
					return "System.DateTime";
				
				case "CustomerServiceTicketCategoryCreatedIdUser" :
					return "System.Int64";
				
				case "CustomerServiceTicketCategoryIssueBlame" :
					return "System.Int32";
				
				case "CustomerServiceTicketCategoryStatus" :
					return "System.Int32";
				
				case "CustomerServiceTicketCategorySystemStartup" :
					return "System.Int32";
				
				case "CustomerServiceTicketCategoryAka" :
					return "System.String";
				
				case "CustomerServiceTicketCategoryDefaultOnFreightReport" :
					return "System.Boolean";
				
                default:
				return "";
			}
		}
		#endregion

		#region Add Change Logs

		/// <summary>
		/// Only rows in the Modified state are logged; inserts and deletes add nothing. For each
		/// listed column (the primary key is not among them), the original value from
		/// GetOriginalColumnValue is converted to a string and compared with the current string
		/// value read through str. An entry is added only when both are non-null and the strings
		/// differ, so when either side is null nothing is recorded for that column.
		/// </summary>
		internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
		{
			if(this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
			{
                object orginalValue = null;
                string currentValue = null;
                string dataType = string.Empty;
                string enumName = string.Empty;

				// Every block below follows this same pattern with its own column and type name.
				// FieldName receives the column name, while DisplayFieldName and the lookup and
				// extra fields stay empty.
				orginalValue = this.GetOriginalColumnValue("IdClient");
				currentValue = str.IdClient;
				dataType = "System.Int64";
                enumName = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						bool hiddenDataChange = false;
						string lookupForeignKeyFormula = "";
						string lookupRefFormula = "";
						string extraInfo = "";
						string enumName_2 = "";
						string overrideColumnName = "IdClient";
						string overrideColumnName_2 = "";
						string orginalValueStr = Convert.ToString(orginalValue);
						AddChangeLog(orginalValueStr, currentValue, overrideColumnName, overrideColumnName_2, dataType, enumName, enumName_2, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}
				orginalValue = this.GetOriginalColumnValue("CustomerServiceTicketCategoryTitle");
				currentValue = str.CustomerServiceTicketCategoryTitle;
				dataType = "System.String";
                enumName = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						bool hiddenDataChange = false;
						string lookupForeignKeyFormula = "";
						string lookupRefFormula = "";
						string extraInfo = "";
						string enumName_2 = "";
						string overrideColumnName = "CustomerServiceTicketCategoryTitle";
						string overrideColumnName_2 = "";
						string orginalValueStr = Convert.ToString(orginalValue);
						AddChangeLog(orginalValueStr, currentValue, overrideColumnName, overrideColumnName_2, dataType, enumName, enumName_2, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}
				orginalValue = this.GetOriginalColumnValue("CustomerServiceTicketCategoryCreatedDate");
				currentValue = str.CustomerServiceTicketCategoryCreatedDate;
				dataType = "System.DateTime";
                enumName = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						string orginalValueStr = Convert.ToString(orginalValue);
						// Dates are first compared in their string form. Once a difference is
						// found, both logged values are replaced with tick counts of the original
						// and current date, so the log holds exact values rather than formatted
						// text.
						if (orginalValue is DateTime)
						{
							DateTime orginalDate = (DateTime)orginalValue;
							orginalValueStr = orginalDate.Ticks.ToString();
							currentValue = this.CustomerServiceTicketCategoryCreatedDate.Ticks.ToString();
						}
						bool hiddenDataChange = false;
						string lookupForeignKeyFormula = "";
						string lookupRefFormula = "";
						string extraInfo = "";
						string enumName_2 = "";
						string overrideColumnName = "CustomerServiceTicketCategoryCreatedDate";
						string overrideColumnName_2 = "";
						AddChangeLog(orginalValueStr, currentValue, overrideColumnName, overrideColumnName_2, dataType, enumName, enumName_2, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}
				orginalValue = this.GetOriginalColumnValue("CustomerServiceTicketCategoryCreatedIdUser");
				currentValue = str.CustomerServiceTicketCategoryCreatedIdUser;
				dataType = "System.Int64";
                enumName = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						bool hiddenDataChange = false;
						string lookupForeignKeyFormula = "";
						string lookupRefFormula = "";
						string extraInfo = "";
						string enumName_2 = "";
						string overrideColumnName = "CustomerServiceTicketCategoryCreatedIdUser";
						string overrideColumnName_2 = "";
						string orginalValueStr = Convert.ToString(orginalValue);
						AddChangeLog(orginalValueStr, currentValue, overrideColumnName, overrideColumnName_2, dataType, enumName, enumName_2, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}
				orginalValue = this.GetOriginalColumnValue("CustomerServiceTicketCategoryIssueBlame");
				currentValue = str.CustomerServiceTicketCategoryIssueBlame;
				dataType = "System.Int32";
                enumName = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						bool hiddenDataChange = false;
						string lookupForeignKeyFormula = "";
						string lookupRefFormula = "";
						string extraInfo = "";
						string enumName_2 = "";
						string overrideColumnName = "CustomerServiceTicketCategoryIssueBlame";
						string overrideColumnName_2 = "";
						string orginalValueStr = Convert.ToString(orginalValue);
						AddChangeLog(orginalValueStr, currentValue, overrideColumnName, overrideColumnName_2, dataType, enumName, enumName_2, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}
				orginalValue = this.GetOriginalColumnValue("CustomerServiceTicketCategoryStatus");
				currentValue = str.CustomerServiceTicketCategoryStatus;
				dataType = "System.Int32";
                enumName = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						bool hiddenDataChange = false;
						string lookupForeignKeyFormula = "";
						string lookupRefFormula = "";
						string extraInfo = "";
						string enumName_2 = "";
						string overrideColumnName = "CustomerServiceTicketCategoryStatus";
						string overrideColumnName_2 = "";
						string orginalValueStr = Convert.ToString(orginalValue);
						AddChangeLog(orginalValueStr, currentValue, overrideColumnName, overrideColumnName_2, dataType, enumName, enumName_2, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}
				orginalValue = this.GetOriginalColumnValue("CustomerServiceTicketCategorySystemStartup");
				currentValue = str.CustomerServiceTicketCategorySystemStartup;
				dataType = "System.Int32";
                enumName = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						bool hiddenDataChange = false;
						string lookupForeignKeyFormula = "";
						string lookupRefFormula = "";
						string extraInfo = "";
						string enumName_2 = "";
						string overrideColumnName = "CustomerServiceTicketCategorySystemStartup";
						string overrideColumnName_2 = "";
						string orginalValueStr = Convert.ToString(orginalValue);
						AddChangeLog(orginalValueStr, currentValue, overrideColumnName, overrideColumnName_2, dataType, enumName, enumName_2, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}
				orginalValue = this.GetOriginalColumnValue("CustomerServiceTicketCategoryAka");
				currentValue = str.CustomerServiceTicketCategoryAka;
				dataType = "System.String";
                enumName = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						bool hiddenDataChange = false;
						string lookupForeignKeyFormula = "";
						string lookupRefFormula = "";
						string extraInfo = "";
						string enumName_2 = "";
						string overrideColumnName = "CustomerServiceTicketCategoryAka";
						string overrideColumnName_2 = "";
						string orginalValueStr = Convert.ToString(orginalValue);
						AddChangeLog(orginalValueStr, currentValue, overrideColumnName, overrideColumnName_2, dataType, enumName, enumName_2, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}
				orginalValue = this.GetOriginalColumnValue("CustomerServiceTicketCategoryDefaultOnFreightReport");
				currentValue = str.CustomerServiceTicketCategoryDefaultOnFreightReport;
				dataType = "System.Boolean";
                enumName = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						bool hiddenDataChange = false;
						string lookupForeignKeyFormula = "";
						string lookupRefFormula = "";
						string extraInfo = "";
						string enumName_2 = "";
						string overrideColumnName = "CustomerServiceTicketCategoryDefaultOnFreightReport";
						string overrideColumnName_2 = "";
						string orginalValueStr = Convert.ToString(orginalValue);
						AddChangeLog(orginalValueStr, currentValue, overrideColumnName, overrideColumnName_2, dataType, enumName, enumName_2, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

			}
		}
		
		/// <summary>
		/// Wraps one column change into a DataChangeLogger keyed by this row's id and the table
		/// name, and appends it to the caller's list. Nothing is written until Save passes the list
		/// to ProcessLog.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			changeLogsList.Add(
				new DataAccess.DataChangeLogger
				{
					Id = this.IdCustomerServiceTicketCategory,
					DataSetname = "CustomerServiceTicketCategory",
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
				}
			);
		}
		#endregion

		#region Performance Logging
		/// <summary>
		/// Used to log database performance when Save is done
		/// </summary>
		/// <param name="startQuery">Date - when query starts</param>
		/// <param name="endQuery">Date - when query ends</param>
		/// <param name="queryType">Update, Insert, and other Query Types</param>
		/// <param name="rowCount">number of rows affected</param>
		/// <param name="queryStr">SQL Query String Text</param>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
        {
            // Any exception while building or processing the entry is swallowed, so performance
            // logging cannot make a completed save throw.
            try
            {
                // When performance logging is disabled, the method returns before any entry is
                // built or the query text is touched.
                if(!DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled)
                { 
                    return;
                }

                queryStr = queryStr.IfNullOrEmpty(string.Empty);

                DataAccess.DataLog.ProcessLog( new DataAccess.DatabasePerformanceLogger("CustomerServiceTicketCategory", startQuery, endQuery, queryStr, rowCount, queryType));

            }
            catch { }
        }
		#endregion
		
		/// <summary>
		/// Deletes by key without loading the row. AcceptChanges marks the new entity, holding only
		/// its key, as an existing row before MarkAsDeleted. Save then runs with
		/// lookForOtherTablesToSave true but queues no copies for a deleted row, and LogChanges
		/// adds nothing.
		/// </summary>
		public static void Delete(long idCustomerServiceTicketCategory)
		{
		    CustomerServiceTicketCategory _CustomerServiceTicketCategory = new CustomerServiceTicketCategory();
    		_CustomerServiceTicketCategory.IdCustomerServiceTicketCategory = idCustomerServiceTicketCategory;		
		    _CustomerServiceTicketCategory.AcceptChanges();
    		_CustomerServiceTicketCategory.MarkAsDeleted();
    		_CustomerServiceTicketCategory.Save();	
		}
		
		/// <summary>
		/// Same steps as the overload above, but it ends with the base Save overload that takes
		/// sqlAccessType; this class overrides only the parameterless Save.
		/// </summary>
		public static void Delete(long idCustomerServiceTicketCategory, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
		    CustomerServiceTicketCategory _CustomerServiceTicketCategory = new CustomerServiceTicketCategory();
    		_CustomerServiceTicketCategory.IdCustomerServiceTicketCategory = idCustomerServiceTicketCategory;			
		    _CustomerServiceTicketCategory.AcceptChanges();
    		_CustomerServiceTicketCategory.MarkAsDeleted();
    		_CustomerServiceTicketCategory.Save(sqlAccessType);	
		}
		#region Prefetch

		#region CustomerServiceTicketCollectionByIdCustomerServiceTicketCategory - Zero To Many

		/// <summary>
		/// Describes the one-to-many link from a category to its tickets for prefetching. The
		/// delegate below builds the join, PropertyName names the collection property that receives
		/// the tickets, and both sides match on IdCustomerServiceTicketCategory.
		/// </summary>
		static public esPrefetchMap Prefetch_CustomerServiceTicketCollectionByIdCustomerServiceTicketCategory
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = new esPrefetchDelegate(CustomerServiceTicketCollectionByIdCustomerServiceTicketCategory_Delegate);
				map.PropertyName = "CustomerServiceTicketCollectionByIdCustomerServiceTicketCategory";
				map.MyColumnName = "IdCustomerServiceTicketCategory";
				map.ParentColumnName = "IdCustomerServiceTicketCategory";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		/// <summary>
		/// Chains one prefetch level. The ticket query from the previous level, or a new one at the
		/// start, becomes the root if none exists yet. The root is inner-joined to a fresh category
		/// query with its own alias on matching category id. That category query is then handed on
		/// as data.You for the next level.
		/// </summary>
		static private void CustomerServiceTicketCollectionByIdCustomerServiceTicketCategory_Delegate(esPrefetchParameters data)
		{
			CustomerServiceTicketCategoryQuery parent = new CustomerServiceTicketCategoryQuery(data.NextAlias());
			CustomerServiceTicketQuery me = data.You != null ? data.You as CustomerServiceTicketQuery : new CustomerServiceTicketQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}

	        
			data.Root.InnerJoin(parent).On(parent.IdCustomerServiceTicketCategory == me.IdCustomerServiceTicketCategory);
				
			data.You = parent;
			
		}
		#endregion
		

		/// <summary>
		/// Created on first access of the property below and cleared only through its setter.
		/// </summary>
		private CustomerServiceTicketCollection _CustomerServiceTicketCollectionByIdCustomerServiceTicketCategory;
		[XmlIgnore]
		public CustomerServiceTicketCollection CustomerServiceTicketCollectionByIdCustomerServiceTicketCategory
		{
			get
			{
				// The first access builds and registers the collection; later accesses return the
				// same instance without reloading.
				if(this._CustomerServiceTicketCollectionByIdCustomerServiceTicketCategory == null)
				{
					this._CustomerServiceTicketCollectionByIdCustomerServiceTicketCategory = new CustomerServiceTicketCollection();
					this._CustomerServiceTicketCollectionByIdCustomerServiceTicketCategory.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "CustomerServiceTicketCategory", "CollLoad");
					// Registered under the property name, which is the same name the setter passes
					// to RemovePostSave to undo the registration.
					this.SetPostSave("CustomerServiceTicketCollectionByIdCustomerServiceTicketCategory", this._CustomerServiceTicketCollectionByIdCustomerServiceTicketCategory);
					
						// For an entity with no key yet, nothing is loaded and no foreign key is
						// registered. Tickets added before the first save get the key later from
						// ApplyPostSaveKeys.
						if(this.IdCustomerServiceTicketCategory != null)
						{
							this._CustomerServiceTicketCollectionByIdCustomerServiceTicketCategory.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "CustomerServiceTicketCategory", "CollLoad");

							// With lazy loading disabled, the collection stays empty but the
							// foreign key below is still registered.
							if(!this.es.IsLazyLoadDisabled)
							{
								this._CustomerServiceTicketCollectionByIdCustomerServiceTicketCategory.Query.Where(this._CustomerServiceTicketCollectionByIdCustomerServiceTicketCategory.Query.IdCustomerServiceTicketCategory == this.IdCustomerServiceTicketCategory);
								this._CustomerServiceTicketCollectionByIdCustomerServiceTicketCategory.Query.Load();
							}

							// Auto-hook up Foreign Key
							this._CustomerServiceTicketCollectionByIdCustomerServiceTicketCategory.fks.Add("IdCustomerServiceTicketCategory", this.IdCustomerServiceTicketCategory);
						}
				}

				return this._CustomerServiceTicketCollectionByIdCustomerServiceTicketCategory;
			}
			
			set
			{
				// Only null is accepted, as a way to discard the cached collection. The next get
				// builds and loads a fresh one.
				if (value != null) throw new Exception("'value' Must be null");
				if(this._CustomerServiceTicketCollectionByIdCustomerServiceTicketCategory != null)
				{
				   this.RemovePostSave("CustomerServiceTicketCollectionByIdCustomerServiceTicketCategory");
				   this._CustomerServiceTicketCollectionByIdCustomerServiceTicketCategory = null;
				}
			}
		}
		#endregion

		#region Hierarchical Properties
		/// <summary>
		/// Used internally by the entity's hierarchical properties.
		/// </summary>
		protected override EntitySpaces.Core.esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			// Only the tickets collection name is recognised; any other name returns null.
			EntitySpaces.Core.esEntityCollectionBase coll = null;

			if (name == "CustomerServiceTicketCollectionByIdCustomerServiceTicketCategory")
			{
				coll = this.CustomerServiceTicketCollectionByIdCustomerServiceTicketCategory;
			}

			return coll;
		}

		/// <summary>
		/// Used internally by the entity's hierarchical properties.
		/// </summary>
		protected override List<EntitySpaces.Core.esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<EntitySpaces.Core.esPropertyDescriptor> props = new List<EntitySpaces.Core.esPropertyDescriptor>();
			props.Add(new EntitySpaces.Core.esPropertyDescriptor(this, "CustomerServiceTicketCollectionByIdCustomerServiceTicketCategory", typeof(CustomerServiceTicketCollection), new CustomerServiceTicket()));

			return props;
		}

		/// <summary>
		/// This method applies foreign keys to the relationship in a one-to-many relationship.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
			// Does nothing if the collection was never accessed. Only tickets still marked as
			// added receive this category's key, so loaded tickets keep theirs. For example, after
			// a new category saves with key 12, two tickets added to its collection get
			// IdCustomerServiceTicketCategory 12.
			if(this._CustomerServiceTicketCollectionByIdCustomerServiceTicketCategory != null)
			{
				foreach(CustomerServiceTicket obj in this._CustomerServiceTicketCollectionByIdCustomerServiceTicketCategory)
				{
					if(obj.es.IsAdded)
					{
						obj.IdCustomerServiceTicketCategory = this.IdCustomerServiceTicketCategory;
					}
				}
			}
		}
		#endregion

	}
}
