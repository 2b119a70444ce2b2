/*
 * Wraps one row of the reportable costs table and extends saving. Before the row is written, Save
 * builds a copy for each other database group that the session lists for this table. It also
 * collects change-log entries for updated columns and sends them after the write, along with a
 * timing entry. After the main save, each copy is saved with propagation switched off so it does
 * not fan out again. Added rows hand their newly generated key to their copies first. Static
 * Delete helpers remove a row by key alone.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;
using System.Diagnostics;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'ConsignmentReportableCosts' table
	/// </summary>
	
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("ConsignmentReportableCosts")]
	public class ConsignmentReportableCosts : esConsignmentReportableCosts
	{ 	
		/// <summary>
		/// When false, Save calls only the base save, with no group propagation, change logging or
		/// performance logging. Every copy built in Save has this cleared, so the copy's own save
		/// stops there.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public ConsignmentReportableCosts()
		{
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get	{return base.Debug;}
		}
		
		/// <summary>
		/// Lets the framework build instances of this derived type, with its extended Save, rather
		/// than the generated base type.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new ConsignmentReportableCosts();
		}
		
	 	#region Clone
		/// <summary>
		///  Clone a new Entity from an existing Entity
		/// </summary>
		public override T Clone<T>() 
		{
			// Copies every current column except those whose lower-cased name starts with "id".
			// That leaves the key and both foreign keys (IdConsignment, IdClient) unset on the new
			// entity, so callers must set them afterwards, as Save does.
			T entity = new T();
	
			foreach (string colName in this.GetCurrentListOfColumns())
			{
				if (colName.ToLower().StartsWith("id"))
					continue;
	
				object value = this.GetColumn(colName);
				entity.SetColumn(colName, value);
			}
			
			return entity;
		}
		
		/// <summary>
		/// Unlike the generic clone, this skips only the primary key column, so IdConsignment and
		/// IdClient are copied too. Save uses it to overwrite a loaded row while keeping that row's
		/// own key.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (string colName in this.GetCurrentListOfColumns())
			{
				if (colName.ToLower() == "idconsignmentreportablecosts")
					continue;
				
				object value = this.GetColumn(colName);
				entity.SetColumn(colName, value);
			}
	    }
		#endregion
	
		#region Save
		public override void Save()
		{
			// The connection name is resolved by the session from the table name, the save action
			// and this entity's forced database group.
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentReportableCosts", "Save");

			// Captured before the base save so the final loop still sees the state the row had
			// when Save was called.
			esDataRowState rowState = this.RowState;

			// Holds the copies bound for other groups; they are saved only after the main row, so
			// an added row's generated key can be passed on.
			List<ConsignmentReportableCosts> entityListForOtherTablesChanged = new List<ConsignmentReportableCosts>();
			if (this.lookForOtherTablesToSave)
			{
				//loop thru all the tables
				foreach (int savetoGroup in SessionData.IfCommonSavetoOtherGroupNumbers("ConsignmentReportableCosts", this.forceDatabaseGroup))
				{
					// For an updated row, the matching row is loaded by key from the target group
					// and overwritten. Rows in any state other than modified or added produce no
					// copy in either branch.
					if (this.RowState == esDataRowState.Modified)
					{
						// A fresh entity pinned to the target group is used only to look up
						// whether the row already exists there.
						ConsignmentReportableCosts entityToCheck = new ConsignmentReportableCosts();
						entityToCheck.ForceDataBaseGroup(savetoGroup);
						
						// If the row is missing in the target group it is cloned and inserted
						// there with the same key. A missing row in group 0 is skipped instead.
						if (!entityToCheck.LoadByPrimaryKey(this.IdConsignmentReportableCosts))
						{
							if (savetoGroup == 0)
								continue;
							entityToCheck = this.Clone<ConsignmentReportableCosts>();
							entityToCheck.IdConsignmentReportableCosts = this.IdConsignmentReportableCosts;
							// The key column is marked as not auto-incrementing so the key set
							// just above is written as given rather than replaced by a generated
							// one.
							entityToCheck.Meta.Columns.FindByColumnName(ConsignmentReportableCostsMetadata.ColumnNames.IdConsignmentReportableCosts).IsAutoIncrement = false;
							entityToCheck.ForceDataBaseGroup(savetoGroup);
							entityToCheck.RowState = esDataRowState.Added;
						}
						// Clearing the flag makes this copy's later Save go straight to the base
						// save.
						entityToCheck.lookForOtherTablesToSave = false;
						
						// Copies the current values onto the found or new row. The primary key
						// column is left untouched.
						this.Clone(entityToCheck);

						entityListForOtherTablesChanged.Add(entityToCheck);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// For a new row the generic clone has dropped every id column, so both
						// foreign keys are restored here. The primary key does not exist yet and
						// is filled in after the main save.
						ConsignmentReportableCosts entityToCheck = this.Clone<ConsignmentReportableCosts>();
						entityToCheck.IdConsignment = this.IdConsignment;
						entityToCheck.IdClient = this.IdClient;
						entityToCheck.ForceDataBaseGroup(savetoGroup);

						entityToCheck.lookForOtherTablesToSave = false;
						
						entityListForOtherTablesChanged.Add(entityToCheck);	
					}
				}
			}
			else
			{
				// Copies built by another entity's Save reach this branch, so they are written to
				// their own group without logging or further copies.
				base.Save();
				return;
			}

			//log all changes
			DateTime dbRequestStart = System.DateTime.UtcNow;
			// LogChanges only records entries for modified rows, so for an added row the list
			// stays empty and nothing is sent to the data log.
			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			LogChanges(changeLogsList);

			SetSearchText();
			base.Save();

			if (changeLogsList.Count > 0)
				DataLog.ProcessLog(changeLogsList);

			DateTime dbRequestEnd = System.DateTime.UtcNow;
			// The performance entry counts one row and uses the last SQL text recorded on this
			// entity's query.
			LogDatabasePerformance(dbRequestStart, dbRequestEnd, QueryTypes.Save, 1, this.Query.es.LastQuery);

			//now save any entities for other data sources that were changed here
			foreach (ConsignmentReportableCosts entityChanged in entityListForOtherTablesChanged)
			{
				if (rowState == esDataRowState.Added)
				{
					// After the main insert the key holds the generated value, and each copy takes
					// it so every group stores the row under the same key. Example: if the main
					// insert generated 5012, each copy is inserted with
					// IdConsignmentReportableCosts 5012.
					entityChanged.IdConsignmentReportableCosts = IdConsignmentReportableCosts;//copy autoincrement pk created
					entityChanged.Meta.Columns.FindByColumnName(ConsignmentReportableCostsMetadata.ColumnNames.IdConsignmentReportableCosts).IsAutoIncrement = false;
				}
				// Each copy has its flag cleared, so this call only runs the base save in that
				// copy's group.
				entityChanged.Save();
			}
		}

		internal void SetSearchText()
		{
			if (RowState != esDataRowState.Added && RowState != esDataRowState.Modified)
				return;

			string searchString = string.Empty;
		}
		#endregion
		
		#region OverrideMethods
		
		/// <summary>
		/// Maps a column name to the name of its .NET type. Names are matched case-sensitively, so
		/// an unknown name, or a known one in different casing, yields an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case "IdConsignmentReportableCosts":
				    return "System.Int64";
				case "IdConsignment":
				    return "System.Int64";
				case "IdClient":
				    return "System.Int64";
				case "ConsignmentReportableCostType":
				    return "System.Int32";
				case "ConsignmentReportableCostFK":
				    return "System.Int64";
				case "ConsignmentReportablePreTaxTotal":
				    return "System.Decimal";
				case "ConsignmentReportableStatus":
				    return "System.Int32";
				case "ConsignmentReportableRatio":
				     return "System.Decimal";
				default:
					return "";
			}
		}
		
		/// <summary>
		/// Only modified rows produce entries. For each tracked column other than the primary key,
		/// the original value in text form is compared with the current text value. An entry is
		/// added only when both are non-null and the texts differ, so a change from or to null is
		/// not recorded. Example: a status changed from 1 to 2 adds one entry for
		/// ConsignmentReportableStatus holding both values as text.
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			//log changes for update
			
			if (this.RowState == esDataRowState.Modified)
			{
				object oldValue;
				string newValue;
				string dataType;
				string dataTypeExtraInfo;

				oldValue = base.GetOriginalColumnValue(ConsignmentReportableCostsMetadata.ColumnNames.IdConsignment);
				newValue = str.IdConsignment;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;

				bool hiddenDataChange;
				if (oldValue != null && newValue != null && 
							Convert.ToString(oldValue) != newValue)//maintain oldValue as object becasue of large numeric values ex (346194132776171520)
				{
					hiddenDataChange = false;

					string overrideColumnName = "";
					string enumName = "";
					string lookupRefFormula = "", lookupForeignKeyFormula = "";
					AddChangeLog(Convert.ToString(oldValue), newValue, ConsignmentReportableCostsMetadata.ColumnNames.IdConsignment, overrideColumnName, dataType, 
						dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, 
						changeLogsList, hiddenDataChange);
				}

				oldValue = base.GetOriginalColumnValue(ConsignmentReportableCostsMetadata.ColumnNames.IdClient);
				newValue = str.IdClient;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;

				if (oldValue != null && newValue != null && 
							Convert.ToString(oldValue) != newValue)//maintain oldValue as object becasue of large numeric values ex (346194132776171520)
				{
					hiddenDataChange = false;

					string overrideColumnName = "";
					string enumName = "";
					string lookupRefFormula = "", lookupForeignKeyFormula = "";
					AddChangeLog(Convert.ToString(oldValue), newValue, ConsignmentReportableCostsMetadata.ColumnNames.IdClient, overrideColumnName, dataType, 
						dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, 
						changeLogsList, hiddenDataChange);
				}

				oldValue = base.GetOriginalColumnValue(ConsignmentReportableCostsMetadata.ColumnNames.ConsignmentReportableCostType);
				newValue = str.ConsignmentReportableCostType;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;

				if (oldValue != null && newValue != null && 
							Convert.ToString(oldValue) != newValue)//maintain oldValue as object becasue of large numeric values ex (346194132776171520)
				{
					hiddenDataChange = false;

					string overrideColumnName = "";
					string enumName = "";
					string lookupRefFormula = "", lookupForeignKeyFormula = "";
					AddChangeLog(Convert.ToString(oldValue), newValue, ConsignmentReportableCostsMetadata.ColumnNames.ConsignmentReportableCostType, overrideColumnName, dataType, 
						dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, 
						changeLogsList, hiddenDataChange);
				}

				oldValue = base.GetOriginalColumnValue(ConsignmentReportableCostsMetadata.ColumnNames.ConsignmentReportableCostFK);
				newValue = str.ConsignmentReportableCostFK;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;

				if (oldValue != null && newValue != null && 
							Convert.ToString(oldValue) != newValue)//maintain oldValue as object becasue of large numeric values ex (346194132776171520)
				{
					hiddenDataChange = false;

					string overrideColumnName = "";
					string enumName = "";
					string lookupRefFormula = "", lookupForeignKeyFormula = "";
					AddChangeLog(Convert.ToString(oldValue), newValue, ConsignmentReportableCostsMetadata.ColumnNames.ConsignmentReportableCostFK, overrideColumnName, dataType, 
						dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, 
						changeLogsList, hiddenDataChange);
				}

				oldValue = base.GetOriginalColumnValue(ConsignmentReportableCostsMetadata.ColumnNames.ConsignmentReportablePreTaxTotal);
				newValue = str.ConsignmentReportablePreTaxTotal;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;

				if (oldValue != null && newValue != null && 
							Convert.ToString(oldValue) != newValue)//maintain oldValue as object becasue of large numeric values ex (346194132776171520)
				{
					hiddenDataChange = false;

					string overrideColumnName = "";
					string enumName = "";
					string lookupRefFormula = "", lookupForeignKeyFormula = "";
					AddChangeLog(Convert.ToString(oldValue), newValue, ConsignmentReportableCostsMetadata.ColumnNames.ConsignmentReportablePreTaxTotal, overrideColumnName, dataType, 
						dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, 
						changeLogsList, hiddenDataChange);
				}

				oldValue = base.GetOriginalColumnValue(ConsignmentReportableCostsMetadata.ColumnNames.ConsignmentReportableStatus);
				newValue = str.ConsignmentReportableStatus;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;

				if (oldValue != null && newValue != null && 
							Convert.ToString(oldValue) != newValue)//maintain oldValue as object becasue of large numeric values ex (346194132776171520)
				{
					hiddenDataChange = false;

					string overrideColumnName = "";
					string enumName = "";
					string lookupRefFormula = "", lookupForeignKeyFormula = "";
					AddChangeLog(Convert.ToString(oldValue), newValue, ConsignmentReportableCostsMetadata.ColumnNames.ConsignmentReportableStatus, overrideColumnName, dataType, 
						dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, 
						changeLogsList, hiddenDataChange);
				}
				
				oldValue = base.GetOriginalColumnValue(ConsignmentReportableCostsMetadata.ColumnNames.ConsignmentReportableRatio);
				newValue = str.ConsignmentReportableRatio;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;

				if (oldValue != null && newValue != null && 
							Convert.ToString(oldValue) != newValue)//maintain oldValue as object becasue of large numeric values ex (346194132776171520)
				{
					hiddenDataChange = false;

					string overrideColumnName = "";
					string enumName = "";
					string lookupRefFormula = "", lookupForeignKeyFormula = "";
					AddChangeLog(Convert.ToString(oldValue), newValue, ConsignmentReportableCostsMetadata.ColumnNames.ConsignmentReportableRatio, overrideColumnName, dataType, 
						dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, 
						changeLogsList, hiddenDataChange);
				}
			}
		}
		
		/// <summary>
		/// Each entry carries the current primary key and the table name, so the logged change can
		/// be tied back to this row.
		/// </summary>
		void AddChangeLog(String orginalValue, String currentValue, String columnName, String overrideColumnName, 
					String dataType, String dataTypeExtraInfo, String enumName, String lookupRefFormula, String lookupForeignKeyFormula, String extraInfo, 
					List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			changeLogsList.Add(
				new DataChangeLogger()
				{
					Id = IdConsignmentReportableCosts
					,DataSetname = "ConsignmentReportableCosts"
					,FieldName = columnName
					,OldValue = orginalValue
					,NewValue = currentValue
					,DataType = dataType
					,DisplayFieldName = overrideColumnName
                    ,EnumName = enumName
                    ,LookupRefFormula = lookupRefFormula
                    ,LookupForeignKeyFormula = lookupForeignKeyFormula
                    ,DataTypeExtraInfo = extraInfo
                    ,HiddenDataChange = hiddenDataChange
				});
		}

		/// <summary>
		/// Returns at once when performance logging is disabled. The whole body sits in a try block
		/// whose exceptions are discarded, so a logging failure never makes a save throw.
		/// </summary>
		static internal void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				if (DataLog.LogDatabasePerformanceLoggerEnabled == false)
					return;
	
				queryStr = queryStr.IfNullOrEmpty(string.Empty);
				
				DataLog.ProcessLog(new DatabasePerformanceLogger("ConsignmentReportableCosts", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch (Exception) {}
		}
		#endregion

		/// <summary>
		/// Builds an entity holding only the key and accepts changes so it counts as an existing
		/// unchanged row, then marks it deleted and saves. No load happens first. With the row
		/// deleted, the Save loop creates no copies for other groups and LogChanges adds nothing,
		/// so only the base save runs.
		/// </summary>
		public static void Delete(Int64 idConsignmentReportableCosts)
		{
			ConsignmentReportableCosts entity = new ConsignmentReportableCosts();
			entity.IdConsignmentReportableCosts = idConsignmentReportableCosts;

			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// Same steps, but calls the Save overload taking an access type, which this class does not
		/// override, so the propagation and logging of the parameterless Save are bypassed.
		/// </summary>
		public static void Delete(Int64 idConsignmentReportableCosts,esSqlAccessType sqlAccessType)
		{
			ConsignmentReportableCosts entity = new ConsignmentReportableCosts();
			entity.IdConsignmentReportableCosts = idConsignmentReportableCosts;

			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
	}
}
