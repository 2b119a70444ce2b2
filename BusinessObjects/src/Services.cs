/*
 * Extends the generated Services entity with several features: saves that fan out to other
 * database groups, change and timing logs, delete-by-key helpers, and a lazily loaded collection
 * of ServicesSchedules rows linked on IdServices. Save builds a copy of this row for each group
 * returned by SessionData.IfCommonSavetoOtherGroupNumbers. It then saves this row and then the
 * copies, giving them this row's key when it was just inserted. Copies carry
 * lookForOtherTablesToSave set to false, so their own Save goes straight to base.Save. The child
 * collection, the prefetch map and ApplyPostSaveKeys all use IdServices as the parent-child link.
 */
using System;
using System.Collections.Generic;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("Services")]
	public class Services : esServices
	{
		public Services() {}

		/// <summary>
		/// RootHidden makes the debugger show the base view's elements directly, with no wrapping
		/// node.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}

		public override esEntity CreateInstance()
		{
			return new Services();
		}

		/// <summary>
		/// Builds a new T and copies every column whose lower-cased name does not start with "id".
		/// ServiceName is copied but IdServices is not, so the clone saves as a new row. The clone
		/// is a fresh instance, so its group and lookForOtherTablesToSave start at their defaults.
		/// </summary>
		public override T Clone<T>()
		{
			T clone = System.Activator.CreateInstance<T>();
			foreach(var item in (this as esEntity).GetCurrentListOfColumns())
			{
				if (item.ToLower().StartsWith("id") == false)
				{
					var value = (this as esEntity).GetColumn(item);
					(clone as esEntity).SetColumn(item, value);
				}
			}
			return clone;
		}

		/// <summary>
		/// Copies the same non-id columns onto an existing entity and leaves its key and row state
		/// alone, so a loaded row in another group is updated with this row's values.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (var item in this.GetCurrentListOfColumns())
			{
				if (item.ToLower().StartsWith("id") == false)
				{
					var value = (this as esEntity).GetColumn(item);
					entity.SetColumn(item, value);
				}
			}
		}

		public override void Save()
		{
			// Picks the SQL1 connection for this row's forced group before any load or save.
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "Services", "Save");
			// Read before base.Save changes the row state; below it decides whether the copies
			// take this row's newly created key.
			bool isAdded = this.RowState == EntitySpaces.Interfaces.esDataRowState.Added;
			List<Services> lstLoaded = new List<Services>();
			if (this.lookForOtherTablesToSave)
			{
				var lst = SessionData.IfCommonSavetoOtherGroupNumbers("Services", this.forceDatabaseGroup);
				// One pass per group number. A row that is neither Modified nor Added, such as one
				// marked deleted, queues no copy.
				foreach (var item in lst)
				{
					if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
					{
						Services srec = new Services();
						srec.ForceDataBaseGroup(item);
						// The group's own row is looked up by this row's key; when it is found, it
						// is reused and updated.
						if (srec.LoadByPrimaryKey(this.IdServices) == false)
						{
							if (item != 0) // item = 0 means original data no need to add with new schema id
							{
								//Create new Services
								srec = Clone<Services>();
								srec.IdServices = this.IdServices;
								// Auto-increment is turned off so the insert in the other group
								// keeps this key instead of getting a new one.
								srec.Meta.Columns.FindByColumnName("IdServices").IsAutoIncrement = false;
								// Clone returns a fresh instance, so the group has to be set
								// again.
								srec.ForceDataBaseGroup(item);
								srec.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
							}
						}
						// Stops the copy from fanning out again when its Save runs.
						srec.lookForOtherTablesToSave = false;
						// Overwrites the copy's columns with this row's current values, so its
						// save writes them.
						this.Clone(srec);
						lstLoaded.Add(srec);
					}
					else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
					{
						//Create new Services
						Services srec = Clone<Services>();
						// A new row has no key yet, so the copy is queued without one and receives
						// it after base.Save below.
						srec.ForceDataBaseGroup(item);
						srec.lookForOtherTablesToSave = false;
						lstLoaded.Add(srec);
					}
				}
			}
			else
			{
				base.Save();
				return;
			}

			DateTime startQuery = DateTime.UtcNow;

			// Build list of changes to the past data in the fields of table 
			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			// Change logging and search text run before base.Save, while the row still holds its
			// unsaved state.
			LogChanges(changeLogsList);
			SetSearchText();
			base.Save();
			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}

			DateTime endQuery = DateTime.UtcNow;
			// The timing covers logging, the save and change-log processing, and it reports one
			// row with the last SQL text.
			LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);

			//Now save changes for additional Schema Services
			foreach (var item in lstLoaded)
			{
				// For an insert, IdServices is known only after base.Save. If the database assigns
				// 57, each queued copy is given 57 and inserted with auto-increment off.
				if (isAdded)
				{
					item.IdServices = this.IdServices;
					item.Meta.Columns.FindByColumnName("IdServices").IsAutoIncrement = false;
				}
				item.Save();
			}

		}


		internal void SetSearchText()
		{
			if (RowState != EntitySpaces.Interfaces.esDataRowState.Modified && RowState != EntitySpaces.Interfaces.esDataRowState.Added)
			{
				return;
			}

		}


		/// <summary>
		/// Maps an exact, case-sensitive column name to its CLR type name. Any other name, null
		/// included, gives an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case "IdServices": return "System.Int64";
				case "ServiceName": return "System.String";
				case "ServiceDescription": return "System.String";
				case "ServicesCreatedDateTime": return "System.DateTime";
				case "ServicesNextRunDateTime": return "System.DateTime";
				case "ServicesLastRunDateTime": return "System.DateTime";
				case "ServiceStatus": return "System.String";
				case "ServicesHeartBeatDateTime": return "System.DateTime";
				case "ServicePriority": return "System.Int32";
				case "ServiceRunOnServer": return "System.String";
				default:
					return "";
			}
		}


		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
		}


		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
		}

		/// <summary>
		/// Returns early when performance logging is off, and the empty catch keeps a logging
		/// failure from reaching the caller's save.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			//Meant to catch any error: ie EntitySpaces.Core.esUserFriendlyException: Record has been Added, its row state cannot be 'Modified'.
			try
			{
				//check LogManager if turned on if off no need to bother to call ProcessLog
				if (DataLog.LogDatabasePerformanceLoggerEnabled == false)
				{
					return;
				}

				queryStr = queryStr.IfNullOrEmpty(string.Empty);

				DataLog.ProcessLog(new DatabasePerformanceLogger("Services", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch //no need to handle any catch for this feature
			{
			}
		}


		/// <summary>
		/// Deletes by key without loading. AcceptChanges makes the new entity count as an unchanged
		/// stored row, so MarkAsDeleted can flag it and Save issues the delete. The loop in Save
		/// queues no copies for a deleted row.
		/// </summary>
		public static void Delete(long idServices)
		{
			Services entity = new Services();
			
			entity.IdServices = idServices;
				
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();			
		}

		/// <summary>
		/// Same key-only delete, with the access type passed to Save(esSqlAccessType).
		/// </summary>
		public static void Delete(long idServices, esSqlAccessType sqlAccessType)
		{
			Services entity = new Services();
			
			entity.IdServices = idServices;
				
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);			
		}

		/// <summary>
		/// Describes the one-to-many prefetch link: ServicesSchedules rows whose IdServices matches
		/// this table's IdServices are loaded into the property of that name.
		/// </summary>
		public static esPrefetchMap Prefetch_ServicesSchedulesCollectionByIdServices
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ServicesSchedulesCollectionByIdServices_Delegate;
				map.PropertyName = "ServicesSchedulesCollectionByIdServices";
				map.MyColumnName = "IdServices";
				map.ParentColumnName = "IdServices";
				map.IsMultiPartKey = false;
				return map;
			}
		}

		/// <summary>
		/// Builds one step of a prefetch join chain. It reuses the child query from data.You or
		/// makes one, and sets it as root on the first step. It then inner-joins a Services query
		/// on IdServices and hands that parent query on in data.You, so a further step joins from
		/// it.
		/// </summary>
		static private void ServicesSchedulesCollectionByIdServices_Delegate(esPrefetchParameters data)
		{
			ServicesQuery parent = new ServicesQuery(data.NextAlias());
			ServicesSchedulesQuery me = data.You != null ? data.You as ServicesSchedulesQuery : new ServicesSchedulesQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;	
			}

			data.Root.InnerJoin(parent).On(parent.IdServices == me.IdServices);

			data.You = parent;
		}
		

		[System.Xml.Serialization.XmlIgnore]
		public ServicesSchedulesCollection ServicesSchedulesCollectionByIdServices
		{
			// Created and cached on first read, then registered with SetPostSave so it is saved
			// with this entity. When IdServices is set, the matching rows are loaded unless lazy
			// loading is off, and the key is recorded for new children. A row with no key gets an
			// empty collection.
			get
			{
				if(this._ServicesSchedulesCollectionByIdServices == null)
				{
					_ServicesSchedulesCollectionByIdServices = new ServicesSchedulesCollection();
					_ServicesSchedulesCollectionByIdServices.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "Services", "CollLoad");
					this.SetPostSave("ServicesSchedulesCollectionByIdServices", _ServicesSchedulesCollectionByIdServices);
					
				
					if(this.IdServices != null)
					{
						_ServicesSchedulesCollectionByIdServices.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "Services", "CollLoad");
						if(!this.es.IsLazyLoadDisabled)
						{
							_ServicesSchedulesCollectionByIdServices.Query.Where(_ServicesSchedulesCollectionByIdServices.Query.IdServices == this.IdServices);
							_ServicesSchedulesCollectionByIdServices.Query.Load();
						}

						// Auto-hookup Foreign Keys
						_ServicesSchedulesCollectionByIdServices.fks.Add("IdServices", this.IdServices);
					}
				}

				return _ServicesSchedulesCollectionByIdServices;
			}
			
			set
			{
				// Only null may be assigned: it drops the cache and its post-save registration so
				// the next read reloads; any other value throws.
				if(value != null) throw new Exception("'value' Must be null");
				
				if(_ServicesSchedulesCollectionByIdServices != null)
				{
					this.RemovePostSave("ServicesSchedulesCollectionByIdServices");
					_ServicesSchedulesCollectionByIdServices = null;
				}
			}
		}

		protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			esEntityCollectionBase coll = null;

			// Returns the child collection for the one known name and null for any other.
			if(name == "ServicesSchedulesCollectionByIdServices")
			{
				coll = this.ServicesSchedulesCollectionByIdServices;
			}

			return coll;
		}

		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();

			props.Add(new esPropertyDescriptor(this, "ServicesSchedulesCollectionByIdServices", typeof(ServicesSchedulesCollection), new ServicesSchedules()));

			return props;
		}

	
		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PostSave.
		/// </summary>
		override protected void ApplyPostSaveKeys()
		{
				// Added children take this row's key; existing children and a collection never
				// read are left alone.
				if(this._ServicesSchedulesCollectionByIdServices != null)
				{
					foreach(ServicesSchedules obj in this._ServicesSchedulesCollectionByIdServices)
					{
						if(obj.es.IsAdded)
						{
							obj.IdServices = this.IdServices;
						}
					}
				}
		}

		private ServicesSchedulesCollection _ServicesSchedulesCollectionByIdServices;
		/// <summary>
		/// True on rows created by callers; Save sets it to false on the copies it makes for other
		/// groups.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
	}
}
