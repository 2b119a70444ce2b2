/*
 * Handles one invoice detail row: saving it, copying it into other database groups, logging
 * field-level changes and save timing, and loading its related Price row on demand. Save picks a
 * connection and builds a copy for each extra group from SessionData. It then logs and writes this
 * row, and finally saves the copies with the key this row ended up with. UpToPriceByIdPrice caches
 * the related Price and registers it, so ApplyPreSaveKeys can copy its IdPrice back into this row
 * before a save.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

using System.Xml.Serialization;
using System.Data.SqlClient;
using System.Linq;
using DataAccess;

#endregion

namespace BusinessObjects
{
	[Serializable]
	[XmlType("InvoiceDetail")]
	[DebuggerDisplay("Data = {Debug}")]
	public class InvoiceDetail : esInvoiceDetail
	{
		/// <summary>
		/// True on an ordinary instance. Save sets it to false on each copy, so the copy's own Save
		/// only calls the base save and does not copy or log again.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public InvoiceDetail()
		{
		}

		/// <summary>
		/// RootHidden makes the debugger list the base view's entries directly under this object.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override EntitySpaces.Core.esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}

		/// <summary>
		/// Lets code working through the esEntity base type create an InvoiceDetail.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new InvoiceDetail();
		}

		/// <summary>
		/// Skips only the primary key IdInvoiceDetail, in any case, so clones keep IdInvoice and
		/// IdPrice but carry no key of their own.
		/// </summary>
		public override T Clone<T>()
		{
			var inst = new T();
			var columns = new List<string>(base.GetCurrentListOfColumns());

			foreach (var col in columns)
			{
				if (!col.Equals("IdInvoiceDetail", StringComparison.OrdinalIgnoreCase))
				{
					var val = GetColumn(col);
					inst.SetColumn(col, val);
				}
			}

			return inst;
		}

		/// <summary>
		/// Overwrites an existing entity's columns with this row's values, except IdInvoiceDetail.
		/// Save uses it to refresh a row loaded from another group.
		/// </summary>
		public void Clone(esEntity entity)
		{
			var columns = new List<string>(base.GetCurrentListOfColumns());

			foreach (var col in columns)
			{
				if (!col.Equals("IdInvoiceDetail", StringComparison.OrdinalIgnoreCase))
				{
					var val = GetColumn(col);
					entity.SetColumn(col, val);
				}
			}
		}

		#region Save - Do Not Delete

		public override void Save()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1,
				this.forceDatabaseGroup, "InvoiceDetail", "Save");

			// Read before any save runs, so the final branch still knows whether this row was
			// inserted.
			var isNew = this.RowState == esDataRowState.Added;

			List<InvoiceDetail> duplicates = new List<InvoiceDetail>();

			if (lookForOtherTablesToSave)
			{
				// An empty group list means no copies are made. Rows that are neither Modified nor
				// Added, such as deleted ones, produce no copies either.
				foreach (int dataBaseNo in SessionData.IfCommonSavetoOtherGroupNumbers("InvoiceDetail", this.forceDatabaseGroup))
				{
					// For an edited row, the copy starts from the row with the same key in that
					// group, and is then overwritten by Clone(esEntity).
					if (this.RowState == esDataRowState.Modified)
					{
						InvoiceDetail objToCopy = new InvoiceDetail();
						objToCopy.ForceDataBaseGroup(dataBaseNo);
						if (!objToCopy.LoadByPrimaryKey(this.IdInvoiceDetail))
						{
							// A row missing from another group is inserted there with the same
							// key; group 0 gets no copy at all.
							if (dataBaseNo != 0)
							{
								objToCopy = Clone<InvoiceDetail>();
								objToCopy.IdInvoiceDetail = this.IdInvoiceDetail;
								// With auto-increment off on the clone, the insert uses the
								// IdInvoiceDetail set just above.
								objToCopy.Meta.Columns.FindByColumnName("IdInvoiceDetail").IsAutoIncrement = false;
								objToCopy.ForceDataBaseGroup(dataBaseNo);
								objToCopy.RowState = esDataRowState.Added;
							}
							else
							{
								continue;
							}
						}
						objToCopy.lookForOtherTablesToSave = false;
						Clone(objToCopy);
						duplicates.Add(objToCopy);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// Clone<T> keeps IdInvoice and IdPrice, so the copy lacks only its key,
						// which it receives after this row is inserted.
						InvoiceDetail objToAdd = Clone<InvoiceDetail>();
						objToAdd.ForceDataBaseGroup(dataBaseNo);
						objToAdd.lookForOtherTablesToSave = false;
						duplicates.Add(objToAdd);
					}
				}
			}
			else
			{
				// This is the path for copies: only the base save runs, with no change entries and
				// no timing record.
				base.Save();
				return;
			}

			// The timed span covers change logging, the save and the processing of change entries.
			DateTime logDatabasePerformanceStartDateTimeUtc = DateTime.UtcNow;

			var changeLogsList = new List<LoggingBase>();

			// Must run before base.Save, while RowState is still Modified.
			LogChanges(changeLogsList);
			SetSearchText();

			base.Save();

			// Entries are sent only after base.Save returns, so a save that throws records none.
			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}

			DateTime logDatabasePerformanceEndDaTetimeUtc = DateTime.UtcNow;

			// The row count is 1 because only this entity was written; copies follow without
			// timing records.
			LogDatabasePerformance(logDatabasePerformanceStartDateTimeUtc, logDatabasePerformanceEndDaTetimeUtc, QueryTypes.Save, 1, Query.es.LastQuery);
			// A new row gets its key only from base.Save. Each copy takes that key now, with
			// auto-increment off, so the row has the same IdInvoiceDetail in every group.
			if (isNew)
			{
				foreach (InvoiceDetail ent in duplicates)
				{
					ent.IdInvoiceDetail = this.IdInvoiceDetail;
					ent.Meta.Columns.FindByColumnName("IdInvoiceDetail").IsAutoIncrement = false;
					ent.Save();
				}
			}
			else
			{
				// Copies of a modified row already hold their key and are saved as they are.
				foreach (InvoiceDetail ent in duplicates)
				{
					ent.Save();
				}
			}
		}

		#endregion

		#region Searching Functions

		internal void SetSearchText()
		{
			if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
				return;

			var searchable = string.Empty;
		}

		#endregion

		#region ChangeLogs

		/// <summary>
		/// Maps a column name to the .NET type name stored on change entries. The match is
		/// case-sensitive, and any unlisted name gives an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case "IdInvoiceDetail":
					{
						return "System.Int64";
					}

				case "IdInvoice":
					{
						return "System.Int64";
					}

				case "InvoiceDetailStatus":
					{
						return "System.Int32";
					}

				case "IdPrice":
					{
						return "System.Int64";
					}

				case "InvoiceDetailCreatedDateTime":
					{
						return "System.DateTime";
					}

				case "InvoiceDetailCreatedIdUser":
					{
						return "System.Int64";
					}

				default:
					{
						return string.Empty;
					}
			}
		}

		/// <summary>
		/// Adds one entry per changed column of a Modified row by comparing the original value's
		/// string form with the formatted value from str. IdInvoiceDetail is not checked. A column
		/// where either side is null is skipped, so a change to or from null is not recorded. For
		/// example, an original IdPrice of 10 and a current value of "12" give an entry with old
		/// "10" and new "12".
		/// </summary>
		internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
		{
			if (this.RowState != esDataRowState.Modified)
				return;

			object orginalVal = null;

			string currentFormattedVal = null;

			var dataType = string.Empty;

			var extraInfo = string.Empty;

			orginalVal = this.GetOriginalColumnValue(InvoiceDetailMetadata.ColumnNames.IdInvoice);

			currentFormattedVal = this.str.IdInvoice;

			dataType = this.GetColumnType(InvoiceDetailMetadata.ColumnNames.IdInvoice);

			extraInfo = string.Empty;

			if (orginalVal != null && currentFormattedVal != null &&
				Convert.ToString(orginalVal) != currentFormattedVal)
			{
				AddChangeLog(Convert.ToString(orginalVal), currentFormattedVal, InvoiceDetailMetadata.ColumnNames.IdInvoice, string.Empty, dataType, extraInfo, "", "", "", "", changeLogsList, false);
			}

			orginalVal = this.GetOriginalColumnValue(InvoiceDetailMetadata.ColumnNames.InvoiceDetailStatus);

			currentFormattedVal = this.str.InvoiceDetailStatus;

			dataType = this.GetColumnType(InvoiceDetailMetadata.ColumnNames.InvoiceDetailStatus);

			extraInfo = string.Empty;

			if (orginalVal != null && currentFormattedVal != null &&
				Convert.ToString(orginalVal) != currentFormattedVal)
			{
				AddChangeLog(Convert.ToString(orginalVal), currentFormattedVal, InvoiceDetailMetadata.ColumnNames.InvoiceDetailStatus, string.Empty, dataType, extraInfo, "", "", "", "", changeLogsList, false);
			}

			orginalVal = this.GetOriginalColumnValue(InvoiceDetailMetadata.ColumnNames.IdPrice);

			currentFormattedVal = this.str.IdPrice;

			dataType = this.GetColumnType(InvoiceDetailMetadata.ColumnNames.IdPrice);

			extraInfo = string.Empty;

			if (orginalVal != null && currentFormattedVal != null &&
				Convert.ToString(orginalVal) != currentFormattedVal)
			{
				AddChangeLog(Convert.ToString(orginalVal), currentFormattedVal, InvoiceDetailMetadata.ColumnNames.IdPrice, string.Empty, dataType, extraInfo, "", "", "", "", changeLogsList, false);
			}

			orginalVal = this.GetOriginalColumnValue(InvoiceDetailMetadata.ColumnNames.InvoiceDetailCreatedDateTime);

			currentFormattedVal = this.str.InvoiceDetailCreatedDateTime;

			dataType = this.GetColumnType(InvoiceDetailMetadata.ColumnNames.InvoiceDetailCreatedDateTime);

			extraInfo = string.Empty;

			if (orginalVal != null && currentFormattedVal != null &&
				Convert.ToString(orginalVal) != currentFormattedVal)
			{
				// Once the dates differ, both sides are recorded as tick counts. A current value
				// without a date is written as "0".
				var oldRecordedVal = Convert.ToString(orginalVal);
				if (orginalVal is DateTime)
				{
					var ot = (DateTime)orginalVal;
					oldRecordedVal = ot.Ticks.ToString();
					currentFormattedVal = this.InvoiceDetailCreatedDateTime.HasValue ? this.InvoiceDetailCreatedDateTime.Value.Ticks.ToString() : "0";
				}

				AddChangeLog(oldRecordedVal, currentFormattedVal, InvoiceDetailMetadata.ColumnNames.InvoiceDetailCreatedDateTime, string.Empty, dataType, extraInfo, "", "", "", "", changeLogsList, false);
			}

			orginalVal = this.GetOriginalColumnValue(InvoiceDetailMetadata.ColumnNames.InvoiceDetailCreatedIdUser);

			currentFormattedVal = this.str.InvoiceDetailCreatedIdUser;

			dataType = this.GetColumnType(InvoiceDetailMetadata.ColumnNames.InvoiceDetailCreatedIdUser);

			extraInfo = string.Empty;

			if (orginalVal != null && currentFormattedVal != null &&
				Convert.ToString(orginalVal) != currentFormattedVal)
			{
				AddChangeLog(Convert.ToString(orginalVal), currentFormattedVal, InvoiceDetailMetadata.ColumnNames.InvoiceDetailCreatedIdUser, string.Empty, dataType, extraInfo, "", "", "", "", changeLogsList, false);
			}

		}

		/// <summary>
		/// Appends a DataChangeLogger tagged with the table name and this row's IdInvoiceDetail.
		/// Callers pass empty strings for the display name, enum and lookup fields.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			changeLogsList.Add(new DataChangeLogger
			{
				DataSetname = "InvoiceDetail",
				Id = this.IdInvoiceDetail,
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
		/// Writes a timing record only when DataLog's performance logging is enabled. Exceptions
		/// are swallowed, so logging cannot break the calling save. Both this class and
		/// InvoiceDetailCollection call it.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				if (!DataLog.LogDatabasePerformanceLoggerEnabled) return;
				queryStr = queryStr.IfNullOrEmpty(String.Empty);
				DataLog.ProcessLog(new DatabasePerformanceLogger("InvoiceDetail", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch { }
		}

		#endregion

		#region Store Procedures - Do Not Delete

		/// <summary>
		/// Deletes by key without loading the row. AcceptChanges makes the entity look like an
		/// existing unchanged row, so MarkAsDeleted turns Save into a delete. In the Deleted state,
		/// Save builds no copies for other groups.
		/// </summary>
		public static void Delete(Int64 idInvoiceDetail)
		{
			InvoiceDetail entity = new InvoiceDetail();
			entity.IdInvoiceDetail = idInvoiceDetail;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// Same as the overload above, but saves with the given esSqlAccessType.
		/// </summary>
		public static void Delete(Int64 idInvoiceDetail, esSqlAccessType sqlAccessType)
		{
			InvoiceDetail entity = new InvoiceDetail();
			entity.IdInvoiceDetail = idInvoiceDetail;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}

		#endregion

		#region Foreign Keys

		/// <summary>
		/// 	Used internally for retrieving 'UpToPriceByIdPrice' - 'Price_InvoiceDetail_FK1'.
		/// </summary>
		[XmlIgnore]
		public Price UpToPriceByIdPrice
		{
			// Returns null whenever lazy loading is disabled. On first access with an IdPrice, it
			// creates a Price, points the Price and its query at the connection named for
			// InvoiceDetail loads, registers it for pre-save, and loads the row matching IdPrice.
			// Later calls return the cached object. When IdPrice is null nothing is cached, so a
			// later access tries again.
			get
			{
				if (es.IsLazyLoadDisabled)
					return null;

				if (this._UpToPriceByIdPrice == null)
				{
					if (this.IdPrice != null)
					{
						this._UpToPriceByIdPrice = new Price();
						this._UpToPriceByIdPrice.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1,
							this.forceDatabaseGroup, "InvoiceDetail", "CollLoad");
						base.SetPreSave("UpToPriceByIdPrice", this._UpToPriceByIdPrice);
						this._UpToPriceByIdPrice.Query.Where(this._UpToPriceByIdPrice.Query.IdPrice == this.IdPrice);
						this._UpToPriceByIdPrice.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName
							(SessionData.SQL1, this.forceDatabaseGroup, "InvoiceDetail", "CollLoad");
						this._UpToPriceByIdPrice.Query.Load();
					}
				}

				return this._UpToPriceByIdPrice;
			}

			// Replaces the pre-save registration. Null clears both IdPrice and the cache; any
			// other Price copies its key into IdPrice and becomes the registered object.
			set
			{
				base.RemovePreSave("UpToPriceByIdPrice");

				if (value == null)
				{
					this.IdPrice = null;
					this._UpToPriceByIdPrice = null;
				}
				else
				{
					this.IdPrice = value.IdPrice;
					this._UpToPriceByIdPrice = value;
					base.SetPreSave("UpToPriceByIdPrice", this._UpToPriceByIdPrice);
				}
			}
		}
		#endregion

		/// <summary>
		/// Before this row is saved, takes IdPrice from the attached Price unless the row is being
		/// deleted, so a key the Price received on its own save reaches this row.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			if (!this.es.IsDeleted && this._UpToPriceByIdPrice != null)
			{
				this.IdPrice = this._UpToPriceByIdPrice.IdPrice;
			}
		}
	}
}
