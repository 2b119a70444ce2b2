/*
 * Persists SecurityControl rows and mirrors each save into the further database groups that
 * SessionData.IfCommonSavetoOtherGroupNumbers yields. Save queues one copy per group, logs changed
 * columns, saves the source row, and then saves the copies. The copies have
 * lookForOtherTablesToSave off, so they write straight through without fanning out again. New
 * copies get the source key only after the source save has produced it. The class also lazily
 * loads and prefetches the child SecurityValue rows linked by IdSecurityControl, and stamps that
 * key onto new children after the parent saves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;
using System.Diagnostics;
using System.Xml.Serialization;
using DataAccess;
using System.Web;

namespace BusinessObjects
{
	[Serializable]
	[XmlType("SecurityControl")]
	[DebuggerDisplay("Data = {Debug}")]
	public class SecurityControl : esSecurityControl
	{
		#region Constructor
		public SecurityControl()
		{
		}
		#endregion

		#region Properties
		/// <summary>
		/// Cached children. The collection is built on the first read of the property below and
		/// dropped only by assigning null to that property.
		/// </summary>
		private SecurityValueCollection _SecurityValueCollectionByIdSecurityControl;
		/// <summary>
		/// Save turns this off on the copies it queues, so their own Save skips fan-out, logging
		/// and timing and just calls base.Save.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		#endregion
		#region Debug View
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug { get { return base.Debug; } }
		#endregion
		#region CreateInstance
		public override esEntity CreateInstance()
		{
			return new SecurityControl();
		}
		#endregion
		#region Clone
		/// <summary>
		/// Copies every current column except those whose name starts with "id" in any letter case,
		/// so the copy has no key; Save sets IdSecurityControl itself where a copy needs it.
		/// </summary>
		public override T Clone<T>()
		{
			T temp = Activator.CreateInstance<T>();
			List<string> cols = base.GetCurrentListOfColumns();
			foreach (String item in cols)
			{
				if (!item.ToLower().StartsWith("id"))
				{
					object value = base.GetColumn(item);
					temp.SetColumn(item, value);
				}
			}
			return temp;
		}
		/// <summary>
		/// Overwrites an existing entity's columns with this entity's values, skipping every column
		/// whose name starts with "id", so the target keeps its own key.
		/// </summary>
		public void Clone(esEntity entity)
		{
			List<string> cols = base.GetCurrentListOfColumns();
			foreach (String item in cols)
			{
				if (!item.ToLower().StartsWith("id"))
				{
					object value = this.GetColumn(item);
					entity.SetColumn(item, value);
				}
			}
		}
		#endregion

		#region Save
		public override void Save()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "SecurityControl", "Save");
											
			
			// Decide whether we are updating the source DataBaseGroup or others
			bool firstTimeSave = (this.RowState == esDataRowState.Added);
			// Copies are saved only after the source row, because new copies need the key the
			// source save generates.
			List<SecurityControl> otherTablesToSave = new List<SecurityControl>();
			
			// Make sure we don't call data twice if location is in the same location as common
			if (lookForOtherTablesToSave)
			{
				foreach (var databaseGroupNumber in SessionData.IfCommonSavetoOtherGroupNumbers("SecurityControl", forceDatabaseGroup))
				{
					if (this.RowState == esDataRowState.Modified)
					{
						SecurityControl foundSecurityControlLocation = new SecurityControl(); 
						foundSecurityControlLocation.ForceDataBaseGroup(databaseGroupNumber);
						// Loads the same key in the target group so an existing row there is
						// updated rather than duplicated.
						bool found = foundSecurityControlLocation.LoadByPrimaryKey(this.IdSecurityControl);
						// A key missing from a group other than 0 becomes an inserted copy that
						// keeps the source key with auto-increment off; e.g. id 17 absent from
						// group 2 is added there as 17.
						if (!found && databaseGroupNumber != 0)
						{
							foundSecurityControlLocation = this.Clone<SecurityControl>();
							foundSecurityControlLocation.IdSecurityControl = this.IdSecurityControl;
							foundSecurityControlLocation.Meta.Columns.FindByColumnName("IdSecurityControl").IsAutoIncrement = false;
							foundSecurityControlLocation.ForceDataBaseGroup(databaseGroupNumber);
							foundSecurityControlLocation.RowState = esDataRowState.Added;
						}
						// The queued entity must not fan out again, and Clone then gives it the
						// source's current non-key values.
						foundSecurityControlLocation.lookForOtherTablesToSave = false;
						this.Clone(foundSecurityControlLocation);
						otherTablesToSave.Add(foundSecurityControlLocation);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// New copies start without a key; it is filled in after the source save.
						SecurityControl newSecurityControl = this.Clone<SecurityControl>();
						newSecurityControl.ForceDataBaseGroup(databaseGroupNumber);
						newSecurityControl.lookForOtherTablesToSave = false;
						otherTablesToSave.Add(newSecurityControl);
					}
				}
			}
			else
			{
				// Queued copies end here with a plain base save.
				base.Save();
				return;
			}
			
			// Update Source DataBaseGroup Logs
			DateTime startSave = DateTime.UtcNow;
			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			// Changes are gathered before base.Save, while the row is still Modified. They are
			// processed only after the save returns, and only if any column changed.
			LogChanges(changeLogsList);
			SetSearchText();
			
			base.Save();
			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}
			DateTime stopSave = DateTime.UtcNow;
			// Times the source save plus log processing, reporting one row and the last SQL the
			// query ran.
			LogDatabasePerformance(startSave, stopSave, QueryTypes.Save, 1, this.Query.es.LastQuery);			

			// Update Other DataBaseGroups
			foreach (var otherSecurityControl in otherTablesToSave)
			{
				// The source now holds its generated key. Each copy takes it with auto-increment
				// off so all groups share one id; e.g. a new row saved as 42 is inserted as 42
				// elsewhere.
				if (firstTimeSave)
				{
					otherSecurityControl.IdSecurityControl = this.IdSecurityControl;
					otherSecurityControl.Meta.Columns.FindByColumnName("IdSecurityControl").IsAutoIncrement = false;
				}
				otherSecurityControl.Save();
			}
		}
		
		internal void SetSearchText()
		{
			if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added || this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
			{
				if (string.IsNullOrEmpty("")) { }
			}
		}
		#endregion
		#region GetColumnType
		/// <summary>
		/// Returns the CLR type name of a column. Matching is case-sensitive, and an unknown or
		/// null name yields an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch(columnName)
			{
		case "IdSecurityControl":
		return  "System.Int64";
		case "SecurityControlType":
		return  "System.Int32";
		case "SecurityControlName":
		return  "System.String";
		case "SecurityControlGroupName":
		return  "System.String";
		default:
			return "";
			}
		}
		#endregion
		#region Logging

		/// <summary>
		/// Logs only Modified rows. For each column, the original value as a string is compared
		/// with the current string from str, and a null on either side skips the column. Example:
		/// SecurityControlType going from 3 to 5 adds an entry with old "3" and new "5".
		/// </summary>
		internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
        {
			if (this.RowState == esDataRowState.Modified)
			{
				object orginalValue = null;
				string currentValue = null;
				
				string dataType = string.Empty;
				string dataTypeExtraInfo = string.Empty;
				orginalValue = base.GetOriginalColumnValue(SecurityControlMetadata.ColumnNames.SecurityControlType);
		        currentValue = str.SecurityControlType;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					AddChangeLog(Convert.ToString(orginalValue), currentValue, SecurityControlMetadata.ColumnNames.SecurityControlType, string.Empty, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, false);
				}
				orginalValue = base.GetOriginalColumnValue(SecurityControlMetadata.ColumnNames.SecurityControlName);
		        currentValue = str.SecurityControlName;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					AddChangeLog(Convert.ToString(orginalValue), currentValue, SecurityControlMetadata.ColumnNames.SecurityControlName, string.Empty, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, string.Empty, changeLogsList, false);
				}
				orginalValue = base.GetOriginalColumnValue(SecurityControlMetadata.ColumnNames.SecurityControlGroupName);
		        currentValue = str.SecurityControlGroupName;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					AddChangeLog(Convert.ToString(orginalValue), currentValue, SecurityControlMetadata.ColumnNames.SecurityControlGroupName, string.Empty, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, string.Empty, changeLogsList, false);
				}
			}
		}

		/// <summary>
		/// Appends one DataChangeLogger keyed by IdSecurityControl under the "SecurityControl" data
		/// set name.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
        {
			changeLogsList.Add(
				new DataAccess.DataChangeLogger()
				{
					Id = this.IdSecurityControl,
					DataSetname = "SecurityControl",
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
		/// Records a save timing only when that logger is enabled, and swallows any exception so
		/// logging cannot break the save.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				if (!DataLog.LogDatabasePerformanceLoggerEnabled) { return; }
				queryStr = queryStr.IfNullOrEmpty(string.Empty);
				DataLog.ProcessLog(new DatabasePerformanceLogger("SecurityControl", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{
				// No throw here, logging shouldn't generate exceptions that global error logger catches
			}
		}
		#endregion
		#region Security

		/// <summary>
		/// Deletes by key without loading the row. AcceptChanges makes the key-only entity an
		/// unchanged row that MarkAsDeleted can flag, and Save then issues the delete.
		/// </summary>
		public static void Delete(long idSecurityControl)
		{
			SecurityControl securityControl = new SecurityControl() { IdSecurityControl = idSecurityControl };
			securityControl.AcceptChanges();
			securityControl.MarkAsDeleted();
			securityControl.Save();
		}

		public static void Delete(long idSecurityControl, esSqlAccessType sqlAccessType)
		{
			SecurityControl securityControl = new SecurityControl() { IdSecurityControl = idSecurityControl };
			securityControl.AcceptChanges();
			securityControl.MarkAsDeleted();
			securityControl.Save(sqlAccessType);
		}

		#endregion
		#region Prefetch

		/// <summary>
		/// Prefetch link: SecurityValue rows whose IdSecurityControl matches this entity's fill the
		/// named property. A new map is built on each read.
		/// </summary>
		public static esPrefetchMap Prefetch_SecurityValueCollectionByIdSecurityControl
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = SecurityValueCollectionByIdSecurityControl_Delegate;
				map.PropertyName = "SecurityValueCollectionByIdSecurityControl";
				map.MyColumnName = "IdSecurityControl";
				map.ParentColumnName = "IdSecurityControl";
				map.IsMultiPartKey = false;
				return map;
			}
		}

		/// <summary>
		/// Adds one join level. The first call makes the child query the root, and each call
		/// inner-joins a fresh aliased parent query on IdSecurityControl. That parent then becomes
		/// data.You for the next level.
		/// </summary>
		static private void SecurityValueCollectionByIdSecurityControl_Delegate(esPrefetchParameters data)
		{
			SecurityControlQuery parent = new SecurityControlQuery(data.NextAlias());
			SecurityValueQuery me = data.You != null ? data.You as SecurityValueQuery : new SecurityValueQuery(data.NextAlias());
			
			if(data.Root == null)
			{
				data.Root = me;
			}

			((esDynamicQuerySerializable)data.Root).InnerJoin(parent).On(parent.IdSecurityControl == me.IdSecurityControl);

			
			data.You = parent;
		}

		[XmlIgnore]	
		public SecurityValueCollection SecurityValueCollectionByIdSecurityControl
		{
			// The first read builds the collection, sets its connection from the forced group and
			// registers it to save with this entity. With a key set, it loads the matching
			// children unless lazy loading is disabled, and records the key so children added
			// later receive it.
			get
			{
				if(_SecurityValueCollectionByIdSecurityControl == null)
				{
					_SecurityValueCollectionByIdSecurityControl = new SecurityValueCollection();
					this._SecurityValueCollectionByIdSecurityControl.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "SecurityControl", "CollLoad");
					
					base.SetPostSave("SecurityValueCollectionByIdSecurityControl", _SecurityValueCollectionByIdSecurityControl);
				
				
					if(this.IdSecurityControl != null)
					{
						this._SecurityValueCollectionByIdSecurityControl.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "SecurityControl", "CollLoad");
						if (!this.es.IsLazyLoadDisabled)
						{
							this._SecurityValueCollectionByIdSecurityControl.Query.Where(this._SecurityValueCollectionByIdSecurityControl.Query.IdSecurityControl == this.IdSecurityControl);
							this._SecurityValueCollectionByIdSecurityControl.Query.Load();
						}

						// Auto-hookup Foreign Keys
						this._SecurityValueCollectionByIdSecurityControl.fks.Add(SecurityValueMetadata.ColumnNames.IdSecurityControl, this.IdSecurityControl);
					}
				}

				return _SecurityValueCollectionByIdSecurityControl;
			}
			
			// Accepts only null, which drops the cache and its post-save registration so the next
			// read rebuilds it; any other value throws.
			set
			{
				if(value != null)
				{
					throw new Exception("'value' Must be null");
				}
				
				if(_SecurityValueCollectionByIdSecurityControl != null)
				{
					base.RemovePostSave("SecurityValueCollectionByIdSecurityControl");
					_SecurityValueCollectionByIdSecurityControl = null;
				}
			}
		}

		/// <summary>
		/// Returns the lazily built child collection for its one known name, and null for any other
		/// name.
		/// </summary>
		protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			esEntityCollectionBase coll = null;
			if(name == "SecurityValueCollectionByIdSecurityControl")
			{
				coll = this.SecurityValueCollectionByIdSecurityControl;
			}
			return coll;
		}

		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			props.Add(new esPropertyDescriptor(this, "SecurityValueCollectionByIdSecurityControl", typeof(SecurityValueCollection), new SecurityValue()));
			return props;
		}

		#endregion
	
		#region ApplyPostSaveKeys
		
		/// <summary>
		/// Children still in the Added state take this entity's IdSecurityControl, e.g. a new
		/// parent saved as 42 stamps 42 on them; stored children keep theirs.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
			if(_SecurityValueCollectionByIdSecurityControl != null) 
			{
				foreach(SecurityValue obj in _SecurityValueCollectionByIdSecurityControl)
				{
					if(obj.es.IsAdded) 
					{
						obj.IdSecurityControl = this.IdSecurityControl;
					}
				}
			}
		}
		#endregion

	}
}
