/*
 * Saves one client e-mail SMTP mapping row and, when other database groups are configured for this
 * table, copies the saved row into each of them. Save picks the connection first, builds a clone
 * for each extra group, records column changes, calls the base save, writes the change and timing
 * logs, and then saves the clones. The clones have lookForOtherTablesToSave turned off, so their
 * own Save goes straight to the base save and never copies again. The related-row properties load
 * on first access and register with the pre-save or post-save lists, which is how keys reach
 * parents and children during a save.
 */
#region Using directives

using System;
using System.Data;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Linq;
using System.Xml.XPath;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

#endregion



namespace BusinessObjects
{
	[Serializable, System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[XmlType("ClientEmailSmtpMap")]
	public class ClientEmailSmtpMap : esClientEmailSmtpMap
	{
	
		/// <summary>
		/// Cached child collection; stays null until the getter first runs, and the setter resets
		/// it.
		/// </summary>
		private EmailSentCollection _EmailSentCollectionByIdClientEmailSmtpMap;

		/// <summary>
		/// True for rows the caller saves; Save sets it to false on every clone it makes, so a
		/// clone is saved plainly without logging or further copying.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public ClientEmailSmtpMap() { }

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get 
            { 
                    return base.Debug;
			}
        }

		#region CreateInstance

		/// <summary>
		/// Lets the framework create a new row of this exact type when it fills collections or
		/// clones.
		/// </summary>
		public override esEntity CreateInstance()
		{
    		return new ClientEmailSmtpMap();
		}

		#endregion

		#region Clone

		/// <summary>
		/// Returns a new T holding this row's column values, except those whose lower-cased name
		/// starts with "id". For example "IdClient" becomes "idclient" and is skipped, so the
		/// primary key and both foreign keys stay unset in the copy.
		/// </summary>
		public override T Clone<T>()
		{
			T clonedObject = new T();

			foreach (string columnName in base.GetCurrentListOfColumns())
			{
				//Do not clone any "seat belt" ID columns
				if (!columnName.ToLower().StartsWith("id"))
				{
					var value = this.GetColumn(columnName);
					clonedObject.SetColumn(columnName, value);					
				}
			}

			return clonedObject;
		}

		/// <summary>
		/// Copies the same non-"id" columns onto an existing entity, overwriting its values but
		/// leaving its keys and row state handling to the framework.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (string columnName in base.GetCurrentListOfColumns())
			{
				//Do not clone any "seat belt" ID columns
				if (!columnName.ToLower().StartsWith("id"))
				{
					var value = this.GetColumn(columnName);
					entity.SetColumn(columnName, value);
				}
			}
		}

		#endregion

		#region Save
		public override void Save()
		{
			#region Set Database Storage String

			// The connection is chosen per call from the session, the forced group and the table
			// name, so it must be set before anything below touches the database.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ClientEmailSmtpMap", "Save");

			#endregion

			#region Data Saving Options

			// Read before base.Save runs, so the loop at the end still knows this save was an
			// insert.
			bool wasInsert = (this.RowState == esDataRowState.Added) ? true : false;

			List<ClientEmailSmtpMap> savedTableDataLogList = new List<ClientEmailSmtpMap>();

			if (lookForOtherTablesToSave)
			{
				// Gives the group numbers this table should also be written to; an empty result
				// leaves the clone list empty, so only this row is saved.
				var commonSaveToOtherGroupNumbers = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ClientEmailSmtpMap", this.forceDatabaseGroup);

				foreach (int getGroupNumber in commonSaveToOtherGroupNumbers)
				{
					//Set the lookForOtherTablesToSave to False to not get in a loop.
					if (this.RowState == esDataRowState.Modified)
					{
						// For an update, the row is first looked up by the same key in the target
						// group, so an existing copy is updated in place.
						ClientEmailSmtpMap clonetoSave = new ClientEmailSmtpMap();
						//Force the Table Objects to a other Group
						clonetoSave.ForceDataBaseGroup(getGroupNumber);
						//Check to see if the pk is already there
						if (!(clonetoSave.LoadByPrimaryKey(this.IdClientEmailSmtpMap)))
						{
							// When no copy exists in a non-zero group, a new row is built with the
							// same key, auto-increment switched off and state set to Added, so it
							// is inserted under this row's key and not a new one.
							if (getGroupNumber != 0)
							{
								clonetoSave = this.Clone<ClientEmailSmtpMap>();
								clonetoSave.IdClientEmailSmtpMap = this.IdClientEmailSmtpMap;
								clonetoSave.Meta.Columns.FindByColumnName("IdClientEmailSmtpMap").IsAutoIncrement = false;
								clonetoSave.ForceDataBaseGroup(getGroupNumber);
								clonetoSave.RowState = esDataRowState.Added;
							}
							
						}
						
						clonetoSave.lookForOtherTablesToSave = false;
						// Copies the current non-key values onto the loaded or new copy, so it
						// carries this row's changes.
						this.Clone(clonetoSave);
						savedTableDataLogList.Add(clonetoSave);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// For an insert the key does not exist yet; the copy gets its key in the
						// final loop, after base.Save has produced it.
						var toClone = this.Clone<ClientEmailSmtpMap>();
						toClone.ForceDataBaseGroup(getGroupNumber);
						toClone.lookForOtherTablesToSave = false;
						savedTableDataLogList.Add(toClone);
					}
				}
			}
			else
			{
				// Path taken by clones: a plain save with no logging, timing or copying.
				base.Save();
				return;
			}

			#endregion

			#region Benchmark Timer

			var startQuery = DateTime.UtcNow;

			#endregion

			#region LogChanges

			List<DataAccess.LoggingBase> log_ClientEmailSmtpMap_logList = new List<DataAccess.LoggingBase>();

			// Must run before base.Save, because the original column values it compares against
			// are no longer available once the save has been accepted.
			LogChanges(log_ClientEmailSmtpMap_logList);

			#endregion

			#region SetSearchText
			SetSearchText();
			#endregion            

			#region Base Save

			base.Save();

			#endregion

			#region LogChanges Commit

			// The change log is written only after the database save succeeds, so a failed save
			// leaves no log entries.
			if (log_ClientEmailSmtpMap_logList.Count > 0)
			{
				DataAccess.DataLog.ProcessLog(log_ClientEmailSmtpMap_logList);
			}
			#endregion

			#region Performance Logging

			var EndQuery = DateTime.UtcNow;
			// Row count is 1 because only this row was saved here; the copies are timed by their
			// own saves.
			LogDatabasePerformance(startQuery, EndQuery, DataAccess.QueryTypes.Save, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			#endregion

			#region Take Table Data from Current Table and save the rest of the tables
			foreach (var SavedTables in savedTableDataLogList)
			{
				// For an insert, each copy takes the key that the database just assigned, and
				// auto-increment is switched off so the copy is stored under that same value.
				if (wasInsert == true)
				{
					//First make sure the first table to save is the orginal pk as the orginal save was auto number
					SavedTables.IdClientEmailSmtpMap = this.IdClientEmailSmtpMap;
					SavedTables.Meta.Columns.FindByColumnName("IdClientEmailSmtpMap").IsAutoIncrement = false;
				}
				SavedTables.Save();
			}
			#endregion
		}

		internal void SetSearchText()
		{
			
			if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
				return;
			string tempString = string.Empty;
		}

#region Get Column Type
/// <summary>
/// Maps a column name to its CLR type name; any name not listed gives an empty string.
/// </summary>
public string GetColumnType(string columnName)
{
switch (columnName)
{
				case "IdClientEmailSmtpMap": 
				return "System.Int64";  
				case "IdClientEmailSmtp": 
				return "System.Int64";  
				case "ClientEmailSmtpMapRequestReadReceipt": 
				return "System.Boolean";  
				case "ClientEmailSmtpMapTitle": 
				return "System.String";  
				case "ClientEmailSmtpFromEmailOverride": 
				return "System.String";  
				case "ClientEmailSmtpMapStatus": 
				return "System.Int32";  
				case "ClientEmailSmtpMapCreatedIdUser": 
				return "System.Int64";  
				case "ClientEmailSmtpMapCreatedDate": 
				return "System.DateTime";  
				case "IdClient": 
				return "System.Int64";  
				case "ClientEmailSmtpMapLogic": 
				return "System.String";  
				case "ClientEmailSmtpFromDisplayName": 
				return "System.String";  
				case "ClientEmailSmtpMapIsDefaultAccount": 
				return "System.Boolean";  
default:return "";}}
#endregion

#region Log Changes
		/// <summary>
		/// Only updated rows are logged; inserts and deletes add nothing. Each column except the
		/// primary key is compared as text: Convert.ToString of the original value against the
		/// string form from str. A change is logged only when both sides are non-null and differ,
		/// so setting a null column to a value, or clearing one to null, is not recorded. For
		/// example, Status 1 changed to 2 logs old "1" and new "2".
		/// </summary>
		internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
		{
if (this.RowState == esDataRowState.Modified)
{
{object orginalValue = null; string currentValue; string DataType=string.Empty; string DataTypeExtraInfo = string.Empty;
orginalValue = this.GetOriginalColumnValue("IdClientEmailSmtp");
currentValue = str.IdClientEmailSmtp;
DataType = "System.Int64";
DataTypeExtraInfo = string.Empty;
if(orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
{
string LogValue = Convert.ToString(orginalValue);
bool hiddenDataChange = false;
string EnumText = ""; string LookupRefFormula = ""; string LookupForeignKeyFormula = "";string extraInfo = "";
string nameProperty= "IdClientEmailSmtp"; string overrideName="";
AddChangeLog(LogValue, currentValue, nameProperty, overrideName, DataType, DataTypeExtraInfo, EnumText, LookupRefFormula, LookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);}}
{object orginalValue = null; string currentValue; string DataType=string.Empty; string DataTypeExtraInfo = string.Empty;
orginalValue = this.GetOriginalColumnValue("ClientEmailSmtpMapRequestReadReceipt");
currentValue = str.ClientEmailSmtpMapRequestReadReceipt;
DataType = "System.Boolean";
DataTypeExtraInfo = string.Empty;
if(orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
{
string LogValue = Convert.ToString(orginalValue);
bool hiddenDataChange = false;
string EnumText = ""; string LookupRefFormula = ""; string LookupForeignKeyFormula = "";string extraInfo = "";
string nameProperty= "ClientEmailSmtpMapRequestReadReceipt"; string overrideName="";
AddChangeLog(LogValue, currentValue, nameProperty, overrideName, DataType, DataTypeExtraInfo, EnumText, LookupRefFormula, LookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);}}
{object orginalValue = null; string currentValue; string DataType=string.Empty; string DataTypeExtraInfo = string.Empty;
orginalValue = this.GetOriginalColumnValue("ClientEmailSmtpMapTitle");
currentValue = str.ClientEmailSmtpMapTitle;
DataType = "System.String";
DataTypeExtraInfo = string.Empty;
if(orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
{
string LogValue = Convert.ToString(orginalValue);
bool hiddenDataChange = false;
string EnumText = ""; string LookupRefFormula = ""; string LookupForeignKeyFormula = "";string extraInfo = "";
string nameProperty= "ClientEmailSmtpMapTitle"; string overrideName="";
AddChangeLog(LogValue, currentValue, nameProperty, overrideName, DataType, DataTypeExtraInfo, EnumText, LookupRefFormula, LookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);}}
{object orginalValue = null; string currentValue; string DataType=string.Empty; string DataTypeExtraInfo = string.Empty;
orginalValue = this.GetOriginalColumnValue("ClientEmailSmtpFromEmailOverride");
currentValue = str.ClientEmailSmtpFromEmailOverride;
DataType = "System.String";
DataTypeExtraInfo = string.Empty;
if(orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
{
string LogValue = Convert.ToString(orginalValue);
bool hiddenDataChange = false;
string EnumText = ""; string LookupRefFormula = ""; string LookupForeignKeyFormula = "";string extraInfo = "";
string nameProperty= "ClientEmailSmtpFromEmailOverride"; string overrideName="";
AddChangeLog(LogValue, currentValue, nameProperty, overrideName, DataType, DataTypeExtraInfo, EnumText, LookupRefFormula, LookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);}}
{object orginalValue = null; string currentValue; string DataType=string.Empty; string DataTypeExtraInfo = string.Empty;
orginalValue = this.GetOriginalColumnValue("ClientEmailSmtpMapStatus");
currentValue = str.ClientEmailSmtpMapStatus;
DataType = "System.Int32";
DataTypeExtraInfo = string.Empty;
if(orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
{
string LogValue = Convert.ToString(orginalValue);
bool hiddenDataChange = false;
string EnumText = ""; string LookupRefFormula = ""; string LookupForeignKeyFormula = "";string extraInfo = "";
string nameProperty= "ClientEmailSmtpMapStatus"; string overrideName="";
AddChangeLog(LogValue, currentValue, nameProperty, overrideName, DataType, DataTypeExtraInfo, EnumText, LookupRefFormula, LookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);}}
{object orginalValue = null; string currentValue; string DataType=string.Empty; string DataTypeExtraInfo = string.Empty;
orginalValue = this.GetOriginalColumnValue("ClientEmailSmtpMapCreatedIdUser");
currentValue = str.ClientEmailSmtpMapCreatedIdUser;
DataType = "System.Int64";
DataTypeExtraInfo = string.Empty;
if(orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
{
string LogValue = Convert.ToString(orginalValue);
bool hiddenDataChange = false;
string EnumText = ""; string LookupRefFormula = ""; string LookupForeignKeyFormula = "";string extraInfo = "";
string nameProperty= "ClientEmailSmtpMapCreatedIdUser"; string overrideName="";
AddChangeLog(LogValue, currentValue, nameProperty, overrideName, DataType, DataTypeExtraInfo, EnumText, LookupRefFormula, LookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);}}
{object orginalValue = null; string currentValue; string DataType=string.Empty; string DataTypeExtraInfo = string.Empty;
orginalValue = this.GetOriginalColumnValue("ClientEmailSmtpMapCreatedDate");
currentValue = str.ClientEmailSmtpMapCreatedDate;
DataType = "System.DateTime";
DataTypeExtraInfo = string.Empty;
if(orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
{
// Dates are logged as tick counts on both sides when the original value is a DateTime, so the
// stored values do not depend on how dates are formatted.
string LogValue = Convert.ToString(orginalValue);
{if(orginalValue is System.DateTime){ var dateTime = (DateTime)orginalValue; LogValue = dateTime.Ticks.ToString();
currentValue = ClientEmailSmtpMapCreatedDate.Ticks.ToString();}}
bool hiddenDataChange = false;
string EnumText = ""; string LookupRefFormula = ""; string LookupForeignKeyFormula = "";string extraInfo = "";
string nameProperty= "ClientEmailSmtpMapCreatedDate"; string overrideName="";
AddChangeLog(LogValue, currentValue, nameProperty, overrideName, DataType, DataTypeExtraInfo, EnumText, LookupRefFormula, LookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);}}
{object orginalValue = null; string currentValue; string DataType=string.Empty; string DataTypeExtraInfo = string.Empty;
orginalValue = this.GetOriginalColumnValue("IdClient");
currentValue = str.IdClient;
DataType = "System.Int64";
DataTypeExtraInfo = string.Empty;
if(orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
{
string LogValue = Convert.ToString(orginalValue);
bool hiddenDataChange = false;
string EnumText = ""; string LookupRefFormula = ""; string LookupForeignKeyFormula = "";string extraInfo = "";
string nameProperty= "IdClient"; string overrideName="";
AddChangeLog(LogValue, currentValue, nameProperty, overrideName, DataType, DataTypeExtraInfo, EnumText, LookupRefFormula, LookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);}}
{object orginalValue = null; string currentValue; string DataType=string.Empty; string DataTypeExtraInfo = string.Empty;
orginalValue = this.GetOriginalColumnValue("ClientEmailSmtpMapLogic");
currentValue = str.ClientEmailSmtpMapLogic;
DataType = "System.String";
DataTypeExtraInfo = string.Empty;
if(orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
{
string LogValue = Convert.ToString(orginalValue);
bool hiddenDataChange = false;
string EnumText = ""; string LookupRefFormula = ""; string LookupForeignKeyFormula = "";string extraInfo = "";
string nameProperty= "ClientEmailSmtpMapLogic"; string overrideName="";
AddChangeLog(LogValue, currentValue, nameProperty, overrideName, DataType, DataTypeExtraInfo, EnumText, LookupRefFormula, LookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);}}
{object orginalValue = null; string currentValue; string DataType=string.Empty; string DataTypeExtraInfo = string.Empty;
orginalValue = this.GetOriginalColumnValue("ClientEmailSmtpFromDisplayName");
currentValue = str.ClientEmailSmtpFromDisplayName;
DataType = "System.String";
DataTypeExtraInfo = string.Empty;
if(orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
{
string LogValue = Convert.ToString(orginalValue);
bool hiddenDataChange = false;
string EnumText = ""; string LookupRefFormula = ""; string LookupForeignKeyFormula = "";string extraInfo = "";
string nameProperty= "ClientEmailSmtpFromDisplayName"; string overrideName="";
AddChangeLog(LogValue, currentValue, nameProperty, overrideName, DataType, DataTypeExtraInfo, EnumText, LookupRefFormula, LookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);}}
{object orginalValue = null; string currentValue; string DataType=string.Empty; string DataTypeExtraInfo = string.Empty;
orginalValue = this.GetOriginalColumnValue("ClientEmailSmtpMapIsDefaultAccount");
currentValue = str.ClientEmailSmtpMapIsDefaultAccount;
DataType = "System.Boolean";
DataTypeExtraInfo = string.Empty;
if(orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
{
string LogValue = Convert.ToString(orginalValue);
bool hiddenDataChange = false;
string EnumText = ""; string LookupRefFormula = ""; string LookupForeignKeyFormula = "";string extraInfo = "";
string nameProperty= "ClientEmailSmtpMapIsDefaultAccount"; string overrideName="";
AddChangeLog(LogValue, currentValue, nameProperty, overrideName, DataType, DataTypeExtraInfo, EnumText, LookupRefFormula, LookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);}}
}}
		/// <summary>
		/// Adds one log entry keyed by this row's primary key. overrideColumnName goes to
		/// DisplayFieldName and extraInfo fills DataTypeExtraInfo.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
		{
		changeLogsList.Add(new DataAccess.DataChangeLogger()
		{
		Id = this.IdClientEmailSmtpMap, DataSetname = "ClientEmailSmtpMap", FieldName = columnName, OldValue = orginalValue,NewValue = currentValue, DataType = dataType, DisplayFieldName = overrideColumnName, EnumName = enumName,  LookupRefFormula = lookupRefFormula, LookupForeignKeyFormula = lookupForeignKeyFormula, DataTypeExtraInfo = extraInfo, HiddenDataChange = hiddenDataChange
		});
		}
#endregion

		#region LogDatabasePerformance
		/// <summary>
		/// Does nothing when performance logging is switched off. A null query string is replaced
		/// with an empty one. Any exception is swallowed, so a save that has already succeeded is
		/// not reported as failed because of logging.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery,  DataAccess.QueryTypes queryType, int rowCount, string queryStr )
		{
            try
            {
                if (DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled == false)
                {
                    return;
                }
                queryStr = DataAccess.StringExtensions.IfNullOrEmpty(queryStr, string.Empty);
                DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("ClientEmailSmtpMap", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            {
            }
		}
		#endregion
		
		#endregion
	
		#region Static 

		/// <summary>
		/// Deletes by key without loading the row. Because the state is Deleted, Save creates no
		/// copies for other groups and LogChanges records nothing.
		/// </summary>
		public static void Delete(long idClientEmailSmtpMap)
		{
			ClientEmailSmtpMap entity = new ClientEmailSmtpMap() { IdClientEmailSmtpMap = idClientEmailSmtpMap };
			entity.AcceptChanges(); //Turns on Delete. Needed to make sure if other loaded data sets save it doesn't save this one!
			entity.MarkAsDeleted();
			entity.Save();
		}

		
		/// <summary>
		/// Same delete as above, but passes the given access type to the base save overload.
		/// </summary>
		public static void Delete(long idClientEmailSmtpMap, esSqlAccessType sqlAccessType)
		{
			ClientEmailSmtpMap entity = new ClientEmailSmtpMap() { IdClientEmailSmtpMap = idClientEmailSmtpMap };
			entity.AcceptChanges(); //Turns on Delete. Needed to make sure if other loaded data sets save it doesn't save this one!
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}

		#endregion

		#region Prefetch

		/// <summary>
		/// Describes how to prefetch the EmailSent children: they are matched on
		/// IdClientEmailSmtpMap on both sides, with a single-column key.
		/// </summary>
		public static esPrefetchMap Prefetch_EmailSentCollectionByIdClientEmailSmtpMap
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = new esPrefetchDelegate(EmailSentCollectionByIdClientEmailSmtpMap_Delegate);
				map.PropertyName = "EmailSentCollectionByIdClientEmailSmtpMap";
				map.MyColumnName = "IdClientEmailSmtpMap";
				map.ParentColumnName = "IdClientEmailSmtpMap";
				map.IsMultiPartKey = false;
                
				return map;
			}
		}
		
		/// <summary>
		/// Builds one step of a prefetch join chain. The first call makes the EmailSent query the
		/// root, each call inner-joins a new aliased parent query on the key, and the parent
		/// becomes You, so a further level joins onto it.
		/// </summary>
		static private void EmailSentCollectionByIdClientEmailSmtpMap_Delegate(esPrefetchParameters data)
		{
			ClientEmailSmtpMapQuery parent = new ClientEmailSmtpMapQuery(data.NextAlias());
			EmailSentQuery me = data.You != null ? data.You as EmailSentQuery : new EmailSentQuery(data.NextAlias());
            if (data.Root == null) { data.Root = me; }

			data.Root.InnerJoin(parent).On(parent.IdClientEmailSmtpMap == me.IdClientEmailSmtpMap);
			
			data.You = parent;
		}

		#endregion

		#region EmailSentCollectionByIdClientEmailSmtpMap - Zero To Many
		
		[XmlIgnore]
		public EmailSentCollection EmailSentCollectionByIdClientEmailSmtpMap
		{
		// Created once and registered for post-save, so the children are saved after this row and
		// ApplyPostSaveKeys can give new children its key.
		get
		{
		if(_EmailSentCollectionByIdClientEmailSmtpMap == null)
		{
			_EmailSentCollectionByIdClientEmailSmtpMap = new EmailSentCollection();
			_EmailSentCollectionByIdClientEmailSmtpMap.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ClientEmailSmtpMap", "CollLoad");
			this.SetPostSave("EmailSentCollectionByIdClientEmailSmtpMap", _EmailSentCollectionByIdClientEmailSmtpMap);
			

				_EmailSentCollectionByIdClientEmailSmtpMap.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1 ,this.forceDatabaseGroup, "ClientEmailSmtpMap", "CollLoad"); 
				// With lazy loading disabled, the collection stays empty rather than loaded, but
				// it still records the foreign key below.
				if (!this.es.IsLazyLoadDisabled)
				{
					_EmailSentCollectionByIdClientEmailSmtpMap.Query.Where(_EmailSentCollectionByIdClientEmailSmtpMap.Query.IdClientEmailSmtpMap == this.IdClientEmailSmtpMap);
					_EmailSentCollectionByIdClientEmailSmtpMap.Query.Load();
				}
				// Stores this row's key as the collection's foreign key value. The value is taken
				// at first access, so it is the current key, which may still be unset on a new
				// row.
				_EmailSentCollectionByIdClientEmailSmtpMap.fks.Add("IdClientEmailSmtpMap", this.IdClientEmailSmtpMap);
		}

		return _EmailSentCollectionByIdClientEmailSmtpMap;
		}
	
		set
		{
		// Only null is accepted; it drops the cached collection and its post-save registration, so
		// the next get reloads it.
		if (value != null) throw new Exception("'value' Must be null");
		if (_EmailSentCollectionByIdClientEmailSmtpMap != null)
		{
		this.RemovePostSave("EmailSentCollectionByIdClientEmailSmtpMap");
		_EmailSentCollectionByIdClientEmailSmtpMap = null;}
		}
		}
		#endregion

		#region UpToClientByIdClient - Many To One
		
		[XmlIgnore]
		public Client UpToClientByIdClient
		{
		get
		{
		// Returns null whenever lazy loading is disabled, even if a parent was already assigned or
		// loaded.
		if(this.es.IsLazyLoadDisabled)
		{
		return null;
		}
			// Loads the parent on first access only when IdClient is set; with a null IdClient the
			// getter returns null.
			if(_UpToClientByIdClient == null && 
			IdClient != null)
			{
				_UpToClientByIdClient = new Client();
				_UpToClientByIdClient.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ClientEmailSmtpMap", "CollLoad");
				// Registered for pre-save, so the parent is saved before this row and
				// ApplyPreSaveKeys copies its key into IdClient.
				this.SetPreSave("UpToClientByIdClient", _UpToClientByIdClient);
				_UpToClientByIdClient.Query.Where(_UpToClientByIdClient.Query.IdClient == this.IdClient);
							
								_UpToClientByIdClient.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1 ,this.forceDatabaseGroup, "ClientEmailSmtpMap", "CollLoad"); 
				_UpToClientByIdClient.Query.Load();
			}

			return _UpToClientByIdClient;
		}
		
		set
		{
			// The old parent is unregistered first, so replacing or clearing it never leaves a
			// stale pre-save entry.
			this.RemovePreSave("UpToClientByIdClient");
			

			if(value == null)
			{
				this.IdClient = null;
				this._UpToClientByIdClient = null;
			}
			else
			{
				this.IdClient = value.IdClient;
				this._UpToClientByIdClient = value;
				this.SetPreSave("UpToClientByIdClient", _UpToClientByIdClient);
			}
			
		}
		}
		#endregion
		
		#region UpToClientEmailSmtpByIdClientEmailSmtp - Many To One
		
		[XmlIgnore]
		public ClientEmailSmtp UpToClientEmailSmtpByIdClientEmailSmtp
		{
		get
		{
		// Same rule as for the client parent: a null result whenever lazy loading is off.
		if(this.es.IsLazyLoadDisabled)
		{
		return null;
		}
			if(_UpToClientEmailSmtpByIdClientEmailSmtp == null && 
			IdClientEmailSmtp != null)
			{
				_UpToClientEmailSmtpByIdClientEmailSmtp = new ClientEmailSmtp();
				_UpToClientEmailSmtpByIdClientEmailSmtp.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ClientEmailSmtpMap", "CollLoad");
				this.SetPreSave("UpToClientEmailSmtpByIdClientEmailSmtp", _UpToClientEmailSmtpByIdClientEmailSmtp);
				_UpToClientEmailSmtpByIdClientEmailSmtp.Query.Where(_UpToClientEmailSmtpByIdClientEmailSmtp.Query.IdClientEmailSmtp == this.IdClientEmailSmtp);
							
								_UpToClientEmailSmtpByIdClientEmailSmtp.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1 ,this.forceDatabaseGroup, "ClientEmailSmtpMap", "CollLoad"); 
				_UpToClientEmailSmtpByIdClientEmailSmtp.Query.Load();
			}

			return _UpToClientEmailSmtpByIdClientEmailSmtp;
		}
		
		set
		{
			// Assigning null also clears IdClientEmailSmtp; assigning a parent copies its current
			// key and registers it so a key assigned later is picked up at save.
			this.RemovePreSave("UpToClientEmailSmtpByIdClientEmailSmtp");
			

			if(value == null)
			{
				this.IdClientEmailSmtp = null;
				this._UpToClientEmailSmtpByIdClientEmailSmtp = null;
			}
			else
			{
				this.IdClientEmailSmtp = value.IdClientEmailSmtp;
				this._UpToClientEmailSmtpByIdClientEmailSmtp = value;
				this.SetPreSave("UpToClientEmailSmtpByIdClientEmailSmtp", _UpToClientEmailSmtpByIdClientEmailSmtp);
			}
			
		}
		}
		#endregion
		

	
		#region esGetCollectionByProperty

		/// <summary>
		/// Lets prefetch find the child collection by name; any other name gives null.
		/// </summary>
		protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			esEntityCollectionBase coll = null;
		
			switch (name)
			{
				case "EmailSentCollectionByIdClientEmailSmtpMap":
					coll = this.EmailSentCollectionByIdClientEmailSmtpMap;
					break;
				
				default:
					break;
			}

			return coll;
		}

		#endregion



		#region Protected/Private Methods
		
		/// <summary>
		/// Exposes the EmailSent collection as the only child property for hierarchical data
		/// binding.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			
            props.Add(new esPropertyDescriptor(this, "EmailSentCollectionByIdClientEmailSmtpMap", typeof(EmailSentCollection), new EmailSent()));
            
			return props;
		}

		/// <summary>
		/// Runs before the save and copies each assigned parent's key into the foreign key, which
		/// covers parents that got their key in the same save. Deleted rows are skipped.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			if (!this.es.IsDeleted && this._UpToClientByIdClient != null)
			{
				this.IdClient = this._UpToClientByIdClient.IdClient;
			}
			if (!this.es.IsDeleted && this._UpToClientEmailSmtpByIdClientEmailSmtp != null)
			{
				this.IdClientEmailSmtp = this._UpToClientEmailSmtpByIdClientEmailSmtp.IdClientEmailSmtp;
			}
		}
		/// <summary>
		/// Runs after this row is saved; only children still marked Added receive its key, so
		/// existing children keep their stored value.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
			if (this._EmailSentCollectionByIdClientEmailSmtpMap != null)
			{
				foreach(EmailSent obj in this._EmailSentCollectionByIdClientEmailSmtpMap)
				{
					if (obj.es.IsAdded)
					{
						obj.IdClientEmailSmtpMap = this.IdClientEmailSmtpMap;
					}
				}
			}
		}

		#endregion
		
	}
}
