/*
 * Defines the entity for one XmlImportMappingRule row, with its change logging, its copying to
 * other database groups, and its lazily loaded links to related rows. Save is the central path. It
 * picks a connection, builds copies of an added or modified row for each other group the session
 * reports, logs column changes, and saves this row. It then saves the copies, handing over the key
 * this row received. The prefetch maps, the key hooks and the lazy properties share the cached
 * collection fields, so a collection registered for post-save gets this row's key once it exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;
using System.Diagnostics;
using DataAccess;

namespace BusinessObjects
{
    [Serializable]
    [DebuggerDisplay("Data = {Debug}")]
    [XmlType("XmlImportMappingRule")]	
    public class XmlImportMappingRule : esXmlImportMappingRule
    {
        /// <summary>
        /// Cache for the lazily loaded import rules whose ImportTemplateIdXmlImportMappingRule
        /// points at this row; it is null until the property getter first runs or after the setter
        /// clears it.
        /// </summary>
        private ImportRuleCollection _ImportRuleCollectionByImportTemplateIdXmlImportMappingRule;
        /// <summary>
        /// Cache for the lazily loaded XmlImportEnabledFor rows keyed by this row's id; it is
        /// filled by the getter and shared with the prefetch and post-save key logic.
        /// </summary>
        private XmlImportEnabledForCollection _XmlImportEnabledForCollectionByIdXmlImportMappingRule;

        /// <summary>
        /// If set to false, stops the save from checking for other tables save.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;

        /// <summary>
        /// Default Constructor, does nothing.
        /// </summary>
        public XmlImportMappingRule()
        {
        }

        /// <summary>
        /// Used internally by the visualizer to help debugging.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        override protected esEntityDebuggerView[] Debug { get { return base.Debug; } }

        /// <summary>
        /// Creates a new instance of the class.
        /// </summary>
        /// <returns>The strongly typed class</returns>
        public override esEntity CreateInstance()
        {
			// Returns the concrete subtype so that framework code building rows from this type
			// gets XmlImportMappingRule objects.
			return new XmlImportMappingRule();
        }

        /// <summary>
        ///	This function clones the current class to the desired entity.
        /// </summary>		
        public override T Clone<T>()
        {
            // Builds a fresh entity of type T and copies every current column except those whose
            // lowercased name starts with "id". That skips both IdXmlImportMappingRule and
            // IdFileLocation, so a copy starts with no key and no file location link.
            T obj = Activator.CreateInstance<T>();
            foreach (string col in base.GetCurrentListOfColumns())
            {
                // ToLower makes the prefix test case-insensitive, so "ID", "Id" and "id" prefixes
                // are all skipped.
                if (!col.ToLower().StartsWith("id"))
                {
                    object value = this.GetColumn(col);
                    obj.SetColumn(col, value);
                }
            }
            return obj;
        }

        /// <summary>
        /// Copies the same non-"id" columns onto an existing entity. Save uses it to overwrite a
        /// row loaded from another group with this row's current values while keeping that row's
        /// own key and state.
        /// </summary>
        public void Clone(esEntity entity)
        {
            foreach (string col in base.GetCurrentListOfColumns())
            {
                if (!col.ToLower().StartsWith("id"))
                {
                    object value = this.GetColumn(col);
                    entity.SetColumn(col, value);
                }
            }
        }

        /// <summary>
        /// Saves the XmlImportMappingRule to the database.Also performs the additional save when the tables are in multiple databases..
        /// </summary>
        /// <returns>void</returns>
        public override void Save()
        {
            // Every save first points the connection at the database group chosen for this row,
            // which is either the group forced on it or the session default.
            base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "XmlImportMappingRule", "Save");

            // Captured before base.Save, because a successful save resets RowState. Afterwards it
            // is the only record that the key was generated by this save and must be copied to the
            // other-group rows.
            bool dataToSave = this.RowState == esDataRowState.Added;
            List<XmlImportMappingRule> otherGroupSaveRows = new List<XmlImportMappingRule>();
            DateTime queryStart1;
            // The other-group rows are created with lookForOtherTablesToSave set to false, so
            // their own Save takes the else branch below. That stops any recursion, and those
            // copies are neither change-logged nor performance-logged.
            if (lookForOtherTablesToSave)
            {
                // For each other group number the session reports for this table and group, one
                // copy is prepared. Rows in any other state, such as deleted, produce no copy here
                // and are saved only in the current group.
                foreach (int id in SessionData.IfCommonSavetoOtherGroupNumbers(savingToTableName: "XmlImportMappingRule", databaseGroup: this.forceDatabaseGroup))
                {
                    if (this.RowState == esDataRowState.Modified)
                    {
                        var tmp = new XmlImportMappingRule();
                        tmp.ForceDataBaseGroup(id);
                        // A modified row is first looked up by key in the target group. If it is
                        // missing there and the group number is not 0, a clone with the same
                        // explicit key is marked Added, so the other group gets an insert instead
                        // of an update.
                        if (!tmp.LoadByPrimaryKey(IdXmlImportMappingRule) && id != 0)
                        {
                            tmp = this.Clone<XmlImportMappingRule>();
                            tmp.IdXmlImportMappingRule = this.IdXmlImportMappingRule;
                            // Turning off auto-increment on the copy's key column makes the
                            // framework write the given key instead of letting the database
                            // generate one, which keeps the key the same across groups.
                            tmp.Meta.Columns.FindByColumnName("IdXmlImportMappingRule").IsAutoIncrement = false;
                            tmp.ForceDataBaseGroup(id);
                            tmp.RowState = esDataRowState.Added;
                        }
                        tmp.lookForOtherTablesToSave = false;
                        // Whether the copy was loaded or freshly cloned, the current non-key
                        // values are written onto it, so it mirrors this row's edits.
                        Clone(tmp);
                        otherGroupSaveRows.Add(tmp);
                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // An added row has no key yet, so the clone is only queued here. Its key
                        // is filled in after base.Save below.
                        var tmp = this.Clone<XmlImportMappingRule>();
                        tmp.ForceDataBaseGroup(id);
                        tmp.lookForOtherTablesToSave = false;
                        otherGroupSaveRows.Add(tmp);
                    }
                }
            }
            else
            {
                base.Save();
                return;
            }
            // Timing starts after the copies are prepared, so the measured span covers change
            // logging and the primary save only.
            queryStart1 = DateTime.UtcNow;

            List<LoggingBase> loggingOperations = new List<LoggingBase>();
            // Change logs must be collected before base.Save, because the original column values
            // they compare against are only available until the save accepts the changes.
            LogChanges(loggingOperations);
            this.SetSearchText();
            // The primary group is saved first so that, for an added row, the database-generated
            // IdXmlImportMappingRule exists before the copies need it.
            base.Save();

            if (loggingOperations.Count > 0)
            {
                // The collected change logs are sent only when at least one column actually
                // changed.
                DataLog.ProcessLog(loggingOperations);
            }

            DateTime queryEnd1 = DateTime.UtcNow;
            LogDatabasePerformance(startQuery: queryStart1, endQuery: queryEnd1, queryType: QueryTypes.Save, rowCount: 1, queryStr: this.Query.es.LastQuery);
            foreach (var tmp in otherGroupSaveRows)
            {
                // For an added row the key generated by the primary save is copied onto each
                // queued clone. For example, if the primary insert yields id 42, every other group
                // gets a row with id 42 and auto-increment off.
                if (dataToSave)
                {
                    tmp.IdXmlImportMappingRule = this.IdXmlImportMappingRule;
                    tmp.Meta.Columns.FindByColumnName("IdXmlImportMappingRule").IsAutoIncrement = false;
                }
                // Copies are saved one by one after the primary row, each under its own forced
                // group. A failure here happens after the primary save has already succeeded.
                tmp.Save();
            }
        }

        internal void SetSearchText()
        {
            if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
            {
                return;
            }
        }

        /// <summary>
        /// Returns the column type according to the database.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            // Maps a column name to the .NET type name of its database column; any name not
            // listed, including one with different casing, yields an empty string.
            switch (columnName)
            {
                case "IdXmlImportMappingRule":
                    return "System.Int64";
                case "IdFileLocation":
                    return "System.Int64";
                case "XmlImportMappingRuleCreated":
                    return "System.DateTime";
                case "XmlImportMappingRuleName":
                    return "System.String";
                case "XmlImportRuleType":
                    return "System.String";
               default:
                    return "";
            }
        }

        /// <summary>
        /// Compares the changes made on the class since it was loaded and
        /// adds a change log for every modified column.
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            // Only modified rows are compared; added and deleted rows produce no change entries.
            if (this.RowState != esDataRowState.Modified)
            {
                return;
            }
            object original = null;
            string curent = null;
            string datatype = string.Empty;
            string typeExtraInfo = string.Empty;
            original = GetOriginalColumnValue(columnName: "IdFileLocation");
            curent = str.IdFileLocation;
            datatype = "System.Int64";
            typeExtraInfo = string.Empty;
            // Both the original and the current value must be non-null, so setting IdFileLocation
            // from or to null adds no entry; the values are compared as strings.
            if (original != null && curent != null)
            {
                string originalValue = Convert.ToString(original);
                bool hiddenDataChange = false;
                string enumName = "";
                string lookupReference = "";
                string lookupForeign = "";
                string extraInfo = "";
                string columnName = "IdFileLocation";
                string overrideColumnName = "";
                if (originalValue != curent)
                {
                    AddChangeLog(orginalValue: originalValue, currentValue: curent, columnName: columnName, overrideColumnName: overrideColumnName, dataType: datatype, dataTypeExtraInfo: typeExtraInfo, enumName: enumName, lookupRefFormula: lookupReference, lookupForeignKeyFormula: lookupForeign, extraInfo: extraInfo, changeLogsList: changeLogsList, hiddenDataChange: hiddenDataChange);
                }
            }
            original = GetOriginalColumnValue(columnName: "XmlImportMappingRuleCreated");
            curent = str.XmlImportMappingRuleCreated;
            datatype = "System.DateTime";
            typeExtraInfo = string.Empty;
            // The string forms are compared first to decide whether anything changed. If the
            // original is a DateTime, both values are then logged as tick counts instead of
            // display text, so the entry keeps full precision.
            if (original != null && curent != null && Convert.ToString(original) != curent)
            {
                string originalValue = Convert.ToString(original);
                if (original is DateTime)
                {
                    DateTime temp = (DateTime)original;
                    originalValue = temp.Ticks.ToString();
                    curent = XmlImportMappingRuleCreated.Ticks.ToString();
                }
                bool hiddenDataChange = false;
                string enumName = "";
                string lookupReference = "";
                string lookupForeign = "";
                string extraInfo = "";
                string columnName = "XmlImportMappingRuleCreated";
                string overrideColumnName = "";
                AddChangeLog(orginalValue: originalValue, currentValue: curent, columnName: columnName, overrideColumnName: overrideColumnName, dataType: datatype, dataTypeExtraInfo: typeExtraInfo, enumName: enumName, lookupRefFormula: lookupReference, lookupForeignKeyFormula: lookupForeign, extraInfo: extraInfo, changeLogsList: changeLogsList, hiddenDataChange: hiddenDataChange);
            }
            original = GetOriginalColumnValue(columnName: "XmlImportMappingRuleName");
            curent = str.XmlImportMappingRuleName;
            datatype = "System.String";
            typeExtraInfo = string.Empty;
            // Same rule as the other columns: a change from or to null is not logged, and only
            // differing string values are.
            if (original != null && curent != null)
            {
                string originalValue = Convert.ToString(original);
                bool hiddenDataChange = false;
                string enumName = "";
                string lookupReference = "";
                string lookupForeign = "";
                string extraInfo = "";
                string columnName = "XmlImportMappingRuleName";
                string overrideColumnName = "";
                if (originalValue != curent)
                {
                    AddChangeLog(orginalValue: originalValue, currentValue: curent, columnName: columnName, overrideColumnName: overrideColumnName, dataType: datatype, dataTypeExtraInfo: typeExtraInfo, enumName: enumName, lookupRefFormula: lookupReference, lookupForeignKeyFormula: lookupForeign, extraInfo: extraInfo, changeLogsList: changeLogsList, hiddenDataChange: hiddenDataChange);
                }
            }
            original = GetOriginalColumnValue(columnName: "XmlImportRuleType");
            curent = str.XmlImportRuleType;
            datatype = "System.String";
            typeExtraInfo = string.Empty;
            if (original != null && curent != null)
            {
                string originalValue = Convert.ToString(original);
                bool hiddenDataChange = false;
                string enumName = "";
                string lookupReference = "";
                string lookupForeign = "";
                string extraInfo = "";
                string columnName = "XmlImportRuleType";
                string overrideColumnName = "";
                if (originalValue != curent)
                {
                    AddChangeLog(orginalValue: originalValue, currentValue: curent, columnName: columnName, overrideColumnName: overrideColumnName, dataType: datatype, dataTypeExtraInfo: typeExtraInfo, enumName: enumName, lookupRefFormula: lookupReference, lookupForeignKeyFormula: lookupForeign, extraInfo: extraInfo, changeLogsList: changeLogsList, hiddenDataChange: hiddenDataChange);
                }
            }
        }

        /// <summary>
        /// Builds one change record tagged with this row's key and the dataset name
        /// "XmlImportMappingRule" and appends it to the caller's list. Nothing is written here; the
        /// caller sends the whole list after the save.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo,List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {

            DataChangeLogger changeLog = new DataChangeLogger();
            changeLog.Id = IdXmlImportMappingRule;
            changeLog.DataSetname = "XmlImportMappingRule";
            changeLog.FieldName = columnName;
            changeLog.OldValue = orginalValue;
            changeLog.NewValue = currentValue;
            changeLog.DataType = dataType;
            changeLog.DisplayFieldName = overrideColumnName;
            changeLog.EnumName = enumName;
            changeLog.LookupRefFormula = lookupRefFormula;
            changeLog.LookupForeignKeyFormula = lookupForeignKeyFormula;
            // DataTypeExtraInfo is filled from the extraInfo argument; the dataTypeExtraInfo
            // parameter is not read.
            changeLog.DataTypeExtraInfo = extraInfo;
            changeLog.HiddenDataChange = hiddenDataChange;
            changeLogsList.Add(changeLog);
        }

        /// <summary>
        /// Shared with the collection's Save. It records how long a save took, the row count and
        /// the last SQL text, when performance logging is switched on.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (!DataLog.LogDatabasePerformanceLoggerEnabled) { return; }

                // A null or empty query text is replaced by an empty string before the logger is
                // built.
                queryStr = queryStr.IfNullOrEmpty(string.Empty);
                DatabasePerformanceLogger performanceLog = new DatabasePerformanceLogger("XmlImportMappingRule", startQuery, endQuery, queryStr, rowCount, queryType);
                DataLog.ProcessLog(performanceLog);
            }
            catch { }
        }

        /// <summary>
        /// Deletes by key without loading the row. The entity gets only its key, AcceptChanges
        /// makes it look loaded and unchanged, and MarkAsDeleted then turns the save into a delete.
        /// It goes through the Save override, which makes no copies for deleted rows.
        /// </summary>
        public static void Delete(Int64 idXmlImportMappingRule)
        {
            XmlImportMappingRule entity = new XmlImportMappingRule();
            entity.IdXmlImportMappingRule = idXmlImportMappingRule;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save();
        }

        /// <summary>
        /// Same key-only delete, but passes the given access type through to the framework save.
        /// </summary>
        public static void Delete(Int64 idXmlImportMappingRule, esSqlAccessType sqlAccessType)
        {
            XmlImportMappingRule entity = new XmlImportMappingRule();
            entity.IdXmlImportMappingRule = idXmlImportMappingRule;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }

		#region Housekeeping methods
        #region Prefetch Logic
		/// <summary>
		/// Lets the prefetch machinery obtain the lazily created child collection by property name;
		/// any unrecognised name returns null.
		/// </summary>
		protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{	
			esEntityCollectionBase coll = null;		
			
			switch (name)
			{
				case "ImportRuleCollectionByImportTemplateIdXmlImportMappingRule":
					coll = this.ImportRuleCollectionByImportTemplateIdXmlImportMappingRule;
					break;
				case "XmlImportEnabledForCollectionByIdXmlImportMappingRule":
					coll = this.XmlImportEnabledForCollectionByIdXmlImportMappingRule;
					break;
				default:
					break;
			}

			return coll;
		}
        #endregion
		
		#region Recursive Hierarchy

		/// <summary>
		/// Describes the two child collections as hierarchical properties, with sample item
		/// instances, so the framework can walk this row's related data.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			props.Add(new esPropertyDescriptor(this, "ImportRuleCollectionByImportTemplateIdXmlImportMappingRule", typeof(ImportRuleCollection), new ImportRule()));
			props.Add(new esPropertyDescriptor(this, "XmlImportEnabledForCollectionByIdXmlImportMappingRule", typeof(XmlImportEnabledForCollection), new XmlImportEnabledFor()));
			return props;
		}
		#endregion

        #region Private Methods

        protected override void ApplyPreSaveKeys()
        {
			// Before saving a non-deleted row, the key of an attached FileLocation object is
			// copied into IdFileLocation, so a parent saved in the same operation supplies its
			// current key.
			if (!this.es.IsDeleted)
			{
				if (this._UpToFileLocationByIdFileLocation != null) 
				{
					this.IdFileLocation = this._UpToFileLocationByIdFileLocation.IdFileLocation;
				}
			}
        }

        /// <summary>
        /// After this row is saved, every newly added child in either cached collection receives
        /// this row's key. This is how children added before the row had a key get linked to a
        /// newly inserted parent.
        /// </summary>
        protected override void ApplyPostSaveKeys()
        {
			if (this._ImportRuleCollectionByImportTemplateIdXmlImportMappingRule != null) 
			{
				foreach (ImportRule obj in this._ImportRuleCollectionByImportTemplateIdXmlImportMappingRule)
				{
					if (obj.es.IsAdded)
					{
						obj.ImportTemplateIdXmlImportMappingRule = this.IdXmlImportMappingRule;
					}
				}
			}
			if (this._XmlImportEnabledForCollectionByIdXmlImportMappingRule != null) 
			{
				foreach (XmlImportEnabledFor obj in this._XmlImportEnabledForCollectionByIdXmlImportMappingRule)
				{
					if (obj.es.IsAdded)
					{
						obj.IdXmlImportMappingRule = this.IdXmlImportMappingRule;
					}
				}
			}

        }
        #endregion	
		#endregion
        #region LazyLoads 

        #region ImportRuleCollectionByImportTemplateIdXmlImportMappingRule
		
		/// <summary>
		/// Describes how to prefetch import rules: child column
		/// ImportTemplateIdXmlImportMappingRule matches parent column IdXmlImportMappingRule, a
		/// single-column key.
		/// </summary>
		static public esPrefetchMap Prefetch_ImportRuleCollectionByImportTemplateIdXmlImportMappingRule
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ImportRuleCollectionByImportTemplateIdXmlImportMappingRule_Delegate;
				map.PropertyName = "ImportRuleCollectionByImportTemplateIdXmlImportMappingRule";
				map.MyColumnName = "ImportTemplateIdXmlImportMappingRule";
				map.ParentColumnName = "IdXmlImportMappingRule";
				map.IsMultiPartKey = false;
				return map;
			}
		}
				
		/// <summary>
		/// Adds one join level to a prefetch chain. It reuses the query from the previous level in
		/// data.You, or starts a new aliased ImportRuleQuery that also becomes the root. It then
		/// inner-joins this table on the key and leaves this table's query in data.You for the next
		/// level.
		/// </summary>
		static private void ImportRuleCollectionByImportTemplateIdXmlImportMappingRule_Delegate(esPrefetchParameters data)
		{
			XmlImportMappingRuleQuery parent = new XmlImportMappingRuleQuery(data.NextAlias());
			ImportRuleQuery me = data.You != null ? data.You as ImportRuleQuery : new ImportRuleQuery(data.NextAlias());
			
			if (data.Root == null)
			{
				data.Root = me;
			}
			
            data.Root.InnerJoin(parent).On(parent.IdXmlImportMappingRule == me.ImportTemplateIdXmlImportMappingRule);
			data.You = parent;
		}

        /// <summary>
        /// A Lazy load of the import rules that use this mapping rule as their template.
        /// </summary>
        [XmlIgnore]
        public ImportRuleCollection ImportRuleCollectionByImportTemplateIdXmlImportMappingRule
        {
            // The first access creates the collection, points it at this row's group, and
            // registers it for post-save key propagation.
            get
            {
                if (this._ImportRuleCollectionByImportTemplateIdXmlImportMappingRule == null)
                {
                    this._ImportRuleCollectionByImportTemplateIdXmlImportMappingRule = new ImportRuleCollection();
                    this._ImportRuleCollectionByImportTemplateIdXmlImportMappingRule.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "XmlImportMappingRule", "CollLoad");
                    this.SetPostSave("ImportRuleCollectionByImportTemplateIdXmlImportMappingRule", this._ImportRuleCollectionByImportTemplateIdXmlImportMappingRule);
					
					// With no key yet, nothing is loaded and no foreign key is registered; the
					// empty collection is still cached and returned.
					if(this.IdXmlImportMappingRule != null)
					{
						this._ImportRuleCollectionByImportTemplateIdXmlImportMappingRule.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "XmlImportMappingRule", "CollLoad");
						// When lazy loading is disabled, the collection stays empty but still gets
						// the foreign key entry below.
						if (!this.es.IsLazyLoadDisabled)
						{
							this._ImportRuleCollectionByImportTemplateIdXmlImportMappingRule.Query.Where(this._ImportRuleCollectionByImportTemplateIdXmlImportMappingRule.Query.ImportTemplateIdXmlImportMappingRule == this.IdXmlImportMappingRule);
							this._ImportRuleCollectionByImportTemplateIdXmlImportMappingRule.Query.Load();
						}
						
						// Auto-hook up Foreign Keys
						this._ImportRuleCollectionByImportTemplateIdXmlImportMappingRule.fks.Add("ImportTemplateIdXmlImportMappingRule", this.IdXmlImportMappingRule);
						
					}
                }

                // Later calls return the cached collection without querying again, even if the key
                // has changed since.
                return this._ImportRuleCollectionByImportTemplateIdXmlImportMappingRule;
            }

            set
            {
                // Only null is accepted, which clears the cache and unregisters the post-save hook
                // so the next get reloads from the database.
                if (value != null) throw new Exception("'value' Must be null");

                if (this._ImportRuleCollectionByImportTemplateIdXmlImportMappingRule != null)
                {
                    this.RemovePostSave("ImportRuleCollectionByImportTemplateIdXmlImportMappingRule");
                    this._ImportRuleCollectionByImportTemplateIdXmlImportMappingRule = null;
                }
            }
        }

		#endregion
		
        #region XmlImportEnabledForCollectionByIdXmlImportMappingRule
		
		/// <summary>
		/// Prefetch description for XmlImportEnabledFor rows: the child and parent columns are both
		/// IdXmlImportMappingRule, on a single-column key.
		/// </summary>
		static public esPrefetchMap Prefetch_XmlImportEnabledForCollectionByIdXmlImportMappingRule
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = XmlImportEnabledForCollectionByIdXmlImportMappingRule_Delegate;
				map.PropertyName = "XmlImportEnabledForCollectionByIdXmlImportMappingRule";
				map.MyColumnName = "IdXmlImportMappingRule";
				map.ParentColumnName = "IdXmlImportMappingRule";
				map.IsMultiPartKey = false;
				return map;
			}
		}
				
		/// <summary>
		/// Same join-chaining pattern as the import rule delegate, joining XmlImportEnabledFor to
		/// this table on IdXmlImportMappingRule and passing this table's query on in data.You.
		/// </summary>
		static private void XmlImportEnabledForCollectionByIdXmlImportMappingRule_Delegate(esPrefetchParameters data)
		{
			XmlImportMappingRuleQuery parent = new XmlImportMappingRuleQuery(data.NextAlias());
			XmlImportEnabledForQuery me = data.You != null ? data.You as XmlImportEnabledForQuery : new XmlImportEnabledForQuery(data.NextAlias());
			
			if (data.Root == null)
			{
				data.Root = me;
			}
			
            data.Root.InnerJoin(parent).On(parent.IdXmlImportMappingRule == me.IdXmlImportMappingRule);
			data.You = parent;
		}

        /// <summary>
        /// A Lazy load of the entries this mapping rule is enabled for.
        /// </summary>
        [XmlIgnore]
        public XmlImportEnabledForCollection XmlImportEnabledForCollectionByIdXmlImportMappingRule
        {
            get
            {
                // Created, pointed at this row's group and registered for post-save once; loading
                // and foreign-key registration happen only when this row already has a key.
                if (this._XmlImportEnabledForCollectionByIdXmlImportMappingRule == null)
                {
                    this._XmlImportEnabledForCollectionByIdXmlImportMappingRule = new XmlImportEnabledForCollection();
                    this._XmlImportEnabledForCollectionByIdXmlImportMappingRule.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "XmlImportMappingRule", "CollLoad");
                    this.SetPostSave("XmlImportEnabledForCollectionByIdXmlImportMappingRule", this._XmlImportEnabledForCollectionByIdXmlImportMappingRule);
					
					if(this.IdXmlImportMappingRule != null)
					{
						this._XmlImportEnabledForCollectionByIdXmlImportMappingRule.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "XmlImportMappingRule", "CollLoad");
						// If lazy loading is disabled, no query runs; the collection is returned
						// empty with its foreign key set.
						if (!this.es.IsLazyLoadDisabled)
						{
							this._XmlImportEnabledForCollectionByIdXmlImportMappingRule.Query.Where(this._XmlImportEnabledForCollectionByIdXmlImportMappingRule.Query.IdXmlImportMappingRule == this.IdXmlImportMappingRule);
							this._XmlImportEnabledForCollectionByIdXmlImportMappingRule.Query.Load();
						}
						
						// Auto-hook up Foreign Keys
						this._XmlImportEnabledForCollectionByIdXmlImportMappingRule.fks.Add("IdXmlImportMappingRule", this.IdXmlImportMappingRule);
						
					}
                }

                return this._XmlImportEnabledForCollectionByIdXmlImportMappingRule;
            }

            set
            {
                // Assigning null discards the cached collection and its post-save registration;
                // any other value throws.
                if (value != null) throw new Exception("'value' Must be null");

                if (this._XmlImportEnabledForCollectionByIdXmlImportMappingRule != null)
                {
                    this.RemovePostSave("XmlImportEnabledForCollectionByIdXmlImportMappingRule");
                    this._XmlImportEnabledForCollectionByIdXmlImportMappingRule = null;
                }
            }
        }

		#endregion
		
		/// <summary>
		/// Lazily loads the file location referenced by IdFileLocation.
		/// </summary>
		[XmlIgnore]
		public FileLocation UpToFileLocationByIdFileLocation
		{
			get
			{
				// This check runs before the cache is read, so with lazy loading disabled the
				// getter returns null even if a FileLocation was assigned earlier.
				if(this.es.IsLazyLoadDisabled ) return null;

				// A load happens only when nothing is cached and IdFileLocation has a value. A
				// null IdFileLocation returns null, and a cached object is returned even if
				// IdFileLocation changed since.
				if(this._UpToFileLocationByIdFileLocation == null && IdFileLocation != null)
				{
					this._UpToFileLocationByIdFileLocation = new FileLocation();
					this._UpToFileLocationByIdFileLocation.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "XmlImportMappingRule", "CollLoad");
					// Registering the parent for pre-save lets ApplyPreSaveKeys copy its key into
					// IdFileLocation when this row is saved.
					this.SetPreSave("UpToFileLocationByIdFileLocation", this._UpToFileLocationByIdFileLocation);
					this._UpToFileLocationByIdFileLocation.Query.Where(this._UpToFileLocationByIdFileLocation.Query.IdFileLocation == this.IdFileLocation);
					this._UpToFileLocationByIdFileLocation.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "XmlImportMappingRule", "CollLoad");
					this._UpToFileLocationByIdFileLocation.Query.Load();
				}
				
				return this._UpToFileLocationByIdFileLocation;
			}
			
			set
			{
				// The old pre-save registration is always dropped first, so at most one parent
				// object is linked.
				this.RemovePreSave("UpToFileLocationByIdFileLocation");
				

				if(value == null)
				{
					// Clearing the parent also clears the foreign key column.
					this.IdFileLocation = null;
					this._UpToFileLocationByIdFileLocation = null;
				}
				else
				{
					// The key is taken from the new parent now and again at pre-save time, which
					// picks up a key assigned when an unsaved parent is saved.
					this.IdFileLocation = value.IdFileLocation;
					this._UpToFileLocationByIdFileLocation = value;
					this.SetPreSave("UpToFileLocationByIdFileLocation", this._UpToFileLocationByIdFileLocation);
				}
				
			}
		}
		#endregion
    }
}
