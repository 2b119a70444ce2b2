/*
 * Extends the ZoneMaster entity with the same multi-group save used by ZoneMappingName, plus its
 * links to related rows. Save writes this row, logs column changes and timing through DataLog,
 * then saves peer copies into the other database groups SessionData names. Peers have
 * lookForOtherTablesToSave false, so they do not replicate again. Each master has a lazily loaded
 * collection of Zone rows below it and a Client row above it. The framework's pre-save and
 * post-save registrations save the Client before the master and the zones after it, with keys
 * copied through ApplyPreSaveKeys and ApplyPostSaveKeys.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Collections.Generic;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("ZoneMaster")]
	public class ZoneMaster : esZoneMaster
	{
		#region Internal Usage
		// This flag can be used inside the entity override class to see if this row is the main 
		// row being saved or if its a peer table from a different dbGroup being automagically saved.
		internal bool lookForOtherTablesToSave = true;
		#endregion

		public ZoneMaster()
		{

		}

#region CustomCode
#endregion

		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug { get { return base.Debug; } }

		public override esEntity CreateInstance()
		{
			return new ZoneMaster();
		}

		/// <summary>
		/// Copies each column whose lower-cased name does not start with "id". So IdZoneMaster and
		/// IdClient are left out, while ZoneMasterCreatedIdUser, which starts with "zone", is
		/// copied.
		/// </summary>
		public override T Clone<T>()
		{
			T obj = System.Activator.CreateInstance<T>();
			foreach (string colName in base.GetCurrentListOfColumns())
			{
				if (!colName.ToLower().StartsWith("id"))
				{
					object value = GetColumn(colName);
					obj.SetColumn(colName, value);
				}
			}

			return obj;
		}

		/// <summary>
		/// Writes the same filtered columns into an existing entity and leaves that entity's id
		/// columns as they are.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (string colName in base.GetCurrentListOfColumns())
			{
				if (!colName.ToLower().StartsWith("id"))
				{
					object value = GetColumn(colName);
					entity.SetColumn(colName, value);
				}
			}
		}

		/// <summary>
		/// This row is saved and logged before its peers, because the peer of an inserted row needs
		/// the key the database has just assigned.
		/// </summary>
		public override void Save()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ZoneMaster", "Save");
			bool wasJustInsertedInsideTryCatch = false;

			System.Collections.Generic.List<ZoneMaster> peerDatabaseGroupList = new System.Collections.Generic.List<ZoneMaster>();
			if (this.lookForOtherTablesToSave)
			{
				// Gives the other group numbers that hold this table. With none, the loop adds
				// nothing and only this row is saved and logged.
				List<int> otherDatabaseGroupToCheckList = SessionData.IfCommonSavetoOtherGroupNumbers("ZoneMaster", this.forceDatabaseGroup);
				// Recorded now, because the row state will no longer say Added once base.Save has
				// run.
				wasJustInsertedInsideTryCatch = this.RowState == esDataRowState.Added;
				foreach (int otherDbNum in otherDatabaseGroupToCheckList)
				{
					if (this.RowState == esDataRowState.Modified)
					{
						ZoneMaster temp = new ZoneMaster();
						temp.ForceDataBaseGroup(otherDbNum);

						// For an update, the peer is loaded from its group by key. When it is
						// missing from a nonzero group, an insert is built from this row with the
						// same key, and auto-increment is switched off for that column so the
						// value is written as given.
						if (!temp.LoadByPrimaryKey(this.IdZoneMaster)
							&& otherDbNum != 0)
						{
							temp = this.Clone<ZoneMaster>();
							temp.IdZoneMaster = this.IdZoneMaster;
							temp.Meta.Columns.FindByColumnName("IdZoneMaster").IsAutoIncrement = false;
							temp.ForceDataBaseGroup(otherDbNum);
							temp.RowState = esDataRowState.Added;
						}

						temp.lookForOtherTablesToSave = false;
						// Copying after the load overwrites the peer's non-id columns with this
						// row's current values.
						this.Clone(temp);
						peerDatabaseGroupList.Add(temp);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// For an insert the key is still unknown here; it is set after base.Save
						// below. Rows in other states, such as deleted, get no peers.
						ZoneMaster temp = this.Clone<ZoneMaster>();
						temp.ForceDataBaseGroup(otherDbNum);
						temp.lookForOtherTablesToSave = false;

						peerDatabaseGroupList.Add(temp);
					}
				}
			}
			else
			{
				// Peers, and any row with the flag cleared, take the plain framework save without
				// logging or replication.
				base.Save();

				return;
			}

			DateTime startQuery = DateTime.UtcNow;
			List<LoggingBase> changeLogsList = new System.Collections.Generic.List<LoggingBase>();

			// Comes before base.Save so the Modified state and the original values are still
			// available to compare.
			LogChanges(changeLogsList);
			SetSearchText();

			base.Save();

            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }

			DateTime endQuery = DateTime.UtcNow;
			LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);

			foreach (ZoneMaster temp in peerDatabaseGroupList)
			{
				if (wasJustInsertedInsideTryCatch)
				{
					// base.Save has put the new key on this row; each peer is given that key and
					// inserts it explicitly instead of generating its own.
					temp.IdZoneMaster = this.IdZoneMaster;
					temp.Meta.Columns.FindByColumnName("IdZoneMaster").IsAutoIncrement = false;
				}

				// Peers have the flag cleared, so this call only saves them.
				temp.Save();
			}
		}

		#region SearchText

		/// <summary>
		/// Only added or modified rows get past the state check.
		/// </summary>
		internal void SetSearchText()
		{
			if (RowState != esDataRowState.Added
						&& RowState != esDataRowState.Modified
						)
				return;
		}

		#endregion

    #region Column Type Lookup Logic
    /// <summary>
    /// Maps a column name to the CLR type name of its value, matching case exactly; unknown names
    /// give an empty string.
    /// </summary>
    public string GetColumnType(string columnName)
    {
        switch(columnName)
        {
    		case "IdZoneMaster": return "System.Int64";
    		case "ZoneMasterName": return "System.String";
    		case "IdClient": return "System.Int64";
    		case "ZoneMasterStatus": return "System.String";
    		case "ZoneMasterCreatedDate": return "System.DateTime";
    		case "ZoneMasterCreatedIdUser": return "System.Int64";
    		case "ZoneMasterDescription": return "System.String";
            default: return "";
        }
    }
    #endregion  

		#region Logging
		/// <summary>
		/// For a Modified row, compares each non-key column's original value, as a string, with its
		/// current string form and adds a change entry when they differ. A null on either side
		/// skips the column, so changes to or from null are not logged.
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
            if (this.RowState == esDataRowState.Modified)
            {
                object value = null;
                string newValue = null;

				string dataType = String.Empty;
				string dataTypeExtraInfo = String.Empty;

                value = this.GetOriginalColumnValue(ZoneMasterMetadata.ColumnNames.ZoneMasterName);
                newValue = this.str.ZoneMasterName;
				dataType = "System.String";
				dataTypeExtraInfo = String.Empty;
			
				if (value != null && newValue != null)
				{
					if (System.Convert.ToString(value) != newValue)
					{
						AddChangeLog(System.Convert.ToString(value), newValue, ZoneMasterMetadata.ColumnNames.ZoneMasterName, String.Empty, dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
					}
				}

                value = this.GetOriginalColumnValue(ZoneMasterMetadata.ColumnNames.IdClient);
                newValue = this.str.IdClient;
				dataType = "System.Int64";
				dataTypeExtraInfo = String.Empty;
			
				if (value != null && newValue != null)
				{
					if (System.Convert.ToString(value) != newValue)
					{
						AddChangeLog(System.Convert.ToString(value), newValue, ZoneMasterMetadata.ColumnNames.IdClient, String.Empty, dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
					}
				}

                value = this.GetOriginalColumnValue(ZoneMasterMetadata.ColumnNames.ZoneMasterStatus);
                newValue = this.str.ZoneMasterStatus;
				dataType = "System.String";
				dataTypeExtraInfo = String.Empty;
			
				if (value != null && newValue != null)
				{
					if (System.Convert.ToString(value) != newValue)
					{
						AddChangeLog(System.Convert.ToString(value), newValue, ZoneMasterMetadata.ColumnNames.ZoneMasterStatus, String.Empty, dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
					}
				}

                value = this.GetOriginalColumnValue(ZoneMasterMetadata.ColumnNames.ZoneMasterCreatedDate);
                newValue = this.str.ZoneMasterCreatedDate;
				dataType = "System.DateTime";
				dataTypeExtraInfo = String.Empty;
			
				if (value != null && newValue != null)
				{
					if (System.Convert.ToString(value) != newValue)
					{
                        // When the original value is a DateTime, both values are logged as tick
                        // counts rather than as their string forms. For example, a date one second
                        // later differs by 10,000,000 ticks.
                        string orginalValue = System.Convert.ToString(value);
                        string currentValue = newValue;
                        if (value is System.DateTime)
                        {
                            System.DateTime compareValue = (System.DateTime)value;

                            orginalValue = compareValue.Ticks.ToString();
                            currentValue = ZoneMasterCreatedDate.Ticks.ToString();
                        }
						AddChangeLog(orginalValue, currentValue, ZoneMasterMetadata.ColumnNames.ZoneMasterCreatedDate, String.Empty, dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
					}
				}

                value = this.GetOriginalColumnValue(ZoneMasterMetadata.ColumnNames.ZoneMasterCreatedIdUser);
                newValue = this.str.ZoneMasterCreatedIdUser;
				dataType = "System.Int64";
				dataTypeExtraInfo = String.Empty;
			
				if (value != null && newValue != null)
				{
					if (System.Convert.ToString(value) != newValue)
					{
						AddChangeLog(System.Convert.ToString(value), newValue, ZoneMasterMetadata.ColumnNames.ZoneMasterCreatedIdUser, String.Empty, dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
					}
				}

                value = this.GetOriginalColumnValue(ZoneMasterMetadata.ColumnNames.ZoneMasterDescription);
                newValue = this.str.ZoneMasterDescription;
				dataType = "System.String";
				dataTypeExtraInfo = String.Empty;
			
				if (value != null && newValue != null)
				{
					if (System.Convert.ToString(value) != newValue)
					{
						AddChangeLog(System.Convert.ToString(value), newValue, ZoneMasterMetadata.ColumnNames.ZoneMasterDescription, String.Empty, dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
					}
				}

            }
		}

        /// <summary>
        /// Appends one DataChangeLogger, keyed to this row's IdZoneMaster and the ZoneMaster table
        /// name, to the list that Save hands to DataLog.
        /// </summary>
        void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, 
							string dataType, string dataTypeExtraInfo, string enumName, 
							string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, 
							bool hiddenDataChange)
        {
            changeLogsList.Add(new DataChangeLogger()
            {
                Id = this.IdZoneMaster,
                DataSetname = "ZoneMaster",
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

		#endregion

		#region DatabasePerformance
		/// <summary>
		/// Returns at once when performance logging is off; any error while logging is swallowed so
		/// that a save never fails because of it.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{

			try
			{
                if (!DataLog.LogDatabasePerformanceLoggerEnabled) return;

                queryStr = queryStr.IfNullOrEmpty(string.Empty);
                DataLog.ProcessLog(new DatabasePerformanceLogger("ZoneMaster", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{
				// swallow it, since at this time we don't care if it did not log.
			}
		}
		#endregion

		#region StaticDelete
		/// <summary>
		/// Deletes by key without loading the row. AcceptChanges makes the key-only entity look
		/// unchanged, MarkAsDeleted flags it, and Save sends the delete. A deleted row gets no
		/// peers and no change entries.
		/// </summary>
		public static void Delete(long idZoneMaster)
		{
			ZoneMaster entity = new ZoneMaster
			{
				IdZoneMaster = idZoneMaster,
			};

			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// Same as the one-argument form, but uses the Save overload that takes an access type.
		/// </summary>
		public static void Delete(long idZoneMaster, esSqlAccessType sqlAccessType)
		{
			ZoneMaster entity = new ZoneMaster
			{
				IdZoneMaster = idZoneMaster,
			};

			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
		#endregion

		#region Custom Bulk Copy
		#endregion
		

		#region Collection Property	 - ZoneCollectionByIdZoneMaster
		/// <summary>
		/// Describes for the framework's prefetch how Zone rows hang off ZoneMaster: both sides
		/// match on IdZoneMaster, and the results fill the ZoneCollectionByIdZoneMaster property.
		/// </summary>
		static public esPrefetchMap Prefetch_ZoneCollectionByIdZoneMaster
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();

				map.PrefetchDelegate = ZoneCollectionByIdZoneMaster_Delegate;
				map.PropertyName = "ZoneCollectionByIdZoneMaster";
				map.MyColumnName = "IdZoneMaster";
				map.ParentColumnName = "IdZoneMaster";
				map.IsMultiPartKey = false;

				return map;
			}
		}
		
		/// <summary>
		/// Adds one level to a prefetch chain. The current query, or a new Zone query if there is
		/// none, becomes the root on first use. The root is inner-joined to a fresh ZoneMaster
		/// query on IdZoneMaster, and that query becomes data.You so the next level joins from it.
		/// </summary>
		static private void ZoneCollectionByIdZoneMaster_Delegate(esPrefetchParameters data)
		{
			ZoneMasterQuery parent = new ZoneMasterQuery(data.NextAlias());
			ZoneQuery me = data.You != null ? data.You as ZoneQuery : new ZoneQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}

			data.Root.InnerJoin(parent).On(parent.IdZoneMaster == me.IdZoneMaster);

			data.You = parent;
		}
		

		/// <summary>
		/// Cache for the child collection; null means it has not been built yet or was reset
		/// through the setter.
		/// </summary>
		private ZoneCollection _ZoneCollectionByIdZoneMaster;

		[XmlIgnore]
		public ZoneCollection ZoneCollectionByIdZoneMaster
		{
			// Built once, on first read. The collection is registered for post-save so its zones
			// are saved after this master. It loads the zones carrying this master's key unless
			// lazy loading is off, and it records that key against Zone's IdZoneMaster column in
			// the collection's fks.
			get
			{
				if(_ZoneCollectionByIdZoneMaster == null)
				{
					_ZoneCollectionByIdZoneMaster = new ZoneCollection();
                    _ZoneCollectionByIdZoneMaster.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this .forceDatabaseGroup, "ZoneMaster", "CollLoad");
					this.SetPostSave("ZoneCollectionByIdZoneMaster", _ZoneCollectionByIdZoneMaster);

					_ZoneCollectionByIdZoneMaster.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this .forceDatabaseGroup, "ZoneMaster", "CollLoad");
					if (!this.es.IsLazyLoadDisabled) 
					{
						_ZoneCollectionByIdZoneMaster.Query.Where(_ZoneCollectionByIdZoneMaster.Query.IdZoneMaster == this.IdZoneMaster);
						_ZoneCollectionByIdZoneMaster.Query.Load();
					}

					// Auto-hookup Foreign Keys
					_ZoneCollectionByIdZoneMaster.fks.Add(ZoneMetadata.ColumnNames.IdZoneMaster, this.IdZoneMaster);
				}

				return _ZoneCollectionByIdZoneMaster;
			}
			
			// Only null is accepted. It drops the cached collection and its post-save
			// registration, so the next read builds and loads the collection again.
			set
			{
				if(value != null) throw new Exception("'value' Must be null");
				
				if(_ZoneCollectionByIdZoneMaster != null)
				{
					this.RemovePostSave("ZoneCollectionByIdZoneMaster");
					_ZoneCollectionByIdZoneMaster = null;
				}
			} 
		}


		#endregion

		#region Juctional Collection

		
		#endregion

		#region FK Based
		#region Client
		
		[XmlIgnore]
		public Client UpToClientByIdClient
		{
			// Returns null when lazy loading is off or IdClient is null. Otherwise the Client with
			// that key is loaded once and registered for pre-save, so it is saved before this
			// master.
			get
			{
				if(this.es.IsLazyLoadDisabled) return null;

				if(_UpToClientByIdClient == null)
				{
					if (this.IdClient != null)
					{
						_UpToClientByIdClient = new Client();
						_UpToClientByIdClient.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this .forceDatabaseGroup, "ZoneMaster", "CollLoad");
						this.SetPreSave("UpToClientByIdClient", _UpToClientByIdClient);
						_UpToClientByIdClient.Query.Where(_UpToClientByIdClient.Query.IdClient == this.IdClient);
						_UpToClientByIdClient.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this .forceDatabaseGroup, "ZoneMaster", "CollLoad");
						_UpToClientByIdClient.Query.Load();
					}
				}
				
				return _UpToClientByIdClient;
			}
			
			// The old pre-save registration is always removed first. Setting a Client copies its
			// IdClient onto this row and registers the Client again; setting null clears both the
			// key and the cached client.
			set
			{
				this.RemovePreSave("UpToClientByIdClient");
				

				if(value == null)
				{
					this.IdClient = null;
					_UpToClientByIdClient = null;
				}
				else
				{
					this.IdClient = value.IdClient;
					_UpToClientByIdClient = value;
					this.SetPreSave("UpToClientByIdClient", _UpToClientByIdClient);
				}
				
			}
		}
		#endregion
		

		/// <summary>
		/// Gives the prefetch the child collection for a property name; any other name yields null.
		/// Reading the property here can trigger its lazy load.
		/// </summary>
		protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			esEntityCollectionBase coll = null;

			switch (name)
			{
				case "ZoneCollectionByIdZoneMaster":
					coll = this.ZoneCollectionByIdZoneMaster;
					break;
			}

			return coll;
		}

		/// <summary>
		/// Lists the single child collection, typed as ZoneCollection with a sample Zone, for
		/// hierarchical binding.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{			
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			props.Add(new esPropertyDescriptor(this, "ZoneCollectionByIdZoneMaster", typeof(ZoneCollection), new Zone()));			
			return props;
		}

		/// <summary>
		/// Runs before this row is saved. Unless the row is being deleted, it takes IdClient from
		/// the attached Client, if one is cached.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			if(!this.es.IsDeleted && this._UpToClientByIdClient != null)
			{
				this.IdClient = this._UpToClientByIdClient.IdClient;
			}
		}

		/// <summary>
		/// Runs after this row is saved. Each added Zone in an already built child collection gets
		/// this master's IdZoneMaster, so new children point at a newly inserted master; existing
		/// zones are left unchanged.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
			if(this._ZoneCollectionByIdZoneMaster != null)
			{
				foreach(Zone obj in this._ZoneCollectionByIdZoneMaster)
				{
					if(obj.es.IsAdded)
					{
						obj.IdZoneMaster = this.IdZoneMaster;
					}
				}
			}
		}

		#endregion

	}
}
