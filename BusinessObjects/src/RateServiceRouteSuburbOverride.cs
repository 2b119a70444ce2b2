using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using BusinessObjects;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Entity for one suburb override row. Save also copies the row into every other database group
	/// the session shares this table with, so all groups keep the same key.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("RateServiceRouteSuburbOverride")]
	public class RateServiceRouteSuburbOverride : esRateServiceRouteSuburbOverride
	{
		#region Nested objects
		/// <summary>
		/// True on rows the caller saves directly. Copies made for other groups set it false, so
		/// their own Save writes the row and returns without fanning out again or logging.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		#endregion

		#region Constructors & Destructors

		public RateServiceRouteSuburbOverride()
		{
		}

		#endregion

		#region Debugging

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}
		#endregion

		#region CreateInstance & Clone Methods
		public override esEntity CreateInstance()
		{
			return new RateServiceRouteSuburbOverride();
		}

		/// <summary>
		/// Copies every column except the key IdRateServiceRouteSuburbOverride, so the key is
		/// left unset on the copy while IdSuburbs, IdZone, IdRate, IdRateSchedule and
		/// IdRateServiceRoute are copied.
		/// </summary>
		override public T Clone<T>()
		{
			var clonedEntity = Activator.CreateInstance<T>();
			var collection = this.GetCurrentListOfColumns();

			foreach (string s in collection)
			{
				if (string.Equals(s, "IdRateServiceRouteSuburbOverride", StringComparison.OrdinalIgnoreCase) == false)
				{
					var o = this.GetColumn(s);
					clonedEntity.SetColumn(s, o);
				}
			}

			return clonedEntity;
		}

		/// <summary>
		/// Overwrites the same columns on an existing entity. Its key keeps whatever value it
		/// already had.
		/// </summary>
		public void Clone(esEntity entity)
		{
			var collection = this.GetCurrentListOfColumns();

			foreach (string s in collection)
			{
				if (string.Equals(s, "IdRateServiceRouteSuburbOverride", StringComparison.OrdinalIgnoreCase) == false)
				{
					var o = this.GetColumn(s);
					entity.SetColumn(s, o);
				}

			}

		}
		#endregion

		#region Save and Audit Override

		public override void Save()
		{
			// The connection name is chosen per group before any other work, so this row is
			// written to the database of forceDatabaseGroup.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "RateServiceRouteSuburbOverride", "Save");

			// Captured before base.Save, because after the save the row state no longer reads
			// Added and the new key must still be pushed to the copies.
			bool isNew = this.RowState == esDataRowState.Added;

			var oList = new List<RateServiceRouteSuburbOverride>();


			// If a session has more than one up group number in a comma separated list, we need to save this object to other databases
			{
				if (this.lookForOtherTablesToSave == true)
				{
					// Each returned group number is another database that needs the same row. An
					// empty list means only this database is written.
					var dbGroupsToSave = SessionData.IfCommonSavetoOtherGroupNumbers("RateServiceRouteSuburbOverride", this.forceDatabaseGroup);

					foreach (var groupToSave in dbGroupsToSave)
					{
						// update the row in all other databases, inserting it where it is missing
						if (this.RowState == esDataRowState.Modified)
						{
							var o = new RateServiceRouteSuburbOverride();
							o.ForceDataBaseGroup(groupToSave);

							// check its not already there
							if (o.LoadByPrimaryKey(this.IdRateServiceRouteSuburbOverride) == false)
							{
								// Group 0 is never given an insert here. When the row is missing
								// there, that group is skipped.
								if (groupToSave != 0)
								{
									o = this.Clone<RateServiceRouteSuburbOverride>();
									o.IdRateServiceRouteSuburbOverride = (this.IdRateServiceRouteSuburbOverride);
									// Auto increment is switched off so the insert writes this key
									// instead of letting the other database pick a new one.
									o.Meta.Columns.FindByColumnName("IdRateServiceRouteSuburbOverride").IsAutoIncrement = false;
									o.ForceDataBaseGroup(groupToSave);
									o.RowState = esDataRowState.Added;
								}
								else
								{
									continue;
								}

							}

							o.lookForOtherTablesToSave = false;
							// Runs after the key and state are set, so every column but the key is
							// copied and the key set above stays in place.
							this.Clone(o);

							oList.Add(o);
						}
						else if (this.RowState == esDataRowState.Added)
						{
							// if the row is new, send a copy into every other database
							var o = this.Clone<RateServiceRouteSuburbOverride>();
							o.ForceDataBaseGroup(groupToSave);

							o.lookForOtherTablesToSave = false;
							oList.Add(o);
						}

					}
				}
				else
				{
					// no need to audit. will be called from another instance
					base.Save();
					return;
				}
			}



			// Timing covers change logging, the save and writing the change log, but not the saves
			// to other groups.
			DateTime beforeLog = System.DateTime.UtcNow;


			// We need to save any changes to the entity object. Get a list of columns that have changed. 
			var changeLogsList = new List<LoggingBase>();
			// Must run before base.Save, because after the save the original values match the
			// current ones and no changes would be found.
			LogChanges(changeLogsList);

			// Try to get search text from the object before its saved
			SetSearchText();

			// Then save the changes after
			base.Save();


			// Log any changes
			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}

			DateTime afterLog = System.DateTime.UtcNow;
			// Assumes Query is an esDynamicQuerySerializable. Any other query type would throw at
			// the cast.
			LogDatabasePerformance(beforeLog, afterLog, QueryTypes.Save, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);


			// Loop through the other databases and save data
			// Save to other databases
			foreach (var o in oList)
			{
				// For new rows the key set by the database during base.Save is copied onto each
				// clone, so every group holds the same id.
				if (isNew == true)
				{
					o.IdRateServiceRouteSuburbOverride = (this.IdRateServiceRouteSuburbOverride);
					o.Meta.Columns.FindByColumnName("IdRateServiceRouteSuburbOverride").IsAutoIncrement = false;
				}

				// Each copy has lookForOtherTablesToSave false, so this save writes one row and
				// stops without logging or fanning out.
				o.Save();
			}


		}

		internal void SetSearchText()
		{
			// Changes nothing for any row state as it stands.
			if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
				return;
		}

		/// <summary>
		/// Returns the CLR type name for a known column, or an empty string for any other name,
		/// including names that differ only in case.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case "IdRateServiceRouteSuburbOverride": return "System.Int64";
				case "RateServiceRouteSuburbOverrideCreatedDate": return "System.DateTime";
				case "RateServiceRouteSuburbOverrideCreatedIdUser": return "System.Int64";
				case "RateServiceRouteSuburbOverrideStatus": return "System.Int32";
				case "IdSuburbs": return "System.Int64";
				case "RateServiceRouteSuburbOverrideType": return "System.Int32";
				case "IdZone": return "System.Int64";
				case "IdRate": return "System.Int64";
				case "IdRateSchedule": return "System.Int64";
				case "IdRateServiceRoute": return "System.Int64";
				default: return "";
			}
		}

		/// <summary>
		/// Logging changes
		/// </summary>
		/// <param name="changeLogsList"></param>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			// Only modified rows are compared. New and deleted rows add no entries.
			if (this.RowState == esDataRowState.Modified)
			{
				object originalValue = null;
				string currentValue = null;
				string dataType = string.Empty;
				string dataTypeExtraInfo = string.Empty; // This currently is only used with searchable drop downs. It contains extra information on where table the search values come from

				originalValue = this.GetOriginalColumnValue("RateServiceRouteSuburbOverrideCreatedDate");
				currentValue = this.str.RateServiceRouteSuburbOverrideCreatedDate;
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;
				// A change is logged only when both values are non-null and their text differs, so
				// setting a value from null or to null is not recorded.
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					// Log the original and new value
					var originalValueString = Convert.ToString(originalValue);
					// Dates are logged as tick counts, so both sides share a format that does not
					// depend on culture. The new value comes from the typed property, not the text
					// form.
					if (originalValue is DateTime)
					{
						var dt = (DateTime)originalValue;
						originalValueString = dt.Ticks.ToString();
						currentValue = RateServiceRouteSuburbOverrideCreatedDate.Ticks.ToString();
					}


					bool hiddenDataChange = false;
					var enumName = "";
					var lookupRefFormula = "";
					var lookupForeignKeyFormula = "";
					string columnName = "RateServiceRouteSuburbOverrideCreatedDate";
					string overrideColumnName = "";
					AddChangeLog(originalValueString, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
				}
				originalValue = this.GetOriginalColumnValue("RateServiceRouteSuburbOverrideCreatedIdUser");
				currentValue = this.str.RateServiceRouteSuburbOverrideCreatedIdUser;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					// Log the original and new value
					var originalValueString = Convert.ToString(originalValue);


					bool hiddenDataChange = false;
					var enumName = "";
					var lookupRefFormula = "";
					var lookupForeignKeyFormula = "";
					string columnName = "RateServiceRouteSuburbOverrideCreatedIdUser";
					string overrideColumnName = "";
					AddChangeLog(originalValueString, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
				}
				originalValue = this.GetOriginalColumnValue("RateServiceRouteSuburbOverrideStatus");
				currentValue = this.str.RateServiceRouteSuburbOverrideStatus;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					// Log the original and new value
					var originalValueString = Convert.ToString(originalValue);


					bool hiddenDataChange = false;
					var enumName = "";
					var lookupRefFormula = "";
					var lookupForeignKeyFormula = "";
					string columnName = "RateServiceRouteSuburbOverrideStatus";
					string overrideColumnName = "";
					AddChangeLog(originalValueString, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
				}
				originalValue = this.GetOriginalColumnValue("IdSuburbs");
				currentValue = this.str.IdSuburbs;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					// Log the original and new value
					var originalValueString = Convert.ToString(originalValue);


					bool hiddenDataChange = false;
					var enumName = "";
					var lookupRefFormula = "";
					var lookupForeignKeyFormula = "";
					string columnName = "IdSuburbs";
					string overrideColumnName = "";
					AddChangeLog(originalValueString, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
				}
				originalValue = this.GetOriginalColumnValue("RateServiceRouteSuburbOverrideType");
				currentValue = this.str.RateServiceRouteSuburbOverrideType;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					// Log the original and new value
					var originalValueString = Convert.ToString(originalValue);


					bool hiddenDataChange = false;
					var enumName = "";
					var lookupRefFormula = "";
					var lookupForeignKeyFormula = "";
					string columnName = "RateServiceRouteSuburbOverrideType";
					string overrideColumnName = "";
					AddChangeLog(originalValueString, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
				}
				originalValue = this.GetOriginalColumnValue("IdZone");
				currentValue = this.str.IdZone;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					// Log the original and new value
					var originalValueString = Convert.ToString(originalValue);


					bool hiddenDataChange = false;
					var enumName = "";
					var lookupRefFormula = "";
					var lookupForeignKeyFormula = "";
					string columnName = "IdZone";
					string overrideColumnName = "";
					AddChangeLog(originalValueString, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
				}
				originalValue = this.GetOriginalColumnValue("IdRate");
				currentValue = this.str.IdRate;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					// Log the original and new value
					var originalValueString = Convert.ToString(originalValue);


					bool hiddenDataChange = false;
					var enumName = "";
					var lookupRefFormula = "";
					var lookupForeignKeyFormula = "";
					string columnName = "IdRate";
					string overrideColumnName = "";
					AddChangeLog(originalValueString, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
				}
				originalValue = this.GetOriginalColumnValue("IdRateSchedule");
				currentValue = this.str.IdRateSchedule;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					// Log the original and new value
					var originalValueString = Convert.ToString(originalValue);


					bool hiddenDataChange = false;
					var enumName = "";
					var lookupRefFormula = "";
					var lookupForeignKeyFormula = "";
					string columnName = "IdRateSchedule";
					string overrideColumnName = "";
					AddChangeLog(originalValueString, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
				}
				originalValue = this.GetOriginalColumnValue("IdRateServiceRoute");
				currentValue = this.str.IdRateServiceRoute;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					// Log the original and new value
					var originalValueString = Convert.ToString(originalValue);


					bool hiddenDataChange = false;
					var enumName = "";
					var lookupRefFormula = "";
					var lookupForeignKeyFormula = "";
					string columnName = "IdRateServiceRoute";
					string overrideColumnName = "";
					AddChangeLog(originalValueString, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
				}

			}

		}

		/// <summary>
		/// Builds one change entry keyed by this row's id. extraInfo, not dataTypeExtraInfo, is
		/// written to DataTypeExtraInfo, and every caller here passes "".
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			var log = new DataChangeLogger();
			log.Id = this.IdRateServiceRouteSuburbOverride;
			log.DataSetname = "RateServiceRouteSuburbOverride";
			log.FieldName = columnName;
			log.OldValue = orginalValue;
			log.NewValue = currentValue;
			log.DataType = dataType;
			log.DisplayFieldName = overrideColumnName;
			log.EnumName = enumName;
			log.LookupRefFormula = lookupRefFormula;
			log.LookupForeignKeyFormula = lookupForeignKeyFormula;
			log.DataTypeExtraInfo = extraInfo;
			log.HiddenDataChange = hiddenDataChange;
			changeLogsList.Add(log);
		}

		/// <summary>
		/// Log database query execution speed
		/// </summary>
		/// <param name="startQuery"></param>
		/// <param name="endQuery"></param>
		/// <param name="queryType"></param>
		/// <param name="rowCount"></param>
		/// <param name="queryStr"></param>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				// When performance logging is off, nothing is built and the query text is not
				// read.
				if (DataLog.LogDatabasePerformanceLoggerEnabled == false)
					return;

				queryStr = queryStr.IfNullOrEmpty(string.Empty);

				// Any error here, including one from ProcessLog, is swallowed, so logging can
				// never fail a save or a load.
				var log = new DatabasePerformanceLogger("RateServiceRouteSuburbOverride", startQuery, endQuery, queryStr, rowCount, queryType);
				DataLog.ProcessLog(log);
			}
			catch
			{

			}
		}
		#endregion


		#region Override Delete methods


		#region Delete methods
		/// <summary>
		/// Delete a row
		/// </summary>
		/// <param name="idRateServiceRouteSuburbOverride"></param>
		public static void Delete(long idRateServiceRouteSuburbOverride)
		{

			RateServiceRouteSuburbOverride entry = new RateServiceRouteSuburbOverride();

			entry.IdRateServiceRouteSuburbOverride = idRateServiceRouteSuburbOverride;

			// AcceptChanges makes the row count as unchanged, so MarkAsDeleted turns it into a
			// delete by key, with no row loaded first.
			entry.AcceptChanges();
			entry.MarkAsDeleted();

			// Goes through the overridden Save. A deleted row is neither Modified nor Added, so no
			// copies are made for other groups and no changes are logged.
			entry.Save();
		}

		/// <summary>
		/// Delete a row
		/// </summary>
		/// <param name="idRateServiceRouteSuburbOverride"></param>
		public static void Delete(long idRateServiceRouteSuburbOverride, esSqlAccessType sqlAccessType)
		{
			RateServiceRouteSuburbOverride entry = new RateServiceRouteSuburbOverride();

			entry.IdRateServiceRouteSuburbOverride = idRateServiceRouteSuburbOverride;

			entry.AcceptChanges();
			entry.MarkAsDeleted();

			// This overload passes the access type straight to the base save, so the group fan-out
			// and logging in the override above are not run.
			entry.Save(sqlAccessType);        
		}
		#endregion


		#endregion
	}
}
