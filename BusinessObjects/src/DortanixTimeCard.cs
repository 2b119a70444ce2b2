/*
 * Saves and audits time-card rows through an EntitySpaces entity whose Save can copy each write
 * into further database groups. Save picks a connection, prepares a copy of the row for each extra
 * group number from SessionData, gathers per-column change entries, writes the row, then saves the
 * copies, passing on the key the first write produced when the row was new. Copies are flagged so
 * their own Save writes directly, without copying, logging or timing. The Clone overloads feed
 * that flow by copying columns whose names do not begin with "id", and the static Delete helpers
 * route through Save.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Diagnostics;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Serializable and XmlType let the entity travel in binary or XML form; DebuggerDisplay shows
	/// the Debug property in the debugger.
	/// </summary>
	[Serializable()]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("DortanixTimeCard")]
	public class DortanixTimeCard : esDortanixTimeCard
	{
		/// <summary>
		/// When true, Save looks up other database groups and saves a copy of this row to each.
		/// Copies built inside Save get false, so saving them writes only to their own group and
		/// cannot start another round of copies.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public DortanixTimeCard()
		{
		}

				/// <summary>
				/// RootHidden hides the property node itself and shows its child rows directly,
				/// which is the view the class's DebuggerDisplay points to.
				/// </summary>
				[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)] 
		protected override esEntityDebuggerView[] Debug
		{			
        	get 
			{	
				return base.Debug;
			}		
		}
		
		/// <summary>
		/// Returns this derived type, so entities the base classes create through this method carry
		/// the overridden Save and logging.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new DortanixTimeCard();
		}
		
		/// <summary>
		/// Creates a copy of this business object, leaving out the id columns.
		/// </summary>
		/// <typeparam name="T">Type of business object to return</typeparam>
		public override T Clone<T>()
		{
			// T is created through its parameterless constructor and cast through object to
			// esEntity; a T that is not an esEntity throws InvalidCastException here.
			esEntity obj = (esEntity)(object)Activator.CreateInstance<T>();

			foreach (String colName in base.GetCurrentListOfColumns())
			{
				// The test ignores case and skips every column starting with id, not just the key:
				// IdDortanixTimeCard, IdUser, IdClient, IdDortanixInvoiceDetail and
				// IdDortanixInvoice stay unset on the copy, while DortanixTimeCardApprovedByIdUser
				// starts with Dortanix and is copied.
				if (!colName.ToLower().StartsWith("id"))
				{
					Object colValue = base.GetColumn(colName);
					obj.SetColumn(colName, colValue);
				}
			}
			return (T)(object)obj;
		}

		/// <summary>
		/// Copies the values of this business object, except the id columns, into the given entity.
		/// </summary>
		/// <param name="entity">The entity that receives the values.</param>
		public void Clone(esEntity entity)
		{
			// Same id filter as Clone<T>, but writes into an existing entity, so that entity's key
			// and other id columns keep whatever values they already hold.
			foreach (String colName in base.GetCurrentListOfColumns())
			{
				if (!colName.ToLower().StartsWith("id"))
				{
					Object colValue = base.GetColumn(colName);
					esEntity newEntity = entity;

					newEntity.SetColumn(colName, colValue);
				}
			}
		}

		/// <summary>
		/// Order matters: copies are prepared from the row's state before the write, change entries
		/// are gathered before base.Save, the row is written, and only then are copies saved, so a
		/// new row's key can be handed to them.
		/// </summary>
		public override void Save()
		{
			// Chosen from SessionData for this table and the entity's forceDatabaseGroup before
			// any write, so the base.Save calls below use it.
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,forceDatabaseGroup, "DortanixTimeCard", "Save");
			// Captured before base.Save runs, so the final loop still knows whether this row was
			// inserted and needs its new key copied onto the other groups' rows.
			bool isNullRow = RowState == esDataRowState.Added;
			List<DortanixTimeCard> otherSaveObjects = new List<DortanixTimeCard>();

			// Copies arrive with the flag off and take the else branch: a bare base.Save with no
			// change log, no SetSearchText call and no performance record.
			if (lookForOtherTablesToSave)
			{
				// Runs once per extra group number; an empty result means no copies. Rows in
				// neither Added nor Modified state, such as rows marked deleted, get no copies.
				foreach(Int32 otherGroupNumber in DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("DortanixTimeCard", forceDatabaseGroup))
				{
					if (this.RowState == esDataRowState.Modified)
					{
						DortanixTimeCard cloned = new DortanixTimeCard();
						cloned.ForceDataBaseGroup(otherGroupNumber);
						// Looks for the same key in the other group. If it is missing and the
						// group is not 0, the copy is rebuilt as an insert that keeps this key:
						// auto-increment is turned off for the key column and RowState is set to
						// Added. When the load misses for group 0, the entity from the failed load
						// is used as it stands.
						if (!cloned.LoadByPrimaryKey(IdDortanixTimeCard) && otherGroupNumber != 0)
						{
							//not loaded , treat like a new object , but keep the key
							cloned = Clone<DortanixTimeCard>();
							//set the primary key unchanged
							cloned.IdDortanixTimeCard = IdDortanixTimeCard;
							cloned.Meta.Columns.FindByColumnName("IdDortanixTimeCard").IsAutoIncrement = false;
							cloned.ForceDataBaseGroup(otherGroupNumber);
							//try and force an insert
							cloned.RowState = esDataRowState.Added;
						}
							

						// Makes the copy's own Save go straight to base.Save without copying,
						// logging or timing.
						cloned.lookForOtherTablesToSave = false;
						// Overwrites the copy's non-id columns with this row's current values,
						// whether the copy was loaded or rebuilt; the key, IdUser, IdClient and
						// the invoice id columns are not touched by this call.
						this.Clone(cloned);
						otherSaveObjects.Add(cloned);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// A new row has no key yet, so the copy holds only the non-id columns; its
						// key is set after the primary save in the final loop.
						DortanixTimeCard cloned = Clone<DortanixTimeCard>();
						cloned.ForceDataBaseGroup(otherGroupNumber);
						cloned.lookForOtherTablesToSave = false;
						otherSaveObjects.Add(cloned);
					}
				}
			}
			else
			{
				//if it is false , just save the record
				base.Save();
				return;
			}

			// Taken after the copies are prepared, so their loads from other groups fall outside
			// the timing.
			DateTime start = DateTime.UtcNow;
			List<DataAccess.LoggingBase> changeLogs = new List<DataAccess.LoggingBase>();
			// LogChanges acts only on Modified rows, so it runs before base.Save; for an Added row
			// it adds nothing and no change log is sent.
			LogChanges(changeLogs);
			// Set our search text field
			this.SetSearchText();
			
			// Writes this row on the connection chosen above; an exception here leaves the method
			// before any log is processed or any copy is saved.
			base.Save();

			// Save Change Logs
			if (changeLogs.Count > 0)
				DataAccess.DataLog.ProcessLog(changeLogs);

			// Log database performance
			DateTime end = DateTime.UtcNow;
			// The timing covers LogChanges, SetSearchText and the base write but not the copies
			// saved afterwards, and the row count passed is the literal 1.
			LogDatabasePerformance(start, end, DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);

			foreach (DortanixTimeCard newSave in otherSaveObjects)
			{
					if (isNullRow)
					{
						// For an inserted row IdDortanixTimeCard now holds its value after the
						// primary write; if that is 57, every copy gets 57 and auto-increment is
						// switched off so the copy's insert keeps that value instead of drawing
						// its own.
						newSave.IdDortanixTimeCard = IdDortanixTimeCard;
						newSave.Meta.Columns.FindByColumnName("IdDortanixTimeCard").IsAutoIncrement = false;
					}

				// Each copy runs Save with lookForOtherTablesToSave false, so it is written to its
				// own group with no further copying.
				newSave.Save();
			}
		}

		/// <summary>
		/// Set our search text field
		/// </summary>
		internal void SetSearchText()
		{
			if (this.RowState == esDataRowState.Added || this.RowState == esDataRowState.Modified)
			{
				string newText = string.Empty;

			}
		}

		/// <summary>
		/// Returns the data type for the column.
		/// </summary>
		/// <param name="columnName"></param>
		/// <returns></returns>
		public string GetColumnType(string columnName)
		{
			// Maps a column name to the CLR type name of its value. The switch is case-sensitive,
			// so a name differing only in case, such as idUser, falls to the default and gets an
			// empty string.
			switch (columnName)
			{
				case "IdDortanixTimeCard": return "System.Int64";
				case "IdUser": return "System.Int64";
				case "IdClient": return "System.Int64";
				case "DortanixTimeCardStart": return "System.DateTime";
				case "DortanixTimeCardEnd": return "System.DateTime";
				case "DortanixTimeCardDescription": return "System.String";
				case "DortanixTimeCardAdditionalTags": return "System.String";
				case "DortanixTimeCardStatus": return "System.Int32";
				case "DortanixTimeCardCreatedDate": return "System.DateTime";
				case "DortanixTimeCardHourDuration": return "System.Decimal";
				case "DortanixTimeCardBillableRequested": return "System.Boolean";
				case "DortanixTimeCardProject": return "System.String";
				case "DortanixTimeCardWorkspace": return "System.String";
				case "DortanixTimeCardApprovedByIdUser": return "System.Int64";
				case "DortanixTimeCardUnitRate": return "System.Decimal";
				case "IdDortanixInvoiceDetail": return "System.Int64";
				case "IdDortanixInvoice": return "System.Int64";
				case "DortanixTimeCardRemoteId": return "System.String";
				case "DortanixTimeCardInvoiceDescription": return "System.String";
				case "DortanixTimeCardRateType": return "System.Int32";
				case "DortanixTimeCartInvoiceQty": return "System.Decimal";
				default: return "";
			}
		}

		/// <summary>
		/// Log changes to database
		/// </summary>
		internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
		{
			// Each block below adds an entry only when both the original value and the current
			// string are non-null and their string forms differ, so a change from or to null
			// produces no entry. Rows in any state other than Modified log nothing.
			if (RowState == esDataRowState.Modified)
			{
				// IdUser
				var orginalValue = this.GetOriginalColumnValue("IdUser");
				// The current value comes from str as a string, so each check compares
				// Convert.ToString of the original with that string.
				var currentValue = str.IdUser;
				var dataType = "System.Int64";
				var dataTypeExtraInfo = "";
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					var orginalValueStr = Convert.ToString(orginalValue);
					AddChangeLog(orginalValueStr, currentValue, "IdUser", "", dataType, "", "", "", "", "", changeLogsList, false);
				}

				// IdClient
				orginalValue = this.GetOriginalColumnValue("IdClient");
				currentValue = str.IdClient;
				dataType = "System.Int64";
				dataTypeExtraInfo = "";
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					var orginalValueStr = Convert.ToString(orginalValue);
					AddChangeLog(orginalValueStr, currentValue, "IdClient", "", dataType, "", "", "", "", "", changeLogsList, false);
				}

				// DortanixTimeCardStart
				orginalValue = this.GetOriginalColumnValue("DortanixTimeCardStart");
				currentValue = str.DortanixTimeCardStart;
				dataType = "System.DateTime";
				dataTypeExtraInfo = "";
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					var orginalValueStr = Convert.ToString(orginalValue);
                    // The change test above still compares formatted strings; only the logged
                    // values switch to tick counts, where one second is 10,000,000 ticks, so the
                    // entry holds exact numbers instead of culture-formatted text.
                    if (orginalValue is DateTime)
                    {
						orginalValueStr = ((DateTime)orginalValue).Ticks.ToString();
						currentValue = this.DortanixTimeCardStart.Ticks.ToString();
					}
					AddChangeLog(orginalValueStr, currentValue, "DortanixTimeCardStart", "", dataType, "", "", "", "", "", changeLogsList, false);
				}

				// DortanixTimeCardEnd
				orginalValue = this.GetOriginalColumnValue("DortanixTimeCardEnd");
				currentValue = str.DortanixTimeCardEnd;
				dataType = "System.DateTime";
				dataTypeExtraInfo = "";
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					var orginalValueStr = Convert.ToString(orginalValue);
					if (orginalValue is DateTime)
					{
						orginalValueStr = ((DateTime)orginalValue).Ticks.ToString();
						currentValue = this.DortanixTimeCardEnd.Ticks.ToString();
					}
					AddChangeLog(orginalValueStr, currentValue, "DortanixTimeCardEnd", "", dataType, "", "", "", "", "", changeLogsList, false);
				}

				// DortanixTimeCardDescription
				orginalValue = this.GetOriginalColumnValue("DortanixTimeCardDescription");
				currentValue = str.DortanixTimeCardDescription;
				dataType = "System.String";
				dataTypeExtraInfo = "";
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					var orginalValueStr = Convert.ToString(orginalValue);
					AddChangeLog(orginalValueStr, currentValue, "DortanixTimeCardDescription", "", dataType, "", "", "", "", "", changeLogsList, false);
				}

				// DortanixTimeCardAdditionalTags
				orginalValue = this.GetOriginalColumnValue("DortanixTimeCardAdditionalTags");
				currentValue = str.DortanixTimeCardAdditionalTags;
				dataType = "System.String";
				dataTypeExtraInfo = "";
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					var orginalValueStr = Convert.ToString(orginalValue);
					AddChangeLog(orginalValueStr, currentValue, "DortanixTimeCardAdditionalTags", "", dataType, "", "", "", "", "", changeLogsList, false);
				}

				// DortanixTimeCardStatus
				orginalValue = this.GetOriginalColumnValue("DortanixTimeCardStatus");
				currentValue = str.DortanixTimeCardStatus;
				dataType = "System.Int32";
				dataTypeExtraInfo = "";
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					var orginalValueStr = Convert.ToString(orginalValue);
					AddChangeLog(orginalValueStr, currentValue, "DortanixTimeCardStatus", "", dataType, "", "", "", "", "", changeLogsList, false);
				}

				// DortanixTimeCardCreatedDate
				orginalValue = this.GetOriginalColumnValue("DortanixTimeCardCreatedDate");
				currentValue = str.DortanixTimeCardCreatedDate;
				dataType = "System.DateTime";
				dataTypeExtraInfo = "";
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					var orginalValueStr = Convert.ToString(orginalValue);
					if (orginalValue is DateTime)
					{
						orginalValueStr = ((DateTime)orginalValue).Ticks.ToString();
						currentValue = this.DortanixTimeCardCreatedDate.Ticks.ToString();
					}
					AddChangeLog(orginalValueStr, currentValue, "DortanixTimeCardCreatedDate", "", dataType, "", "", "", "", "", changeLogsList, false);
				}

				// DortanixTimeCardHourDuration
				orginalValue = this.GetOriginalColumnValue("DortanixTimeCardHourDuration");
				currentValue = str.DortanixTimeCardHourDuration;
				dataType = "System.Decimal";
				dataTypeExtraInfo = "";
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					var orginalValueStr = Convert.ToString(orginalValue);
					AddChangeLog(orginalValueStr, currentValue, "DortanixTimeCardHourDuration", "", dataType, "", "", "", "", "", changeLogsList, false);
				}

				// DortanixTimeCardBillableRequested
				orginalValue = this.GetOriginalColumnValue("DortanixTimeCardBillableRequested");
				currentValue = str.DortanixTimeCardBillableRequested;
				dataType = "System.Boolean";
				dataTypeExtraInfo = "";
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					var orginalValueStr = Convert.ToString(orginalValue);
					AddChangeLog(orginalValueStr, currentValue, "DortanixTimeCardBillableRequested", "", dataType, "", "", "", "", "", changeLogsList, false);
				}

				// DortanixTimeCardProject
				orginalValue = this.GetOriginalColumnValue("DortanixTimeCardProject");
				currentValue = str.DortanixTimeCardProject;
				dataType = "System.String";
				dataTypeExtraInfo = "";
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					var orginalValueStr = Convert.ToString(orginalValue);
					AddChangeLog(orginalValueStr, currentValue, "DortanixTimeCardProject", "", dataType, "", "", "", "", "", changeLogsList, false);
				}

				// DortanixTimeCardWorkspace
				orginalValue = this.GetOriginalColumnValue("DortanixTimeCardWorkspace");
				currentValue = str.DortanixTimeCardWorkspace;
				dataType = "System.String";
				dataTypeExtraInfo = "";
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					var orginalValueStr = Convert.ToString(orginalValue);
					AddChangeLog(orginalValueStr, currentValue, "DortanixTimeCardWorkspace", "", dataType, "", "", "", "", "", changeLogsList, false);
				}

				// DortanixTimeCardApprovedByIdUser
				orginalValue = this.GetOriginalColumnValue("DortanixTimeCardApprovedByIdUser");
				currentValue = str.DortanixTimeCardApprovedByIdUser;
				dataType = "System.Int64";
				dataTypeExtraInfo = "";
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					var orginalValueStr = Convert.ToString(orginalValue);
					AddChangeLog(orginalValueStr, currentValue, "DortanixTimeCardApprovedByIdUser", "", dataType, "", "", "", "", "", changeLogsList, false);
				}

				// DortanixTimeCardUnitRate
				orginalValue = this.GetOriginalColumnValue("DortanixTimeCardUnitRate");
				currentValue = str.DortanixTimeCardUnitRate;
				dataType = "System.Decimal";
				dataTypeExtraInfo = "";
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					var orginalValueStr = Convert.ToString(orginalValue);
					AddChangeLog(orginalValueStr, currentValue, "DortanixTimeCardUnitRate", "", dataType, "", "", "", "", "", changeLogsList, false);
				}

				// IdDortanixInvoiceDetail
				orginalValue = this.GetOriginalColumnValue("IdDortanixInvoiceDetail");
				currentValue = str.IdDortanixInvoiceDetail;
				dataType = "System.Int64";
				dataTypeExtraInfo = "";
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					var orginalValueStr = Convert.ToString(orginalValue);
					AddChangeLog(orginalValueStr, currentValue, "IdDortanixInvoiceDetail", "", dataType, "", "", "", "", "", changeLogsList, false);
				}

				// IdDortanixInvoice
				orginalValue = this.GetOriginalColumnValue("IdDortanixInvoice");
				currentValue = str.IdDortanixInvoice;
				dataType = "System.Int64";
				dataTypeExtraInfo = "";
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					var orginalValueStr = Convert.ToString(orginalValue);
					AddChangeLog(orginalValueStr, currentValue, "IdDortanixInvoice", "", dataType, "", "", "", "", "", changeLogsList, false);
				}

				// DortanixTimeCardRemoteId
				orginalValue = this.GetOriginalColumnValue("DortanixTimeCardRemoteId");
				currentValue = str.DortanixTimeCardRemoteId;
				dataType = "System.String";
				dataTypeExtraInfo = "";
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					var orginalValueStr = Convert.ToString(orginalValue);
					AddChangeLog(orginalValueStr, currentValue, "DortanixTimeCardRemoteId", "", dataType, "", "", "", "", "", changeLogsList, false);
				}

				// DortanixTimeCardInvoiceDescription
				orginalValue = this.GetOriginalColumnValue("DortanixTimeCardInvoiceDescription");
				currentValue = str.DortanixTimeCardInvoiceDescription;
				dataType = "System.String";
				dataTypeExtraInfo = "";
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					var orginalValueStr = Convert.ToString(orginalValue);
					AddChangeLog(orginalValueStr, currentValue, "DortanixTimeCardInvoiceDescription", "", dataType, "", "", "", "", "", changeLogsList, false);
				}

				// DortanixTimeCardRateType
				orginalValue = this.GetOriginalColumnValue("DortanixTimeCardRateType");
				currentValue = str.DortanixTimeCardRateType;
				dataType = "System.Int32";
				dataTypeExtraInfo = "";
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					var orginalValueStr = Convert.ToString(orginalValue);
					AddChangeLog(orginalValueStr, currentValue, "DortanixTimeCardRateType", "", dataType, "", "", "", "", "", changeLogsList, false);
				}

				// DortanixTimeCartInvoiceQty
				orginalValue = this.GetOriginalColumnValue("DortanixTimeCartInvoiceQty");
				currentValue = str.DortanixTimeCartInvoiceQty;
				dataType = "System.Decimal";
				dataTypeExtraInfo = "";
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					var orginalValueStr = Convert.ToString(orginalValue);
					AddChangeLog(orginalValueStr, currentValue, "DortanixTimeCartInvoiceQty", "", dataType, "", "", "", "", "", changeLogsList, false);
				}
			}
		}

		/// <summary>
		/// Add an entry to the change log collection
		/// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            // Each entry is tied to this row by IdDortanixTimeCard and to the table by the fixed
            // name DortanixTimeCard; entries are only collected here and sent later by the caller
            // through ProcessLog.
            changeLogsList.Add(new DataAccess.DataChangeLogger()
            {
                Id = this.IdDortanixTimeCard,
                DataSetname = "DortanixTimeCard",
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
        /// Log database performance
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
        {
            // Any exception while checking the flag or logging is swallowed, so a write that
            // already succeeded is not reported as failed because its timing could not be
            // recorded.
            try
            {
                // Returns at once when performance logging is off, so no logger object is built.
                if (!DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled)
                    return;

                queryStr = DataAccess.StringExtensions.IfNullOrEmpty(queryStr, string.Empty);

				DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("DortanixTimeCard",
					startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            { }
        }
		/// <summary>
		/// Deletes the row with the given primary key.
		/// </summary>
		/// <param name="idDortanixTimeCard">Primary key of the row to delete.</param>
		public static void Delete(System.Int64 idDortanixTimeCard)
        {
			DortanixTimeCard entity = new DortanixTimeCard();
			entity.IdDortanixTimeCard = idDortanixTimeCard;
			// AcceptChanges makes the key-only entity look like an unchanged existing row, so
			// MarkAsDeleted can turn it into a delete by key without loading it first.
			entity.AcceptChanges();
        	// The overridden Save picks the connection for this entity's group, and since a
        	// deleted row is neither Added nor Modified, no copies are made for other groups.
        	entity.MarkAsDeleted();
        	entity.Save();
        }

		/// <summary>
		/// Deletes the row with the given primary key by using the passed in SqlAccessType.
		/// </summary>
		/// <param name="idDortanixTimeCard">Primary key of the row to delete.</param>
		/// <param name="sqlAccessType">The way the delete is sent to the database.</param>
        public static void Delete(System.Int64 idDortanixTimeCard, esSqlAccessType sqlAccessType)
        {
			// Same steps as the Delete above, but it calls the Save overload taking an
			// esSqlAccessType, which this class does not override; the connection selection in
			// Save() is not run by this method itself.
			DortanixTimeCard entity = new DortanixTimeCard();
			entity.IdDortanixTimeCard = idDortanixTimeCard;
			entity.AcceptChanges();
        	entity.MarkAsDeleted();
        	entity.Save(sqlAccessType);
        }
	}
}
