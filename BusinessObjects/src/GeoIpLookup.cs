/*
 * GeoIpLookup extends the generated esGeoIpLookup entity so that each save also reaches the other
 * database groups that SessionData lists for "GeoIpLookup". Save builds one queued copy per extra
 * group: the row already stored there, overwritten with this row's values, or a new insert with
 * the same key. It saves this row with change and timing logs, then saves the copies. Copies have
 * lookForOtherTablesToSave cleared, so they save plainly without spreading or logging again. The
 * two Clone methods copy column values, and LogChanges with AddChangeLog turns changed columns of
 * a modified row into log records.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Collections.Generic;

using EntitySpaces;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("GeoIpLookup")]
	public class GeoIpLookup : esGeoIpLookup
    {
        /// <summary>
        /// Save clears this on the copies it queues. A cleared flag makes Save call base.Save at
        /// once, with no copies and no logs.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;
        public GeoIpLookup()
		{
		}
		
	[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}
		
	public override esEntity CreateInstance()
		{
			return new GeoIpLookup();
		}

		/// <summary>
		/// Creates a new T with this row's values, except columns whose lowercased name starts with
		/// "id". Both IdGeoIpLookup and IdGeoInfo are therefore left unset on the result.
		/// </summary>
		public override T Clone<T>()
		{
			T geoIpLookup = new T();

            List<string> columns = base.GetCurrentListOfColumns();

			foreach (var item in columns)
			{
				if (!item.ToLower().StartsWith("id"))
				{
					var col = GetColumn(item);
					geoIpLookup.SetColumn(item, col);
                }
			}

			return geoIpLookup;
		}

        /// <summary>
        /// Applies the same "id" filter as Clone&lt;T&gt; onto an existing entity. Save uses it to
        /// push this row's values onto a row loaded from another group without touching that row's
        /// key.
        /// </summary>
        public void Clone(esEntity entity)
        {
            foreach (var item in base.GetCurrentListOfColumns())
            {
                if (!item.ToLower().StartsWith("id"))
                {
                    var col = GetColumn(item);
                    entity.SetColumn(item, col);
                }
            }
        }

        public override void Save()
        {
            // The connection comes from this entity's forced group. Queued copies pick theirs when
            // their own Save runs.
            es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "GeoIpLookup", "Save");

            // Read before base.Save, so the final loop still knows this was an insert after the
            // save has run.
            var newRow = RowState == EntitySpaces.Interfaces.esDataRowState.Added ? true : false;
            List<GeoIpLookup> dataAccessList = new List<GeoIpLookup>();

            if (lookForOtherTablesToSave)
            {
                // Lists the other groups that also store this table. With an empty list, only this
                // row is saved and logged.
                var toOtherGroupNumbers = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("GeoIpLookup", this.forceDatabaseGroup);
                foreach (var dbNum in toOtherGroupNumbers)
                {
                    // An update looks for the same key in the target group. A found row is loaded
                    // and then overwritten below. States other than Modified and Added queue
                    // nothing, so a delete does not spread to other groups.
                    if (RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
                    {
                        GeoIpLookup toDelete = new GeoIpLookup();
                        toDelete.ForceDataBaseGroup(dbNum);
                        var loaded = toDelete.LoadByPrimaryKey(this.IdGeoIpLookup);

                        // The row is not in the target group, so it is inserted with the same key,
                        // with auto-increment turned off. When group 0 has no row, no copy is
                        // queued for it.
                        if (!loaded)
                        {
                            if (dbNum == 0)
                                continue;
                            // The new clone replaces the loaded entity and carries no group, so
                            // its group is forced again.
                            toDelete = Clone<GeoIpLookup>();
                            toDelete.IdGeoIpLookup = this.IdGeoIpLookup;
                            toDelete.Meta.Columns.FindByColumnName("IdGeoIpLookup").IsAutoIncrement = false;
                            toDelete.ForceDataBaseGroup(dbNum);
                            toDelete.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
                        }

                        toDelete.lookForOtherTablesToSave = false;

                        // Copies this row's non-"id" columns onto the target; a row loaded from
                        // the other group keeps its own key.
                        this.Clone(toDelete);

                        dataAccessList.Add(toDelete);
                    }
                    else if (RowState == EntitySpaces.Interfaces.esDataRowState.Added)
                    {
                        // The insert copy has no key yet; IdGeoIpLookup is generated by base.Save
                        // below and assigned in the final loop.
                        GeoIpLookup toSave = Clone<GeoIpLookup>();
                        toSave.ForceDataBaseGroup(dbNum);
                        toSave.lookForOtherTablesToSave = false;
                        dataAccessList.Add(toSave);
                    }
                }
            }
            else
            {
                // Queued copies end here: a plain save without further copies or logging.
                base.Save();
                return;
            }

            var startQuery = DateTime.UtcNow;
            List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();
            // Changes are read before base.Save, while the original values can still be compared
            // with the current ones.
            this.LogChanges(changeLogsList);

            
            this.SetSearchText();
            // This row is written first, so an insert has its generated key before any copy is
            // saved.
            base.Save();

            if (changeLogsList.Count > 0)
            {
                    // Change records go to DataLog only once base.Save has returned without
                    // throwing.
                    DataAccess.DataLog.ProcessLog(changeLogsList);
            }

            var endQuery = DateTime.UtcNow;
            // Logs a row count of 1 with the last SQL text of this entity's query.
            LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);

            foreach (GeoIpLookup data in dataAccessList)
            {
                if (newRow)
                {
                    // For an insert, every copy gets the new key, and auto-increment is turned off
                    // on its IdGeoIpLookup column so that key is written as given. Example: key 77
                    // generated here becomes key 77 in each listed group.
                    data.IdGeoIpLookup = this.IdGeoIpLookup;
                    data.Meta.Columns.FindByColumnName("IdGeoIpLookup").IsAutoIncrement = false;
                }

                // Copies have the flag cleared, so this call is a plain base.Save.
                data.Save();
            }
        }

        internal void SetSearchText()
        {


        }

        /// <summary>
        /// Returns the CLR type name of a listed column, or an empty string for any other name;
        /// matching is exact and case-sensitive.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case "IdGeoIpLookup": return "System.Int64";
                case "IdGeoInfo": return "System.Int64";
                case "GeoIpFrom": return "System.Int64";
                case "GeoIpTo": return "System.Int64";
                default:
                    return "";
            }
        }

        internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
        {
            // Only modified rows are compared; added and deleted rows log no changes.
            if (RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
            {
                object orginalValue = null;
                string currentValue = null;
                string dataType = string.Empty;
                string dataTypeExtraInfo = string.Empty;
                // IdGeoInfo, GeoIpFrom and GeoIpTo are compared in that order; the key
                // IdGeoIpLookup is not.
                orginalValue = GetOriginalColumnValue("IdGeoInfo");
                currentValue = this.str.IdGeoInfo;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                // A record is added only when both values are non-null and differ as strings.
                // Example: GeoIpFrom original 1000, current "1024" gives OldValue "1000" and
                // NewValue "1024".
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string changeDataType = Convert.ToString(orginalValue);
                    bool hiddenChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = "IdGeoInfo";
                    string overrideColumnName = "";
                    AddChangeLog(changeDataType, currentValue, columnName,
                                                                  overrideColumnName, dataType, dataTypeExtraInfo,
                                                                  enumName, lookupRefFormula,
                                                                  lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenChange);
                }


                orginalValue = GetOriginalColumnValue("GeoIpFrom");
                currentValue = this.str.GeoIpFrom;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string changeDataType = Convert.ToString(orginalValue);
                    bool hiddenChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = "GeoIpFrom";
                    string overrideColumnName = "";
                    AddChangeLog(changeDataType, currentValue, columnName,
                                                                  overrideColumnName, dataType, dataTypeExtraInfo,
                                                                  enumName, lookupRefFormula,
                                                                  lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenChange);
                }


                orginalValue = GetOriginalColumnValue("GeoIpTo");
                currentValue = this.str.GeoIpTo;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string changeDataType = Convert.ToString(orginalValue);
                    bool hiddenChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = "GeoIpTo";
                    string overrideColumnName = "";
                    AddChangeLog(changeDataType, currentValue, columnName,
                                                                  overrideColumnName, dataType, dataTypeExtraInfo,
                                                                  enumName, lookupRefFormula,
                                                                  lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenChange);
                }


                
            }

        }

        /// <summary>
        /// Turns one changed column into a DataChangeLogger carrying this row's IdGeoIpLookup and
        /// the data set name "GeoIpLookup", appended to the caller's list.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName,
                                                                  string overrideColumnName, string dataType, string dataTypeExtraInfo,
                                                                  string enumName, string lookupRefFormula,
                                                                  string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList,
                                                                  bool hiddenDataChange)
        {
            changeLogsList.Add(new DataAccess.DataChangeLogger { Id = this.IdGeoIpLookup,                                                                  DataSetname = "GeoIpLookup",
                                                                 FieldName = columnName,
                                                                  OldValue = orginalValue, NewValue = currentValue,
                                                                  DataType = dataType,
                                                                  DisplayFieldName = overrideColumnName,
                                                                  EnumName = enumName, LookupRefFormula = lookupRefFormula,
                                                                  LookupForeignKeyFormula = lookupForeignKeyFormula,
                                                                  DataTypeExtraInfo = extraInfo,
                                                                  HiddenDataChange = hiddenDataChange});
        }

        /// <summary>
        /// Sends a timing record to DataLog when performance logging is on. Every exception is
        /// swallowed, so timing cannot fail a save. Internal and static so GeoIpLookupCollection
        /// can use it.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (!DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled)
                {
                    return;
                }

                var queryParsed = DataAccess.StringExtensions.IfNullOrEmpty(queryStr, string.Empty);
                DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("GeoIpLookup", startQuery, endQuery, queryParsed, rowCount, queryType));
            }
            catch
            {
            }
        }

        public static void Delete(long idGeoIpLookup)
        {
            // The entity is built with only the key. AcceptChanges makes it an existing row, so
            // MarkAsDeleted produces a delete of that key.
            GeoIpLookup _t = new GeoIpLookup { IdGeoIpLookup = idGeoIpLookup };
            _t.AcceptChanges();
            _t.MarkAsDeleted();
            // Runs the Save override above; a Deleted row adds no copies, so only the current
            // group is affected.
            _t.Save();
        }

        public static void Delete(long idGeoIpLookup, esSqlAccessType sqlAccessType)
        {
            GeoIpLookup _t = new GeoIpLookup { IdGeoIpLookup = idGeoIpLookup };
            _t.AcceptChanges();
            _t.MarkAsDeleted();
            // Uses the access-type Save overload, which this class leaves to the base class.
            _t.Save(sqlAccessType);
        }
	}
}
