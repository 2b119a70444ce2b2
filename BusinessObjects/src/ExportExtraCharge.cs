/*
 * Saves an export extra charge row and mirrors inserts and updates into the other database groups
 * listed for this table. It follows a queue-then-save order: copies are built first, this row is
 * saved and logged, and then the copies are saved so a new row's id can be passed on. For a
 * changed row that a group lacks, a clone with the same id is inserted, except in group 0, where
 * nothing is queued. Two lazy properties load the linked consignment extra charge and export rule
 * on first read, and ApplyPreSaveKeys copies their keys back into the foreign-key columns at save
 * time.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("ExportExtraCharge")]
	public partial class ExportExtraCharge : esExportExtraCharge
	{
        /// <summary>
        /// True for rows the caller saves. Queued copies get false, so their Save goes straight to
        /// the base save without looking up groups again.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;

		public ExportExtraCharge()
		{
			
		}

        #region Private Debugger
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        override protected esEntityDebuggerView[] Debug
        {
            get
            {
                return base.Debug;
            }
        }
        #endregion

        /// <summary>
        /// Gives the base framework a new instance of this type whenever it must create entities of
        /// this table.
        /// </summary>
        public override esEntity CreateInstance()
        {
            return new ExportExtraCharge();
        }

        /// <summary>
        /// Builds a new T and copies only the columns whose lowercased name does not start with
        /// "id". For example, IdConsignmentExtraCharge becomes "idconsignmentextracharge" and is
        /// skipped, while ExportCancelledReason is copied, so keys and foreign keys stay unset.
        /// </summary>
        public override T Clone<T>()
        {
            T ret = Activator.CreateInstance<T>();
            foreach (var c in this.GetCurrentListOfColumns())
            {
                if (!(c.ToLower().StartsWith("id")))
                {
                    Object o = this.GetColumn(c);
                    ((esEntity)(object)ret).SetColumn(c, o);
                }
            }
            return ret;
        }

        /// <summary>
        /// Copies the same non-id columns onto an existing entity, leaving that entity's keys
        /// untouched.
        /// </summary>
        public void Clone(esEntity entity)
        {
            foreach (var c in this.GetCurrentListOfColumns())
            {
                if (!(c.ToLower().StartsWith("id")))
                {
                    Object o = this.GetColumn(c);
                    entity.SetColumn(c, o);
                }
            }
        }

        public override void Save()
        {
            // The connection is chosen from this row's forced group, so the main save goes to that
            // group's database.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ExportExtraCharge", "Save");
            // Captured before base.Save changes the row state, because the final loop needs to
            // know whether this row was an insert.
            bool isNewCheck = this.RowState == esDataRowState.Added;
            var entitySaveList = new List<ExportExtraCharge>();

            // Copies arrive here with the flag cleared and take the else branch, which is a plain
            // save with no logging.
            if (this.lookForOtherTablesToSave)
            {
                // An empty list of groups queues nothing, leaving a single logged save.
                var ifCommonSavetoOtherGroupNumbers = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ExportExtraCharge", base.forceDatabaseGroup);
                foreach (int groupNumber in ifCommonSavetoOtherGroupNumbers)
                {
                    // Only Modified and Added rows queue copies, so a deleted row is removed from
                    // its own group alone.
                    if (this.RowState == esDataRowState.Modified)
                    {
                        // Clone a copy
                        ExportExtraCharge entityNewCopy = new ExportExtraCharge();
                        entityNewCopy.ForceDataBaseGroup(groupNumber);
                        // Looks up the row with this row's id in the target group.
                        bool loadReturn = entityNewCopy.LoadByPrimaryKey(this.IdExportExtraCharge);
                        // A missing row in group 0 is not inserted; no copy is queued for it.
                        if (!loadReturn)
                        {
                            if (groupNumber == 0)
                                continue;
                            // For any group other than 0, a clone keyed with this row's id and
                            // with auto-increment off is marked Added, so that group inserts the
                            // row under the same id.
                            entityNewCopy = this.Clone<ExportExtraCharge>();
                            entityNewCopy.IdExportExtraCharge = this.IdExportExtraCharge;
                            entityNewCopy.Meta.Columns.FindByColumnName("IdExportExtraCharge").IsAutoIncrement = false;
                            entityNewCopy.ForceDataBaseGroup(groupNumber);
                            entityNewCopy.RowState = esDataRowState.Added;
                        }
                        entityNewCopy.lookForOtherTablesToSave = false; //prevent infinte recursion of looking for otherTablesToSave
                        // Puts this row's current non-id values onto the loaded row or the new
                        // clone.
                        this.Clone(entityNewCopy);
                        entitySaveList.Add(entityNewCopy);
                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // The clone has no id yet. The final loop assigns this row's id once
                        // base.Save has produced it.
                        ExportExtraCharge entityNewCopy = this.Clone<ExportExtraCharge>();
                        entityNewCopy.ForceDataBaseGroup(groupNumber);
                        entityNewCopy.lookForOtherTablesToSave = false; //prevent infinte recursion of looking for otherTablesToSave

                        entitySaveList.Add(entityNewCopy);
                    }
                }
            }
            else
            {
                base.Save();
                return;
            }

            // The timing covers change gathering, the save and log processing.
            DateTime start = DateTime.UtcNow;

            List<DataAccess.LoggingBase> changes = new List<DataAccess.LoggingBase>();
            // Runs before base.Save, because LogChanges decides on RowState.
            this.LogChanges(changes);
            this.SetSearchText();
            
            base.Save();

            if (changes.Count > 0)
            {
                DataAccess.DataLog.ProcessLog(changes);
            }

            DateTime end = DateTime.UtcNow;
	        // Logs one row together with the last query text of this entity's query.
	        LogDatabasePerformance(start,end,DataAccess.QueryTypes.Save, 1,((EntitySpaces.DynamicQuery.esDynamicQuerySerializable)this.Query).es.LastQuery);
            // Example: this row is inserted and receives id 90, and two groups are listed. Each
            // clone gets id 90 with auto-increment off and is then inserted into its own group.
            foreach (var ent in entitySaveList)
            {
                if (isNewCheck)
                {
                    ent.IdExportExtraCharge = this.IdExportExtraCharge;
                    ent.Meta.Columns.FindByColumnName("IdExportExtraCharge").IsAutoIncrement = false;
                }
                ent.Save();
            }
        }

        #region GetColumnType
        /// <summary>
        /// Returns the .NET type name of a listed column and an empty string for any other name.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case "IdExportExtraCharge": return "System.Int64";
                case "IdConsignmentExtraCharge": return "System.Int64";
                case "IdExportRule": return "System.Int64";
                case "ExportExtraChargeComplete": return "System.Boolean";
                case "ExportExtraChargeCreatedDate": return "System.DateTime";
                case "ExportExtraChargeSuccessDate": return "System.DateTime";
                case "ExportCancelledReason": return "System.String";
                default: return "";
            }
        }
        #endregion

        #region Generated set search text
        internal void SetSearchText()
        {
            if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
                return;
            
            string tmpSearchText = string.Empty;
        }
        #endregion
        #region Generated log change handling
        
        internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
        {
            if (this.RowState == esDataRowState.Modified)
            {
                 // Foreign Keys
                string tmpForeignKeyName = string.Empty;
                string tmpLookup = string.Empty;
                
                
            }
        }
        private void AddChangeLog(string orginalValue, string currentValue, string columnName,
            string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName,
            string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo,
            List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
        {
        }
        #endregion

        #region Performance Data
        /// <summary>
        /// Writes a timing entry only when the performance logger is enabled. Any exception is
        /// swallowed so that logging cannot make the save fail.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
               
                if (DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled == false)
                    return;
                queryStr = DataAccess.StringExtensions.IfNullOrEmpty(queryStr, string.Empty);
                DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("ExportExtraCharge", startQuery, endQuery,queryStr, rowCount, queryType));
            }
            catch {}
        }
        #endregion

#region When records are not expected to be moved between DBs we can delete a record using its ID map
        /// <summary>
        /// We can use this because table has been flagged as softlink which means it does not need data insert to keep same Id
        /// </summary>
        /// <param name="idExportExtraCharge"></param>
        public static void Delete(long idExportExtraCharge)
        {
            // AcceptChanges makes the id-only entity count as an existing row, so MarkAsDeleted
            // turns it into a delete by that key.
            ExportExtraCharge entity = new ExportExtraCharge() { IdExportExtraCharge = idExportExtraCharge };
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            // With the row marked Deleted, Save queues no copies and deletes only through this
            // entity's connection.
            entity.Save();
        }

        public static void Delete(long idExportExtraCharge, esSqlAccessType sqlAccessType)
        {
            ExportExtraCharge entity = new ExportExtraCharge() { IdExportExtraCharge = idExportExtraCharge };
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            
            // Uses the base Save overload that takes an access type rather than this class's
            // parameterless Save.
            entity.Save(sqlAccessType);
        }
#endregion

		#region Drill Down Properties
		
		[XmlIgnore]
		public ConsignmentExtraCharge UpToConsignmentExtraChargeByIdConsignmentExtraCharge
		{
			get
			{
				// Returns null without reading the database whenever lazy loading is disabled,
				// even if a parent is already cached.
				if (this.es.IsLazyLoadDisabled) return null;

				// The parent is loaded at most once and then cached. A null foreign key leaves the
				// cache empty, so the getter returns null and tries again on the next read.
				if (this._UpToConsignmentExtraChargeByIdConsignmentExtraCharge == null)
				{
					if (IdConsignmentExtraCharge != null)
					{
						this._UpToConsignmentExtraChargeByIdConsignmentExtraCharge = new ConsignmentExtraCharge();
						// The entity and its query both take a connection chosen by this row's
						// forced group, so the parent is read from that group's database.
						this._UpToConsignmentExtraChargeByIdConsignmentExtraCharge.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,this.forceDatabaseGroup,"ExportExtraCharge", "CollLoad");
						
						// SetPreSave ties the parent to this row's save, and ApplyPreSaveKeys
						// later reads its key back from it.
						this.SetPreSave("UpToConsignmentExtraChargeByIdConsignmentExtraCharge", this._UpToConsignmentExtraChargeByIdConsignmentExtraCharge);
						((esDynamicQuerySerializable)(this._UpToConsignmentExtraChargeByIdConsignmentExtraCharge.Query)).Where(this._UpToConsignmentExtraChargeByIdConsignmentExtraCharge.Query.IdConsignmentExtraCharge == this.IdConsignmentExtraCharge);
						this._UpToConsignmentExtraChargeByIdConsignmentExtraCharge.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ExportExtraCharge", "CollLoad");
						// Loads the consignment extra charge whose id matches this row's foreign
						// key.
						this._UpToConsignmentExtraChargeByIdConsignmentExtraCharge.Query.Load();
					}
				}
			
				return this._UpToConsignmentExtraChargeByIdConsignmentExtraCharge;
			}
			
			set
			{
				// The old registration is removed first, so a replaced or cleared parent no longer
				// feeds its key into this row.
				this.RemovePreSave("UpToConsignmentExtraChargeByIdConsignmentExtraCharge");
				

				// Null clears both the foreign key and the cache. Otherwise the key is copied from
				// the new parent, and the parent is cached and registered for the save.
				if(value == null)
				{
					this.IdConsignmentExtraCharge = null;
					this._UpToConsignmentExtraChargeByIdConsignmentExtraCharge = null;
				}
				else
				{
					this.IdConsignmentExtraCharge = value.IdConsignmentExtraCharge;
					this._UpToConsignmentExtraChargeByIdConsignmentExtraCharge = value;
					this.SetPreSave("UpToConsignmentExtraChargeByIdConsignmentExtraCharge", this._UpToConsignmentExtraChargeByIdConsignmentExtraCharge);
				}
				
			}
		}
		#endregion
		
		#region Drill Down Properties
		
		[XmlIgnore]
		public ExportRule UpToExportRuleByIdExportRule
		{
			get
			{
				// Returns null when lazy loading is disabled, whatever is cached.
				if (this.es.IsLazyLoadDisabled) return null;

				if (this._UpToExportRuleByIdExportRule == null)
				{
					// With no foreign key, nothing is loaded or cached.
					if (IdExportRule != null)
					{
						this._UpToExportRuleByIdExportRule = new ExportRule();
						this._UpToExportRuleByIdExportRule.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,this.forceDatabaseGroup,"ExportExtraCharge", "CollLoad");
						
						this.SetPreSave("UpToExportRuleByIdExportRule", this._UpToExportRuleByIdExportRule);
						((esDynamicQuerySerializable)(this._UpToExportRuleByIdExportRule.Query)).Where(this._UpToExportRuleByIdExportRule.Query.IdExportRule == this.IdExportRule);
						this._UpToExportRuleByIdExportRule.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ExportExtraCharge", "CollLoad");
						// Loads the export rule whose id equals this row's IdExportRule, using the
						// connection of this row's group.
						this._UpToExportRuleByIdExportRule.Query.Load();
					}
				}
			
				return this._UpToExportRuleByIdExportRule;
			}
			
			set
			{
				// Drops the previous rule's registration before the new value is applied.
				this.RemovePreSave("UpToExportRuleByIdExportRule");
				

				// Null clears both the key and the cache. Otherwise the rule's id is copied in and
				// the rule is registered for the save.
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
		/// Unless this row is being deleted, copies each cached parent's current key into the
		/// matching foreign-key column, so a key set on the parent after assignment is still saved.
		/// A parent that was never read or assigned leaves its column unchanged.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			if (!this.es.IsDeleted && this._UpToConsignmentExtraChargeByIdConsignmentExtraCharge != null)
			{
				this.IdConsignmentExtraCharge = this._UpToConsignmentExtraChargeByIdConsignmentExtraCharge.IdConsignmentExtraCharge;
			}
			if (!this.es.IsDeleted && this._UpToExportRuleByIdExportRule != null)
			{
				this.IdExportRule = this._UpToExportRuleByIdExportRule.IdExportRule;
			}
		}
	}
}
