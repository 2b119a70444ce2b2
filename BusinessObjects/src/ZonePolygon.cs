/*
 * Represents one ZonePolygon row and wraps its save so a change can be copied to other database
 * groups and recorded in change and performance logs. Save chooses a connection for the entity's
 * forced group and queues a copy for each extra group that SessionData reports. It then logs field
 * changes, saves this row and saves each queued copy. Copies have lookForOtherTablesToSave set to
 * false, so their own Save goes straight to the base save. Both Clone methods copy every column
 * except those whose name begins with "id", which leaves key values to the caller.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using DataAccess;

namespace BusinessObjects
{
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType ("ZonePolygon")]
    public class ZonePolygon : esZonePolygon
    {
		/// <summary>
		/// Set to false on queued copies so their Save goes straight to base.Save, skipping the
		/// group copies, change logging and timing; without it each copy would queue copies of its
		/// own.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public ZonePolygon() {}

		/// <summary>
		/// Hides the wrapper node in the debugger so the base entity's column view shows directly.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}

        /// <summary>
        /// Lets the framework create new entities of this concrete type.
        /// </summary>
        public override esEntity CreateInstance()
        {
            return new ZonePolygon();
        }

		/// <summary>
		/// Builds a fresh T with its parameterless constructor and copies each current column whose
		/// lowercased name does not start with "id", so IdZonePolygon, IdZone and IdClient are all
		/// left unset; a T that is not an esEntity fails with InvalidCastException at the first
		/// copied column.
		/// </summary>
		public override T Clone<T>()
		{
			T t_temp = (T)Activator.CreateInstance(typeof(T));
			foreach (string t_Item in this.GetCurrentListOfColumns())
			{
				if (!t_Item.ToLower().StartsWith("id"))
				{
					object t_c = this.GetColumn(t_Item);
					((esEntity)(object)t_temp).SetColumn(t_Item, t_c);
				}
			}
			return t_temp;
		}

		/// <summary>
		/// Uses the same column filter as Clone&lt;T&gt; but writes into an existing entity, so a
		/// row loaded from another group keeps its own key values while taking this row's data.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (string t_Item in this.GetCurrentListOfColumns())
			{
				if (!t_Item.ToLower().StartsWith("id"))
				{
					object t_c = this.GetColumn(t_Item);
					entity.SetColumn(t_Item, t_c);
				}
			}
		}

		public override void Save()
		{
            // The connection is chosen from the forced database group before anything else, so the
            // base save below runs against that group.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ZonePolygon", "Save");

			// Captured before base.Save so the final loop still knows whether this row was
			// inserted, which decides whether the copies must take the newly generated key.
			bool t_isnew = this.RowState == EntitySpaces.Interfaces.esDataRowState.Added;
			List<ZonePolygon> t_items = new List<ZonePolygon>();

			if (this.lookForOtherTablesToSave)
			{
				// Each extra group number gets at most one queued copy; rows in any state other
				// than Modified or Added, such as Deleted, queue nothing.
				foreach (int t_group in SessionData.IfCommonSavetoOtherGroupNumbers("ZonePolygon", forceDatabaseGroup))
				{
					if (this.RowState == esDataRowState.Modified)
					{
						ZonePolygon t_Temp = new ZonePolygon();
						t_Temp.ForceDataBaseGroup(t_group);
						// When the row is missing in a group other than 0, a new Added copy is
						// built with this row's key and auto-increment turned off, so the insert
						// keeps the same IdZonePolygon in that group.
						if (!t_Temp.LoadByPrimaryKey(this.IdZonePolygon) && t_group != 0)
						{
							t_Temp = Clone<ZonePolygon>();
							t_Temp.IdZonePolygon = this.IdZonePolygon;
							t_Temp.Meta.Columns.FindByColumnName("IdZonePolygon").IsAutoIncrement = false;
							t_Temp.ForceDataBaseGroup(t_group);
							t_Temp.RowState = esDataRowState.Added;
						}
						t_Temp.lookForOtherTablesToSave = false;
						// Overwrites the loaded or cloned copy with this row's current non-key
						// columns, so the copy matches this row as it is about to be saved.
						this.Clone(t_Temp);
						t_items.Add(t_Temp);
					}
					else
					{
						if (this.RowState == esDataRowState.Added)
						{
							// A new row has no key yet; the copy receives it after base.Save
							// below.
							ZonePolygon t_Temp = this.Clone<ZonePolygon>();
							t_Temp.ForceDataBaseGroup(t_group);
							t_Temp.lookForOtherTablesToSave = false;
							t_items.Add(t_Temp);
						}
					}
				}
			}
			else
			{
				// Copies take this path: only the row itself is saved, with no change logs or
				// timing.
				base.Save();
				return;
			}

			DateTime l_startTime = DateTime.UtcNow;
			List<LoggingBase> l_changeLogs = new List<LoggingBase>();
			// Runs before base.Save, while the row still reports Modified and holds its original
			// values for comparison.
			LogChanges(l_changeLogs);
			SetSearchText();
			base.Save();

			if (l_changeLogs.Count > 0)
			{
				// Logs are handed on only after the save returns; if base.Save throws, nothing
				// collected here is processed.
				DataLog.ProcessLog(l_changeLogs);
			}

			DateTime l_endTime = DateTime.UtcNow;

			// Times the single-row save and records the last SQL text produced by the query
			// object.
			LogDatabasePerformance(l_startTime, l_endTime, QueryTypes.Save, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);

			foreach (ZonePolygon t_Item in t_items)
			{
				// Example: this new row gets key 42 from the database; each queued copy is given
				// 42 with auto-increment off, so every group stores the row as 42.
				if (t_isnew)
				{
					t_Item.IdZonePolygon = this.IdZonePolygon;
					t_Item.Meta.Columns.FindByColumnName("IdZonePolygon").IsAutoIncrement = false;
				}
				// The copy's flag is false, so this call goes directly to base.Save.
				t_Item.Save();
			}
		}

		/// <summary>
		/// Called before each save, after change logging; it returns at once for rows that are
		/// neither Added nor Modified.
		/// </summary>
		internal void SetSearchText()
		{
			if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
			{
				return;
			}
		}

		/// <summary>
		/// Maps a column name to its CLR type name; the match is case-sensitive and any unknown
		/// name yields an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case "IdZonePolygon": return "System.Int64";
                case "IdZone": return "System.Int64";
                case "IdClient": return "System.Int64";
                case "ZonePolygonPath": return "System.String";
                case "ZonePolygonStatus": return "System.Int32";
                case "ZonePolygonCreatedDate": return "System.DateTime";
                case "ZonePolygonCreatedIdUser": return "System.Int64";
                case "ZonePolygonTopmost": return "System.Decimal";
                case "ZonePolygonBottomMost": return "System.Decimal";
                case "ZonePolygonLeftMost": return "System.Decimal";
                case "ZonePolygonRightMost": return "System.Decimal";
                default: return "";
            }
        }

		#region Logging

		/// <summary>
		/// Acts only on Modified rows and checks each column except IdZonePolygon. An entry is
		/// added only when both the original value and the current string value are non-null and
		/// their string forms differ, so a change from or to null gives no entry. Example: IdZone
		/// loaded as 3 and set to 7 compares "3" with "7" and adds one entry with OldValue "3" and
		/// NewValue "7".
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{

			//  Get the changes between the loaded raw data and the current values

			if (this.RowState == esDataRowState.Modified)
			{
				object obj = null;
				string strValue = null;
				string typ = string.Empty;
				string objectTypeInfo = string.Empty;
				obj = this.GetOriginalColumnValue("IdZone");
				strValue = this.str.IdZone;
				typ = "System.Int64";
				objectTypeInfo = string.Empty;
				if (obj != null && strValue != null && Convert.ToString(obj) != strValue)
				{
					//  Log Data Change
					string originalValue = Convert.ToString(obj);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					string columnName = "IdZone";
					string overrideColumnName = "";
					AddChangeLog(originalValue, strValue, columnName, overrideColumnName, typ, objectTypeInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				obj = this.GetOriginalColumnValue("IdClient");
				strValue = this.str.IdClient;
				typ = "System.Int64";
				objectTypeInfo = string.Empty;
				if (obj != null && strValue != null && Convert.ToString(obj) != strValue)
				{
					//  Log Data Change
					string originalValue = Convert.ToString(obj);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					string columnName = "IdClient";
					string overrideColumnName = "";
					AddChangeLog(originalValue, strValue, columnName, overrideColumnName, typ, objectTypeInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				obj = this.GetOriginalColumnValue("ZonePolygonPath");
				strValue = this.str.ZonePolygonPath;
				typ = "System.String";
				objectTypeInfo = string.Empty;
				if (obj != null && strValue != null && Convert.ToString(obj) != strValue)
				{
					//  Log Data Change
					string originalValue = Convert.ToString(obj);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					string columnName = "ZonePolygonPath";
					string overrideColumnName = "";
					AddChangeLog(originalValue, strValue, columnName, overrideColumnName, typ, objectTypeInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				obj = this.GetOriginalColumnValue("ZonePolygonStatus");
				strValue = this.str.ZonePolygonStatus;
				typ = "System.Int32";
				objectTypeInfo = string.Empty;
				if (obj != null && strValue != null && Convert.ToString(obj) != strValue)
				{
					//  Log Data Change
					string originalValue = Convert.ToString(obj);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					string columnName = "ZonePolygonStatus";
					string overrideColumnName = "";
					AddChangeLog(originalValue, strValue, columnName, overrideColumnName, typ, objectTypeInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				obj = this.GetOriginalColumnValue("ZonePolygonCreatedDate");
				strValue = this.str.ZonePolygonCreatedDate;
				typ = "System.DateTime";
				objectTypeInfo = string.Empty;
				if (obj != null && strValue != null && Convert.ToString(obj) != strValue)
				{
					//  Log Data Change
					string originalValue = Convert.ToString(obj);
					// Dates are compared as strings, but once they differ both sides are recorded
					// as tick counts, so the log does not depend on date formatting or lose
					// sub-second precision.
					if (obj is System.DateTime)
					{
						DateTime lval = (DateTime)obj;
						originalValue = lval.Ticks.ToString();
						strValue = this.ZonePolygonCreatedDate.Ticks.ToString();
					}
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					string columnName = "ZonePolygonCreatedDate";
					string overrideColumnName = "";
					AddChangeLog(originalValue, strValue, columnName, overrideColumnName, typ, objectTypeInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				obj = this.GetOriginalColumnValue("ZonePolygonCreatedIdUser");
				strValue = this.str.ZonePolygonCreatedIdUser;
				typ = "System.Int64";
				objectTypeInfo = string.Empty;
				if (obj != null && strValue != null && Convert.ToString(obj) != strValue)
				{
					//  Log Data Change
					string originalValue = Convert.ToString(obj);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					string columnName = "ZonePolygonCreatedIdUser";
					string overrideColumnName = "";
					AddChangeLog(originalValue, strValue, columnName, overrideColumnName, typ, objectTypeInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				obj = this.GetOriginalColumnValue("ZonePolygonTopmost");
				strValue = this.str.ZonePolygonTopmost;
				typ = "System.Decimal";
				objectTypeInfo = string.Empty;
				if (obj != null && strValue != null && Convert.ToString(obj) != strValue)
				{
					//  Log Data Change
					string originalValue = Convert.ToString(obj);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					string columnName = "ZonePolygonTopmost";
					string overrideColumnName = "";
					AddChangeLog(originalValue, strValue, columnName, overrideColumnName, typ, objectTypeInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				obj = this.GetOriginalColumnValue("ZonePolygonBottomMost");
				strValue = this.str.ZonePolygonBottomMost;
				typ = "System.Decimal";
				objectTypeInfo = string.Empty;
				if (obj != null && strValue != null && Convert.ToString(obj) != strValue)
				{
					//  Log Data Change
					string originalValue = Convert.ToString(obj);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					string columnName = "ZonePolygonBottomMost";
					string overrideColumnName = "";
					AddChangeLog(originalValue, strValue, columnName, overrideColumnName, typ, objectTypeInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				obj = this.GetOriginalColumnValue("ZonePolygonLeftMost");
				strValue = this.str.ZonePolygonLeftMost;
				typ = "System.Decimal";
				objectTypeInfo = string.Empty;
				if (obj != null && strValue != null && Convert.ToString(obj) != strValue)
				{
					//  Log Data Change
					string originalValue = Convert.ToString(obj);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					string columnName = "ZonePolygonLeftMost";
					string overrideColumnName = "";
					AddChangeLog(originalValue, strValue, columnName, overrideColumnName, typ, objectTypeInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				obj = this.GetOriginalColumnValue("ZonePolygonRightMost");
				strValue = this.str.ZonePolygonRightMost;
				typ = "System.Decimal";
				objectTypeInfo = string.Empty;
				if (obj != null && strValue != null && Convert.ToString(obj) != strValue)
				{
					//  Log Data Change
					string originalValue = Convert.ToString(obj);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					string columnName = "ZonePolygonRightMost";
					string overrideColumnName = "";
					AddChangeLog(originalValue, strValue, columnName, overrideColumnName, typ, objectTypeInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
			}
		}

		/// <summary>
		/// Wraps one column change in a DataChangeLogger keyed by this row's IdZonePolygon under
		/// the dataset name "ZonePolygon"; overrideColumnName becomes the display name and
		/// extraInfo fills DataTypeExtraInfo.
		/// </summary>
		private void AddChangeLog
			(
				string orginalValue,
				string currentValue,
				string columnName,
				string overrideColumnName,
				string dataType,
				string dataTypeExtraInfo,
				string enumName,
				string lookupRefFormula,
				string lookupForeignKeyFormula,
				string extraInfo,
				List<LoggingBase> changeLogsList,
				bool hiddenDataChange
			)
		{

			changeLogsList.Add
				(
					new DataChangeLogger()
						{
							Id = this.IdZonePolygon,
							DataSetname = "ZonePolygon",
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
		/// Static so the collection can reuse it. Returns at once when performance logging is off,
		/// and any exception inside is swallowed so a logging failure cannot break the save that
		/// called it.
		/// </summary>
		internal static void LogDatabasePerformance(System.DateTime startQuery, System.DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				// Check to see if the logger is enabled.
				if (DataLog.LogDatabasePerformanceLoggerEnabled == false)
				{
					return;
				}

				queryStr = queryStr.IfNullOrEmpty(string.Empty);
				DataLog.ProcessLog(new DatabasePerformanceLogger("ZonePolygon", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{
			}
		}

		#endregion


		/// <summary>
		/// Deletes by key without reading the row: AcceptChanges makes the key-only entity look
		/// like an unchanged existing row so MarkAsDeleted can flag it, and Save then issues the
		/// delete. In the Save above a Deleted row queues no copies and writes no change log, since
		/// those steps act only on Added or Modified rows.
		/// </summary>
		public static void Delete(long idZonePolygon)
		{
			ZonePolygon e = new ZonePolygon();
			e.IdZonePolygon = idZonePolygon;
			e.AcceptChanges();
			e.MarkAsDeleted();
			e.Save();
		}

        /// <summary>
        /// The same key-only delete, but through the Save overload that takes an access type; this
        /// class overrides only the parameterless Save.
        /// </summary>
        public static void Delete(long idZonePolygon, esSqlAccessType sqlAccessType)
        {
            ZonePolygon e = new ZonePolygon();
            e.IdZonePolygon = idZonePolygon;
            e.AcceptChanges();
            e.MarkAsDeleted();
            e.Save(sqlAccessType);
        }
    }
}
