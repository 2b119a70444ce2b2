/*
 * Maps rows of the ClientConDescLookupValue table onto an EntitySpaces entity, a collection and a
 * query type, and adds change logging, timing logs and copying of saved rows to other database
 * groups. An entity's Save takes its connection name from SessionData and builds a copy for each
 * extra group that SessionData lists for this table. It then logs changed columns, saves itself,
 * and saves the copies with this row's key and parent key. Copies have lookForOtherTablesToSave
 * set to false, so their own Save goes straight to the base save. The collection either sends each
 * entity through that per-entity Save when extra groups exist, or saves in one batch with the same
 * logging.
 */
namespace BusinessObjects
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Data;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Xml.Serialization;
    using EntitySpaces.Interfaces;
    using EntitySpaces.Core;
    using EntitySpaces.DynamicQuery;
    using DataAccess;

	/// <summary>
	/// Encapsulates the 'ClientConDescLookupValue' table
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("ClientConDescLookupValue")]
	public class ClientConDescLookupValue : esClientConDescLookupValue
	{
		/// <summary>
		/// True on every new instance; Save sets it to false on the copies it builds, so saving a
		/// copy skips the group loop and the logging and does not fan out again.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public ClientConDescLookupValue()
		{
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}

 		/// <summary>
 		/// Returns this derived type, so instances the framework creates also get the Save, logging
 		/// and pre-save overrides below.
 		/// </summary>
 		override public esEntity CreateInstance()
        {
            return new ClientConDescLookupValue();
        }

        /// <summary>
        /// Builds a new T and copies every current column except those whose lowercased name starts
        /// with "id", so both key columns are left unset; T must have a public parameterless
        /// constructor and be an esEntity, or the cast throws.
        /// </summary>
        public override T Clone<T>()
		{

			T temp = Activator.CreateInstance<T>();

			foreach (string col in this.GetCurrentListOfColumns())
			{
				if (!(col.ToLower().StartsWith("id")))
				{
					object val = this.GetColumn(col);
					((esEntity)(object)temp).SetColumn(col, val);
				}
			}

			return temp;
		}

		/// <summary>
		/// Copies the same non-key columns into an entity that already exists, such as one loaded
		/// from another group, leaving its key columns untouched.
		/// </summary>
		public void Clone(esEntity entity)
		{

			foreach (string col in this.GetCurrentListOfColumns())
			{
				if (!(col.ToLower().StartsWith("id")))
				{
					object val = this.GetColumn(col);
					entity.SetColumn(col, val);
				}
			}
		}

		/// <summary>
		/// With lookForOtherTablesToSave false, Save only does the base save. Otherwise it queues
		/// copies, logs changes, saves this row, logs timing and then saves the copies; the copies
		/// must follow this save because a new row's key exists only afterwards.
		/// </summary>
		public override void Save()
		{
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ClientConDescLookupValue", "Save");

			// Captured before base.Save, which can change RowState, because the copy loop later
			// needs to know whether this row was inserted.
			var newRecord = this.RowState == EntitySpaces.Interfaces.esDataRowState.Added;
			var copies = new List<ClientConDescLookupValue>();

			if (lookForOtherTablesToSave)
			{
				foreach (var saveToDBInt in SessionData.IfCommonSavetoOtherGroupNumbers("ClientConDescLookupValue", forceDatabaseGroup))
				{
					// Only Modified and Added rows queue copies; a Deleted or unchanged row queues
					// none, so it is written to this row's connection only.
					if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
					{
						var existsCopy = new ClientConDescLookupValue();
						existsCopy.ForceDataBaseGroup(saveToDBInt);
						// A group numbered 0 never gets a fresh insert here; if the row is missing
						// there, nothing is queued for that group.
						if (!existsCopy.LoadByPrimaryKey(this.IdClientConDescLookupValue))
						{
							if (saveToDBInt == 0) continue;
							// The target group lacks this row, so the update becomes an insert
							// there: a clone carrying the same key, marked Added.
							existsCopy = this.Clone<ClientConDescLookupValue>();
							existsCopy.IdClientConDescLookupValue = this.IdClientConDescLookupValue;
							// With auto-increment turned off, the insert keeps the key copied from
							// this row instead of taking a generated one.
							existsCopy.Meta.Columns.FindByColumnName(ClientConDescLookupValueMetadata.ColumnNames.IdClientConDescLookupValue).IsAutoIncrement = false;
							existsCopy.ForceDataBaseGroup(saveToDBInt);
							existsCopy.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
						}
						existsCopy.lookForOtherTablesToSave = false;
						// Overwrites the loaded or cloned copy with this row's current non-key
						// values, so the target group receives the same update.
						this.Clone(existsCopy);
						copies.Add(existsCopy);
					}
					else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
					{
						// The clone has no key yet; the key is filled in after this row's own
						// insert.
						var newCopy = this.Clone<ClientConDescLookupValue>();
						newCopy.ForceDataBaseGroup(saveToDBInt);
						newCopy.lookForOtherTablesToSave = false;
						copies.Add(newCopy);
					}
				}
			}
			else
			{
				// Plain path used by copies: no change log, no timing log, no further copies.
				base.Save();
				return;
			}

			var dataLogStartDate = DateTime.UtcNow;
			var changeLogsList = new List<LoggingBase>();
			// Runs before base.Save, while the row still reports Modified and keeps its original
			// values, because LogChanges only acts in that state.
			this.LogChanges(changeLogsList);
			this.SetSearchText();
			base.Save();
			if (changeLogsList.Count > 0)
			{
				// Change entries are sent only after the save succeeds; an exception from
				// base.Save skips both logging calls and every copy.
				DataLog.ProcessLog(changeLogsList);
			}
			var dataLogEndDate = DateTime.UtcNow;
			LogDatabasePerformance(dataLogStartDate, dataLogEndDate, QueryTypes.Save, 1, this.Query.es.LastQuery);

			foreach (var copy in copies)
			{
				// For an inserted row, the key generated by this save is pushed to every copy so
				// each group stores the row under the same key; for example, key 42 in this group
				// becomes 42 in each other group.
				if (newRecord)
				{
					copy.IdClientConDescLookupValue = this.IdClientConDescLookupValue;
					copy.Meta.Columns.FindByColumnName(ClientConDescLookupValueMetadata.ColumnNames.IdClientConDescLookupValue).IsAutoIncrement = false;
				}
				// Clone skips the parent key, so it is copied here, after this row's save has
				// applied any pre-save parent key.
				copy.IdClientConDescLookup = this.IdClientConDescLookup;
				// The copy's lookForOtherTablesToSave is false, so this call is a single base save
				// to the copy's group.
				copy.Save();
			}
		}

		internal void SetSearchText() 
		{
			if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
			{
				return;
			}
			
			var searchTextStr = string.Empty;
		}

		/// <summary>
		/// Maps a column name constant to its CLR type name; any unknown name gives an empty string
		/// rather than an error.
		/// </summary>
		public string GetColumnType(string columnName)
        {
            switch(columnName)
            {
                case ClientConDescLookupValueMetadata.ColumnNames.IdClientConDescLookupValue:
                    return "System.Int64";

                case ClientConDescLookupValueMetadata.ColumnNames.IdClientConDescLookup:
                    return "System.Int64";

                case ClientConDescLookupValueMetadata.ColumnNames.ClientConDescLookupValueStatus:
                    return "System.Int32";

                case ClientConDescLookupValueMetadata.ColumnNames.ClientConDescLookupValue:
                    return "System.String";

                case ClientConDescLookupValueMetadata.ColumnNames.ClientConDescDefaultWeight:
                    return "System.Int32";

                case ClientConDescLookupValueMetadata.ColumnNames.ClientConDescDefaultLength:
                    return "System.Decimal";

                case ClientConDescLookupValueMetadata.ColumnNames.ClientConDescDefaultWidth:
                    return "System.Decimal";

                case ClientConDescLookupValueMetadata.ColumnNames.ClientConDescDefaultHeight:
                    return "System.Decimal";

                default:
                    return "";
            }
        }

		/// <summary>
		/// Adds one entry per changed non-key column, for Modified rows only. It compares the
		/// original value as a string with the str accessor's text; original 5 against current "7"
		/// logs old "5", new "7". If either side is null, no entry is made.
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			if(this.RowState == esDataRowState.Modified)
			{
 				object orginalVal = null;
 				string currentVal = null;
				string dataType = string.Empty;
				string dataTypeExtraInfo = string.Empty;

				orginalVal = this.GetOriginalColumnValue("IdClientConDescLookup");
				currentVal = this.str.IdClientConDescLookup;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (orginalVal != null && currentVal != null && Convert.ToString(orginalVal) != currentVal)
                {
					AddChangeLog(Convert.ToString(orginalVal), currentVal, "IdClientConDescLookup", string.Empty, dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);                    
                }
				
				orginalVal = this.GetOriginalColumnValue("ClientConDescLookupValueStatus");
				currentVal = this.str.ClientConDescLookupValueStatus;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				if (orginalVal != null && currentVal != null && Convert.ToString(orginalVal) != currentVal)
                {
					AddChangeLog(Convert.ToString(orginalVal), currentVal, "ClientConDescLookupValueStatus", string.Empty, dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);                    
                }
				
				orginalVal = this.GetOriginalColumnValue("ClientConDescLookupValue");
				currentVal = this.str.ClientConDescLookupValue;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if (orginalVal != null && currentVal != null && Convert.ToString(orginalVal) != currentVal)
                {
					AddChangeLog(Convert.ToString(orginalVal), currentVal, "ClientConDescLookupValue", string.Empty, dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);                    
                }
				
				orginalVal = this.GetOriginalColumnValue("ClientConDescDefaultWeight");
				currentVal = this.str.ClientConDescDefaultWeight;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				if (orginalVal != null && currentVal != null && Convert.ToString(orginalVal) != currentVal)
                {
					AddChangeLog(Convert.ToString(orginalVal), currentVal, "ClientConDescDefaultWeight", string.Empty, dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);                    
                }
				
				orginalVal = this.GetOriginalColumnValue("ClientConDescDefaultLength");
				currentVal = this.str.ClientConDescDefaultLength;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;
				if (orginalVal != null && currentVal != null && Convert.ToString(orginalVal) != currentVal)
                {
					AddChangeLog(Convert.ToString(orginalVal), currentVal, "ClientConDescDefaultLength", string.Empty, dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);                    
                }
				
				orginalVal = this.GetOriginalColumnValue("ClientConDescDefaultWidth");
				currentVal = this.str.ClientConDescDefaultWidth;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;
				if (orginalVal != null && currentVal != null && Convert.ToString(orginalVal) != currentVal)
                {
					AddChangeLog(Convert.ToString(orginalVal), currentVal, "ClientConDescDefaultWidth", string.Empty, dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);                    
                }
				
				orginalVal = this.GetOriginalColumnValue("ClientConDescDefaultHeight");
				currentVal = this.str.ClientConDescDefaultHeight;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;
				if (orginalVal != null && currentVal != null && Convert.ToString(orginalVal) != currentVal)
                {
					AddChangeLog(Convert.ToString(orginalVal), currentVal, "ClientConDescDefaultHeight", string.Empty, dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);                    
                }
				
			}
		}

		/// <summary>
		/// Builds one DataChangeLogger entry keyed by this row's key and table name and appends it
		/// to the caller's list; nothing is written until the caller passes the list to
		/// DataLog.ProcessLog.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			changeLogsList.Add
			(
				new DataChangeLogger()
				{
					Id = IdClientConDescLookupValue, 
					DataSetname = "ClientConDescLookupValue", 
					FieldName = columnName, 
					OldValue = orginalValue, 
					NewValue = currentValue, 
					DataType = dataType,
					DisplayFieldName = overrideColumnName, 
					EnumName = enumName,
					LookupRefFormula = lookupRefFormula,
					LookupForeignKeyFormula = lookupForeignKeyFormula,
					DataTypeExtraInfo = extraInfo,
					HiddenDataChange = hiddenDataChange,
				}
			);
		}

		/// <summary>
		/// Records the start and end time, row count and last query text when performance logging
		/// is turned on; any exception is caught and discarded, so a logging failure never fails
		/// the save that called it.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
			try
            {
				if (!DataLog.LogDatabasePerformanceLoggerEnabled)
				{
					return;
				}
				queryStr = queryStr.IfNullOrEmpty(string.Empty);
				DataLog.ProcessLog(new DatabasePerformanceLogger("ClientConDescLookupValue", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch (Exception)
            {
            }
		}

		/// <summary>
		/// Deletes by key without loading the row: AcceptChanges makes the key-only entity look
		/// like an existing unchanged row, and MarkAsDeleted then makes Save issue a delete.
		/// </summary>
		public static void Delete(System.Int64 idClientConDescLookupValue)
		{
			ClientConDescLookupValue entity = new ClientConDescLookupValue();
			entity.IdClientConDescLookupValue = idClientConDescLookupValue;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// Same key-only delete, passing the access type to the Save overload that accepts it.
		/// </summary>
		public static void Delete(System.Int64 idClientConDescLookupValue, esSqlAccessType sqlAccessType)
		{
			ClientConDescLookupValue entity = new ClientConDescLookupValue();
			entity.IdClientConDescLookupValue = idClientConDescLookupValue;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}

		#region Static Quick Accessors
		#endregion

		#region Related Entities
		/// <summary>
		/// Lazily loads the parent row that IdClientConDescLookup points to. It returns null when
		/// lazy loading is disabled or the key is null, and caches the loaded instance; the cached
		/// instance is returned later even if the query found no row.
		/// </summary>
		[XmlIgnore]
		public ClientConDescLookup UpToClientConDescLookupByIdClientConDescLookup
		{
			get
			{
				if(this.es.IsLazyLoadDisabled) return null;
					
				if(this._UpToClientConDescLookupByIdClientConDescLookup == null)
				{
					if (IdClientConDescLookup.HasValue)
					{
						this._UpToClientConDescLookupByIdClientConDescLookup = new ClientConDescLookup();
						this._UpToClientConDescLookupByIdClientConDescLookup.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ClientConDescLookupValue", "CollLoad");
						// Registers the parent for pre-save so ApplyPreSaveKeys copies its key
						// back into this row at save time.
						this.SetPreSave("UpToClientConDescLookupByIdClientConDescLookup", this._UpToClientConDescLookupByIdClientConDescLookup);
						this._UpToClientConDescLookupByIdClientConDescLookup.Query.Where(this._UpToClientConDescLookupByIdClientConDescLookup.Query.IdClientConDescLookup == this.IdClientConDescLookup);
						this._UpToClientConDescLookupByIdClientConDescLookup.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ClientConDescLookupValue", "CollLoad");
						this._UpToClientConDescLookupByIdClientConDescLookup.Query.Load();
					}
				}
				
				return _UpToClientConDescLookupByIdClientConDescLookup;
			}
			
			set
			{
				// Drops any earlier parent registration before the key and cache are replaced, so
				// a parent that was swapped out cannot overwrite the key on save.
				this.RemovePreSave("UpToClientConDescLookupByIdClientConDescLookup");
				

				if(value == null)
				{
					this.IdClientConDescLookup = null;
					this._UpToClientConDescLookupByIdClientConDescLookup = null;
				}
				else
				{
					// Copies the parent's current key now and registers the parent, so that a new
					// parent whose key only exists after its own save still sets the right key
					// when this row is saved.
					this.IdClientConDescLookup = value.IdClientConDescLookup;
					this._UpToClientConDescLookupByIdClientConDescLookup = value;
					this.SetPreSave("UpToClientConDescLookupByIdClientConDescLookup", this._UpToClientConDescLookupByIdClientConDescLookup);
				}
				
			}
		}
		#endregion
		
		/// <summary>
		/// Runs when this row is saved and refreshes the foreign key from the cached parent;
		/// deleted rows are skipped, and with no cached parent the key stays as set.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			if(!this.es.IsDeleted && this._UpToClientConDescLookupByIdClientConDescLookup != null)
			{
				this.IdClientConDescLookup = this._UpToClientConDescLookupByIdClientConDescLookup.IdClientConDescLookup;
			}
		}
	}



	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("ClientConDescLookupValueCollection")]
	public class ClientConDescLookupValueCollection : esClientConDescLookupValueCollection, IEnumerable<ClientConDescLookupValue>
	{
		public ClientConDescLookupValueCollection()
		{
		}

		/// <summary>
		/// Searches only the loaded items, with no database query; returns null when no item
		/// matches and throws if more than one does.
		/// </summary>
		public ClientConDescLookupValue FindByPrimaryKey(System.Int64 idClientConDescLookupValue)
		{
			return this.SingleOrDefault(e => e.IdClientConDescLookupValue == idClientConDescLookupValue);
		}


		/// <summary>
		/// Loads the collection from a raw SQL string through the SQL query type.
		/// </summary>
		public bool LoadFromSql(string sql)
		{
			return this.Load(esQueryType.SQL, sql);
		}
		/// <summary>
		/// When other groups are configured, each entity is saved alone through its own Save, which
		/// copies and logs per row, and the batch path is skipped. Otherwise all entities are
		/// logged, then saved in one base save, then the whole batch's timing is logged with the
		/// item count.
		/// </summary>
		public override void Save()
		{
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ClientConDescLookupValue", "Save");
			if (SessionData.IfCommonSavetoOtherGroupNumbers("ClientConDescLookupValue", forceDatabaseGroup).Count > 0)
			{
				foreach (ClientConDescLookupValue entity in this)
				{
					// Moves every entity into the collection's forced group before its own Save
					// chooses a connection and lists the groups to copy to.
					entity.ForceDataBaseGroup(forceDatabaseGroup);
					entity.Save();
				}
				return;
			}

			var dataLogStartDate = DateTime.UtcNow;
			var changeLogsList = new List<LoggingBase>();
			// Change entries are collected from every entity before the batch save, while their
			// Modified state and original values are still available.
			foreach (ClientConDescLookupValue entity in this)
			{
				entity.LogChanges(changeLogsList);
				entity.SetSearchText();
			}
			base.Save();
			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}
			var dataLogEndDate = DateTime.UtcNow;
			ClientConDescLookupValue.LogDatabasePerformance(dataLogStartDate, dataLogEndDate, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
		}
	}



	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class ClientConDescLookupValueQuery : esClientConDescLookupValueQuery
	{
		public ClientConDescLookupValueQuery()
		{
		}

		/// <summary>
		/// Sets the alias under which this query is used in joins.
		/// </summary>
		public ClientConDescLookupValueQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "ClientConDescLookupValueQuery";
		}

		/// <summary>
		/// Serializes the query to XML text through the EntitySpaces serialize helper; the reverse
		/// cast below rebuilds a query of this type from that XML.
		/// </summary>
		static public explicit operator string(ClientConDescLookupValueQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		static public explicit operator ClientConDescLookupValueQuery(string query)
		{
			return (ClientConDescLookupValueQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ClientConDescLookupValueQuery));
		}
				
	}
}
