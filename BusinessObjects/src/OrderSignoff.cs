/*
 * Extends the OrderSignoff entity with a Save that can copy each row into other database groups,
 * plus field-level change logging and save timing. Save picks a connection for the entity's forced
 * group and asks SessionData which other group numbers share this table. It builds one copy per
 * group, and each copy has lookForOtherTablesToSave set to false so that its own Save goes
 * straight to base.Save. The primary row is saved first, with LogChanges collecting differences
 * beforehand and DataLog receiving them afterward. Only then are the copies saved, so a new row's
 * generated key can be handed to them. The static Delete helpers remove a row by key alone.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Collections.Generic;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("OrderSignoff")]
	public class OrderSignoff : esOrderSignoff
	{
		#region Code Behind
		/// <summary>
		/// When true, Save builds copies of this row for the other groups returned by SessionData
		/// and writes change and timing logs. When false, Save only calls base.Save. Save sets it
		/// to false on every copy it builds, which stops a copy from fanning out again.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		#endregion
		
		public OrderSignoff()
		{
		}

		/// <summary>
		/// RootHidden makes the debugger list the base class's entity views in place of a Debug
		/// node. The class's DebuggerDisplay also reads this property.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}

		/// <summary>
		/// Returns a new OrderSignoff, so code that creates instances through esEntity gets this
		/// type with its Save override.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new OrderSignoff();
		}

		/// <summary>
		/// Creates a new T and copies every current column whose lower-cased name does not start
		/// with "id". For example, "IdOrder" becomes "idorder" and is skipped, while
		/// "OrderSignoffDateIdTimeZone" is copied. The key and the reference ids are therefore left
		/// unset, and Save assigns them by hand afterward.
		/// </summary>
		public override T Clone<T>()
		{
			T obj = new T();

			foreach (string item in base.GetCurrentListOfColumns())
			{
				if (!item.ToLower().StartsWith("id"))
				{
					object itemVal = this.GetColumn(item);
					obj.SetColumn(item, itemVal);
				}
			}

			return obj;
		}

		/// <summary>
		/// Does the same column copy as Clone&lt;T&gt;, but onto an existing entity. It overwrites
		/// that entity's non-id columns and leaves its id columns as they were.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (string item in base.GetCurrentListOfColumns())
			{
				if (!item.ToLower().StartsWith("id"))
				{
					object itemVal = this.GetColumn(item);
					entity.SetColumn(item, itemVal);
				}
			}
		}

		public override void Save()
		{
			// Chooses the connection from this entity's forced database group, so base.Save below
			// runs against that group.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "OrderSignoff", "Save");

			// Captured here because the copies saved at the end need to know whether the primary
			// row was an insert.
			bool newRecord = this.RowState == esDataRowState.Added;
			List<OrderSignoff> signoffList = new List<OrderSignoff>();

			if (this.lookForOtherTablesToSave)
			{
				foreach(var groupNum in SessionData.IfCommonSavetoOtherGroupNumbers("OrderSignoff", this.forceDatabaseGroup))
				{
					// For an update, each other group either already holds a row with the same
					// IdOrderSignoff, which is loaded and then overwritten, or, for a non-zero
					// group, receives a fresh insert carrying that same key.
					if (this.RowState == esDataRowState.Modified)
					{
						OrderSignoff objOther = new OrderSignoff();
						objOther.ForceDataBaseGroup(groupNum);

						//load the row from DB that matches by the primary key: (IdOrderSignoff)
						if (!objOther.LoadByPrimaryKey(this.IdOrderSignoff) && (groupNum != 0))
						{
							// The row is absent in this group, so a new one is built from this
							// row. Clone skips id columns, so the key and each reference id are
							// copied by hand. Auto-increment is turned off so the insert keeps the
							// given IdOrderSignoff, and the row is marked Added.
							objOther = this.Clone<OrderSignoff>();
							objOther.IdOrderSignoff = this.IdOrderSignoff;
							objOther.IdOrder = this.IdOrder;
							objOther.IdUser = this.IdUser;
							objOther.IdDevice = this.IdDevice;
							objOther.IdOrderImage = this.IdOrderImage;
							objOther.Meta.Columns.FindByColumnName("IdOrderSignoff").IsAutoIncrement = false;
							objOther.ForceDataBaseGroup(groupNum);
							objOther.RowState = esDataRowState.Added;
						}

						// Stops the copy's own Save from building further copies; that Save then
						// goes directly to base.Save.
						objOther.lookForOtherTablesToSave = false;
						// Copies the current non-id values, so a row loaded from the other group
						// receives this row's edits.
						this.Clone(objOther);
						signoffList.Add(objOther);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// For an insert, the copy gets every column except IdOrderSignoff. That
						// key does not exist until base.Save below generates it.
						OrderSignoff objOther = this.Clone<OrderSignoff>();
						objOther.IdOrder = this.IdOrder;
						objOther.IdUser = this.IdUser;
						objOther.IdDevice = this.IdDevice;
						objOther.IdOrderImage = this.IdOrderImage;
						objOther.ForceDataBaseGroup(groupNum);
						objOther.lookForOtherTablesToSave = false;
						signoffList.Add(objOther);
					}
				}
			}
			else
			{
				// Copies, and any entity with fan-out turned off, are saved here without a change
				// log or a timing entry.
				base.Save();
				return;
			}

			// The timing covers change collection, SetSearchText, the database save and the
			// change-log hand-off, and is logged as a one-row Save.
			DateTime startQuery = DateTime.UtcNow;
			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			// Runs before base.Save so that it reads the row state and original values as they
			// stood before this save. It adds entries only for Modified rows.
			this.LogChanges(changeLogsList);
			this.SetSearchText();
			base.Save();

			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}

            DateTime endQuery = DateTime.UtcNow;
            LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);

			// Copies are saved only after the primary row. If the primary save throws, no copy is
			// written, and for a new row the key is known by this point.
			foreach (var orderImage in signoffList)
			{
                if (newRecord)
                {
                    // The generated key is copied into each copy and auto-increment is turned off,
                    // so every group stores the row under the same IdOrderSignoff. For example, if
                    // the primary insert yields 5021, each copy is inserted with 5021.
                    orderImage.IdOrderSignoff = this.IdOrderSignoff;
                    orderImage.Meta.Columns.FindByColumnName("IdOrderSignoff").IsAutoIncrement = false;
                }

				orderImage.Save();
			}
		}

		#region Set Search Text

		/// <summary>
		/// Called by Save and by the collection's Save before base.Save. It returns at once for any
		/// row that is neither Added nor Modified.
		/// </summary>
		internal void SetSearchText()
		{
			if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified) return;
		}

		#endregion

		#region LOG CHANGE
		/// <summary>
		/// Maps a column name to the CLR type name used in change logs. The switch is
		/// case-sensitive, so an unlisted or differently cased name returns an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case "IdOrderSignoff":
					return "System.Int64";
				case "IdOrder":
					return "System.Int64";
				case "IdOrderImage":
					return "System.Int64";
				case "OrderSignoffMergedImageIdFileLocation":
					return "System.Int64";
				case "OrderSignoffDate":
					return "System.DateTime";
				case "OrderSignoffDriver":
					return "System.String";
				case "IdUser":
					return "System.Int64";
				case "OrderSignoffReceivedBy":
					return "System.String";
				case "OrderSignoffRejectedNotes":
					return "System.String";
				case "OrderSignoffDriverNotes":
					return "System.String";
				case "OrderSignoffType":
					return "System.String";
				case "OrderSignoffStatus":
					return "System.String";
				case "OrderSignoffReplicateStatus":
					return "System.Int32";
				case "OrderSignoffQtySignedFor":
					return "System.Decimal";
				case "OrderSignoffSignatureCoords":
					return "System.String";
				case "IdDevice":
					return "System.Int64";
				case "OrderSignoffLat":
					return "System.String";
				case "OrderSignoffLong":
					return "System.String";
				case "OrderSignoffLatLongReadTime":
					return "System.DateTime";
				case "OrderSignoffDateIdTimeZone":
					return "System.Int64";
				case "OrderSignoffInternalImport":
					return "System.Boolean";
				case "OrderSignoffArrivalTime":
					return "System.DateTime";
				case "OrderSignoffIdImportRule":
					return "System.Int64";
				case "OrderSignoffAgentIdClient":
					return "System.Int64";
				default:
					return "";
			}
		}

	/// <summary>
	/// Compares columns only for Modified rows. For each column it compares the string form of the
	/// original value with the current string from str, and adds an entry only when both are
	/// non-null and differ. A change to or from null therefore adds no entry. Entries go into the
	/// caller's list, which Save passes to DataLog after the database save.
	/// </summary>
	internal void LogChanges(List<LoggingBase> changeLogsList) 
	{
		if (this.RowState == esDataRowState.Modified) 
		{
			object orgValue = null;
			string currValue = null;
			string type = string.Empty;
			string extraInfo = string.Empty;

			orgValue = this.GetOriginalColumnValue("IdOrder");
			currValue = this.str.IdOrder;
			type = "System.Int64";
			extraInfo = String.Empty;

            // Equal strings mean no change. For example, an original value of 12 and a current
            // value of "12" both give "12", so no entry is added.
            if (orgValue != null && currValue != null && Convert.ToString(orgValue) != currValue)
            {
                this.AddChangeLog(Convert.ToString(orgValue), currValue, "IdOrder", "", type, extraInfo, "", "", "", "", changeLogsList, false);
            }

			orgValue = this.GetOriginalColumnValue("IdOrderImage");
			currValue = this.str.IdOrderImage;
			type = "System.Int64";
			extraInfo = String.Empty;

            if (orgValue != null && currValue != null && Convert.ToString(orgValue) != currValue)
            {
                this.AddChangeLog(Convert.ToString(orgValue), currValue, "IdOrderImage", "", type, extraInfo, "", "", "", "", changeLogsList, false);
            }

			orgValue = this.GetOriginalColumnValue("OrderSignoffMergedImageIdFileLocation");
			currValue = this.str.OrderSignoffMergedImageIdFileLocation;
			type = "System.Int64";
			extraInfo = String.Empty;

            if (orgValue != null && currValue != null && Convert.ToString(orgValue) != currValue)
            {
                this.AddChangeLog(Convert.ToString(orgValue), currValue, "OrderSignoffMergedImageIdFileLocation", "", type, extraInfo, "", "", "", "", changeLogsList, false);
            }

			orgValue = this.GetOriginalColumnValue("OrderSignoffDate");
			currValue = this.str.OrderSignoffDate;
			type = "System.DateTime";
			extraInfo = String.Empty;

            if (orgValue != null && currValue != null && Convert.ToString(orgValue) != currValue)
            {
                // Date columns are still compared by their string forms. When the original value
                // is a DateTime, however, both the old and new values are logged as tick counts,
                // where one second is 10,000,000 ticks.
                var x_OrderSignoffDate_value = Convert.ToString(orgValue);
                if (orgValue is DateTime)
                {
                    var x_OrderSignoffDate_valueDate = ((DateTime)orgValue);
                    x_OrderSignoffDate_value = x_OrderSignoffDate_valueDate.Ticks.ToString();

                    var y_OrderSignoffDate_valueDate = (DateTime)this.OrderSignoffDate;
                    currValue = y_OrderSignoffDate_valueDate.Ticks.ToString();
                }
                this.AddChangeLog(x_OrderSignoffDate_value, currValue, "OrderSignoffDate", "", type, extraInfo, "", "", "", "", changeLogsList, false);
            }

			orgValue = this.GetOriginalColumnValue("OrderSignoffDriver");
			currValue = this.str.OrderSignoffDriver;
			type = "System.String";
			extraInfo = String.Empty;

            if (orgValue != null && currValue != null && Convert.ToString(orgValue) != currValue)
            {
                this.AddChangeLog(Convert.ToString(orgValue), currValue, "OrderSignoffDriver", "", type, extraInfo, "", "", "", "", changeLogsList, false);
            }

			orgValue = this.GetOriginalColumnValue("IdUser");
			currValue = this.str.IdUser;
			type = "System.Int64";
			extraInfo = String.Empty;

            if (orgValue != null && currValue != null && Convert.ToString(orgValue) != currValue)
            {
                this.AddChangeLog(Convert.ToString(orgValue), currValue, "IdUser", "", type, extraInfo, "", "", "", "", changeLogsList, false);
            }

			orgValue = this.GetOriginalColumnValue("OrderSignoffReceivedBy");
			currValue = this.str.OrderSignoffReceivedBy;
			type = "System.String";
			extraInfo = String.Empty;

            if (orgValue != null && currValue != null && Convert.ToString(orgValue) != currValue)
            {
                this.AddChangeLog(Convert.ToString(orgValue), currValue, "OrderSignoffReceivedBy", "", type, extraInfo, "", "", "", "", changeLogsList, false);
            }

			orgValue = this.GetOriginalColumnValue("OrderSignoffRejectedNotes");
			currValue = this.str.OrderSignoffRejectedNotes;
			type = "System.String";
			extraInfo = String.Empty;

            if (orgValue != null && currValue != null && Convert.ToString(orgValue) != currValue)
            {
                this.AddChangeLog(Convert.ToString(orgValue), currValue, "OrderSignoffRejectedNotes", "", type, extraInfo, "", "", "", "", changeLogsList, false);
            }

			orgValue = this.GetOriginalColumnValue("OrderSignoffDriverNotes");
			currValue = this.str.OrderSignoffDriverNotes;
			type = "System.String";
			extraInfo = String.Empty;

            if (orgValue != null && currValue != null && Convert.ToString(orgValue) != currValue)
            {
                this.AddChangeLog(Convert.ToString(orgValue), currValue, "OrderSignoffDriverNotes", "", type, extraInfo, "", "", "", "", changeLogsList, false);
            }

			orgValue = this.GetOriginalColumnValue("OrderSignoffType");
			currValue = this.str.OrderSignoffType;
			type = "System.String";
			extraInfo = String.Empty;

            if (orgValue != null && currValue != null && Convert.ToString(orgValue) != currValue)
            {
                this.AddChangeLog(Convert.ToString(orgValue), currValue, "OrderSignoffType", "", type, extraInfo, "", "", "", "", changeLogsList, false);
            }

			orgValue = this.GetOriginalColumnValue("OrderSignoffStatus");
			currValue = this.str.OrderSignoffStatus;
			type = "System.String";
			extraInfo = String.Empty;

            if (orgValue != null && currValue != null && Convert.ToString(orgValue) != currValue)
            {
                this.AddChangeLog(Convert.ToString(orgValue), currValue, "OrderSignoffStatus", "", type, extraInfo, "", "", "", "", changeLogsList, false);
            }

			orgValue = this.GetOriginalColumnValue("OrderSignoffReplicateStatus");
			currValue = this.str.OrderSignoffReplicateStatus;
			type = "System.Int32";
			extraInfo = String.Empty;

            if (orgValue != null && currValue != null && Convert.ToString(orgValue) != currValue)
            {
                this.AddChangeLog(Convert.ToString(orgValue), currValue, "OrderSignoffReplicateStatus", "", type, extraInfo, "", "", "", "", changeLogsList, false);
            }

			orgValue = this.GetOriginalColumnValue("OrderSignoffQtySignedFor");
			currValue = this.str.OrderSignoffQtySignedFor;
			type = "System.Decimal";
			extraInfo = String.Empty;

            if (orgValue != null && currValue != null && Convert.ToString(orgValue) != currValue)
            {
                this.AddChangeLog(Convert.ToString(orgValue), currValue, "OrderSignoffQtySignedFor", "", type, extraInfo, "", "", "", "", changeLogsList, false);
            }

			orgValue = this.GetOriginalColumnValue("OrderSignoffSignatureCoords");
			currValue = this.str.OrderSignoffSignatureCoords;
			type = "System.String";
			extraInfo = String.Empty;

            if (orgValue != null && currValue != null && Convert.ToString(orgValue) != currValue)
            {
                this.AddChangeLog(Convert.ToString(orgValue), currValue, "OrderSignoffSignatureCoords", "", type, extraInfo, "", "", "", "", changeLogsList, false);
            }

			orgValue = this.GetOriginalColumnValue("IdDevice");
			currValue = this.str.IdDevice;
			type = "System.Int64";
			extraInfo = String.Empty;

            if (orgValue != null && currValue != null && Convert.ToString(orgValue) != currValue)
            {
                this.AddChangeLog(Convert.ToString(orgValue), currValue, "IdDevice", "", type, extraInfo, "", "", "", "", changeLogsList, false);
            }

			orgValue = this.GetOriginalColumnValue("OrderSignoffLat");
			currValue = this.str.OrderSignoffLat;
			type = "System.String";
			extraInfo = String.Empty;

            if (orgValue != null && currValue != null && Convert.ToString(orgValue) != currValue)
            {
                this.AddChangeLog(Convert.ToString(orgValue), currValue, "OrderSignoffLat", "", type, extraInfo, "", "", "", "", changeLogsList, false);
            }

			orgValue = this.GetOriginalColumnValue("OrderSignoffLong");
			currValue = this.str.OrderSignoffLong;
			type = "System.String";
			extraInfo = String.Empty;

            if (orgValue != null && currValue != null && Convert.ToString(orgValue) != currValue)
            {
                this.AddChangeLog(Convert.ToString(orgValue), currValue, "OrderSignoffLong", "", type, extraInfo, "", "", "", "", changeLogsList, false);
            }

			orgValue = this.GetOriginalColumnValue("OrderSignoffLatLongReadTime");
			currValue = this.str.OrderSignoffLatLongReadTime;
			type = "System.DateTime";
			extraInfo = String.Empty;

            if (orgValue != null && currValue != null && Convert.ToString(orgValue) != currValue)
            {
                var x_OrderSignoffLatLongReadTime_value = Convert.ToString(orgValue);
                if (orgValue is DateTime)
                {
                    var x_OrderSignoffLatLongReadTime_valueDate = ((DateTime)orgValue);
                    x_OrderSignoffLatLongReadTime_value = x_OrderSignoffLatLongReadTime_valueDate.Ticks.ToString();

                    var y_OrderSignoffLatLongReadTime_valueDate = (DateTime?)this.OrderSignoffLatLongReadTime;
                    // A null current value is logged as "0" ticks.
                    currValue = (y_OrderSignoffLatLongReadTime_valueDate != null) ? y_OrderSignoffLatLongReadTime_valueDate.Value.Ticks.ToString() : "0";
                }
                this.AddChangeLog(x_OrderSignoffLatLongReadTime_value, currValue, "OrderSignoffLatLongReadTime", "", type, extraInfo, "", "", "", "", changeLogsList, false);
            }

			orgValue = this.GetOriginalColumnValue("OrderSignoffDateIdTimeZone");
			currValue = this.str.OrderSignoffDateIdTimeZone;
			type = "System.Int64";
			extraInfo = String.Empty;

            if (orgValue != null && currValue != null && Convert.ToString(orgValue) != currValue)
            {
                this.AddChangeLog(Convert.ToString(orgValue), currValue, "OrderSignoffDateIdTimeZone", "", type, extraInfo, "", "", "", "", changeLogsList, false);
            }

			orgValue = this.GetOriginalColumnValue("OrderSignoffInternalImport");
			currValue = this.str.OrderSignoffInternalImport;
			type = "System.Boolean";
			extraInfo = String.Empty;

            if (orgValue != null && currValue != null && Convert.ToString(orgValue) != currValue)
            {
                this.AddChangeLog(Convert.ToString(orgValue), currValue, "OrderSignoffInternalImport", "", type, extraInfo, "", "", "", "", changeLogsList, false);
            }

			orgValue = this.GetOriginalColumnValue("OrderSignoffArrivalTime");
			currValue = this.str.OrderSignoffArrivalTime;
			type = "System.DateTime";
			extraInfo = String.Empty;

            if (orgValue != null && currValue != null && Convert.ToString(orgValue) != currValue)
            {
                var x_OrderSignoffArrivalTime_value = Convert.ToString(orgValue);
                if (orgValue is DateTime)
                {
                    x_OrderSignoffArrivalTime_value = ((DateTime)orgValue).Ticks.ToString();

                    var y_OrderSignoffArrivalTime_valueDate = (DateTime?)this.OrderSignoffArrivalTime;
                    currValue = (y_OrderSignoffArrivalTime_valueDate != null) ? y_OrderSignoffArrivalTime_valueDate.Value.Ticks.ToString() : "0";
                }
                this.AddChangeLog(x_OrderSignoffArrivalTime_value, currValue, "OrderSignoffArrivalTime", "", type, extraInfo, "", "", "", "", changeLogsList, false);
            }

			orgValue = this.GetOriginalColumnValue("OrderSignoffIdImportRule");
			currValue = this.str.OrderSignoffIdImportRule;
			type = "System.Int64";
			extraInfo = String.Empty;

            if (orgValue != null && currValue != null && Convert.ToString(orgValue) != currValue)
            {
                this.AddChangeLog(Convert.ToString(orgValue), currValue, "OrderSignoffIdImportRule", "", type, extraInfo, "", "", "", "", changeLogsList, false);
            }

			orgValue = this.GetOriginalColumnValue("OrderSignoffAgentIdClient");
			currValue = this.str.OrderSignoffAgentIdClient;
			type = "System.Int64";
			extraInfo = String.Empty;

            if (orgValue != null && currValue != null && Convert.ToString(orgValue) != currValue)
            {
                this.AddChangeLog(Convert.ToString(orgValue), currValue, "OrderSignoffAgentIdClient", "", type, extraInfo, "", "", "", "", changeLogsList, false);
            }

			}
	}

	/// <summary>
	/// Wraps one field change in a DataChangeLogger keyed by this row's IdOrderSignoff under the
	/// data set name "OrderSignoff", and appends it to the caller's list. Nothing is written until
	/// that list is passed to DataLog.ProcessLog.
	/// </summary>
	private void AddChangeLog(string orginalValue, string currentValue, string columnName, 
							  string overrideColumnName, string dataType, string dataTypeExtraInfo, 
							  string enumName, string lookupRefFormula, string lookupForeignKeyFormula,
							  string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange) 
	{
		changeLogsList.Add(new DataChangeLogger
		{
			Id = this.IdOrderSignoff,
			DataSetname = "OrderSignoff",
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

	#region Database Performance Regions
    /// <summary>
    /// Shared by the entity and the collection: rowCount is 1 for a single entity and the item
    /// count for a collection. Any exception is caught and discarded, so a logging failure never
    /// reaches the caller's save.
    /// </summary>
    internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
    {
        try
        {
            if(DataLog.LogDatabasePerformanceLoggerEnabled == false) return;

            queryStr = queryStr.IfNullOrEmpty(string.Empty);
            DataLog.ProcessLog(new DatabasePerformanceLogger("OrderSignoff", startQuery, endQuery, queryStr, rowCount, queryType));
        }
        catch {}
    }

    #endregion

    #region Static Utilities
		/// <summary>
		/// Deletes by key without loading the row. AcceptChanges makes the key-only entity an
		/// unchanged row, so MarkAsDeleted can mark it Deleted. The overridden Save then builds no
		/// copies, since it copies only Modified or Added rows, and LogChanges adds nothing, so
		/// only the current group's row is deleted.
		/// </summary>
		public static void Delete(long idOrderSignoff) 
		{
            var tmpOriginalValue = new OrderSignoff() { IdOrderSignoff = idOrderSignoff };

            tmpOriginalValue.AcceptChanges();
            tmpOriginalValue.MarkAsDeleted();
            tmpOriginalValue.Save();
        }

        /// <summary>
        /// Performs the same key-only delete, but through the Save overload that takes an access
        /// type.
        /// </summary>
        public static void Delete(long idOrderSignoff, esSqlAccessType sqlAccessType)
        {
            var tmpOriginalValue = new OrderSignoff() { IdOrderSignoff = idOrderSignoff };

            tmpOriginalValue.AcceptChanges();
            tmpOriginalValue.MarkAsDeleted();
            tmpOriginalValue.Save(sqlAccessType);
        }
    #endregion
	}
}
