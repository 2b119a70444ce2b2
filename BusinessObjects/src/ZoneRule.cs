/*
 * Saves a zone rule row and mirrors each insert, update or delete into the other database groups
 * that SessionData lists for "ZoneRule". Save first builds one copy per group, then records
 * field-level change logs, saves this row and times the save. After that it stamps this row's keys
 * onto each copy and saves them. Copies carry lookForOtherTablesToSave = false, so their own Save
 * only writes the row. The Zone and Suburb parents load lazily from the same forced group, and
 * ApplyPreSaveKeys copies their keys back before a save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Diagnostics;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("ZoneRule")]
	public class ZoneRule : esZoneRule
	{
		public ZoneRule()
		{
			
		}
		
		#region Private fields
		
		/// <summary>
		/// Starts true, so a row saved by application code fans out to the other groups. Every copy
		/// made in Save sets it to false, so saving that copy only calls base.Save and never starts
		/// another fan-out.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		
		#endregion

		#region Protected Internal Properties

		/// <summary>
		/// This is for my debugging only, can be removed or commented out.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}
		#endregion

		#region IEntity Members


		/// <summary>
		/// Hands back a fresh, empty ZoneRule of the same type.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new ZoneRule();
		}

		#endregion

		/// <summary>
		/// Clone the object
		/// </summary>
		public override T Clone<T>()
		{
			// Copies only the columns that GetCurrentListOfColumns reports, and skips any whose
			// lower-cased name starts with "id". For example, ZonePostcodeRange and ZoneRuleStatus
			// are copied, but IdZoneRule, IdZone, IdSuburb and IdClient are not. Callers set those
			// keys on the clone themselves.
			T clone = Activator.CreateInstance<T>();
			List<string> existingListValues = base.GetCurrentListOfColumns();
			
			foreach (string key in existingListValues)
			{
				if (!key.ToLower().StartsWith("id"))
				{
					object dataValue = GetColumn(key);
					clone.SetColumn(key, dataValue);
				}
			}

			return clone;
		}
		

		/// <summary>
		/// Clone the object
		/// </summary>
		public void Clone(esEntity entity)
		{
			// Uses the same "id" filter as Clone<T>, but writes into an existing entity, so that
			// entity's own key and foreign-key columns stay as they were.
			List<string> existingListValues = base.GetCurrentListOfColumns();

			foreach (string key in existingListValues)
			{
				if (!key.ToLower().StartsWith("id"))//Probably primary keys
				{
					object dataValue = GetColumn(key);
					entity.SetColumn(key, dataValue);
				}
			}
		}

		/// <summary>
		/// On save, revision control and audit table updates
		/// </summary>
		public override void Save()
		{
			// manage what connection and database
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ZoneRule", "Save");

			// Records the row state on entry, because the loop after base.Save decides from it
			// whether the new key must be pushed to the copies.
			bool addedEntity = (this.RowState == esDataRowState.Added);

			// The copies are only collected here; they are saved after this row so that they can
			// take its final keys.
			List<ZoneRule> entitiesToSave = new List<ZoneRule>();
			if (this.lookForOtherTablesToSave)
			{
				// Runs once for each group number returned for this table and this row's forced
				// group. An empty result leaves entitiesToSave empty, and then only this row is
				// saved.
				foreach (int group in DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ZoneRule", this.forceDatabaseGroup))
				{
					// A modified row may be missing in another group, so it is loaded there first.
					// If it is absent and the group is not 0, a copy is sent as an insert with the
					// same key; group 0 is skipped.
					if (this.RowState == esDataRowState.Modified) // may not exist in other table so change to add or add to add
					{
						ZoneRule test = new ZoneRule();
						test.ForceDataBaseGroup(group);
						if (!test.LoadByPrimaryKey(this.IdZoneRule))
						{
							if (group == 0) continue;
							test = this.Clone<ZoneRule>();
							test.IdZoneRule = this.IdZoneRule;
							// Turns off auto-increment on the copy so the insert writes the same
							// IdZoneRule instead of letting the other group assign a new one.
							test.Meta.Columns.FindByColumnName("IdZoneRule").IsAutoIncrement = false;
							test.ForceDataBaseGroup(group);
							test.RowState = esDataRowState.Added;
						}
						// Blocks recursion: the copy's own Save takes the else branch and only
						// writes the row.
						test.lookForOtherTablesToSave = false;
						// Copies the current non-id column values over the loaded or cloned row.
						// Modified copies then carry this row's edits; their foreign keys are
						// copied after base.Save.
						this.Clone(test);
						entitiesToSave.Add(test);
					}
					else if (this.RowState == esDataRowState.Added) // force the entity to also save to other tables
					{
						// A new row has no key yet, and the clone leaves out all id columns.
						// IdZoneRule and the foreign keys are filled in after base.Save, at the
						// end of this method.
						ZoneRule test = this.Clone<ZoneRule>();
						test.ForceDataBaseGroup(group);
						test.lookForOtherTablesToSave = false;
						entitiesToSave.Add(test);
					}
					else if (this.RowState == esDataRowState.Deleted) // remove the row from other tables where it exists
					{
						// A delete is mirrored only where the key loads in that group. Groups
						// without the row get no copy.
						ZoneRule test = new ZoneRule();
						test.ForceDataBaseGroup(group);
						if (test.LoadByPrimaryKey(this.IdZoneRule))
						{
							test.MarkAsDeleted();
							test.lookForOtherTablesToSave = false;
							entitiesToSave.Add(test);
						}
					}
				}
			}
			else
			{
				// Reached for copies made above, and for any row whose flag was cleared. No change
				// log, performance entry or search text is produced here.
				base.Save();
				return;
			}

			// The timing covers change logging, search text, the database save and the log write.
			DateTime startQuery = DateTime.UtcNow;
			List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();
			// Must run before base.Save, because LogChanges reads original column values and only
			// does so while the row is still in the Modified state.
			this.LogChanges(changeLogsList);
			this.SetSearchText();
			base.Save();
			if (changeLogsList.Count > 0)
			{
				DataAccess.DataLog.ProcessLog(changeLogsList);
			}
			DateTime endQuery = DateTime.UtcNow;
			// Reports a row count of 1 and the last SQL run by this entity's query.
			LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);

			// Each copy is saved in turn, in group order, after this row has been written.
			foreach (ZoneRule ent in entitiesToSave)
			{
				// Only inserts need the key pushed. For example, if this row was given IdZoneRule
				// 812, every copy is inserted with 812 and auto-increment off. Modified copies
				// already hold the loaded or assigned key.
				if (addedEntity)//Sync any new primary keys to other tables
				{
					ent.IdZoneRule = this.IdZoneRule;
					ent.Meta.Columns.FindByColumnName("IdZoneRule").IsAutoIncrement = false;
				}
				// Taken after base.Save, which may have applied the key of a zone or suburb saved
				// first; a deleted copy is deleted by its key alone.
				ent.IdZone = this.IdZone;
				ent.IdSuburb = this.IdSuburb;
				ent.IdClient = this.IdClient;
				ent.Save();
			}

		}
		
		internal void SetSearchText()
		{
			if (this.RowState == esDataRowState.Added || this.RowState == esDataRowState.Modified)
			{
				string results = string.Empty;
			}
		}

		/// <summary>
		/// Maps an exact, case-sensitive column name to its CLR type name. Any other name, such as
		/// "idzone", gives an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case "IdZoneRule":
					return "System.Int64";
				case "IdZone":
					return "System.Int64";
				case "ZonePostcodeRange":
					return "System.String";
				case "IdSuburb":
					return "System.Int64";
				case "ZoneRuleCreatedDate":
					return "System.DateTime";
				case "ZoneRuleCreatedIdUser":
					return "System.Int64";
				case "IdClient":
					return "System.Int64";
				case "ZoneRuleStatus":
					return "System.Int32";
				default:
					return "";
			}
		}
		
		/// <summary>
		/// Logging change logs entries that is being created by our pattern.
		/// </summary>
		internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
		{
			// Produces entries only for Modified rows. Added, Deleted and Unchanged rows add
			// nothing to the list. Seven columns are checked, and IdZoneRule is not among them.
			if (this.RowState == esDataRowState.Modified)
			{
				object originValue = null;
				string newValue;
				string dataType = String.Empty;
				string enumName = String.Empty; 
				
					// Each block compares the original value, turned into a string, with the
					// matching str value. If either side is null the block is skipped, so a change
					// from or to null is not logged. For example, an original 5 and a new "7"
					// gives the entry "5" → "7".
					originValue = this.GetOriginalColumnValue(ZoneRuleMetadata.ColumnNames.IdZone);
					newValue = str.IdZone;
					dataType = "System.Int64";
					enumName = String.Empty; 
					if (originValue != null && newValue != null && Convert.ToString(originValue) != newValue)
					{
						string orgVal = Convert.ToString(originValue);
						bool hiddenDataChange = false; 
						
							string lookupRefFormula = "";
							string lookupForeignKeyFormula = "";
							string extraInfo = "";
							string displayColumnName = "";
							string originalColumnName = ZoneRuleMetadata.ColumnNames.IdZone;
							string originalDisplayColumnName = "";
							AddChangeLog(orgVal, newValue, originalColumnName, originalDisplayColumnName, dataType, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, displayColumnName, changeLogsList, hiddenDataChange); 
					}
				
					originValue = this.GetOriginalColumnValue(ZoneRuleMetadata.ColumnNames.ZonePostcodeRange);
					newValue = str.ZonePostcodeRange;
					dataType = "System.String";
					enumName = String.Empty; 
					if (originValue != null && newValue != null && Convert.ToString(originValue) != newValue)
					{
						string orgVal = Convert.ToString(originValue);
						bool hiddenDataChange = false; 
						
							string lookupRefFormula = "";
							string lookupForeignKeyFormula = "";
							string extraInfo = "";
							string displayColumnName = "";
							string originalColumnName = ZoneRuleMetadata.ColumnNames.ZonePostcodeRange;
							string originalDisplayColumnName = "";
							AddChangeLog(orgVal, newValue, originalColumnName, originalDisplayColumnName, dataType, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, displayColumnName, changeLogsList, hiddenDataChange); 
					}
				
					originValue = this.GetOriginalColumnValue(ZoneRuleMetadata.ColumnNames.IdSuburb);
					newValue = str.IdSuburb;
					dataType = "System.Int64";
					enumName = String.Empty; 
					if (originValue != null && newValue != null && Convert.ToString(originValue) != newValue)
					{
						string orgVal = Convert.ToString(originValue);
						bool hiddenDataChange = false; 
						
							string lookupRefFormula = "";
							string lookupForeignKeyFormula = "";
							string extraInfo = "";
							string displayColumnName = "";
							string originalColumnName = ZoneRuleMetadata.ColumnNames.IdSuburb;
							string originalDisplayColumnName = "";
							AddChangeLog(orgVal, newValue, originalColumnName, originalDisplayColumnName, dataType, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, displayColumnName, changeLogsList, hiddenDataChange); 
					}
				
					originValue = this.GetOriginalColumnValue(ZoneRuleMetadata.ColumnNames.ZoneRuleCreatedDate);
					newValue = str.ZoneRuleCreatedDate;
					dataType = "System.DateTime";
					enumName = String.Empty; 
					if (originValue != null && newValue != null && Convert.ToString(originValue) != newValue)
					{
						string orgVal = Convert.ToString(originValue);
						// Once a date difference is found, both sides are rewritten as tick
						// counts. A missing new value becomes "0", so the log stores numbers
						// rather than culture-formatted date text.
						if (originValue is DateTime)
						{
							DateTime origD = (DateTime)originValue;
							orgVal = origD.Ticks.ToString();
							newValue = this.ZoneRuleCreatedDate.HasValue ? this.ZoneRuleCreatedDate.Value.Ticks.ToString() : "0";
						}
						bool hiddenDataChange = false; 
						
							string lookupRefFormula = "";
							string lookupForeignKeyFormula = "";
							string extraInfo = "";
							string displayColumnName = "";
							string originalColumnName = ZoneRuleMetadata.ColumnNames.ZoneRuleCreatedDate;
							string originalDisplayColumnName = "";
							AddChangeLog(orgVal, newValue, originalColumnName, originalDisplayColumnName, dataType, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, displayColumnName, changeLogsList, hiddenDataChange); 
					}
				
					originValue = this.GetOriginalColumnValue(ZoneRuleMetadata.ColumnNames.ZoneRuleCreatedIdUser);
					newValue = str.ZoneRuleCreatedIdUser;
					dataType = "System.Int64";
					enumName = String.Empty; 
					if (originValue != null && newValue != null && Convert.ToString(originValue) != newValue)
					{
						string orgVal = Convert.ToString(originValue);
						bool hiddenDataChange = false; 
						
							string lookupRefFormula = "";
							string lookupForeignKeyFormula = "";
							string extraInfo = "";
							string displayColumnName = "";
							string originalColumnName = ZoneRuleMetadata.ColumnNames.ZoneRuleCreatedIdUser;
							string originalDisplayColumnName = "";
							AddChangeLog(orgVal, newValue, originalColumnName, originalDisplayColumnName, dataType, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, displayColumnName, changeLogsList, hiddenDataChange); 
					}
				
					originValue = this.GetOriginalColumnValue(ZoneRuleMetadata.ColumnNames.IdClient);
					newValue = str.IdClient;
					dataType = "System.Int64";
					enumName = String.Empty; 
					if (originValue != null && newValue != null && Convert.ToString(originValue) != newValue)
					{
						string orgVal = Convert.ToString(originValue);
						bool hiddenDataChange = false; 
						
							string lookupRefFormula = "";
							string lookupForeignKeyFormula = "";
							string extraInfo = "";
							string displayColumnName = "";
							string originalColumnName = ZoneRuleMetadata.ColumnNames.IdClient;
							string originalDisplayColumnName = "";
							AddChangeLog(orgVal, newValue, originalColumnName, originalDisplayColumnName, dataType, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, displayColumnName, changeLogsList, hiddenDataChange); 
					}
				
					originValue = this.GetOriginalColumnValue(ZoneRuleMetadata.ColumnNames.ZoneRuleStatus);
					newValue = str.ZoneRuleStatus;
					dataType = "System.Int32";
					enumName = String.Empty; 
					if (originValue != null && newValue != null && Convert.ToString(originValue) != newValue)
					{
						string orgVal = Convert.ToString(originValue);
						bool hiddenDataChange = false; 
						
							string lookupRefFormula = "";
							string lookupForeignKeyFormula = "";
							string extraInfo = "";
							string displayColumnName = "";
							string originalColumnName = ZoneRuleMetadata.ColumnNames.ZoneRuleStatus;
							string originalDisplayColumnName = "";
							AddChangeLog(orgVal, newValue, originalColumnName, originalDisplayColumnName, dataType, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, displayColumnName, changeLogsList, hiddenDataChange); 
					}
				
			}
		}

		/// <summary>
		/// AddChangeLog help wrapper.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			// Builds one DataChangeLogger keyed by this row's IdZoneRule under the dataset name
			// "ZoneRule" and appends it to the caller's list. Nothing is written until the caller
			// passes the list to DataLog.ProcessLog.
			changeLogsList.Add(new DataAccess.DataChangeLogger
			{
				Id = this.IdZoneRule,
				DataSetname = "ZoneRule",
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
		/// LogChanges help wrapper.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
		{
			// Any exception from performance logging is caught and dropped, so this logging never
			// makes a save fail.
			try
			{
				if (DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled)
				{
					queryStr = DataAccess.StringExtensions.IfNullOrEmpty(queryStr, string.Empty);
					DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("ZoneRule", startQuery, endQuery,
						queryStr, rowCount, queryType));
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Delete a entity by calling Save on that entity.
		/// </summary>
		public static void Delete(System.Int64 idZoneRule)
		{
			// Builds a row holding only the key, accepts it as unchanged, then marks it deleted.
			// The parameterless Save then follows its Deleted path, which also removes the row
			// from other groups where it loads.
			ZoneRule entity = new ZoneRule();
			entity.IdZoneRule = idZoneRule;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// Delete a entity by calling Save on that entity.
		/// </summary>
		public static void Delete(System.Int64 idZoneRule, esSqlAccessType sqlAccessType)
		{
			ZoneRule entity = new ZoneRule();
			entity.IdZoneRule = idZoneRule;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			// Calls the Save overload that takes an access type, not the parameterless override in
			// this class.
			entity.Save(sqlAccessType);
		}


		#region Foreign Keys
		
		/// <summary>
		/// Many to One
		/// Foreign Key Name - [FK__ZoneRule__IdSubu__6583ED83]
		/// </summary>
		[XmlIgnore]
		public Suburbs UpToSuburbsByIdSuburb
		{
			// Returns null whenever lazy loading is disabled. Otherwise it loads the parent once,
			// when nothing is cached and IdSuburb has a value, using the connection for this row's
			// forced group. It then registers the parent for pre-save, so ApplyPreSaveKeys can
			// copy its key back.
			get
			{
				if (base.es.IsLazyLoadDisabled) return null;

				if(this._UpToSuburbsByIdSuburb == null && IdSuburb != null)
				{
					this._UpToSuburbsByIdSuburb = new Suburbs();
					this._UpToSuburbsByIdSuburb.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ZoneRule", "CollLoad");
					this.SetPreSave("UpToSuburbsByIdSuburb", this._UpToSuburbsByIdSuburb);
					this._UpToSuburbsByIdSuburb.Query.Where(this._UpToSuburbsByIdSuburb.Query.IdSuburb == this.IdSuburb);
					this._UpToSuburbsByIdSuburb.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ZoneRule", "CollLoad");
					this._UpToSuburbsByIdSuburb.Query.Load();
				}

				return this._UpToSuburbsByIdSuburb;
			}
			
			// Assigning null clears IdSuburb. Assigning a suburb copies its current key and
			// registers it, so a key it gains later is picked up again at save time.
			set
			{
				this.RemovePreSave("UpToSuburbsByIdSuburb");
				this._UpToSuburbsByIdSuburb = value;
				if(value == null)
				{
					this.IdSuburb = null;
					this._UpToSuburbsByIdSuburb = null;
				}
				else
				{
					this.IdSuburb = value.IdSuburb;
					this._UpToSuburbsByIdSuburb = value;
					this.SetPreSave("UpToSuburbsByIdSuburb", this._UpToSuburbsByIdSuburb);
				}
				
			}
		}
		#endregion
		
		#region Foreign Keys
		
		/// <summary>
		/// Many to One
		/// Foreign Key Name - [FK__ZoneRule__IdZone__66780BBC]
		/// </summary>
		[XmlIgnore]
		public Zone UpToZoneByIdZone
		{
			// Loads the Zone parent the same way as the suburb getter, with the same lazy-load and
			// group rules.
			get
			{
				if (base.es.IsLazyLoadDisabled) return null;

				if(this._UpToZoneByIdZone == null && IdZone != null)
				{
					this._UpToZoneByIdZone = new Zone();
					this._UpToZoneByIdZone.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ZoneRule", "CollLoad");
					this.SetPreSave("UpToZoneByIdZone", this._UpToZoneByIdZone);
					this._UpToZoneByIdZone.Query.Where(this._UpToZoneByIdZone.Query.IdZone == this.IdZone);
					this._UpToZoneByIdZone.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ZoneRule", "CollLoad");
					this._UpToZoneByIdZone.Query.Load();
				}

				return this._UpToZoneByIdZone;
			}
			
			// Works like the suburb setter: null clears IdZone, and a zone copies its key and is
			// registered for pre-save.
			set
			{
				this.RemovePreSave("UpToZoneByIdZone");
				this._UpToZoneByIdZone = value;
				if(value == null)
				{
					this.IdZone = null;
					this._UpToZoneByIdZone = null;
				}
				else
				{
					this.IdZone = value.IdZone;
					this._UpToZoneByIdZone = value;
					this.SetPreSave("UpToZoneByIdZone", this._UpToZoneByIdZone);
				}
				
			}
		}
		#endregion
		
		/// <summary>
		/// Copies each attached parent's current key into this row's foreign key, unless the row is
		/// deleted. For example, if a newly attached Zone was saved first and given IdZone 40, this
		/// row's IdZone becomes 40 before it is written.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			if(!this.es.IsDeleted && this._UpToSuburbsByIdSuburb != null)
			{
				this.IdSuburb = this._UpToSuburbsByIdSuburb.IdSuburb;
			}
			if(!this.es.IsDeleted && this._UpToZoneByIdZone != null)
			{
				this.IdZone = this._UpToZoneByIdZone.IdZone;
			}
		}
	}
}
