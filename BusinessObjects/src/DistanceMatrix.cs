/*
 * Wraps one row of the DistanceMatrix table and routes its saves. The table's columns are source
 * and destination latitude and longitude, a distance and a time in minutes. Save picks a
 * connection through SessionData. Unless the entity is itself a copy, it then prepares copies for
 * every extra database group that SessionData.IfCommonSavetoOtherGroupNumbers returns for this
 * table. It collects change logs, saves this row, sends the logs and one timing record to DataLog,
 * and only then saves the copies. For a new row the copies can only be given the key after the
 * primary insert has produced it.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("DistanceMatrix")]
	public class DistanceMatrix : esDistanceMatrix
	{
		/// <summary>
		/// True for entities built by callers. Copies made inside Save set it to false, so their
		/// own Save goes straight to base.Save and never fans out to further groups. Copies also
		/// get no change logs and no timing record.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		
		public DistanceMatrix()
		{
		}

		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}

		/// <summary>
		/// Returns this subclass, so entities created through the base type still use the Save
		/// override below.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new DistanceMatrix();
		}
		
		/// <summary>
		/// Copies every current column except those whose lower-cased name starts with "id", so
		/// IdDistanceMatrix stays unset on the copy. For example, a row with key 7 and
		/// DistanceMatrixDistance 12.5 gives a new T with distance 12.5 and no key; the caller must
		/// supply the key.
		/// </summary>
		public override T Clone<T>()
		{
			T clone = new T();
			
			foreach (string columnName in this.GetCurrentListOfColumns())
			{
				bool isSpecialField = columnName.ToLower().StartsWith("id");
				
				if (!isSpecialField)
				{
					object value = this.GetColumn(columnName);
					clone.SetColumn(columnName, value);
				}
			}
			
			return clone;
		}
		
		/// <summary>
		/// Uses the same column filter as Clone&lt;T&gt; but writes onto an existing entity. Values
		/// the target already holds are overwritten, while its key column is left as it is.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (string columnName in this.GetCurrentListOfColumns())
			{
				bool isSpecialField = columnName.ToLower().StartsWith("id");
				
				if (!isSpecialField)
				{
					object value = this.GetColumn(columnName);
					entity.SetColumn(columnName, value);
				}
			}
		}
		
		public override void Save()
		{
			// The connection name is derived from the session, the group forced on this entity and
			// the table name. It is set on every call, so a group forced after construction still
			// takes effect.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "DistanceMatrix", "Save");
			
			// Recorded before base.Save so that, afterwards, the copies can still tell whether
			// this row was an insert that needs its generated key passed on.
			bool firstSave = this.RowState == esDataRowState.Added;
			// Column metadata is shared by all instances, so the key's auto-increment setting,
			// turned off below for the copies, is put back once they are saved.
			bool keyIsAutoIncrement = this.Meta.Columns.FindByColumnName("IdDistanceMatrix").IsAutoIncrement;
			
			List<DistanceMatrix> clonedInstances = new List<DistanceMatrix>();
			
			if (lookForOtherTablesToSave)
			{
				// One pass per extra group configured for this table; an empty list makes no
				// copies. A row that is Deleted or Unchanged matches neither branch, so only this
				// group's row is saved.
				foreach (int dbNumberToSave in SessionData.IfCommonSavetoOtherGroupNumbers("DistanceMatrix", this.forceDatabaseGroup))
				{
					if (this.RowState == esDataRowState.Modified)
					{
						DistanceMatrix toSave = new DistanceMatrix();
						toSave.ForceDataBaseGroup(dbNumberToSave);
						// For an update, the copy starts from the row already stored in the target
						// group, loaded by the same key.
						bool loaded = toSave.LoadByPrimaryKey(this.IdDistanceMatrix);
						
						// If the target group lacks the row and is not group 0, the update becomes
						// an insert of a clone that keeps this row's key. Auto-increment is
						// switched off so the supplied key is written instead of a generated one.
						if (!loaded && dbNumberToSave != 0)
						{
							toSave = this.Clone<DistanceMatrix>();
							toSave.IdDistanceMatrix = this.IdDistanceMatrix;
							toSave.Meta.Columns.FindByColumnName("IdDistanceMatrix").IsAutoIncrement = false;
							toSave.ForceDataBaseGroup(dbNumberToSave);
							toSave.RowState = esDataRowState.Added;
						}
						
						// Setting the flag to false here makes toSave.Save take the plain path,
						// which stops copies from copying again.
						toSave.lookForOtherTablesToSave = false;
						// Overwrites the copy's non-key columns with this row's current values,
						// whether the copy was loaded or freshly cloned.
						this.Clone(toSave);
						
						clonedInstances.Add(toSave);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// For an insert the key does not exist yet, so the copy is made without it
						// and receives the key after base.Save below.
						DistanceMatrix toSave = this.Clone<DistanceMatrix>();
						toSave.ForceDataBaseGroup(dbNumberToSave);
						toSave.lookForOtherTablesToSave = false;
						clonedInstances.Add(toSave);
					}
				}
			}
			else
			{
				// Plain path used by copies: a single framework save with no change logs or
				// timing.
				base.Save(); 
				return;
			}
			
			DateTime startQuery = DateTime.UtcNow;
			
			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			// Must run before base.Save, while RowState and the original column values still
			// describe the pending change.
			LogChanges(changeLogsList);
			SetSearchText();
			base.Save();
			// Logs are sent only after the save returned. If base.Save throws, nothing in the list
			// is written.
			if (changeLogsList.Count > 0) 
			{
				DataLog.ProcessLog(changeLogsList);
			}
			
			DateTime endQuery = DateTime.UtcNow;
			// Row count is 1, and the SQL text is the last query the framework recorded for this
			// entity.
			DistanceMatrix.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);
						
			try
			{
				foreach (DistanceMatrix toSave in clonedInstances)
				{
					// On a first save each copy now receives the key base.Save produced, and
					// auto-increment is switched off so that exact key is inserted in the other
					// group.
					if (firstSave)
					{
						toSave.IdDistanceMatrix = this.IdDistanceMatrix;
						toSave.Meta.Columns.FindByColumnName("IdDistanceMatrix").IsAutoIncrement = false;
					}
					toSave.Save();
				}
			}
			finally
			{
				// Puts back the value read before the copies changed it, even when a copy's save
				// throws.
				this.Meta.Columns.FindByColumnName("IdDistanceMatrix").IsAutoIncrement = keyIsAutoIncrement;
			}
			
		}
		
		/// <summary>
		/// Called just before the framework save, both by this Save and by the collection's Save.
		/// Rows that are neither Added nor Modified return at once.
		/// </summary>
		internal void SetSearchText()
		{
			if (!(((this.RowState == esDataRowState.Added)))
				&& !(((this.RowState == esDataRowState.Modified))))
			{
				return;
			}
			string searchText = string.Empty;

		}
		
		/// <summary>
		/// Maps a column name to the full name of its CLR type; for example,
		/// "DistanceMatrixTimeMins" gives "System.Decimal". Names match case-sensitively, and an
		/// unknown name gives an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case "IdDistanceMatrix": return "System.Int64";
				case "DistanceMatrixSrcLat": return "System.Decimal";
				case "DistanceMatrixSrcLng": return "System.Decimal";
				case "DistanceMatrixDstLat": return "System.Decimal";
				case "DistanceMatrixDstLng": return "System.Decimal";
				case "DistanceMatrixDistance": return "System.Decimal";
				case "DistanceMatrixTimeMins": return "System.Decimal";
				default: return "";
			}
		}

		#region Change Logs
		/// <summary>
		/// Adds one change record for each column whose value differs from the one originally
		/// loaded, and only when the row is Modified; inserts and deletes add nothing. Original and
		/// current values are compared as strings, and a column is skipped when either side is
		/// null, so setting a value to or from null is not logged. The key column is never
		/// compared. For example, a distance loaded as 10 and set to 12 adds a record with old
		/// value "10" and, as the new value, the str accessor's text.
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			if (((this.RowState == esDataRowState.Modified)))
			{
				object orginalValue = null;
				string currentValue = null;
				string dataType = string.Empty;
				string dataTypeExtraInfo = string.Empty;
				//DistanceMatrixSrcLat
				orginalValue = this.GetOriginalColumnValue("DistanceMatrixSrcLat");
				currentValue = this.str.DistanceMatrixSrcLat;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;

				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						string orginalValueStr = Convert.ToString(orginalValue);
						bool hiddenDataChange = false;
						string enumName = "";
						string lookupRefFormula = "";
						string lookupForeignKeyFormula = "";
						string extraInfo = "";
						string columnName = "DistanceMatrixSrcLat";
						string overrideColumnName = "";
						this.AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}
				//DistanceMatrixSrcLng
				orginalValue = this.GetOriginalColumnValue("DistanceMatrixSrcLng");
				currentValue = this.str.DistanceMatrixSrcLng;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;

				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						string orginalValueStr = Convert.ToString(orginalValue);
						bool hiddenDataChange = false;
						string enumName = "";
						string lookupRefFormula = "";
						string lookupForeignKeyFormula = "";
						string extraInfo = "";
						string columnName = "DistanceMatrixSrcLng";
						string overrideColumnName = "";
						this.AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}
				//DistanceMatrixDstLat
				orginalValue = this.GetOriginalColumnValue("DistanceMatrixDstLat");
				currentValue = this.str.DistanceMatrixDstLat;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;

				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						string orginalValueStr = Convert.ToString(orginalValue);
						bool hiddenDataChange = false;
						string enumName = "";
						string lookupRefFormula = "";
						string lookupForeignKeyFormula = "";
						string extraInfo = "";
						string columnName = "DistanceMatrixDstLat";
						string overrideColumnName = "";
						this.AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}
				//DistanceMatrixDstLng
				orginalValue = this.GetOriginalColumnValue("DistanceMatrixDstLng");
				currentValue = this.str.DistanceMatrixDstLng;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;

				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						string orginalValueStr = Convert.ToString(orginalValue);
						bool hiddenDataChange = false;
						string enumName = "";
						string lookupRefFormula = "";
						string lookupForeignKeyFormula = "";
						string extraInfo = "";
						string columnName = "DistanceMatrixDstLng";
						string overrideColumnName = "";
						this.AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}
				//DistanceMatrixDistance
				orginalValue = this.GetOriginalColumnValue("DistanceMatrixDistance");
				currentValue = this.str.DistanceMatrixDistance;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;

				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						string orginalValueStr = Convert.ToString(orginalValue);
						bool hiddenDataChange = false;
						string enumName = "";
						string lookupRefFormula = "";
						string lookupForeignKeyFormula = "";
						string extraInfo = "";
						string columnName = "DistanceMatrixDistance";
						string overrideColumnName = "";
						this.AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}
				//DistanceMatrixTimeMins
				orginalValue = this.GetOriginalColumnValue("DistanceMatrixTimeMins");
				currentValue = this.str.DistanceMatrixTimeMins;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;

				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						string orginalValueStr = Convert.ToString(orginalValue);
						bool hiddenDataChange = false;
						string enumName = "";
						string lookupRefFormula = "";
						string lookupForeignKeyFormula = "";
						string extraInfo = "";
						string columnName = "DistanceMatrixTimeMins";
						string overrideColumnName = "";
						this.AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}
			}
		}
		
		/// <summary>
		/// Only appends to the caller's list. Nothing is written until the caller passes the list
		/// to DataLog.ProcessLog after the save. Id is this row's key at the time of logging.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, 
		string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			DataChangeLogger log = new DataChangeLogger()
			{
				Id = this.IdDistanceMatrix,
				DataSetname = "DistanceMatrix",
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
			};
			changeLogsList.Add(log);
		}
		
		/// <summary>
		/// Shared with DistanceMatrixCollection to record how long a save took. It does nothing
		/// when the performance logger is disabled.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				if (!DataLog.LogDatabasePerformanceLoggerEnabled)
					return;
				
				queryStr = queryStr.IfNullOrEmpty(string.Empty);
				
				DatabasePerformanceLogger log = new DatabasePerformanceLogger("DistanceMatrix", startQuery, endQuery, queryStr, rowCount, queryType);
				DataLog.ProcessLog(log);
			}
			catch
			{
				// logging should never disrupt normal behavior
			}
		}
		#endregion
		
		/// <summary>
		/// Deletes by key without loading the row. AcceptChanges makes the key-only entity look
		/// like a stored row, so MarkAsDeleted can turn it into a delete. Save then runs the
		/// override above; a Deleted row gets no copies, so only the current group's row is
		/// removed.
		/// </summary>
		public static void Delete(Int64 idDistanceMatrix)
		{
			DistanceMatrix objDistanceMatrix = new DistanceMatrix();
			objDistanceMatrix.IdDistanceMatrix = idDistanceMatrix;
			objDistanceMatrix.AcceptChanges();
			objDistanceMatrix.MarkAsDeleted();
			objDistanceMatrix.Save();
		}
		
		/// <summary>
		/// Same as the overload above, but saves through the overload that takes an access type.
		/// </summary>
		public static void Delete(Int64 idDistanceMatrix, esSqlAccessType sqlAccessType)
		{
			DistanceMatrix objDistanceMatrix = new DistanceMatrix();
			objDistanceMatrix.IdDistanceMatrix = idDistanceMatrix;
			objDistanceMatrix.AcceptChanges();
			objDistanceMatrix.MarkAsDeleted();
			objDistanceMatrix.Save(sqlAccessType);
		}
	}
}
