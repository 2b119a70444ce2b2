/*
 * Extends the generated ZoneAka entity so that saving also copies the row into other database
 * groups, records an audit entry per changed column and logs timing. Save first builds the copies,
 * which are called mirrors here. For this row it then runs LogChanges and SetSearchText,
 * base.Save, the audit send and the timing entry, and only after that saves each mirror. Mirrors
 * have lookForOtherTablesToSave set to false, so their own Save is a plain base.Save that never
 * mirrors again. The Clone methods move values between entities, and the static Delete helpers
 * send a key-only row through Save.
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
	/// Encapsulates the 'ZoneAka' table
	/// </summary>

	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("ZoneAka")]
	public class ZoneAka : esZoneAka
	{
		/// <summary>
		/// True on rows the caller saves. Save sets it to false on every mirror it builds, so the
		/// mirror's Save skips audit, timing and further mirroring.
		/// </summary>
		internal Boolean lookForOtherTablesToSave = true;

		public ZoneAka()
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
			return new ZoneAka();
		}

		/// <summary>
		/// Copies into a new T every column whose lower-cased name does not start with "id". That
		/// leaves out IdZoneAka, IdZone and IdClient alike, so Save sets those on each mirror
		/// itself.
		/// </summary>
		public override T Clone<T>()
		{
			T entity = new T();
			foreach (string columnName in base.GetCurrentListOfColumns())
			{
				if (!columnName.ToLower().StartsWith("id"))
				{
					object data = GetColumn(columnName);
					entity.SetColumn(columnName, data);
				}
			}
			return entity;
		}

		/// <summary>
		/// Same filter as Clone&lt;T&gt;, but writes into an existing entity, so the id columns
		/// that entity already holds are kept.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (string columnName in base.GetCurrentListOfColumns())
			{
				if (!columnName.ToLower().StartsWith("id"))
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
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ZoneAka", "Save");

			// Read before base.Save, which can change RowState. It decides later whether each
			// mirror is given this row's key.
			bool saveToMultiRow = (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added) ? true : false;

			List<ZoneAka> savesToOtherRows = new List<ZoneAka>();
			// Try to get other rows?
			if (lookForOtherTablesToSave)
			{
				// One pass per group number returned for this table and the forced group; an empty
				// result means only this row is saved. Rows in any state other than Modified or
				// Added get no mirrors.
				foreach (int intoThisGroup in DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ZoneAka", forceDatabaseGroup))
				{
					if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
					{
						ZoneAka getEntity = new ZoneAka();
						getEntity.ForceDataBaseGroup(intoThisGroup);
						// If the row is missing in that group, a new row is made with the same key
						// and auto-increment turned off. This only happens for groups other than
						// 0; group 0 is skipped.
						if (!getEntity.LoadByPrimaryKey(this.IdZoneAka))
						{
							if (intoThisGroup == 0) continue;
							// Clone<ZoneAka> leaves out the key, so it is set here and auto
							// increment is cleared, letting the insert in that group keep this
							// row's key.
							getEntity = this.Clone<ZoneAka>();
							getEntity.IdZoneAka = this.IdZoneAka;
							getEntity.Meta.Columns.FindByColumnName("IdZoneAka").IsAutoIncrement = false;
							getEntity.ForceDataBaseGroup(intoThisGroup);
							getEntity.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
						}
						getEntity.lookForOtherTablesToSave = false;
						// Writes this row's current non-id values onto the mirror, whether it was
						// loaded or just rebuilt.
						this.Clone(getEntity);
						savesToOtherRows.Add(getEntity);
					}
					else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
					{
						// The copy has no ids yet; the loop after base.Save gives it this row's
						// key, IdZone and IdClient.
						ZoneAka copy = this.Clone<ZoneAka>();
						copy.ForceDataBaseGroup(intoThisGroup);
						copy.lookForOtherTablesToSave = false;
						savesToOtherRows.Add(copy);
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

			// Mirrors are saved after this row, so for a row that was Added, the key copied below
			// is the one this row holds after base.Save.
			foreach (ZoneAka item in savesToOtherRows)
			{
				if (saveToMultiRow)
				{
					// Use the same primary key in the other database.
					item.IdZoneAka = this.IdZoneAka;
					item.Meta.Columns.FindByColumnName("IdZoneAka").IsAutoIncrement = false;
				}
				// Set on every mirror because both Clone methods skip these two columns for their
				// "id" prefix.
				item.IdZone = this.IdZone;
				item.IdClient = this.IdClient;
				item.Save();
			}
		}
		
		/// <summary>
		/// Called before base.Save, both here and by ZoneAkaCollection.Save, while the row state is
		/// still Added or Modified.
		/// </summary>
		internal void SetSearchText()
		{
			if (this.RowState != EntitySpaces.Interfaces.esDataRowState.Added && this.RowState != EntitySpaces.Interfaces.esDataRowState.Modified) { return; } // Only if record is new or modified.
			string rtnValue = String.Empty;
		}
		
		/// <summary>
		/// Returns the .NET type name for a ZoneAka column; for example, ZoneAkaName gives
		/// "System.String". An unknown name or null gives the empty string.
		/// </summary>
		public string GetColumnType(string columnName) 
		{
			switch(columnName) 
			{
				case ZoneAkaMetadata.ColumnNames.IdZoneAka:
					return "System.Int64";
				case ZoneAkaMetadata.ColumnNames.IdZone:
					return "System.Int64";
				case ZoneAkaMetadata.ColumnNames.IdClient:
					return "System.Int64";
				case ZoneAkaMetadata.ColumnNames.ZoneAkaName:
					return "System.String";
				case ZoneAkaMetadata.ColumnNames.ZoneAkaCreatedDate:
					return "System.DateTime";
				case ZoneAkaMetadata.ColumnNames.ZoneAkaCreatedIdUser:
					return "System.Int64";
				case ZoneAkaMetadata.ColumnNames.ZoneAkaStatus:
					return "System.Int32";
			}
			return "";
		}
		
		/// <summary>
		/// Adds one audit entry per changed column, only for Modified rows and never for the key
		/// IdZoneAka. Each column's original value, as a string, is compared with the current value
		/// from str. An entry is made only when both are non-null and the strings differ, so a
		/// change to or from null records nothing. Example: IdClient originally 5 and now 7 gives
		/// an entry with old "5" and new "7".
		/// </summary>
		internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
		{
			if(this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
			{
				object o = null;
				string s = null;
				string columnType = String.Empty;
				string enumName = String.Empty;
				
				o = this.GetOriginalColumnValue(ZoneAkaMetadata.ColumnNames.IdZone);
				s = this.str.IdZone;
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
					
					string columnName = ZoneAkaMetadata.ColumnNames.IdZone;
					AddChangeLog(orginalValue, s, columnName, overrideColumnName, columnType, enumName, enumNameValue, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}

				o = this.GetOriginalColumnValue(ZoneAkaMetadata.ColumnNames.IdClient);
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
					
					string columnName = ZoneAkaMetadata.ColumnNames.IdClient;
					AddChangeLog(orginalValue, s, columnName, overrideColumnName, columnType, enumName, enumNameValue, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}

				o = this.GetOriginalColumnValue(ZoneAkaMetadata.ColumnNames.ZoneAkaName);
				s = this.str.ZoneAkaName;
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
					
					string columnName = ZoneAkaMetadata.ColumnNames.ZoneAkaName;
					AddChangeLog(orginalValue, s, columnName, overrideColumnName, columnType, enumName, enumNameValue, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}

				o = this.GetOriginalColumnValue(ZoneAkaMetadata.ColumnNames.ZoneAkaCreatedDate);
				s = this.str.ZoneAkaCreatedDate;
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
						s = this.ZoneAkaCreatedDate.Ticks.ToString();
					}
					Boolean hiddenDataChange = false;
					String enumNameValue = "";
					String extraInfo = "";
					String lookupRefFormula = "";
					String lookupForeignKeyFormula = "";
					string overrideColumnName =  "";
					
					string columnName = ZoneAkaMetadata.ColumnNames.ZoneAkaCreatedDate;
					AddChangeLog(orginalValue, s, columnName, overrideColumnName, columnType, enumName, enumNameValue, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}

				o = this.GetOriginalColumnValue(ZoneAkaMetadata.ColumnNames.ZoneAkaCreatedIdUser);
				s = this.str.ZoneAkaCreatedIdUser;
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
					
					string columnName = ZoneAkaMetadata.ColumnNames.ZoneAkaCreatedIdUser;
					AddChangeLog(orginalValue, s, columnName, overrideColumnName, columnType, enumName, enumNameValue, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}

				o = this.GetOriginalColumnValue(ZoneAkaMetadata.ColumnNames.ZoneAkaStatus);
				s = this.str.ZoneAkaStatus;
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
					
					string columnName = ZoneAkaMetadata.ColumnNames.ZoneAkaStatus;
					AddChangeLog(orginalValue, s, columnName, overrideColumnName, columnType, enumName, enumNameValue, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}

			}
		}
		
		/// <summary>
		/// Wraps one change in a DataChangeLogger keyed by IdZoneAka under data set "ZoneAka" and
		/// appends it to the caller's list. Nothing is sent until Save passes the list to
		/// DataLog.ProcessLog.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, Boolean hiddenDataChange)
		{
			changeLogsList.Add(new DataAccess.DataChangeLogger()
			{
				Id = this.IdZoneAka,
				DataSetname = "ZoneAka",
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
		/// Sends one timing entry for "ZoneAka" when performance logging is enabled; it is static
		/// so ZoneAkaCollection can report a whole batch with its row count. Every exception is
		/// caught and dropped, so a logging failure never reaches a caller whose data is already
		/// saved.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				if(!DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled) { return; }
				
				queryStr = queryStr.IfNullOrEmpty(String.Empty);
				DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("ZoneAka", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{
				//do nothing
			}
		}

		/// <summary>
		/// Deletes by key without loading the row. AcceptChanges makes the key-only entity no
		/// longer new, MarkAsDeleted sets it to Deleted, and Save deletes it with the audit and
		/// timing steps. Copies in other groups are left alone, since Save builds no mirrors for
		/// Deleted rows.
		/// </summary>
		public static void Delete(long idZoneAka)
		{
			ZoneAka entity = new ZoneAka() { IdZoneAka = idZoneAka };
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// Same steps, ending with the Save overload that takes an access type.
		/// </summary>
		public static void Delete(long idZoneAka, esSqlAccessType sqlAccessType)
		{
			ZoneAka entity = new ZoneAka() { IdZoneAka = idZoneAka };
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}

	#endregion
	}
}
