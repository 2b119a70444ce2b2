/*
 * Defines the ScheduleEvent entity and its save, copy, change-log and child-collection logic on
 * top of the base esScheduleEvent. Save resolves a connection name through SessionData. When other
 * database groups are configured, it builds copies of the row for each group, saves this row with
 * change and performance logging, and then saves the copies with the key this row ended up with.
 * Two child collections, trigger rows and trigger-data rows, are loaded lazily by IdScheduleEvent.
 * They are registered for post-save, so ApplyPostSaveKeys can stamp this row's key onto newly
 * added children. Prefetch maps and their delegates build parent-to-child joins on the same
 * column.
 */
namespace BusinessObjects;

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;


	/// <summary>
	/// Entity for one schedule event row; the lookForOtherTablesToSave flag and the two lazily
	/// created child collections are the only state added to the base.
	/// </summary>
	[XmlType("ScheduleEvent")]
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	public class ScheduleEvent : esScheduleEvent
	{
		/// <summary>
		/// Backing field for the trigger collection; null until the getter first runs, and set back
		/// to null only through the property setter.
		/// </summary>
		private ScheduleEventTriggerCollection _ScheduleEventTriggerCollectionByIdScheduleEvent;
		/// <summary>
		/// Backing field for the trigger-data collection, with the same lifecycle as the trigger
		/// collection field.
		/// </summary>
		private ScheduleEventTriggerDataCollection _ScheduleEventTriggerDataCollectionByIdScheduleEvent;
		/// <summary>
		/// True on normal instances. Save sets it false on each copy it builds for another group,
		/// so the copy's own Save goes straight to base.Save and does not build copies of its own.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public ScheduleEvent()
		{
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		override protected esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}

		override public esEntity CreateInstance()
	    {
	        return new ScheduleEvent();
        }
		/// <summary>
		/// Builds a new T and copies every current column whose lower-cased name does not start
		/// with "id". For example, IdScheduleEvent and IdClient are skipped, while
		/// ScheduleEventCreatedIdUser is copied because it starts with "schedule".
		/// </summary>
		public override T Clone<T>()
		{
			T obj = Activator.CreateInstance<T>();

			foreach (string columnName in base.GetCurrentListOfColumns())
			{
				if (!columnName.ToLower().StartsWith("id"))
				{
					object value = this.GetColumn(columnName);
					obj.SetColumn(columnName, value);
				}
			}
			return obj;
		}

		/// <summary>
		/// Same column filter as Clone&lt;T&gt;, but writes onto an existing entity. Save uses it
		/// to overwrite a copy loaded from another group with this row's values.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (string columnName in base.GetCurrentListOfColumns())
			{
				if (!columnName.ToLower().StartsWith("id"))
				{
					object value = this.GetColumn(columnName);
					entity.SetColumn(columnName, value);
				}
			}

		}

		/// <summary>
		/// The row state seen here decides the path: Modified rows are matched to or cloned into
		/// each other group, Added rows are cloned, and other states build no copies.
		/// </summary>
		public override void Save()
		{
			// Set before any save so that base.Save below runs against the connection chosen for
			// this entity's database group and the "Save" operation.
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ScheduleEvent", "Save");
			// Captured before base.Save, so the loop after the save still knows whether this row
			// was inserted and needs its new key copied onto the clones.
			bool isNewRecord = RowState == esDataRowState.Added;
			// 1.0.23.0 IF NEW ROW PERFORM CHECK TO CHECK IF CLONE NEEDED
			List<ScheduleEvent> otherRecords = new List<ScheduleEvent>();

			// Instances created as copies have this flag false and fall to the else branch: a
			// plain save with no change log or performance log.
			if (this.lookForOtherTablesToSave)
			{
				// 1.0.22.3.01 lets get list of other record numbers to update
				foreach (int otherRecordGroup in SessionData.IfCommonSavetoOtherGroupNumbers("ScheduleEvent", forceDatabaseGroup))
				{

					// For a modified row, the matching row in the other group is loaded by the
					// same key. When it is missing and the group is not 0, a clone with the same
					// key is marked Added so it is inserted there. When the load fails for group
					// 0, the empty instance from the line below is kept and only receives the
					// copied columns.
					if (this.RowState == esDataRowState.Modified)
					{
						ScheduleEvent otherRecord = new ScheduleEvent();
						otherRecord.ForceDataBaseGroup(otherRecordGroup);
						if (!otherRecord.LoadByPrimaryKey(IdScheduleEvent) && otherRecordGroup != 0)//1.0.22.3.01 0 is same record as value passed to sproc in current database group
						{
							otherRecord = this.Clone<ScheduleEvent>();
							otherRecord.IdScheduleEvent = IdScheduleEvent;
							// Auto-increment is switched off on this copy's key column, so the
							// explicitly assigned IdScheduleEvent is the value used for the
							// insert.
							otherRecord.Meta.Columns.FindByColumnName("IdScheduleEvent").IsAutoIncrement = false;
							otherRecord.ForceDataBaseGroup(otherRecordGroup);
							otherRecord.RowState = esDataRowState.Added;                // 1.0.26.1 Use this for new added rows
						}
						otherRecord.lookForOtherTablesToSave = false;
						// Runs for both the loaded and the cloned copy, so either one ends up with
						// this row's non-id column values.
						this.Clone(otherRecord);
						otherRecords.Add(otherRecord);

					}
					else if (RowState == esDataRowState.Added)
					{
						// For a new row the clone has no key yet, because this row's key is only
						// known after base.Save; the loop after the save assigns it.
						ScheduleEvent otherRecord = this.Clone<ScheduleEvent>();
						otherRecord.ForceDataBaseGroup(otherRecordGroup);
						otherRecord.lookForOtherTablesToSave = false;
						otherRecords.Add(otherRecord);
					}
				}
			}
			else
			{
				// Path taken by the copies built above, whose flag is false.
				base.Save();
				return;
			}
			// End 1.0.23.0 IF NEW ROW PERFORM CHECK TO CHECK IF CLONE NEEDED



			DateTime StartQueryTime = DateTime.UtcNow;
			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			// Runs before base.Save because LogChanges compares current values with original
			// values and only acts while the row is still Modified.
			this.LogChanges(changeLogsList);
			this.SetSearchText();
			base.Save();

			// Execute any log queries
			if (changeLogsList.Count > 0) DataLog.ProcessLog(changeLogsList);

			DateTime EndQueryTime = DateTime.UtcNow;
			// Logs one row for this save, with the last query text recorded on this entity's
			// Query.
			LogDatabasePerformance(StartQueryTime, EndQueryTime, QueryTypes.Save, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);


			// 1.0.23.0 IF NEW ROW PERFORM CHECK TO CHECK IF CLONE NEEDED
			foreach (ScheduleEvent otherRecord in otherRecords)
			{
				// New rows copy the key produced by base.Save onto each clone and disable
				// auto-increment, so every group gets the same IdScheduleEvent.
				if (isNewRecord)
				{
					otherRecord.IdScheduleEvent = IdScheduleEvent;
					otherRecord.Meta.Columns.FindByColumnName("IdScheduleEvent").IsAutoIncrement = false;
				}
				// Each copy has lookForOtherTablesToSave false, so this save takes the short path
				// and does not recurse.
				otherRecord.Save();
			}
		}
		/// <summary>
		/// Called from this class's Save and from the collection's batch Save, just before the base
		/// save in both cases.
		/// </summary>
		internal void SetSearchText()
		{
			// 1.0.31.0 Set Search Field
			if (RowState != esDataRowState.Added && RowState != esDataRowState.Modified) return;
			string all = string.Empty;
		}

		/// <summary>
		/// Maps a column name to its .NET type name, matching the dataType strings used in
		/// LogChanges; any unrecognised name returns an empty string. For example,
		/// ScheduleEventNextRunTime gives "System.DateTime".
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case ScheduleEventMetadata.ColumnNames.IdScheduleEvent: return "System.Int64";
				case ScheduleEventMetadata.ColumnNames.IdClient: return "System.Int64";
				case ScheduleEventMetadata.ColumnNames.ScheduleEventTimetableDto: return "System.String";
				case ScheduleEventMetadata.ColumnNames.ScheduleEventTable: return "System.Int32";
				case ScheduleEventMetadata.ColumnNames.ScheduleEventFkId: return "System.Int64";
				case ScheduleEventMetadata.ColumnNames.ScheduleEventStatus: return "System.Int32";
				case ScheduleEventMetadata.ColumnNames.ScheduleEventCreatedDate: return "System.DateTime";
				case ScheduleEventMetadata.ColumnNames.ScheduleEventCreatedIdUser: return "System.Int64";
				case ScheduleEventMetadata.ColumnNames.ScheduleEventNextRunTime: return "System.DateTime";
				case ScheduleEventMetadata.ColumnNames.ScheduleEventOtherInfo: return "System.String";
			}
			return "";
		}

		/// <summary>
		/// Adds one entry per changed column, only for Modified rows and never for IdScheduleEvent.
		/// A column is logged only when both the original value and the string form of the current
		/// value are non-null and their strings differ, so a change to or from null adds no entry.
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			if (this.RowState == esDataRowState.Modified)
			{

				object orginalValue = null;
				string currentValue = null;
				string dataType = string.Empty;
				string dataTypeExtraInfo = string.Empty;

				//ColumnNames.IdClient
				orginalValue = GetOriginalColumnValue(ScheduleEventMetadata.ColumnNames.IdClient);
				currentValue = str.IdClient; 
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					AddChangeLog(Convert.ToString(orginalValue), currentValue, ScheduleEventMetadata.ColumnNames.IdClient, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				}

				//ColumnNames.ScheduleEventTimetableDto
				orginalValue = GetOriginalColumnValue(ScheduleEventMetadata.ColumnNames.ScheduleEventTimetableDto);
				currentValue = str.ScheduleEventTimetableDto; 
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					AddChangeLog(Convert.ToString(orginalValue), currentValue, ScheduleEventMetadata.ColumnNames.ScheduleEventTimetableDto, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				}

				//ColumnNames.ScheduleEventTable
				orginalValue = GetOriginalColumnValue(ScheduleEventMetadata.ColumnNames.ScheduleEventTable);
				currentValue = str.ScheduleEventTable; 
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					AddChangeLog(Convert.ToString(orginalValue), currentValue, ScheduleEventMetadata.ColumnNames.ScheduleEventTable, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				}

				//ColumnNames.ScheduleEventFkId
				orginalValue = GetOriginalColumnValue(ScheduleEventMetadata.ColumnNames.ScheduleEventFkId);
				currentValue = str.ScheduleEventFkId; 
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					AddChangeLog(Convert.ToString(orginalValue), currentValue, ScheduleEventMetadata.ColumnNames.ScheduleEventFkId, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				}

				//ColumnNames.ScheduleEventStatus
				orginalValue = GetOriginalColumnValue(ScheduleEventMetadata.ColumnNames.ScheduleEventStatus);
				currentValue = str.ScheduleEventStatus; 
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					AddChangeLog(Convert.ToString(orginalValue), currentValue, ScheduleEventMetadata.ColumnNames.ScheduleEventStatus, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				}

				//ColumnNames.ScheduleEventCreatedDate
				orginalValue = GetOriginalColumnValue(ScheduleEventMetadata.ColumnNames.ScheduleEventCreatedDate);
				currentValue = str.ScheduleEventCreatedDate; 
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
				// DateTime columns are compared as strings, but once a difference is found both
				// sides are written as tick counts, so the logged values keep full precision.
				if (orginalValue is DateTime)
				{
					orginalValue = ((DateTime)orginalValue).Ticks.ToString();
					currentValue = ScheduleEventCreatedDate.Ticks.ToString();
				}
					AddChangeLog(Convert.ToString(orginalValue), currentValue, ScheduleEventMetadata.ColumnNames.ScheduleEventCreatedDate, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				}
				//ColumnNames.ScheduleEventCreatedIdUser
				orginalValue = GetOriginalColumnValue(ScheduleEventMetadata.ColumnNames.ScheduleEventCreatedIdUser);
				currentValue = str.ScheduleEventCreatedIdUser; 
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					AddChangeLog(Convert.ToString(orginalValue), currentValue, ScheduleEventMetadata.ColumnNames.ScheduleEventCreatedIdUser, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				}

				//ColumnNames.ScheduleEventNextRunTime
				orginalValue = GetOriginalColumnValue(ScheduleEventMetadata.ColumnNames.ScheduleEventNextRunTime);
				currentValue = str.ScheduleEventNextRunTime; 
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
				if (orginalValue is DateTime)
				{
					orginalValue = ((DateTime)orginalValue).Ticks.ToString();
					// This column is nullable, so a missing current value is written as "0" ticks.
					currentValue = ((ScheduleEventNextRunTime != null) ? ScheduleEventNextRunTime.Value.Ticks.ToString() : "0");
				}
					AddChangeLog(Convert.ToString(orginalValue), currentValue, ScheduleEventMetadata.ColumnNames.ScheduleEventNextRunTime, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				}
				//ColumnNames.ScheduleEventOtherInfo
				orginalValue = GetOriginalColumnValue(ScheduleEventMetadata.ColumnNames.ScheduleEventOtherInfo);
				currentValue = str.ScheduleEventOtherInfo; 
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					AddChangeLog(Convert.ToString(orginalValue), currentValue, ScheduleEventMetadata.ColumnNames.ScheduleEventOtherInfo, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				}
			}
		}
		/// <summary>
		/// Appends one DataChangeLogger tagged with this row's key and the dataset name
		/// "ScheduleEvent"; overrideColumnName becomes the display field name.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			changeLogsList.Add(new DataChangeLogger { Id = this.IdScheduleEvent, DataSetname = "ScheduleEvent", FieldName = columnName, OldValue = orginalValue, NewValue = currentValue, DataType = dataType, DisplayFieldName = overrideColumnName, EnumName = enumName, LookupRefFormula = lookupRefFormula, LookupForeignKeyFormula = lookupForeignKeyFormula, DataTypeExtraInfo = extraInfo, HiddenDataChange = hiddenDataChange });
		}
		/// <summary>
		/// Does nothing when performance logging is disabled and turns a null query string into an
		/// empty one. Any exception is caught here, so it does not reach the Save that called it.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				if (!DataLog.LogDatabasePerformanceLoggerEnabled) return;
				queryStr = queryStr.IfNullOrEmpty(string.Empty);
				DataLog.ProcessLog(new DatabasePerformanceLogger("ScheduleEvent", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch (Exception)
			{

			}
		}		

		/// <summary>
		/// Deletes by key without loading the row: a stub carries only the key, and AcceptChanges
		/// puts it in an unchanged state before it is marked deleted. Because the row state is then
		/// Deleted, the group loop in Save builds no copies.
		/// </summary>
		public static void Delete(long idScheduleEvent)
		{
			var obj = new ScheduleEvent();
			obj.IdScheduleEvent = idScheduleEvent;
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save();
		}

		/// <summary>
		/// Calls the Save overload that takes an access type, which this class does not override.
		/// </summary>
		public static void Delete(long idScheduleEvent, esSqlAccessType sqlAccessType)
		{
			var obj = new ScheduleEvent();
			obj.IdScheduleEvent = idScheduleEvent;
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save(sqlAccessType);
		}		

		/// <summary>
		/// Describes the join for prefetching trigger rows: IdScheduleEvent on both sides,
		/// single-column key. The property name is the one CreateCollectionForPrefetch switches on.
		/// </summary>
		public static esPrefetchMap Prefetch_ScheduleEventTriggerCollectionByIdScheduleEvent
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ScheduleEventTriggerCollectionByIdScheduleEvent_Delegate;
				map.PropertyName = "ScheduleEventTriggerCollectionByIdScheduleEvent";
				map.MyColumnName = "IdScheduleEvent";
				map.ParentColumnName = "IdScheduleEvent";
				map.IsMultiPartKey = false;
				return map;
			}
		}

		/// <summary>
		/// Uses the query passed in data.You as the child query, or creates one with the next
		/// alias. The first call makes the child query the root. The parent is then joined on
		/// IdScheduleEvent and handed on through data.You for the next level.
		/// </summary>
		static private void ScheduleEventTriggerCollectionByIdScheduleEvent_Delegate(esPrefetchParameters data)
		{
			ScheduleEventQuery parent = new ScheduleEventQuery(data.NextAlias());
			ScheduleEventTriggerQuery me = data.You != null ? data.You as ScheduleEventTriggerQuery : new ScheduleEventTriggerQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}

			
			data.Root.InnerJoin(parent).On(parent.IdScheduleEvent == me.IdScheduleEvent);

			data.You = parent;
		}

		/// <summary>
		/// The first get creates the collection, points it and its query at this group's "CollLoad"
		/// connection and registers it for post-save. Unless lazy loading is disabled, it loads the
		/// triggers whose IdScheduleEvent equals this row's key. It also records that key as the
		/// collection's foreign key value. Later gets return the cached collection unchanged.
		/// </summary>
		[XmlIgnore]
		public ScheduleEventTriggerCollection ScheduleEventTriggerCollectionByIdScheduleEvent
		{
			get
			{
				if(_ScheduleEventTriggerCollectionByIdScheduleEvent == null)
				{
					_ScheduleEventTriggerCollectionByIdScheduleEvent = new ScheduleEventTriggerCollection();
					this._ScheduleEventTriggerCollectionByIdScheduleEvent.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ScheduleEvent", "CollLoad");
					this.SetPostSave("ScheduleEventTriggerCollectionByIdScheduleEvent", _ScheduleEventTriggerCollectionByIdScheduleEvent);
					object pk = this.IdScheduleEvent;

					this._ScheduleEventTriggerCollectionByIdScheduleEvent.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ScheduleEvent", "CollLoad");
					if(!this.es.IsLazyLoadDisabled)
					{
						this._ScheduleEventTriggerCollectionByIdScheduleEvent.Query.Where(this._ScheduleEventTriggerCollectionByIdScheduleEvent.Query.IdScheduleEvent == this.IdScheduleEvent);
						this._ScheduleEventTriggerCollectionByIdScheduleEvent.Query.Load();
					}

					// Auto-hook up Foreign Key
					this._ScheduleEventTriggerCollectionByIdScheduleEvent.fks.Add(ScheduleEventTriggerMetadata.ColumnNames.IdScheduleEvent, this.IdScheduleEvent);
				}
				return _ScheduleEventTriggerCollectionByIdScheduleEvent;
			}
			
			// Only null is accepted, and anything else throws. Clearing unregisters the post-save
			// hook, so the next get builds and loads a fresh collection.
			set 
			{ 
				if(value != null) throw new Exception("'value' Must be null");
				if (_ScheduleEventTriggerCollectionByIdScheduleEvent != null)
				{
					
					this.RemovePostSave("ScheduleEventTriggerCollectionByIdScheduleEvent");
					_ScheduleEventTriggerCollectionByIdScheduleEvent = null;
					
				}
			} 
		}

		/// <summary>
		/// Same join description as the trigger prefetch map, for the trigger-data table.
		/// </summary>
		public static esPrefetchMap Prefetch_ScheduleEventTriggerDataCollectionByIdScheduleEvent
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ScheduleEventTriggerDataCollectionByIdScheduleEvent_Delegate;
				map.PropertyName = "ScheduleEventTriggerDataCollectionByIdScheduleEvent";
				map.MyColumnName = "IdScheduleEvent";
				map.ParentColumnName = "IdScheduleEvent";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		/// <summary>
		/// Same alias, root and join steps as the trigger delegate, typed for trigger-data queries.
		/// </summary>
		static private void ScheduleEventTriggerDataCollectionByIdScheduleEvent_Delegate(esPrefetchParameters data)
		{
			ScheduleEventQuery parent = new ScheduleEventQuery(data.NextAlias());
			ScheduleEventTriggerDataQuery me = data.You != null ? data.You as ScheduleEventTriggerDataQuery : new ScheduleEventTriggerDataQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}

			
			data.Root.InnerJoin(parent).On(parent.IdScheduleEvent == me.IdScheduleEvent);

			data.You = parent;
		}

		/// <summary>
		/// Same lazy create, load and foreign-key steps as the trigger collection getter, for
		/// trigger-data rows.
		/// </summary>
		[XmlIgnore]
		public ScheduleEventTriggerDataCollection ScheduleEventTriggerDataCollectionByIdScheduleEvent
		{
			get
			{
				if(_ScheduleEventTriggerDataCollectionByIdScheduleEvent == null)
				{
					_ScheduleEventTriggerDataCollectionByIdScheduleEvent = new ScheduleEventTriggerDataCollection();
					this._ScheduleEventTriggerDataCollectionByIdScheduleEvent.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ScheduleEvent", "CollLoad");
					this.SetPostSave("ScheduleEventTriggerDataCollectionByIdScheduleEvent", _ScheduleEventTriggerDataCollectionByIdScheduleEvent);
					object pk = this.IdScheduleEvent;

					this._ScheduleEventTriggerDataCollectionByIdScheduleEvent.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ScheduleEvent", "CollLoad");
					if(!this.es.IsLazyLoadDisabled)
					{
						this._ScheduleEventTriggerDataCollectionByIdScheduleEvent.Query.Where(this._ScheduleEventTriggerDataCollectionByIdScheduleEvent.Query.IdScheduleEvent == this.IdScheduleEvent);
						this._ScheduleEventTriggerDataCollectionByIdScheduleEvent.Query.Load();
					}

					// Auto-hook up Foreign Key
					this._ScheduleEventTriggerDataCollectionByIdScheduleEvent.fks.Add(ScheduleEventTriggerDataMetadata.ColumnNames.IdScheduleEvent, this.IdScheduleEvent);
				}
				return _ScheduleEventTriggerDataCollectionByIdScheduleEvent;
			}
			
			// Same null-only rule and post-save removal as the trigger collection setter.
			set 
			{ 
				if(value != null) throw new Exception("'value' Must be null");
				if (_ScheduleEventTriggerDataCollectionByIdScheduleEvent != null)
				{
					
					this.RemovePostSave("ScheduleEventTriggerDataCollectionByIdScheduleEvent");
					_ScheduleEventTriggerDataCollectionByIdScheduleEvent = null;
					
				}
			} 
		}

		/// <summary>
		/// Returns the collection for a prefetch property name by going through its getter, which
		/// may create and load it; an unrecognised name returns null.
		/// </summary>
		protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			esEntityCollectionBase coll = null;

		    switch (name)
			{
				case "ScheduleEventTriggerCollectionByIdScheduleEvent":
					coll = this.ScheduleEventTriggerCollectionByIdScheduleEvent;
					break;
				case "ScheduleEventTriggerDataCollectionByIdScheduleEvent":
					coll = this.ScheduleEventTriggerDataCollectionByIdScheduleEvent;
					break;
			}
			
			return coll;
		}

		/// <summary>
		/// Lists both child collections, each with a sample element instance, as the hierarchical
		/// properties of this entity.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			props.Add(new esPropertyDescriptor(this, "ScheduleEventTriggerCollectionByIdScheduleEvent", typeof(ScheduleEventTriggerCollection), new ScheduleEventTrigger()));
			props.Add(new esPropertyDescriptor(this, "ScheduleEventTriggerDataCollectionByIdScheduleEvent", typeof(ScheduleEventTriggerDataCollection), new ScheduleEventTriggerData()));
			return props;
		}
		/// <summary>
		/// Only collections that were already created are visited, so nothing is loaded here.
		/// Children in Added state receive this row's IdScheduleEvent, and existing children are
		/// left as they are.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
			if(this._ScheduleEventTriggerCollectionByIdScheduleEvent != null)			{
				foreach(ScheduleEventTrigger obj in this._ScheduleEventTriggerCollectionByIdScheduleEvent)
				{
					if(obj.es.IsAdded)
					{
						obj.IdScheduleEvent = this.IdScheduleEvent;
					}
				}
			}
			if(this._ScheduleEventTriggerDataCollectionByIdScheduleEvent != null)			{
				foreach(ScheduleEventTriggerData obj in this._ScheduleEventTriggerDataCollectionByIdScheduleEvent)
				{
					if(obj.es.IsAdded)
					{
						obj.IdScheduleEvent = this.IdScheduleEvent;
					}
				}
			}
		}

	}
