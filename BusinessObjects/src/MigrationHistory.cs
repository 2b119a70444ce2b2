/*
 * Maps one migration-history row to the database and saves it through a connection that
 * SessionData chooses for a forced database group. When SessionData lists other group numbers for
 * this table, Save makes copies of an added or modified row, one per group. It saves this row
 * first and then each copy. The flag lookForOtherTablesToSave is set to false on each copy, so a
 * copy's own Save goes straight to the base save. Static Delete helpers remove a row by its two
 * key values without loading it first.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("MigrationHistory")]
	public class MigrationHistory : esMigrationHistory
	{
        /// <summary>
        /// When false, Save skips the copying to other groups, the change logging and the timing,
        /// and calls the base save only.
        /// </summary>
        internal bool lookForOtherTablesToSave=true;
     
		public MigrationHistory()
		{
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}

		public override EntitySpaces.Core.esEntity CreateInstance()
		{
			return new MigrationHistory();
		}

		/// <summary>
		/// Copies every current column except those whose lower-cased name starts with "id". For
		/// example, "MigrationId" becomes "migrationid", which does not match, so both key columns
		/// are still copied.
		/// </summary>
		public override T Clone<T>()
		{
			T toReturn = new T();
			foreach (string sd in GetCurrentListOfColumns())
			{
			    //Don't clone ids
				if (!sd.ToLower().StartsWith("id"))
				{
					object thisValue = this.GetColumn(sd);
					((esEntity)toReturn).SetColumn(sd, thisValue);
				}
			}
			return toReturn;
		}

        /// <summary>
        /// Applies the same "id" filter, but writes into an existing entity, so a row loaded from
        /// another group takes this row's current values.
        /// </summary>
        public void Clone(esEntity entity)
        {
            foreach (string sd in GetCurrentListOfColumns())
            {
                //Don't clone ids
                if (!sd.ToLower().StartsWith("id"))
                {
                    object thisValue = this.GetColumn(sd);
                    entity.SetColumn(sd, thisValue);
                }
            }
        }

        public override void Save()
        {
            // Sets the connection before anything else so that this row's own save goes to the
            // group chosen by forceDatabaseGroup.
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "MigrationHistory", "Save");
            // The added state is read here so that the loop after the save still knows this row
            // was inserted.
            bool newRow = RowState == esDataRowState.Added;
            List<MigrationHistory> entitiesToSave = new List<MigrationHistory>();
            if (lookForOtherTablesToSave)
            {
                foreach (int groupNumber in SessionData.IfCommonSavetoOtherGroupNumbers("MigrationHistory", forceDatabaseGroup))
                {
                    if (RowState == esDataRowState.Modified)
                    {
                        MigrationHistory clone = new MigrationHistory();
                        clone.ForceDataBaseGroup(groupNumber);
                        // When the row is missing in the target group, a fresh added copy is built
                        // instead. For group 0, the empty loaded instance is kept.
                        if (!clone.LoadByPrimaryKey(ContextKey, MigrationId) && groupNumber!=0 )
                        {
                            clone = Clone<MigrationHistory>();
                            clone.ContextKey = ContextKey;
                            clone.MigrationId = MigrationId;
                            clone.ForceDataBaseGroup(groupNumber);
                            clone.RowState = esDataRowState.Added;
                        }
                        // Turning the flag off on the copy stops its Save from fanning out again.
                        clone.lookForOtherTablesToSave = false;
                        // Whether the copy was loaded or new, it takes this row's current non-"id"
                        // values.
                        Clone(clone);
                        entitiesToSave.Add(clone);
                    }
                    else if (RowState == esDataRowState.Added)
                    {
                        MigrationHistory clone = Clone<MigrationHistory>();
                        clone.ForceDataBaseGroup(groupNumber);
                        clone.lookForOtherTablesToSave = false;
                        entitiesToSave.Add(clone);
                    }
                }
            }
            else
            {
                // Taken when this is itself a copy: no logging or timing, just the plain save.
                base.Save();
                return;
            }
            DateTime startQuery = DateTime.UtcNow;
            List<LoggingBase> changeLogsList = new List<LoggingBase>();
            LogChanges(changeLogsList);
            SetSearchText();
            // This row is saved before any copy, so the copies are written only after the source
            // row has been saved.
            base.Save();
            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }
            DateTime endQuery = DateTime.UtcNow;
            // The timing covers only this row's save and logging, not the copies saved below.
            LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, Query.es.LastQuery);

            foreach (MigrationHistory clone in entitiesToSave)
            {
                if (newRow)
                {
                    // Copies of a new row take the key values again after this row has been saved.
                    clone.ContextKey = this.ContextKey;
                    clone.MigrationId = this.MigrationId;
                }
                clone.Save();
            }
        }

        internal void SetSearchText()
        {
            // Does nothing unless the row is being inserted or updated.
            if (RowState != esDataRowState.Added && RowState != esDataRowState.Modified)
                return;
            var searchColValues = string.Empty;
        }

		/// <summary>
		/// Gives the CLR type name for each of the four known columns, and an empty string for any
		/// other name.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch(columnName)
			{
				case "MigrationId":
					return "System.String";
				case "ContextKey":
					return "System.String";
				case "Model":
					return "System.Byte[]";
				case "ProductVersion":
					return "System.String";
			}
			return "";
		}


        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            // Only updated rows get change entries; new and deleted rows return at once.
            if (RowState != esDataRowState.Modified)
                return;
            var tableName = string.Empty;
            var primaryKeyCol = string.Empty;
        }

        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, 
            string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, 
            List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
        }

        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                // Returns early when performance logging is switched off, so no logger object is
                // built.
                if(!DataLog.LogDatabasePerformanceLoggerEnabled)
                    return;
                // A null query text is replaced before it reaches the logger.
                queryStr = queryStr.IfNullOrEmpty("");
                DataLog.ProcessLog(new DatabasePerformanceLogger("MigrationHistory", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            {
            }
        }

        public static void Delete(string contextKey, string migrationId)
        {
            MigrationHistory entity = new MigrationHistory();
            entity.ContextKey = contextKey;
            entity.MigrationId = migrationId;
            // Accepting changes makes the keyed shell look like an existing row, so MarkAsDeleted
            // turns it into a delete without a load. The Save override copies only added or
            // modified rows, so this delete stays in one group.
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save();
        }

        public static void Delete(string contextKey, string migrationId, esSqlAccessType sqlAccessType)
        {
            MigrationHistory entity = new MigrationHistory();
            entity.ContextKey = contextKey;
            entity.MigrationId = migrationId;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            // Same as the other Delete overload, but the save uses the access type the caller
            // passes in.
            entity.Save(sqlAccessType);
        }

	}
}
