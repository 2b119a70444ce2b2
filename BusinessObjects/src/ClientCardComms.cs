/*
 * Saves ClientCardComms rows and copies each insert or update into the other database groups that
 * share the table. Save builds one copy per group, saves this row, then passes its key to the
 * copies of an insert and saves them with copying turned off. Clone here skips every column whose
 * name starts with "id", so Save sets IdClientCard on each copy itself. Change entries and timing
 * are recorded only for this row, not for the copies. The static Delete helpers remove a row by
 * key through Save.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;
using BusinessObjects;
using DataAccess;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[System.Xml.Serialization.XmlType("ClientCardComms")]
	[DebuggerDisplay("Data = {Debug}")]
	public class ClientCardComms : esClientCardComms
	{
		/// <summary>
		/// When true, Save copies this row into other groups. Copies get false, so their Save calls
		/// base.Save directly and nothing is copied twice.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public ClientCardComms()
		{
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override EntitySpaces.Core.esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}
		
		/// <summary>
		/// Used internally by the entity framework.
		/// </summary>
		override public EntitySpaces.Core.esEntity CreateInstance()
		{
			return new BusinessObjects.ClientCardComms();
		}
		
		/// <summary>
		/// Overriding CreateInstance. Therefor we need to override Clone method.
		/// <para>Clones this instance.</para>
		/// </summary>
		/// <returns>The cloned entity.</returns>
		public override T Clone<T>()
		{
			T entity = Activator.CreateInstance<T>();
			List<string> cols = GetCurrentListOfColumns();
			foreach (var col in cols)
			{
				// A case-insensitive prefix check. IdClientCardComms and IdClientCard are both
				// skipped, so callers must set IdClientCard themselves, as Save does.
				if (!col.ToLower().StartsWith("id"))//always exlude ids
				{
					object colValue = GetColumn(col);
					entity.SetColumn(col, colValue);
				}
			}
			return entity;
		}

		/// <summary>
		/// Clones this instance to esEntity type.
		/// </summary>
		public void Clone(esEntity entity)
		{
			List<string> cols = GetCurrentListOfColumns();
			foreach (var col in cols)
			{
				// Uses the same filter as Clone<T>, so the target keeps its own IdClientCardComms
				// and IdClientCard.
				if (!col.ToLower().StartsWith("id"))//always exlude ids
				{
					object colValue = GetColumn(col);
					entity.SetColumn(col, colValue);
				}
			}
		}

		public override void Save()
		{
			base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ClientCardComms", "Save");

            // Read before base.Save changes the row state. It decides later whether the copies
            // need the key produced by this insert.
            var isNewRecord = this.RowState == esDataRowState.Added;
			var otherObjs = new List<BusinessObjects.ClientCardComms>();
			if (lookForOtherTablesToSave)
			{
				// Only Modified and Added rows queue copies. A row in any other state, such as one
				// marked deleted, affects only its own group.
				foreach (var num in SessionData.IfCommonSavetoOtherGroupNumbers("ClientCardComms", forceDatabaseGroup))
				{
					if (this.RowState == esDataRowState.Modified)
					{
						// For an update, the matching row is loaded from the other group by this
						// row's key.
						var otherObj = new ClientCardComms();
						otherObj.ForceDataBaseGroup(num);
						// If the row is missing in a non-zero group, it is inserted there under
						// the same key, with auto-increment switched off so that the key is
						// written explicitly. A missing row gets no copy in group 0.
						if (!otherObj.LoadByPrimaryKey(this.IdClientCardComms))
						{
                            if (num == 0) continue;
                            otherObj = Clone<ClientCardComms>();
                            otherObj.IdClientCardComms = this.IdClientCardComms;
                            otherObj.Meta.Columns.FindByColumnName("IdClientCardComms").IsAutoIncrement = false;
                            otherObj.ForceDataBaseGroup(num);
							otherObj.RowState = esDataRowState.Added;                            
						}
						otherObj.lookForOtherTablesToSave = false;
                        Clone(otherObj);
                        // Clone leaves the target's IdClientCard alone, so it is set here to carry
                        // a change of card into the other group.
                        otherObj.IdClientCard = this.IdClientCard;
						otherObjs.Add(otherObj);
					}
					else if(this.RowState == esDataRowState.Added)
					{
                        var otherObj = Clone<ClientCardComms>();
                        // Clone<T> drops IdClientCard along with the key, so it is set here. The
                        // key itself is filled in after this row's insert.
                        otherObj.IdClientCard = this.IdClientCard;
                        otherObj.ForceDataBaseGroup(num);
						otherObj.lookForOtherTablesToSave = false;
						otherObjs.Add(otherObj);
					}
				}
			}
			else
			{
				// Copies skip logging and timing and save directly.
				base.Save();
				return;
			}

			DateTime startQuery = DateTime.UtcNow;
			var changesList = new List<LoggingBase>();
			// Changes are gathered before base.Save, while original values are still there to
			// compare against.
			LogChanges(changesList);
			SetSearchText();
			base.Save();
			if (changesList.Count > 0)
				DataLog.ProcessLog (changesList);
			DateTime queryCompleted = DateTime.UtcNow;
			BusinessObjects.ClientCardComms.LogDatabasePerformance(startQuery, queryCompleted, QueryTypes.Save, 1, this.Query.es.LastQuery);
		    foreach (var otherObj in otherObjs)
		    {
		        if (isNewRecord)
		        {
		            // After an insert, each copy takes the new key and has auto-increment switched
		            // off, so it is stored under the same key in its group.
		            otherObj.IdClientCardComms = this.IdClientCardComms;
                    otherObj.Meta.Columns.FindByColumnName("IdClientCardComms").IsAutoIncrement = false;
                }
                // Each copy runs this Save with copying off, so it goes straight to base.Save.
                otherObj.Save();
            }            
		}

		internal void SetSearchText()
		{
			if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
				return;
			var searchStr = string.Empty;
		}
		
		/// <summary>
		/// Gets the type name of a column.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			// Exact, case-sensitive match. An unknown name gives an empty string.
			switch (columnName)
			{
				case "IdClientCardComms": 
					return "System.Int64";
				case "IdClientCard": 
					return "System.Int64";
				case "ClientCardCommsDate": 
					return "System.DateTime";
				case "ClientCardCommsType": 
					return "System.Int32";
			}
			return "";
		}

		/// <summary>
		/// Only updates are logged. IdClientCard, the date and the type are each compared as text,
		/// original against current. Any column with a null on either side is skipped.
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			if (this.RowState == esDataRowState.Modified)
			{
			object dataBeforeUpdate = this.GetOriginalColumnValue("IdClientCard");
			var dataAfterUpdate = this.str.IdClientCard;
			var dataType = "System.Int64";
			var dataTypeExtraInfo = string.Empty;
			if (dataBeforeUpdate != null && dataAfterUpdate != null && Convert.ToString(dataBeforeUpdate) != dataAfterUpdate)
			{
				var originalValue = Convert.ToString(dataBeforeUpdate);
				var hiddenColumnChange = false;
				var overrideColumnName = "";
				var extraInfo = "";
				var enumName = "";
				var lookupGetForeignKeyColumn = "";
				var columnName = "IdClientCard";
				var lookupRefFormula = "";
				AddChangeLog(originalValue, dataAfterUpdate, columnName, lookupRefFormula, dataType, dataTypeExtraInfo, overrideColumnName, lookupGetForeignKeyColumn, extraInfo, enumName, changeLogsList, hiddenColumnChange);
			}
			dataBeforeUpdate = this.GetOriginalColumnValue("ClientCardCommsDate");
			dataAfterUpdate = this.str.ClientCardCommsDate;
			dataType = "System.DateTime";
			dataTypeExtraInfo = string.Empty;
			if (dataBeforeUpdate != null && dataAfterUpdate != null && Convert.ToString(dataBeforeUpdate) != dataAfterUpdate)
			{
				var originalValue = Convert.ToString(dataBeforeUpdate);
 				// When the dates differ, both old and new values are logged as tick counts, with
 				// the new one taken from the typed property rather than from str.
 				if (dataBeforeUpdate is DateTime)
 				{
					var dtDataBeforeUpdate = (DateTime) dataBeforeUpdate;
					originalValue = dtDataBeforeUpdate.Ticks.ToString();
					dataAfterUpdate = ClientCardCommsDate.Ticks.ToString();
				}
				var hiddenColumnChange = false;
				var overrideColumnName = "";
				var extraInfo = "";
				var enumName = "";
				var lookupGetForeignKeyColumn = "";
				var columnName = "ClientCardCommsDate";
				var lookupRefFormula = "";
				AddChangeLog(originalValue, dataAfterUpdate, columnName, lookupRefFormula, dataType, dataTypeExtraInfo, overrideColumnName, lookupGetForeignKeyColumn, extraInfo, enumName, changeLogsList, hiddenColumnChange);
			}
			dataBeforeUpdate = this.GetOriginalColumnValue("ClientCardCommsType");
			dataAfterUpdate = this.str.ClientCardCommsType;
			dataType = "System.Int32";
			dataTypeExtraInfo = string.Empty;
			if (dataBeforeUpdate != null && dataAfterUpdate != null && Convert.ToString(dataBeforeUpdate) != dataAfterUpdate)
			{
				var originalValue = Convert.ToString(dataBeforeUpdate);
				var hiddenColumnChange = false;
				var overrideColumnName = "";
				var extraInfo = "";
				var enumName = "";
				var lookupGetForeignKeyColumn = "";
				var columnName = "ClientCardCommsType";
				var lookupRefFormula = "";
				AddChangeLog(originalValue, dataAfterUpdate, columnName, lookupRefFormula, dataType, dataTypeExtraInfo, overrideColumnName, lookupGetForeignKeyColumn, extraInfo, enumName, changeLogsList, hiddenColumnChange);
			}
			}
		}

		/// <summary>
		/// Each entry records this row's key, the table name and the column. LogChanges passes
		/// empty strings for the display, enum, lookup and extra-info fields.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string lookupRefFormula, string dataType, string dataTypeExtraInfo, string overrideColumnName, string lookupGetForeignKeyColumn, string extraInfo, string enumName, List<LoggingBase> changeLogsList, bool hiddenColumnChange)
		{
			changeLogsList.Add(
				new DataChangeLogger
				{
					Id = this.IdClientCardComms,
					DataSetname = "ClientCardComms",
					FieldName = columnName,
					OldValue = orginalValue,
					NewValue = currentValue,
					DataType = dataType,
					DisplayFieldName = overrideColumnName,
					EnumName = enumName,
					LookupRefFormula = lookupRefFormula,
					LookupForeignKeyFormula = lookupGetForeignKeyColumn,
					DataTypeExtraInfo = extraInfo,
					HiddenDataChange = hiddenColumnChange
				});
		}

		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
		    try
		    {
		        // Nothing is logged when performance logging is off. Exceptions are caught and
		        // dropped, so logging never makes Save fail.
		        if(!DataLog.LogDatabasePerformanceLoggerEnabled)
		            return;

		        queryStr = queryStr.IfNullOrEmpty (string.Empty);
		        DataLog.ProcessLog(new DatabasePerformanceLogger("ClientCardComms", startQuery, endQuery, queryStr, rowCount, queryType));
		    }
		    catch
		    {
		    }
		}

		/// <summary>
		/// Deletes a record from ClientCardComms
		/// </summary>
		/// <param name="idClientCardComms">Specifies the IdClientCardComms of the record to delete.</param>
		public static void Delete(long idClientCardComms)
		{
			ClientCardComms entity = new ClientCardComms { IdClientCardComms = idClientCardComms };
			// AcceptChanges makes the key-only entity count as an existing row, so MarkAsDeleted
			// followed by Save deletes the stored row with that key.
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// Deletes a record from ClientCardComms
		/// </summary>
		/// <param name="idClientCardComms">Specifies the IdClientCardComms of the record to delete.</param>
		/// <param name="sqlAccessType">Specifies whether dynamic sql or stored procedures are used.</param>
		public static void Delete(long idClientCardComms, esSqlAccessType sqlAccessType)
		{
			ClientCardComms entity = new ClientCardComms { IdClientCardComms = idClientCardComms };
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			// Same as the overload above, but the save uses the given SQL access type.
			entity.Save(sqlAccessType);
		}
	}
}
