/*
 * Business entity for one consignment manifest row, built on the EntitySpaces base
 * esConsignmentManifest. Save chooses a connection through SessionData. When the table is set up
 * to be copied into other database groups, Save builds one replica per group, saves this row first
 * with change and performance logging, and then saves the replicas under the same key. Child
 * manifest rows and the parent Client and User load lazily and are registered with the base class
 * as post-save and pre-save work. ApplyPreSaveKeys and ApplyPostSaveKeys then copy keys across
 * those links during a hierarchical save.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;
using DataAccess;
using System.Data.SqlClient;

namespace BusinessObjects
{
	[Serializable, DebuggerDisplay("Data = {Debug}"), XmlType("ConsignmentManifest")]
	public class ConsignmentManifest : esConsignmentManifest
	{
		/// <summary>
		/// Cached child collection. It is created on the first read of
		/// ConsignmentManifestRowCollectionByIdConsignmentManifest and is cleared only by assigning
		/// null to that property.
		/// </summary>
		private ConsignmentManifestRowCollection _ConsignmentManifestRowCollectionByIdConsignmentManifest;
		
		/// <summary>
		/// When true, Save copies this row to every other database group configured for the table
		/// and writes change and performance logs. Replica copies built inside Save set this to
		/// false, so they take a plain save and neither replicate again nor log.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public ConsignmentManifest() : base() 
		{
		}
		
		#region Datascope Stuff


		/// <summary>
		/// Passes the base debugger view through; RootHidden shows its elements directly under the
		/// entity in the debugger window.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		override protected esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}

		#endregion

		#region Custom_Methods
		
		/// <summary>
		/// Lets the base class create fresh instances of this concrete type, so created entities
		/// use this class's Save override.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new ConsignmentManifest();
		}

		#region Clone Methods

		/// <summary>
		/// Copies current column values into a new T. It skips every column whose name starts with
		/// "id" in any letter case, so IdConsignmentManifest and the foreign keys IdClient and
		/// ConsignmentCreatedIdUser are left unset. Callers that need the key, such as Save, assign
		/// it afterwards.
		/// </summary>
		public override T Clone<T>()
		{
			T clone = new T();
			
			foreach (string s in base.GetCurrentListOfColumns())
			{
				// Don't handle auto increments
				if (!(s.ToLower().StartsWith("id")))
				{
					object val  = base.GetColumn(s);
					((esEntity)clone).SetColumn(s, val);
				}
			}
			
			return clone;
		}

		/// <summary>
		/// Same column copy as Clone&lt;T&gt;, but into an existing entity, which keeps its own Id
		/// columns. Save uses it to overwrite a replica loaded from another group with this row's
		/// current values.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (string s in this.GetCurrentListOfColumns())
			{
				// Don't handle auto increments
				if (!(s.ToLower().StartsWith("id")))
				{
					object val  = this.GetColumn(s);
					entity.SetColumn(s, val);
				}
			}
		}
		#endregion

		/// <summary>
		/// Saves this row and, when lookForOtherTablesToSave is true, mirrors it to the other group
		/// numbers returned by SessionData.IfCommonSavetoOtherGroupNumbers. The order matters:
		/// replicas are built before base.Save, while the row state still reads Modified or Added,
		/// but they are saved after it, so a newly inserted row's generated key can be copied to
		/// them. Rows in any other state, such as Deleted, get no replicas and are saved only to
		/// their own group.
		/// </summary>
		public override void Save()
		{
			// Decide what connection to use, default (none)
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentManifest", "Save");

			
			// Captured up front because base.Save below updates the row state, and the replica
			// loop at the end still needs to know whether this was an insert.
			bool isCurrentlyAdding = base.RowState == esDataRowState.Added;
			
			List<ConsignmentManifest> entitiesToSaveToOtherDbGroup = new List<ConsignmentManifest>();
			if(lookForOtherTablesToSave == true)
			{
				// One pass per other group number. An empty result leaves the replica list empty,
				// and the method acts as a single-group save with logging.
				foreach (int num in SessionData.IfCommonSavetoOtherGroupNumbers("ConsignmentManifest", forceDatabaseGroup))
				{
					if (base.RowState == esDataRowState.Modified)
					{
						// For an update, first try to load the existing copy from group num by the
						// same key, so that copy is updated in place.
						ConsignmentManifest checkEntity = new ConsignmentManifest();
						checkEntity.ForceDataBaseGroup(num);

						// If no copy exists there, build an insert instead. Clone the values, set
						// the same key explicitly, and turn off auto-increment on that column, so
						// the other group stores the row under this IdConsignmentManifest rather
						// than generating a new one.
						if (!checkEntity.LoadByPrimaryKey(this.IdConsignmentManifest) && num != 0)
						{
							checkEntity = this.Clone<ConsignmentManifest>();
							checkEntity.IdConsignmentManifest = this.IdConsignmentManifest;
							checkEntity.Meta.Columns.FindByColumnName("IdConsignmentManifest").IsAutoIncrement = false;
							checkEntity.ForceDataBaseGroup(num);
							checkEntity.RowState = esDataRowState.Added;
						}

						checkEntity.lookForOtherTablesToSave = false;

						// Overwrite the replica's non-Id columns with this row's current values,
						// whether the replica was loaded or freshly cloned.
						Clone(checkEntity);
						entitiesToSaveToOtherDbGroup.Add(checkEntity);
					}
					else if (base.RowState == esDataRowState.Added)
					{
						// For an insert the key does not exist yet. The clone is saved after
						// base.Save, at which point the generated key is filled in.
						ConsignmentManifest checkEntity = this.Clone<ConsignmentManifest>();
						checkEntity.ForceDataBaseGroup(num);
						checkEntity.lookForOtherTablesToSave = false;
						entitiesToSaveToOtherDbGroup.Add(checkEntity);
					}
				}
			}
			else
			{
				// Replica path: a plain save with no replication, no change log and no performance
				// log.
				base.Save();
				return;
			}

			DateTime startLogTime = DateTime.UtcNow;
			List<LoggingBase> changeLogList = new List<LoggingBase>();
			// Change entries are gathered before base.Save, while the original column values are
			// still held alongside the current ones.
			LogChanges(changeLogList);
			SetSearchText();
			base.Save();
			
			// History is written only after base.Save returns. If the save throws, nothing is
			// logged and no replica is saved.
			if (changeLogList.Count > 0)
			{
				// Log history
				DataLog.ProcessLog(changeLogList);
			}
			DateTime endLogTime = DateTime.UtcNow;
			// The measured time covers change collection, the save and history logging. It reports
			// one row together with the last SQL the query object ran.
			LogDatabasePerformance(startLogTime, endLogTime, QueryTypes.Save, 1, this.Query.es.LastQuery);
			
			foreach (ConsignmentManifest entity in entitiesToSaveToOtherDbGroup)
			{
				// For inserts, copy the key generated by base.Save into each replica and stop that
				// column auto-incrementing, so every group stores the same IdConsignmentManifest.
				// Updates already carry the key.
				if (isCurrentlyAdding)
				{
					entity.IdConsignmentManifest = this.IdConsignmentManifest;
					entity.Meta.Columns.FindByColumnName("IdConsignmentManifest").IsAutoIncrement = false;
				}
				// Each replica has lookForOtherTablesToSave set to false, so this call takes the
				// plain-save path and does not loop back into replication.
				entity.Save();
			}
		}
		
		internal void SetSearchText()
		{
			// Search Text Addition value4
			if (base.RowState == esDataRowState.Modified || base.RowState == esDataRowState.Added)
			{
				string easialyData = string.Empty;
			}
		}

		/// <summary>
		/// Gets the type of the column.
		/// </summary>
		/// <param name="columnName">Name of the column.</param>
		/// <returns></returns>
		public string GetColumnType(string columnName)
		{
			// Maps a column name to its CLR type name. For example, IdClient gives "System.Int64"
			// and ConsignmentManifestDate gives "System.DateTime". Any name not listed, including
			// null, yields an empty string.
			switch (columnName)
			{
				case ConsignmentManifestMetadata.ColumnNames.IdConsignmentManifest:
				return "System.Int64";
				
				case ConsignmentManifestMetadata.ColumnNames.ConsignmentManifestNumber:
				return "System.String";
				
				case ConsignmentManifestMetadata.ColumnNames.ConsignmentManifestType:
				return "System.Int32";
				
				case ConsignmentManifestMetadata.ColumnNames.ConsignmentManifestCreatedDate:
				return "System.DateTime";
				
				case ConsignmentManifestMetadata.ColumnNames.ConsignmentManifestNumberAlternate:
				return "System.String";
				
				case ConsignmentManifestMetadata.ColumnNames.ConsignmentManifestDate:
				return "System.DateTime";
				
				case ConsignmentManifestMetadata.ColumnNames.ConsignmentBatchIdentifier:
				return "System.String";
				
				case ConsignmentManifestMetadata.ColumnNames.IdClient:
				return "System.Int64";
				
				case ConsignmentManifestMetadata.ColumnNames.ConsignmentManifestStatus:
				return "System.Int32";
				
				case ConsignmentManifestMetadata.ColumnNames.ConsignmentCreatedIdUser:
				return "System.Int64";
				
				default:
				return "";
			}
		}
		
		/// <summary>
		/// Appends one entry per tracked column whose value changed, and only for Modified rows;
		/// added and deleted rows add nothing. Each column compares its original value, converted
		/// with Convert.ToString, against the string form from the str accessor. The comparison is
		/// skipped when either side is null, so changes to or from null are not logged. Example:
		/// ConsignmentManifestType going from 3 to 5 compares "3" with "5" and logs those two
		/// strings with type System.Int32.
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			// Create the change logs of the relevant fields
			if (base.RowState == esDataRowState.Modified)
			{
				object orginalValue = null;
				string currentValue = null;
				string dataTypeStr = string.Empty;
				string dataTypeExtraInfo = string.Empty;
				
				
				// ConsignmentManifestNumber
				orginalValue = this.GetOriginalColumnValue("ConsignmentManifestNumber");
				currentValue = this.str.ConsignmentManifestNumber;
				dataTypeStr = "System.String";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						this.AddChangeLog(Convert.ToString(orginalValue), currentValue, ConsignmentManifestMetadata.ColumnNames.ConsignmentManifestNumber, "", dataTypeStr, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
					}
				}
				
				
				// ConsignmentManifestType
				orginalValue = this.GetOriginalColumnValue("ConsignmentManifestType");
				currentValue = this.str.ConsignmentManifestType;
				dataTypeStr = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						this.AddChangeLog(Convert.ToString(orginalValue), currentValue, ConsignmentManifestMetadata.ColumnNames.ConsignmentManifestType, "", dataTypeStr, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
					}
				}
				
				
				// ConsignmentManifestCreatedDate
				orginalValue = this.GetOriginalColumnValue("ConsignmentManifestCreatedDate");
				currentValue = this.str.ConsignmentManifestCreatedDate;
				dataTypeStr = "System.DateTime";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						// Date columns are judged changed by their string forms but logged as tick
						// counts, giving exact old and new values. If the original value is not a
						// DateTime, both sides stay as strings.
						string orgiDate = Convert.ToString(orginalValue);
						if (orginalValue is DateTime)
						{
							orgiDate = ((DateTime)orginalValue).Ticks.ToString();
							currentValue = this.ConsignmentManifestCreatedDate.Ticks.ToString();
						}
						
						this.AddChangeLog(orgiDate, currentValue, ConsignmentManifestMetadata.ColumnNames.ConsignmentManifestCreatedDate, "", dataTypeStr, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
					}
				}
				
				
				// ConsignmentManifestNumberAlternate
				orginalValue = this.GetOriginalColumnValue("ConsignmentManifestNumberAlternate");
				currentValue = this.str.ConsignmentManifestNumberAlternate;
				dataTypeStr = "System.String";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						this.AddChangeLog(Convert.ToString(orginalValue), currentValue, ConsignmentManifestMetadata.ColumnNames.ConsignmentManifestNumberAlternate, "", dataTypeStr, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
					}
				}
				
				
				// ConsignmentManifestDate
				orginalValue = this.GetOriginalColumnValue("ConsignmentManifestDate");
				currentValue = this.str.ConsignmentManifestDate;
				dataTypeStr = "System.DateTime";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						// Same tick-count logging as for ConsignmentManifestCreatedDate above.
						string orgiDate = Convert.ToString(orginalValue);
						if (orginalValue is DateTime)
						{
							orgiDate = ((DateTime)orginalValue).Ticks.ToString();
							currentValue = this.ConsignmentManifestDate.Ticks.ToString();
						}
						
						this.AddChangeLog(orgiDate, currentValue, ConsignmentManifestMetadata.ColumnNames.ConsignmentManifestDate, "", dataTypeStr, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
					}
				}
				
				
				// ConsignmentBatchIdentifier
				orginalValue = this.GetOriginalColumnValue("ConsignmentBatchIdentifier");
				currentValue = this.str.ConsignmentBatchIdentifier;
				dataTypeStr = "System.String";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						this.AddChangeLog(Convert.ToString(orginalValue), currentValue, ConsignmentManifestMetadata.ColumnNames.ConsignmentBatchIdentifier, "", dataTypeStr, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
					}
				}
				
				
				// IdClient
				orginalValue = this.GetOriginalColumnValue("IdClient");
				currentValue = this.str.IdClient;
				dataTypeStr = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						this.AddChangeLog(Convert.ToString(orginalValue), currentValue, ConsignmentManifestMetadata.ColumnNames.IdClient, "", dataTypeStr, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
					}
				}
				
				
				// ConsignmentManifestStatus
				orginalValue = this.GetOriginalColumnValue("ConsignmentManifestStatus");
				currentValue = this.str.ConsignmentManifestStatus;
				dataTypeStr = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						this.AddChangeLog(Convert.ToString(orginalValue), currentValue, ConsignmentManifestMetadata.ColumnNames.ConsignmentManifestStatus, "", dataTypeStr, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
					}
				}
				
				
				// ConsignmentCreatedIdUser
				orginalValue = this.GetOriginalColumnValue("ConsignmentCreatedIdUser");
				currentValue = this.str.ConsignmentCreatedIdUser;
				dataTypeStr = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						this.AddChangeLog(Convert.ToString(orginalValue), currentValue, ConsignmentManifestMetadata.ColumnNames.ConsignmentCreatedIdUser, "", dataTypeStr, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
					}
				}
				
			}
		}
		
		/// <summary>
		/// Wraps one column change in a DataChangeLogger keyed by this row's IdConsignmentManifest
		/// and the data set name "ConsignmentManifest", then appends it to the caller's list.
		/// Nothing is written until Save passes the list to DataLog.ProcessLog.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			changeLogsList.Add(new DataChangeLogger() {Id = this.IdConsignmentManifest, DataSetname = "ConsignmentManifest", FieldName = columnName, OldValue = orginalValue, NewValue = currentValue, DataType = dataType, DisplayFieldName = overrideColumnName, EnumName = enumName, LookupRefFormula = lookupRefFormula, LookupForeignKeyFormula = lookupForeignKeyFormula, DataTypeExtraInfo = extraInfo, HiddenDataChange  = hiddenDataChange});
		}

		/// <summary>
		/// Best-effort performance logging, shared with ConsignmentManifestCollection.Save. It
		/// returns at once when DataLog has it disabled, and passes the query text through
		/// IfNullOrEmpty with an empty default. It swallows every exception, so a logging failure
		/// does not reach the caller after a save has already succeeded.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				if (!DataLog.LogDatabasePerformanceLoggerEnabled) return;
				
				queryStr = queryStr.IfNullOrEmpty(string.Empty);
				// Log database performance
				DataLog.ProcessLog(new DatabasePerformanceLogger("ConsignmentManifest", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{
			}
		}

		#endregion
		
		
		#region Static Quick Access Methods
		
		/// <summary>
		/// Deletes by key without loading the row. The stub entity gets only IdConsignmentManifest,
		/// and AcceptChanges makes it look like an unchanged loaded row rather than a pending
		/// insert. MarkAsDeleted then turns it into a delete, which this class's Save sends over
		/// the connection chosen for the table. No replicas are deleted, because Save mirrors only
		/// Modified and Added rows.
		/// </summary>
		public static void Delete(long idConsignmentManifest)
		{
			var obj = new ConsignmentManifest();
			obj.IdConsignmentManifest = idConsignmentManifest;
			
			obj.AcceptChanges();
			
			obj.MarkAsDeleted();
			obj.Save();
		}

		/// <summary>
		/// Same stub-and-delete sequence as Delete(long), but it saves through the
		/// Save(esSqlAccessType) overload with the given access type.
		/// </summary>
		public static void Delete(long idConsignmentManifest, esSqlAccessType sqlAccessType)
		{
			var obj = new ConsignmentManifest();
			obj.IdConsignmentManifest = idConsignmentManifest;

			obj.AcceptChanges();
			
			obj.MarkAsDeleted();
			obj.Save(sqlAccessType);
		}
		
		#endregion
		

		#region Static Quick Access Prefetch Methods
		
		/// <summary>
		/// Describes the manifest-to-rows link for EntitySpaces prefetch. Child rows match where
		/// their IdConsignmentManifest equals this table's IdConsignmentManifest, on a
		/// single-column key, and they fill the property named here.
		/// </summary>
		public static esPrefetchMap Prefetch_ConsignmentManifestRowCollectionByIdConsignmentManifest
		{
			get
			{ 
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ConsignmentManifestRowCollectionByIdConsignmentManifest_Delegate;
				map.PropertyName = "ConsignmentManifestRowCollectionByIdConsignmentManifest";
				map.MyColumnName = "IdConsignmentManifest";
				map.ParentColumnName = "IdConsignmentManifest";
				map.IsMultiPartKey = false;
				return map; 
			} 
		}
			
		/// <summary>
		/// Builds one level of the prefetch join. The child row query, either the one passed in
		/// data.You or a new one, becomes the root if none exists. The root is inner-joined to a
		/// fresh manifest query on IdConsignmentManifest. The manifest query is then handed back in
		/// data.You so a further level can join from it. Each query gets its own alias from
		/// data.NextAlias.
		/// </summary>
		static private void ConsignmentManifestRowCollectionByIdConsignmentManifest_Delegate(esPrefetchParameters data)
		{
			ConsignmentManifestQuery parent = new ConsignmentManifestQuery(data.NextAlias());
			ConsignmentManifestRowQuery me = data.You != null ? data.You as ConsignmentManifestRowQuery : new ConsignmentManifestRowQuery(data.NextAlias());

			if (data.Root == null) { data.Root = me; }
			
			data.Root.InnerJoin(parent).On(parent.IdConsignmentManifest == me.IdConsignmentManifest);
			data.You = parent;
		}
		#endregion

		#region ConsignmentManifestRowCollectionByIdConsignmentManifest - Zero To Many
		
		/// <summary>
		/// Zero to Many
		/// </summary>

		[XmlIgnore]
		public ConsignmentManifestRowCollection ConsignmentManifestRowCollectionByIdConsignmentManifest
		{
			// Created once per entity and then cached. SetPostSave registers it so it is saved
			// after this manifest, once ApplyPostSaveKeys has given new rows the parent key. Rows
			// are queried only when lazy loading is enabled; otherwise the collection starts
			// empty. The fks entry records this manifest's key as the collection's foreign key
			// value.
			get
			{
				if(_ConsignmentManifestRowCollectionByIdConsignmentManifest == null)
				{
					_ConsignmentManifestRowCollectionByIdConsignmentManifest = new ConsignmentManifestRowCollection();
					
					// Use the global setting on getting connection name if configured, else use the default connection
					_ConsignmentManifestRowCollectionByIdConsignmentManifest.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentManifest", "CollLoad");
					SetPostSave("ConsignmentManifestRowCollectionByIdConsignmentManifest", _ConsignmentManifestRowCollectionByIdConsignmentManifest);

					_ConsignmentManifestRowCollectionByIdConsignmentManifest.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentManifest", "CollLoad");
					if (!this.es.IsLazyLoadDisabled)
					{
						_ConsignmentManifestRowCollectionByIdConsignmentManifest.Query.Where(_ConsignmentManifestRowCollectionByIdConsignmentManifest.Query.IdConsignmentManifest == this.IdConsignmentManifest);

						_ConsignmentManifestRowCollectionByIdConsignmentManifest.Query.Load();
					}
					
					// Auto-hookup Foreign Keys
					_ConsignmentManifestRowCollectionByIdConsignmentManifest.fks.Add(ConsignmentManifestRowMetadata.ColumnNames.IdConsignmentManifest, this.IdConsignmentManifest);
				}

				return _ConsignmentManifestRowCollectionByIdConsignmentManifest;
			}
			
			set
			{
				// Only null may be assigned; any other value throws. Null drops the cached
				// collection and its post-save registration, so the next read builds and loads it
				// again.
				if (value != null) throw new Exception("'value' Must be null");
				
                if (_ConsignmentManifestRowCollectionByIdConsignmentManifest != null) 
				{ 
					RemovePostSave("ConsignmentManifestRowCollectionByIdConsignmentManifest"); 
					_ConsignmentManifestRowCollectionByIdConsignmentManifest = null;
					
				} 
			} 		
		}

		#endregion
		
		#region UpToClientByIdClient - Many To One
		
		/// <summary>
		/// Many to One
		/// Foreign Key Name - Client.IdClient
		/// </summary>
		[XmlIgnore]
		public Client UpToClientByIdClient
		{
			get
			{
				// Returns null whenever lazy loading is disabled, even if a Client was already
				// cached or assigned.
				if(es.IsLazyLoadDisabled) return null;

			
				// Loads the Client once, and only when IdClient is set. It is registered with
				// SetPreSave so it is saved before this manifest and ApplyPreSaveKeys can copy its
				// key back.
				if(_UpToClientByIdClient == null && IdClient != null)
				{
					_UpToClientByIdClient = new Client();
					
					// Use the global setting on getting connection name if configured, else use the default connection
					_UpToClientByIdClient.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentManifest", "CollLoad");
					SetPreSave("UpToClientByIdClient", _UpToClientByIdClient);

					_UpToClientByIdClient.Query.Where(_UpToClientByIdClient.Query.IdClient == this.IdClient);
					_UpToClientByIdClient.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentManifest", "CollLoad");
					_UpToClientByIdClient.Query.Load();
				}
				return _UpToClientByIdClient;
			}
			
			set
			{
				// Any earlier pre-save registration is dropped first. Null clears IdClient as
				// well; otherwise IdClient is taken from the given client, which is then
				// registered to save first.
				RemovePreSave("UpToClientByIdClient");
				
				if(value == null)
				{
					this.IdClient = null;
					this._UpToClientByIdClient = null;
				}
				else
				{
					this.IdClient = value.IdClient;
					this._UpToClientByIdClient = value;
					SetPreSave("UpToClientByIdClient", _UpToClientByIdClient);
					
				}
				
			}
		}
		#endregion
		

		#region UpToUserByConsignmentCreatedIdUser - Many To One
		
		/// <summary>
		/// Many to One
		/// Foreign Key Name - User.IdUser
		/// </summary>
		[XmlIgnore]
		public User UpToUserByConsignmentCreatedIdUser
		{
			get
			{
				// Returns null whenever lazy loading is disabled, even if a User was already
				// cached or assigned.
				if(es.IsLazyLoadDisabled) return null;

			
				// Loads the User once, only when ConsignmentCreatedIdUser is set, and registers it
				// to be saved before this manifest.
				if(_UpToUserByConsignmentCreatedIdUser == null && ConsignmentCreatedIdUser != null)
				{
					_UpToUserByConsignmentCreatedIdUser = new User();
					
					// Use the global setting on getting connection name if configured, else use the default connection
					_UpToUserByConsignmentCreatedIdUser.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentManifest", "CollLoad");
					SetPreSave("UpToUserByConsignmentCreatedIdUser", _UpToUserByConsignmentCreatedIdUser);

					_UpToUserByConsignmentCreatedIdUser.Query.Where(_UpToUserByConsignmentCreatedIdUser.Query.IdUser == this.ConsignmentCreatedIdUser);
					_UpToUserByConsignmentCreatedIdUser.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentManifest", "CollLoad");
					_UpToUserByConsignmentCreatedIdUser.Query.Load();
				}
				return _UpToUserByConsignmentCreatedIdUser;
			}
			
			set
			{
				// Same pattern as UpToClientByIdClient: null clears ConsignmentCreatedIdUser;
				// otherwise the key is taken from the given user's IdUser.
				RemovePreSave("UpToUserByConsignmentCreatedIdUser");
				
				if(value == null)
				{
					this.ConsignmentCreatedIdUser = null;
					this._UpToUserByConsignmentCreatedIdUser = null;
				}
				else
				{
					this.ConsignmentCreatedIdUser = value.IdUser;
					this._UpToUserByConsignmentCreatedIdUser = value;
					SetPreSave("UpToUserByConsignmentCreatedIdUser", _UpToUserByConsignmentCreatedIdUser);
					
				}
				
			}
		}
		#endregion
		

		#region esDynamicProperties

		/// <summary>
		/// Maps a prefetch property name to its collection by reading the property, so the
		/// collection is created with its connection and foreign key set. Unknown names give null.
		/// </summary>
		protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			esEntityCollectionBase coll = null;
			switch (name)
			{
				
				case "ConsignmentManifestRowCollectionByIdConsignmentManifest":
					coll = this.ConsignmentManifestRowCollectionByIdConsignmentManifest;
					break;
				
				default:
					coll = null;
				break;
			}
			return coll;
		}

		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PreSave.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			// Lists the single child relation for hierarchical saves; the ConsignmentManifestRow
			// instance tells the base class the item type.
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			
			props.Add(new esPropertyDescriptor(this, "ConsignmentManifestRowCollectionByIdConsignmentManifest", typeof(ConsignmentManifestRowCollection), new ConsignmentManifestRow()));
			
			return props;
		}

		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PreSave.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			// Before this row is saved, take the current keys of any loaded or assigned Client and
			// User, which their own pre-save may just have generated. Skipped for deleted rows.
			if(!this.es.IsDeleted && this._UpToClientByIdClient != null)
			{
					this.IdClient = _UpToClientByIdClient.IdClient;
			}
			if(!this.es.IsDeleted && this._UpToUserByConsignmentCreatedIdUser != null)
			{
					this.ConsignmentCreatedIdUser = _UpToUserByConsignmentCreatedIdUser.IdUser;
			}
		}

		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PostSave.
		/// </summary>
		override protected void ApplyPostSaveKeys()
		{
		    // After this manifest is saved, only newly added child rows receive its
		    // IdConsignmentManifest; existing rows keep theirs. Nothing happens if the collection
		    // was never read.
		    if(this._ConsignmentManifestRowCollectionByIdConsignmentManifest != null)
			{
				foreach(ConsignmentManifestRow obj in this._ConsignmentManifestRowCollectionByIdConsignmentManifest)
				{
					if(obj.es.IsAdded)
						obj.IdConsignmentManifest = this.IdConsignmentManifest;
				}
			}
		}
		#endregion
	}

}
