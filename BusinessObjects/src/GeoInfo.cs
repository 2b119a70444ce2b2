/*
 * GeoInfo extends the generated esGeoInfo entity so that saving a row also writes it to any other
 * database groups that SessionData lists for the "GeoInfo" table. Save picks the connection and
 * queues one copy for each extra group. A copy is either the existing row there, overwritten, or a
 * new insert with the same key. It then saves this row with change and timing logs and saves each
 * queued copy last. Copies carry lookForOtherTablesToSave = false, so their own Save goes straight
 * to base.Save without fanning out again or logging. Clone<T> and Clone(esEntity) copy the
 * columns, and LogChanges with AddChangeLog builds per-column change records for modified rows.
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
	[XmlType("GeoInfo")]
	public class GeoInfo : esGeoInfo
    {
        /// <summary>
        /// Save sets this to false on the copies it queues for other groups. With false, Save calls
        /// base.Save directly, so a copy neither fans out again nor writes change or performance
        /// logs.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;
        public GeoInfo()
		{
		}
		
	[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}
		
	public override esEntity CreateInstance()
		{
			return new GeoInfo();
		}

		/// <summary>
		/// Builds a new T holding this row's values, leaving out every column whose lowercased name
		/// starts with "id". That excludes the key IdGeoInfo and also IdCountry, IdTimeZone and
		/// IdSuburb, so callers must set any of those themselves.
		/// </summary>
		public override T Clone<T>()
		{
			T geoInfo = new T();

            List<string> columns = base.GetCurrentListOfColumns();

			foreach (var item in columns)
			{
				if (!item.ToLower().StartsWith("id"))
				{
					var col = GetColumn(item);
					geoInfo.SetColumn(item, col);
                }
			}

			return geoInfo;
		}

        /// <summary>
        /// Uses the same column filter as Clone&lt;T&gt;, but writes onto an entity the caller
        /// already has. Save uses it to overwrite a row loaded from another group with this row's
        /// values, while that row keeps its own key.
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
            // The connection is chosen from this entity's forced database group. Each queued copy
            // later calls Save itself and picks its connection from the group it was forced to.
            es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "GeoInfo", "Save");

            // Recorded before base.Save runs, so the final loop still knows this row was inserted
            // and that its copies need the newly generated key.
            var newRow = RowState == EntitySpaces.Interfaces.esDataRowState.Added ? true : false;
            List<GeoInfo> dataAccessList = new List<GeoInfo>();

            if (lookForOtherTablesToSave)
            {
                // Each number returned is another group that must receive the same row. An empty
                // list queues no copies, and only this row is saved and logged.
                var toOtherGroupNumbers = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("GeoInfo", this.forceDatabaseGroup);
                foreach (var dbNum in toOtherGroupNumbers)
                {
                    // For an update, the row with the same key is looked up in the target group.
                    // If found, it is overwritten by this.Clone below, so saving it updates that
                    // group. Rows in other states, such as Deleted, match neither branch and queue
                    // nothing, so a delete reaches only this entity's group.
                    if (RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
                    {
                        GeoInfo toDelete = new GeoInfo();
                        toDelete.ForceDataBaseGroup(dbNum);
                        var loaded = toDelete.LoadByPrimaryKey(this.IdGeoInfo);

                        // The row is missing in the target group, so it is inserted with the same
                        // IdGeoInfo. Auto-increment is switched off so the explicit key is written
                        // instead of a new one. Group 0 is never given this insert; if the load
                        // failed there, no copy is queued.
                        if (!loaded)
                        {
                            if (dbNum == 0)
                                continue;
                            // The fresh clone replaces the loaded entity and has no forced group,
                            // so the group is forced again on it.
                            toDelete = Clone<GeoInfo>();
                            toDelete.IdGeoInfo = this.IdGeoInfo;
                            toDelete.Meta.Columns.FindByColumnName("IdGeoInfo").IsAutoIncrement = false;
                            toDelete.ForceDataBaseGroup(dbNum);
                            toDelete.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
                        }

                        toDelete.lookForOtherTablesToSave = false;

                        // Copies this row's non-"id" columns onto the target, so a row loaded from
                        // another group takes this row's values while keeping the key it was
                        // loaded by.
                        this.Clone(toDelete);

                        dataAccessList.Add(toDelete);
                    }
                    else if (RowState == EntitySpaces.Interfaces.esDataRowState.Added)
                    {
                        // For an insert, the clone has no key yet, because this row's IdGeoInfo
                        // only exists after base.Save below; the final loop fills it in.
                        GeoInfo toSave = Clone<GeoInfo>();
                        toSave.ForceDataBaseGroup(dbNum);
                        toSave.lookForOtherTablesToSave = false;
                        dataAccessList.Add(toSave);
                    }
                }
            }
            else
            {
                // This is the path the queued copies take: a plain save with no further copies, no
                // change records and no timing record.
                base.Save();
                return;
            }

            var startQuery = DateTime.UtcNow;
            List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();
            // Change records are collected before base.Save, while the original column values are
            // still there to compare with the current ones.
            this.LogChanges(changeLogsList);

            
            this.SetSearchText();
            // This row is saved before any copy, so for an insert its generated IdGeoInfo exists
            // by the time the copies need it.
            base.Save();

            if (changeLogsList.Count > 0)
            {
                    // Records reach DataLog only after base.Save has returned; if the save throws,
                    // nothing is logged.
                    DataAccess.DataLog.ProcessLog(changeLogsList);
            }

            var endQuery = DateTime.UtcNow;
            // Records a row count of 1 and the last SQL text of this entity's query, together with
            // the start and end times.
            LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);

            foreach (GeoInfo data in dataAccessList)
            {
                if (newRow)
                {
                    // For an inserted row, each copy takes the key just generated. Auto-increment
                    // is switched off on its IdGeoInfo column so that value is written instead of
                    // a new one. Example: if base.Save assigns 501, every listed group also gets
                    // row 501.
                    data.IdGeoInfo = this.IdGeoInfo;
                    data.Meta.Columns.FindByColumnName("IdGeoInfo").IsAutoIncrement = false;
                }

                // Each copy has lookForOtherTablesToSave set to false, so this call takes the
                // plain base.Save path.
                data.Save();
            }
        }

        internal void SetSearchText()
        {


        }

        /// <summary>
        /// Maps a column name to its CLR type name. Names are matched exactly, case included, and
        /// any name not listed returns an empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case "IdGeoInfo": return "System.Int64";
                case "IdCountry": return "System.Int64";
                case "IdTimeZone": return "System.Int64";
                case "IdSuburb": return "System.Int64";
                case "GeoInfoMaxMindId": return "System.Int32";
                default:
                    return "";
            }
        }

        internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
        {
            // Only modified rows produce change records; inserted and deleted rows add nothing to
            // the list.
            if (RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
            {
                object orginalValue = null;
                string currentValue = null;
                string dataType = string.Empty;
                string dataTypeExtraInfo = string.Empty;
                // Four columns are checked in this fixed order: IdCountry, IdTimeZone, IdSuburb,
                // GeoInfoMaxMindId. The key IdGeoInfo is not compared.
                orginalValue = GetOriginalColumnValue("IdCountry");
                currentValue = this.str.IdCountry;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                // An entry is added only when both values are non-null and their string forms
                // differ. Example: original 12 and current "15" give OldValue "12" and NewValue
                // "15". A change from null to 15 gives no entry.
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string changeDataType = Convert.ToString(orginalValue);
                    bool hiddenChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = "IdCountry";
                    string overrideColumnName = "";
                    AddChangeLog(changeDataType, currentValue, columnName,
                                                                  overrideColumnName, dataType, dataTypeExtraInfo,
                                                                  enumName, lookupRefFormula,
                                                                  lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenChange);
                }


                orginalValue = GetOriginalColumnValue("IdTimeZone");
                currentValue = this.str.IdTimeZone;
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
                    string columnName = "IdTimeZone";
                    string overrideColumnName = "";
                    AddChangeLog(changeDataType, currentValue, columnName,
                                                                  overrideColumnName, dataType, dataTypeExtraInfo,
                                                                  enumName, lookupRefFormula,
                                                                  lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenChange);
                }


                orginalValue = GetOriginalColumnValue("IdSuburb");
                currentValue = this.str.IdSuburb;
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
                    string columnName = "IdSuburb";
                    string overrideColumnName = "";
                    AddChangeLog(changeDataType, currentValue, columnName,
                                                                  overrideColumnName, dataType, dataTypeExtraInfo,
                                                                  enumName, lookupRefFormula,
                                                                  lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenChange);
                }


                orginalValue = GetOriginalColumnValue("GeoInfoMaxMindId");
                currentValue = this.str.GeoInfoMaxMindId;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string changeDataType = Convert.ToString(orginalValue);
                    bool hiddenChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = "GeoInfoMaxMindId";
                    string overrideColumnName = "";
                    AddChangeLog(changeDataType, currentValue, columnName,
                                                                  overrideColumnName, dataType, dataTypeExtraInfo,
                                                                  enumName, lookupRefFormula,
                                                                  lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenChange);
                }


                
            }

        }

        /// <summary>
        /// Wraps one changed column in a DataChangeLogger tagged with this row's IdGeoInfo and the
        /// data set name "GeoInfo", and appends it to the caller's list.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName,
                                                                  string overrideColumnName, string dataType, string dataTypeExtraInfo,
                                                                  string enumName, string lookupRefFormula,
                                                                  string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList,
                                                                  bool hiddenDataChange)
        {
            changeLogsList.Add(new DataAccess.DataChangeLogger { Id = this.IdGeoInfo,                                                                  DataSetname = "GeoInfo",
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
        /// Writes a timing record for a save, but only when DataLog's performance logging is
        /// enabled. The catch drops every exception, so a logging failure cannot turn a save that
        /// already finished into an error. It is static and internal so that GeoInfoCollection can
        /// call it too.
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
                DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("GeoInfo", startQuery, endQuery, queryParsed, rowCount, queryType));
            }
            catch
            {
            }
        }

        public static void Delete(long idGeoInfo)
        {
            // The entity holds only the key. AcceptChanges first makes it count as an existing
            // row, so MarkAsDeleted turns it into a delete for that key.
            GeoInfo _t = new GeoInfo { IdGeoInfo = idGeoInfo };
            _t.AcceptChanges();
            _t.MarkAsDeleted();
            // This goes through the Save override above. A Deleted row queues no copies, so only
            // this entity's group is touched.
            _t.Save();
        }

        public static void Delete(long idGeoInfo, esSqlAccessType sqlAccessType)
        {
            GeoInfo _t = new GeoInfo { IdGeoInfo = idGeoInfo };
            _t.AcceptChanges();
            _t.MarkAsDeleted();
            // Calls the Save overload that takes an access type, which this class does not
            // override.
            _t.Save(sqlAccessType);
        }
	}
}
