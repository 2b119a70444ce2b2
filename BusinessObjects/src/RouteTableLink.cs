/*
 * Extends the generated RouteTableLink entity with cloning, copying to other database groups on
 * save, per-column change logging, performance logging, static deletes and two lazily loaded
 * parent RouteTable references. Save picks the connection for the forced group and builds a copy
 * of this row for each other group the table is shared with. It then saves this row with change
 * logs and timing, and saves each copy after it. Copies have lookForOtherTablesToSave cleared, so
 * their own Save goes straight to the base class. Each parent property caches the loaded
 * RouteTable and lets ApplyPreSaveKeys write that parent's key back into this row before saving.
 */
namespace BusinessObjects
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Data.SqlTypes;
	using System.Diagnostics;
	using System.Xml.Serialization;
	using System.Collections.Generic;
	using EntitySpaces.Core;
	using EntitySpaces.Interfaces;
	using EntitySpaces.DynamicQuery;	


	#region RouteTableLink
	
	[Serializable]
	[XmlType("RouteTableLink")]
	[DebuggerDisplay("Data = {Debug}")]
	public class RouteTableLink : esRouteTableLink
	{
		/// <summary>
		/// True for entities that callers create. Copies built inside Save set it to false, so
		/// saving a copy does a plain base save with no logging and no further copies.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		public RouteTableLink() {  }

	
	#region Debug
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}
	#endregion
		//Custom start

		public override esEntity CreateInstance()
		{
			return new RouteTableLink();
		}
		/// <summary>
		/// Creates a T and copies every current column whose lower-cased name does not start with
		/// "id". Example: IdRouteTableLink and IdRouteTable are skipped, while
		/// RouteTableLinkPriority and LinkIdRouteTable are copied.
		/// </summary>
		public override T Clone<T>()
		{
			T retObj = Activator.CreateInstance<T>();

			foreach (string col in this.GetCurrentListOfColumns())
			{
				if (!col.ToLower().StartsWith("id"))
				{
					object val = this.GetColumn(col);
					(retObj as esEntity).SetColumn(col, val);
				}
			}

			return retObj;
		}

		/// <summary>
		/// Uses the same column filter as Clone&lt;T&gt;, but writes into an existing entity and
		/// leaves that entity's id columns as they were.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (string col in this.GetCurrentListOfColumns())
			{
				if (!col.ToLower().StartsWith("id"))
				{
					object val = this.GetColumn(col);
					entity.SetColumn(col, val);
				}
			}
		}

		//Custom end

        #region Overrides
        /// <summary>
        /// Save the RouteTableLink object
		/// </summary>
		public override void Save()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RouteTableLink", "Save");

			// Captured before any save, because after base.Save the row is no longer Added and the
			// new key still has to reach the copies.
			bool wasNew = (RowState == esDataRowState.Added);
			
			List<RouteTableLink> commonDataRoutetablelink = new List<RouteTableLink>();
			if (lookForOtherTablesToSave)
			{
				// Each index is another database group that keeps this table; when the list is
				// empty, no copies are made.
				foreach (int groupIndex in DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("RouteTableLink", forceDatabaseGroup))
				{
					// For a Modified row, the same key is loaded in the other group. If that group
					// is not 0 and the row is missing there, the copy becomes an insert that keeps
					// this row's key, with auto-increment turned off.
					if (this.RowState == esDataRowState.Modified)
					{
						RouteTableLink temp = new RouteTableLink();
						temp.ForceDataBaseGroup(groupIndex);

						if (!temp.LoadByPrimaryKey(this.IdRouteTableLink) && groupIndex != 0)
						{
							temp = this.Clone<RouteTableLink>();
							temp.IdRouteTableLink = this.IdRouteTableLink;
							temp.Meta.Columns.FindByColumnName(RouteTableLinkMetadata.ColumnNames.IdRouteTableLink).IsAutoIncrement = false;
							temp.ForceDataBaseGroup(groupIndex);
							temp.RowState = esDataRowState.Added;
						}
						temp.lookForOtherTablesToSave = false;
						// Overwrites the target's non-id columns with this row's current values,
						// so the target matches this row while keeping its own key.
						this.Clone(temp);
						commonDataRoutetablelink.Add(temp);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// For a new row the copy has no key yet, since this row's identity only
						// exists after base.Save; the loop at the end fills it in.
						RouteTableLink temp = this.Clone<RouteTableLink>();
						temp.ForceDataBaseGroup(groupIndex);
						temp.lookForOtherTablesToSave = false;
						commonDataRoutetablelink.Add(temp);
					}
				}
			}
			else
			{
				// Path taken when saving a copy: no change logs, no timing and no further copying.
				base.Save();
				return;
			}

			DateTime databasePerformanceStartQry = DateTime.UtcNow;

			List<DataAccess.LoggingBase> logsList = new List<DataAccess.LoggingBase>();
			// Must run before base.Save, while the row is still Modified and its original values
			// can still be read.
			LogChanges(logsList);
			SetSearchText();
            base.Save();
			if (logsList.Count > 0)
			{
			    DataAccess.DataLog.ProcessLog(logsList);
			}

			DateTime databasePerformanceEndQry = DateTime.UtcNow;
			// The row count is 1 for a single entity; LastQuery supplies the SQL text that goes to
			// the performance log.
			LogDatabasePerformance(databasePerformanceStartQry, databasePerformanceEndQry, DataAccess.QueryTypes.Save, 1, (Query as esDynamicQuerySerializable).es.LastQuery);
			//Custom Common Start
			foreach (RouteTableLink item in commonDataRoutetablelink)
			{
				// Inserted copies take the identity value just generated for this row, so every
				// group stores the row under the same key.
				if (wasNew)
				{
					item.IdRouteTableLink = this.IdRouteTableLink;
					item.Meta.Columns.FindByColumnName(RouteTableLinkMetadata.ColumnNames.IdRouteTableLink).IsAutoIncrement = false;
				}
				// Each copy has lookForOtherTablesToSave set to false, so this call only writes
				// it.
				item.Save();
			}
			//Custom Common End
		}
		#endregion


		internal void SetSearchText()
		{
			if (this.RowState == esDataRowState.Added || this.RowState == esDataRowState.Modified)
			{
				string searchStr = string.Empty;
			}
		}

		/// <summary>
		/// Maps a column name to its CLR type name. The match is case-sensitive, and any unknown
		/// name returns an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch(columnName)
			{
				case "IdRouteTableLink":	return "System.Int64";
				case "IdRouteTable":		return "System.Int64";
				case "RouteTableLinkPriority":	return "System.Int32";
				case "RouteTableLinkStatus":	return "System.Int32";
				case "RouteTableLinkCreatedDate":	return "System.DateTime";
				case "RouteTableLinkCreatedIdUser":	return "System.Int64";
				case "LinkIdRouteTable":	return "System.Int64";
				default:	return "";
			}
		}

		#region Save
		/// <summary>
		/// Only Modified rows are logged; added and deleted rows add nothing. For each non-key
		/// column, the original value is converted with Convert.ToString and compared with the str
		/// accessor's text, and a difference adds an entry. If either side is null the column is
		/// skipped, so setting a value from null, or clearing one, is not logged.
		/// </summary>
		internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
		{
			if (this.RowState == esDataRowState.Modified)
			{
				object orginalValue = null;
				string currentValue = null;
				string dataType = string.Empty;
				string dataTypeExtraInfo = string.Empty;
				orginalValue = this.GetOriginalColumnValue(RouteTableLinkMetadata.ColumnNames.IdRouteTable);
				currentValue = this.str.IdRouteTable;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				// Example: an original value of 5 with current text "7" adds an entry with old
				// "5", new "7" and type System.Int64.
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string logOrgVal = Convert.ToString(orginalValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string exInfo = "";
					string colName = RouteTableLinkMetadata.ColumnNames.IdRouteTable;
					string overrideColName = "";
					AddChangeLog(logOrgVal, currentValue, colName, overrideColName, dataType, dataTypeExtraInfo, enumName,  lookupRefFormula, lookupForeignKeyFormula, exInfo, changeLogsList, hiddenDataChange);
				}
				orginalValue = this.GetOriginalColumnValue(RouteTableLinkMetadata.ColumnNames.RouteTableLinkPriority);
				currentValue = this.str.RouteTableLinkPriority;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string logOrgVal = Convert.ToString(orginalValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string exInfo = "";
					string colName = RouteTableLinkMetadata.ColumnNames.RouteTableLinkPriority;
					string overrideColName = "";
					AddChangeLog(logOrgVal, currentValue, colName, overrideColName, dataType, dataTypeExtraInfo, enumName,  lookupRefFormula, lookupForeignKeyFormula, exInfo, changeLogsList, hiddenDataChange);
				}
				orginalValue = this.GetOriginalColumnValue(RouteTableLinkMetadata.ColumnNames.RouteTableLinkStatus);
				currentValue = this.str.RouteTableLinkStatus;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string logOrgVal = Convert.ToString(orginalValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string exInfo = "";
					string colName = RouteTableLinkMetadata.ColumnNames.RouteTableLinkStatus;
					string overrideColName = "";
					AddChangeLog(logOrgVal, currentValue, colName, overrideColName, dataType, dataTypeExtraInfo, enumName,  lookupRefFormula, lookupForeignKeyFormula, exInfo, changeLogsList, hiddenDataChange);
				}
				orginalValue = this.GetOriginalColumnValue(RouteTableLinkMetadata.ColumnNames.RouteTableLinkCreatedDate);
				currentValue = this.str.RouteTableLinkCreatedDate;
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string logOrgVal = Convert.ToString(orginalValue);
					// The values are compared as text above, but dates are logged as tick counts
					// on both sides.
					if(orginalValue is DateTime)
					{
						logOrgVal = ((DateTime)orginalValue).Ticks.ToString();
						currentValue = this.RouteTableLinkCreatedDate.Ticks.ToString();
					}
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string exInfo = "";
					string colName = RouteTableLinkMetadata.ColumnNames.RouteTableLinkCreatedDate;
					string overrideColName = "";
					AddChangeLog(logOrgVal, currentValue, colName, overrideColName, dataType, dataTypeExtraInfo, enumName,  lookupRefFormula, lookupForeignKeyFormula, exInfo, changeLogsList, hiddenDataChange);
				}
				orginalValue = this.GetOriginalColumnValue(RouteTableLinkMetadata.ColumnNames.RouteTableLinkCreatedIdUser);
				currentValue = this.str.RouteTableLinkCreatedIdUser;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string logOrgVal = Convert.ToString(orginalValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string exInfo = "";
					string colName = RouteTableLinkMetadata.ColumnNames.RouteTableLinkCreatedIdUser;
					string overrideColName = "";
					AddChangeLog(logOrgVal, currentValue, colName, overrideColName, dataType, dataTypeExtraInfo, enumName,  lookupRefFormula, lookupForeignKeyFormula, exInfo, changeLogsList, hiddenDataChange);
				}
				orginalValue = this.GetOriginalColumnValue(RouteTableLinkMetadata.ColumnNames.LinkIdRouteTable);
				currentValue = this.str.LinkIdRouteTable;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string logOrgVal = Convert.ToString(orginalValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string exInfo = "";
					string colName = RouteTableLinkMetadata.ColumnNames.LinkIdRouteTable;
					string overrideColName = "";
					AddChangeLog(logOrgVal, currentValue, colName, overrideColName, dataType, dataTypeExtraInfo, enumName,  lookupRefFormula, lookupForeignKeyFormula, exInfo, changeLogsList, hiddenDataChange);
				}
			}
		}

		/// <summary>
		/// Wraps one column change in a DataChangeLogger keyed by this row's IdRouteTableLink under
		/// the data set name "RouteTableLink".
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			changeLogsList.Add(new DataAccess.DataChangeLogger()
			{
				Id = this.IdRouteTableLink,
				DataSetname = "RouteTableLink",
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

		/// <summary>
		/// Does nothing when performance logging is off. A null or empty query becomes an empty
		/// string, and any exception is swallowed so that logging cannot break a save.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				if(!DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled)
					return;
				queryStr = DataAccess.StringExtensions.IfNullOrEmpty(queryStr, String.Empty);
				DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("RouteTableLink", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch{ }
		}
				
		/// <summary>
		/// Deletes by key without loading the row. AcceptChanges makes the new entity look like an
		/// existing unchanged row, and MarkAsDeleted then turns Save into a delete. Because the row
		/// state is Deleted, Save builds no copies for other groups.
		/// </summary>
		public static void Delete(long idRouteTableLink)
		{
			RouteTableLink entity = new RouteTableLink();
			entity.IdRouteTableLink = idRouteTableLink;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// Follows the same steps, but the delete goes through the Save overload that takes an
		/// esSqlAccessType.
		/// </summary>
		public static void Delete(long idRouteTableLink, esSqlAccessType sqlAccessType)
		{
			RouteTableLink entity = new RouteTableLink();
			entity.IdRouteTableLink = idRouteTableLink;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}		


		#region UpToRouteTableByIdRouteTable - Many To One
		/// <summary>
		/// Many to One
		/// </summary>
		[XmlIgnore]
		public RouteTable UpToRouteTableByIdRouteTable
		{
			get
			{
				// Returns null whenever lazy loading is disabled, even if a parent was assigned
				// earlier.
				if(this.es.IsLazyLoadDisabled) return null;

				// The parent is queried by IdRouteTable on first access and then cached. If
				// IdRouteTable has no value, null is returned and nothing is cached.
				if(_UpToRouteTableByIdRouteTable == null)
				{
					if(this.IdRouteTable.HasValue)
					{
						_UpToRouteTableByIdRouteTable = new RouteTable();
						_UpToRouteTableByIdRouteTable.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RouteTableLink", "CollLoad");
						// Registered for pre-save so that ApplyPreSaveKeys can copy the parent's
						// key into this row.
						this.SetPreSave("UpToRouteTableByIdRouteTable", _UpToRouteTableByIdRouteTable);
						_UpToRouteTableByIdRouteTable.Query.Where(_UpToRouteTableByIdRouteTable.Query.IdRouteTable == this.IdRouteTable);
						_UpToRouteTableByIdRouteTable.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RouteTableLink", "CollLoad");
						_UpToRouteTableByIdRouteTable.Query.Load();
					}
				}
				return _UpToRouteTableByIdRouteTable;
			}
			set
			{
				// Assigning a parent copies its key into IdRouteTable and registers it again;
				// assigning null clears both the key and the cache.
				this.RemovePreSave("UpToRouteTableByIdRouteTable");
				if(value == null)
				{
					this.IdRouteTable = null;
					_UpToRouteTableByIdRouteTable = null;
				}
				else
				{
					this.IdRouteTable = value.IdRouteTable; 
					_UpToRouteTableByIdRouteTable = value; 
					this.SetPreSave("UpToRouteTableByIdRouteTable", _UpToRouteTableByIdRouteTable);
				}
			}
		}
		#endregion

		#region UpToRouteTableByLinkIdRouteTable - Many To One
		/// <summary>
		/// Many to One
		/// </summary>
		[XmlIgnore]
		public RouteTable UpToRouteTableByLinkIdRouteTable
		{
			get
			{
				// Works like UpToRouteTableByIdRouteTable, but matches RouteTable.IdRouteTable
				// against LinkIdRouteTable.
				if(this.es.IsLazyLoadDisabled) return null;

				if(_UpToRouteTableByLinkIdRouteTable == null)
				{
					if(this.LinkIdRouteTable.HasValue)
					{
						_UpToRouteTableByLinkIdRouteTable = new RouteTable();
						_UpToRouteTableByLinkIdRouteTable.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RouteTableLink", "CollLoad");
						this.SetPreSave("UpToRouteTableByLinkIdRouteTable", _UpToRouteTableByLinkIdRouteTable);
						_UpToRouteTableByLinkIdRouteTable.Query.Where(_UpToRouteTableByLinkIdRouteTable.Query.IdRouteTable == this.LinkIdRouteTable);
						_UpToRouteTableByLinkIdRouteTable.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RouteTableLink", "CollLoad");
						_UpToRouteTableByLinkIdRouteTable.Query.Load();
					}
				}
				return _UpToRouteTableByLinkIdRouteTable;
			}
			set
			{
				// Keeps LinkIdRouteTable and the cached parent in step, just as the setter above
				// does for IdRouteTable.
				this.RemovePreSave("UpToRouteTableByLinkIdRouteTable");
				if(value == null)
				{
					this.LinkIdRouteTable = null;
					_UpToRouteTableByLinkIdRouteTable = null;
				}
				else
				{
					this.LinkIdRouteTable = value.IdRouteTable; 
					_UpToRouteTableByLinkIdRouteTable = value; 
					this.SetPreSave("UpToRouteTableByLinkIdRouteTable", _UpToRouteTableByLinkIdRouteTable);
				}
			}
		}
		#endregion

		#region esPreSaveKeys
		/// <summary>
		/// This method is called after presave logic
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			// Rows being deleted keep their keys. Otherwise each cached parent's current
			// IdRouteTable overwrites the matching foreign key, so a parent whose key changed
			// since assignment passes on the new value.
			if (!this.es.IsDeleted && _UpToRouteTableByIdRouteTable != null)
			{
				this.IdRouteTable = _UpToRouteTableByIdRouteTable.IdRouteTable;
			}
			if (!this.es.IsDeleted && _UpToRouteTableByLinkIdRouteTable != null)
			{
				this.LinkIdRouteTable = _UpToRouteTableByLinkIdRouteTable.IdRouteTable;
			}
		}
        #endregion
		
		
	}
	#endregion
}
