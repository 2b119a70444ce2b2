/*
 * An entity for one client settings row whose Save also copies inserts, updates and deletes into
 * the other database groups named by IfCommonSavetoOtherGroupNumbers. Save first builds these
 * mirror entities, then saves this row with change logging and timing, and then saves each mirror.
 * For an insert, the newly generated key is copied into each mirror before it is saved. Mirrors
 * have lookForOtherTablesToSave cleared, so their own Save takes the plain path and never fans out
 * again. The auto-increment flag on the key is switched off for mirrors and back on at the end.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;
namespace BusinessObjects
{
	[Serializable]
	[System.Xml.Serialization.XmlType("ClientSettings")]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	public class ClientSettings : esClientSettings
	{
		/// <summary>
		/// When true, Save copies the row to other groups; it is cleared on mirrors so their Save
		/// skips that step and cannot recurse.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public ClientSettings()
		{
			
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}

		public override EntitySpaces.Core.esEntity CreateInstance()
		{
			return new ClientSettings();
		}
		/// <summary>
		/// Copies every column except the key IdClientSettings, so foreign keys such as IdClient
		/// are copied too.
		/// </summary>
		public override T Clone<T>()
		{
			T newEntity = new T();
			foreach(string s_loopVariable in this.GetCurrentListOfColumns())
			{
				object c = null;
				if(s_loopVariable != ClientSettingsMetadata.ColumnNames.IdClientSettings)
				{
					c = this.GetColumn(s_loopVariable);
					newEntity.SetColumn(s_loopVariable, c);
				}
			}
			return newEntity;
		}
		/// <summary>
		/// Overwrites an existing entity's columns with this row's values and leaves the target's
		/// key as it was, so a mirror loaded from another group keeps its own id.
		/// </summary>
		public void Clone(EntitySpaces.Core.esEntity entity)
		{
			foreach(string s_loopVariable in this.GetCurrentListOfColumns())
			{
				object c_variable = null;
				if(s_loopVariable != ClientSettingsMetadata.ColumnNames.IdClientSettings)
				{
					c_variable = this.GetColumn(s_loopVariable);
					entity.SetColumn(s_loopVariable, c_variable);
				}
			}
		}
		public override void Save()
		{
			// The connection name is set before any save, so base.Save goes to this row's group.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ClientSettings", "Save");
			// The insert flag is recorded before base.Save, so the loop over mirrors does not
			// depend on the row state after saving.
			bool insertMode = this.RowState == esDataRowState.Added;
			System.Collections.Generic.List<ClientSettings> clones = new System.Collections.Generic.List<ClientSettings>();
			if(this.lookForOtherTablesToSave)
			{
				foreach(int groupNumber in DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ClientSettings",this.forceDatabaseGroup))
				{
					// An updated row is pushed to each group by loading its copy there and
					// overwriting every column but the key.
					if(this.RowState == esDataRowState.Modified)
					{
						BusinessObjects.ClientSettings newEnt = new BusinessObjects.ClientSettings();
						newEnt.ForceDataBaseGroup(groupNumber);
						// When the row is missing in that group, a group other than 0 gets a new
						// copy with the same key and auto increment off, so it is inserted under
						// the same id. For group 0, the empty entity stays and is filled by Clone
						// below.
						if(!newEnt.LoadByPrimaryKey(this.IdClientSettings))
						{
                            if(groupNumber != 0)
                            {
                                newEnt = this.Clone<BusinessObjects.ClientSettings>();
                                newEnt.IdClientSettings = this.IdClientSettings;
                                newEnt.Meta.Columns.FindByColumnName("IdClientSettings").IsAutoIncrement=false;
                                newEnt.ForceDataBaseGroup(groupNumber);
                                newEnt.RowState=esDataRowState.Added;
                            }
						}
						newEnt.lookForOtherTablesToSave = false;
						// Whichever entity was chosen, the current values are copied onto it here.
						this.Clone(newEnt);
						clones.Add(newEnt);
					}
					else if(this.RowState == esDataRowState.Added)
					{
						// The copy has no key yet; the key is set after this row's insert
						// generates one.
						BusinessObjects.ClientSettings nEw = this.Clone<BusinessObjects.ClientSettings>();
						nEw.ForceDataBaseGroup(groupNumber);
						nEw.lookForOtherTablesToSave = false;
						clones.Add(nEw);
					}
					else if(this.RowState == esDataRowState.Deleted)
					{
						// The same key is removed from each other group where it exists.
						BusinessObjects.ClientSettings oldEnt = new BusinessObjects.ClientSettings();
						oldEnt.ForceDataBaseGroup(groupNumber);
						// Groups where the key is not found get no delete.
						if(oldEnt.LoadByPrimaryKey(this.IdClientSettings))
						{
							oldEnt.MarkAsDeleted();
							oldEnt.lookForOtherTablesToSave = false;
							clones.Add(oldEnt);
						}
					}

				}
			}
			else
			{
				// Mirrors take this path: no change log, no search text and no timing.
				base.Save();
				return;
			}
			DateTime startQuery = DateTime.UtcNow;
			List<DataAccess.LoggingBase> changeLogList = new List<DataAccess.LoggingBase>();
			// Changes are logged before base.Save, while the original values can still be read.
			this.LogChanges(changeLogList);
			this.SetSearchText();			
			base.Save();
			if(changeLogList.Count>0)
			{
				DataAccess.DataLog.ProcessLog(changeLogList);
			}
			DateTime endQuery = DateTime.UtcNow;
			LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);

			// Mirrors are saved after this row, so the key of an insert is known; for example, if
			// this row is inserted as id 57, each mirror is saved with IdClientSettings 57.
			foreach(BusinessObjects.ClientSettings entity in clones)
			{
				if(insertMode)
				{
					entity.IdClientSettings = this.IdClientSettings;
					entity.Meta.Columns.FindByColumnName("IdClientSettings").IsAutoIncrement=false;
				}
				// Each mirror's flag is false, so this Save only calls base.Save for it.
				entity.Save();
			}
			// The metadata is shared by every ClientSettings, so auto increment is turned back on
			// for later inserts.
			Meta.Columns.FindByColumnName("IdClientSettings").IsAutoIncrement=true;
		}
		internal void SetSearchText()
		{
			// Only rows about to be inserted or updated go on.
			if(this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
			{
				return;
			}
			string searchText = string.Empty;
		}
		/// <summary>
		/// Maps a column name to its .NET type name; any name not listed gives an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			string columnType = "";
			if(columnName == "IdClientSettings")
			{
				columnType = "System.Int64";
			}
			else if(columnName == "IdClient")
			{
				columnType = "System.Int64";
			}
			else if(columnName == "ClientSettingName")
			{
				columnType = "System.String";
			}
			else if(columnName == "ClientSetting")
			{
				columnType = "System.String";
			}
			else if(columnName == "ClientSettingUiGroupName")
			{
				columnType = "System.String";
			}
			return columnType;
		}
		/// <summary>
		/// Runs only for Modified rows. For each of the four non-key columns, it compares the
		/// original value as a string with the current string form and adds an entry when they
		/// differ. For example, IdClient going from 5 to 7 logs old "5" and new "7". When either
		/// side is null the column is skipped, so changes to or from null are not logged.
		/// </summary>
		internal void LogChanges(System.Collections.Generic.List<DataAccess.LoggingBase> changeLogsList)
		{			
			if (this.RowState == esDataRowState.Modified)
			{
				object orginalValue = null;
				string currentValue = null;
				orginalValue = this.GetOriginalColumnValue("IdClient");
				currentValue = str.IdClient;
				string dataType = "System.Int64";
				string dataTypeExtraInfo = "";
				if(orginalValue != null && currentValue != null)
				{
					if(System.Convert.ToString(orginalValue) != currentValue)
					{
						string orginalValueString = System.Convert.ToString(orginalValue);
						bool hiddenDataChange = false;
						this.AddChangeLog(orginalValueString, currentValue, "IdClient", "", dataType, dataTypeExtraInfo, hiddenDataChange, changeLogsList);
					}
				}
				
				orginalValue = null; currentValue = null;
				orginalValue = this.GetOriginalColumnValue("ClientSettingName");
				currentValue = str.ClientSettingName;
				 dataType = "System.String";
				 dataTypeExtraInfo = "";
				if(orginalValue != null && currentValue != null)
				{
					if(System.Convert.ToString(orginalValue) != currentValue)
					{
						string orginalValueString = System.Convert.ToString(orginalValue);
						bool hiddenDataChange = false;
						this.AddChangeLog(orginalValueString, currentValue, "ClientSettingName", "", dataType, dataTypeExtraInfo, hiddenDataChange, changeLogsList);
					}
				}
				
				orginalValue = null; currentValue = null;
				orginalValue = this.GetOriginalColumnValue("ClientSetting");
				currentValue = str.ClientSetting;
				 dataType = "System.String";
				 dataTypeExtraInfo = "";
				if(orginalValue != null && currentValue != null)
				{
					if(System.Convert.ToString(orginalValue) != currentValue)
					{
						string orginalValueString = System.Convert.ToString(orginalValue);
						bool hiddenDataChange = false;
						this.AddChangeLog(orginalValueString, currentValue, "ClientSetting", "", dataType, dataTypeExtraInfo, hiddenDataChange, changeLogsList);
					}
				}
				
				orginalValue = null; currentValue = null;
				orginalValue = this.GetOriginalColumnValue("ClientSettingUiGroupName");
				currentValue = str.ClientSettingUiGroupName;
				 dataType = "System.String";
				 dataTypeExtraInfo = "";
				if(orginalValue != null && currentValue != null)
				{
					if(System.Convert.ToString(orginalValue) != currentValue)
					{
						string orginalValueString = System.Convert.ToString(orginalValue);
						bool hiddenDataChange = false;
						this.AddChangeLog(orginalValueString, currentValue, "ClientSettingUiGroupName", "", dataType, dataTypeExtraInfo, hiddenDataChange, changeLogsList);
					}
				}
			}
		}
		

		/// <summary>
		/// Builds one change entry keyed by this row's IdClientSettings under the dataset name
		/// ClientSettings; the enum and lookup fields are always empty.
		/// </summary>
		void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, bool hiddenDataChange, 
		System.Collections.Generic.List<DataAccess.LoggingBase> changeLogsList )
		{			
			string enumName="";
			string lookupRefFormula="";
			string lookupForeignKeyFormula="";
			changeLogsList.Add(new DataAccess.DataChangeLogger(){Id = this.IdClientSettings, DataSetname = "ClientSettings", FieldName = columnName,
			 OldValue = orginalValue, NewValue = currentValue, DataType = dataType, DisplayFieldName = overrideColumnName, EnumName = enumName, LookupRefFormula = lookupRefFormula,
			  LookupForeignKeyFormula = lookupForeignKeyFormula, DataTypeExtraInfo=dataTypeExtraInfo, HiddenDataChange = hiddenDataChange});
		}
		
		/// <summary>
		/// Returns at once when performance logging is off, and replaces null or empty query text
		/// with an empty string. Any exception is swallowed, so a failure to log never fails the
		/// save that called it.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				if(!DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled)
				{
					return;
				}
				queryStr = DataAccess.StringExtensions.IfNullOrEmpty(queryStr, string.Empty);
					
				DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("ClientSettings", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{
			}
		}
		/// <summary>
		/// Builds an entity holding only the key. AcceptChanges makes it look loaded, so that
		/// MarkAsDeleted turns it into a delete of that key. Save then removes the key from the
		/// other groups as well.
		/// </summary>
		public static void Delete(long idClientSettings)
		{
			BusinessObjects.ClientSettings entity = new BusinessObjects.ClientSettings(){IdClientSettings = idClientSettings};
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}
		
		/// <summary>
		/// Same as the delete above, but uses the Save overload that takes an access type.
		/// </summary>
		public static void Delete(long idClientSettings,esSqlAccessType sqlAccessType)
		{
			BusinessObjects.ClientSettings entity = new BusinessObjects.ClientSettings(){IdClientSettings = idClientSettings};
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
	}
}
