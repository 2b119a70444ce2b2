/*
 * Extends the generated position entity with column copying, change logging and saving to several
 * database groups. Save ties these together: when replication is on, it stages copies of the row
 * for each group that SessionData returns, records column changes into a list, saves the row,
 * writes the log and times the write. Only then does it save the copies, so an inserted row's new
 * key can be given to them. Copies carry lookForOtherTablesToSave = false, which makes their own
 * Save go straight to the base save. The Delete helpers mark a key-only row as deleted and send it
 * through Save.
 */
namespace BusinessObjects
{
	using System; 

			
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Xml.Serialization;

	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("PositionLatLong")]
	public class PositionLatLong : esPositionLatLong
	{
		/// <summary>
		/// Defaults to true, and Save stages copies for other groups only while it is set. Each
		/// copy built in Save gets false, so that copy's Save calls base.Save directly and neither
		/// stages further copies nor logs changes.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public PositionLatLong() { }
		

        /// <summary>
        /// RootHidden makes the debugger show the base's entry array in place of a Debug node; the
        /// getter only forwards to the base.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override EntitySpaces.Core.esEntityDebuggerView[] Debug
        {
            get { return base.Debug; }
        }

		/// <summary>
		/// Returns a fresh PositionLatLong, so callers that create entities through this method get
		/// the subclass.
		/// </summary>
		public override EntitySpaces.Core.esEntity CreateInstance()
		{
			return new PositionLatLong();
		}
		
		/// <summary>
		/// Builds a new T and copies every current column whose lower-cased name does not start
		/// with "id". That filter skips the key IdPositionLatLong and also IdUser, IdDevice,
		/// IdVehicle and IdGpsDevice. A copy therefore keeps only the position, time and flag
		/// columns, and a caller that needs the key sets it afterwards, as Save does.
		/// </summary>
		public override T Clone<T>()
		{
			T entity = new T();
			List<string> columnNames = this.GetCurrentListOfColumns();

			foreach (string column in columnNames)
            {
				//we don't want to copy the id columns
				if (!column.ToLower().StartsWith("id"))
				{
					object value = this.GetColumn(column);
					entity.SetColumn(column, value);
				}
            }

			return entity;
		}

		/// <summary>
		/// Uses the same column filter as Clone&lt;T&gt; but writes into an existing entity. Its
		/// non-id columns are overwritten with this row's values, and its own id columns keep what
		/// they held.
		/// </summary>
		public void Clone(EntitySpaces.Core.esEntity entity)
		{
			List<string> columnNames = this.GetCurrentListOfColumns();

			foreach (string column in columnNames)
			{
				//we don't want to copy the id columns
				if (!column.ToLower().StartsWith("id"))
				{
					object value = this.GetColumn(column);
					entity.SetColumn(column, value);
				}
			}
		}

        /// <summary>
        /// The order matters. Copies are staged before base.Save because the row state that picks
        /// the branch changes once the row is saved. They are saved after it so that an inserted
        /// row's generated key exists. An exception from base.Save stops the method before any copy
        /// is saved.
        /// </summary>
        public override void Save()
        {
            // Picks the connection from the SQL2 slot and the forced group; each copy sets its own
            // connection the same way when its Save runs.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, this.forceDatabaseGroup, "PositionLatLong", "Save");

			// Captured now because after base.Save the row is no longer Added; it decides below
			// whether copies receive the new key.
			bool isAdded = (RowState == EntitySpaces.Interfaces.esDataRowState.Added);
			List<PositionLatLong> tables = new List<PositionLatLong>();

			// When false, this instance is itself a copy, so it is saved as is, with no change
			// log, search text or timing.
			if( lookForOtherTablesToSave )
			{
				// save to other tables
				List<int> saveToOtherGroupNumbers = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("PositionLatLong", this.forceDatabaseGroup);
				 
				foreach (int groupNumber in saveToOtherGroupNumbers)
                {
                    // Only Modified and Added rows produce copies; a Deleted or Unchanged row is
                    // saved with an empty copy list.
                    if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
                    {
                        PositionLatLong positionLatLong = new PositionLatLong();
                        positionLatLong.ForceDataBaseGroup(groupNumber);

						// Looks up the same key in the target group, so that an existing row there
						// is updated rather than inserted again.
						if (!positionLatLong.LoadByPrimaryKey(this.IdPositionLatLong))
						{
							// When the key is missing in a non-zero group, an insert is staged
							// instead: a clone given this key, with the key column's
							// auto-increment turned off so the explicit value is written, and its
							// state forced to Added. In group 0 a miss leaves the new, unloaded
							// entity in place.
							if (groupNumber != 0)
                            {
                                positionLatLong = this.Clone<PositionLatLong>();
								positionLatLong.IdPositionLatLong = this.IdPositionLatLong;
								positionLatLong.Meta.Columns.FindByColumnName("IdPositionLatLong").IsAutoIncrement = false;
                                positionLatLong.ForceDataBaseGroup(groupNumber);
								positionLatLong.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
							} 
						}

						positionLatLong.lookForOtherTablesToSave = false;
						// Overwrites the target's non-id columns with this row's current values,
						// whether the target was loaded or cloned.
						Clone(positionLatLong);

                        tables.Add(positionLatLong);
                    }
                    else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
                    {
                        // An insert copy starts with no key and receives the key that the main
                        // insert generates, after base.Save.
                        PositionLatLong positionLatLong = this.Clone<PositionLatLong>();

						positionLatLong.ForceDataBaseGroup(groupNumber);
						positionLatLong.lookForOtherTablesToSave = false;

                        tables.Add(positionLatLong);
                    }
                }
            }
			else
            {
				base.Save();
				return;
            }

			// The change log is gathered before base.Save because it compares current values with
			// original ones, which the save's accepted changes would make equal. The entries are
			// written only once the save has returned.
			DateTime startQueryTime = DateTime.UtcNow;
			List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();

			//add logs to log list
			this.LogChanges(changeLogsList);

			this.SetSearchText();

			//save the data
			base.Save();

			// save logs
			if (changeLogsList.Count > 0)
            {
                DataAccess.DataLog.ProcessLog(changeLogsList);
            }

			DateTime endQueryTime = DateTime.UtcNow;

			// Times only the main row, with a row count of 1; copies run with replication off and
			// record no timing of their own.
			LogDatabasePerformance(startQueryTime, endQueryTime, DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);

			// save the other tables
			foreach (var table in tables)
            {
				if(isAdded)
                {
                    // Example: the main insert generates IdPositionLatLong 42, and each staged
                    // copy is given 42 with auto-increment off, so every group stores the row
                    // under the same key. Modified copies already hold the key from loading or
                    // cloning.
                    table.IdPositionLatLong = this.IdPositionLatLong;
                    table.Meta.Columns.FindByColumnName("IdPositionLatLong").IsAutoIncrement = false;
                }
                table.Save();
            }
        }

		/// <summary>
		/// Returns early for rows that are neither Added nor Modified; both the entity and
		/// collection save paths call it just before base.Save.
		/// </summary>
		internal void SetSearchText()
        {
			if(this.RowState != EntitySpaces.Interfaces.esDataRowState.Added && this.RowState != EntitySpaces.Interfaces.esDataRowState.Modified)
			{
				return;
			}
		}

		/// <summary>
		/// Maps a column name to its CLR type name using an exact, case-sensitive match. For
		/// example, "PositionSpeed" gives "System.Decimal", while "positionspeed" or any unknown
		/// name gives an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
            switch (columnName)
            {
				case "IdPositionLatLong":
					return "System.Int64";

				case "IdUser":
					return "System.Int64";

				case "PositionLat":
					return "System.String";

				case "PositionLong":
					return "System.String";

				case "PositionDateTime":
					return "System.DateTime";

				case "IdDevice":
					return "System.Int64";

				case "PositionAccuracy":
					return "System.Decimal";

				case "PositionAltitude":
					return "System.Decimal";

				case "PositionBearing":
					return "System.Decimal";

				case "PositionSpeed":
					return "System.Decimal";

				case "PositionProvider":
					return "System.String";

				case "PositionHasSpeed":
					return "System.Boolean";

				case "PositionHasBearing":
					return "System.Boolean";

				case "PositionHasAltitude":
					return "System.Boolean";

				case "PositionHasAccuracy":
					return "System.Boolean";

				case "IdVehicle":
					return "System.Int64";

				case "IdGpsDevice":
					return "System.Int64";

				default:
					return "";
			}
		}

		/// <summary>
		/// Only Modified rows are examined, so inserts and deletes add nothing. Each non-key
		/// column's original value, turned into text by Convert.ToString, is compared with the
		/// current text from str. An entry is added only when both are non-null and differ, so a
		/// change to or from null is not recorded. Example: if IdUser was 5 and str now gives "7",
		/// "5" and "7" differ and one entry is added with old "5" and new "7".
		/// </summary>
		internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
		{
			// for modified
			if(this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
            {
				object originalValue = null; string currentValue = null;
				string dataType = string.Empty, dataTypeExtraInfo = string.Empty;

						
				originalValue = this.GetOriginalColumnValue(PositionLatLongMetadata.ColumnNames.IdUser);
				currentValue = this.str.IdUser;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
					this.AddChangeLog(Convert.ToString(originalValue), currentValue, PositionLatLongMetadata.ColumnNames.IdUser, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }
				
						
				originalValue = this.GetOriginalColumnValue(PositionLatLongMetadata.ColumnNames.PositionLat);
				currentValue = this.str.PositionLat;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
					this.AddChangeLog(Convert.ToString(originalValue), currentValue, PositionLatLongMetadata.ColumnNames.PositionLat, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }
				
						
				originalValue = this.GetOriginalColumnValue(PositionLatLongMetadata.ColumnNames.PositionLong);
				currentValue = this.str.PositionLong;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
					this.AddChangeLog(Convert.ToString(originalValue), currentValue, PositionLatLongMetadata.ColumnNames.PositionLong, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }
				
						
				originalValue = this.GetOriginalColumnValue(PositionLatLongMetadata.ColumnNames.PositionDateTime);
				currentValue = this.str.PositionDateTime;
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;
				// Dates are still compared as text. When the original is a DateTime, though, both
				// sides are logged as tick counts, so the entry holds exact values rather than
				// culture-formatted dates.
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
					string originalDateValue = Convert.ToString(originalValue);
					
					if (originalValue is DateTime)
					{
						DateTime dateTime = (DateTime)originalValue;
                        originalDateValue = dateTime.Ticks.ToString();
                        currentValue = this.PositionDateTime.Ticks.ToString();
					}
                    this.AddChangeLog(originalDateValue, currentValue, PositionLatLongMetadata.ColumnNames.PositionDateTime, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }
				
						
				originalValue = this.GetOriginalColumnValue(PositionLatLongMetadata.ColumnNames.IdDevice);
				currentValue = this.str.IdDevice;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
					this.AddChangeLog(Convert.ToString(originalValue), currentValue, PositionLatLongMetadata.ColumnNames.IdDevice, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }
				
						
				originalValue = this.GetOriginalColumnValue(PositionLatLongMetadata.ColumnNames.PositionAccuracy);
				currentValue = this.str.PositionAccuracy;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
					this.AddChangeLog(Convert.ToString(originalValue), currentValue, PositionLatLongMetadata.ColumnNames.PositionAccuracy, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }
				
						
				originalValue = this.GetOriginalColumnValue(PositionLatLongMetadata.ColumnNames.PositionAltitude);
				currentValue = this.str.PositionAltitude;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
					this.AddChangeLog(Convert.ToString(originalValue), currentValue, PositionLatLongMetadata.ColumnNames.PositionAltitude, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }
				
						
				originalValue = this.GetOriginalColumnValue(PositionLatLongMetadata.ColumnNames.PositionBearing);
				currentValue = this.str.PositionBearing;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
					this.AddChangeLog(Convert.ToString(originalValue), currentValue, PositionLatLongMetadata.ColumnNames.PositionBearing, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }
				
						
				originalValue = this.GetOriginalColumnValue(PositionLatLongMetadata.ColumnNames.PositionSpeed);
				currentValue = this.str.PositionSpeed;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
					this.AddChangeLog(Convert.ToString(originalValue), currentValue, PositionLatLongMetadata.ColumnNames.PositionSpeed, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }
				
						
				originalValue = this.GetOriginalColumnValue(PositionLatLongMetadata.ColumnNames.PositionProvider);
				currentValue = this.str.PositionProvider;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
					this.AddChangeLog(Convert.ToString(originalValue), currentValue, PositionLatLongMetadata.ColumnNames.PositionProvider, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }
				
						
				originalValue = this.GetOriginalColumnValue(PositionLatLongMetadata.ColumnNames.PositionHasSpeed);
				currentValue = this.str.PositionHasSpeed;
				dataType = "System.Boolean";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
					this.AddChangeLog(Convert.ToString(originalValue), currentValue, PositionLatLongMetadata.ColumnNames.PositionHasSpeed, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }
				
						
				originalValue = this.GetOriginalColumnValue(PositionLatLongMetadata.ColumnNames.PositionHasBearing);
				currentValue = this.str.PositionHasBearing;
				dataType = "System.Boolean";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
					this.AddChangeLog(Convert.ToString(originalValue), currentValue, PositionLatLongMetadata.ColumnNames.PositionHasBearing, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }
				
						
				originalValue = this.GetOriginalColumnValue(PositionLatLongMetadata.ColumnNames.PositionHasAltitude);
				currentValue = this.str.PositionHasAltitude;
				dataType = "System.Boolean";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
					this.AddChangeLog(Convert.ToString(originalValue), currentValue, PositionLatLongMetadata.ColumnNames.PositionHasAltitude, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }
				
						
				originalValue = this.GetOriginalColumnValue(PositionLatLongMetadata.ColumnNames.PositionHasAccuracy);
				currentValue = this.str.PositionHasAccuracy;
				dataType = "System.Boolean";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
					this.AddChangeLog(Convert.ToString(originalValue), currentValue, PositionLatLongMetadata.ColumnNames.PositionHasAccuracy, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }
				
						
				originalValue = this.GetOriginalColumnValue(PositionLatLongMetadata.ColumnNames.IdVehicle);
				currentValue = this.str.IdVehicle;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
					this.AddChangeLog(Convert.ToString(originalValue), currentValue, PositionLatLongMetadata.ColumnNames.IdVehicle, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }
				
						
				originalValue = this.GetOriginalColumnValue(PositionLatLongMetadata.ColumnNames.IdGpsDevice);
				currentValue = this.str.IdGpsDevice;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
					this.AddChangeLog(Convert.ToString(originalValue), currentValue, PositionLatLongMetadata.ColumnNames.IdGpsDevice, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }
				
			}
			
		}

        /// <summary>
        /// Appends one DataChangeLogger to the caller's list, keyed by this row's IdPositionLatLong
        /// under the dataset name "PositionLatLong"; overrideColumnName becomes the display field
        /// name. Nothing is written here, because Save passes the list to DataLog.ProcessLog after
        /// the row is saved.
        /// </summary>
        void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
        {
			changeLogsList.Add(new DataAccess.DataChangeLogger()
			{
				Id = this.IdPositionLatLong,
				DataSetname = "PositionLatLong",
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
			});
		}

		/// <summary>
		/// Static, so PositionLatLongCollection can time its batch saves through the same path. It
		/// records a DatabasePerformanceLogger entry for the table with the start and end times,
		/// query text, row count and query type.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
				// Checked first, so nothing is built or sent while performance logging is off.
				if (!DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled)
				{
					return;
				}

				// query string sometimes it is null so set it to string.Empty just in case to avoid exception
				queryStr = DataAccess.StringExtensions.IfNullOrEmpty(queryStr, string.Empty);

				DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("PositionLatLong", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            {
                // do nothing since we dont wont to interrupt the program because of the database performance logging
            }
        }

		/// <summary>
		/// Deletes by key without loading the row. The new entity holds only the key, AcceptChanges
		/// makes it look like an existing unchanged row, and MarkAsDeleted then turns it into a
		/// pending delete. In Save a Deleted row stages no copies and LogChanges records nothing,
		/// so the delete goes only through this entity's own connection.
		/// </summary>
		public static void Delete( Int64 idPositionLatLong )
        {
			PositionLatLong obj = new PositionLatLong();
			obj.IdPositionLatLong = idPositionLatLong;

			// set the data to "deleted" and .AcceptChanges() will called by Save() method
			obj.AcceptChanges();
			obj.MarkAsDeleted();

			// save the changes
			obj.Save();
        }

		/// <summary>
		/// Performs the same key-only delete, but saves through the Save overload that takes an
		/// access type instead of the parameterless one.
		/// </summary>
		public static void Delete(Int64 idPositionLatLong, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
        {
            PositionLatLong obj = new PositionLatLong();
            obj.IdPositionLatLong = idPositionLatLong;

            // set the data to "deleted" and .AcceptChanges() will called by Save() method
            obj.AcceptChanges();
            obj.MarkAsDeleted();

            // save the changes
            obj.Save(sqlAccessType);
        }
	}
}
