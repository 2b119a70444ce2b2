/*
 * Saves ClientCardAccountComms rows and copies each insert or update into the other database
 * groups that share the table. Save picks a connection for the current group and asks SessionData
 * which other groups share the table. It builds one copy per group, saves this row, then saves the
 * copies with lookForOtherTablesToSave off so they do not copy again. Around its own save it
 * gathers per-column change entries from LogChanges, sends them to DataLog and records timing
 * through LogDatabasePerformance. The static Delete helpers remove a row by key through Save.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;
using BusinessObjects;
using DataAccess;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[System.Xml.Serialization.XmlType("ClientCardAccountComms")]
	[DebuggerDisplay("Data = {Debug}")]
	public class ClientCardAccountComms : esClientCardAccountComms
	{
		/// <summary>
		/// When true, Save copies this row into the other groups. Copies are given false, so their
		/// own Save goes straight to base.Save and the copying goes only one level deep.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public ClientCardAccountComms()
		{
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override EntitySpaces.Core.esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}
		
		/// <summary>
		/// Used internally by the entity framework.
		/// </summary>
		override public EntitySpaces.Core.esEntity CreateInstance()
		{
			return new BusinessObjects.ClientCardAccountComms();
		}
		
		/// <summary>
		/// Overriding CreateInstance. Therefor we need to override Clone method.
		/// <para>Clones this instance.</para>
		/// </summary>
		/// <returns>The cloned entity.</returns>
		public override T Clone<T>()
		{
			// Only the primary key column is skipped, so the copy gets a fresh key but keeps
			// IdClientCard and the other columns.
			T entity = Activator.CreateInstance<T>();
			List<string> cols = GetCurrentListOfColumns();
			foreach (var col in cols)
			{
				if (!string.Equals(col, "IdClientCardAccountComms", StringComparison.OrdinalIgnoreCase))//always exclude the key
				{
					object colValue = GetColumn(col);
					entity.SetColumn(col, colValue);
				}
			}
			return entity;
		}

		/// <summary>
		/// Clones this instance to esEntity type.
		/// </summary>
		public void Clone(esEntity entity)
		{
			// Overwrites the target's non-key columns with this entity's current values. The target
			// keeps its own key and row state.
			List<string> cols = GetCurrentListOfColumns();
			foreach (var col in cols)
			{
				if (!string.Equals(col, "IdClientCardAccountComms", StringComparison.OrdinalIgnoreCase))//always exclude the key
				{
					object colValue = GetColumn(col);
					entity.SetColumn(col, colValue);
				}
			}
		}

		public override void Save()
		{
			// The connection name is chosen from forceDatabaseGroup, the table name and the
			// operation. A copy placed in another group therefore saves through that group's
			// connection.
			base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ClientCardAccountComms", "Save");

            // Read before base.Save, because saving changes the row state. It decides at the end
            // whether the copies still need the key that this insert produces.
            var isNewRecord = this.RowState == esDataRowState.Added;
			var otherObjs = new List<BusinessObjects.ClientCardAccountComms>();
			if (lookForOtherTablesToSave)
			{
				// Only Modified and Added rows queue a copy for each group. Any other state, such
				// as a row marked deleted, queues none, so the save reaches only this row's group.
				foreach (var num in SessionData.IfCommonSavetoOtherGroupNumbers("ClientCardAccountComms", forceDatabaseGroup))
				{
					// For an update, the row with the same key is loaded from the other group so
					// that the update is applied to it.
					if (this.RowState == esDataRowState.Modified)
					{
						var otherObj = new ClientCardAccountComms();
						otherObj.ForceDataBaseGroup(num);
						// If the row is missing in a non-zero group, it is inserted there under
						// the same key. Auto-increment is switched off so that the key is written
						// explicitly and not generated. A missing row gets no copy in group 0.
						if (!otherObj.LoadByPrimaryKey(this.IdClientCardAccountComms))
						{
                            if (num == 0) continue;
                            otherObj = Clone<ClientCardAccountComms>();
                            otherObj.IdClientCardAccountComms = this.IdClientCardAccountComms;
                            otherObj.Meta.Columns.FindByColumnName("IdClientCardAccountComms").IsAutoIncrement = false;
                            otherObj.ForceDataBaseGroup(num);
							otherObj.RowState = esDataRowState.Added;                            
						}
						// Set after the possible replacement above, so it applies to whichever
						// object is finally kept.
						otherObj.lookForOtherTablesToSave = false;
                        // Copies the current values onto the loaded or newly built row. Every
                        // column except the key is copied, so the key set above is kept.
                        Clone(otherObj);
						otherObjs.Add(otherObj);
					}
					else if(this.RowState == esDataRowState.Added)
					{
                        // For an insert the key does not exist until this row is saved. The copy
                        // starts without it and receives it in the loop at the end.
                        var otherObj = Clone<ClientCardAccountComms>();
                        otherObj.ForceDataBaseGroup(num);
						otherObj.lookForOtherTablesToSave = false;
						otherObjs.Add(otherObj);
					}
				}
			}
			else
			{
				// Copies, and any entity with copying switched off, skip change logging and timing
				// and save directly.
				base.Save();
				return;
			}

			DateTime startQuery = DateTime.UtcNow;
			var changesList = new List<LoggingBase>();
			// Changes are gathered before base.Save, while the original column values are still
			// there to compare against.
			LogChanges(changesList);
			SetSearchText();
			base.Save();
			if (changesList.Count > 0)
				DataLog.ProcessLog (changesList);
			DateTime queryCompleted = DateTime.UtcNow;
			// The timing covers change gathering and the save itself, and reports one row.
			BusinessObjects.ClientCardAccountComms.LogDatabasePerformance(startQuery, queryCompleted, QueryTypes.Save, 1, this.Query.es.LastQuery);
		    foreach (var otherObj in otherObjs)
		    {
		        // Only after an insert is the key this save produced copied in, with
		        // auto-increment turned off, so every group stores the row under the same key.
		        // Updated copies already hold the key.
		        if (isNewRecord)
		        {
		            otherObj.IdClientCardAccountComms = this.IdClientCardAccountComms;
                    otherObj.Meta.Columns.FindByColumnName("IdClientCardAccountComms").IsAutoIncrement = false;
                }
                // Each copy runs this Save with copying off, so it goes straight to base.Save
                // without logging.
                otherObj.Save();
            }            
		}

		internal void SetSearchText()
		{
			if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
				return;
			var searchStr = string.Empty;
		}
		
		/// <summary>
		/// Gets the type name of a column.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			// Names are matched exactly, case included. An unknown column gives an empty string,
			// not an exception.
			switch (columnName)
			{
				case "IdClientCardAccountComms": 
					return "System.Int64";
				case "IdClientCard": 
					return "System.Int64";
				case "ClientCardAccountCommsDate": 
					return "System.DateTime";
				case "ClientCardAccountCommsType": 
					return "System.Int32";
				case "ClientCardAccountMiscId": 
					return "System.Int64";
			}
			return "";
		}

		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			// Only updates produce entries. Each of the four non-key columns is compared as text:
			// the original value through Convert.ToString against the current value's text from
			// str. A column where either side is null is skipped, so a change to or from null
			// leaves no entry.
			if (this.RowState == esDataRowState.Modified)
			{
			object dataBeforeUpdate = this.GetOriginalColumnValue("IdClientCard");
			var dataAfterUpdate = this.str.IdClientCard;
			var dataType = "System.Int64";
			var dataTypeExtraInfo = string.Empty;
			if (dataBeforeUpdate != null && dataAfterUpdate != null && Convert.ToString(dataBeforeUpdate) != dataAfterUpdate)
			{
				var originalValue = Convert.ToString(dataBeforeUpdate);
				var hiddenColumnChange = false;
				var overrideColumnName = "";
				var extraInfo = "";
				var enumName = "";
				var lookupGetForeignKeyColumn = "";
				var columnName = "IdClientCard";
				var lookupRefFormula = "";
				AddChangeLog(originalValue, dataAfterUpdate, columnName, lookupRefFormula, dataType, dataTypeExtraInfo, overrideColumnName, lookupGetForeignKeyColumn, extraInfo, enumName, changeLogsList, hiddenColumnChange);
			}
			dataBeforeUpdate = this.GetOriginalColumnValue("ClientCardAccountCommsDate");
			dataAfterUpdate = this.str.ClientCardAccountCommsDate;
			dataType = "System.DateTime";
			dataTypeExtraInfo = string.Empty;
			if (dataBeforeUpdate != null && dataAfterUpdate != null && Convert.ToString(dataBeforeUpdate) != dataAfterUpdate)
			{
				var originalValue = Convert.ToString(dataBeforeUpdate);
 				// Once the values differ, the date is logged as tick counts instead of text, with
 				// the new value taken from the typed property. For example, midnight on 1 January
 				// 2000 is logged as 630822816000000000.
 				if (dataBeforeUpdate is DateTime)
 				{
					var dtDataBeforeUpdate = (DateTime) dataBeforeUpdate;
					originalValue = dtDataBeforeUpdate.Ticks.ToString();
					dataAfterUpdate = ClientCardAccountCommsDate.Ticks.ToString();
				}
				var hiddenColumnChange = false;
				var overrideColumnName = "";
				var extraInfo = "";
				var enumName = "";
				var lookupGetForeignKeyColumn = "";
				var columnName = "ClientCardAccountCommsDate";
				var lookupRefFormula = "";
				AddChangeLog(originalValue, dataAfterUpdate, columnName, lookupRefFormula, dataType, dataTypeExtraInfo, overrideColumnName, lookupGetForeignKeyColumn, extraInfo, enumName, changeLogsList, hiddenColumnChange);
			}
			dataBeforeUpdate = this.GetOriginalColumnValue("ClientCardAccountCommsType");
			dataAfterUpdate = this.str.ClientCardAccountCommsType;
			dataType = "System.Int32";
			dataTypeExtraInfo = string.Empty;
			if (dataBeforeUpdate != null && dataAfterUpdate != null && Convert.ToString(dataBeforeUpdate) != dataAfterUpdate)
			{
				var originalValue = Convert.ToString(dataBeforeUpdate);
				var hiddenColumnChange = false;
				var overrideColumnName = "";
				var extraInfo = "";
				var enumName = "";
				var lookupGetForeignKeyColumn = "";
				var columnName = "ClientCardAccountCommsType";
				var lookupRefFormula = "";
				AddChangeLog(originalValue, dataAfterUpdate, columnName, lookupRefFormula, dataType, dataTypeExtraInfo, overrideColumnName, lookupGetForeignKeyColumn, extraInfo, enumName, changeLogsList, hiddenColumnChange);
			}
			dataBeforeUpdate = this.GetOriginalColumnValue("ClientCardAccountMiscId");
			dataAfterUpdate = this.str.ClientCardAccountMiscId;
			dataType = "System.Int64";
			dataTypeExtraInfo = string.Empty;
			if (dataBeforeUpdate != null && dataAfterUpdate != null && Convert.ToString(dataBeforeUpdate) != dataAfterUpdate)
			{
				var originalValue = Convert.ToString(dataBeforeUpdate);
				var hiddenColumnChange = false;
				var overrideColumnName = "";
				var extraInfo = "";
				var enumName = "";
				var lookupGetForeignKeyColumn = "";
				var columnName = "ClientCardAccountMiscId";
				var lookupRefFormula = "";
				AddChangeLog(originalValue, dataAfterUpdate, columnName, lookupRefFormula, dataType, dataTypeExtraInfo, overrideColumnName, lookupGetForeignKeyColumn, extraInfo, enumName, changeLogsList, hiddenColumnChange);
			}
			}
		}

		/// <summary>
		/// Each entry carries this row's key and the table name. The display, enum, lookup and
		/// extra-info fields come from the caller, and LogChanges passes empty strings for them.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string lookupRefFormula, string dataType, string dataTypeExtraInfo, string overrideColumnName, string lookupGetForeignKeyColumn, string extraInfo, string enumName, List<LoggingBase> changeLogsList, bool hiddenColumnChange)
		{
			changeLogsList.Add(
				new DataChangeLogger
				{
					Id = this.IdClientCardAccountComms,
					DataSetname = "ClientCardAccountComms",
					FieldName = columnName,
					OldValue = orginalValue,
					NewValue = currentValue,
					DataType = dataType,
					DisplayFieldName = overrideColumnName,
					EnumName = enumName,
					LookupRefFormula = lookupRefFormula,
					LookupForeignKeyFormula = lookupGetForeignKeyColumn,
					DataTypeExtraInfo = extraInfo,
					HiddenDataChange = hiddenColumnChange
				});
		}

		/// <summary>
		/// Returns at once when performance logging is off. Any exception while building or sending
		/// the entry is caught and dropped, so a logging failure never reaches the caller of Save.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
		    try
		    {
		        if(!DataLog.LogDatabasePerformanceLoggerEnabled)
		            return;

		        queryStr = queryStr.IfNullOrEmpty (string.Empty);
		        DataLog.ProcessLog(new DatabasePerformanceLogger("ClientCardAccountComms", startQuery, endQuery, queryStr, rowCount, queryType));
		    }
		    catch
		    {
		    }
		}

		/// <summary>
		/// Deletes a record from ClientCardAccountComms
		/// </summary>
		/// <param name="idClientCardAccountComms">Specifies the IdClientCardAccountComms of the record to delete.</param>
		public static void Delete(long idClientCardAccountComms)
		{
			ClientCardAccountComms entity = new ClientCardAccountComms { IdClientCardAccountComms = idClientCardAccountComms };
			// AcceptChanges makes the key-only entity look like an existing, unchanged row.
			// MarkAsDeleted then leads Save to remove the stored row with that key instead of
			// treating the entity as new.
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// Deletes a record from ClientCardAccountComms
		/// </summary>
		/// <param name="idClientCardAccountComms">Specifies the IdClientCardAccountComms of the record to delete.</param>
		/// <param name="sqlAccessType">Specifies whether dynamic sql or stored procedures are used.</param>
		public static void Delete(long idClientCardAccountComms, esSqlAccessType sqlAccessType)
		{
			ClientCardAccountComms entity = new ClientCardAccountComms { IdClientCardAccountComms = idClientCardAccountComms };
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			// Same steps as the overload above, but the save uses the given SQL access type.
			entity.Save(sqlAccessType);
		}
	}
}
