/*
 * Zone represents one zone row on top of the generated esZone base, and adds cross-database
 * copying, change auditing and timing logs to saving. Save picks its connection through
 * SessionData, and for each extra database group that SessionData returns it prepares a copy of
 * the row, loaded and overwritten when modified or cloned when new. Each copy has
 * lookForOtherTablesToSave set to false, so it saves directly without copying again. The main row
 * logs its changed columns against their original values, saves, reports timing, and only then
 * saves the copies, handing new copies the key its own insert produced. The rest links the
 * ZoneRule rows and the ZoneMaster row through lazy loads, prefetch joins, and pre- and post-save
 * hooks that pass keys between them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using System.Xml.Serialization;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Serializable and XmlType("Zone") let the entity be serialized under the element name Zone,
	/// and DebuggerDisplay shows the Debug view in the debugger.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("Zone")]
	public class Zone : esZone
	{
		/// <summary>
		/// Lazily built cache behind ZoneRuleCollectionByIdZone; null means not yet loaded, and
		/// setting the property to null resets it so the next read reloads.
		/// </summary>
		private ZoneRuleCollection _ZoneRuleCollectionByIdZone;
		/// <summary>
		/// True on entities the caller creates, so Save copies the row to other database groups;
		/// Save sets it to false on every copy it builds, so saving a copy goes straight to
		/// base.Save and cannot start another round of copying.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		
		public Zone()
		{
		}

		
		/// <summary>
		/// RootHidden makes the debugger list the base entries directly instead of nesting them
		/// under a Debug node.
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
		/// Returns a new Zone, so base code that makes entities of this type through this method
		/// gets this subclass and its Save logic.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new Zone();
		}

		/// <summary>
		/// Creates a new T and copies every current column except those whose lower-cased name
		/// starts with "id". For example IdZone, IdZoneMaster and IdClient stay unset while
		/// ZoneTitle is copied. The cast through object throws InvalidCastException when T is not
		/// an esEntity.
		/// </summary>
		public override T Clone<T>()
		{
			T tharg1 = Activator.CreateInstance<T>();
			foreach (string col in base.GetCurrentListOfColumns())
			{
				if (!col.ToLower().StartsWith("id"))
				{
					object val = GetColumn(col);
					((esEntity)(object)tharg1).SetColumn(col, val);	        		
				}
			}
			return tharg1;
		}
	    
		/// <summary>
		/// Copies the same non-"id" columns into an existing entity, so the target keeps its own
		/// key, group and row state; Save relies on this to refresh a copy it loaded from another
		/// group.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (string col in base.GetCurrentListOfColumns())
			{
				if (!col.ToLower().StartsWith("id"))
				{
					object val = GetColumn(col);
					entity.SetColumn(col, val);	        		
				}
			}
		}
		
        public override void Save()
        {
               // Chooses the named connection for this entity's database group before any load or
               // save below uses it.
               this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Zone", "Save");        		
	        // Recorded before base.Save runs, because the loop at the end needs to know whether
	        // the main row was an insert and runs after the save.
	        bool isAddNewKey = this.RowState == EntitySpaces.Interfaces.esDataRowState.Added;
	        List<Zone> otherTablesToSave = new List<Zone>();
	        if (lookForOtherTablesToSave)
	        {
                // For a Modified row, the copy in group id is loaded by the same key. If it is not
                // found and id is not 0, a clone is made instead, keeping IdZone with
                // auto-increment off and marked Added so it is inserted with the same key. Either
                // way the current column values are then copied into it.
                foreach (int id in SessionData.IfCommonSavetoOtherGroupNumbers("Zone", forceDatabaseGroup))
                {
                    if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
                    {
                        Zone otherTable = new Zone();
                        otherTable.ForceDataBaseGroup(id);
                        if (!otherTable.LoadByPrimaryKey(this.IdZone) && id != 0 )
                        {
                            otherTable = this.Clone<Zone>();
                            otherTable.IdZone = this.IdZone;
                            otherTable.Meta.Columns.FindByColumnName("IdZone").IsAutoIncrement = false;
                            otherTable.ForceDataBaseGroup(id);
                            otherTable.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
                        }
                        otherTable.lookForOtherTablesToSave = false;
                        this.Clone(otherTable);
                        otherTablesToSave.Add(otherTable);
                        continue;
                    }
                    // For an Added row the clone is made before the main insert, so it has no
                    // IdZone yet; the loop after base.Save fills it in. Rows in any other state,
                    // such as Deleted, add nothing to the list.
                    if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
                    {
                        Zone otherTable = this.Clone<Zone>();
                        otherTable.ForceDataBaseGroup(id);
                        otherTable.lookForOtherTablesToSave = false;
                        otherTablesToSave.Add(otherTable);
                    }
                }
            }
            else
            {
                // Path taken by the copies built above: they save with no change log, timing log
                // or further copying.
                base.Save();
                return;
            }		
             

            DateTime SaveStart = DateTime.UtcNow;
            List<LoggingBase> changeLogsList = new List<LoggingBase>();
            // Runs before base.Save because LogChanges compares against the values the entity held
            // before its edits.
            LogChanges(changeLogsList);
            	        SetSearchText();

	        base.Save();

	        // DataLog.ProcessLog is only called when at least one column actually changed.
	        if (changeLogsList.Count > 0)
                DataLog.ProcessLog(changeLogsList);

            DateTime SaveEnd = DateTime.UtcNow;
            // Reports one row and the SQL text of the last query on this entity's Query object.
            LogDatabasePerformance(
                        SaveStart,
                        SaveEnd,
                        QueryTypes.Save,
                        1,
                        this.Query.es.LastQuery);
                        
	        // The copies are saved only after the main row succeeds. For a new row, the IdZone now
	        // generated by the main insert is written into each copy, and auto-increment is
	        // switched off so that same value is inserted in every other group.
	        foreach (Zone tableToSave in otherTablesToSave)
	        {
                if (isAddNewKey)
                {
                    tableToSave.IdZone = this.IdZone;
                    tableToSave.Meta.Columns.FindByColumnName("IdZone").IsAutoIncrement = false;
                }
                tableToSave.Save();
	        }
        }
        
        /// <summary>
        /// Returns at once unless the row is Added or Modified.
        /// </summary>
        internal void SetSearchText()
        {
            if (this.RowState != EntitySpaces.Interfaces.esDataRowState.Added && this.RowState != EntitySpaces.Interfaces.esDataRowState.Modified) return;

            string itemsToConcatenate = string.Empty;
        }
        
        /// <summary>
        /// Maps a column name to the CLR type name of its value; the match is case-sensitive, and
        /// any name not listed, including one in the wrong case, yields an empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case "IdZone": return "System.Int64";
                case "IdZoneMaster": return "System.Int64";
                case "ZoneTitle": return "System.String";
                case "ZoneTimeZone": return "System.String";
                case "ZoneCreatedDate": return "System.DateTime";
                case "ZoneCreatedIdUser": return "System.Int64";
                case "ZoneStatus": return "System.Int32";
                case "IdClient": return "System.Int64";
                case "LocationIdAddressPoint": return "System.Int64";
                case "ZoneTitleAka": return "System.String";
                case "ZoneShortName": return "System.String";
                case "ZoneMapColor": return "System.String";
                case "ZoneBinLocationList": return "System.String";
                case "ZoneLimitedServiceComment": return "System.String";
                case "ZoneNoServiceComment": return "System.String";
                default: return "";
            } 
        }
                
        /// <summary>
        /// Only Modified rows are audited. Each listed column except IdZone is compared by its
        /// string form, taken from the original value and from the str accessor. A change is logged
        /// only when both sides are non-null, so a change from or to null adds no entry.
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
			{
                object origValue = null;
                string currValue = null;
                string dataType = string.Empty;
                string dataTypeExtraInfo = string.Empty;

                origValue = this.GetOriginalColumnValue(ZoneMetadata.ColumnNames.IdZoneMaster);
                currValue = this.str.IdZoneMaster;

                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;

                if (origValue != null && currValue != null)
                {
                    if (Convert.ToString(origValue) != currValue)
                        AddChangeLog(Convert.ToString(origValue), currValue, ZoneMetadata.ColumnNames.IdZoneMaster, "",
                            dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }

                origValue = this.GetOriginalColumnValue(ZoneMetadata.ColumnNames.ZoneTitle);
                currValue = this.str.ZoneTitle;

                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;

                if (origValue != null && currValue != null)
                {
                    if (Convert.ToString(origValue) != currValue)
                        AddChangeLog(Convert.ToString(origValue), currValue, ZoneMetadata.ColumnNames.ZoneTitle, "",
                            dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }

                origValue = this.GetOriginalColumnValue(ZoneMetadata.ColumnNames.ZoneTimeZone);
                currValue = this.str.ZoneTimeZone;

                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;

                if (origValue != null && currValue != null)
                {
                    if (Convert.ToString(origValue) != currValue)
                        AddChangeLog(Convert.ToString(origValue), currValue, ZoneMetadata.ColumnNames.ZoneTimeZone, "",
                            dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }

                origValue = this.GetOriginalColumnValue(ZoneMetadata.ColumnNames.ZoneCreatedDate);
                currValue = this.str.ZoneCreatedDate;

                dataType = "System.DateTime";
                dataTypeExtraInfo = string.Empty;

                if (origValue != null && currValue != null)
                {
                    if (Convert.ToString(origValue) != currValue)
                    {
                        // For dates the string forms are compared first; when they differ and the
                        // original is a DateTime, both values are logged as Ticks counts instead
                        // of formatted text, with "0" when the current value is null.
                        if (origValue is DateTime)
                        {
                            DateTime dtOrig = (DateTime)origValue;
                            currValue = this.ZoneCreatedDate == null ? "0" : this.ZoneCreatedDate.Value.Ticks.ToString();
                            origValue = dtOrig.Ticks.ToString();
                        }
                        AddChangeLog(Convert.ToString(origValue), currValue, ZoneMetadata.ColumnNames.ZoneCreatedDate, "",
                            dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                    }
                }

                origValue = this.GetOriginalColumnValue(ZoneMetadata.ColumnNames.ZoneCreatedIdUser);
                currValue = this.str.ZoneCreatedIdUser;

                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;

                if (origValue != null && currValue != null)
                {
                    if (Convert.ToString(origValue) != currValue)
                        AddChangeLog(Convert.ToString(origValue), currValue, ZoneMetadata.ColumnNames.ZoneCreatedIdUser, "",
                            dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }

                origValue = this.GetOriginalColumnValue(ZoneMetadata.ColumnNames.ZoneStatus);
                currValue = this.str.ZoneStatus;

                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;

                if (origValue != null && currValue != null)
                {
                    if (Convert.ToString(origValue) != currValue)
                        AddChangeLog(Convert.ToString(origValue), currValue, ZoneMetadata.ColumnNames.ZoneStatus, "",
                            dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }

                origValue = this.GetOriginalColumnValue(ZoneMetadata.ColumnNames.IdClient);
                currValue = this.str.IdClient;

                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;

                if (origValue != null && currValue != null)
                {
                    if (Convert.ToString(origValue) != currValue)
                        AddChangeLog(Convert.ToString(origValue), currValue, ZoneMetadata.ColumnNames.IdClient, "",
                            dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }

                origValue = this.GetOriginalColumnValue(ZoneMetadata.ColumnNames.LocationIdAddressPoint);
                currValue = this.str.LocationIdAddressPoint;

                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;

                if (origValue != null && currValue != null)
                {
                    if (Convert.ToString(origValue) != currValue)
                        AddChangeLog(Convert.ToString(origValue), currValue, ZoneMetadata.ColumnNames.LocationIdAddressPoint, "",
                            dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }

                origValue = this.GetOriginalColumnValue(ZoneMetadata.ColumnNames.ZoneTitleAka);
                currValue = this.str.ZoneTitleAka;

                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;

                if (origValue != null && currValue != null)
                {
                    if (Convert.ToString(origValue) != currValue)
                        AddChangeLog(Convert.ToString(origValue), currValue, ZoneMetadata.ColumnNames.ZoneTitleAka, "",
                            dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }

                origValue = this.GetOriginalColumnValue(ZoneMetadata.ColumnNames.ZoneShortName);
                currValue = this.str.ZoneShortName;

                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;

                if (origValue != null && currValue != null)
                {
                    if (Convert.ToString(origValue) != currValue)
                        AddChangeLog(Convert.ToString(origValue), currValue, ZoneMetadata.ColumnNames.ZoneShortName, "",
                            dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }

                origValue = this.GetOriginalColumnValue(ZoneMetadata.ColumnNames.ZoneMapColor);
                currValue = this.str.ZoneMapColor;

                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;

                if (origValue != null && currValue != null)
                {
                    if (Convert.ToString(origValue) != currValue)
                        AddChangeLog(Convert.ToString(origValue), currValue, ZoneMetadata.ColumnNames.ZoneMapColor, "",
                            dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }

                origValue = this.GetOriginalColumnValue(ZoneMetadata.ColumnNames.ZoneBinLocationList);
                currValue = this.str.ZoneBinLocationList;

                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;

                if (origValue != null && currValue != null)
                {
                    if (Convert.ToString(origValue) != currValue)
                        AddChangeLog(Convert.ToString(origValue), currValue, ZoneMetadata.ColumnNames.ZoneBinLocationList, "",
                            dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }

                origValue = this.GetOriginalColumnValue(ZoneMetadata.ColumnNames.ZoneLimitedServiceComment);
                currValue = this.str.ZoneLimitedServiceComment;

                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;

                if (origValue != null && currValue != null)
                {
                    if (Convert.ToString(origValue) != currValue)
                        AddChangeLog(Convert.ToString(origValue), currValue, ZoneMetadata.ColumnNames.ZoneLimitedServiceComment, "",
                            dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }

                origValue = this.GetOriginalColumnValue(ZoneMetadata.ColumnNames.ZoneNoServiceComment);
                currValue = this.str.ZoneNoServiceComment;

                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;

                if (origValue != null && currValue != null)
                {
                    if (Convert.ToString(origValue) != currValue)
                        AddChangeLog(Convert.ToString(origValue), currValue, ZoneMetadata.ColumnNames.ZoneNoServiceComment, "",
                            dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }
            }
        } 

        /// <summary>
        /// Builds one DataChangeLogger entry tagged with this row's IdZone and the data set name
        /// "Zone" and appends it to the caller's list; nothing is written until Save passes the
        /// list to DataLog.ProcessLog.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, 
            string dataType, string dataTypeExtraInfo, 
            string enumName, string lookupRefFormula, string lookupForeignKeyFormula,
            string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            DataChangeLogger log = new DataChangeLogger();
            log.Id = this.IdZone;
            log.DataSetname = "Zone";
            log.FieldName = columnName;
            log.OldValue = orginalValue;
            log.NewValue = currentValue;
            log.DataType = dataType;
            log.DisplayFieldName = overrideColumnName;
            log.EnumName = enumName;
            log.LookupRefFormula = lookupRefFormula;
            log.LookupForeignKeyFormula = lookupForeignKeyFormula;
            log.DataTypeExtraInfo = extraInfo;
            log.HiddenDataChange = hiddenDataChange;
            changeLogsList.Add(log);
        }

		/// <summary>
		/// Returns without work when performance logging is turned off in DataLog. A null query
		/// string is replaced through IfNullOrEmpty, and any exception is swallowed, so a logging
		/// failure never makes the save fail.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				if (!DataLog.LogDatabasePerformanceLoggerEnabled)
					return;

				queryStr = queryStr.IfNullOrEmpty(string.Empty);
				DataLog.ProcessLog(new DatabasePerformanceLogger("Zone", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{
			}
		}
        /// <summary>
        /// Deletes by key without loading the row. AcceptChanges makes the key-only entity look
        /// unchanged, so MarkAsDeleted marks it Deleted and Save issues a delete for that IdZone.
        /// Through the Save override above, a Deleted row adds no copies and logs no column
        /// changes.
        /// </summary>
        public static void Delete(Int64 idZone)
        {
            Zone entity = new Zone();
            entity.IdZone = idZone;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save();
        }

        /// <summary>
        /// Same key-only delete, but it calls the base Save overload that takes an access type
        /// instead of the parameterless override above.
        /// </summary>
        public static void Delete(Int64 idZone, esSqlAccessType sqlAccessType)
        {
            Zone entity = new Zone();
            entity.IdZone = idZone;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }
        
        #region Zone - ZoneRuleCollectionByIdZone_FK_Zone_ZoneRule
		
		/// <summary>
		///  Prefetch Property for <see cref="ZoneRuleCollectionByIdZone"/>
		/// </summary>
		public static esPrefetchMap Prefetch_ZoneRuleCollectionByIdZone
		{
			// Describes the ZoneRule prefetch, matching ZoneRule.IdZone to Zone.IdZone over a
			// single-column key, with the join built by ZoneRuleCollectionByIdZone_Delegate.
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ZoneRuleCollectionByIdZone_Delegate;
				map.PropertyName = "ZoneRuleCollectionByIdZone";
				map.MyColumnName = "IdZone";
				map.ParentColumnName = "IdZone";
				map.IsMultiPartKey = false;
				return map;
			}
		}		

		/// <summary>
		/// Adds one step to a prefetch chain. It reuses the ZoneRule query passed in as data.You,
		/// or creates one, and on the first step it becomes the root. The root is then inner joined
		/// to a new Zone query on IdZone, and that Zone query becomes data.You so the next step
		/// joins from Zone.
		/// </summary>
		static private void ZoneRuleCollectionByIdZone_Delegate(esPrefetchParameters data)
		{
			ZoneQuery parent = new ZoneQuery(data.NextAlias());
			ZoneRuleQuery me = data.You != null ? data.You as ZoneRuleQuery : new ZoneRuleQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}			
			
            data.Root.InnerJoin(parent).On(parent.IdZone == me.IdZone);
                
            data.You = parent;
		}
				
		#endregion

        #region ZoneRuleCollectionByIdZone

        [XmlIgnore]
        public ZoneRuleCollection ZoneRuleCollectionByIdZone
        {
            get
            {
                // On first read the collection is created, given this group's connection and
                // registered with SetPostSave, so it is saved after this Zone. It is then loaded
                // with the rules whose IdZone equals this row's key.
                if(_ZoneRuleCollectionByIdZone == null)
                {
                    _ZoneRuleCollectionByIdZone = new ZoneRuleCollection();
                    this._ZoneRuleCollectionByIdZone.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Zone", "CollLoad"); 
                    this.SetPostSave("ZoneRuleCollectionByIdZone", _ZoneRuleCollectionByIdZone);
                    Int64 lkpTmpKeyField = this.IdZone;
                    this._ZoneRuleCollectionByIdZone.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Zone", "CollLoad"); 
                    // When lazy loading is disabled the collection stays empty and no query runs.
                    if(!this.es.IsLazyLoadDisabled)
                    {
                        this._ZoneRuleCollectionByIdZone.Query.Where(this._ZoneRuleCollectionByIdZone.Query.IdZone == this.IdZone);
                        this._ZoneRuleCollectionByIdZone.Query.Load();
                    }

                    // Auto-hook up Foreign Key
                    this._ZoneRuleCollectionByIdZone.fks.Add(ZoneRuleMetadata.ColumnNames.IdZone, this.IdZone);
                }

                // The foreign key value was added above, so rows added to the returned collection
                // are tied to this zone's IdZone.
                return _ZoneRuleCollectionByIdZone;
            }
            
            set
            {
                // Only null is accepted; it drops the cached collection and its post-save
                // registration, and any other value throws.
                if (value != null) throw new Exception("'value' Must be null");

                if(_ZoneRuleCollectionByIdZone != null) 
                {
                    this.RemovePostSave("ZoneRuleCollectionByIdZone");
                    _ZoneRuleCollectionByIdZone = null;
                }
            }          
        }  

        #endregion

        #region Zone_ZoneMaster
        
        /// <summary>
        /// Up to 'ZoneMaster' table containing 'Zone_ZoneMaster' as its primary source Foreign Key.
        /// Note: Provides editable access to the property used for the relation.
        /// </summary>
        [XmlIgnore]
        public ZoneMaster UpToZoneMasterByIdZoneMaster
        {
            get
            {
                // Returns null when lazy loading is disabled, even if IdZoneMaster is set.
                if (this.es.IsLazyLoadDisabled) return null;

                // The ZoneMaster is loaded once and only when IdZoneMaster has a value, then
                // cached. It is registered with SetPreSave, so it is saved before this Zone.
                if(_UpToZoneMasterByIdZoneMaster == null && IdZoneMaster != null)                                    
                {
                    _UpToZoneMasterByIdZoneMaster = new ZoneMaster();
                    this._UpToZoneMasterByIdZoneMaster.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Zone", "CollLoad"); 
                    this.SetPreSave("UpToZoneMasterByIdZoneMaster", _UpToZoneMasterByIdZoneMaster);
                    
                    this._UpToZoneMasterByIdZoneMaster.Query.Where(this._UpToZoneMasterByIdZoneMaster.Query.IdZoneMaster == this.IdZoneMaster);
                    this._UpToZoneMasterByIdZoneMaster.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Zone", "CollLoad"); 
                    this._UpToZoneMasterByIdZoneMaster.Query.Load();
                }
                
                return _UpToZoneMasterByIdZoneMaster;
            }
            
            set
            {
                // The old pre-save registration is always removed first, so only the newly
                // assigned ZoneMaster, if any, is saved before this Zone.
                this.RemovePreSave("UpToZoneMasterByIdZoneMaster");
                
                if (value == null)
                {
                    // Clearing the relation also clears the foreign key column.
                    this.IdZoneMaster = null;
                    this._UpToZoneMasterByIdZoneMaster = null;
                }
                else
                {
                    // Copies the assigned master's key into IdZoneMaster and keeps the object for
                    // ApplyPreSaveKeys.
                    this.IdZoneMaster = value.IdZoneMaster;
                    this._UpToZoneMasterByIdZoneMaster = value;
                    this.SetPreSave("UpToZoneMasterByIdZoneMaster", _UpToZoneMasterByIdZoneMaster);
                }
            }
        }  

        #endregion

		/// <summary>
		/// Resolves a prefetch property name to its collection; "ZoneRuleCollectionByIdZone" is the
		/// only name handled, and any other returns null. Reading the property can run the lazy
		/// load above.
		/// </summary>
		override protected esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			esEntityCollectionBase coll = null;

			if(name == "ZoneRuleCollectionByIdZone")
			{
				coll = this.ZoneRuleCollectionByIdZone;					
			}			
			
			return coll;
		}	

		/// <summary>
		/// Exposes the ZoneRule collection as the single child property of this entity, with a
		/// ZoneRule as its sample item.
		/// </summary>
		override protected List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();			
			props.Add(new esPropertyDescriptor(this, "ZoneRuleCollectionByIdZone", typeof(ZoneRuleCollection), new ZoneRule()));			

			return props;
		}

        /// <summary>
        /// Runs before this Zone is saved: when a ZoneMaster object is attached and the row is not
        /// being deleted, its IdZoneMaster, which may have just been generated by its own save, is
        /// copied into this row.
        /// </summary>
        override protected void ApplyPreSaveKeys()
        {
            if (!this.es.IsDeleted && this._UpToZoneMasterByIdZoneMaster != null)
            {
                this.IdZoneMaster = this._UpToZoneMasterByIdZoneMaster.IdZoneMaster;
            }
        }

        /// <summary>
        /// Runs after this Zone is saved: each newly added ZoneRule in the loaded collection
        /// receives this row's IdZone, which for a new zone is only known after the insert.
        /// </summary>
        override protected void ApplyPostSaveKeys()
        {
			if(this._ZoneRuleCollectionByIdZone != null)
			{
				foreach(ZoneRule obj in this._ZoneRuleCollectionByIdZone)
				{
					if(obj.es.IsAdded)
					{
						obj.IdZone = this.IdZone;
					}
				}
			}
        }
	}
}
