/*
 * Wraps one EquipmentConsignment row as an EntitySpaces entity whose Save mirrors it into each
 * other database group that SessionData says shares the table. Save builds the copies before
 * saving this row, records field changes and query timing, saves this row, and then saves each
 * copy with lookForOtherTablesToSave off so copies spread no further. Copying skips only the
 * primary key, so the foreign keys travel with each copy. LogChanges feeds a DataChangeLogger for
 * six of the columns, with display names, an enum name for the status and a lookup formula. Delete
 * removes a row by key in its own group only.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Diagnostics;

using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("EquipmentConsignment")]
	public class EquipmentConsignment : esEquipmentConsignment
	{
		/// <summary>
		/// Cleared on copies built for other groups, so their Save becomes a plain base save with
		/// no further group lookup or logging. It is true on each new instance.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		public EquipmentConsignment()
		{
		}
		/// <summary>
		/// Hidden as a root in the debugger so its entries show directly under the entity; the
		/// value is the base's.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}
		

		
		/// <summary>
		/// Returns this subclass, so entities created through the base factory keep this Save and
		/// Delete behaviour.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new EquipmentConsignment();
		}

		
		/// <summary>
		/// Skips only the primary key IdEquipmentConsignment; the foreign keys IdEquipmentType and
		/// IdClient and every other column are copied.
		/// </summary>
		public override T Clone<T>()
		{
			T obj = Activator.CreateInstance<T>();
			var columns = base.GetCurrentListOfColumns();

			foreach (string s in columns)
			{
				if (!s.Equals("IdEquipmentConsignment", StringComparison.OrdinalIgnoreCase)) // don't change the primary key
				{
					object value = this.GetColumn(s);
					obj.SetColumn(s, value);
				}
			}
			return obj;
		}
		
		/// <summary>
		/// Overwrites every column but the primary key of an existing entity with this one's values;
		/// the target keeps its own primary key and row state.
		/// </summary>
		public void Clone(esEntity entity)
		{

			var columns = base.GetCurrentListOfColumns();

			foreach (string s in columns)
			{
				if (!s.Equals("IdEquipmentConsignment", StringComparison.OrdinalIgnoreCase)) // don't change the primary key
				{
					object value = this.GetColumn(s);
					entity.SetColumn(s, value);
				}
			}
		}

		/// <summary>
		/// Copies are built before base.Save, and a new row's key is only read from this entity
		/// after it. The three stages below therefore have to stay in this order.
		/// </summary>
		public override void Save()
        {
            // The connection is picked by the entity's forced group. Each copy passes through this
            // line too, so its save goes to its own group.
            base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "EquipmentConsignment", "Save");

            //new record
            bool isWorthSaving = this.RowState == esDataRowState.Added;
            
            List<LoggingBase> changeLogsList;

            // Filled only while this entity may look for other groups; the copies are saved last.
            List<EquipmentConsignment> otherGroupsToSave = new List<EquipmentConsignment>();

            // Copies arrive here with the flag false and take the else branch.
            if (this.lookForOtherTablesToSave)
            {
                //get the list of tables that needs saving
                foreach (var item in SessionData.IfCommonSavetoOtherGroupNumbers("EquipmentConsignment", forceDatabaseGroup))
                {
                    if (this.RowState == esDataRowState.Modified)
                    {
                        // A fresh entity in the target group is used to look the row up by the
                        // same key; if the row is found, it becomes the update target.
                        EquipmentConsignment otherGroupToSave = new EquipmentConsignment();
                        otherGroupToSave.ForceDataBaseGroup(item);

                        // When the row is missing in that group and the group number is not 0, a
                        // copy is inserted under the same key with auto-increment turned off. For
                        // group 0 nothing is queued.
                        if (!otherGroupToSave.LoadByPrimaryKey(this.IdEquipmentConsignment))
                        {
                            if (item == 0) continue;
                            otherGroupToSave = this.Clone<EquipmentConsignment>();
                            otherGroupToSave.IdEquipmentConsignment = this.IdEquipmentConsignment;
                            otherGroupToSave.Meta.Columns.FindByColumnName("IdEquipmentConsignment").IsAutoIncrement = false;
                            otherGroupToSave.ForceDataBaseGroup(item);
                            otherGroupToSave.RowState = esDataRowState.Added;
                        }

                        //stop looking for more tables
                        otherGroupToSave.lookForOtherTablesToSave = false;

                        // The current values, foreign keys included, are copied after the key
                        // handling; the primary key keeps whatever the copy already has.
                        this.Clone(otherGroupToSave);

                        otherGroupsToSave.Add(otherGroupToSave);
                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // For an added row, the copy gets every column except the key, which is
                        // set after this row's own insert below.
                        EquipmentConsignment otherGroupToSave = this.Clone<EquipmentConsignment>();
                        otherGroupToSave.ForceDataBaseGroup(item);

                        //stop looking for more tables
                        otherGroupToSave.lookForOtherTablesToSave = false;

                        otherGroupsToSave.Add(otherGroupToSave);
                    }
                }
            }
            else
            {
                // This plain save is used by group copies and has no change log, no timing and no
                // group lookup.
                base.Save();
                return;
            }

            
            // The timing spans change logging, the save itself and the processing of change logs.
            DateTime start = DateTime.UtcNow;
            
            // LogChanges reads original values, so it has to run before base.Save.
            changeLogsList = new List<LoggingBase>();

            //set the changes in table
            this.LogChanges(changeLogsList);
            
            //set search text collumn
            this.SetSearchText();

            base.Save();

            // Only Modified rows add entries, so a new row sends nothing to DataLog here.
            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }

            DateTime end = DateTime.UtcNow;
            // Reports a single row and the last query text run by this entity's Query.
            LogDatabasePerformance(start, end, QueryTypes.Save, 1, this.Query.es.LastQuery);

            foreach (var item in otherGroupsToSave)
            {
                // Example: this row is inserted and given IdEquipmentConsignment 250. Each copy
                // then gets 250 with auto-increment disabled, so it is inserted in its group under
                // the same key. For modified rows the copies already carry the key.
                if (isWorthSaving)
                {
                    item.IdEquipmentConsignment = this.IdEquipmentConsignment;
                    item.Meta.Columns.FindByColumnName("IdEquipmentConsignment").IsAutoIncrement = false;
                }

                // With the copy's flag false, this is the plain base save in the copy's group.
                // Saves run in sequence, so an exception here leaves this row and any earlier
                // copies already saved.
                item.Save();
            }
        }

		internal void SetSearchText()
		{
			if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
				return;
			
			string searchText = string.Empty;
	
			return;
		}


        /// <summary>
        /// Exact, case-sensitive lookup from twelve column names to CLR type names; any other name
        /// returns an empty string. For example, "IdClient" gives "System.Int64" and "idclient"
        /// gives "".
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case "IdEquipmentConsignment": return "System.Int64";
                case "IdEquipmentType": return "System.Int64";
                case "EquipmentConsignmentStatus": return "System.Int32";
                case "EquipmentConsignmentExportCheckType": return "System.Int32";
                case "EquipmentCreatedDate": return "System.DateTime";
                case "EquipmentModifiedByIdUser": return "System.Int64";
                case "EquipmentIdConsignment": return "System.Int64";
                case "EquipmentIdConsignmentItem": return "System.Int64";
                case "EquipmentConsignmentCount": return "System.Int32";
                case "EquipmentConsignmentReferences": return "System.String";
                case "EquipmentConsignmentSetDirectViaUser": return "System.Boolean";
                case "IdClient": return "System.Int64";
                default: return "";
            }
        }
		
		
		/// <summary>
		/// Only Modified rows are compared, and only six columns: status, created date, count,
		/// references, the set-directly flag and IdClient. Changes to the key, IdEquipmentType, the
		/// export check type, the modifying user and the two consignment ids are not logged.
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
            //new data, only log the changes
            if (this.RowState == esDataRowState.Modified)
            {
                object original = null;
                string current = null;
                string type = string.Empty;
                string typeExtraInformation = string.Empty;

                original = this.GetOriginalColumnValue( EquipmentConsignmentMetadata.ColumnNames.EquipmentConsignmentStatus);
                current = this.str.EquipmentConsignmentStatus;
                type = "System.Int32";
                typeExtraInformation = string.Empty;
                // Both sides must be non-null and differ as text. Example: a status changed from 1
                // to 3 adds an entry with old "1", new "3", enum name EquipmentConsignmentStatus
                // and display name Status.
                if (original != null && current != null && Convert.ToString(original) != current)
                {
                    string origin = Convert.ToString(original);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    enumName = "EquipmentConsignmentStatus";
                    string lookupRef = "";
                    // The same lookup formula string goes with each logged column's entry and is
                    // passed on unchanged as LookupRefFormula.
                    lookupRef = "IdEquipmentType>EquipmentType.EquipmentName|EquipmentIdConsignmentItem>ConsignmentItem.ConsignmentScanCode";
                    string lookupFk = "";
                    string extraInfo = "";
                    string columnName = BusinessObjects.EquipmentConsignmentMetadata.ColumnNames.EquipmentConsignmentStatus;
                    string overrideColName = "";
                    overrideColName = "Status";
                    AddChangeLog(origin, current, columnName , overrideColName, type, typeExtraInformation, enumName, lookupRef, lookupFk, extraInfo, changeLogsList, hiddenDataChange);
                }
                original = this.GetOriginalColumnValue( EquipmentConsignmentMetadata.ColumnNames.EquipmentCreatedDate);
                current = this.str.EquipmentCreatedDate;
                type = "System.DateTime";
                typeExtraInformation = string.Empty;
                if (original != null && current != null && Convert.ToString(original) != current)
                {
                    string origin = Convert.ToString(original);
                    // A DateTime original turns both sides into tick counts, so the entry stores
                    // numbers rather than formatted dates.
                    if (original is DateTime)
                    {
                        DateTime temp = (DateTime)original;
                        origin = temp.Ticks.ToString();
                        current = this.EquipmentCreatedDate.Ticks.ToString();
                    }
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRef = "";
                    lookupRef = "IdEquipmentType>EquipmentType.EquipmentName|EquipmentIdConsignmentItem>ConsignmentItem.ConsignmentScanCode";
                    string lookupFk = "";
                    string extraInfo = "";
                    string columnName = BusinessObjects.EquipmentConsignmentMetadata.ColumnNames.EquipmentCreatedDate;
                    string overrideColName = "";
                    overrideColName = "Created";
                    AddChangeLog(origin, current, columnName , overrideColName, type, typeExtraInformation, enumName, lookupRef, lookupFk, extraInfo, changeLogsList, hiddenDataChange);
                }
                original = this.GetOriginalColumnValue( EquipmentConsignmentMetadata.ColumnNames.EquipmentConsignmentCount);
                current = this.str.EquipmentConsignmentCount;
                type = "System.Int32";
                typeExtraInformation = string.Empty;
                if (original != null && current != null && Convert.ToString(original) != current)
                {
                    string origin = Convert.ToString(original);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRef = "";
                    lookupRef = "IdEquipmentType>EquipmentType.EquipmentName|EquipmentIdConsignmentItem>ConsignmentItem.ConsignmentScanCode";
                    string lookupFk = "";
                    string extraInfo = "";
                    string columnName = BusinessObjects.EquipmentConsignmentMetadata.ColumnNames.EquipmentConsignmentCount;
                    string overrideColName = "";
                    overrideColName = "Count";
                    AddChangeLog(origin, current, columnName , overrideColName, type, typeExtraInformation, enumName, lookupRef, lookupFk, extraInfo, changeLogsList, hiddenDataChange);
                }
                original = this.GetOriginalColumnValue( EquipmentConsignmentMetadata.ColumnNames.EquipmentConsignmentReferences);
                current = this.str.EquipmentConsignmentReferences;
                type = "System.String";
                typeExtraInformation = string.Empty;
                if (original != null && current != null && Convert.ToString(original) != current)
                {
                    string origin = Convert.ToString(original);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRef = "";
                    lookupRef = "IdEquipmentType>EquipmentType.EquipmentName|EquipmentIdConsignmentItem>ConsignmentItem.ConsignmentScanCode";
                    string lookupFk = "";
                    string extraInfo = "";
                    string columnName = BusinessObjects.EquipmentConsignmentMetadata.ColumnNames.EquipmentConsignmentReferences;
                    string overrideColName = "";
                    overrideColName = "References";
                    AddChangeLog(origin, current, columnName , overrideColName, type, typeExtraInformation, enumName, lookupRef, lookupFk, extraInfo, changeLogsList, hiddenDataChange);
                }
                original = this.GetOriginalColumnValue( EquipmentConsignmentMetadata.ColumnNames.EquipmentConsignmentSetDirectViaUser);
                current = this.str.EquipmentConsignmentSetDirectViaUser;
                type = "System.Boolean";
                typeExtraInformation = string.Empty;
                if (original != null && current != null && Convert.ToString(original) != current)
                {
                    string origin = Convert.ToString(original);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRef = "";
                    lookupRef = "IdEquipmentType>EquipmentType.EquipmentName|EquipmentIdConsignmentItem>ConsignmentItem.ConsignmentScanCode";
                    string lookupFk = "";
                    string extraInfo = "";
                    string columnName = BusinessObjects.EquipmentConsignmentMetadata.ColumnNames.EquipmentConsignmentSetDirectViaUser;
                    string overrideColName = "";
                    overrideColName = "ValueSetByUser";
                    AddChangeLog(origin, current, columnName , overrideColName, type, typeExtraInformation, enumName, lookupRef, lookupFk, extraInfo, changeLogsList, hiddenDataChange);
                }
                original = this.GetOriginalColumnValue( EquipmentConsignmentMetadata.ColumnNames.IdClient);
                current = this.str.IdClient;
                type = "System.Int64";
                typeExtraInformation = string.Empty;
                if (original != null && current != null && Convert.ToString(original) != current)
                {
                    string origin = Convert.ToString(original);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRef = "";
                    lookupRef = "IdEquipmentType>EquipmentType.EquipmentName|EquipmentIdConsignmentItem>ConsignmentItem.ConsignmentScanCode";
                    string lookupFk = "";
                    string extraInfo = "";
                    string columnName = BusinessObjects.EquipmentConsignmentMetadata.ColumnNames.IdClient;
                    // IdClient keeps an empty display name, unlike the other five logged columns.
                    string overrideColName = "";
                    AddChangeLog(origin, current, columnName , overrideColName, type, typeExtraInformation, enumName, lookupRef, lookupFk, extraInfo, changeLogsList, hiddenDataChange);
                }
            }
		}

        /// <summary>
        /// Each entry is keyed by this row's IdEquipmentConsignment under the data set name
        /// "EquipmentConsignment". It is called once per changed column, so one save can add up to
        /// six entries.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add( new DataChangeLogger()
            {
                Id = this.IdEquipmentConsignment,
                DataSetname = "EquipmentConsignment",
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

		/// <summary>
		/// Static so the collection can report its batch save under the same name. It returns early
		/// when performance logging is disabled and swallows any exception, so timing never fails a
		/// save.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (!DataLog.LogDatabasePerformanceLoggerEnabled)
                    return;

                queryStr = queryStr.IfNullOrEmpty(string.Empty);

                DataLog.ProcessLog( new DatabasePerformanceLogger("EquipmentConsignment", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            {
            }
        }
		
		
		/// <summary>
		/// The key-only entity is accepted as an existing row and then marked deleted, so Save runs
		/// a delete. A deleted row queues no group copies, so only this entity's own group is
		/// touched.
		/// </summary>
		public static void Delete(Int64 idEquipmentConsignment)
		{
			EquipmentConsignment entity = new EquipmentConsignment() { IdEquipmentConsignment = idEquipmentConsignment };
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}
		
		/// <summary>
		/// Performs the same delete through the Save overload that takes an access type, a
		/// different method from the parameterless Save override above.
		/// </summary>
		public static void Delete(Int64 idEquipmentConsignment, esSqlAccessType sqlAccessType)
		{
			EquipmentConsignment entity = new EquipmentConsignment() { IdEquipmentConsignment = idEquipmentConsignment };
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}


	}
	

}
