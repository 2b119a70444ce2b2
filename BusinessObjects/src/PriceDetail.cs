/*
 * Holds one price detail row and keeps its decimal and whole-number quantity columns in step. Save
 * writes the row to its own database group and, for Added or Modified rows, to every other group
 * that SessionData lists for PriceDetail. It does this through copies whose
 * lookForOtherTablesToSave is false, so the copies save without mirroring again. Before the row's
 * own write, Save gathers field-level change logs through LogChanges; afterwards it sends them and
 * a timing record to DataLog. The parent Price is lazy-loaded through UpToPriceByIdPrice, and
 * ApplyPreSaveKeys copies that parent's key into IdPrice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;

using BusinessObjects;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("PriceDetail")]
	public class PriceDetail : esPriceDetail
	{
		public PriceDetail()
		{
		}

		/// <summary>
		/// True on rows the caller saves. Save sets it false on the copies it makes for other
		/// groups, and such a copy skips mirroring and logging and only writes itself.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public override decimal? PriceDetailDescriptionQtyDecimal
		{
			get
			{
				// Reads fall back to the whole-number column when no decimal is stored: a row with
				// qty 3 and no decimal reads as 3m, and with neither column set the result is
				// null.
				var dec = base.PriceDetailDescriptionQtyDecimal;
				if (dec == null)
				{
					var qty = base.PriceDetailDescriptionQty;
					if (qty == null)
						return null;
					else
						return Convert.ToDecimal(qty);
				}
				else
					return dec;
			}
			set
			{
				// Writes set both columns: the decimal as given and the whole-number column as its
				// floor, so 2.7 stores 2 and -1.5 stores -2. A value outside the Int32 range makes
				// Convert.ToInt32 throw after the decimal column has already been set.
				base.PriceDetailDescriptionQtyDecimal = value;
				if (value == null)
				{
					base.PriceDetailDescriptionQty = null;
					return;
				}
				int overridenQty = Convert.ToInt32(Math.Floor(value.Value));
				base.PriceDetailDescriptionQty = overridenQty;
			}
		}



		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}

		public override esEntity CreateInstance()
		{
			// Lets the base classes create rows of this type, so those rows get the Save and
			// property overrides defined here.
			return new PriceDetail();
		}
		/// <summary>
		/// Copies every column except those whose names start with "id" in any case, other than
		/// IdPrice, so the copy gets its IdPrice but not its own key and stays a new row.
		/// </summary>
		public override T Clone<T>()
		{
			// The clone starts as a fresh entity, so with the key column skipped it has no
			// IdPriceDetail until the caller sets one.
			T clone = new T();
			foreach (string column in GetCurrentListOfColumns())
			{
				// For example IdPriceDetail is skipped and IdPrice is copied.
				// PriceDetailIdItemType is also copied, because only the leading letters of the
				// name are tested.
				if (!column.ToLower().StartsWith("id") || column.ToLower() == "idprice")
				{
					var curValue = GetColumn(column);
					clone.SetColumn(column, curValue);
				}
			}

			return clone;
		}

		/// <summary>
		/// Same copy rule as Clone&lt;T&gt;, but written onto an existing entity so its key is
		/// kept.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (string column in GetCurrentListOfColumns())
			{
				if (!column.ToLower().StartsWith("id") || column.ToLower() == "idprice")
				{
					var curValue = GetColumn(column);
					entity.SetColumn(column, curValue);
				}
			}
		}


		public override void Save()
		{
			// This row's own group comes from forceDatabaseGroup; the copies made below are
			// pointed at their own groups with ForceDataBaseGroup before they save.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "PriceDetail", "Save");

			//  Do data logging

			bool newEntry = RowState == EntitySpaces.Interfaces.esDataRowState.Added;

			// Copies are only collected here and saved at the end, after this row's own save has
			// succeeded and produced its key.
			List<PriceDetail> otherSaves = new List<PriceDetail>();

			if (lookForOtherTablesToSave)
			{
				// Each number returned is another database group that is to hold the same
				// PriceDetail row.
				var dataBases = SessionData.IfCommonSavetoOtherGroupNumbers("PriceDetail", forceDatabaseGroup);

				foreach (int seq in dataBases)
				{
					// Only Modified and Added rows are mirrored. A row in any other state, such as
					// one marked deleted, adds no copies and is written only to its own group.
					if (RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
					{
						var otherValue = new PriceDetail();
						otherValue.ForceDataBaseGroup(seq);
						// A row that already exists in the other group is updated in place from
						// what was loaded there.
						bool existsInOtherDatabase = otherValue.LoadByPrimaryKey(this.IdPriceDetail);
						// A modified row missing from another group is inserted there under the
						// same key. Group 0 is never given a new row that way and is skipped.
						if (existsInOtherDatabase == false)
						{
							if (seq == 0)
								continue;
                            // The clone takes this row's key, and the key column is marked as not
                            // auto-increment so the copy keeps that value rather than taking a
                            // generated one. Every group then holds the row under the same
                            // IdPriceDetail.
                            otherValue = this.Clone<PriceDetail>();
                            otherValue.IdPriceDetail = this.IdPriceDetail;
                            otherValue.Meta.Columns.FindByColumnName("IdPriceDetail").IsAutoIncrement = false;
							otherValue.ForceDataBaseGroup(seq);
							otherValue.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
						}

						// Stops the copy from mirroring itself to further groups when it saves.
						otherValue.lookForOtherTablesToSave = false;
						// Copies the current non-id values and IdPrice over the row loaded from the
						// other group, so its update carries this row's changes.
						this.Clone(otherValue);
						otherSaves.Add(otherValue);
					}
					else if (RowState == EntitySpaces.Interfaces.esDataRowState.Added)
					{
						// A new row has no key yet, so its copy is made without one and receives
						// the key after this row saves.
						var otherValue = this.Clone<PriceDetail>();
						otherValue.ForceDataBaseGroup(seq);
						otherValue.lookForOtherTablesToSave = false;
						otherSaves.Add(otherValue);
					}
				}



			}
			else  //  This is a clone
			{
				// A copy writes itself with no change logging or timing, so each change is logged
				// once, by the row the caller saved.
				base.Save();
				return;
			}


			DateTime startQuery = DateTime.UtcNow;


			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			// LogChanges reads original column values only while RowState is Modified, so it has
			// to run before base.Save.
			this.LogChanges(changeLogsList);
			this.SetSearchText();



			base.Save();

			// If base.Save throws, nothing is logged and no copy is saved.
			if (changeLogsList.Count > 0)
				DataLog.ProcessLog(changeLogsList);

			//  Log Database Performance
			DateTime endQuery = DateTime.UtcNow;

			// This is a single-row save, so the row count passed is 1.
			LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);

			foreach (PriceDetail clone in otherSaves)
			{
				if (newEntry)
				{
					// Only for a new row: the key generated by base.Save goes to each clone. If
					// the insert yields 512, every other group's copy is inserted as 512 too.
					clone.IdPriceDetail = this.IdPriceDetail;
					clone.Meta.Columns.FindByColumnName("IdPriceDetail").IsAutoIncrement = false;
				}
				// ApplyPreSaveKeys may have set IdPrice from a parent saved with this row.
				clone.IdPrice = this.IdPrice;

				// Each copy runs this same Save with lookForOtherTablesToSave false, so it takes
				// the plain branch above.
				clone.Save();
			}
		}


		internal void SetSearchText()
		{
			if ((RowState != EntitySpaces.Interfaces.esDataRowState.Added)
				&& (RowState != EntitySpaces.Interfaces.esDataRowState.Modified))
			{
				return;
			}
		}

		public string GetColumnType(string columnName)
		{
			// Maps a column name to its CLR type name. Matching is exact and case-sensitive, and
			// any other name returns an empty string.
			switch (columnName)
			{
				case "IdPriceDetail":
					return "System.Int64";
				case "IdPrice":
					return "System.Int64";
				case "PriceDetailStatus":
					return "System.Int32";
				case "PriceDetailValue":
					return "System.Decimal";
				case "PriceDetailType":
					return "System.Int32";
				case "PriceDetailTitle":
					return "System.String";
				case "PriceDetailOrginalValue":
					return "System.Decimal";
				case "PriceDetailDescriptionTitle":
					return "System.String";
				case "PriceDetailDescriptionWeight":
					return "System.Int32";
				case "PriceDetailDescriptionQty":
					return "System.Int32";
				case "PriceDetailDescriptionCubic":
					return "System.Decimal";
				case "PriceDetailIdItemType":
					return "System.Int64";
				case "PriceDetailDescriptionQtyDecimal":
					return "System.Decimal";
				case "PriceDetailStep1Title":
					return "System.String";
				case "PriceDetailStep2Title":
					return "System.String";
				default:
					return "";
			}

		}

		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			// Each block below handles one column the same way. While the row is Modified, it
			// compares that column's original value, as a string, with str's value for the same
			// column. It adds a DataChangeLogger entry only when both are non-null and the strings
			// differ. So a title changed from "A" to "B" is logged, but a change from null to "B"
			// or from "B" to null is not. Added rows log nothing, and IdPriceDetail is never
			// compared.
			if (RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
			{
				var orginalValue = RowState == EntitySpaces.Interfaces.esDataRowState.Modified ? this.GetOriginalColumnValue("IdPrice") : null;
				var currentValue = str.IdPrice;
				var dataType = "System.Int64";
				var dataTypeExtraInfo = string.Empty;
				if ((orginalValue != null) && (currentValue != null) && (Convert.ToString(orginalValue) != currentValue))
				{
					AddChangeLog(Convert.ToString(orginalValue), currentValue, "IdPrice", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				}
			}
			if (RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
			{
				var orginalValue = RowState == EntitySpaces.Interfaces.esDataRowState.Modified ? this.GetOriginalColumnValue("PriceDetailValue") : null;
				var currentValue = str.PriceDetailValue;
				var dataType = "System.Decimal";
				var dataTypeExtraInfo = string.Empty;
				if ((orginalValue != null) && (currentValue != null) && (Convert.ToString(orginalValue) != currentValue))
				{
					AddChangeLog(Convert.ToString(orginalValue), currentValue, "PriceDetailValue", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				}
			}
			if (RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
			{
				var orginalValue = RowState == EntitySpaces.Interfaces.esDataRowState.Modified ? this.GetOriginalColumnValue("PriceDetailType") : null;
				var currentValue = str.PriceDetailType;
				var dataType = "System.Int32";
				var dataTypeExtraInfo = string.Empty;
				if ((orginalValue != null) && (currentValue != null) && (Convert.ToString(orginalValue) != currentValue))
				{
					AddChangeLog(Convert.ToString(orginalValue), currentValue, "PriceDetailType", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				}
			}
			if (RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
			{
				var orginalValue = RowState == EntitySpaces.Interfaces.esDataRowState.Modified ? this.GetOriginalColumnValue("PriceDetailTitle") : null;
				var currentValue = str.PriceDetailTitle;
				var dataType = "System.String";
				var dataTypeExtraInfo = string.Empty;
				if ((orginalValue != null) && (currentValue != null) && (Convert.ToString(orginalValue) != currentValue))
				{
					AddChangeLog(Convert.ToString(orginalValue), currentValue, "PriceDetailTitle", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				}
			}
			if (RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
			{
				var orginalValue = RowState == EntitySpaces.Interfaces.esDataRowState.Modified ? this.GetOriginalColumnValue("PriceDetailOrginalValue") : null;
				var currentValue = str.PriceDetailOrginalValue;
				var dataType = "System.Decimal";
				var dataTypeExtraInfo = string.Empty;
				if ((orginalValue != null) && (currentValue != null) && (Convert.ToString(orginalValue) != currentValue))
				{
					AddChangeLog(Convert.ToString(orginalValue), currentValue, "PriceDetailOrginalValue", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				}
			}
			if (RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
			{
				var orginalValue = RowState == EntitySpaces.Interfaces.esDataRowState.Modified ? this.GetOriginalColumnValue("PriceDetailDescriptionTitle") : null;
				var currentValue = str.PriceDetailDescriptionTitle;
				var dataType = "System.String";
				var dataTypeExtraInfo = string.Empty;
				if ((orginalValue != null) && (currentValue != null) && (Convert.ToString(orginalValue) != currentValue))
				{
					AddChangeLog(Convert.ToString(orginalValue), currentValue, "PriceDetailDescriptionTitle", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				}
			}
			if (RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
			{
				var orginalValue = RowState == EntitySpaces.Interfaces.esDataRowState.Modified ? this.GetOriginalColumnValue("PriceDetailDescriptionWeight") : null;
				var currentValue = str.PriceDetailDescriptionWeight;
				var dataType = "System.Int32";
				var dataTypeExtraInfo = string.Empty;
				if ((orginalValue != null) && (currentValue != null) && (Convert.ToString(orginalValue) != currentValue))
				{
					AddChangeLog(Convert.ToString(orginalValue), currentValue, "PriceDetailDescriptionWeight", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				}
			}
			if (RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
			{
				var orginalValue = RowState == EntitySpaces.Interfaces.esDataRowState.Modified ? this.GetOriginalColumnValue("PriceDetailDescriptionQty") : null;
				var currentValue = str.PriceDetailDescriptionQty;
				var dataType = "System.Int32";
				var dataTypeExtraInfo = string.Empty;
				if ((orginalValue != null) && (currentValue != null) && (Convert.ToString(orginalValue) != currentValue))
				{
					AddChangeLog(Convert.ToString(orginalValue), currentValue, "PriceDetailDescriptionQty", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				}
			}
			if (RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
			{
				var orginalValue = RowState == EntitySpaces.Interfaces.esDataRowState.Modified ? this.GetOriginalColumnValue("PriceDetailDescriptionCubic") : null;
				var currentValue = str.PriceDetailDescriptionCubic;
				var dataType = "System.Decimal";
				var dataTypeExtraInfo = string.Empty;
				if ((orginalValue != null) && (currentValue != null) && (Convert.ToString(orginalValue) != currentValue))
				{
					AddChangeLog(Convert.ToString(orginalValue), currentValue, "PriceDetailDescriptionCubic", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				}
			}
			if (RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
			{
				var orginalValue = RowState == EntitySpaces.Interfaces.esDataRowState.Modified ? this.GetOriginalColumnValue("PriceDetailIdItemType") : null;
				var currentValue = str.PriceDetailIdItemType;
				var dataType = "System.Int64";
				var dataTypeExtraInfo = string.Empty;
				if ((orginalValue != null) && (currentValue != null) && (Convert.ToString(orginalValue) != currentValue))
				{
					AddChangeLog(Convert.ToString(orginalValue), currentValue, "PriceDetailIdItemType", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				}
			}
			if (RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
			{
				var orginalValue = RowState == EntitySpaces.Interfaces.esDataRowState.Modified ? this.GetOriginalColumnValue("PriceDetailDescriptionQtyDecimal") : null;
				var currentValue = str.PriceDetailDescriptionQtyDecimal;
				var dataType = "System.Decimal";
				var dataTypeExtraInfo = string.Empty;
				if ((orginalValue != null) && (currentValue != null) && (Convert.ToString(orginalValue) != currentValue))
				{
					AddChangeLog(Convert.ToString(orginalValue), currentValue, "PriceDetailDescriptionQtyDecimal", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				}
			}
			if (RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
			{
				var orginalValue = RowState == EntitySpaces.Interfaces.esDataRowState.Modified ? this.GetOriginalColumnValue("PriceDetailStep1Title") : null;
				var currentValue = str.PriceDetailStep1Title;
				var dataType = "System.String";
				var dataTypeExtraInfo = string.Empty;
				if ((orginalValue != null) && (currentValue != null) && (Convert.ToString(orginalValue) != currentValue))
				{
					AddChangeLog(Convert.ToString(orginalValue), currentValue, "PriceDetailStep1Title", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				}
			}
			if (RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
			{
				var orginalValue = RowState == EntitySpaces.Interfaces.esDataRowState.Modified ? this.GetOriginalColumnValue("PriceDetailStep2Title") : null;
				var currentValue = str.PriceDetailStep2Title;
				var dataType = "System.String";
				var dataTypeExtraInfo = string.Empty;
				if ((orginalValue != null) && (currentValue != null) && (Convert.ToString(orginalValue) != currentValue))
				{
					AddChangeLog(Convert.ToString(orginalValue), currentValue, "PriceDetailStep2Title", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				}
			}
		}

		private void AddChangeLog(string orginalValue,
			string currentValue, string columnName, string overrideColumnName,
			string dataType, string dataTypeExtraInfo, string enumName,
			string lookupRefFormula, string lookupForeignKeyFormula,
			string extraInfo, List<LoggingBase> changeLogsList,
			bool hiddenDataChange)
		{
			// Each entry is keyed by this row's IdPriceDetail under the data set name PriceDetail.
			// The list is only appended to here, and Save passes it to DataLog.ProcessLog after
			// the write.
			changeLogsList.Add(new DataChangeLogger()
			{
				Id = this.IdPriceDetail,
				DataSetname = "PriceDetail",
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
		internal static void LogDatabasePerformance(DateTime startQuery,
			DateTime endQuery, QueryTypes queryType,
			int rowCount, string queryStr)
		{
			// Any exception in here is swallowed, so a logging failure never reaches the Save that
			// called it.
			try
			{
				if (DataLog.LogDatabasePerformanceLoggerEnabled == false)
					return;

				queryStr = queryStr.IfNullOrEmpty(string.Empty);
				DataLog.ProcessLog(new DatabasePerformanceLogger("PriceDetail",
					startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{
				// ignored
			}
		}


		public static void Delete(long idPriceDetail)
		{
			// Deletes by key without loading. AcceptChanges makes the key-only entity look like an
			// unchanged existing row, and MarkAsDeleted then flags it for deletion. Through this
			// class's Save, a deleted row adds no copies and logs no changes, so only its own
			// group loses the row.
			PriceDetail entity = new PriceDetail();
			entity.IdPriceDetail = idPriceDetail;

			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		public static void Delete(long idPriceDetail, esSqlAccessType sqlAccessType)
		{
			// Same key-only delete, but saved through the overload that takes an access type.
			PriceDetail entity = new PriceDetail();
			entity.IdPriceDetail = idPriceDetail;

			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}


//[PriceDetail->Price]

		[XmlIgnore]
		public Price UpToPriceByIdPrice
		{
			get
			{
				// Returns null without querying when lazy loading is disabled.
				if(es.IsLazyLoadDisabled) return null;
				 
				// Loads at most once, because the result is cached in _UpToPriceByIdPrice. With
				// IdPrice null nothing is queried, and the cached value, possibly null, is
				// returned.
				if(this._UpToPriceByIdPrice == null
					&& IdPrice != null					)
				{
							this._UpToPriceByIdPrice = new Price();
					// The entity and its query both get the connection for this row's database
					// group, so the parent is read from the same group as this row.
					this._UpToPriceByIdPrice.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "PriceDetail", "CollLoad");
				    this.SetPreSave("UpToPriceByIdPrice", this._UpToPriceByIdPrice);
					this._UpToPriceByIdPrice.Query.Where(this._UpToPriceByIdPrice.Query.IdPrice == this.IdPrice);
					// CollectionLoader
					this._UpToPriceByIdPrice.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "PriceDetail", "CollLoad");
					this._UpToPriceByIdPrice.Query.Load();
				}
				return this._UpToPriceByIdPrice;
			}
			
			set
			{
				// The previously registered parent is always unregistered first.
				this.RemovePreSave("UpToPriceByIdPrice");
				

				// Setting null clears both the key and the cached parent. Setting a Price copies
				// its current IdPrice now and registers it, and ApplyPreSaveKeys copies the
				// parent's key again before this row saves.
				if(value == null)
				{
					this.IdPrice = null;
					this._UpToPriceByIdPrice = null;
				}
				else
				{
					this.IdPrice = value.IdPrice;
					this._UpToPriceByIdPrice = value;
					this.SetPreSave("UpToPriceByIdPrice", this._UpToPriceByIdPrice);
				}
				
			}
		}

		protected override void ApplyPreSaveKeys()
		{
			// Rows marked deleted keep their key as it is.
			if(!this.es.IsDeleted)
			{
				// Update Keys
				if(this._UpToPriceByIdPrice != null)
				{
					// This overwrites any IdPrice set directly on this row while a parent object
					// is held.
					this.IdPrice = this._UpToPriceByIdPrice.IdPrice;
				}
			}
		}
	}
}
