/*
 * Extends the generated ZoneMappingGroup entity so that inserts, updates and deletes are also
 * copied into other database groups, with an audit entry per changed column and a timing entry.
 * Save first builds the copies, called mirrors here. For this row it then runs LogChanges and
 * SetSearchText, base.Save, the audit send and the timing entry, and only then saves each mirror.
 * Mirrors have lookForOtherTablesToSave set to false, so their Save is a plain base.Save. The
 * one-argument Delete builds a key-only row and deletes it through Save, which also reaches the
 * other groups.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'ZoneMappingGroup' table
	/// </summary>

	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("ZoneMappingGroup")]
	public class ZoneMappingGroup : esZoneMappingGroup
	{
		/// <summary>
		/// True on rows the caller saves. Save sets it to false on every mirror, added copy and
		/// removal it builds, so their Save skips audit, timing and further mirroring.
		/// </summary>
		internal Boolean lookForOtherTablesToSave = true;

		public ZoneMappingGroup()
		{
		}

	#region "Custom Properties/Methods/Events"

		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}

		public override esEntity CreateInstance()
		{
			return new ZoneMappingGroup();
		}

		/// <summary>
		/// Copies every column except the key IdZoneMappingGroup, so IdClient is carried over
		/// too.
		/// </summary>
		public override T Clone<T>()
		{
			// Only values move; the new T keeps its own fresh row state, and Save sets the key and
			// row state afterwards where it needs them.
			T entity = new T();
			foreach (string columnName in base.GetCurrentListOfColumns())
			{
				if (columnName != ZoneMappingGroupMetadata.ColumnNames.IdZoneMappingGroup)
				{
					object data = GetColumn(columnName);
					entity.SetColumn(columnName, data);
				}
			}
			return entity;
		}

		/// <summary>
		/// Copies every column but the key onto an existing entity, leaving its key and row state
		/// as they are.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (string columnName in base.GetCurrentListOfColumns())
			{
				if (columnName != ZoneMappingGroupMetadata.ColumnNames.IdZoneMappingGroup)
				{
					object data = GetColumn(columnName);
					entity.SetColumn(columnName, data);
				}
			}
		}

		/// <summary>	
		/// Saves the active record for this class or will perform deletion by calling MarkAsDeleted() method if the record has been deleted by user,
		/// Overrides the base class.
		/// Also does Audit Logging and Handles saves to possible multiple databases as instructed by the user.
		/// </summary>
		/// <returns>Returns nothing.</returns>
		public override void Save()
		{
			// Chooses this table's connection for the forced group before any mirror is built or
			// base.Save runs.
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ZoneMappingGroup", "Save");

			// Taken before base.Save can change RowState. Only a row that was Added has its key
			// pushed onto the mirrors later.
			bool saveToMultiRow = (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added) ? true : false;

			List<ZoneMappingGroup> savesToOtherRows = new List<ZoneMappingGroup>();
			// Try to get other rows?
			if (lookForOtherTablesToSave)
			{
				// Only Modified, Added and Deleted rows get copies. A deleted row is removed from
				// each other group that holds it too.
				foreach (int intoThisGroup in DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ZoneMappingGroup", forceDatabaseGroup))
				{
					if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
					{
						ZoneMappingGroup getEntity = new ZoneMappingGroup();
						getEntity.ForceDataBaseGroup(intoThisGroup);
						// A rebuilt Added copy is made only when the load fails and the group is
						// not 0. If group 0 lacks the row, getEntity stays the unloaded entity and
						// is still filled and queued below.
						if (!getEntity.LoadByPrimaryKey(this.IdZoneMappingGroup) && intoThisGroup != 0)
						{
							// Clone<T> leaves out the key, so it is set here and auto increment is
							// cleared, letting the insert in that group keep this row's key.
							getEntity = this.Clone<ZoneMappingGroup>();
							getEntity.IdZoneMappingGroup = this.IdZoneMappingGroup;
							getEntity.Meta.Columns.FindByColumnName("IdZoneMappingGroup").IsAutoIncrement = false;
							getEntity.ForceDataBaseGroup(intoThisGroup);
							getEntity.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
						}
						getEntity.lookForOtherTablesToSave = false;
						// Writes this row's non-key values, IdClient included, onto the mirror,
						// whether it was loaded or rebuilt.
						this.Clone(getEntity);
						savesToOtherRows.Add(getEntity);
					}
					else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
					{
						// The copy has no key yet; the loop after base.Save gives it this row's
						// key.
						ZoneMappingGroup copy = this.Clone<ZoneMappingGroup>();
						copy.ForceDataBaseGroup(intoThisGroup);
						copy.lookForOtherTablesToSave = false;
						savesToOtherRows.Add(copy);
					}
					else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Deleted)
					{
						// The same key is removed from each other group where it exists.
						ZoneMappingGroup removeEntity = new ZoneMappingGroup();
						removeEntity.ForceDataBaseGroup(intoThisGroup);
						// A group that does not hold the key gets no entry. A group that does gets
						// a loaded row marked deleted that will not mirror again.
						if (removeEntity.LoadByPrimaryKey(this.IdZoneMappingGroup))
						{
							removeEntity.MarkAsDeleted();
							removeEntity.lookForOtherTablesToSave = false;
							savesToOtherRows.Add(removeEntity);
						}
					}
				}
			}
			else
			{
				// A mirror stops here with a plain save and no audit, search text or timing.
				base.Save();
				return;
			}

			// Timing spans audit collection, base.Save and the audit send, but not the mirror
			// saves.
			DateTime startDate = DateTime.UtcNow;

			// Logging
			List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();
			this.LogChanges(changeLogsList); // Must do before base.Save(); otherwise will not retain the "modified" state.
			
			// Custom Code
			this.SetSearchText();

			// Call base; save changes
			base.Save();
			
			// Save Log Changes to Log Database
			if(changeLogsList.Count > 0)
			{
				DataAccess.DataLog.ProcessLog(changeLogsList);
			}

			DateTime endDate = DateTime.UtcNow;

			// Log Database Performance
			LogDatabasePerformance(startDate, endDate, DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);

			// Runs after this row is saved. For a row that was Added, each mirror gets the key
			// this row holds at this point. Modified and Deleted mirrors keep the key they were
			// loaded or built with.
			foreach (ZoneMappingGroup item in savesToOtherRows)
			{
				if (saveToMultiRow)
				{
					// Use the same primary key in the other database.
					item.IdZoneMappingGroup = this.IdZoneMappingGroup;
					item.Meta.Columns.FindByColumnName("IdZoneMappingGroup").IsAutoIncrement = false;
				}
				// A direct base.Save in the group the mirror was forced to; by its row state, this
				// is an insert, an update or a delete.
				item.Save();
			}
			// The metadata is shared by every ZoneMappingGroup, so auto increment is turned back
			// on for later inserts.
			Meta.Columns.FindByColumnName("IdZoneMappingGroup").IsAutoIncrement = true;
		}
		
		/// <summary>
		/// Called before base.Save, both here and by ZoneMappingGroupCollection.Save, while the row
		/// state is still Added or Modified.
		/// </summary>
		internal void SetSearchText()
		{
			if (this.RowState != EntitySpaces.Interfaces.esDataRowState.Added && this.RowState != EntitySpaces.Interfaces.esDataRowState.Modified) { return; } // Only if record is new or modified.
			string rtnValue = String.Empty;
		}
		
		/// <summary>
		/// Returns the .NET type name for a ZoneMappingGroup column; for example,
		/// ZoneMappingGroupStatus gives "System.Int32". An unknown name or null gives the empty
		/// string.
		/// </summary>
		public string GetColumnType(string columnName) 
		{
			switch(columnName) 
			{
				case ZoneMappingGroupMetadata.ColumnNames.IdZoneMappingGroup:
					return "System.Int64";
				case ZoneMappingGroupMetadata.ColumnNames.ZoneMappingGroupName:
					return "System.String";
				case ZoneMappingGroupMetadata.ColumnNames.ZoneMappingGroupCreatedDate:
					return "System.DateTime";
				case ZoneMappingGroupMetadata.ColumnNames.ZoneMappingGroupCreatedIdUser:
					return "System.Int64";
				case ZoneMappingGroupMetadata.ColumnNames.ZoneMappingGroupStatus:
					return "System.Int32";
				case ZoneMappingGroupMetadata.ColumnNames.IdClient:
					return "System.Int64";
			}
			return "";
		}
		
		/// <summary>
		/// Audits only Modified rows. It checks name, created date, created user, status and
		/// IdClient, but not the key. Each column's original value, as a string, is compared with
		/// the current value from str. An entry is added only when both are non-null and differ, so
		/// a value set to or from null is not recorded. Example: a name changed from "North" to
		/// "South" gives one entry with those old and new values.
		/// </summary>
		internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
		{
			if(this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
			{
				object o = null;
				string s = null;
				string columnType = String.Empty;
				string enumName = String.Empty;
				
				o = this.GetOriginalColumnValue(ZoneMappingGroupMetadata.ColumnNames.ZoneMappingGroupName);
				s = this.str.ZoneMappingGroupName;
				columnType = "System.String";
				enumName = String.Empty;
				if(o != null && s != null && Convert.ToString(o) != s)
				{
					String orginalValue = Convert.ToString(o);
					Boolean hiddenDataChange = false;
					String enumNameValue = "";
					String extraInfo = "";
					String lookupRefFormula = "";
					String lookupForeignKeyFormula = "";
					string overrideColumnName =  "";
					
					string columnName = ZoneMappingGroupMetadata.ColumnNames.ZoneMappingGroupName;
					AddChangeLog(orginalValue, s, columnName, overrideColumnName, columnType, enumName, enumNameValue, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}

				o = this.GetOriginalColumnValue(ZoneMappingGroupMetadata.ColumnNames.ZoneMappingGroupCreatedDate);
				s = this.str.ZoneMappingGroupCreatedDate;
				columnType = "System.DateTime";
				enumName = String.Empty;
				if(o != null && s != null && Convert.ToString(o) != s)
				{
					String orginalValue = Convert.ToString(o);
					// For a changed date, both sides are rewritten as DateTime tick counts, so the
					// entry holds numbers instead of formatted date text.
					if(o is System.DateTime)
					{
						DateTime d = (DateTime)o;
						orginalValue = d.Ticks.ToString();
						s = this.ZoneMappingGroupCreatedDate.Ticks.ToString();
					}
					Boolean hiddenDataChange = false;
					String enumNameValue = "";
					String extraInfo = "";
					String lookupRefFormula = "";
					String lookupForeignKeyFormula = "";
					string overrideColumnName =  "";
					
					string columnName = ZoneMappingGroupMetadata.ColumnNames.ZoneMappingGroupCreatedDate;
					AddChangeLog(orginalValue, s, columnName, overrideColumnName, columnType, enumName, enumNameValue, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}

				o = this.GetOriginalColumnValue(ZoneMappingGroupMetadata.ColumnNames.ZoneMappingGroupCreatedIdUser);
				s = this.str.ZoneMappingGroupCreatedIdUser;
				columnType = "System.Int64";
				enumName = String.Empty;
				if(o != null && s != null && Convert.ToString(o) != s)
				{
					String orginalValue = Convert.ToString(o);
					Boolean hiddenDataChange = false;
					String enumNameValue = "";
					String extraInfo = "";
					String lookupRefFormula = "";
					String lookupForeignKeyFormula = "";
					string overrideColumnName =  "";
					
					string columnName = ZoneMappingGroupMetadata.ColumnNames.ZoneMappingGroupCreatedIdUser;
					AddChangeLog(orginalValue, s, columnName, overrideColumnName, columnType, enumName, enumNameValue, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}

				o = this.GetOriginalColumnValue(ZoneMappingGroupMetadata.ColumnNames.ZoneMappingGroupStatus);
				s = this.str.ZoneMappingGroupStatus;
				columnType = "System.Int32";
				enumName = String.Empty;
				if(o != null && s != null && Convert.ToString(o) != s)
				{
					String orginalValue = Convert.ToString(o);
					Boolean hiddenDataChange = false;
					String enumNameValue = "";
					String extraInfo = "";
					String lookupRefFormula = "";
					String lookupForeignKeyFormula = "";
					string overrideColumnName =  "";
					
					string columnName = ZoneMappingGroupMetadata.ColumnNames.ZoneMappingGroupStatus;
					AddChangeLog(orginalValue, s, columnName, overrideColumnName, columnType, enumName, enumNameValue, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}

				o = this.GetOriginalColumnValue(ZoneMappingGroupMetadata.ColumnNames.IdClient);
				s = this.str.IdClient;
				columnType = "System.Int64";
				enumName = String.Empty;
				if(o != null && s != null && Convert.ToString(o) != s)
				{
					String orginalValue = Convert.ToString(o);
					Boolean hiddenDataChange = false;
					String enumNameValue = "";
					String extraInfo = "";
					String lookupRefFormula = "";
					String lookupForeignKeyFormula = "";
					string overrideColumnName =  "";
					
					string columnName = ZoneMappingGroupMetadata.ColumnNames.IdClient;
					AddChangeLog(orginalValue, s, columnName, overrideColumnName, columnType, enumName, enumNameValue, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}

			}
		}
		
		/// <summary>
		/// Wraps one change in a DataChangeLogger keyed by IdZoneMappingGroup under data set
		/// "ZoneMappingGroup" and appends it to the caller's list. Nothing is sent until Save
		/// passes the list to DataLog.ProcessLog.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, Boolean hiddenDataChange)
		{
			changeLogsList.Add(new DataAccess.DataChangeLogger()
			{
				Id = this.IdZoneMappingGroup,
				DataSetname = "ZoneMappingGroup",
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
		
		/// <summary>
		/// Sends one timing entry for "ZoneMappingGroup" when performance logging is enabled; it is
		/// static so the collection can report a batch with its row count. Every exception is
		/// caught and dropped, so a logging failure never reaches a caller whose data is already
		/// saved.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				if(!DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled) { return; }
				
				queryStr = queryStr.IfNullOrEmpty(String.Empty);
				DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("ZoneMappingGroup", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{
				//do nothing
			}
		}

		/// <summary>
		/// Deletes by key without loading. AcceptChanges makes the key-only entity no longer new,
		/// and MarkAsDeleted sets it to Deleted. Save then deletes it here and, through the Deleted
		/// branch, in each other group that holds the key.
		/// </summary>
		public static void Delete(long idZoneMappingGroup)
		{
			ZoneMappingGroup entity = new ZoneMappingGroup() { IdZoneMappingGroup = idZoneMappingGroup };
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// Same steps, ending with the Save overload that takes an access type.
		/// </summary>
		public static void Delete(long idZoneMappingGroup, esSqlAccessType sqlAccessType)
		{
			ZoneMappingGroup entity = new ZoneMappingGroup() { IdZoneMappingGroup = idZoneMappingGroup };
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}

	#endregion
	}
}
