/*
 * Represents one link row between a vehicle and a file location, and mirrors each save of it into
 * other configured database groups. For each extra group, Save either loads the matching row there
 * or builds a copy from this one. It then saves this row with change logging and a timing record,
 * and afterwards saves the copies, passing a newly generated key on to them. Copies have
 * lookForOtherTablesToSave set to false, so their own Save goes straight to the base save. Delete
 * builds a key-only row and saves it as a deletion.
 */
using System;
using System.Collections.Generic;
using System.Data.Sql;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Diagnostics;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;
namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("VehicleFileLinks")]
	public class VehicleFileLinks : esVehicleFileLinks
	{
        /// <summary>
        /// When true, Save fans the row out to other database groups and logs it. Copies made for
        /// those groups set it to false, so saving them neither fans out again nor repeats the
        /// logging.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;
        
		public VehicleFileLinks()
		{
			
		}

        /// <summary>
        /// The debugger shows the base view's entries directly, without an extra wrapper node for
        /// this property.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
        protected override EntitySpaces.Core.esEntityDebuggerView[] Debug
        {
            get
            {
                return base.Debug;
            }
        }

        public override EntitySpaces.Core.esEntity CreateInstance()
        {
            // Lets the framework create rows of this derived type rather than the generated base
            // type.
            return new VehicleFileLinks();
        }

        public override T Clone<T>() 
        {
            // Copies every current column except those whose lower-cased name begins with "id".
            // IdVehicleFileLinks, IdVehicle and IdFileLocation are left unset, while
            // VehicleFileLinkCreatedIdUser is still copied, so callers must set the ids they need.
            T clone = new T();
            
           foreach(string column in this.GetCurrentListOfColumns())
           {
               if (!(column.ToLower().StartsWith("id")))
               {
                   object objClone = this.GetColumn(column);
                   clone.SetColumn(column, objClone);
               }
           }         
            return clone;
        }
      
        
        public void Clone(EntitySpaces.Core.esEntity entity)
        {
            // Uses the same column filter as Clone<T>, but writes into an existing entity, so its
            // key and foreign ids stay as they were.
            foreach (string column in this.GetCurrentListOfColumns())
            {
                if (!(column.ToLower().StartsWith("id")))
                {
                    object objClone = this.GetColumn(column);
                    entity.SetColumn(column, objClone);
                }
            }
        }

        public override void Save()
        {
            // The connection is chosen from the forced database group before any load or save in
            // this method.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "VehicleFileLinks", "Save");

            // Read before saving, so the copy loop at the end still knows this row was inserted
            // after base.Save has run.
            bool isNewRow = this.RowState == esDataRowState.Added;
            List<VehicleFileLinks> otherEntityList = new List<VehicleFileLinks>();

            if (lookForOtherTablesToSave)
            {
                // Only modified and added rows produce copies. For any other row state, such as a
                // deletion, this loop adds nothing and only this row is saved.
                foreach (int oth in DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("VehicleFileLinks", this.forceDatabaseGroup))
                {
                    if (this.RowState == esDataRowState.Modified)
                    {
                        VehicleFileLinks other = new VehicleFileLinks();
                        other.ForceDataBaseGroup(oth);
                        // When the load fails and the group is 0, no copy is made for that group.
                        if (!other.LoadByPrimaryKey(this.IdVehicleFileLinks))
                        {
                            if (oth != 0)
                            {
                                // A group with no matching row gets a new row built from this one.
                                // It keeps the same key, with auto-increment turned off so the
                                // insert writes that key instead of generating one.
                                other = this.Clone<VehicleFileLinks>();
                                other.IdVehicleFileLinks = this.IdVehicleFileLinks;
                                other.Meta.Columns.FindByColumnName("IdVehicleFileLinks").IsAutoIncrement = false;
                                other.ForceDataBaseGroup(oth);
                                other.RowState = esDataRowState.Added;
                            }
                            else
                            {
                                continue;
                            }
                        }
                        // Marking the copy stops its Save from fanning out again. All non-id
                        // columns and both foreign ids are then overwritten from this row, whether
                        // the copy was loaded or newly built.
                        other.lookForOtherTablesToSave = false;
                        this.Clone(other);
                        other.IdVehicle = this.IdVehicle;
                        other.IdFileLocation = this.IdFileLocation;
                        otherEntityList.Add(other);
                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // For a new row the key is not yet known, so the copy starts without
                        // IdVehicleFileLinks; it is filled in after this row is saved.
                        VehicleFileLinks other = this.Clone<VehicleFileLinks>();
                        other.IdVehicle = this.IdVehicle;
                        other.IdFileLocation = this.IdFileLocation;
                        other.ForceDataBaseGroup(oth);
                        other.lookForOtherTablesToSave = false;
                        otherEntityList.Add(other);
                    }
                }

                //## else, nothing to do with the other table

            }
            else
            {
                // This is the path taken by copies: a plain save with no fan-out, change log or
                // timing record.
                base.Save();
                return;
            }


            DateTime dbStart = DateTime.UtcNow;
            List<LoggingBase> changeLogsList = new List<LoggingBase>();
            // Changes are gathered before base.Save, while the row still holds its original column
            // values.
            this.LogChanges(changeLogsList);
            this.SetSearchText();
            base.Save();
            if (changeLogsList.Count > 0)
                DataLog.ProcessLog(changeLogsList);

            DateTime dbEnd = DateTime.UtcNow;
            // The row count is 1 because only this row is saved here; the copies record no timing
            // when they save.
            LogDatabasePerformance(dbStart, dbEnd, QueryTypes.Save, 1, Query.es.LastQuery);

            foreach (VehicleFileLinks other in otherEntityList)
            {
                // Copies of a new row take the key the database just assigned to this one; copies
                // of a modified row already carry it. For example, if this insert got key 42,
                // every group copy is saved with IdVehicleFileLinks 42.
                if (isNewRow)
                {
                    other.IdVehicleFileLinks = this.IdVehicleFileLinks;
                    other.Meta.Columns.FindByColumnName("IdVehicleFileLinks").IsAutoIncrement = false;
                }
                // Each copy re-enters this method, and its false flag sends it straight to
                // base.Save. A copy marked Added is inserted, and a loaded copy with overwritten
                // columns is updated.
                other.Save();
            }
        }
        
        //## New Sheet/User Code
        internal void SetSearchText()
        {
            if (this.RowState != esDataRowState.Modified && this.RowState != esDataRowState.Added)
                return;
        }

        public string GetColumnType(string columnName)
	    {
            // Maps a column name to its CLR type name. The match is case-sensitive, and an unknown
            // name returns an empty string rather than throwing.
            switch(columnName)
            {
                case "IdVehicleFileLinks" :
                    return "System.Int64";
                case "IdVehicle" :
                    return "System.Int64";
                case "IdFileLocation" :
                    return "System.Int64";
                case "VehicleFileLinkTitle" :
                    return "System.String";
                case "VehicleFileLinkNotes" :
                    return "System.String";
                case "VehicleFileLinkCreatedDate" :
                    return "System.DateTime";
                case "VehicleFileLinkCreatedIdUser" :
                    return "System.Int64";
                case "VehicleFileLinkStatus" :
                    return "System.Int32";
                default:
                    return "";
            }
        }

        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            // Only updates are logged; added and deleted rows produce no entries. For each column
            // below, the original value as text is compared with the current value from the str
            // accessor. An entry is added only when both are non-null and differ, so a change to
            // or from null is not recorded.
            if (this.RowState == esDataRowState.Modified)
            {

                object orgValue = null;

                string currentValue = null;
                string dataType = string.Empty;
                string extraInfo = string.Empty;

                orgValue = this.GetOriginalColumnValue("IdVehicle");
                currentValue = this.str.IdVehicle;
                dataType = "System.Int64";
                extraInfo = string.Empty;
                if (orgValue != null && currentValue != null && Convert.ToString(orgValue) != currentValue)
                {
                    string orgValueStr = Convert.ToString(orgValue);

                    bool hiddenDataChange = false;

                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string overrideColumnName = "";
                    string overrideColumnValue = "";
                    string newColumnName = "IdVehicle";

                    this.AddChangeLog(orgValueStr, currentValue, newColumnName, overrideColumnValue, dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, overrideColumnName, changeLogsList, hiddenDataChange);
                }

				orgValue = this.GetOriginalColumnValue("IdFileLocation");
                currentValue = this.str.IdFileLocation;
                dataType = "System.Int64";
                extraInfo = string.Empty;
                if (orgValue != null && currentValue != null && Convert.ToString(orgValue) != currentValue)
                {
                    string orgValueStr = Convert.ToString(orgValue);

                    bool hiddenDataChange = false;

                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string overrideColumnName = "";
                    string overrideColumnValue = "";
                    string newColumnName = "IdFileLocation";

                    this.AddChangeLog(orgValueStr, currentValue, newColumnName, overrideColumnValue, dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, overrideColumnName, changeLogsList, hiddenDataChange);
                }

				orgValue = this.GetOriginalColumnValue("VehicleFileLinkTitle");
                currentValue = this.str.VehicleFileLinkTitle;
                dataType = "System.String";
                extraInfo = string.Empty;
                if (orgValue != null && currentValue != null && Convert.ToString(orgValue) != currentValue)
                {
                    string orgValueStr = Convert.ToString(orgValue);

                    bool hiddenDataChange = false;

                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string overrideColumnName = "";
                    string overrideColumnValue = "";
                    string newColumnName = "VehicleFileLinkTitle";

                    this.AddChangeLog(orgValueStr, currentValue, newColumnName, overrideColumnValue, dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, overrideColumnName, changeLogsList, hiddenDataChange);
                }

				orgValue = this.GetOriginalColumnValue("VehicleFileLinkNotes");
                currentValue = this.str.VehicleFileLinkNotes;
                dataType = "System.String";
                extraInfo = string.Empty;
                if (orgValue != null && currentValue != null && Convert.ToString(orgValue) != currentValue)
                {
                    string orgValueStr = Convert.ToString(orgValue);

                    bool hiddenDataChange = false;

                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string overrideColumnName = "";
                    string overrideColumnValue = "";
                    string newColumnName = "VehicleFileLinkNotes";

                    this.AddChangeLog(orgValueStr, currentValue, newColumnName, overrideColumnValue, dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, overrideColumnName, changeLogsList, hiddenDataChange);
                }

				orgValue = this.GetOriginalColumnValue("VehicleFileLinkCreatedDate");
                currentValue = this.str.VehicleFileLinkCreatedDate;
                dataType = "System.DateTime";
                extraInfo = string.Empty;
                if (orgValue != null && currentValue != null && Convert.ToString(orgValue) != currentValue)
                {
	                string orgValueStr = Convert.ToString(orgValue);

                    // Dates are logged as tick counts on both sides, giving exact values that do
                    // not depend on culture formatting. The string comparison above still decides
                    // whether an entry is made at all.
                    if (orgValue is DateTime)
                    {
                        DateTime orgDateTime = (DateTime)orgValue;
                        orgValueStr = orgDateTime.Ticks.ToString();
                        currentValue = this.VehicleFileLinkCreatedDate.Ticks.ToString();
                    }

                    bool hiddenDataChange = false;

                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string overrideColumnName = "";
                    string overrideColumnValue = "";
                    string newColumnName = "VehicleFileLinkCreatedDate";

                    this.AddChangeLog(orgValueStr, currentValue, newColumnName, overrideColumnValue, dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, overrideColumnName, changeLogsList, hiddenDataChange);
                }

				orgValue = this.GetOriginalColumnValue("VehicleFileLinkCreatedIdUser");
                currentValue = this.str.VehicleFileLinkCreatedIdUser;
                dataType = "System.Int64";
                extraInfo = string.Empty;
                if (orgValue != null && currentValue != null && Convert.ToString(orgValue) != currentValue)
                {
                    string orgValueStr = Convert.ToString(orgValue);

                    bool hiddenDataChange = false;

                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string overrideColumnName = "";
                    string overrideColumnValue = "";
                    string newColumnName = "VehicleFileLinkCreatedIdUser";

                    this.AddChangeLog(orgValueStr, currentValue, newColumnName, overrideColumnValue, dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, overrideColumnName, changeLogsList, hiddenDataChange);
                }

				orgValue = this.GetOriginalColumnValue("VehicleFileLinkStatus");
                currentValue = this.str.VehicleFileLinkStatus;
                dataType = "System.Int32";
                extraInfo = string.Empty;
                if (orgValue != null && currentValue != null && Convert.ToString(orgValue) != currentValue)
                {
                    string orgValueStr = Convert.ToString(orgValue);

                    bool hiddenDataChange = false;

                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string overrideColumnName = "";
                    string overrideColumnValue = "";
                    string newColumnName = "VehicleFileLinkStatus";

                    this.AddChangeLog(orgValueStr, currentValue, newColumnName, overrideColumnValue, dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, overrideColumnName, changeLogsList, hiddenDataChange);
                }
            }
        }

        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            // Builds one change entry for the row's key under the dataset name VehicleFileLinks
            // and appends it to the shared list. Nothing is written until the caller processes
            // that list.
            changeLogsList.Add(new DataChangeLogger()
            {
                Id = this.IdVehicleFileLinks,
                DataSetname = "VehicleFileLinks",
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

        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            // Any exception here is swallowed by the empty catch, so a failed timing record never
            // makes a completed save fail. The work is skipped entirely when performance logging
            // is switched off.
            try
            {
                if (!DataLog.LogDatabasePerformanceLoggerEnabled)
                    return;
                queryStr = queryStr.IfNullOrEmpty(string.Empty);
                DataLog.ProcessLog(new DatabasePerformanceLogger("VehicleFileLinks", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch { }
        }
        //## End New Sheet/User Code
        public static void Delete(long idVehicleFileLinks)
        {
            // Builds a row holding only the key and accepts it so it counts as an existing
            // unchanged row. It is then marked deleted, so Save issues a delete by key without
            // loading the row first. Because the row is in the deleted state, Save makes no copies
            // for other groups.
            VehicleFileLinks entity = new VehicleFileLinks();
            entity.IdVehicleFileLinks = idVehicleFileLinks;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save();
        }
      
        public static void Delete(long idVehicleFileLinks, esSqlAccessType sqlAccessType)
        {
            // Performs the same key-only deletion, but saves through the overload that takes an
            // access type instead of the parameterless Save.
            VehicleFileLinks entity = new VehicleFileLinks();
            entity.IdVehicleFileLinks = idVehicleFileLinks;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }

	}
}
