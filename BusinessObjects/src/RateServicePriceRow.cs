/*
 * Represents one row of the RateServicePriceRow table, adding saves across several database
 * groups, change logging and a lazily loaded parent RateServicePrice to the generated base. Save
 * writes the row on its own connection, then saves copies in each extra group that SessionData
 * lists, with the same key and foreign keys. Those copies have fan-out switched off, so each is
 * saved only once. Before the main write, LogChanges turns each changed column into a log entry.
 * The entries go to DataLog after the write, followed by a timing record.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'RateServicePriceRow' table
	/// </summary>
	
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("RateServicePriceRow")]
	public class RateServicePriceRow : esRateServicePriceRow
	{
		/// <summary>
		/// When true, Save also writes copies to other database groups. Copies made inside Save set
		/// it to false, so their own Save goes straight to base.Save without fanning out again or
		/// logging.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
	
		public RateServicePriceRow()
		{

		}
		

		#region Debug Properties
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override EntitySpaces.Core.esEntityDebuggerView[] Debug 
		{ 
			get 
			{
				return base.Debug;
			}
		}
		
		#endregion       
		
		#region CreateInstance Support

		/// <summary>
		/// Lets the base create entities of this derived type, for example when it fills a
		/// collection.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new RateServicePriceRow();
		}

		#endregion

		#region Clone

		/// <summary>
		/// Builds a new T and copies every column except those whose lower-cased name starts with
		/// "id". The key and all five foreign keys are therefore left unset, for example IdClient
		/// becomes "idclient" and is skipped, which is why Save sets the key itself and calls
		/// CopyForeignKeys afterwards.
		/// </summary>
		override public T Clone<T>()
		{
			T cloned = Activator.CreateInstance<T>();

			foreach (var column in this.GetCurrentListOfColumns())
			{
				if (!column.ToLower().StartsWith("id"))
				{
					var columnvalue = GetColumn(column);

					cloned.SetColumn(column, columnvalue);
				}
			}

			return cloned;
		}

		/// <summary>
		/// Same column filter as Clone&lt;T&gt;, but it writes into an existing entity, so a copy
		/// loaded from another group keeps its own Id columns while taking this row's other values.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (var column in this.GetCurrentListOfColumns())
			{
				if (!column.ToLower().StartsWith("id"))
				{
					var columnvalue = GetColumn(column);

					entity.SetColumn(column, columnvalue);						
				}
			}
		}

		#endregion

		#region Save Support For Multiple Data Connections
		/// <summary>
		/// The group is resolved twice: the connection here names this row's own group, while each
		/// copy calls ForceDataBaseGroup with a number from IfCommonSavetoOtherGroupNumbers.
		/// </summary>
		public override void Save()
		{
					base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RateServicePriceRow", "Save");
			// This is recorded before anything is saved because the loop after base.Save needs to
			// know whether this row was an insert.
			bool entityIsNew = this.RowState == EntitySpaces.Interfaces.esDataRowState.Added;

			List<RateServicePriceRow> list = new List<RateServicePriceRow>();
			// A row in the Deleted or Unchanged state matches neither branch below, so the list
			// stays empty and only this row's own group is written.
			if (lookForOtherTablesToSave)
			{
				List<int> GroupNumbers = SessionData.IfCommonSavetoOtherGroupNumbers("RateServicePriceRow", forceDatabaseGroup);
				foreach (int numb in GroupNumbers)
				{
					// For an update, the copy is first loaded by key from the target group so that
					// the update hits the existing row there.
					if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
					{
						RateServicePriceRow clone = new RateServicePriceRow();
						clone.ForceDataBaseGroup(numb);
						// If the row is missing from the target group and that group is not 0, a
						// copy is inserted there with the same key; group 0 gets nothing.
						if (!clone.LoadByPrimaryKey(this.IdRateServicePriceRow))
						{
							if (numb == 0) continue;
							clone = this.Clone<RateServicePriceRow>();
							clone.IdRateServicePriceRow = this.IdRateServicePriceRow;
							// Auto-increment is switched off so the insert keeps the key copied
							// from this row instead of taking a new one in that group.
							clone.Meta.Columns.FindByColumnName("IdRateServicePriceRow").IsAutoIncrement=false;
							clone.ForceDataBaseGroup(numb);
							clone.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
						}
						// The copy must not fan out again, otherwise saving it would recurse into
						// every group once more.
						clone.lookForOtherTablesToSave = false;
						// Copies the current non-id values over the loaded or freshly cloned copy.
						// Its key and foreign keys stay as they were and are set later in the loop
						// after base.Save.
						this.Clone(clone);
						list.Add(clone);
					}
					else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
					{
						// For a new row the key does not exist yet. The copy gets it after
						// base.Save has inserted this row.
						RateServicePriceRow clone = this.Clone<RateServicePriceRow>();
						clone.ForceDataBaseGroup(numb);
						clone.lookForOtherTablesToSave = false;
						list.Add(clone);
					}
				}
			}
			else
			{
				// This is the path taken by copies: a plain write with no change log, no search
				// text and no timing record.
				base.Save();
				return;
			}

			DateTime startQuery = DateTime.UtcNow;
			var logs2 = new List<DataAccess.LoggingBase>();
			
			// Change entries are collected before base.Save, while the original column values are
			// still available to compare against.
			LogChanges(logs2);
			SetSearchText();
			
			base.Save();

			if (logs2.Count > 0)
			{
				DataLog.ProcessLog(logs2);
			}

			DateTime endQuery = DateTime.UtcNow;
			LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);
				
			// Copies are saved only after this row, so a new row's generated key can be handed on.
			// For example, if the insert gets key 42, the copies for groups 2 and 3 are each
			// inserted with key 42.
			foreach (var row in list)
			{
				if (entityIsNew)
				{
					row.IdRateServicePriceRow = this.IdRateServicePriceRow;
					row.Meta.Columns.FindByColumnName("IdRateServicePriceRow").IsAutoIncrement=false;
				}

				// Clone skips every Id column, so the foreign keys have to be set on each copy
				// explicitly before it is saved.
				CopyForeignKeys(row);
				row.Save();
			}
		}

		/// <summary>
		/// Copies this row's foreign key values onto a copy saved in another group.
		/// </summary>
		private void CopyForeignKeys(RateServicePriceRow target)
		{
			target.IdRateServicePrice = this.IdRateServicePrice;
			target.IdRateServiceRoute = this.IdRateServiceRoute;
			target.IdClient = this.IdClient;
			target.IdRate = this.IdRate;
			target.IdRateServiceType = this.IdRateServiceType;
		}
		#endregion


		/// <summary>
		/// Does nothing for rows that are neither Added nor Modified. For those two states it
		/// computes no value at present.
		/// </summary>
		internal void SetSearchText()
		{
			if (this.RowState != EntitySpaces.Interfaces.esDataRowState.Added && this.RowState != EntitySpaces.Interfaces.esDataRowState.Modified)
			{
				return;
			}
			
			string finalValue = string.Empty;

		}

		/// <summary>
		/// Maps a column name to the CLR type name used in change logs. The match is exact and
		/// case-sensitive, so any other name, such as "idclient", returns an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case "IdRateServicePriceRow" : 
					return "System.Int64";
				case "IdRateServicePrice" : 
					return "System.Int64";
				case "IdRateServiceRoute" : 
					return "System.Int64";
				case "IdClient" : 
					return "System.Int64";
				case "IdRate" : 
					return "System.Int64";
				case "IdRateServiceType" : 
					return "System.Int64";
				case "RateServicePriceRowCreatedDate" : 
					return "System.DateTime";
				case "RateServicePriceRowCreatedIdUser" : 
					return "System.Int64";
				case "RateServicePriceRowRate" : 
					return "System.Decimal";
				case "RateServicePriceRowStatus" : 
					return "System.Int32";
				case "RateServicePriceRowRangeFrom" : 
					return "System.Decimal";
				case "RateServicePriceRowRangeTo" : 
					return "System.Decimal";
				case "RateServicePriceRowUniqueIdIgnoreSchedule" : 
					return "System.Guid";
				default :
					return "";
			}
		}

		#region Updated Logging 2015
		/// <summary>
		/// Only a Modified row produces entries, and the primary key is never compared. Each listed
		/// column compares the string form of its original value with str's string of the current
		/// value.
		/// </summary>
		internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
		{		

			if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
			{
				object orginalValue = null;
				string currentValue = null;
				string dataType = String.Empty;
				string dataTypeExtraInfo = String.Empty;
		 
				orginalValue = this.GetOriginalColumnValue("IdRateServicePrice");
				currentValue = str.IdRateServicePrice;
				dataType = "System.Int64";
				dataTypeExtraInfo = String.Empty;
			
				// Both sides must be non-null, so a change from or to null adds no entry. Equal
				// strings are skipped, so only real differences are logged.
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string orginalValueReal = Convert.ToString(orginalValue);
					string extraInfoValue = "";
					bool hiddenDataChange = false;
					string referenceTableLookupColumn = "";
					string referenceTableForeignKeyColumn = "";
					string enumName = "";
					string columnName = "IdRateServicePrice";
					string lookupRefFormula = "";
					AddChangeLog(orginalValueReal, currentValue, columnName, lookupRefFormula, dataType, dataTypeExtraInfo, enumName, referenceTableLookupColumn, referenceTableForeignKeyColumn, extraInfoValue, changeLogsList, hiddenDataChange);
				}
			
				orginalValue = this.GetOriginalColumnValue("IdRateServiceRoute");
				currentValue = str.IdRateServiceRoute;
				dataType = "System.Int64";
				dataTypeExtraInfo = String.Empty;
			
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string orginalValueReal = Convert.ToString(orginalValue);
					string extraInfoValue = "";
					bool hiddenDataChange = false;
					string referenceTableLookupColumn = "";
					string referenceTableForeignKeyColumn = "";
					string enumName = "";
					string columnName = "IdRateServiceRoute";
					string lookupRefFormula = "";
					AddChangeLog(orginalValueReal, currentValue, columnName, lookupRefFormula, dataType, dataTypeExtraInfo, enumName, referenceTableLookupColumn, referenceTableForeignKeyColumn, extraInfoValue, changeLogsList, hiddenDataChange);
				}
			
				orginalValue = this.GetOriginalColumnValue("IdClient");
				currentValue = str.IdClient;
				dataType = "System.Int64";
				dataTypeExtraInfo = String.Empty;
			
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string orginalValueReal = Convert.ToString(orginalValue);
					string extraInfoValue = "";
					bool hiddenDataChange = false;
					string referenceTableLookupColumn = "";
					string referenceTableForeignKeyColumn = "";
					string enumName = "";
					string columnName = "IdClient";
					string lookupRefFormula = "";
					AddChangeLog(orginalValueReal, currentValue, columnName, lookupRefFormula, dataType, dataTypeExtraInfo, enumName, referenceTableLookupColumn, referenceTableForeignKeyColumn, extraInfoValue, changeLogsList, hiddenDataChange);
				}
			
				orginalValue = this.GetOriginalColumnValue("IdRate");
				currentValue = str.IdRate;
				dataType = "System.Int64";
				dataTypeExtraInfo = String.Empty;
			
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string orginalValueReal = Convert.ToString(orginalValue);
					string extraInfoValue = "";
					bool hiddenDataChange = false;
					string referenceTableLookupColumn = "";
					string referenceTableForeignKeyColumn = "";
					string enumName = "";
					string columnName = "IdRate";
					string lookupRefFormula = "";
					AddChangeLog(orginalValueReal, currentValue, columnName, lookupRefFormula, dataType, dataTypeExtraInfo, enumName, referenceTableLookupColumn, referenceTableForeignKeyColumn, extraInfoValue, changeLogsList, hiddenDataChange);
				}
			
				orginalValue = this.GetOriginalColumnValue("IdRateServiceType");
				currentValue = str.IdRateServiceType;
				dataType = "System.Int64";
				dataTypeExtraInfo = String.Empty;
			
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string orginalValueReal = Convert.ToString(orginalValue);
					string extraInfoValue = "";
					bool hiddenDataChange = false;
					string referenceTableLookupColumn = "";
					string referenceTableForeignKeyColumn = "";
					string enumName = "";
					string columnName = "IdRateServiceType";
					string lookupRefFormula = "";
					AddChangeLog(orginalValueReal, currentValue, columnName, lookupRefFormula, dataType, dataTypeExtraInfo, enumName, referenceTableLookupColumn, referenceTableForeignKeyColumn, extraInfoValue, changeLogsList, hiddenDataChange);
				}
			
				orginalValue = this.GetOriginalColumnValue("RateServicePriceRowCreatedDate");
				currentValue = str.RateServicePriceRowCreatedDate;
				dataType = "System.DateTime";
				dataTypeExtraInfo = String.Empty;
			
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string orginalValueReal = Convert.ToString(orginalValue);
					string extraInfoValue = "";
					bool hiddenDataChange = false;
					string referenceTableLookupColumn = "";
					string referenceTableForeignKeyColumn = "";
					string enumName = "";
					string columnName = "RateServicePriceRowCreatedDate";
					string lookupRefFormula = "";
					// Dates are logged as tick counts on both sides, which keeps the logged value
					// independent of date formatting and culture.
					if (orginalValue is DateTime)
					{
						DateTime orginalValueTemp = (DateTime)orginalValue;
						orginalValueReal = orginalValueTemp.Ticks.ToString();
						currentValue = RateServicePriceRowCreatedDate.Ticks.ToString();
					}
					AddChangeLog(orginalValueReal, currentValue, columnName, lookupRefFormula, dataType, dataTypeExtraInfo, enumName, referenceTableLookupColumn, referenceTableForeignKeyColumn, extraInfoValue, changeLogsList, hiddenDataChange);
				}
			
				orginalValue = this.GetOriginalColumnValue("RateServicePriceRowCreatedIdUser");
				currentValue = str.RateServicePriceRowCreatedIdUser;
				dataType = "System.Int64";
				dataTypeExtraInfo = String.Empty;
			
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string orginalValueReal = Convert.ToString(orginalValue);
					string extraInfoValue = "";
					bool hiddenDataChange = false;
					string referenceTableLookupColumn = "";
					string referenceTableForeignKeyColumn = "";
					string enumName = "";
					string columnName = "RateServicePriceRowCreatedIdUser";
					string lookupRefFormula = "";
					AddChangeLog(orginalValueReal, currentValue, columnName, lookupRefFormula, dataType, dataTypeExtraInfo, enumName, referenceTableLookupColumn, referenceTableForeignKeyColumn, extraInfoValue, changeLogsList, hiddenDataChange);
				}
			
				orginalValue = this.GetOriginalColumnValue("RateServicePriceRowRate");
				currentValue = str.RateServicePriceRowRate;
				dataType = "System.Decimal";
				dataTypeExtraInfo = String.Empty;
			
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string orginalValueReal = Convert.ToString(orginalValue);
					string extraInfoValue = "";
					bool hiddenDataChange = false;
					string referenceTableLookupColumn = "";
					string referenceTableForeignKeyColumn = "";
					string enumName = "";
					string columnName = "RateServicePriceRowRate";
					string lookupRefFormula = "";
					AddChangeLog(orginalValueReal, currentValue, columnName, lookupRefFormula, dataType, dataTypeExtraInfo, enumName, referenceTableLookupColumn, referenceTableForeignKeyColumn, extraInfoValue, changeLogsList, hiddenDataChange);
				}
			
				orginalValue = this.GetOriginalColumnValue("RateServicePriceRowStatus");
				currentValue = str.RateServicePriceRowStatus;
				dataType = "System.Int32";
				dataTypeExtraInfo = String.Empty;
			
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string orginalValueReal = Convert.ToString(orginalValue);
					string extraInfoValue = "";
					bool hiddenDataChange = false;
					string referenceTableLookupColumn = "";
					string referenceTableForeignKeyColumn = "";
					string enumName = "";
					string columnName = "RateServicePriceRowStatus";
					string lookupRefFormula = "";
					AddChangeLog(orginalValueReal, currentValue, columnName, lookupRefFormula, dataType, dataTypeExtraInfo, enumName, referenceTableLookupColumn, referenceTableForeignKeyColumn, extraInfoValue, changeLogsList, hiddenDataChange);
				}
			
				orginalValue = this.GetOriginalColumnValue("RateServicePriceRowRangeFrom");
				currentValue = str.RateServicePriceRowRangeFrom;
				dataType = "System.Decimal";
				dataTypeExtraInfo = String.Empty;
			
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string orginalValueReal = Convert.ToString(orginalValue);
					string extraInfoValue = "";
					bool hiddenDataChange = false;
					string referenceTableLookupColumn = "";
					string referenceTableForeignKeyColumn = "";
					string enumName = "";
					string columnName = "RateServicePriceRowRangeFrom";
					string lookupRefFormula = "";
					AddChangeLog(orginalValueReal, currentValue, columnName, lookupRefFormula, dataType, dataTypeExtraInfo, enumName, referenceTableLookupColumn, referenceTableForeignKeyColumn, extraInfoValue, changeLogsList, hiddenDataChange);
				}
			
				orginalValue = this.GetOriginalColumnValue("RateServicePriceRowRangeTo");
				currentValue = str.RateServicePriceRowRangeTo;
				dataType = "System.Decimal";
				dataTypeExtraInfo = String.Empty;
			
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string orginalValueReal = Convert.ToString(orginalValue);
					string extraInfoValue = "";
					bool hiddenDataChange = false;
					string referenceTableLookupColumn = "";
					string referenceTableForeignKeyColumn = "";
					string enumName = "";
					string columnName = "RateServicePriceRowRangeTo";
					string lookupRefFormula = "";
					AddChangeLog(orginalValueReal, currentValue, columnName, lookupRefFormula, dataType, dataTypeExtraInfo, enumName, referenceTableLookupColumn, referenceTableForeignKeyColumn, extraInfoValue, changeLogsList, hiddenDataChange);
				}
			
				orginalValue = this.GetOriginalColumnValue("RateServicePriceRowUniqueIdIgnoreSchedule");
				currentValue = str.RateServicePriceRowUniqueIdIgnoreSchedule;
				dataType = "System.Guid";
				dataTypeExtraInfo = String.Empty;
			
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string orginalValueReal = Convert.ToString(orginalValue);
					string extraInfoValue = "";
					bool hiddenDataChange = false;
					string referenceTableLookupColumn = "";
					string referenceTableForeignKeyColumn = "";
					string enumName = "";
					string columnName = "RateServicePriceRowUniqueIdIgnoreSchedule";
					string lookupRefFormula = "";
					AddChangeLog(orginalValueReal, currentValue, columnName, lookupRefFormula, dataType, dataTypeExtraInfo, enumName, referenceTableLookupColumn, referenceTableForeignKeyColumn, extraInfoValue, changeLogsList, hiddenDataChange);
				}
			}
		}

		/// <summary>
		/// Adds one DataChangeLogger entry keyed by this row's IdRateServicePriceRow under the
		/// dataset name "RateServicePriceRow". Every caller passes empty strings for the optional
		/// arguments, and hiddenDataChange is false.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			changeLogsList.Add(new DataAccess.DataChangeLogger { Id = this.IdRateServicePriceRow, DataSetname = "RateServicePriceRow", FieldName = columnName, OldValue = orginalValue, NewValue = currentValue, DataType = dataType, DisplayFieldName = overrideColumnName, EnumName = enumName, LookupRefFormula = lookupRefFormula, LookupForeignKeyFormula = lookupForeignKeyFormula, DataTypeExtraInfo = extraInfo, HiddenDataChange = hiddenDataChange });
		}

		/// <summary>
		/// Static, so the collection's Save can reuse it. Nothing is recorded unless DataLog has
		/// performance logging enabled.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr )
		{
		
			// The empty catch swallows any exception from building or handing over the record, so
			// a save that has already succeeded is not turned into an error.
			try
			{
				if (!DataLog.LogDatabasePerformanceLoggerEnabled)
				{
					return;
				}
				
				queryStr = queryStr.IfNullOrEmpty(string.Empty);
			
				DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("RateServicePriceRow", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{
			}
		}
		
		#endregion
	
		#region Delete Methods

		/// <summary>
		/// Deletes by key alone, without loading the row. The entity holds only
		/// IdRateServicePriceRow.
		/// </summary>
		public static void Delete(System.Int64 idRateServicePriceRow)
		{
			RateServicePriceRow entity = new RateServicePriceRow();
			// Use the column names for specifying the primary key
			entity.IdRateServicePriceRow = idRateServicePriceRow;
			// AcceptChanges first makes the key-only row count as an existing row, so
			// MarkAsDeleted produces a delete instead of discarding a new row. The overridden Save
			// then writes only this group, because a Deleted row builds no copies.
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		public static void Delete(System.Int64 idRateServicePriceRow, esSqlAccessType sqlAccessType)
		{
			RateServicePriceRow entity = new RateServicePriceRow();
			// Use the column names for specifying the primary key
			entity.IdRateServicePriceRow = idRateServicePriceRow;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			// Same as the first overload, except that it calls the base Save overload taking an
			// access type, not the overridden parameterless Save.
			entity.Save(sqlAccessType);
		}
		#endregion
		
		// Parent/Children Properties		
		#region Parent Property
	
		[ XmlIgnore]
		public BusinessObjects.RateServicePrice UpToRateServicePriceByIdRateServicePrice
		{
			// Returns null whenever lazy loading is disabled, even if a parent was assigned
			// through the setter.
			get
			{
				if(base.es.IsLazyLoadDisabled) return null;

				// Loads at most once per instance, and only when a key is present. A null
				// IdRateServicePrice keeps returning null without a query.
				if(this._UpToRateServicePriceByIdRateServicePrice == null && IdRateServicePrice != null)	
				{
					this._UpToRateServicePriceByIdRateServicePrice = new BusinessObjects.RateServicePrice();
						this._UpToRateServicePriceByIdRateServicePrice.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RateServicePriceRow", "CollLoad");
				
					// Registering the parent means ApplyPreSaveKeys copies its key into
					// IdRateServicePrice just before this row is saved.
					this.SetPreSave("UpToRateServicePriceByIdRateServicePrice", this._UpToRateServicePriceByIdRateServicePrice);
					this._UpToRateServicePriceByIdRateServicePrice.Query.Where(this._UpToRateServicePriceByIdRateServicePrice.Query.IdRateServicePrice == this.IdRateServicePrice);
					this._UpToRateServicePriceByIdRateServicePrice.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RateServicePriceRow", "CollLoad");
					this._UpToRateServicePriceByIdRateServicePrice.Query.Load();
				}

				return this._UpToRateServicePriceByIdRateServicePrice;
			}
			
			// Assigning a parent replaces any earlier registration. Assigning null clears both the
			// foreign key and the cached parent.
			set
			{
				this.RemovePreSave("UpToRateServicePriceByIdRateServicePrice");

				if(value == null)
				{
					this.IdRateServicePrice = null;
					this._UpToRateServicePriceByIdRateServicePrice = null;
				}
				else
				{
					this.IdRateServicePrice = value.IdRateServicePrice;
					this._UpToRateServicePriceByIdRateServicePrice = value;
					this.SetPreSave("UpToRateServicePriceByIdRateServicePrice", this._UpToRateServicePriceByIdRateServicePrice);
				}
				
			}
		}
		#endregion
		
		#region Apply Pre Save Keys
		/// <summary>
		/// A parent's key can change after it was assigned, for example when the parent is inserted
		/// first, so it is read again at save time.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			// Deleted rows are left alone, so a row being removed never has its foreign key
			// rewritten.
			if(!this.es.IsDeleted)
			{
				// Update Parent Properties 
				if(this._UpToRateServicePriceByIdRateServicePrice != null)
				{
					this.IdRateServicePrice = this._UpToRateServicePriceByIdRateServicePrice.IdRateServicePrice;
				}
			}
		}
		#endregion
	}
	
}
