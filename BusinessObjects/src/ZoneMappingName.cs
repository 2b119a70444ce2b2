/*
 * Extends the ZoneMappingName entity so that each insert or update is also written to the other
 * database groups that SessionData lists for the table. Save writes this row first, then logs its
 * column changes and timing through DataLog, then saves the peer copies. Peer copies have
 * lookForOtherTablesToSave set to false, so they take the plain base save and do not spread any
 * further. The Clone methods supply each peer's non-key values, LogChanges and AddChangeLog build
 * the change entries, and the static Delete methods remove a row by its key alone.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Collections.Generic;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("ZoneMappingName")]
	public class ZoneMappingName : esZoneMappingName
	{
		#region Internal Usage
		// This flag can be used inside the entity override class to see if this row is the main 
		// row being saved or if its a peer table from a different dbGroup being automagically saved.
		internal bool lookForOtherTablesToSave = true;
		#endregion

		public ZoneMappingName()
		{

		}

#region CustomCode
#endregion

		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug { get { return base.Debug; } }

		public override esEntity CreateInstance()
		{
			return new ZoneMappingName();
		}

		/// <summary>
		/// Creates a new T and copies each current column whose lower-cased name does not start
		/// with "id". So the key IdZoneMappingName and the foreign keys IdZone and
		/// IdZoneMapingGroup stay unset; for example ZoneMappingStatus is copied but IdZone is not.
		/// Callers assign those keys afterwards, as Save does.
		/// </summary>
		public override T Clone<T>()
		{
			T obj = System.Activator.CreateInstance<T>();
			foreach (string colName in base.GetCurrentListOfColumns())
			{
				if (!colName.ToLower().StartsWith("id"))
				{
					object value = GetColumn(colName);
					obj.SetColumn(colName, value);
				}
			}

			return obj;
		}

		/// <summary>
		/// Uses the same column filter as Clone&lt;T&gt; but writes into an existing entity, so a
		/// peer row loaded from another group keeps its own id columns and takes this row's other
		/// values.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (string colName in base.GetCurrentListOfColumns())
			{
				if (!colName.ToLower().StartsWith("id"))
				{
					object value = GetColumn(colName);
					entity.SetColumn(colName, value);
				}
			}
		}

		/// <summary>
		/// Order matters here: the connection is chosen, peers are prepared from the row state
		/// before saving, this row is logged and saved, and only then are the peers saved, because
		/// an inserted peer needs the key the database assigned to this row.
		/// </summary>
		public override void Save()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ZoneMappingName", "Save");
			// Captured before base.Save, since the peer loop afterwards must still know whether
			// this row was an insert.
			bool wasJustInsertedInsideTryCatch = false;

			System.Collections.Generic.List<ZoneMappingName> peerDatabaseGroupList = new System.Collections.Generic.List<ZoneMappingName>();
			if (this.lookForOtherTablesToSave)
			{
				// Gives the numbers of other groups that also hold this table. With an empty list
				// no peers are built, but this row is still saved with change and performance
				// logging.
				List<int> otherDatabaseGroupToCheckList = SessionData.IfCommonSavetoOtherGroupNumbers("ZoneMappingName", this.forceDatabaseGroup);
				wasJustInsertedInsideTryCatch = this.RowState == esDataRowState.Added;
				foreach (int otherDbNum in otherDatabaseGroupToCheckList)
				{
					// For an update, the peer row is loaded by key. If it is missing from a
					// nonzero group, it is re-created as an insert that uses this row's key; group
					// 0 is skipped.
					if (this.RowState == esDataRowState.Modified)
					{
						ZoneMappingName temp = new ZoneMappingName();
						temp.ForceDataBaseGroup(otherDbNum);

						if (!temp.LoadByPrimaryKey(this.IdZoneMappingName))
						{
							if (otherDbNum == 0) continue;
							temp = this.Clone<ZoneMappingName>();
							// The clone lacks the key, so the key is copied in and auto-increment
							// is switched off for that column, making the insert write this value
							// instead of letting the peer database pick one.
							temp.IdZoneMappingName = this.IdZoneMappingName;
							temp.Meta.Columns.FindByColumnName("IdZoneMappingName").IsAutoIncrement = false;
							temp.ForceDataBaseGroup(otherDbNum);
							temp.RowState = esDataRowState.Added;
						}

						// Copying after the load puts this row's current non-key values and
						// foreign keys over whatever the peer held.
						temp.lookForOtherTablesToSave = false;
						this.Clone(temp);
						temp.IdZone = this.IdZone;
						temp.IdZoneMapingGroup = this.IdZoneMapingGroup;
						peerDatabaseGroupList.Add(temp);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// For an insert the key is not known yet; it is filled in after base.Save
						// below. Rows in any other state, such as deleted, get no peers.
						ZoneMappingName temp = this.Clone<ZoneMappingName>();
						temp.IdZone = this.IdZone;
						temp.IdZoneMapingGroup = this.IdZoneMapingGroup;
						temp.ForceDataBaseGroup(otherDbNum);
						temp.lookForOtherTablesToSave = false;

						peerDatabaseGroupList.Add(temp);
					}
				}
			}
			else
			{
				// Peer copies, and any row with the flag cleared, take the plain framework save
				// with no logging and no further replication.
				base.Save();

				return;
			}

			DateTime startQuery = DateTime.UtcNow;
			List<LoggingBase> changeLogsList = new System.Collections.Generic.List<LoggingBase>();

			// Runs before base.Save so it still sees the Modified state and the original column
			// values it compares against.
			LogChanges(changeLogsList);
			SetSearchText();

			base.Save();

            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }

			DateTime endQuery = DateTime.UtcNow;
			// Records one row and the last SQL text run by this entity's query.
			LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);

			foreach (ZoneMappingName temp in peerDatabaseGroupList)
			{
				if (wasJustInsertedInsideTryCatch)
				{
					// After an insert, base.Save has set this row's new key; each peer copy gets
					// that same value and inserts it explicitly.
					temp.IdZoneMappingName = this.IdZoneMappingName;
					temp.Meta.Columns.FindByColumnName("IdZoneMappingName").IsAutoIncrement = false;
				}

				// Each peer has lookForOtherTablesToSave false, so this call only saves it and
				// never loops back into replication.
				temp.Save();
			}
		}

		#region SearchText

		/// <summary>
		/// Only added or modified rows get past the state check.
		/// </summary>
		internal void SetSearchText()
		{
			if (RowState != esDataRowState.Added
						&& RowState != esDataRowState.Modified
						)
				return;
		}

		#endregion

    #region Column Type Lookup Logic
    /// <summary>
    /// Maps a column name to the CLR type name of its value, matching case exactly; any other name,
    /// including a differently cased one, gives an empty string.
    /// </summary>
    public string GetColumnType(string columnName)
    {
        switch(columnName)
        {
    		case "IdZoneMappingName": return "System.Int64";
    		case "IdZoneMapingGroup": return "System.Int64";
    		case "ZoneMappingName": return "System.String";
    		case "ZoneMappingStatus": return "System.Int32";
    		case "IdZone": return "System.Int64";
            default: return "";
        }
    }
    #endregion  

		#region Logging
		/// <summary>
		/// Works only on Modified rows. Each non-key column's original value, converted to a
		/// string, is compared with its current string form, and a change entry is added when they
		/// differ. A column that is null on either side is skipped, so setting a value to or from
		/// null is not logged. For example, ZoneMappingStatus going from 1 to 3 adds one entry with
		/// old "1" and new "3".
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
            if (this.RowState == esDataRowState.Modified)
            {
                object value = null;
                string newValue = null;

				string dataType = String.Empty;
				string dataTypeExtraInfo = String.Empty;

                value = this.GetOriginalColumnValue(ZoneMappingNameMetadata.ColumnNames.IdZoneMapingGroup);
                newValue = this.str.IdZoneMapingGroup;
				dataType = "System.Int64";
				dataTypeExtraInfo = String.Empty;
			
				if (value != null && newValue != null)
				{
					if (System.Convert.ToString(value) != newValue)
					{
						AddChangeLog(System.Convert.ToString(value), newValue, ZoneMappingNameMetadata.ColumnNames.IdZoneMapingGroup, String.Empty, dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
					}
				}

                value = this.GetOriginalColumnValue(ZoneMappingNameMetadata.ColumnNames.ZoneMappingName);
                newValue = this.str.ZoneMappingName;
				dataType = "System.String";
				dataTypeExtraInfo = String.Empty;
			
				if (value != null && newValue != null)
				{
					if (System.Convert.ToString(value) != newValue)
					{
						AddChangeLog(System.Convert.ToString(value), newValue, ZoneMappingNameMetadata.ColumnNames.ZoneMappingName, String.Empty, dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
					}
				}

                value = this.GetOriginalColumnValue(ZoneMappingNameMetadata.ColumnNames.ZoneMappingStatus);
                newValue = this.str.ZoneMappingStatus;
				dataType = "System.Int32";
				dataTypeExtraInfo = String.Empty;
			
				if (value != null && newValue != null)
				{
					if (System.Convert.ToString(value) != newValue)
					{
						AddChangeLog(System.Convert.ToString(value), newValue, ZoneMappingNameMetadata.ColumnNames.ZoneMappingStatus, String.Empty, dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
					}
				}

                value = this.GetOriginalColumnValue(ZoneMappingNameMetadata.ColumnNames.IdZone);
                newValue = this.str.IdZone;
				dataType = "System.Int64";
				dataTypeExtraInfo = String.Empty;
			
				if (value != null && newValue != null)
				{
					if (System.Convert.ToString(value) != newValue)
					{
						AddChangeLog(System.Convert.ToString(value), newValue, ZoneMappingNameMetadata.ColumnNames.IdZone, String.Empty, dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
					}
				}

            }
		}

        /// <summary>
        /// Builds one DataChangeLogger tied to this row's key and the table name, and appends it to
        /// the shared list that Save hands to DataLog after the write.
        /// </summary>
        void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, 
							string dataType, string dataTypeExtraInfo, string enumName, 
							string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, 
							bool hiddenDataChange)
        {
            changeLogsList.Add(new DataChangeLogger()
            {
                Id = this.IdZoneMappingName,
                DataSetname = "ZoneMappingName",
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

		#endregion

		#region DatabasePerformance
		/// <summary>
		/// Shared with the collection's Save. Returns at once when performance logging is off, and
		/// any exception while logging is swallowed so that timing never makes a save fail.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{

			try
			{
                if (!DataLog.LogDatabasePerformanceLoggerEnabled) return;

                queryStr = queryStr.IfNullOrEmpty(string.Empty);
                DataLog.ProcessLog(new DatabasePerformanceLogger("ZoneMappingName", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{
				// swallow it, since at this time we don't care if it did not log.
			}
		}
		#endregion

		#region StaticDelete
		/// <summary>
		/// Deletes by key without reading the row first. The entity holds only the key,
		/// AcceptChanges makes it look unchanged, and MarkAsDeleted then flags it so that Save
		/// issues the delete. Because the row is neither added nor modified, it gets no peer copies
		/// and no change entries.
		/// </summary>
		public static void Delete(long idZoneMappingName)
		{
			ZoneMappingName entity = new ZoneMappingName
			{
				IdZoneMappingName = idZoneMappingName,
			};

			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// Same as the one-argument form, but calls the Save overload that takes an access type.
		/// </summary>
		public static void Delete(long idZoneMappingName, esSqlAccessType sqlAccessType)
		{
			ZoneMappingName entity = new ZoneMappingName
			{
				IdZoneMappingName = idZoneMappingName,
			};

			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
		#endregion

		#region Custom Bulk Copy
		
		#endregion
	}
}
