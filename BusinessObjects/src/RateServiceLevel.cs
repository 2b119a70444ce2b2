/*
 * Entity for one RateServiceLevel row. On Save it copies inserts and updates into every other
 * database group returned by SessionData.IfCommonSavetoOtherGroupNumbers, records per-column
 * change logs, and logs how long the save took. Save first builds one copy per target group, then
 * saves this row with logging, then saves the copies. When this row is an insert, each copy is
 * given the newly generated key. The copies are flagged so that their own Save goes straight to
 * the base save, which stops the fan-out from repeating. The child RateServiceTypeCollection is
 * loaded lazily and gets this row's key after a save.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;
using DataAccess;
using System.Diagnostics;

namespace BusinessObjects
{

	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("RateServiceLevel")]
	public class RateServiceLevel : esRateServiceLevel
	{
		/// <summary>
		/// Backing field for the child collection. It stays null until the property getter is first
		/// read, and assigning null through the setter resets it.
		/// </summary>
		private RateServiceTypeCollection _RateServiceTypeCollectionByIdRateServiceLevel;

		#region Debugging
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}
		#endregion

		

		#region Constructor
		public RateServiceLevel() : base()
		{
		}
		#endregion

		#region Clone methods

		public override esEntity CreateInstance()
		{
			return new RateServiceLevel();
		}

		/// <summary>
		/// Creates an entity based on the current entity without a Composite Primary key
		/// </summary>
		/// <typeparam name="T">must derive from esEntity and Generated from EntityGenerator</typeparam>
		public override T Clone<T>()
		{
			// Copies every column except the primary key, so the copy gets a new key on insert.
			T entity = Activator.CreateInstance<T>();

			// Column names are compared without regard to case, so the key column is skipped
			// however its name is cased.
			foreach (string columnName in GetCurrentListOfColumns())
			{
				if (!string.Equals(columnName, "IdRateServiceLevel", StringComparison.OrdinalIgnoreCase))
				{
					object colval = GetColumn(columnName);
					entity.SetColumn(columnName, colval);
				}
			}
			return entity;
		}
		
		/// <summary>
		/// Creates an entity based on the current entity without a Composite Primary key
		/// </summary>
		public void Clone(esEntity entity)
		{
			// Does the same as the generic Clone, but writes into an existing entity and
			// overwrites its non-key columns. Save uses it to push this row's current values onto
			// a row loaded from another group.
			foreach (string columnName in GetCurrentListOfColumns())
			{
				if (!string.Equals(columnName, "IdRateServiceLevel", StringComparison.OrdinalIgnoreCase))
				{
					object colval = GetColumn(columnName);
					entity.SetColumn(columnName, colval);
				}
			}
		}
		#endregion

		/// <summary>
		/// True for entities the caller saves. Save sets it to false on the copies it builds for
		/// other groups, so their Save takes the plain base path with no further fan-out, change
		/// log or performance log.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		#region Save
		/// <summary>
		/// Saves the entity the current result of the bound query to the underlying database.
		/// </summary>
		public override void Save()
		{
			// The connection name is set before anything is saved, so base.Save below writes to
			// the group chosen by forceDatabaseGroup.
			base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RateServiceLevel", "Save");
			// Captured before base.Save because the key copying after the save depends on whether
			// this row started as an insert.
			bool wasInsert = RowState == esDataRowState.Added;
			
			List<RateServiceLevel> saveList = new List<RateServiceLevel>();
			if (lookForOtherTablesToSave)
			{
				// Only Modified and Added rows produce copies. Deleted or Unchanged rows add
				// nothing here, so for example a delete reaches only this entity's own group.
				foreach (int dbGroup in SessionData.IfCommonSavetoOtherGroupNumbers("RateServiceLevel", forceDatabaseGroup))
				{
					if (RowState == esDataRowState.Modified)
					{
						// For an update, the row with the same key is read from the target group
						// so that the matching row there gets updated.
						RateServiceLevel dbLoad = new RateServiceLevel();
						dbLoad.ForceDataBaseGroup(dbGroup);
						
						// A row missing from another group is recreated as an insert with the same
						// key. Group 0 is excluded from this and gets nothing.
						if (!dbLoad.LoadByPrimaryKey(this.IdRateServiceLevel))
						{
							if (dbGroup == 0) continue;
							// The copy takes this row's key, and auto-increment is turned off for
							// that column so the insert writes the key as given instead of
							// generating a new one.
							dbLoad = this.Clone<RateServiceLevel>();
							dbLoad.IdRateServiceLevel =  IdRateServiceLevel;
							dbLoad.Meta.Columns.FindByColumnName("IdRateServiceLevel").IsAutoIncrement = false;
							dbLoad.ForceDataBaseGroup(dbGroup);
							dbLoad.RowState = esDataRowState.Added;
						}
						// Clone overwrites the loaded or cloned values with this row's current
						// ones, so the target group's row ends up matching this one.
						dbLoad.lookForOtherTablesToSave = false;
						Clone(dbLoad);
						saveList.Add(dbLoad);
					}
					else if (RowState == esDataRowState.Added)
					{
						RateServiceLevel insert = this.Clone<RateServiceLevel>();
						insert.ForceDataBaseGroup(dbGroup);
						insert.lookForOtherTablesToSave = false;
						saveList.Add(insert);
					}
				}
			}
			else
			{
				// Copies built by another entity's Save come here: a plain save without change
				// logging, search text or timing.
				base.Save();
				return;
			}
			
			var queryDateTime = DateTime.UtcNow;
			var changeLogsList = new List<LoggingBase>();
			// LogChanges and SetSearchText run before base.Save, and both act only while RowState
			// is Added or Modified.
			this.LogChanges(changeLogsList);
			this.SetSearchText();
			base.Save();
			// The change log is sent only when at least one column differed.
			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}
			
			var queryDateTimeEnd = DateTime.UtcNow;
			// The row count is 1 because a single entity was saved.
			LogDatabasePerformance(queryDateTime, queryDateTimeEnd, QueryTypes.Save,  1, this.Query.es.LastQuery);
				
			// The copies are saved after this row so that a generated key already exists. For
			// example, if this insert received key 57, each copy is inserted with key 57 in its
			// own group.
			foreach (RateServiceLevel setResMetaEmp in saveList)
			{
				if (wasInsert)
				{
					setResMetaEmp.IdRateServiceLevel =  IdRateServiceLevel;
					setResMetaEmp.Meta.Columns.FindByColumnName("IdRateServiceLevel").IsAutoIncrement = false;
				}
				setResMetaEmp.Save();
			}
		}
		#endregion
		
		internal void SetSearchText() 
		{
			// Unchanged and Deleted rows return at once.
			if( RowState != esDataRowState.Added && RowState != esDataRowState.Modified) return;
			string searchText = string.Empty;

		} 
			
		/// <summary>
		/// Returns the type name of the given column, or an empty string if the table has no such column
		/// </summary>
		/// <param name="columnName"></param>
		/// <returns></returns> 
		public string GetColumnType(string columnName)
		{
			// The match is case-sensitive, so "idrate" falls through to the default and returns
			// "".
			switch (columnName)
			{
				case "IdRateServiceLevel":
					return "System.Int64";
				case "IdRateSchedule":
					return "System.Int64";
				case "IdRate":
					return "System.Int64";
				case "IdClient":
					return "System.Int64";
				case "RateServiceLevelCreatedDate":
					return "System.DateTime";
				case "RateServiceLevelCreatedIdUser":
					return "System.Int64";
				case "RateServiceLevelDefault":
					return "System.Boolean";
				case "RateServiceLevelStatus":
					return "System.Int32";
				case "RateServiceLevelTitle":
					return "System.String";
				default:
					return "";
			}
		}

			
		#region Change Logging
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			// Only modified rows produce entries, and the key column is never compared. For each
			// column, the string form of the original value is compared with the str property; if
			// either side is null the column is skipped, so a change from or to null is not
			// logged.
			if (RowState == esDataRowState.Modified)
			{
				object originalValue;
				string currentValue, dataType, dataTypeExtraInfo;

                originalValue = this.GetOriginalColumnValue("IdRateSchedule");
				currentValue = str.IdRateSchedule;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null)
				{
					if (Convert.ToString(originalValue) != currentValue)
					{
						AddChangeLog(Convert.ToString(originalValue), currentValue, "IdRateSchedule", "",
							dataType, dataTypeExtraInfo, "", "",  "", "", changeLogsList, false);
					}
				}
				
                originalValue = this.GetOriginalColumnValue("IdRate");
				currentValue = str.IdRate;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null)
				{
					if (Convert.ToString(originalValue) != currentValue)
					{
						AddChangeLog(Convert.ToString(originalValue), currentValue, "IdRate", "",
							dataType, dataTypeExtraInfo, "", "",  "", "", changeLogsList, false);
					}
				}
				
                originalValue = this.GetOriginalColumnValue("IdClient");
				currentValue = str.IdClient;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null)
				{
					if (Convert.ToString(originalValue) != currentValue)
					{
						AddChangeLog(Convert.ToString(originalValue), currentValue, "IdClient", "",
							dataType, dataTypeExtraInfo, "", "",  "", "", changeLogsList, false);
					}
				}
				
                originalValue = this.GetOriginalColumnValue("RateServiceLevelCreatedDate");
				currentValue = str.RateServiceLevelCreatedDate;
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null)
				{
					if (Convert.ToString(originalValue) != currentValue)
					{
						// Once a difference is found, DateTime values are logged as tick counts,
						// because the default string form leaves out fractions of a second.
						if (originalValue is DateTime)
						{
							var origdate = (DateTime)originalValue;
							originalValue = origdate.Ticks.ToString();
							currentValue = this.RateServiceLevelCreatedDate.Ticks.ToString();
						}
						AddChangeLog(Convert.ToString(originalValue), currentValue, "RateServiceLevelCreatedDate", "",
							dataType, dataTypeExtraInfo, "", "",  "", "", changeLogsList, false);
					}
				}
				
                originalValue = this.GetOriginalColumnValue("RateServiceLevelCreatedIdUser");
				currentValue = str.RateServiceLevelCreatedIdUser;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null)
				{
					if (Convert.ToString(originalValue) != currentValue)
					{
						AddChangeLog(Convert.ToString(originalValue), currentValue, "RateServiceLevelCreatedIdUser", "",
							dataType, dataTypeExtraInfo, "", "",  "", "", changeLogsList, false);
					}
				}
				
                originalValue = this.GetOriginalColumnValue("RateServiceLevelDefault");
				currentValue = str.RateServiceLevelDefault;
				dataType = "System.Boolean";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null)
				{
					if (Convert.ToString(originalValue) != currentValue)
					{
						AddChangeLog(Convert.ToString(originalValue), currentValue, "RateServiceLevelDefault", "",
							dataType, dataTypeExtraInfo, "", "",  "", "", changeLogsList, false);
					}
				}
				
                originalValue = this.GetOriginalColumnValue("RateServiceLevelStatus");
				currentValue = str.RateServiceLevelStatus;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null)
				{
					if (Convert.ToString(originalValue) != currentValue)
					{
						AddChangeLog(Convert.ToString(originalValue), currentValue, "RateServiceLevelStatus", "",
							dataType, dataTypeExtraInfo, "", "",  "", "", changeLogsList, false);
					}
				}
				
                originalValue = this.GetOriginalColumnValue("RateServiceLevelTitle");
				currentValue = str.RateServiceLevelTitle;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null)
				{
					if (Convert.ToString(originalValue) != currentValue)
					{
						AddChangeLog(Convert.ToString(originalValue), currentValue, "RateServiceLevelTitle", "",
							dataType, dataTypeExtraInfo, "", "",  "", "", changeLogsList, false);
					}
				}
				
			}
		}
		
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName,
			string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, 
			string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool	hiddenDataChange)
		{
			// Each entry is keyed by this row's IdRateServiceLevel under the dataset name
			// "RateServiceLevel".
			changeLogsList.Add(new DataChangeLogger 
				{ 
					Id = IdRateServiceLevel, 
					DataSetname = "RateServiceLevel",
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
		/// Every exception is caught and discarded, so a failure in performance logging never
		/// reaches the save that called it.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				if (DataLog.LogDatabasePerformanceLoggerEnabled)
				{
					queryStr = queryStr.IfNullOrEmpty(string.Empty);
					DataLog.ProcessLog(new DatabasePerformanceLogger("RateServiceLevel", startQuery, endQuery, queryStr, rowCount, queryType));
				}
			}
			catch { }
		}
		#endregion

		
		#region Delete Methods

		/// <summary>
		/// Builds an entity holding only the key. AcceptChanges marks it as unchanged so that
		/// MarkAsDeleted turns it into a delete of that key without loading the row first. Because
		/// Save copies only Added and Modified rows, the delete goes to one group only.
		/// </summary>
		public static void Delete(long  idRateServiceLevel)
		{
			RateServiceLevel entity = new RateServiceLevel();
			entity.IdRateServiceLevel = idRateServiceLevel;
			entity.AcceptChanges();
			entity.MarkAsDeleted();

			entity.Save();
		}

		/// <summary>
		/// Same as the overload above, but saves through the Save overload that takes an access
		/// type.
		/// </summary>
		public static void Delete(long  idRateServiceLevel, esSqlAccessType sqlAccessType)
		{
			RateServiceLevel entity = new RateServiceLevel();
			entity.IdRateServiceLevel = idRateServiceLevel;
			entity.AcceptChanges();
			entity.MarkAsDeleted();

			entity.Save(sqlAccessType);
		}
		#endregion		

		#region Prefetch
		/// <summary>
		/// Each read builds a new map, which links the child column IdRateServiceLevel to the
		/// parent column of the same name.
		/// </summary>
		public static esPrefetchMap Prefetch_RateServiceTypeCollectionByIdRateServiceLevel
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = RateServiceTypeCollectionByIdRateServiceLevel_Delegate;
				map.PropertyName = "RateServiceTypeCollectionByIdRateServiceLevel";
				map.MyColumnName = "IdRateServiceLevel";
				map.ParentColumnName = "IdRateServiceLevel";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		/// <summary>
		/// Joins this level's query to the RateServiceType query on IdRateServiceLevel. On the
		/// first step the parent query becomes the root, and data.You is then set to this query so
		/// the next prefetch step joins from here.
		/// </summary>
		static private void RateServiceTypeCollectionByIdRateServiceLevel_Delegate(esPrefetchParameters data)
		{
			RateServiceLevelQuery me = new RateServiceLevelQuery(data.NextAlias());
			RateServiceTypeQuery parent = data.You != null ? data.You as RateServiceTypeQuery : new RateServiceTypeQuery(data.NextAlias());
			if (data.Root == null) { data.Root = parent; }
			
            data.Root.InnerJoin(me).On(me.IdRateServiceLevel == parent.IdRateServiceLevel);
			data.You = me;
		}
		#endregion
		

		[XmlIgnore()]
		public RateServiceTypeCollection RateServiceTypeCollectionByIdRateServiceLevel
		{
			get
			{
				// The first read creates the collection, sets its connection and registers it to
				// be saved after this row. If the key is set and lazy loading is enabled, it loads
				// the matching children. Later reads return the same instance without reloading.
				if(_RateServiceTypeCollectionByIdRateServiceLevel == null)
				{
					_RateServiceTypeCollectionByIdRateServiceLevel = new RateServiceTypeCollection();
					this._RateServiceTypeCollectionByIdRateServiceLevel.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RateServiceLevel", "CollLoad");
					this.SetPostSave("RateServiceTypeCollectionByIdRateServiceLevel", this._RateServiceTypeCollectionByIdRateServiceLevel);
					
					if(this.IdRateServiceLevel != null)
					{
						this._RateServiceTypeCollectionByIdRateServiceLevel.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RateServiceLevel", "CollLoad");
						if(!this.es.IsLazyLoadDisabled)
						{
							this._RateServiceTypeCollectionByIdRateServiceLevel.Query.Where(this._RateServiceTypeCollectionByIdRateServiceLevel.Query.IdRateServiceLevel == this.IdRateServiceLevel);
							this._RateServiceTypeCollectionByIdRateServiceLevel.Query.Load();
						}
					}
					
					this._RateServiceTypeCollectionByIdRateServiceLevel.fks.Add("IdRateServiceLevel", this.IdRateServiceLevel);
				}
				return this._RateServiceTypeCollectionByIdRateServiceLevel;
			}
			
			set
			{
				// Only null is accepted. It drops the cached collection and its post-save
				// registration, so the next read loads it again.
				if(value != null) throw new Exception("'value' Must be null");

				if (this._RateServiceTypeCollectionByIdRateServiceLevel != null) 
				{ 
					this.RemovePostSave("RateServiceTypeCollectionByIdRateServiceLevel"); 
					this._RateServiceTypeCollectionByIdRateServiceLevel = null;
				}
			}
		}
		
		
		/// <summary>
		/// Names other than the one child collection return null.
		/// </summary>
		protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			esEntityCollectionBase coll = null;
			if(name == "RateServiceTypeCollectionByIdRateServiceLevel")
			{
				coll = this.RateServiceTypeCollectionByIdRateServiceLevel;
			}
			return coll;
		}
	
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			props.Add(new esPropertyDescriptor(this, "RateServiceTypeCollectionByIdRateServiceLevel", typeof(RateServiceTypeCollection), new RateServiceType()));	
			return props;
		}
		
		/// <summary>
		/// Load ForeignKeys after saving.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
			// Only children that are still being added receive this row's key. For example, after
			// this row is inserted with key 57, each new RateServiceType gets IdRateServiceLevel
			// 57 before it is saved.
			if(this._RateServiceTypeCollectionByIdRateServiceLevel != null)
			{
				foreach(RateServiceType obj in this._RateServiceTypeCollectionByIdRateServiceLevel)
				{
					if (obj.es.IsAdded)
					{
						obj.IdRateServiceLevel = IdRateServiceLevel;
					}
				}
			}
		}
		
	}
}
