/*
 * Extends the generated DortanixCard entity so that Save writes the row to its own database group
 * and mirrors inserts and updates into each group number that
 * SessionData.IfCommonSavetoOtherGroupNumbers returns for this table. Save prepares the mirror
 * copies first. It then collects per-column change entries through LogChanges and AddChangeLog,
 * saves this row, and hands the entries and a timing record to DataLog. Only after that does it
 * save each copy. Copies carry lookForOtherTablesToSave set to false, so their own Save goes
 * straight to the base save. The two Clone methods move values of columns whose names do not start
 * with "id" between entities, GetColumnType maps column names to CLR type names, and the static
 * Delete helpers remove a row by key.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;
using System.Diagnostics;
using System.Xml.Serialization;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'DortanixCard' table
	/// </summary>
	/// 
    [Serializable]
    [DebuggerDisplay("Data = {Debug}")]
    [XmlType("DortanixCard")]
    public  class DortanixCard : esDortanixCard
	{
		/// <summary>
		/// When true, Save looks up the other database groups for this table and mirrors the row
		/// there. When false, Save only calls base.Save, with no copies, change logging or timing.
		/// Save sets it to false on every copy it builds, so saving a copy does not fan out again.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public DortanixCard()
		{
		}

        /// <summary>
        /// RootHidden makes the debugger show the entries of the Debug array directly instead of
        /// under a Debug node. The getter only forwards to the base view.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get { return base.Debug; }
        }

		/// <summary>
		/// Returns this subclass, so instances created through this override get the Save and
		/// logging behaviour defined here rather than the generated base type.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new DortanixCard();
		}

		/// <summary>
		/// Creates a new T and copies each current column except those whose lower-cased name
		/// starts with "id". For example, IdDortanixCard and IdClient are skipped, while
		/// DortanixCardName and DortanixCardStatus are copied. Save sets the key on the copy itself
		/// afterwards.
		/// </summary>
		public override T Clone<T>()
		{
			T entity = new T();

			foreach (var item in base.GetCurrentListOfColumns())
            {
				// Lower-casing makes the prefix test ignore case, so "IdClient" and "IDClient" are
				// both skipped.
				if (!item.ToLower().StartsWith("id"))
                {
					var value = GetColumn(item);
					entity.SetColumn(item, value);
				}
					
			}

			return entity;
		}

		/// <summary>
		/// Uses the same column filter as Clone&lt;T&gt; but writes into an existing entity. Save
		/// uses it to overwrite a row loaded from another group with this row's current values,
		/// leaving that row's id columns as loaded.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (var item in base.GetCurrentListOfColumns())
			{
				if (!item.ToLower().StartsWith("id"))
				{
					var value = GetColumn(item);
					entity.SetColumn(item, value);
				}

			}
		}


		/// <summary>
		/// The order of steps matters. Copies are prepared while RowState still reads Added or
		/// Modified, this row is saved and logged next, and copies are saved last so an inserted
		/// row's generated key can be handed to them. Rows that are neither Added nor Modified get
		/// no copies.
		/// </summary>
		public override void Save()
        {
            // The connection name is resolved from forceDatabaseGroup each time Save runs.
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "DortanixCard", "Save");

			// Captured before base.Save, because the final loop still needs to know whether this
			// save was an insert whose new key must be passed to the copies.
			var isNew = this.RowState == esDataRowState.Added;
            List<DortanixCard> otherDbEntities = new List<DortanixCard>();
            if (this.lookForOtherTablesToSave)
			{
				// These are the group numbers returned for this table and this entity's group. An
				// empty list means nothing is mirrored, but this row is still saved and logged
				// below.
				List<int> ifDatabaseGroupCommonExsit = SessionData.IfCommonSavetoOtherGroupNumbers("DortanixCard", this.forceDatabaseGroup);

				foreach (int databaseGroup in ifDatabaseGroupCommonExsit)
				{
					//Hal jika dia modified maka harus di add case databasenya yang belum mempunyai common row nya
					if (this.RowState == esDataRowState.Modified)
					{
						// For an update, the same key is first loaded from the target group, so a
						// row that already exists there is updated in place.
						DortanixCard prepareAdd = new DortanixCard();
						prepareAdd.ForceDataBaseGroup(databaseGroup);
						if (!prepareAdd.LoadByPrimaryKey(this.IdDortanixCard))
						{
							// In the update path, a key missing from group 0 is not created; that
							// group is skipped for this save.
							if (databaseGroup == 0) continue;
							prepareAdd = this.Clone<DortanixCard>();
							prepareAdd.IdDortanixCard = this.IdDortanixCard;
							// Auto-increment is turned off for the copy so the insert writes this
							// row's key.
							prepareAdd.Meta.Columns.FindByColumnName("IdDortanixCard").IsAutoIncrement = false;
							prepareAdd.ForceDataBaseGroup(databaseGroup);
							// Marked Added so the clone is inserted into the target group instead
							// of being treated as an update.
							prepareAdd.RowState = esDataRowState.Added;
						}
						prepareAdd.lookForOtherTablesToSave = false;	//Wajib kalau tidak dia akan muter2
						// Overwrites the copy's non-id columns with this row's current values, so
						// an existing row in the other group ends up matching this one.
						this.Clone(prepareAdd);
						otherDbEntities.Add(prepareAdd);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// For an insert the key is not known yet; the final loop sets it on this
						// clone after base.Save has produced it.
						DortanixCard prepareAdd = this.Clone<DortanixCard>();
						prepareAdd.ForceDataBaseGroup(databaseGroup);
						prepareAdd.lookForOtherTablesToSave = false;
						otherDbEntities.Add(prepareAdd);
					}
				}
			}
			else
			{
				base.Save();
				return;
			}

            // Timing and change logging cover only this row's own save, not the copies saved
            // afterwards.
            DateTime startQuery = DateTime.UtcNow;
            var changeLogs = new List<LoggingBase>();
            // This must run before base.Save, while GetOriginalColumnValue still returns the
            // values from before the edit.
            LogChanges(changeLogs);

            SetSearchText();
            base.Save();

			// DataLog is called only when at least one tracked column actually changed.
			if (changeLogs.Count > 0)
            {
                DataLog.ProcessLog(changeLogs);
            }


			DateTime endQuery = DateTime.UtcNow;
            // The row count is 1 because only this entity is written; LastQuery supplies the SQL
            // text that was run.
            LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);

			// Each copy has its flag set to false, so its Save goes straight to base.Save with no
			// logging of its own.
			foreach (DortanixCard otherdbEntity in otherDbEntities)
			{
				if (isNew)
				{
					// Only inserts need this step: the key produced by base.Save is written onto
					// each copy so every group holds the same IdDortanixCard.
					otherdbEntity.IdDortanixCard = this.IdDortanixCard;
					otherdbEntity.Meta.Columns.FindByColumnName("IdDortanixCard").IsAutoIncrement = false;
				}
					
				otherdbEntity.Save();
			}
        }

        internal void SetSearchText()
        {
            if (RowState != esDataRowState.Added && RowState != esDataRowState.Modified) return;


        }

        //got column type based on columnName
        public string GetColumnType(string columnName)
        {
            // Maps an exact, case-sensitive column name to the same CLR type names that LogChanges
            // writes into its entries. For example, "DortanixCardStatus" gives "System.Int32",
            // while "dortanixcardstatus" or any unknown name gives an empty string.
            string type;
            switch (columnName)
            {
                case "IdDortanixCard":
                    type = "System.Int64";
                    break;
				case "IdClient":
					type = "System.Int64";
					break;
				case "DortanixCardStatus":
					type = "System.Int32";
					break;
				case "DortanixCardCreatedDate":
					type = "System.DateTime";
					break;
				case "DortanixCardCreatedIdUser":
					type = "System.Int64";
					break;
				case "DortanixExpireDate":
					type = "System.DateTime";
					break;
				case "DortanixCardName":
					type = "System.String";
					break;
				case "DortanixCardType":
					type = "System.Int32";
					break;
				case "DortanixCardNumber":
					type = "System.String";
					break;
				case "DortanixCardDisplayNumber":
					type = "System.String";
					break;
				case "DortanixCardOtherNumber":
					type = "System.String";
					break;
				default:
                    return "";
            }

            return type;
        }

        //Log Changes
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            // Only updates produce entries; inserts and deletes add nothing. Each column other
            // than the key IdDortanixCard is compared as text: the original value passed through
            // Convert.ToString against the current string form from str. If either side is null,
            // no entry is written.
            if (RowState == esDataRowState.Modified)
            {
                object original = null;
                string current = null;
                string type = string.Empty;
                string extraInfo = string.Empty;
                var overrideColumnName = "";
                var lookupRefFormula = "";
                var lookupForeignKeyFormula = "";

				original = GetOriginalColumnValue("IdClient");
				current = this.str.IdClient;
				type = "System.Int64";
				extraInfo = string.Empty;

				// Example: an original of 5 against a current "5" is equal and skipped, while an
				// original of 5 against "7" adds an entry with old value "5" and new value "7".
				if (original != null && current != null && Convert.ToString(original) != current)
				{
					var columnOriginalText = Convert.ToString(original);
					var hiddenDataChange = false;

					AddChangeLog(columnOriginalText, current, "IdClient", overrideColumnName, type, extraInfo, "", lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
				}
			original = GetOriginalColumnValue("DortanixCardStatus");
			current = this.str.DortanixCardStatus;
			type = "System.Int32";
			extraInfo = string.Empty;

			if (original != null && current != null && Convert.ToString(original) != current)
			{
				var columnOriginalText = Convert.ToString(original);
				var hiddenDataChange = false;

				AddChangeLog(columnOriginalText, current, "DortanixCardStatus", overrideColumnName, type, extraInfo, "", lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
			}
			original = GetOriginalColumnValue("DortanixCardCreatedDate");
			current = this.str.DortanixCardCreatedDate;
			type = "System.DateTime";
			extraInfo = string.Empty;

			if (original != null && current != null && Convert.ToString(original) != current)
			{
				var columnOriginalText = Convert.ToString(original);
				// For dates, the text forms only decide whether anything changed. The entry itself
				// stores both sides as tick counts, so a value moved forward by one second logs a
				// new value 10,000,000 higher than the old one.
				if (original is DateTime)
				{
					columnOriginalText = ((DateTime)original).Ticks.ToString();
					current = base.DortanixCardCreatedDate.Ticks.ToString();
				}

				var hiddenDataChange = false;
				AddChangeLog(columnOriginalText, current, "DortanixCardCreatedDate", overrideColumnName, type, extraInfo, "", lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
			}
			original = GetOriginalColumnValue("DortanixCardCreatedIdUser");
			current = this.str.DortanixCardCreatedIdUser;
			type = "System.Int64";
			extraInfo = string.Empty;

			if (original != null && current != null && Convert.ToString(original) != current)
			{
				var columnOriginalText = Convert.ToString(original);
				var hiddenDataChange = false;

				AddChangeLog(columnOriginalText, current, "DortanixCardCreatedIdUser", overrideColumnName, type, extraInfo, "", lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
			}
			original = GetOriginalColumnValue("DortanixExpireDate");
			current = this.str.DortanixExpireDate;
			type = "System.DateTime";
			extraInfo = string.Empty;

			if (original != null && current != null && Convert.ToString(original) != current)
			{
				var columnOriginalText = Convert.ToString(original);
				if (original is DateTime)
				{
					columnOriginalText = ((DateTime)original).Ticks.ToString();
					current = base.DortanixExpireDate.Ticks.ToString();
				}

				var hiddenDataChange = false;
				AddChangeLog(columnOriginalText, current, "DortanixExpireDate", overrideColumnName, type, extraInfo, "", lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
			}
			original = GetOriginalColumnValue("DortanixCardName");
			current = this.str.DortanixCardName;
			type = "System.String";
			extraInfo = string.Empty;

			if (original != null && current != null && Convert.ToString(original) != current)
			{
				var columnOriginalText = Convert.ToString(original);
				var hiddenDataChange = false;

				AddChangeLog(columnOriginalText, current, "DortanixCardName", overrideColumnName, type, extraInfo, "", lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
			}
			original = GetOriginalColumnValue("DortanixCardType");
			current = this.str.DortanixCardType;
			type = "System.Int32";
			extraInfo = string.Empty;

			if (original != null && current != null && Convert.ToString(original) != current)
			{
				var columnOriginalText = Convert.ToString(original);
				var hiddenDataChange = false;

				AddChangeLog(columnOriginalText, current, "DortanixCardType", overrideColumnName, type, extraInfo, "", lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
			}
			original = GetOriginalColumnValue("DortanixCardNumber");
			current = this.str.DortanixCardNumber;
			type = "System.String";
			extraInfo = string.Empty;

			if (original != null && current != null && Convert.ToString(original) != current)
			{
				var columnOriginalText = Convert.ToString(original);
				var hiddenDataChange = false;

				AddChangeLog(columnOriginalText, current, "DortanixCardNumber", overrideColumnName, type, extraInfo, "", lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
			}
			original = GetOriginalColumnValue("DortanixCardDisplayNumber");
			current = this.str.DortanixCardDisplayNumber;
			type = "System.String";
			extraInfo = string.Empty;

			if (original != null && current != null && Convert.ToString(original) != current)
			{
				var columnOriginalText = Convert.ToString(original);
				var hiddenDataChange = false;

				AddChangeLog(columnOriginalText, current, "DortanixCardDisplayNumber", overrideColumnName, type, extraInfo, "", lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
			}
			original = GetOriginalColumnValue("DortanixCardOtherNumber");
			current = this.str.DortanixCardOtherNumber;
			type = "System.String";
			extraInfo = string.Empty;

			if (original != null && current != null && Convert.ToString(original) != current)
			{
				var columnOriginalText = Convert.ToString(original);
				var hiddenDataChange = false;

				AddChangeLog(columnOriginalText, current, "DortanixCardOtherNumber", overrideColumnName, type, extraInfo, "", lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
			}
			}
        }

        //add Change Log
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName,
            string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            // Each entry is keyed by this row's IdDortanixCard and the table name, with FieldName
            // naming the column. DisplayFieldName receives the override name, which LogChanges
            // passes as empty in every call.
            changeLogsList.Add(new DataChangeLogger { Id = this.IdDortanixCard , DataSetname = "DortanixCard", FieldName = columnName, OldValue = orginalValue, NewValue = currentValue, 
                DataType = dataType, DisplayFieldName = overrideColumnName, EnumName = enumName, LookupRefFormula = lookupRefFormula, LookupForeignKeyFormula = lookupForeignKeyFormula, DataTypeExtraInfo = extraInfo, HiddenDataChange = hiddenDataChange });
        }

		//Log Database Performance
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			// This method is internal and static and is also called by DortanixCardCollection.Save
			// with its row count. It returns early when the performance logger is disabled. Any
			// exception here is caught and discarded, so a logging failure does not escape from
			// Save.
			try
			{
				if (!DataLog.LogDatabasePerformanceLoggerEnabled)
					return;

				queryStr = queryStr.IfNullOrEmpty(string.Empty);
				DataLog.ProcessLog(new DatabasePerformanceLogger("DortanixCard", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{

			}
		}
			/// <summary>
			/// Delete a 'DortanixCard' object by marking it as 'Deleted' and saving it
			/// </summary>
			public static void Delete(System.Int64 idDortanixCard)
			{
			// Builds a stub carrying only the key. AcceptChanges makes it look like an existing
			// unchanged row, so MarkAsDeleted leads Save to issue a delete rather than an insert.
			// This goes through the Save overridden above, which builds no copies for a deleted
			// row.
			DortanixCard entity = new DortanixCard();
			// set the primary keys
			entity.IdDortanixCard = idDortanixCard;

			// mark the entity as deleted
			entity.AcceptChanges();
			entity.MarkAsDeleted();

			// flush the entity
			entity.Save();

		}
		
		/// <summary>
		/// Delete a 'DortanixCard' object by marking it as 'Deleted' and saving it
		/// </summary>
		/// 
		/// <param name="sqlAccessType">An enum - either esSqlAccessType.DynamicSQL or esSqlAccessType.StoredProcedure</param>
			public static void Delete(System.Int64 idDortanixCard, esSqlAccessType sqlAccessType)
			{
			// Unlike the overload above, this calls the base Save overload that takes an access
			// type, not the parameterless Save overridden in this class.
			DortanixCard entity = new DortanixCard();
			// set the primary keys
			entity.IdDortanixCard = idDortanixCard;

			// mark the entity as deleted
			entity.AcceptChanges();
			entity.MarkAsDeleted();

			// flush the entity
            entity.Save(sqlAccessType);

			}
	}
}
