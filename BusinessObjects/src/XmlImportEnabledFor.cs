/*
 * Extends the XmlImportEnabledFor entity so that inserts, updates and deletes are repeated in
 * every other database group that SessionData.IfCommonSavetoOtherGroupNumbers lists for this
 * table. Save first prepares one copy per group, then runs the timed main save, which collects
 * field-level change records from LogChanges and passes them, with a performance record, to
 * DataLog. It saves the copies last. Two lazy properties load and cache the parent Client and
 * XmlImportMappingRule rows, and ApplyPreSaveKeys copies their keys back into this row's foreign
 * keys.
 */
using DataAccess;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[XmlType("XmlImportEnabledFor")]
	public class XmlImportEnabledFor : esXmlImportEnabledFor
	{
		/// <summary>
		/// When true, Save repeats the change in the other groups and writes the logs. The copies
		/// built inside Save set it to false, so their own Save goes straight to base.Save and does
		/// not repeat again.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		public XmlImportEnabledFor()
		{
			
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override EntitySpaces.Core.esEntityDebuggerView[] Debug { get { return base.Debug; } }

		public override EntitySpaces.Core.esEntity CreateInstance()
		{
			return new XmlImportEnabledFor();
		}

		/// <summary>
		/// Copies every column except the key IdXmlImportEnabledFor; IdClient and
		/// IdXmlImportMappingRule are copied too.
		/// </summary>
		public override T Clone<T>()
		{
			T temp = new T();
			foreach (string s in this.GetCurrentListOfColumns())
			{
				if (s != XmlImportEnabledForMetadata.ColumnNames.IdXmlImportEnabledFor)
				{															 
                    object value = this.GetColumn(s);
                    temp.SetColumn(s, value);
				}
			}
			return temp;
		}

		/// <summary>
		/// Writes every column but the key onto an existing entity, leaving its key as loaded.
		/// </summary>
		public void Clone(EntitySpaces.Core.esEntity entity)
		{
			foreach (string s in this.GetCurrentListOfColumns())
			{
				if (s != XmlImportEnabledForMetadata.ColumnNames.IdXmlImportEnabledFor)
				{
				    object value = this.GetColumn(s);
				    entity.SetColumn(s, value);
				}
			}
		}
		public override void Save()
		{
		    // The connection is chosen from the forced database group before either branch, so the
		    // plain base.Save path taken by the copies also uses it.
		    es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "XmlImportEnabledFor", "Save"); 

            // Captured before base.Save because the copies are saved afterwards and must know that
            // the main save was an insert.
            bool isNewRecordDontLookInSecondDb = this.RowState == EntitySpaces.Interfaces.esDataRowState.Added;
		    var list = new List<XmlImportEnabledFor>();
		    if (lookForOtherTablesToSave)
		    {
		        //Common Data across possible muliptle databases - save the same data to each database
		        foreach (int databaseGroup in DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("XmlImportEnabledFor", this.forceDatabaseGroup))
		        {
		            if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
		            {
		                XmlImportEnabledFor testEntity = new XmlImportEnabledFor();
		                testEntity.ForceDataBaseGroup(databaseGroup);
		                // Looks for the same key in the target group. If it is missing and the
		                // group is not 0, an Added copy is rebuilt that carries this row's key,
		                // with auto-increment off so the insert keeps that key. In group 0 the
		                // unloaded entity is used as it is.
		                if (!testEntity.LoadByPrimaryKey(this.IdXmlImportEnabledFor) && databaseGroup != 0)
		                    // It could also be added to the default database (0)
		                    {
		                        testEntity = this.Clone<XmlImportEnabledFor>();
		                        testEntity.IdXmlImportEnabledFor = this.IdXmlImportEnabledFor;
		                        testEntity.Meta.Columns.FindByColumnName("IdXmlImportEnabledFor").IsAutoIncrement = false;
		                        testEntity.ForceDataBaseGroup(databaseGroup);
		                        testEntity.RowState = EntitySpaces.Interfaces.esDataRowState.Added; // Just in case, it was set to something else in the clone.
		                    }
		                testEntity.lookForOtherTablesToSave = false; // recusive save!
		                // Overwrites every column but the key of the loaded or rebuilt row with the
		                // current values.
		                this.Clone((EntitySpaces.Core.esEntity)testEntity);
		                list.Add(testEntity);
		            }
		            else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
		            {
		                // The clone carries no key yet; it receives this row's key in the final
		                // loop, after the main insert.
		                XmlImportEnabledFor testEntity = this.Clone<XmlImportEnabledFor>();
		                testEntity.ForceDataBaseGroup(databaseGroup);
		                testEntity.lookForOtherTablesToSave = false; // recusive save!
		                list.Add(testEntity);
		            }
		            else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Deleted)
		            {
		                // Each group that still holds the key gets its loaded row marked deleted.
		                // A group without the row is skipped, so no delete is sent there.
		                XmlImportEnabledFor testEntity = new XmlImportEnabledFor();
		                testEntity.ForceDataBaseGroup(databaseGroup);
		                if (testEntity.LoadByPrimaryKey(this.IdXmlImportEnabledFor))
		                {
		                    testEntity.MarkAsDeleted();
		                    testEntity.lookForOtherTablesToSave = false; // recusive save!
		                    list.Add(testEntity);
		                }
		            }
		        }
		    }
		    else
		    {
		        // Callers that cleared the flag get only the base save, with no change log, search
		        // text or performance record.
		        base.Save();
		        return;
		    }

		    var startQuery = DateTime.UtcNow;

		    var changeLogsList = new List<LoggingBase>();

		    // Runs before base.Save so it sees the row state and original values as the caller
		    // left them. It records only Modified rows, so inserts and deletes add nothing.
		    this.LogChanges(changeLogsList);

		    this.SetSearchText();

		    base.Save();

		    // Change records reach DataLog only after base.Save returns; if it throws, nothing is
		    // logged and no copy is saved.
		    if (changeLogsList.Count > 0)
		    {
		        DataLog.ProcessLog(changeLogsList);
		    }

		    var endQuery = DateTime.UtcNow;
		    LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, ((EntitySpaces.DynamicQuery.esDynamicQuerySerializable)(this.Query)).es.LastQuery);

		    #region Clone to 2nd Database
		    // This is where the NEW record was added to database 0, now we need to copy it over to database 1
		    foreach (XmlImportEnabledFor entity in list)
		    {
		        // Only inserts need the key copied. Update targets already hold it, and delete
		        // targets were loaded by that key.
		        if (isNewRecordDontLookInSecondDb)
		            // This will happen after the original object was saved, could not resave or the values might have changed in the relation object and we do not want that.
		        {
		            entity.IdXmlImportEnabledFor = this.IdXmlImportEnabledFor;
		            // With auto-increment off for the key column, the copy's insert uses the key
		            // the main row holds after its own save.
		            entity.Meta.Columns.FindByColumnName("IdXmlImportEnabledFor").IsAutoIncrement = false;
		        }
		        entity.Save();
		    }
		    #endregion
		    // The metadata is shared by every XmlImportEnabledFor, so auto increment is turned back
		    // on for later inserts.
		    Meta.Columns.FindByColumnName("IdXmlImportEnabledFor").IsAutoIncrement = true;
		}




        internal void SetSearchText()
        {
            if (this.RowState != EntitySpaces.Interfaces.esDataRowState.Added && this.RowState != EntitySpaces.Interfaces.esDataRowState.Modified)
            {
                return;
            }
            else
            {

                string searchText = string.Empty;

            }
        }

        public string GetColumnType(string columnName)
        {
            switch (columnName)
            { 
                 	case "IdXmlImportEnabledFor" : return "System.Int64";
                	case "IdXmlImportMappingRule" : return "System.Int64";
                	case "IdClient" : return "System.Int64";
                	case "XmlImportEnabled" : return "System.Boolean";
                	case "XmlImportCreatedDate" : return "System.DateTime";
                	
                default: return "";
            }
        }
        
        /// <summary>
        /// Adds one record per changed column, and only for Modified rows; the key is not checked.
        /// The original value as a string is compared with the current value's string form from
        /// str. A record is added only when both are non-null and differ, so a change from or to
        /// null is not logged. Example: IdClient changed from 5 to 7 adds one IdClient record with
        /// old value "5".
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
			  //If this is an update, log the changes of data
            if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
            {
                  object oOriginalValue = null;            
                  string oCurrentValue = null;            
                  string sFullTypeName = string.Empty;            
                  string sExtraInfo  = string.Empty;    
                oOriginalValue  = this.GetOriginalColumnValue("IdXmlImportMappingRule");
                oCurrentValue = str.IdXmlImportMappingRule;
                sFullTypeName = "System.Int64";
                sExtraInfo = string.Empty;

                if (oOriginalValue != null && oCurrentValue != null && Convert.ToString(oOriginalValue) != oCurrentValue)
                {
                    var oldValue = Convert.ToString(oOriginalValue);

                    var hiddenDataChange = false;

                        
                      AddChangeLog(oldValue, oCurrentValue, "IdXmlImportMappingRule", string.Empty, sFullTypeName, sExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, hiddenDataChange);               
               }
                              oOriginalValue  = this.GetOriginalColumnValue("IdClient");
                oCurrentValue = str.IdClient;
                sFullTypeName = "System.Int64";
                sExtraInfo = string.Empty;

                if (oOriginalValue != null && oCurrentValue != null && Convert.ToString(oOriginalValue) != oCurrentValue)
                {
                    var oldValue = Convert.ToString(oOriginalValue);

                    var hiddenDataChange = false;

                        
                      AddChangeLog(oldValue, oCurrentValue, "IdClient", string.Empty, sFullTypeName, sExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, hiddenDataChange);               
               }
                              oOriginalValue  = this.GetOriginalColumnValue("XmlImportEnabled");
                oCurrentValue = str.XmlImportEnabled;
                sFullTypeName = "System.Boolean";
                sExtraInfo = string.Empty;

                if (oOriginalValue != null && oCurrentValue != null && Convert.ToString(oOriginalValue) != oCurrentValue)
                {
                    var oldValue = Convert.ToString(oOriginalValue);

                    var hiddenDataChange = false;

                        
                      AddChangeLog(oldValue, oCurrentValue, "XmlImportEnabled", string.Empty, sFullTypeName, sExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, hiddenDataChange);               
               }
                              oOriginalValue  = this.GetOriginalColumnValue("XmlImportCreatedDate");
                oCurrentValue = str.XmlImportCreatedDate;
                sFullTypeName = "System.DateTime";
                sExtraInfo = string.Empty;

                if (oOriginalValue != null && oCurrentValue != null && Convert.ToString(oOriginalValue) != oCurrentValue)
                {
                    var oldValue = Convert.ToString(oOriginalValue);

					// When the original is a DateTime, both sides are recorded as tick counts
					// instead of text, keeping full precision. The decision to log was already
					// made above on the string forms.
					if (oOriginalValue is DateTime)
					{
						DateTime concurrencyTest = (DateTime)oOriginalValue;
						oldValue = concurrencyTest.Ticks.ToString();
						oCurrentValue = this.XmlImportCreatedDate.Ticks.ToString();
					}

                    var hiddenDataChange = false;

                        
                      AddChangeLog(oldValue, oCurrentValue, "XmlImportCreatedDate", string.Empty, sFullTypeName, sExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, hiddenDataChange);               
               }
                           
            }


        }

        /// <summary>
        /// Wraps the values in a DataChangeLogger keyed by this row's IdXmlImportEnabledFor under
        /// the dataset name XmlImportEnabledFor. Nothing is written until the caller passes the
        /// list to DataLog.ProcessLog.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add(new DataChangeLogger() { Id = this.IdXmlImportEnabledFor, DataSetname = "XmlImportEnabledFor", FieldName = columnName, OldValue = orginalValue, NewValue = currentValue, DataType = dataType, DisplayFieldName = overrideColumnName, EnumName = enumName, LookupRefFormula = lookupRefFormula, LookupForeignKeyFormula = lookupForeignKeyFormula, DataTypeExtraInfo = extraInfo, HiddenDataChange = hiddenDataChange });        
        }
        /// <summary>
        /// Sends a timing record for this table when performance logging is on;
        /// XmlImportEnabledForCollection.Save also calls it with its own row count. Every exception
        /// is swallowed, so logging never fails the save that called it.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (!DataLog.LogDatabasePerformanceLoggerEnabled)
                {
                    return;
                }

                queryStr = queryStr.IfNullOrEmpty(string.Empty);

                DataLog.ProcessLog(new DatabasePerformanceLogger("XmlImportEnabledFor", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            {
                // Ignored
            }
        }

		#region Convenience Methods

		#region Static Methods

		/// <summary>
		/// Deletes by key without loading the row. AcceptChanges makes the key-only entity count as
		/// unchanged, so MarkAsDeleted turns it into a delete. Example: with group 1 listed for
		/// this table, Delete(42) removes row 42 on this row's connection. If group 1 held row 42
		/// when Save looked, it is then deleted there too.
		/// </summary>
		public static void Delete(Int64 idXmlImportEnabledFor)
		{
			var entity = new XmlImportEnabledFor { IdXmlImportEnabledFor = idXmlImportEnabledFor };
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		public static void Delete(Int64 idXmlImportEnabledFor, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
			var entity = new XmlImportEnabledFor { IdXmlImportEnabledFor = idXmlImportEnabledFor };
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
		#endregion

        /// <summary>
        /// Lazily loads the Client whose IdClient matches this row's and caches it. The setter
        /// keeps IdClient and the cached object in step.
        /// </summary>
        [XmlIgnore]
        public BusinessObjects.Client UpToClientByIdClient
        {
            get
            {
                // With lazy loading off this returns null, even when a parent was assigned through
                // the setter.
                if (es.IsLazyLoadDisabled) return null;
        
                // Loads at most once: after the first load, the cached Client is returned even if
                // IdClient has changed since. When IdClient is null, nothing is queried and null
                // is returned.
                if(this._UpToClientByIdClient == null && IdClient != null)
                {
                    this._UpToClientByIdClient = new BusinessObjects.Client();
                    this._UpToClientByIdClient.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "XmlImportEnabledFor", "CollLoad");       
                    // Registered under the property name, the same name the setter removes before
                    // registering a new parent.
                    this.SetPreSave("UpToClientByIdClient", this._UpToClientByIdClient);
                    this._UpToClientByIdClient.Query.Where(this._UpToClientByIdClient.Query.IdClient == this.IdClient);
                    _UpToClientByIdClient.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "XmlImportEnabledFor", "CollLoad");
                    _UpToClientByIdClient.Query.Load();
                }
                return this._UpToClientByIdClient;
            }
            
            set
            {
                // Removes any earlier registration first, so assigning a new parent or null never
                // leaves the old one registered.
                this.RemovePreSave("UpToClientByIdClient");
                

                if(value == null)
                {
                    this.IdClient = null;
                    this._UpToClientByIdClient = null;
                }
                else
                {
                    // Copies the parent's key now and keeps the object, so ApplyPreSaveKeys can
                    // copy the key again before saving.
                    this.IdClient = value.IdClient;
                    this._UpToClientByIdClient = value;
                    this.SetPreSave("UpToClientByIdClient", this._UpToClientByIdClient);
                }
                
            } 
        } 
 
        /// <summary>
        /// Follows the same lazy load, cache and registration pattern as UpToClientByIdClient,
        /// keyed by IdXmlImportMappingRule.
        /// </summary>
        [XmlIgnore]
        public BusinessObjects.XmlImportMappingRule UpToXmlImportMappingRuleByIdXmlImportMappingRule
        {
            get
            {
                if (es.IsLazyLoadDisabled) return null;
        
                if(this._UpToXmlImportMappingRuleByIdXmlImportMappingRule == null && IdXmlImportMappingRule != null)
                {
                    this._UpToXmlImportMappingRuleByIdXmlImportMappingRule = new BusinessObjects.XmlImportMappingRule();
                    this._UpToXmlImportMappingRuleByIdXmlImportMappingRule.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "XmlImportEnabledFor", "CollLoad");       
                    this.SetPreSave("UpToXmlImportMappingRuleByIdXmlImportMappingRule", this._UpToXmlImportMappingRuleByIdXmlImportMappingRule);
                    this._UpToXmlImportMappingRuleByIdXmlImportMappingRule.Query.Where(this._UpToXmlImportMappingRuleByIdXmlImportMappingRule.Query.IdXmlImportMappingRule == this.IdXmlImportMappingRule);
                    _UpToXmlImportMappingRuleByIdXmlImportMappingRule.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "XmlImportEnabledFor", "CollLoad");
                    _UpToXmlImportMappingRuleByIdXmlImportMappingRule.Query.Load();
                }
                return this._UpToXmlImportMappingRuleByIdXmlImportMappingRule;
            }
            
            set
            {
                this.RemovePreSave("UpToXmlImportMappingRuleByIdXmlImportMappingRule");
                

                if(value == null)
                {
                    this.IdXmlImportMappingRule = null;
                    this._UpToXmlImportMappingRuleByIdXmlImportMappingRule = null;
                }
                else
                {
                    this.IdXmlImportMappingRule = value.IdXmlImportMappingRule;
                    this._UpToXmlImportMappingRuleByIdXmlImportMappingRule = value;
                    this.SetPreSave("UpToXmlImportMappingRuleByIdXmlImportMappingRule", this._UpToXmlImportMappingRuleByIdXmlImportMappingRule);
                }
                
            } 
        } 

		/// <summary>
		/// For a row that is not deleted, overwrites each foreign key with the key of its cached
		/// parent. While a parent object is cached, its key wins over a value set directly on
		/// IdClient or IdXmlImportMappingRule. A foreign key whose parent is not cached is left as
		/// it is.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{

			if(!this.es.IsDeleted && this._UpToClientByIdClient != null)
			{
				this.IdClient = this._UpToClientByIdClient.IdClient;
			}

			if(!this.es.IsDeleted && this._UpToXmlImportMappingRuleByIdXmlImportMappingRule != null)
			{
				this.IdXmlImportMappingRule = this._UpToXmlImportMappingRuleByIdXmlImportMappingRule.IdXmlImportMappingRule;
			}

		}
		#endregion
	}
}
