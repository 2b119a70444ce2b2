/*
 * Extends the generated route table entity with save logic that copies each insert or update into
 * other database groups, writes a per-column change log and a timing record, and exposes four
 * child collections that load lazily by this row's key. Save works out the target groups and
 * builds copies for them before its own row is written. It then saves its own row, puts the new
 * key on the copies and saves them. Those copies carry lookForOtherTablesToSave false, so their
 * Save goes straight to the base save. The collection getters register each collection for
 * post-save handling, and ApplyPostSaveKeys puts this row's key on any child rows added to them.
 */
using System;
using System.Collections.Generic;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// The debugger shows the Debug property for this type, and XML serialization uses the type
	/// name RouteTable.
	/// </summary>
	[Serializable, System.Diagnostics.DebuggerDisplay("Data = {Debug}"), System.Xml.Serialization.XmlType("RouteTable")]
	public class RouteTable : esRouteTable
	{
		/// <summary>
		/// Backing field for child links whose IdRouteTable points at this row; it stays null until
		/// the getter first runs and goes back to null when the setter is given null.
		/// </summary>
		private RouteTableLinkCollection _RouteTableLinkCollectionByIdRouteTable;
		/// <summary>
		/// Same lifecycle, but for link rows that reference this row through LinkIdRouteTable, so
		/// one RouteTable can sit on either side of a link.
		/// </summary>
		private RouteTableLinkCollection _RouteTableLinkCollectionByLinkIdRouteTable;
		/// <summary>
		/// Backing field for the time rows of this route table, with the same lazy lifecycle.
		/// </summary>
		private RouteTableTimesCollection _RouteTableTimesCollectionByIdRouteTable;
		/// <summary>
		/// Backing field for the transition rows of this route table, with the same lazy lifecycle.
		/// </summary>
		private RouteTableTransitionsCollection _RouteTableTransitionsCollectionByIdRouteTable;
		/// <summary>
		/// When true, Save copies the row into other groups and logs it; copies made by Save set it
		/// false, so saving them is a plain base save and cannot start another round of copying.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public RouteTable()
		{
		}		 
 	
		/// <summary>
		/// RootHidden makes the debugger list the base entries directly instead of under an extra
		/// node.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		override protected EntitySpaces.Core.esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}

		/// <summary>
		/// Gives the framework a new, empty RouteTable to fill.
		/// </summary>
		override public EntitySpaces.Core.esEntity CreateInstance()
		{
			return new RouteTable();
		}
	 
		/// <summary>
		/// Builds a new T and copies each current column whose lowercased name does not start with
		/// "id". That rule drops IdClient as well as IdRouteTable, which is why Save sets IdClient
		/// on its copies itself. Columns such as FromIdZone or RouteCreatedIdUser are still copied,
		/// because only the prefix counts.
		/// </summary>
		override public T Clone<T>()
		{
			T clone = Activator.CreateInstance<T>();
			foreach (string columnName in this.GetCurrentListOfColumns())
			{
				if (!columnName.ToLower().StartsWith("id")) //Do not clone primary keys
				{
					var columnValue = this.GetColumn(columnName);
					clone.SetColumn(columnName, columnValue);
				}
			}
			return clone;
		}

		/// <summary>
		/// Same copy rule as the generic Clone, but it writes onto an existing entity. Save uses it
		/// to refresh a row loaded from another group with this row's values while leaving that
		/// row's key columns untouched.
		/// </summary>
		public void Clone(EntitySpaces.Core.esEntity entity)
		{
			foreach (string columnName in this.GetCurrentListOfColumns())
			{
				if (!columnName.ToLower().StartsWith("id")) //Do not clone primary keys
				{
					var columnValue = this.GetColumn(columnName);
					entity.SetColumn(columnName, columnValue);
				}
			}
		}

		/// <summary>
		/// If copying is on, queues one copy for each group returned by
		/// IfCommonSavetoOtherGroupNumbers. The copies are built before base.Save because the row
		/// state they depend on changes once this row is written. A row that is neither Added nor
		/// Modified, such as a deleted one, queues no copies and is only saved here.
		/// </summary>
		public override void Save()
		{
			// Sets this row's connection from its forced database group before anything is read or
			// written.
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RouteTable", "Save");
			// Captured before saving: after base.Save the state no longer reads Added, yet the
			// final loop must know whether a new key has to be put on the queued rows.
			var isAdded = this.RowState == EntitySpaces.Interfaces.esDataRowState.Added;

			List<RouteTable> otherGroupDataToSave = new List<RouteTable>();

			if (lookForOtherTablesToSave == true)
			{
			    foreach (int groupNumber in DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("RouteTable", forceDatabaseGroup))
				{
					if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
					{
						// Probe record on the target group, used to find out whether that group
						// already holds this key.
						var record = new RouteTable();
						record.ForceDataBaseGroup(groupNumber);
						// If another group has no row with this key, a Modified row is inserted
						// there as a new row with the same key. Group 0 is the exception: a
						// missing row there gets no insert, and nothing is queued for it.
						if (!record.LoadByPrimaryKey(this.IdRouteTable))
						{
							if (groupNumber == 0)
								continue;
							// The copy keeps this row's key and client. Auto-increment is switched
							// off so the insert in the other group stores the given key instead of
							// generating its own.
							record = this.Clone<RouteTable>();
							record.IdRouteTable = this.IdRouteTable;
							record.IdClient = this.IdClient;
							record.Meta.Columns.FindByColumnName("IdRouteTable").IsAutoIncrement = false;
							record.ForceDataBaseGroup(groupNumber);
							record.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
						}
						// Whether it was loaded or newly built, the record takes this row's
						// current non-id values and is queued for a save that does no further
						// copying.
						record.lookForOtherTablesToSave = false;
						this.Clone(record);
						otherGroupDataToSave.Add(record);
					}
					else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
					{
						// A new row has no key yet, so the copy carries only the non-id columns
						// and the client; its key is filled in after this row is saved.
						var record = this.Clone<RouteTable>();
						record.IdClient = this.IdClient;
						record.ForceDataBaseGroup(groupNumber);
						record.lookForOtherTablesToSave = false;
						otherGroupDataToSave.Add(record);
					}
				}
			}
			else
			{
				// Queued copies end up here: a plain base save with no change log, search text or
				// timing record.
				base.Save();
				return;
			}

			//we are saving here...
			var startQuery = DateTime.UtcNow;

			// Change entries are gathered before base.Save, while the original column values are
			// still held, and are sent only after the save succeeds.
			var changeLogsList = new List<DataAccess.LoggingBase>();
			LogChanges(changeLogsList);

			SetSearchText();
			base.Save();

			// An insert produces no entries, because LogChanges only looks at Modified rows.
			if (changeLogsList.Count > 0)
				DataAccess.DataLog.ProcessLog(changeLogsList);

			var endQuery = DateTime.UtcNow;
			// The timing covers logging, search text and the save of this row only, not the copied
			// saves below.
			LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, rowCount: 1, queryStr: this.Query.es.LastQuery);

			// Copies are saved after this row so that, for an insert, the key generated here is
			// known. Example: if this insert gets key 512, each queued copy is given 512 with
			// auto-increment off, so every group stores the row under 512.
			foreach (var rec in otherGroupDataToSave)
			{
				if (isAdded)
				{
					rec.IdRouteTable = this.IdRouteTable;
					rec.Meta.Columns.FindByColumnName("IdRouteTable").IsAutoIncrement = false;
				}
				rec.Save();
			}
		}

		internal void SetSearchText()
		{
			if ((RowState != EntitySpaces.Interfaces.esDataRowState.Added) &&
				(RowState != EntitySpaces.Interfaces.esDataRowState.Modified))
			{
				//no change required
				return;
			}
		}

		/// <summary>
		/// Maps a column name to the .NET type name of its values. Matching is case-sensitive, so
		/// an unknown or differently cased name returns an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case "IdRouteTable": return "System.Int64";
				case "IdClient": return "System.Int64";
				case "RouteTableStatus": return "System.Int32";
				case "RouteTablePriority": return "System.Int32";
				case "RouteTableType": return "System.Int32";
				case "FromIdZone": return "System.Int64";
				case "ToIdZone": return "System.Int64";
				case "RouteCreatedDate": return "System.DateTime";
				case "RouteCreatedIdUser": return "System.Int64";
				case "RouteTableIsDefault": return "System.Boolean";
				case "RouteTableName": return "System.String";
				case "RouteTableDisplayType": return "System.Int32";
				case "RouteTableLimitedServiceLevel": return "System.String";
				default: return "";
			}
		}

		/// <summary>
		/// Acts only on Modified rows. For each of the twelve non-key columns it compares the
		/// original value, converted to a string, with the current value's string form from str,
		/// and adds an entry when they differ. If either side is null nothing is logged, so a
		/// change from null to 5 or from 5 to null leaves no entry.
		/// </summary>
		internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
		{
			if (RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
			{
				object orginalValue = null;
				string currentValue = null;
				string dataType = string.Empty;
				string dataTypeExtraInfo = string.Empty;

				orginalValue = GetOriginalColumnValue(RouteTableMetadata.ColumnNames.IdClient);
				currentValue = str.IdClient;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if ((orginalValue != null) && (currentValue != null) && (Convert.ToString(orginalValue) != currentValue))
				{
					AddChangeLog(Convert.ToString(orginalValue), currentValue, RouteTableMetadata.ColumnNames.IdClient, overrideColumnName: String.Empty, dataType, dataTypeExtraInfo, enumName: "", lookupRefFormula: "", lookupForeignKeyFormula: "", extraInfo: "", changeLogsList: changeLogsList, hiddenDataChange: false);
				}
				orginalValue = GetOriginalColumnValue(RouteTableMetadata.ColumnNames.RouteTableStatus);
				currentValue = str.RouteTableStatus;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				if ((orginalValue != null) && (currentValue != null) && (Convert.ToString(orginalValue) != currentValue))
				{
					AddChangeLog(Convert.ToString(orginalValue), currentValue, RouteTableMetadata.ColumnNames.RouteTableStatus, overrideColumnName: String.Empty, dataType, dataTypeExtraInfo, enumName: "", lookupRefFormula: "", lookupForeignKeyFormula: "", extraInfo: "", changeLogsList: changeLogsList, hiddenDataChange: false);
				}
				orginalValue = GetOriginalColumnValue(RouteTableMetadata.ColumnNames.RouteTablePriority);
				currentValue = str.RouteTablePriority;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				if ((orginalValue != null) && (currentValue != null) && (Convert.ToString(orginalValue) != currentValue))
				{
					AddChangeLog(Convert.ToString(orginalValue), currentValue, RouteTableMetadata.ColumnNames.RouteTablePriority, overrideColumnName: String.Empty, dataType, dataTypeExtraInfo, enumName: "", lookupRefFormula: "", lookupForeignKeyFormula: "", extraInfo: "", changeLogsList: changeLogsList, hiddenDataChange: false);
				}
				orginalValue = GetOriginalColumnValue(RouteTableMetadata.ColumnNames.RouteTableType);
				currentValue = str.RouteTableType;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				if ((orginalValue != null) && (currentValue != null) && (Convert.ToString(orginalValue) != currentValue))
				{
					AddChangeLog(Convert.ToString(orginalValue), currentValue, RouteTableMetadata.ColumnNames.RouteTableType, overrideColumnName: String.Empty, dataType, dataTypeExtraInfo, enumName: "", lookupRefFormula: "", lookupForeignKeyFormula: "", extraInfo: "", changeLogsList: changeLogsList, hiddenDataChange: false);
				}
				orginalValue = GetOriginalColumnValue(RouteTableMetadata.ColumnNames.FromIdZone);
				currentValue = str.FromIdZone;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if ((orginalValue != null) && (currentValue != null) && (Convert.ToString(orginalValue) != currentValue))
				{
					AddChangeLog(Convert.ToString(orginalValue), currentValue, RouteTableMetadata.ColumnNames.FromIdZone, overrideColumnName: String.Empty, dataType, dataTypeExtraInfo, enumName: "", lookupRefFormula: "", lookupForeignKeyFormula: "", extraInfo: "", changeLogsList: changeLogsList, hiddenDataChange: false);
				}
				orginalValue = GetOriginalColumnValue(RouteTableMetadata.ColumnNames.ToIdZone);
				currentValue = str.ToIdZone;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if ((orginalValue != null) && (currentValue != null) && (Convert.ToString(orginalValue) != currentValue))
				{
					AddChangeLog(Convert.ToString(orginalValue), currentValue, RouteTableMetadata.ColumnNames.ToIdZone, overrideColumnName: String.Empty, dataType, dataTypeExtraInfo, enumName: "", lookupRefFormula: "", lookupForeignKeyFormula: "", extraInfo: "", changeLogsList: changeLogsList, hiddenDataChange: false);
				}
				orginalValue = GetOriginalColumnValue(RouteTableMetadata.ColumnNames.RouteCreatedDate);
				currentValue = str.RouteCreatedDate;
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;
				if ((orginalValue != null) && (currentValue != null) && (Convert.ToString(orginalValue) != currentValue))
				{
					// Whether to log is still decided on the string forms, but when the original
					// is a DateTime both old and new values are recorded as tick counts. For
					// example, one second after DateTime.MinValue is recorded as 10000000.
					var originalValue = Convert.ToString(orginalValue);
					if (orginalValue is DateTime)
					{
						var originalData = (DateTime)orginalValue;
						originalValue = originalData.Ticks.ToString();
						currentValue = this.RouteCreatedDate.Ticks.ToString();
					}
					AddChangeLog(originalValue, currentValue, RouteTableMetadata.ColumnNames.RouteCreatedDate, overrideColumnName: String.Empty, dataType, dataTypeExtraInfo, enumName: "", lookupRefFormula: "", lookupForeignKeyFormula: "", extraInfo: "", changeLogsList: changeLogsList, hiddenDataChange: false);
				}
				orginalValue = GetOriginalColumnValue(RouteTableMetadata.ColumnNames.RouteCreatedIdUser);
				currentValue = str.RouteCreatedIdUser;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if ((orginalValue != null) && (currentValue != null) && (Convert.ToString(orginalValue) != currentValue))
				{
					AddChangeLog(Convert.ToString(orginalValue), currentValue, RouteTableMetadata.ColumnNames.RouteCreatedIdUser, overrideColumnName: String.Empty, dataType, dataTypeExtraInfo, enumName: "", lookupRefFormula: "", lookupForeignKeyFormula: "", extraInfo: "", changeLogsList: changeLogsList, hiddenDataChange: false);
				}
				orginalValue = GetOriginalColumnValue(RouteTableMetadata.ColumnNames.RouteTableIsDefault);
				currentValue = str.RouteTableIsDefault;
				dataType = "System.Boolean";
				dataTypeExtraInfo = string.Empty;
				if ((orginalValue != null) && (currentValue != null) && (Convert.ToString(orginalValue) != currentValue))
				{
					AddChangeLog(Convert.ToString(orginalValue), currentValue, RouteTableMetadata.ColumnNames.RouteTableIsDefault, overrideColumnName: String.Empty, dataType, dataTypeExtraInfo, enumName: "", lookupRefFormula: "", lookupForeignKeyFormula: "", extraInfo: "", changeLogsList: changeLogsList, hiddenDataChange: false);
				}
				orginalValue = GetOriginalColumnValue(RouteTableMetadata.ColumnNames.RouteTableName);
				currentValue = str.RouteTableName;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if ((orginalValue != null) && (currentValue != null) && (Convert.ToString(orginalValue) != currentValue))
				{
					AddChangeLog(Convert.ToString(orginalValue), currentValue, RouteTableMetadata.ColumnNames.RouteTableName, overrideColumnName: String.Empty, dataType, dataTypeExtraInfo, enumName: "", lookupRefFormula: "", lookupForeignKeyFormula: "", extraInfo: "", changeLogsList: changeLogsList, hiddenDataChange: false);
				}
				orginalValue = GetOriginalColumnValue(RouteTableMetadata.ColumnNames.RouteTableDisplayType);
				currentValue = str.RouteTableDisplayType;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				if ((orginalValue != null) && (currentValue != null) && (Convert.ToString(orginalValue) != currentValue))
				{
					AddChangeLog(Convert.ToString(orginalValue), currentValue, RouteTableMetadata.ColumnNames.RouteTableDisplayType, overrideColumnName: String.Empty, dataType, dataTypeExtraInfo, enumName: "", lookupRefFormula: "", lookupForeignKeyFormula: "", extraInfo: "", changeLogsList: changeLogsList, hiddenDataChange: false);
				}
				orginalValue = GetOriginalColumnValue(RouteTableMetadata.ColumnNames.RouteTableLimitedServiceLevel);
				currentValue = str.RouteTableLimitedServiceLevel;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if ((orginalValue != null) && (currentValue != null) && (Convert.ToString(orginalValue) != currentValue))
				{
					AddChangeLog(Convert.ToString(orginalValue), currentValue, RouteTableMetadata.ColumnNames.RouteTableLimitedServiceLevel, overrideColumnName: String.Empty, dataType, dataTypeExtraInfo, enumName: "", lookupRefFormula: "", lookupForeignKeyFormula: "", extraInfo: "", changeLogsList: changeLogsList, hiddenDataChange: false);
				}
			}
		}
		/// <summary>
		/// Wraps one column change in a DataChangeLogger keyed by this row's IdRouteTable and
		/// appends it to the caller's list; nothing is written until Save passes the list to
		/// ProcessLog.
		/// </summary>
		private void AddChangeLog(String orginalValue, String currentValue, String columnName, String overrideColumnName, String dataType, String dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			changeLogsList.Add(
				new DataAccess.DataChangeLogger()
				{
					Id = IdRouteTable,
					DataSetname = "RouteTable",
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
		/// Sends one timing record for the RouteTable data set when performance logging is on. The
		/// catch drops any exception, so a logging failure never stops the save or the copied saves
		/// that follow it.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery,
										  DataAccess.QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				if (DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled)
				{
					queryStr = queryStr.IfNullOrEmpty(string.Empty);
					DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger(dataSetName: "RouteTable",
																startQuery, endQuery, queryStr,
																rowCount, queryType));
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Deletes by key without loading the row. The entity gets only the key, AcceptChanges
		/// makes it an unchanged row, and MarkAsDeleted turns it into a delete. It goes through
		/// this class's Save, whose loop queues no copies for a deleted row, so only the row in
		/// this entity's group is removed.
		/// </summary>
		public static void Delete(long idRouteTable)
		{
			RouteTable entity = new RouteTable();
			entity.IdRouteTable = idRouteTable;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// Same steps, but it ends with the Save overload that takes an access type instead of the
		/// parameterless Save above.
		/// </summary>
		public static void Delete(long idRouteTable, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
			RouteTable entity = new RouteTable();
			entity.IdRouteTable = idRouteTable;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}  
	
		/// <summary>
		/// Describes how to prefetch links whose IdRouteTable matches a route table's key; the
		/// framework calls the delegate to build the join.
		/// </summary>
		static public EntitySpaces.Interfaces.esPrefetchMap Prefetch_RouteTableLinkCollectionByIdRouteTable
		{
			get
			{
				return new EntitySpaces.Interfaces.esPrefetchMap()
				{
					PrefetchDelegate = RouteTableLinkCollectionByIdRouteTable_Delegate,
					PropertyName = "RouteTableLinkCollectionByIdRouteTable",
					MyColumnName = "IdRouteTable",
					ParentColumnName = "IdRouteTable",
					IsMultiPartKey = false
				};
			}
		}

		/// <summary>
		/// Builds one step of a prefetch join chain. The child query, taken from data.You or
		/// created on the first step, is joined to a fresh RouteTable query on the key, and the
		/// first child query becomes the root. The RouteTable query is then handed on as data.You
		/// so a further step can join from it. Each query takes a new alias from NextAlias so
		/// repeated tables do not clash.
		/// </summary>
		private static void RouteTableLinkCollectionByIdRouteTable_Delegate(EntitySpaces.Interfaces.esPrefetchParameters data)
		{
			RouteTableQuery parent = new RouteTableQuery(data.NextAlias());
			RouteTableLinkQuery me = data.You != null ? data.You as RouteTableLinkQuery : new RouteTableLinkQuery(data.NextAlias());

			if (data.Root == null) 
				data.Root = me; 

			data.Root.InnerJoin(parent).On(parent.IdRouteTable == me.IdRouteTable);

			data.You = parent;
		}

		/// <summary>
		/// On first read, creates the collection on this entity's connection and registers it with
		/// SetPostSave so it is saved along with this row. If this row has a key, the getter loads
		/// matching children unless lazy loading is off, and it records the key in fks in either
		/// case. A row without a key gets an empty collection that is not queried. Later reads
		/// return the same instance.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public RouteTableLinkCollection RouteTableLinkCollectionByIdRouteTable
		{
			get
			{
				if(this._RouteTableLinkCollectionByIdRouteTable == null)
				{
					this._RouteTableLinkCollectionByIdRouteTable = new RouteTableLinkCollection();
					this._RouteTableLinkCollectionByIdRouteTable.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RouteTable", "CollLoad");
					this.SetPostSave("RouteTableLinkCollectionByIdRouteTable", this._RouteTableLinkCollectionByIdRouteTable);
				
					if(this.IdRouteTable != null)
					{
						this._RouteTableLinkCollectionByIdRouteTable.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RouteTable", "CollLoad");
						if (!this.es.IsLazyLoadDisabled)
						{
							this._RouteTableLinkCollectionByIdRouteTable.Query.Where(this._RouteTableLinkCollectionByIdRouteTable.Query.IdRouteTable == this.IdRouteTable);
							this._RouteTableLinkCollectionByIdRouteTable.Query.Load();
						}
						this._RouteTableLinkCollectionByIdRouteTable.fks.Add(RouteTableLinkMetadata.ColumnNames.IdRouteTable, this.IdRouteTable);
					}
				}
				return this._RouteTableLinkCollectionByIdRouteTable;
			}
			
			// Accepts only null. It drops the cached collection and its post-save registration, so
			// the next read builds and loads a fresh one.
			set
			{
				if(value != null) throw new Exception("'value' Must be null");
				if(this._RouteTableLinkCollectionByIdRouteTable != null)
				{
					this.RemovePostSave("RouteTableLinkCollectionByIdRouteTable");
					this._RouteTableLinkCollectionByIdRouteTable = null;
				}
			} 
		}

		static public EntitySpaces.Interfaces.esPrefetchMap Prefetch_RouteTableLinkCollectionByLinkIdRouteTable
		{
			get
			{
				return new EntitySpaces.Interfaces.esPrefetchMap()
				{
					PrefetchDelegate = RouteTableLinkCollectionByLinkIdRouteTable_Delegate,
					PropertyName = "RouteTableLinkCollectionByLinkIdRouteTable",
					MyColumnName = "LinkIdRouteTable",
					ParentColumnName = "IdRouteTable",
					IsMultiPartKey = false
				};
			}
		}

		/// <summary>
		/// Same chain step, but the join matches the child's LinkIdRouteTable against the parent
		/// key.
		/// </summary>
		private static void RouteTableLinkCollectionByLinkIdRouteTable_Delegate(EntitySpaces.Interfaces.esPrefetchParameters data)
		{
			RouteTableQuery parent = new RouteTableQuery(data.NextAlias());
			RouteTableLinkQuery me = data.You != null ? data.You as RouteTableLinkQuery : new RouteTableLinkQuery(data.NextAlias());

			if (data.Root == null) 
				data.Root = me; 

			data.Root.InnerJoin(parent).On(parent.IdRouteTable == me.LinkIdRouteTable);

			data.You = parent;
		}

		/// <summary>
		/// Same lazy pattern as the collection above, but filtered and keyed on LinkIdRouteTable.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public RouteTableLinkCollection RouteTableLinkCollectionByLinkIdRouteTable
		{
			get
			{
				if(this._RouteTableLinkCollectionByLinkIdRouteTable == null)
				{
					this._RouteTableLinkCollectionByLinkIdRouteTable = new RouteTableLinkCollection();
					this._RouteTableLinkCollectionByLinkIdRouteTable.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RouteTable", "CollLoad");
					this.SetPostSave("RouteTableLinkCollectionByLinkIdRouteTable", this._RouteTableLinkCollectionByLinkIdRouteTable);
				
					if(this.IdRouteTable != null)
					{
						this._RouteTableLinkCollectionByLinkIdRouteTable.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RouteTable", "CollLoad");
						if (!this.es.IsLazyLoadDisabled)
						{
							this._RouteTableLinkCollectionByLinkIdRouteTable.Query.Where(this._RouteTableLinkCollectionByLinkIdRouteTable.Query.LinkIdRouteTable == this.IdRouteTable);
							this._RouteTableLinkCollectionByLinkIdRouteTable.Query.Load();
						}
						this._RouteTableLinkCollectionByLinkIdRouteTable.fks.Add(RouteTableLinkMetadata.ColumnNames.LinkIdRouteTable, this.IdRouteTable);
					}
				}
				return this._RouteTableLinkCollectionByLinkIdRouteTable;
			}
			
			set
			{
				if(value != null) throw new Exception("'value' Must be null");
				if(this._RouteTableLinkCollectionByLinkIdRouteTable != null)
				{
					this.RemovePostSave("RouteTableLinkCollectionByLinkIdRouteTable");
					this._RouteTableLinkCollectionByLinkIdRouteTable = null;
				}
			} 
		}

		static public EntitySpaces.Interfaces.esPrefetchMap Prefetch_RouteTableTimesCollectionByIdRouteTable
		{
			get
			{
				return new EntitySpaces.Interfaces.esPrefetchMap()
				{
					PrefetchDelegate = RouteTableTimesCollectionByIdRouteTable_Delegate,
					PropertyName = "RouteTableTimesCollectionByIdRouteTable",
					MyColumnName = "IdRouteTable",
					ParentColumnName = "IdRouteTable",
					IsMultiPartKey = false
				};
			}
		}

		private static void RouteTableTimesCollectionByIdRouteTable_Delegate(EntitySpaces.Interfaces.esPrefetchParameters data)
		{
			RouteTableQuery parent = new RouteTableQuery(data.NextAlias());
			RouteTableTimesQuery me = data.You != null ? data.You as RouteTableTimesQuery : new RouteTableTimesQuery(data.NextAlias());

			if (data.Root == null) 
				data.Root = me; 

			data.Root.InnerJoin(parent).On(parent.IdRouteTable == me.IdRouteTable);

			data.You = parent;
		}

		/// <summary>
		/// Same lazy pattern, for time rows keyed by IdRouteTable.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public RouteTableTimesCollection RouteTableTimesCollectionByIdRouteTable
		{
			get
			{
				if(this._RouteTableTimesCollectionByIdRouteTable == null)
				{
					this._RouteTableTimesCollectionByIdRouteTable = new RouteTableTimesCollection();
					this._RouteTableTimesCollectionByIdRouteTable.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RouteTable", "CollLoad");
					this.SetPostSave("RouteTableTimesCollectionByIdRouteTable", this._RouteTableTimesCollectionByIdRouteTable);
				
					if(this.IdRouteTable != null)
					{
						this._RouteTableTimesCollectionByIdRouteTable.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RouteTable", "CollLoad");
						if (!this.es.IsLazyLoadDisabled)
						{
							this._RouteTableTimesCollectionByIdRouteTable.Query.Where(this._RouteTableTimesCollectionByIdRouteTable.Query.IdRouteTable == this.IdRouteTable);
							this._RouteTableTimesCollectionByIdRouteTable.Query.Load();
						}
						this._RouteTableTimesCollectionByIdRouteTable.fks.Add(RouteTableTimesMetadata.ColumnNames.IdRouteTable, this.IdRouteTable);
					}
				}
				return this._RouteTableTimesCollectionByIdRouteTable;
			}
			
			set
			{
				if(value != null) throw new Exception("'value' Must be null");
				if(this._RouteTableTimesCollectionByIdRouteTable != null)
				{
					this.RemovePostSave("RouteTableTimesCollectionByIdRouteTable");
					this._RouteTableTimesCollectionByIdRouteTable = null;
				}
			} 
		}

		static public EntitySpaces.Interfaces.esPrefetchMap Prefetch_RouteTableTransitionsCollectionByIdRouteTable
		{
			get
			{
				return new EntitySpaces.Interfaces.esPrefetchMap()
				{
					PrefetchDelegate = RouteTableTransitionsCollectionByIdRouteTable_Delegate,
					PropertyName = "RouteTableTransitionsCollectionByIdRouteTable",
					MyColumnName = "IdRouteTable",
					ParentColumnName = "IdRouteTable",
					IsMultiPartKey = false
				};
			}
		}

		private static void RouteTableTransitionsCollectionByIdRouteTable_Delegate(EntitySpaces.Interfaces.esPrefetchParameters data)
		{
			RouteTableQuery parent = new RouteTableQuery(data.NextAlias());
			RouteTableTransitionsQuery me = data.You != null ? data.You as RouteTableTransitionsQuery : new RouteTableTransitionsQuery(data.NextAlias());

			if (data.Root == null) 
				data.Root = me; 

			data.Root.InnerJoin(parent).On(parent.IdRouteTable == me.IdRouteTable);

			data.You = parent;
		}

		/// <summary>
		/// Same lazy pattern, for transition rows keyed by IdRouteTable.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public RouteTableTransitionsCollection RouteTableTransitionsCollectionByIdRouteTable
		{
			get
			{
				if(this._RouteTableTransitionsCollectionByIdRouteTable == null)
				{
					this._RouteTableTransitionsCollectionByIdRouteTable = new RouteTableTransitionsCollection();
					this._RouteTableTransitionsCollectionByIdRouteTable.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RouteTable", "CollLoad");
					this.SetPostSave("RouteTableTransitionsCollectionByIdRouteTable", this._RouteTableTransitionsCollectionByIdRouteTable);
				
					if(this.IdRouteTable != null)
					{
						this._RouteTableTransitionsCollectionByIdRouteTable.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RouteTable", "CollLoad");
						if (!this.es.IsLazyLoadDisabled)
						{
							this._RouteTableTransitionsCollectionByIdRouteTable.Query.Where(this._RouteTableTransitionsCollectionByIdRouteTable.Query.IdRouteTable == this.IdRouteTable);
							this._RouteTableTransitionsCollectionByIdRouteTable.Query.Load();
						}
						this._RouteTableTransitionsCollectionByIdRouteTable.fks.Add(RouteTableTransitionsMetadata.ColumnNames.IdRouteTable, this.IdRouteTable);
					}
				}
				return this._RouteTableTransitionsCollectionByIdRouteTable;
			}
			
			set
			{
				if(value != null) throw new Exception("'value' Must be null");
				if(this._RouteTableTransitionsCollectionByIdRouteTable != null)
				{
					this.RemovePostSave("RouteTableTransitionsCollectionByIdRouteTable");
					this._RouteTableTransitionsCollectionByIdRouteTable = null;
				}
			} 
		}

		/// <summary>
		/// Resolves a prefetch property name to its collection through the getters, which create
		/// the collection on first use; an unknown name returns null.
		/// </summary>
		override protected EntitySpaces.Core.esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			EntitySpaces.Core.esEntityCollectionBase coll = null;
		
			switch (name)
			{
				case "RouteTableLinkCollectionByIdRouteTable":
					coll = this.RouteTableLinkCollectionByIdRouteTable;
					break;
				case "RouteTableLinkCollectionByLinkIdRouteTable":
					coll = this.RouteTableLinkCollectionByLinkIdRouteTable;
					break;
				case "RouteTableTimesCollectionByIdRouteTable":
					coll = this.RouteTableTimesCollectionByIdRouteTable;
					break;
				case "RouteTableTransitionsCollectionByIdRouteTable":
					coll = this.RouteTableTransitionsCollectionByIdRouteTable;
					break;
				default:
					break;
			}

			return coll;
		}

		/// <summary>
		/// Lists the four child collections for hierarchical binding, each with an empty entity of
		/// its child row type.
		/// </summary>
		override protected List<EntitySpaces.Core.esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<EntitySpaces.Core.esPropertyDescriptor> props = new List<EntitySpaces.Core.esPropertyDescriptor>();
			props.Add(new EntitySpaces.Core.esPropertyDescriptor(this, "RouteTableLinkCollectionByIdRouteTable", typeof(RouteTableLinkCollection), new RouteTableLink()));
			props.Add(new EntitySpaces.Core.esPropertyDescriptor(this, "RouteTableLinkCollectionByLinkIdRouteTable", typeof(RouteTableLinkCollection), new RouteTableLink()));
			props.Add(new EntitySpaces.Core.esPropertyDescriptor(this, "RouteTableTimesCollectionByIdRouteTable", typeof(RouteTableTimesCollection), new RouteTableTimes()));
			props.Add(new EntitySpaces.Core.esPropertyDescriptor(this, "RouteTableTransitionsCollectionByIdRouteTable", typeof(RouteTableTransitionsCollection), new RouteTableTransitions()));
			return props;
		}

		/// <summary>
		/// Copies this row's key into children still marked Added, so rows attached before the
		/// parent had a key receive it. Rows already stored are left alone. For the
		/// LinkIdRouteTable collection the key goes into LinkIdRouteTable rather than IdRouteTable.
		/// Collections that were never read are still null and are skipped.
		/// </summary>
		override protected void ApplyPostSaveKeys()
		{
			if(this._RouteTableLinkCollectionByIdRouteTable != null)
			{
				foreach(RouteTableLink obj in this._RouteTableLinkCollectionByIdRouteTable)
				{
					if(obj.es.IsAdded)
					{
						obj.IdRouteTable = this.IdRouteTable;
					}
				}
			}
			if(this._RouteTableLinkCollectionByLinkIdRouteTable != null)
			{
				foreach(RouteTableLink obj in this._RouteTableLinkCollectionByLinkIdRouteTable)
				{
					if(obj.es.IsAdded)
					{
						obj.LinkIdRouteTable = this.IdRouteTable;
					}
				}
			}
			if(this._RouteTableTimesCollectionByIdRouteTable != null)
			{
				foreach(RouteTableTimes obj in this._RouteTableTimesCollectionByIdRouteTable)
				{
					if(obj.es.IsAdded)
					{
						obj.IdRouteTable = this.IdRouteTable;
					}
				}
			}
			if(this._RouteTableTransitionsCollectionByIdRouteTable != null)
			{
				foreach(RouteTableTransitions obj in this._RouteTableTransitionsCollectionByIdRouteTable)
				{
					if(obj.es.IsAdded)
					{
						obj.IdRouteTable = this.IdRouteTable;
					}
				}
			}
		}
	}
}
