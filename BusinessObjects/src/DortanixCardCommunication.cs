/*
 * Extends the generated DortanixCardCommunication entity so that Save writes the row to its own
 * database group and mirrors inserts and updates into each group number that
 * SessionData.IfCommonSavetoOtherGroupNumbers returns for this table. The flow matches
 * DortanixCard: copies are prepared first, change entries are collected and this row is saved and
 * logged, and the copies are saved last with lookForOtherTablesToSave set to false so they do not
 * fan out again. Because the Clone methods skip every column starting with "id", Save sets both
 * this row's key and its IdDortanixCard link on each copy explicitly. GetColumnType, LogChanges
 * and the static Delete helpers work as they do for DortanixCard, over this table's columns.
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
	/// Encapsulates the 'DortanixCardCommunication' table
	/// </summary>
	/// 
    [Serializable]
    [DebuggerDisplay("Data = {Debug}")]
    [XmlType("DortanixCardCommunication")]
    public  class DortanixCardCommunication : esDortanixCardCommunication
	{
		/// <summary>
		/// When false, Save only calls base.Save, with no copies, change logging or timing. Save
		/// sets it to false on every copy so the copy's save does not fan out again.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public DortanixCardCommunication()
		{
		}

        /// <summary>
        /// RootHidden lists the Debug array's entries directly in the debugger instead of under a
        /// Debug node.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get { return base.Debug; }
        }

		/// <summary>
		/// Returns this subclass, so instances created through this override use the Save defined
		/// here.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new DortanixCardCommunication();
		}

		/// <summary>
		/// Copies every column whose name does not start with "id", so keys and the
		/// IdDortanixCard link are left at their defaults.
		/// </summary>
		public override T Clone<T>()
		{
			T entity = new T();

			foreach (var item in base.GetCurrentListOfColumns())
            {
				// For example, IdDortanixCardCommunication and IdDortanixCard are skipped, while
				// DortanixCardCommsType is copied.
				if (!item.ToLower().StartsWith("id"))
                {
					var value = GetColumn(item);
					entity.SetColumn(item, value);
				}
					
			}

			return entity;
		}

		/// <summary>
		/// Writes the non-id columns into an existing entity. Save uses it to bring a row loaded
		/// from another group up to date with this one.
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
		/// Copies are prepared while RowState still reads Added or Modified. This row is saved and
		/// logged next, and copies are saved last so an inserted row's new key can be passed on to
		/// them.
		/// </summary>
		public override void Save()
        {
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "DortanixCardCommunication", "Save");

			// Captured before base.Save so the final loop knows whether this save was an insert.
			var isNew = this.RowState == esDataRowState.Added;
            List<DortanixCardCommunication> otherDbEntities = new List<DortanixCardCommunication>();
            if (this.lookForOtherTablesToSave)
			{
				List<int> ifDatabaseGroupCommonExsit = SessionData.IfCommonSavetoOtherGroupNumbers("DortanixCardCommunication", this.forceDatabaseGroup);

				foreach (int databaseGroup in ifDatabaseGroupCommonExsit)
				{
					//Hal jika dia modified maka harus di add case databasenya yang belum mempunyai common row nya
					if (this.RowState == esDataRowState.Modified)
					{
						DortanixCardCommunication prepareAdd = new DortanixCardCommunication();
						prepareAdd.ForceDataBaseGroup(databaseGroup);
						// For an update, the same key is looked up in the target group so an
						// existing row there is updated in place.
						if (!prepareAdd.LoadByPrimaryKey(this.IdDortanixCardCommunication))
						{
							// In the update path, a key missing from group 0 is not created there;
							// that group is skipped.
							if (databaseGroup == 0)
								continue;
							prepareAdd = this.Clone<DortanixCardCommunication>();
							prepareAdd.IdDortanixCardCommunication = this.IdDortanixCardCommunication;
							// Auto-increment is turned off for the copy so the insert writes this
							// row's key.
							prepareAdd.Meta.Columns.FindByColumnName("IdDortanixCardCommunication").IsAutoIncrement = false;
							prepareAdd.ForceDataBaseGroup(databaseGroup);
							prepareAdd.RowState = esDataRowState.Added;
						}
						prepareAdd.lookForOtherTablesToSave = false;	//Wajib kalau tidak dia akan muter2
						this.Clone(prepareAdd);
						// Clone skipped IdDortanixCard because it starts with "id", so the link to
						// the card is copied by hand here.
						prepareAdd.IdDortanixCard = this.IdDortanixCard;
						otherDbEntities.Add(prepareAdd);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						DortanixCardCommunication prepareAdd = this.Clone<DortanixCardCommunication>();
						// The link is copied here too, but this row's own key is set on the clone
						// only in the final loop, once base.Save has produced it.
						prepareAdd.IdDortanixCard = this.IdDortanixCard;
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

            DateTime startQuery = DateTime.UtcNow;
            var changeLogs = new List<LoggingBase>();
            // This must run before base.Save, while the values from before the edit can still be
            // read.
            LogChanges(changeLogs);

            SetSearchText();
            base.Save();

			if (changeLogs.Count > 0)
            {
                DataLog.ProcessLog(changeLogs);
            }


			DateTime endQuery = DateTime.UtcNow;
            // The row count is 1 because only this entity is written by this call.
            LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);

			// Each copy has its flag set to false, so its Save goes straight to base.Save.
			foreach (DortanixCardCommunication otherdbEntity in otherDbEntities)
			{
				if (isNew)
				{
					// For inserts, the key produced by base.Save is given to each copy so all
					// groups share one IdDortanixCardCommunication.
					otherdbEntity.IdDortanixCardCommunication = this.IdDortanixCardCommunication;
					otherdbEntity.Meta.Columns.FindByColumnName("IdDortanixCardCommunication").IsAutoIncrement = false;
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
            // Exact, case-sensitive lookup. For example, "DortanixCardCommsType" gives
            // "System.Int32", and any other spelling gives an empty string.
            string type;
            switch (columnName)
            {
                case "IdDortanixCardCommunication":
                    type = "System.Int64";
                    break;
				case "IdDortanixCard":
					type = "System.Int64";
					break;
				case "DortanixCardCommnsDate":
					type = "System.DateTime";
					break;
				case "DortanixCardCommsType":
					type = "System.Int32";
					break;
				default:
                    return "";
            }

            return type;
        }

        //Log Changes
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            // Only updates produce entries. The tracked columns are the IdDortanixCard link, the
            // date and the type; the row's own key is not compared. If either side is null, no
            // entry is written.
            if (RowState == esDataRowState.Modified)
            {
                object original = null;
                string current = null;
                string type = string.Empty;
                string extraInfo = string.Empty;
                var overrideColumnName = "";
                var lookupRefFormula = "";
                var lookupForeignKeyFormula = "";

				original = GetOriginalColumnValue("IdDortanixCard");
				current = this.str.IdDortanixCard;
				type = "System.Int64";
				extraInfo = string.Empty;

				// Comparison is on text, so an original of 12 against a current "15" logs an entry
				// with old value "12" and new value "15".
				if (original != null && current != null && Convert.ToString(original) != current)
				{
					var columnOriginalText = Convert.ToString(original);
					var hiddenDataChange = false;

					AddChangeLog(columnOriginalText, current, "IdDortanixCard", overrideColumnName, type, extraInfo, "", lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
				}
			original = GetOriginalColumnValue("DortanixCardCommnsDate");
			current = this.str.DortanixCardCommnsDate;
			type = "System.DateTime";
			extraInfo = string.Empty;

			if (original != null && current != null && Convert.ToString(original) != current)
			{
				var columnOriginalText = Convert.ToString(original);
				// Once the text forms differ, both sides are stored as tick counts, so one second
				// later shows as 10,000,000 more ticks.
				if (original is DateTime)
				{
					columnOriginalText = ((DateTime)original).Ticks.ToString();
					current = base.DortanixCardCommnsDate.Ticks.ToString();
				}

				var hiddenDataChange = false;
				AddChangeLog(columnOriginalText, current, "DortanixCardCommnsDate", overrideColumnName, type, extraInfo, "", lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
			}
			original = GetOriginalColumnValue("DortanixCardCommsType");
			current = this.str.DortanixCardCommsType;
			type = "System.Int32";
			extraInfo = string.Empty;

			if (original != null && current != null && Convert.ToString(original) != current)
			{
				var columnOriginalText = Convert.ToString(original);
				var hiddenDataChange = false;

				AddChangeLog(columnOriginalText, current, "DortanixCardCommsType", overrideColumnName, type, extraInfo, "", lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
			}
			}
        }

        //add Change Log
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName,
            string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            // Each entry is keyed by this row's IdDortanixCardCommunication and the table name,
            // with FieldName naming the column.
            changeLogsList.Add(new DataChangeLogger { Id = this.IdDortanixCardCommunication , DataSetname = "DortanixCardCommunication", FieldName = columnName, OldValue = orginalValue, NewValue = currentValue, 
                DataType = dataType, DisplayFieldName = overrideColumnName, EnumName = enumName, LookupRefFormula = lookupRefFormula, LookupForeignKeyFormula = lookupForeignKeyFormula, DataTypeExtraInfo = extraInfo, HiddenDataChange = hiddenDataChange });
        }

		//Log Database Performance
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			// Returns early when the performance logger is disabled. Any exception is caught and
			// discarded, so a logging failure does not escape from Save.
			try
			{
				if (!DataLog.LogDatabasePerformanceLoggerEnabled)
					return;

				queryStr = queryStr.IfNullOrEmpty(string.Empty);
				DataLog.ProcessLog(new DatabasePerformanceLogger("DortanixCardCommunication", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{

			}
		}
			/// <summary>
			/// Delete a 'DortanixCardCommunication' object by marking it as 'Deleted' and saving it
			/// </summary>
			public static void Delete(System.Int64 idDortanixCardCommunication)
			{
			// AcceptChanges makes the key-only stub look like an existing row, so MarkAsDeleted
			// leads the overridden Save to issue a delete. No copies are built for a deleted row.
			DortanixCardCommunication entity = new DortanixCardCommunication();
			// set the primary keys
			entity.IdDortanixCardCommunication = idDortanixCardCommunication;

			// mark the entity as deleted
			entity.AcceptChanges();
			entity.MarkAsDeleted();

			// flush the entity
			entity.Save();

		}
		
		/// <summary>
		/// Delete a 'DortanixCardCommunication' object by marking it as 'Deleted' and saving it
		/// </summary>
		/// 
		/// <param name="sqlAccessType">An enum - either esSqlAccessType.DynamicSQL or esSqlAccessType.StoredProcedure</param>
			public static void Delete(System.Int64 idDortanixCardCommunication, esSqlAccessType sqlAccessType)
			{
			// This calls the base Save overload that takes an access type, not the parameterless
			// Save overridden in this class.
			DortanixCardCommunication entity = new DortanixCardCommunication();
			// set the primary keys
			entity.IdDortanixCardCommunication = idDortanixCardCommunication;

			// mark the entity as deleted
			entity.AcceptChanges();
			entity.MarkAsDeleted();

			// flush the entity
            entity.Save(sqlAccessType);

			}
	}
}
