/*
 * Extends the generated OrderDetail entity with its own save behaviour: a checksum column built
 * from selected fields, per-column change logging, save timing and copying each new or modified
 * row into other database groups. The parameterless Save sets the connection, builds those copies,
 * collects field changes before base.Save, writes the logs after it, and then saves the copies.
 * The copies carry a flag that sends them straight to base.Save. The access-type Save instead
 * recomputes the checksum and also saves the parent order. Two many-to-one properties lazily load
 * the parent order and stock item, and ApplyPreSaveKeys copies their keys back onto this row.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using System.Xml.Serialization;
using System.Diagnostics;

namespace BusinessObjects
{
	/// <summary>
	/// The XML type name keeps serialized output under "OrderDetail", and the debugger summary
	/// shows the base class's Debug view exposed below.
	/// </summary>
	[Serializable, XmlType("OrderDetail"), DebuggerDisplay("Data = {Debug}")]
	public class OrderDetail : esOrderDetail
	{
		#region Constructors
		public OrderDetail()
		{
			// Explicitly starts every new instance, including those made by CreateInstance and
			// Clone, with the access-type Save enabled; once other code sets the flag to true,
			// that overload returns without doing anything.
			this.SaveNoChecks = false;
		}
		#endregion
		#region Variables
		/// <summary>
		/// Controls whether the parameterless Save builds copies for other database groups and does
		/// the logging. Copies made inside Save set it to false, so saving a copy goes directly to
		/// base.Save and cannot build copies of its own.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		#endregion
		#region Data Save process
		/// <summary>
		/// Checked only by Save(esSqlAccessType); the parameterless Save ignores it.
		/// </summary>
		internal bool SaveNoChecks { get; set; }
		public override void Save(esSqlAccessType sqlAccessType)
		{
			// A flagged instance skips the checksum, its own save and the parent-order save.
			if (SaveNoChecks)
				return;
			// The checksum is refreshed before base.Save so the stored value matches the fields
			// being written; on a deleted row the calculation returns without changes.
			CalcOrderDetailCrc(this);
			base.Save(sqlAccessType);
			// Save UpToOrderByIdOrder
			if (this.IdOrder.HasValue && this.UpToOrderByIdOrder != null)
			{
				// Reading UpToOrderByIdOrder in the condition above can itself load the order from
				// the database when it is not cached and lazy loading is enabled. The order is
				// then saved with the same access type.
				this.UpToOrderByIdOrder.Save(sqlAccessType);
				// The flag is set only after the order's own save, so it does not affect that
				// save; it applies to later Save(esSqlAccessType) calls on the same order
				// instance.
				this.UpToOrderByIdOrder.SaveNoChecks = true;
			}
		}
		/// <summary>
		/// Builds an underscore-joined text from eleven fields and stores its Crc32 result in
		/// OrderDetailCrc, so only changes to those fields alter the checksum. Null numbers become
		/// 0 and null strings become empty. Quantity and weight use "f0" (no decimals); length,
		/// width, height and packed quantity use "f3", with the current culture's decimal
		/// separator. For example, quantity 2, description "Box", weight 12, length 1.5 and
		/// everything else null gives "2_Box_12_1.500_0.000_0.000_0___0.000_0" under a culture that
		/// uses a dot.
		/// </summary>
		internal static void CalcOrderDetailCrc(OrderDetail row)
		{
			// Deleted rows keep whatever checksum they had, so a delete never needs the field
			// values.
			if (row.RowState == esDataRowState.Deleted)
				return;
			string calcCrc = DataAccess.Helpers.CalcCrc32(row.QuantityOrdered.GetValueOrDefault(0).ToString("f0") + "_"
				+ row.OrderDetailDescription + "_"
				+ row.Weight.GetValueOrDefault(0).ToString("f0") + "_"
				+ row.Length.GetValueOrDefault(0).ToString("f3") + "_"
				+ row.Width.GetValueOrDefault(0).ToString("f3") + "_"
				+ row.Height.GetValueOrDefault(0).ToString("f3") + "_"
				+ row.IdStockServiceItem.GetValueOrDefault(0).ToString() + "_"
				+ row.OrderDetailComments + "_"
				+ row.OrderDetailLocation + "_"
				+ row.QuantityCompletedPacked.GetValueOrDefault(0).ToString("f3") + "_"
				+ row.IdWarehouse.GetValueOrDefault(0).ToString());
			// The checksum is assigned like any other column, so on a modified row it can also
			// appear as a change in LogChanges.
			row.OrderDetailCrc = calcCrc;
		}
		/// <summary>
		/// RootHidden shows the base debug entries directly instead of nesting them under a Debug
		/// node.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug { get { return base.Debug; } }
		public override esEntity CreateInstance()
		{
			// Lets framework code that builds entities generically get this subclass, with its
			// save overrides and default flags, instead of the base type.
			return new OrderDetail();
		}
		/// <summary>
		/// Copies all columns except the id columns into a new entity. For Copying to multiple tables
		/// </summary>
		/// <returns></returns>
		public override T Clone<T>()
		{
			// Activator.CreateInstance<T> needs T to have a public parameterless constructor and
			// throws otherwise.
			T obj = Activator.CreateInstance<T>();
			foreach (string s in this.GetCurrentListOfColumns())
			{
				// The test is a case-insensitive prefix match, so IdOrderDetail, IdOrder,
				// IdStockServiceItem and IdWarehouse are skipped. ParentIdOrderDetail and
				// OrderDetailIdDangerousGoods do not start with "id", so they are copied.
				if (!s.ToLower().StartsWith("id"))
				{
					object val = this.GetColumn(s);
					obj.SetColumn(s, val);
				}
			}
			// The result has no key of its own; Save assigns IdOrderDetail on copies before saving
			// them.
			return obj;
		}
		/// <summary>
		/// Copies all columns except the id columns into the given entity
		/// </summary>
		/// <param name="entity"></param>
		public void Clone(esEntity entity)
		{
			// Same prefix rule as Clone<T>, but it overwrites columns on an existing entity. The
			// id columns already loaded in the target stay as they are.
			foreach (string s in this.GetCurrentListOfColumns())
			{
				if (!s.ToLower().StartsWith("id"))
				{
					object val = this.GetColumn(s);
					entity.SetColumn(s, val);
				}
			}
		}
		public override void Save()
		{
			// The connection is chosen per call from the session, the forced database group and
			// the table/operation names. This happens before any branch, so copies also get their
			// group's connection when they reach base.Save.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "OrderDetail", "Save");
			// Read before base.Save so the loop at the end still knows the row was new and must
			// copy the key that the save produced.
			bool newRow = RowState == esDataRowState.Added;
			List<OrderDetail> toSaveReference = new List<OrderDetail>();
			// Only the original entity takes this branch; copies fall through to the plain save in
			// the else block.
			if (this.lookForOtherTablesToSave)
			{
				// One pass per extra database group returned for this table. Only Modified and
				// Added rows produce copies; other row states, including Deleted, leave the list
				// empty.
				foreach (int ds in DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("OrderDetail", this.forceDatabaseGroup))
				{
					if (this.RowState == esDataRowState.Modified)
					{
						OrderDetail refEntity = new OrderDetail();
						// must force db 
						refEntity.ForceDataBaseGroup(ds);
						// An existing row with the same key in group ds is loaded so it can be
						// updated in place with the current values.
						if (!refEntity.LoadByPrimaryKey(this.IdOrderDetail))
						{
							// When group 0 has no matching row, no copy is made for it. Any other
							// group gets a new row inserted under the same key.
							if (ds == 0)
								continue;
							refEntity = this.Clone<OrderDetail>();
							refEntity.IdOrderDetail = this.IdOrderDetail;
							// Auto-increment is turned off for the key column so the explicit
							// IdOrderDetail is written on insert instead of a new one being
							// generated.
							refEntity.Meta.Columns.FindByColumnName("IdOrderDetail").IsAutoIncrement = false;
							refEntity.ForceDataBaseGroup(ds);
							// Forcing Added makes base.Save insert this copy even though it was
							// filled like an existing row.
							refEntity.RowState = esDataRowState.Added;
						}
						refEntity.lookForOtherTablesToSave = false; // prevents infinite loop.
						// Copies all non-id columns from this row onto the loaded or newly built
						// copy, so both paths end with the same values.
						this.Clone(refEntity);
						toSaveReference.Add(refEntity);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// For a new row the key does not exist yet; it is filled in after the main
						// save in the final loop.
						OrderDetail refEntity = this.Clone<OrderDetail>();
						refEntity.ForceDataBaseGroup(ds);
						refEntity.lookForOtherTablesToSave = false; // prevents infinite loop.
						toSaveReference.Add(refEntity);
					}
				}
			}
			else
			{
				// A copy is saved with no change log, timing or search-text step.
				base.Save();
				return;
			}
			// Logging
			DateTime startQuery = DateTime.UtcNow;
			List<DataAccess.LoggingBase> loggingList = new List<DataAccess.LoggingBase>();
			// Changes are collected before base.Save so the comparison sees the values the row had
			// when Save was called; LogChanges only produces entries for Modified rows.
			LogChanges(loggingList);
			// End logging
			SetSearchText();
			// If this throws, neither the change log nor any copy is written.
			base.Save();
			// Logging
			if (loggingList.Count > 0)
				DataAccess.DataLog.ProcessLog(loggingList);
			DateTime endQuery = DateTime.UtcNow;
			// The row count is always 1, and the SQL text is the query's last recorded statement.
			LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);
			// Copies are saved one at a time after the main row. A failure partway through leaves
			// earlier groups saved and later ones not.
			foreach (var refEntity in toSaveReference)
			{
				if (newRow)
				{
					// For inserts, the key produced by the main save is copied onto each copy, and
					// auto-increment is turned off so that key is used. For example, if the main
					// insert gets 501, every group's copy is inserted as 501.
					refEntity.IdOrderDetail = this.IdOrderDetail;
					refEntity.Meta.Columns.FindByColumnName("IdOrderDetail").IsAutoIncrement = false;
				}
				refEntity.Save();
			}
		}
		internal void SetSearchText()
		{
			if (RowState != esDataRowState.Modified && RowState != esDataRowState.Added)
				return;
		}
		/// <summary>
		/// Maps a column name to the name of its .NET type, and returns an empty string for unknown
		/// names. The same type names are written as literals in LogChanges, so a new column needs
		/// an entry in both places.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case OrderDetailMetadata.ColumnNames.IdOrderDetail:
					return "System.Int64";
				case OrderDetailMetadata.ColumnNames.IdOrder:
					return "System.Int64";
				case OrderDetailMetadata.ColumnNames.IdStockServiceItem:
					return "System.Int64";
				case OrderDetailMetadata.ColumnNames.QuantityOrdered:
					return "System.Decimal";
				case OrderDetailMetadata.ColumnNames.Weight:
					return "System.Int32";
				case OrderDetailMetadata.ColumnNames.Length:
					return "System.Decimal";
				case OrderDetailMetadata.ColumnNames.Width:
					return "System.Decimal";
				case OrderDetailMetadata.ColumnNames.Height:
					return "System.Decimal";
				case OrderDetailMetadata.ColumnNames.Reference:
					return "System.String";
				case OrderDetailMetadata.ColumnNames.OrderDetailDescription:
					return "System.String";
				case OrderDetailMetadata.ColumnNames.OrderDetailComments:
					return "System.String";
				case OrderDetailMetadata.ColumnNames.OrderDetailLocation:
					return "System.String";
				case OrderDetailMetadata.ColumnNames.OrderDetailCompleteComments:
					return "System.String";
				case OrderDetailMetadata.ColumnNames.OrderDetailStatus:
					return "System.Int32";
				case OrderDetailMetadata.ColumnNames.OrderDetailCreatedDate:
					return "System.DateTime";
				case OrderDetailMetadata.ColumnNames.OrderDetailCreatedBy:
					return "System.Int64";
				case OrderDetailMetadata.ColumnNames.OrderDetailCompletedPackedBy:
					return "System.Int64";
				case OrderDetailMetadata.ColumnNames.OrderDetailCompletedPackedDateTime:
					return "System.DateTime";
				case OrderDetailMetadata.ColumnNames.QuantityCompletedPacked:
					return "System.Decimal";
				case OrderDetailMetadata.ColumnNames.ParentIdOrderDetail:
					return "System.Int64";
				case OrderDetailMetadata.ColumnNames.OrderDetailBaseTotal:
					return "System.Decimal";
				case OrderDetailMetadata.ColumnNames.OrderDetailLevyTotal:
					return "System.Decimal";
				case OrderDetailMetadata.ColumnNames.OrderDetailAdditionalTotal:
					return "System.Decimal";
				case OrderDetailMetadata.ColumnNames.OrderDetailTaxTotal:
					return "System.Decimal";
				case OrderDetailMetadata.ColumnNames.OrderDetailGrandTotal:
					return "System.Decimal";
				case OrderDetailMetadata.ColumnNames.IdWarehouse:
					return "System.Int64";
				case OrderDetailMetadata.ColumnNames.OrderDetailCrc:
					return "System.String";
				case OrderDetailMetadata.ColumnNames.OrderDetailQtyType:
					return "System.Int32";
				case OrderDetailMetadata.ColumnNames.OrderDetailFreightDescription:
					return "System.String";
				case OrderDetailMetadata.ColumnNames.OrderDetailIdDangerousGoods:
					return "System.Int64";
				case OrderDetailMetadata.ColumnNames.OrderDetailUnitPrice:
					return "System.Decimal";
				case OrderDetailMetadata.ColumnNames.OrderDetailDiscountRatePerc:
					return "System.Decimal";
				case OrderDetailMetadata.ColumnNames.OrderDetailDiscountAmountUnitPrice:
					return "System.Decimal";
			}
			return "";
		}
		internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
		{
			// Only modified rows are compared. Added, deleted and unchanged rows produce no
			// entries.
			if (this.RowState == esDataRowState.Modified)
			{
				object objOrginalValue = null;
				string objNewValue = null;
				string dataType = string.Empty;
				string extraInfo = string.Empty;
				// Each block below follows the same rule. The original value is turned into a
				// string and compared with the current string form. An entry is added only when
				// both are non-null and the texts differ, so changes to or from null are not
				// logged. IdOrderDetail is not compared; it is the Id on every entry instead.
				objOrginalValue = this.GetOriginalColumnValue(OrderDetailMetadata.ColumnNames.IdOrder);
				objNewValue = this.str.IdOrder;
				dataType = "System.Int64"; extraInfo = string.Empty;
				if (objOrginalValue != null
					&& objNewValue != null
					&& Convert.ToString(objOrginalValue) != objNewValue)
				{
					AddChangeLog(Convert.ToString(objOrginalValue),
						objNewValue,
						OrderDetailMetadata.ColumnNames.IdOrder,
						string.Empty, dataType,
						extraInfo, string.Empty,
						string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}
				objOrginalValue = this.GetOriginalColumnValue(OrderDetailMetadata.ColumnNames.IdStockServiceItem);
				objNewValue = this.str.IdStockServiceItem;
				dataType = "System.Int64"; extraInfo = string.Empty;
				if (objOrginalValue != null
					&& objNewValue != null
					&& Convert.ToString(objOrginalValue) != objNewValue)
				{
					AddChangeLog(Convert.ToString(objOrginalValue),
						objNewValue,
						OrderDetailMetadata.ColumnNames.IdStockServiceItem,
						string.Empty, dataType,
						extraInfo, string.Empty,
						string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}
				objOrginalValue = this.GetOriginalColumnValue(OrderDetailMetadata.ColumnNames.QuantityOrdered);
				objNewValue = this.str.QuantityOrdered;
				dataType = "System.Decimal"; extraInfo = string.Empty;
				if (objOrginalValue != null
					&& objNewValue != null
					&& Convert.ToString(objOrginalValue) != objNewValue)
				{
					AddChangeLog(Convert.ToString(objOrginalValue),
						objNewValue,
						OrderDetailMetadata.ColumnNames.QuantityOrdered,
						string.Empty, dataType,
						extraInfo, string.Empty,
						string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}
				objOrginalValue = this.GetOriginalColumnValue(OrderDetailMetadata.ColumnNames.Weight);
				objNewValue = this.str.Weight;
				dataType = "System.Int32"; extraInfo = string.Empty;
				if (objOrginalValue != null
					&& objNewValue != null
					&& Convert.ToString(objOrginalValue) != objNewValue)
				{
					AddChangeLog(Convert.ToString(objOrginalValue),
						objNewValue,
						OrderDetailMetadata.ColumnNames.Weight,
						string.Empty, dataType,
						extraInfo, string.Empty,
						string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}
				objOrginalValue = this.GetOriginalColumnValue(OrderDetailMetadata.ColumnNames.Length);
				objNewValue = this.str.Length;
				dataType = "System.Decimal"; extraInfo = string.Empty;
				if (objOrginalValue != null
					&& objNewValue != null
					&& Convert.ToString(objOrginalValue) != objNewValue)
				{
					AddChangeLog(Convert.ToString(objOrginalValue),
						objNewValue,
						OrderDetailMetadata.ColumnNames.Length,
						string.Empty, dataType,
						extraInfo, string.Empty,
						string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}
				objOrginalValue = this.GetOriginalColumnValue(OrderDetailMetadata.ColumnNames.Width);
				objNewValue = this.str.Width;
				dataType = "System.Decimal"; extraInfo = string.Empty;
				if (objOrginalValue != null
					&& objNewValue != null
					&& Convert.ToString(objOrginalValue) != objNewValue)
				{
					AddChangeLog(Convert.ToString(objOrginalValue),
						objNewValue,
						OrderDetailMetadata.ColumnNames.Width,
						string.Empty, dataType,
						extraInfo, string.Empty,
						string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}
				objOrginalValue = this.GetOriginalColumnValue(OrderDetailMetadata.ColumnNames.Height);
				objNewValue = this.str.Height;
				dataType = "System.Decimal"; extraInfo = string.Empty;
				if (objOrginalValue != null
					&& objNewValue != null
					&& Convert.ToString(objOrginalValue) != objNewValue)
				{
					AddChangeLog(Convert.ToString(objOrginalValue),
						objNewValue,
						OrderDetailMetadata.ColumnNames.Height,
						string.Empty, dataType,
						extraInfo, string.Empty,
						string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}
				objOrginalValue = this.GetOriginalColumnValue(OrderDetailMetadata.ColumnNames.Reference);
				objNewValue = this.str.Reference;
				dataType = "System.String"; extraInfo = string.Empty;
				if (objOrginalValue != null
					&& objNewValue != null
					&& Convert.ToString(objOrginalValue) != objNewValue)
				{
					AddChangeLog(Convert.ToString(objOrginalValue),
						objNewValue,
						OrderDetailMetadata.ColumnNames.Reference,
						string.Empty, dataType,
						extraInfo, string.Empty,
						string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}
				objOrginalValue = this.GetOriginalColumnValue(OrderDetailMetadata.ColumnNames.OrderDetailDescription);
				objNewValue = this.str.OrderDetailDescription;
				dataType = "System.String"; extraInfo = string.Empty;
				if (objOrginalValue != null
					&& objNewValue != null
					&& Convert.ToString(objOrginalValue) != objNewValue)
				{
					AddChangeLog(Convert.ToString(objOrginalValue),
						objNewValue,
						OrderDetailMetadata.ColumnNames.OrderDetailDescription,
						string.Empty, dataType,
						extraInfo, string.Empty,
						string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}
				objOrginalValue = this.GetOriginalColumnValue(OrderDetailMetadata.ColumnNames.OrderDetailComments);
				objNewValue = this.str.OrderDetailComments;
				dataType = "System.String"; extraInfo = string.Empty;
				if (objOrginalValue != null
					&& objNewValue != null
					&& Convert.ToString(objOrginalValue) != objNewValue)
				{
					AddChangeLog(Convert.ToString(objOrginalValue),
						objNewValue,
						OrderDetailMetadata.ColumnNames.OrderDetailComments,
						string.Empty, dataType,
						extraInfo, string.Empty,
						string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}
				objOrginalValue = this.GetOriginalColumnValue(OrderDetailMetadata.ColumnNames.OrderDetailLocation);
				objNewValue = this.str.OrderDetailLocation;
				dataType = "System.String"; extraInfo = string.Empty;
				if (objOrginalValue != null
					&& objNewValue != null
					&& Convert.ToString(objOrginalValue) != objNewValue)
				{
					AddChangeLog(Convert.ToString(objOrginalValue),
						objNewValue,
						OrderDetailMetadata.ColumnNames.OrderDetailLocation,
						string.Empty, dataType,
						extraInfo, string.Empty,
						string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}
				objOrginalValue = this.GetOriginalColumnValue(OrderDetailMetadata.ColumnNames.OrderDetailCompleteComments);
				objNewValue = this.str.OrderDetailCompleteComments;
				dataType = "System.String"; extraInfo = string.Empty;
				if (objOrginalValue != null
					&& objNewValue != null
					&& Convert.ToString(objOrginalValue) != objNewValue)
				{
					AddChangeLog(Convert.ToString(objOrginalValue),
						objNewValue,
						OrderDetailMetadata.ColumnNames.OrderDetailCompleteComments,
						string.Empty, dataType,
						extraInfo, string.Empty,
						string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}
				objOrginalValue = this.GetOriginalColumnValue(OrderDetailMetadata.ColumnNames.OrderDetailStatus);
				objNewValue = this.str.OrderDetailStatus;
				dataType = "System.Int32"; extraInfo = string.Empty;
				if (objOrginalValue != null
					&& objNewValue != null
					&& Convert.ToString(objOrginalValue) != objNewValue)
				{
					AddChangeLog(Convert.ToString(objOrginalValue),
						objNewValue,
						OrderDetailMetadata.ColumnNames.OrderDetailStatus,
						string.Empty, dataType,
						extraInfo, string.Empty,
						string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}
				objOrginalValue = this.GetOriginalColumnValue(OrderDetailMetadata.ColumnNames.OrderDetailCreatedDate);
				objNewValue = this.str.OrderDetailCreatedDate;
				dataType = "System.DateTime"; extraInfo = string.Empty;
				if (objOrginalValue != null
					&& objNewValue != null
					&& Convert.ToString(objOrginalValue) != objNewValue)
				{
					// Before logging, both sides are replaced by tick counts, so the entry holds
					// exact values whatever the display format. The inequality test above still
					// uses the string forms. For example, a one-second change differs by
					// 10,000,000 ticks.
					string orginalText = Convert.ToString(objOrginalValue);
					if (objOrginalValue is DateTime)
					{
						orginalText = ((DateTime)objOrginalValue).Ticks.ToString();
						objNewValue = this.OrderDetailCreatedDate.Ticks.ToString();
					}
					AddChangeLog(orginalText,
						objNewValue,
						OrderDetailMetadata.ColumnNames.OrderDetailCreatedDate,
						string.Empty, dataType,
						extraInfo, string.Empty,
						string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}
				objOrginalValue = this.GetOriginalColumnValue(OrderDetailMetadata.ColumnNames.OrderDetailCreatedBy);
				objNewValue = this.str.OrderDetailCreatedBy;
				dataType = "System.Int64"; extraInfo = string.Empty;
				if (objOrginalValue != null
					&& objNewValue != null
					&& Convert.ToString(objOrginalValue) != objNewValue)
				{
					AddChangeLog(Convert.ToString(objOrginalValue),
						objNewValue,
						OrderDetailMetadata.ColumnNames.OrderDetailCreatedBy,
						string.Empty, dataType,
						extraInfo, string.Empty,
						string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}
				objOrginalValue = this.GetOriginalColumnValue(OrderDetailMetadata.ColumnNames.OrderDetailCompletedPackedBy);
				objNewValue = this.str.OrderDetailCompletedPackedBy;
				dataType = "System.Int64"; extraInfo = string.Empty;
				if (objOrginalValue != null
					&& objNewValue != null
					&& Convert.ToString(objOrginalValue) != objNewValue)
				{
					AddChangeLog(Convert.ToString(objOrginalValue),
						objNewValue,
						OrderDetailMetadata.ColumnNames.OrderDetailCompletedPackedBy,
						string.Empty, dataType,
						extraInfo, string.Empty,
						string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}
				objOrginalValue = this.GetOriginalColumnValue(OrderDetailMetadata.ColumnNames.OrderDetailCompletedPackedDateTime);
				objNewValue = this.str.OrderDetailCompletedPackedDateTime;
				dataType = "System.DateTime"; extraInfo = string.Empty;
				if (objOrginalValue != null
					&& objNewValue != null
					&& Convert.ToString(objOrginalValue) != objNewValue)
				{
					string orginalText = Convert.ToString(objOrginalValue);
					if (objOrginalValue is DateTime)
					{
						orginalText = ((DateTime)objOrginalValue).Ticks.ToString();
						// A null current value is logged as "0" ticks, which keeps the new-value
						// side numeric.
						objNewValue = (this.OrderDetailCompletedPackedDateTime == null ? "0" : this.OrderDetailCompletedPackedDateTime.Value.Ticks.ToString());
					}
					AddChangeLog(orginalText,
						objNewValue,
						OrderDetailMetadata.ColumnNames.OrderDetailCompletedPackedDateTime,
						string.Empty, dataType,
						extraInfo, string.Empty,
						string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}
				objOrginalValue = this.GetOriginalColumnValue(OrderDetailMetadata.ColumnNames.QuantityCompletedPacked);
				objNewValue = this.str.QuantityCompletedPacked;
				dataType = "System.Decimal"; extraInfo = string.Empty;
				if (objOrginalValue != null
					&& objNewValue != null
					&& Convert.ToString(objOrginalValue) != objNewValue)
				{
					AddChangeLog(Convert.ToString(objOrginalValue),
						objNewValue,
						OrderDetailMetadata.ColumnNames.QuantityCompletedPacked,
						string.Empty, dataType,
						extraInfo, string.Empty,
						string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}
				objOrginalValue = this.GetOriginalColumnValue(OrderDetailMetadata.ColumnNames.ParentIdOrderDetail);
				objNewValue = this.str.ParentIdOrderDetail;
				dataType = "System.Int64"; extraInfo = string.Empty;
				if (objOrginalValue != null
					&& objNewValue != null
					&& Convert.ToString(objOrginalValue) != objNewValue)
				{
					AddChangeLog(Convert.ToString(objOrginalValue),
						objNewValue,
						OrderDetailMetadata.ColumnNames.ParentIdOrderDetail,
						string.Empty, dataType,
						extraInfo, string.Empty,
						string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}
				objOrginalValue = this.GetOriginalColumnValue(OrderDetailMetadata.ColumnNames.OrderDetailBaseTotal);
				objNewValue = this.str.OrderDetailBaseTotal;
				dataType = "System.Decimal"; extraInfo = string.Empty;
				if (objOrginalValue != null
					&& objNewValue != null
					&& Convert.ToString(objOrginalValue) != objNewValue)
				{
					AddChangeLog(Convert.ToString(objOrginalValue),
						objNewValue,
						OrderDetailMetadata.ColumnNames.OrderDetailBaseTotal,
						string.Empty, dataType,
						extraInfo, string.Empty,
						string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}
				objOrginalValue = this.GetOriginalColumnValue(OrderDetailMetadata.ColumnNames.OrderDetailLevyTotal);
				objNewValue = this.str.OrderDetailLevyTotal;
				dataType = "System.Decimal"; extraInfo = string.Empty;
				if (objOrginalValue != null
					&& objNewValue != null
					&& Convert.ToString(objOrginalValue) != objNewValue)
				{
					AddChangeLog(Convert.ToString(objOrginalValue),
						objNewValue,
						OrderDetailMetadata.ColumnNames.OrderDetailLevyTotal,
						string.Empty, dataType,
						extraInfo, string.Empty,
						string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}
				objOrginalValue = this.GetOriginalColumnValue(OrderDetailMetadata.ColumnNames.OrderDetailAdditionalTotal);
				objNewValue = this.str.OrderDetailAdditionalTotal;
				dataType = "System.Decimal"; extraInfo = string.Empty;
				if (objOrginalValue != null
					&& objNewValue != null
					&& Convert.ToString(objOrginalValue) != objNewValue)
				{
					AddChangeLog(Convert.ToString(objOrginalValue),
						objNewValue,
						OrderDetailMetadata.ColumnNames.OrderDetailAdditionalTotal,
						string.Empty, dataType,
						extraInfo, string.Empty,
						string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}
				objOrginalValue = this.GetOriginalColumnValue(OrderDetailMetadata.ColumnNames.OrderDetailTaxTotal);
				objNewValue = this.str.OrderDetailTaxTotal;
				dataType = "System.Decimal"; extraInfo = string.Empty;
				if (objOrginalValue != null
					&& objNewValue != null
					&& Convert.ToString(objOrginalValue) != objNewValue)
				{
					AddChangeLog(Convert.ToString(objOrginalValue),
						objNewValue,
						OrderDetailMetadata.ColumnNames.OrderDetailTaxTotal,
						string.Empty, dataType,
						extraInfo, string.Empty,
						string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}
				objOrginalValue = this.GetOriginalColumnValue(OrderDetailMetadata.ColumnNames.OrderDetailGrandTotal);
				objNewValue = this.str.OrderDetailGrandTotal;
				dataType = "System.Decimal"; extraInfo = string.Empty;
				if (objOrginalValue != null
					&& objNewValue != null
					&& Convert.ToString(objOrginalValue) != objNewValue)
				{
					AddChangeLog(Convert.ToString(objOrginalValue),
						objNewValue,
						OrderDetailMetadata.ColumnNames.OrderDetailGrandTotal,
						string.Empty, dataType,
						extraInfo, string.Empty,
						string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}
				objOrginalValue = this.GetOriginalColumnValue(OrderDetailMetadata.ColumnNames.IdWarehouse);
				objNewValue = this.str.IdWarehouse;
				dataType = "System.Int64"; extraInfo = string.Empty;
				if (objOrginalValue != null
					&& objNewValue != null
					&& Convert.ToString(objOrginalValue) != objNewValue)
				{
					AddChangeLog(Convert.ToString(objOrginalValue),
						objNewValue,
						OrderDetailMetadata.ColumnNames.IdWarehouse,
						string.Empty, dataType,
						extraInfo, string.Empty,
						string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}
				objOrginalValue = this.GetOriginalColumnValue(OrderDetailMetadata.ColumnNames.OrderDetailCrc);
				objNewValue = this.str.OrderDetailCrc;
				dataType = "System.String"; extraInfo = string.Empty;
				if (objOrginalValue != null
					&& objNewValue != null
					&& Convert.ToString(objOrginalValue) != objNewValue)
				{
					AddChangeLog(Convert.ToString(objOrginalValue),
						objNewValue,
						OrderDetailMetadata.ColumnNames.OrderDetailCrc,
						string.Empty, dataType,
						extraInfo, string.Empty,
						string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}
				objOrginalValue = this.GetOriginalColumnValue(OrderDetailMetadata.ColumnNames.OrderDetailQtyType);
				objNewValue = this.str.OrderDetailQtyType;
				dataType = "System.Int32"; extraInfo = string.Empty;
				if (objOrginalValue != null
					&& objNewValue != null
					&& Convert.ToString(objOrginalValue) != objNewValue)
				{
					AddChangeLog(Convert.ToString(objOrginalValue),
						objNewValue,
						OrderDetailMetadata.ColumnNames.OrderDetailQtyType,
						string.Empty, dataType,
						extraInfo, string.Empty,
						string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}
				objOrginalValue = this.GetOriginalColumnValue(OrderDetailMetadata.ColumnNames.OrderDetailFreightDescription);
				objNewValue = this.str.OrderDetailFreightDescription;
				dataType = "System.String"; extraInfo = string.Empty;
				if (objOrginalValue != null
					&& objNewValue != null
					&& Convert.ToString(objOrginalValue) != objNewValue)
				{
					AddChangeLog(Convert.ToString(objOrginalValue),
						objNewValue,
						OrderDetailMetadata.ColumnNames.OrderDetailFreightDescription,
						string.Empty, dataType,
						extraInfo, string.Empty,
						string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}
				objOrginalValue = this.GetOriginalColumnValue(OrderDetailMetadata.ColumnNames.OrderDetailIdDangerousGoods);
				objNewValue = this.str.OrderDetailIdDangerousGoods;
				dataType = "System.Int64"; extraInfo = string.Empty;
				if (objOrginalValue != null
					&& objNewValue != null
					&& Convert.ToString(objOrginalValue) != objNewValue)
				{
					AddChangeLog(Convert.ToString(objOrginalValue),
						objNewValue,
						OrderDetailMetadata.ColumnNames.OrderDetailIdDangerousGoods,
						string.Empty, dataType,
						extraInfo, string.Empty,
						string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}
				objOrginalValue = this.GetOriginalColumnValue(OrderDetailMetadata.ColumnNames.OrderDetailUnitPrice);
				objNewValue = this.str.OrderDetailUnitPrice;
				dataType = "System.Decimal"; extraInfo = string.Empty;
				if (objOrginalValue != null
					&& objNewValue != null
					&& Convert.ToString(objOrginalValue) != objNewValue)
				{
					AddChangeLog(Convert.ToString(objOrginalValue),
						objNewValue,
						OrderDetailMetadata.ColumnNames.OrderDetailUnitPrice,
						string.Empty, dataType,
						extraInfo, string.Empty,
						string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}
				objOrginalValue = this.GetOriginalColumnValue(OrderDetailMetadata.ColumnNames.OrderDetailDiscountRatePerc);
				objNewValue = this.str.OrderDetailDiscountRatePerc;
				dataType = "System.Decimal"; extraInfo = string.Empty;
				if (objOrginalValue != null
					&& objNewValue != null
					&& Convert.ToString(objOrginalValue) != objNewValue)
				{
					AddChangeLog(Convert.ToString(objOrginalValue),
						objNewValue,
						OrderDetailMetadata.ColumnNames.OrderDetailDiscountRatePerc,
						string.Empty, dataType,
						extraInfo, string.Empty,
						string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}
				objOrginalValue = this.GetOriginalColumnValue(OrderDetailMetadata.ColumnNames.OrderDetailDiscountAmountUnitPrice);
				objNewValue = this.str.OrderDetailDiscountAmountUnitPrice;
				dataType = "System.Decimal"; extraInfo = string.Empty;
				if (objOrginalValue != null
					&& objNewValue != null
					&& Convert.ToString(objOrginalValue) != objNewValue)
				{
					AddChangeLog(Convert.ToString(objOrginalValue),
						objNewValue,
						OrderDetailMetadata.ColumnNames.OrderDetailDiscountAmountUnitPrice,
						string.Empty, dataType,
						extraInfo, string.Empty,
						string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}
			}
		}
		/// <summary>
		/// Wraps one column change in a DataChangeLogger entry keyed by this row's IdOrderDetail
		/// under the dataset name "OrderDetail". overrideColumnName becomes the display name; every
		/// caller here passes it as empty.
		/// </summary>
		private void AddChangeLog(string orginalValue,
				string currentValue,
				string columnName,
				string overrideColumnName,
				string dataType,
				string dataTypeExtraInfo,
				string enumName,
				string lookupRefFormula,
				string lookupForeignKeyFormula,
				string extraInfo,
				List<DataAccess.LoggingBase> changeLogsList,
				bool hiddenDataChange = false)
		{
			// Entries are only added to the caller's list. Nothing is written until Save passes
			// the list to ProcessLog.
			changeLogsList.Add(new DataAccess.DataChangeLogger
			{
				Id = this.IdOrderDetail,
				DataSetname = "OrderDetail",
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
		/// Static, and takes start and end times from the caller, so it measures only what the
		/// caller chose to time. It does nothing unless the performance logger is enabled.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				if (!DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled)
					return;
				// The query text is normalised through IfNullOrEmpty with an empty fallback before
				// it is passed to the logger.
				queryStr = DataAccess.StringExtensions.IfNullOrEmpty(queryStr, string.Empty);
				DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("OrderDetail", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{
				// must stop all none essential logging from exceptions
			}
		}
		#endregion
		#region Finders
		/// <summary>
		/// Deletes by key without loading the row first. Setting the key and calling AcceptChanges
		/// makes the object an existing unchanged row, so MarkAsDeleted marks it for deletion. The
		/// parameterless Save then makes no group copies and no change log for a deleted row, and
		/// base.Save deletes it.
		/// </summary>
		public static void Delete(long idOrderDetail)
		{
			OrderDetail entity = new OrderDetail();
			entity.IdOrderDetail = idOrderDetail;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}
		/// <summary>
		/// Same delete, but through Save(esSqlAccessType). The checksum step returns early for
		/// deleted rows, and IdOrder was never set, so no parent order is saved.
		/// </summary>
		public static void Delete(long idOrderDetail, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
			OrderDetail entity = new OrderDetail();
			entity.IdOrderDetail = idOrderDetail;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
		#endregion
		#region UpToOrderByIdOrder - Many To One
		/// <summary>
		/// Many to One
		/// </summary>
		[XmlIgnore]
		public BusinessObjects.Order UpToOrderByIdOrder
		{
			get
			{
				// With lazy loading disabled the property returns null even when an order was
				// cached or assigned.
				if (base.es.IsLazyLoadDisabled) return null;
				// The order is loaded at most once per cached instance and only when IdOrder is
				// set. With no IdOrder and nothing cached, the result is null.
				if(this._UpToOrderByIdOrder == null && this.IdOrder.HasValue)
				{
					this._UpToOrderByIdOrder = new BusinessObjects.Order();
					// Both the entity and its query get the same connection name for this table's
					// "CollLoad" operation in the forced group. That way the load reads from the
					// same database group as this row.
					this._UpToOrderByIdOrder.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "OrderDetail", "CollLoad");
					// Registering the order before it is loaded means ApplyPreSaveKeys will copy
					// its IdOrder back onto this row when it runs.
					this.SetPreSave("UpToOrderByIdOrder", this._UpToOrderByIdOrder);
					this._UpToOrderByIdOrder.Query.Where(this._UpToOrderByIdOrder.Query.IdOrder == this.IdOrder);
					this._UpToOrderByIdOrder.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "OrderDetail", "CollLoad");
					// The loaded object is cached and returned even if no order matched the key.
					this._UpToOrderByIdOrder.Query.Load();
				}
				return this._UpToOrderByIdOrder;
			}
			set
			{
				// Any earlier registration is dropped first, so each call leaves at most one
				// registered order.
				this.RemovePreSave("UpToOrderByIdOrder");
				if(value == null)
				{
					// Clearing the property also clears the foreign key, detaching this row from
					// any order.
					this.IdOrder = null;
					this._UpToOrderByIdOrder = null;
				}
				else
				{
					// The key is copied immediately and again by ApplyPreSaveKeys, so a key given
					// to the order later (for example when it is inserted) still reaches this row.
					this.IdOrder = value.IdOrder;
					this._UpToOrderByIdOrder = value;
					this.SetPreSave("UpToOrderByIdOrder", this._UpToOrderByIdOrder);
				}
			}
		}
		#endregion

		#region UpToStockServiceItemByIdStockServiceItem - Many To One
		/// <summary>
		/// Many to One
		/// </summary>
		[XmlIgnore]
		public BusinessObjects.StockServiceItem UpToStockServiceItemByIdStockServiceItem
		{
			get
			{
				// The stock item property follows the same lazy-load, caching and registration
				// rules as the order property above.
				if (base.es.IsLazyLoadDisabled) return null;
				if(this._UpToStockServiceItemByIdStockServiceItem == null && this.IdStockServiceItem.HasValue)
				{
					this._UpToStockServiceItemByIdStockServiceItem = new BusinessObjects.StockServiceItem();
					this._UpToStockServiceItemByIdStockServiceItem.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "OrderDetail", "CollLoad");
					this.SetPreSave("UpToStockServiceItemByIdStockServiceItem", this._UpToStockServiceItemByIdStockServiceItem);
					this._UpToStockServiceItemByIdStockServiceItem.Query.Where(this._UpToStockServiceItemByIdStockServiceItem.Query.IdStockServiceItem == this.IdStockServiceItem);
					this._UpToStockServiceItemByIdStockServiceItem.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "OrderDetail", "CollLoad");
					this._UpToStockServiceItemByIdStockServiceItem.Query.Load();
				}
				return this._UpToStockServiceItemByIdStockServiceItem;
			}
			set
			{
				// Replacing or clearing the stock item updates IdStockServiceItem in the same way
				// the order setter updates IdOrder.
				this.RemovePreSave("UpToStockServiceItemByIdStockServiceItem");
				if(value == null)
				{
					this.IdStockServiceItem = null;
					this._UpToStockServiceItemByIdStockServiceItem = null;
				}
				else
				{
					this.IdStockServiceItem = value.IdStockServiceItem;
					this._UpToStockServiceItemByIdStockServiceItem = value;
					this.SetPreSave("UpToStockServiceItemByIdStockServiceItem", this._UpToStockServiceItemByIdStockServiceItem);
				}
			}
		}
		#endregion
		/// <summary>
		/// Copies the keys of the cached parent objects onto this row so that keys assigned to
		/// those parents reach the foreign key columns. Deleted rows are left untouched, and a
		/// parent that was never loaded or assigned leaves its key column as it is.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			if(!this.es.IsDeleted && this._UpToOrderByIdOrder != null)
			{
				this.IdOrder = this._UpToOrderByIdOrder.IdOrder;
			}
			if(!this.es.IsDeleted && this._UpToStockServiceItemByIdStockServiceItem != null)
			{
				this.IdStockServiceItem = this._UpToStockServiceItemByIdStockServiceItem.IdStockServiceItem;
			}
		}
	}
}
