/*
 * Handles saving, change logging and related-row wiring for one rate service price row on top of
 * the generated esRateServicePrice entity. Save picks the connection for the row's database group.
 * When other group numbers are set up for this table, it builds copies of the row for those
 * groups, saves the main row, then saves the copies under the main row's key. Before the main
 * save, LogChanges compares each column's original and current string forms and queues
 * DataChangeLogger entries, which go to DataLog with a timing record afterwards. The remaining
 * members tie the child RateServicePriceRow collection and the parent RateServiceRoute into lazy
 * loading, prefetch joins and hierarchical saves.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// CreateInstance and Clone&lt;T&gt; build this concrete type, so the copies made in Save also
	/// run the overridden Save below and not just the base one.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("RateServicePrice")]
	public class RateServicePrice : esRateServicePrice
	{
		public RateServicePrice()
		{
		}
		
		/// <summary>
		/// RootHidden makes the debugger list the base entity view entries directly instead of
		/// under a Debug node.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}

		/// <summary>
		/// Caches the child rows whose IdRateServicePrice matches this row. The getter of
		/// RateServicePriceRowCollectionByIdRateServicePrice fills it on first read, and assigning
		/// null to that property clears it.
		/// </summary>
		private RateServicePriceRowCollection _RateServicePriceRowCollectionByIdRateServicePrice;

		/// <summary>
		/// True for entities callers create. Save sets it to false on the per-group copies it
		/// builds, so a copy's own Save takes the short path: one base.Save to its group, with no
		/// replication, change log or timing record.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		/// <summary>
		/// Gives the framework a fresh RateServicePrice whenever it needs a new entity of this
		/// type.
		/// </summary>
		public override esEntity CreateInstance()
		{
            return new RateServicePrice();
		}

		/// <summary>
		/// Builds a new T and copies every current column except those whose lower-cased name
		/// starts with "id". For example, "IdRateServicePrice", "IdClient" and "IdRateServiceRoute"
		/// are all skipped, while "RateServicePriceTitle" is copied. Callers that need the key set
		/// it themselves afterwards, as Save does.
		/// </summary>
		public override T Clone<T>()
        {
            T entity = System.Activator.CreateInstance<T>();

            foreach (string columnName in GetCurrentListOfColumns())
            {
                // skip ID columns
                if (columnName.ToLower().StartsWith("id"))
                    continue;
                object value = GetColumn(columnName);
				entity.SetColumn(columnName, value);
            }

            return entity;
        }

		/// <summary>
		/// Same column filter as Clone&lt;T&gt;, but it writes into an existing entity. Save uses
		/// it to push this row's non-id values onto a copy loaded from another group.
		/// </summary>
		public void Clone(esEntity entity)
        {
            foreach (string columnName in GetCurrentListOfColumns())
            {
                // skip ID columns
                if (columnName.ToLower().StartsWith("id"))
                    continue;
                object value = GetColumn(columnName);
                entity.SetColumn(columnName, value);
            }
        }

        /// <summary>
        /// Saves the entity to the database
        /// Handles copying the entity to other database groups
        /// </summary>
        public override void Save()
		{
            // The connection name depends on forceDatabaseGroup. The same call at the top of each
            // copy's Save routes that copy to its own group.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "RateServicePrice", "Save");
            // RowState is captured now because base.Save changes the row. The loop at the end
            // still needs to know that the key was only just generated.
            bool newAdded = false;
            if (this.RowState == esDataRowState.Added)
                newAdded = true;

            // Copies for other database groups are collected here and saved only after the main
            // row, so they can take its final key.
            List<RateServicePrice> cloneEntity = new List<RateServicePrice>();
            // A false flag means this entity is itself a copy (or a caller opted out). It then
            // skips straight to a plain base.Save.
            if (this.lookForOtherTablesToSave)
            {
                // Lists the extra group numbers this table should also be written to. An empty
                // list leaves cloneEntity empty, so only the main row is saved, with logging.
                var ints = SessionData.IfCommonSavetoOtherGroupNumbers("RateServicePrice", this.forceDatabaseGroup);
                foreach (var item in ints)
                {
                    // For an update, each target group gets either its existing row, overwritten
                    // with this row's values, or a new insert when that group lacks the key.
                    if (this.RowState == esDataRowState.Modified)
                    {
                        RateServicePrice testPK = new RateServicePrice();
                        testPK.ForceDataBaseGroup(item);
                        // If the key is not found in a nonzero group, the copy is rebuilt as an
                        // insert carrying the same key, so the groups stay keyed alike.
                        if (!testPK.LoadByPrimaryKey(this.IdRateServicePrice) && item != 0)
                        {
                            testPK = this.Clone<RateServicePrice>();
                            testPK.IdRateServicePrice = this.IdRateServicePrice;
                            // With auto-increment off for the key column, the insert uses the
                            // given IdRateServicePrice instead of having one generated.
                            testPK.Meta.Columns.FindByColumnName("IdRateServicePrice").IsAutoIncrement = false;
                            testPK.ForceDataBaseGroup(item);
                            testPK.RowState = esDataRowState.Added;
                        }
                        // Stops the copy's own Save from fanning out to other groups again.
                        testPK.lookForOtherTablesToSave = false;
                        // Copies all non-id columns from this row, whichever way testPK was
                        // obtained above.
                        this.Clone(testPK);
                        cloneEntity.Add(testPK);
                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // For a new row the copy has no key yet, because Clone<T> skips id
                        // columns. The loop after base.Save fills it in. A row in any other state,
                        // such as deleted, adds no copy.
                        RateServicePrice InsertEntity = this.Clone<RateServicePrice>();
                        InsertEntity.ForceDataBaseGroup(item);
                        InsertEntity.lookForOtherTablesToSave = false;
                        cloneEntity.Add(InsertEntity);
                    }
                }
            }
            else
            {
                // The short path used by copies: no change log, no timing record and no further
                // copies.
                base.Save();
                return;
            }

            // Start of the timed span reported to LogDatabasePerformance. It covers change
            // detection, the main save and log dispatch.
            var startQuery = System.DateTime.UtcNow;

            List<LoggingBase> changeLogsList = new List<LoggingBase>();
            // Runs before base.Save, so the comparison sees the original values and the Modified
            // state as the caller left them.
            this.LogChanges(changeLogsList);

            this.SetSearchText();
                
                

            // Saves the main row first. For an insert, this is where IdRateServicePrice gets its
            // generated value.
            base.Save();                                    //Save Main One

            // Change entries are sent only after the save call, so nothing is sent if base.Save
            // throws.
            if (changeLogsList.Count > 0)
                DataLog.ProcessLog(changeLogsList);

            var endQuery = System.DateTime.UtcNow;
            // Reports a row count of 1 and the last query text the framework ran for this entity.
            LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);

            foreach (var item in cloneEntity)
            {
                // The key generated for a new main row is written onto each copy, with
                // auto-increment off, so every group stores the same IdRateServicePrice.
                if (newAdded)
                {
                    item.IdRateServicePrice = this.IdRateServicePrice;
                    item.Meta.Columns.FindByColumnName("IdRateServicePrice").IsAutoIncrement = false;
                }
                // Each copy has lookForOtherTablesToSave set to false, so this call takes the
                // short path above and writes to the copy's own group.
                item.Save();
            }
		}

        internal void SetSearchText()
        {
        }

        /// <summary>
        /// Maps a column name to the CLR type name of its value. These strings match the dataType
        /// values LogChanges passes to the change log.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                
				case RateServicePriceMetadata.ColumnNames.IdRateServicePrice:  return "System.Int64";
				case RateServicePriceMetadata.ColumnNames.IdClient:  return "System.Int64";
				case RateServicePriceMetadata.ColumnNames.RateServicePriceCreatedDate:  return "System.DateTime";
				case RateServicePriceMetadata.ColumnNames.RateServicePriceCreatedIdUser:  return "System.Int64";
				case RateServicePriceMetadata.ColumnNames.RateServicePriceLogicFilter:  return "System.String";
				case RateServicePriceMetadata.ColumnNames.RateServicePriceTitle:  return "System.String";
				case RateServicePriceMetadata.ColumnNames.RateServicePriceStatus:  return "System.Int32";
				case RateServicePriceMetadata.ColumnNames.RateCubicConversion:  return "System.Decimal";
				case RateServicePriceMetadata.ColumnNames.IdRate:  return "System.Int64";
				case RateServicePriceMetadata.ColumnNames.IdRateServiceType:  return "System.Int64";
				case RateServicePriceMetadata.ColumnNames.IdRateServiceRoute:  return "System.Int64";
				case RateServicePriceMetadata.ColumnNames.RateServicePriceType:  return "System.Int32";
				case RateServicePriceMetadata.ColumnNames.RateServicePriceProgressive:  return "System.Boolean";
				case RateServicePriceMetadata.ColumnNames.RateServicePriceOverrideOrginIdAddressPoint:  return "System.Int64";
				case RateServicePriceMetadata.ColumnNames.RateServicePriceProRata:  return "System.Decimal";
				case RateServicePriceMetadata.ColumnNames.RateServicePriceIgnoreQty:  return "System.String";
				case RateServicePriceMetadata.ColumnNames.RateServicePriceMinMaxPerItem:  return "System.Boolean";
				case RateServicePriceMetadata.ColumnNames.RateServicePriceProRataHeight:  return "System.Decimal";
				case RateServicePriceMetadata.ColumnNames.RateServicePriceProRataXY:  return "System.Decimal";
				case RateServicePriceMetadata.ColumnNames.RateServicePriceOverrideDestIdAddressPoint:  return "System.Int64";
				case RateServicePriceMetadata.ColumnNames.RateServicePriceMinWeightQtyPerItem:  return "System.Decimal";
				case RateServicePriceMetadata.ColumnNames.RateServicePriceManualDistTimeOnly:  return "System.Boolean";
                // An unknown or mistyped column name gives an empty string rather than an
                // exception.
                default:  return "";
            }
        }

		/// <summary>
		/// Adds a change entry for each listed column whose value differs from its original. The
		/// columns are every one named in GetColumnType except the IdRateServicePrice key. Each
		/// block does nothing unless RowState is Modified, so added, deleted and unchanged rows add
		/// nothing. Values are compared as strings: Convert.ToString of the original against the
		/// entity's str accessor.
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            // IdClient block, the template for every block below: fetch the original value, fetch
            // the current string, and log only when both exist and differ.
            if (this.RowState == esDataRowState.Modified)
			{
				var origVal = this.GetOriginalColumnValue(RateServicePriceMetadata.ColumnNames.IdClient);
				string currentVal = this.str.IdClient;
				string dataType = "System.Int64";
				string extraInfo = string.Empty;
				// A column that changes from null or to null is never logged. Both the original
				// and the current value must be non-null.
				if (origVal != null)
				{
					if (currentVal != null)
                    {
							// For example, an original of 5 and a current string of "7" differ, so
							// the entry records OldValue "5" and NewValue "7".
							if (Convert.ToString(origVal) != currentVal)
							{
								string orginalValue = Convert.ToString(origVal);
								bool hiddenDataChange = false;
								string enumName = "";
								string lookupRefFormula = "";
								string lookupForeignKeyFormula = "";
								string columnName = RateServicePriceMetadata.ColumnNames.IdClient;
								string overrideColumnName = "";
								AddChangeLog(orginalValue, currentVal, columnName, overrideColumnName,
								dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
							}
					}
				}
			}
            if (this.RowState == esDataRowState.Modified)
			{
				var origVal = this.GetOriginalColumnValue(RateServicePriceMetadata.ColumnNames.RateServicePriceCreatedDate);
				string currentVal = this.str.RateServicePriceCreatedDate;
				string dataType = "System.DateTime";
				string extraInfo = string.Empty;
				if (origVal != null)
				{
					if (currentVal != null)
                    {
							if (Convert.ToString(origVal) != currentVal)
							{
								string orginalValue = Convert.ToString(origVal);
								// Dates are logged as tick counts, not formatted text, so both old
								// and new values are numeric strings independent of culture.
								if (origVal is DateTime)
								{
								DateTime dtVal = (DateTime)origVal;
								orginalValue = dtVal.Ticks.ToString();
								currentVal = this.RateServicePriceCreatedDate.Ticks.ToString();
								}
								bool hiddenDataChange = false;
								string enumName = "";
								string lookupRefFormula = "";
								string lookupForeignKeyFormula = "";
								string columnName = RateServicePriceMetadata.ColumnNames.RateServicePriceCreatedDate;
								string overrideColumnName = "";
								AddChangeLog(orginalValue, currentVal, columnName, overrideColumnName,
								dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
							}
					}
				}
			}
            if (this.RowState == esDataRowState.Modified)
			{
				var origVal = this.GetOriginalColumnValue(RateServicePriceMetadata.ColumnNames.RateServicePriceCreatedIdUser);
				string currentVal = this.str.RateServicePriceCreatedIdUser;
				string dataType = "System.Int64";
				string extraInfo = string.Empty;
				if (origVal != null)
				{
					if (currentVal != null)
                    {
							if (Convert.ToString(origVal) != currentVal)
							{
								string orginalValue = Convert.ToString(origVal);
								bool hiddenDataChange = false;
								string enumName = "";
								string lookupRefFormula = "";
								string lookupForeignKeyFormula = "";
								string columnName = RateServicePriceMetadata.ColumnNames.RateServicePriceCreatedIdUser;
								string overrideColumnName = "";
								AddChangeLog(orginalValue, currentVal, columnName, overrideColumnName,
								dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
							}
					}
				}
			}
            if (this.RowState == esDataRowState.Modified)
			{
				// String columns go through the same test. Changing a title from "A" to "B" logs
				// "A" and "B", but changing it from "A" to null logs nothing.
				var origVal = this.GetOriginalColumnValue(RateServicePriceMetadata.ColumnNames.RateServicePriceLogicFilter);
				string currentVal = this.str.RateServicePriceLogicFilter;
				string dataType = "System.String";
				string extraInfo = string.Empty;
				if (origVal != null)
				{
					if (currentVal != null)
                    {
							if (Convert.ToString(origVal) != currentVal)
							{
								string orginalValue = Convert.ToString(origVal);
								bool hiddenDataChange = false;
								string enumName = "";
								string lookupRefFormula = "";
								string lookupForeignKeyFormula = "";
								string columnName = RateServicePriceMetadata.ColumnNames.RateServicePriceLogicFilter;
								string overrideColumnName = "";
								AddChangeLog(orginalValue, currentVal, columnName, overrideColumnName,
								dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
							}
					}
				}
			}
            if (this.RowState == esDataRowState.Modified)
			{
				var origVal = this.GetOriginalColumnValue(RateServicePriceMetadata.ColumnNames.RateServicePriceTitle);
				string currentVal = this.str.RateServicePriceTitle;
				string dataType = "System.String";
				string extraInfo = string.Empty;
				if (origVal != null)
				{
					if (currentVal != null)
                    {
							if (Convert.ToString(origVal) != currentVal)
							{
								string orginalValue = Convert.ToString(origVal);
								bool hiddenDataChange = false;
								string enumName = "";
								string lookupRefFormula = "";
								string lookupForeignKeyFormula = "";
								string columnName = RateServicePriceMetadata.ColumnNames.RateServicePriceTitle;
								string overrideColumnName = "";
								AddChangeLog(orginalValue, currentVal, columnName, overrideColumnName,
								dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
							}
					}
				}
			}
            if (this.RowState == esDataRowState.Modified)
			{
				var origVal = this.GetOriginalColumnValue(RateServicePriceMetadata.ColumnNames.RateServicePriceStatus);
				string currentVal = this.str.RateServicePriceStatus;
				string dataType = "System.Int32";
				string extraInfo = string.Empty;
				if (origVal != null)
				{
					if (currentVal != null)
                    {
							if (Convert.ToString(origVal) != currentVal)
							{
								string orginalValue = Convert.ToString(origVal);
								bool hiddenDataChange = false;
								string enumName = "";
								string lookupRefFormula = "";
								string lookupForeignKeyFormula = "";
								string columnName = RateServicePriceMetadata.ColumnNames.RateServicePriceStatus;
								string overrideColumnName = "";
								AddChangeLog(orginalValue, currentVal, columnName, overrideColumnName,
								dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
							}
					}
				}
			}
            // Decimal column, compared by its two string forms like the others.
            if (this.RowState == esDataRowState.Modified)
			{
				var origVal = this.GetOriginalColumnValue(RateServicePriceMetadata.ColumnNames.RateCubicConversion);
				string currentVal = this.str.RateCubicConversion;
				string dataType = "System.Decimal";
				string extraInfo = string.Empty;
				if (origVal != null)
				{
					if (currentVal != null)
                    {
							if (Convert.ToString(origVal) != currentVal)
							{
								string orginalValue = Convert.ToString(origVal);
								bool hiddenDataChange = false;
								string enumName = "";
								string lookupRefFormula = "";
								string lookupForeignKeyFormula = "";
								string columnName = RateServicePriceMetadata.ColumnNames.RateCubicConversion;
								string overrideColumnName = "";
								AddChangeLog(orginalValue, currentVal, columnName, overrideColumnName,
								dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
							}
					}
				}
			}
            if (this.RowState == esDataRowState.Modified)
			{
				var origVal = this.GetOriginalColumnValue(RateServicePriceMetadata.ColumnNames.IdRate);
				string currentVal = this.str.IdRate;
				string dataType = "System.Int64";
				string extraInfo = string.Empty;
				if (origVal != null)
				{
					if (currentVal != null)
                    {
							if (Convert.ToString(origVal) != currentVal)
							{
								string orginalValue = Convert.ToString(origVal);
								bool hiddenDataChange = false;
								string enumName = "";
								string lookupRefFormula = "";
								string lookupForeignKeyFormula = "";
								string columnName = RateServicePriceMetadata.ColumnNames.IdRate;
								string overrideColumnName = "";
								AddChangeLog(orginalValue, currentVal, columnName, overrideColumnName,
								dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
							}
					}
				}
			}
            if (this.RowState == esDataRowState.Modified)
			{
				var origVal = this.GetOriginalColumnValue(RateServicePriceMetadata.ColumnNames.IdRateServiceType);
				string currentVal = this.str.IdRateServiceType;
				string dataType = "System.Int64";
				string extraInfo = string.Empty;
				if (origVal != null)
				{
					if (currentVal != null)
                    {
							if (Convert.ToString(origVal) != currentVal)
							{
								string orginalValue = Convert.ToString(origVal);
								bool hiddenDataChange = false;
								string enumName = "";
								string lookupRefFormula = "";
								string lookupForeignKeyFormula = "";
								string columnName = RateServicePriceMetadata.ColumnNames.IdRateServiceType;
								string overrideColumnName = "";
								AddChangeLog(orginalValue, currentVal, columnName, overrideColumnName,
								dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
							}
					}
				}
			}
            if (this.RowState == esDataRowState.Modified)
			{
				var origVal = this.GetOriginalColumnValue(RateServicePriceMetadata.ColumnNames.IdRateServiceRoute);
				string currentVal = this.str.IdRateServiceRoute;
				string dataType = "System.Int64";
				string extraInfo = string.Empty;
				if (origVal != null)
				{
					if (currentVal != null)
                    {
							if (Convert.ToString(origVal) != currentVal)
							{
								string orginalValue = Convert.ToString(origVal);
								bool hiddenDataChange = false;
								string enumName = "";
								string lookupRefFormula = "";
								string lookupForeignKeyFormula = "";
								string columnName = RateServicePriceMetadata.ColumnNames.IdRateServiceRoute;
								string overrideColumnName = "";
								AddChangeLog(orginalValue, currentVal, columnName, overrideColumnName,
								dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
							}
					}
				}
			}
            if (this.RowState == esDataRowState.Modified)
			{
				var origVal = this.GetOriginalColumnValue(RateServicePriceMetadata.ColumnNames.RateServicePriceType);
				string currentVal = this.str.RateServicePriceType;
				string dataType = "System.Int32";
				string extraInfo = string.Empty;
				if (origVal != null)
				{
					if (currentVal != null)
                    {
							if (Convert.ToString(origVal) != currentVal)
							{
								string orginalValue = Convert.ToString(origVal);
								bool hiddenDataChange = false;
								string enumName = "";
								string lookupRefFormula = "";
								string lookupForeignKeyFormula = "";
								string columnName = RateServicePriceMetadata.ColumnNames.RateServicePriceType;
								string overrideColumnName = "";
								AddChangeLog(orginalValue, currentVal, columnName, overrideColumnName,
								dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
							}
					}
				}
			}
            // Boolean column. Its original and current values are likewise compared as strings.
            if (this.RowState == esDataRowState.Modified)
			{
				var origVal = this.GetOriginalColumnValue(RateServicePriceMetadata.ColumnNames.RateServicePriceProgressive);
				string currentVal = this.str.RateServicePriceProgressive;
				string dataType = "System.Boolean";
				string extraInfo = string.Empty;
				if (origVal != null)
				{
					if (currentVal != null)
                    {
							if (Convert.ToString(origVal) != currentVal)
							{
								string orginalValue = Convert.ToString(origVal);
								bool hiddenDataChange = false;
								string enumName = "";
								string lookupRefFormula = "";
								string lookupForeignKeyFormula = "";
								string columnName = RateServicePriceMetadata.ColumnNames.RateServicePriceProgressive;
								string overrideColumnName = "";
								AddChangeLog(orginalValue, currentVal, columnName, overrideColumnName,
								dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
							}
					}
				}
			}
            if (this.RowState == esDataRowState.Modified)
			{
				var origVal = this.GetOriginalColumnValue(RateServicePriceMetadata.ColumnNames.RateServicePriceOverrideOrginIdAddressPoint);
				string currentVal = this.str.RateServicePriceOverrideOrginIdAddressPoint;
				string dataType = "System.Int64";
				string extraInfo = string.Empty;
				if (origVal != null)
				{
					if (currentVal != null)
                    {
							if (Convert.ToString(origVal) != currentVal)
							{
								string orginalValue = Convert.ToString(origVal);
								bool hiddenDataChange = false;
								string enumName = "";
								string lookupRefFormula = "";
								string lookupForeignKeyFormula = "";
								string columnName = RateServicePriceMetadata.ColumnNames.RateServicePriceOverrideOrginIdAddressPoint;
								string overrideColumnName = "";
								AddChangeLog(orginalValue, currentVal, columnName, overrideColumnName,
								dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
							}
					}
				}
			}
            if (this.RowState == esDataRowState.Modified)
			{
				var origVal = this.GetOriginalColumnValue(RateServicePriceMetadata.ColumnNames.RateServicePriceProRata);
				string currentVal = this.str.RateServicePriceProRata;
				string dataType = "System.Decimal";
				string extraInfo = string.Empty;
				if (origVal != null)
				{
					if (currentVal != null)
                    {
							if (Convert.ToString(origVal) != currentVal)
							{
								string orginalValue = Convert.ToString(origVal);
								bool hiddenDataChange = false;
								string enumName = "";
								string lookupRefFormula = "";
								string lookupForeignKeyFormula = "";
								string columnName = RateServicePriceMetadata.ColumnNames.RateServicePriceProRata;
								string overrideColumnName = "";
								AddChangeLog(orginalValue, currentVal, columnName, overrideColumnName,
								dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
							}
					}
				}
			}
            if (this.RowState == esDataRowState.Modified)
			{
				var origVal = this.GetOriginalColumnValue(RateServicePriceMetadata.ColumnNames.RateServicePriceIgnoreQty);
				string currentVal = this.str.RateServicePriceIgnoreQty;
				string dataType = "System.String";
				string extraInfo = string.Empty;
				if (origVal != null)
				{
					if (currentVal != null)
                    {
							if (Convert.ToString(origVal) != currentVal)
							{
								string orginalValue = Convert.ToString(origVal);
								bool hiddenDataChange = false;
								string enumName = "";
								string lookupRefFormula = "";
								string lookupForeignKeyFormula = "";
								string columnName = RateServicePriceMetadata.ColumnNames.RateServicePriceIgnoreQty;
								string overrideColumnName = "";
								AddChangeLog(orginalValue, currentVal, columnName, overrideColumnName,
								dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
							}
					}
				}
			}
            if (this.RowState == esDataRowState.Modified)
			{
				var origVal = this.GetOriginalColumnValue(RateServicePriceMetadata.ColumnNames.RateServicePriceMinMaxPerItem);
				string currentVal = this.str.RateServicePriceMinMaxPerItem;
				string dataType = "System.Boolean";
				string extraInfo = string.Empty;
				if (origVal != null)
				{
					if (currentVal != null)
                    {
							if (Convert.ToString(origVal) != currentVal)
							{
								string orginalValue = Convert.ToString(origVal);
								bool hiddenDataChange = false;
								string enumName = "";
								string lookupRefFormula = "";
								string lookupForeignKeyFormula = "";
								string columnName = RateServicePriceMetadata.ColumnNames.RateServicePriceMinMaxPerItem;
								string overrideColumnName = "";
								AddChangeLog(orginalValue, currentVal, columnName, overrideColumnName,
								dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
							}
					}
				}
			}
            if (this.RowState == esDataRowState.Modified)
			{
				var origVal = this.GetOriginalColumnValue(RateServicePriceMetadata.ColumnNames.RateServicePriceProRataHeight);
				string currentVal = this.str.RateServicePriceProRataHeight;
				string dataType = "System.Decimal";
				string extraInfo = string.Empty;
				if (origVal != null)
				{
					if (currentVal != null)
                    {
							if (Convert.ToString(origVal) != currentVal)
							{
								string orginalValue = Convert.ToString(origVal);
								bool hiddenDataChange = false;
								string enumName = "";
								string lookupRefFormula = "";
								string lookupForeignKeyFormula = "";
								string columnName = RateServicePriceMetadata.ColumnNames.RateServicePriceProRataHeight;
								string overrideColumnName = "";
								AddChangeLog(orginalValue, currentVal, columnName, overrideColumnName,
								dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
							}
					}
				}
			}
            if (this.RowState == esDataRowState.Modified)
			{
				var origVal = this.GetOriginalColumnValue(RateServicePriceMetadata.ColumnNames.RateServicePriceProRataXY);
				string currentVal = this.str.RateServicePriceProRataXY;
				string dataType = "System.Decimal";
				string extraInfo = string.Empty;
				if (origVal != null)
				{
					if (currentVal != null)
                    {
							if (Convert.ToString(origVal) != currentVal)
							{
								string orginalValue = Convert.ToString(origVal);
								bool hiddenDataChange = false;
								string enumName = "";
								string lookupRefFormula = "";
								string lookupForeignKeyFormula = "";
								string columnName = RateServicePriceMetadata.ColumnNames.RateServicePriceProRataXY;
								string overrideColumnName = "";
								AddChangeLog(orginalValue, currentVal, columnName, overrideColumnName,
								dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
							}
					}
				}
			}
            if (this.RowState == esDataRowState.Modified)
			{
				var origVal = this.GetOriginalColumnValue(RateServicePriceMetadata.ColumnNames.RateServicePriceOverrideDestIdAddressPoint);
				string currentVal = this.str.RateServicePriceOverrideDestIdAddressPoint;
				string dataType = "System.Int64";
				string extraInfo = string.Empty;
				if (origVal != null)
				{
					if (currentVal != null)
                    {
							if (Convert.ToString(origVal) != currentVal)
							{
								string orginalValue = Convert.ToString(origVal);
								bool hiddenDataChange = false;
								string enumName = "";
								string lookupRefFormula = "";
								string lookupForeignKeyFormula = "";
								string columnName = RateServicePriceMetadata.ColumnNames.RateServicePriceOverrideDestIdAddressPoint;
								string overrideColumnName = "";
								AddChangeLog(orginalValue, currentVal, columnName, overrideColumnName,
								dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
							}
					}
				}
			}
            if (this.RowState == esDataRowState.Modified)
			{
				var origVal = this.GetOriginalColumnValue(RateServicePriceMetadata.ColumnNames.RateServicePriceMinWeightQtyPerItem);
				string currentVal = this.str.RateServicePriceMinWeightQtyPerItem;
				string dataType = "System.Decimal";
				string extraInfo = string.Empty;
				if (origVal != null)
				{
					if (currentVal != null)
                    {
							if (Convert.ToString(origVal) != currentVal)
							{
								string orginalValue = Convert.ToString(origVal);
								bool hiddenDataChange = false;
								string enumName = "";
								string lookupRefFormula = "";
								string lookupForeignKeyFormula = "";
								string columnName = RateServicePriceMetadata.ColumnNames.RateServicePriceMinWeightQtyPerItem;
								string overrideColumnName = "";
								AddChangeLog(orginalValue, currentVal, columnName, overrideColumnName,
								dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
							}
					}
				}
			}
            if (this.RowState == esDataRowState.Modified)
			{
				var origVal = this.GetOriginalColumnValue(RateServicePriceMetadata.ColumnNames.RateServicePriceManualDistTimeOnly);
				string currentVal = this.str.RateServicePriceManualDistTimeOnly;
				string dataType = "System.Boolean";
				string extraInfo = string.Empty;
				if (origVal != null)
				{
					if (currentVal != null)
                    {
							if (Convert.ToString(origVal) != currentVal)
							{
								string orginalValue = Convert.ToString(origVal);
								bool hiddenDataChange = false;
								string enumName = "";
								string lookupRefFormula = "";
								string lookupForeignKeyFormula = "";
								string columnName = RateServicePriceMetadata.ColumnNames.RateServicePriceManualDistTimeOnly;
								string overrideColumnName = "";
								AddChangeLog(orginalValue, currentVal, columnName, overrideColumnName,
								dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
							}
					}
				}
			}
		}

		/// <summary>
		/// AddChangeLog
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, 
			string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
			// One DataChangeLogger per changed field, keyed by this row's IdRateServicePrice and
			// the dataset name "RateServicePrice". DataTypeExtraInfo is taken from the extraInfo
			// argument. Every call from LogChanges passes empty strings for extraInfo and
			// dataTypeExtraInfo, empty enum and lookup formulas, and hiddenDataChange false.
			DataChangeLogger changeLog = new DataChangeLogger
			{
				Id = this.IdRateServicePrice,
				DataSetname = "RateServicePrice", 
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
			};
			// The entry is only queued here. Save or the collection's Save sends the whole list to
			// DataLog.ProcessLog after the database write.
			changeLogsList.Add(changeLog);
		}

		/// <summary>
		/// Static and internal, so RateServicePriceCollection reuses it for bulk saves with its own
		/// row count.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
			// Any exception from building or sending the record is caught and dropped, so
			// performance logging cannot fail the save that called it.
			try
			{
				// When performance logging is switched off, nothing is built or sent.
				if (!DataLog.LogDatabasePerformanceLoggerEnabled)
					return;
				// A null query string is turned into an empty string before it is passed on.
				queryStr = global::DataAccess.StringExtensions.IfNullOrEmpty(queryStr, string.Empty);
				DataLog.ProcessLog(new DatabasePerformanceLogger("RateServicePrice", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch { }
		}

			

		#region Entity Helper Methods

        /// <summary>
        /// Deletes by key without loading the row first. The entity is built with only the key set
        /// before it is saved.
        /// </summary>
        public static void Delete(System.Int64 idRateServicePrice)
        {
            RateServicePrice entity = new RateServicePrice();
            entity.IdRateServicePrice = idRateServicePrice;
            // AcceptChanges makes the new entity look like an unchanged existing row, so
            // MarkAsDeleted and Save issue a delete instead of an insert. A deleted row queues no
            // per-group copies in Save.
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save();
        }

        /// <summary>
        /// Same as Delete above, but it calls the Save overload that takes an esSqlAccessType.
        /// </summary>
        public static void Delete(System.Int64 idRateServicePrice, esSqlAccessType sqlAccessType)
        {
            RateServicePrice entity = new RateServicePrice();
            entity.IdRateServicePrice = idRateServicePrice;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }

        /// <summary>
        /// Describes for prefetch how the child RateServicePriceRow rows hang off this entity.
        /// IdRateServicePrice is the matching column on both sides, and the key has one part.
        /// </summary>
        public static esPrefetchMap Prefetch_RateServicePriceRowCollectionByIdRateServicePrice
        {
            get
            {
                esPrefetchMap map = new esPrefetchMap();
                map.PrefetchDelegate = RateServicePriceRowCollectionByIdRateServicePrice_Delegate;
                map.PropertyName = "RateServicePriceRowCollectionByIdRateServicePrice";
                map.MyColumnName = "IdRateServicePrice";
                map.ParentColumnName = "IdRateServicePrice";
                map.IsMultiPartKey = false;
                return map;    
            }
        }

        /// <summary>
        /// Adds one level to a prefetch join chain. The child query comes from data.You or a new
        /// aliased one, and it is inner-joined to a new aliased parent query on IdRateServicePrice.
        /// </summary>
        static private void RateServicePriceRowCollectionByIdRateServicePrice_Delegate(esPrefetchParameters data)
        {
            RateServicePriceQuery parent = new RateServicePriceQuery(data.NextAlias());
            // NextAlias gives each query in the chain its own alias, so repeated tables do not
            // clash in the generated SQL.
            RateServicePriceRowQuery me = data.You != null ? data.You as RateServicePriceRowQuery : new RateServicePriceRowQuery(data.NextAlias());

            // The first level of the chain becomes the root that the later joins hang from.
            if (data.Root == null)
            {
                data.Root = me;
            }

			data.Root.InnerJoin(parent).On(parent.IdRateServicePrice == me.IdRateServicePrice);
            // The parent query becomes the current level, so the next delegate in the chain joins
            // from it.
            data.You = parent;
        }

		/// <summary>
		/// Child rows for this price, loaded lazily on first read and saved after this row through
		/// the post-save list.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public RateServicePriceRowCollection RateServicePriceRowCollectionByIdRateServicePrice
		{
			get
			{
                if(_RateServicePriceRowCollectionByIdRateServicePrice == null)
                {
                    _RateServicePriceRowCollectionByIdRateServicePrice = new RateServicePriceRowCollection();
                    // The collection and its query both use the connection chosen for this row's
                    // database group, so the children load from the same group as the parent.
                    _RateServicePriceRowCollectionByIdRateServicePrice.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "RateServicePrice", "CollLoad");
                    // Registering as post-save means saving this row also saves these children
                    // afterwards, when ApplyPostSaveKeys can give them the parent key.
                    this.SetPostSave("RateServicePriceRowCollectionByIdRateServicePrice", _RateServicePriceRowCollectionByIdRateServicePrice);

					// The key is captured now. For a row not yet saved it may not hold the final
					// key, which ApplyPostSaveKeys later writes onto added children.
					var fkVal =
      this.IdRateServicePrice;

                    _RateServicePriceRowCollectionByIdRateServicePrice.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "RateServicePrice", "CollLoad");

                    // With lazy loading disabled, an empty collection is returned and nothing is
                    // queried, but it is still cached and registered.
                    if (!es.IsLazyLoadDisabled)
                    {
                        _RateServicePriceRowCollectionByIdRateServicePrice.Query.Where(_RateServicePriceRowCollectionByIdRateServicePrice.Query.IdRateServicePrice == this.IdRateServicePrice);
                        _RateServicePriceRowCollectionByIdRateServicePrice.Query.Load();
                    }

                    // Auto-hookup Foreign Keys
					_RateServicePriceRowCollectionByIdRateServicePrice.fks.Add(RateServicePriceRowMetadata.ColumnNames.IdRateServicePrice, fkVal);
                }

                return _RateServicePriceRowCollectionByIdRateServicePrice;
			}
            
			set
            {
                // Only null can be assigned. It drops the cached collection and its post-save
                // registration, so the next read builds and loads it again.
                if (value !=  null) throw new Exception("'value' Must be null");
                
                if (_RateServicePriceRowCollectionByIdRateServicePrice != null)
                {
                    this.RemovePostSave("RateServicePriceRowCollectionByIdRateServicePrice");
                    _RateServicePriceRowCollectionByIdRateServicePrice = null;
                }
			}
		}

        /// <summary>
        /// Parent route referenced by IdRateServiceRoute, loaded on first read and registered to
        /// save before this row.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public RateServiceRoute UpToRateServiceRouteByIdRateServiceRoute
        {
            get
            {
                // With lazy loading disabled this always returns null, even if a route was
                // assigned through the setter.
                if (es.IsLazyLoadDisabled) return null;

                // The route is loaded only once and only while the key has a value. A null key
                // returns null without a query.
                if(_UpToRateServiceRouteByIdRateServiceRoute == null 
                    && IdRateServiceRoute != null					)
                {
					if (this.IdRateServiceRoute.HasValue)
					{
						if (this.IdRateServiceRoute != null)
						{
							_UpToRateServiceRouteByIdRateServiceRoute = new RateServiceRoute();
							_UpToRateServiceRouteByIdRateServiceRoute.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "RateServicePrice", "CollLoad");
							// Pre-save registration makes the route save before this row, so a new
							// route's generated key can be copied in by ApplyPreSaveKeys.
							this.SetPreSave("UpToRateServiceRouteByIdRateServiceRoute", _UpToRateServiceRouteByIdRateServiceRoute);
							_UpToRateServiceRouteByIdRateServiceRoute.Query.Where(_UpToRateServiceRouteByIdRateServiceRoute.Query.IdRateServiceRoute == this.IdRateServiceRoute);
							_UpToRateServiceRouteByIdRateServiceRoute.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "RateServicePrice", "CollLoad");
							_UpToRateServiceRouteByIdRateServiceRoute.Query.Load();
						}
					}

					
                }

                return _UpToRateServiceRouteByIdRateServiceRoute;
            }
            
            set
            {
                // Any earlier registration is removed first, so a replaced route is not saved
                // along with this row.
                this.RemovePreSave("UpToRateServiceRouteByIdRateServiceRoute");
				

				if(value == null)
                {

					// Assigning null clears both the foreign key and the cached route.
					this.IdRateServiceRoute = null;

					this._UpToRateServiceRouteByIdRateServiceRoute = null;
				}
				else
				{

					// The foreign key is set from the route's current key. If that route is new,
					// ApplyPreSaveKeys replaces this value after the route is saved.
					this.IdRateServiceRoute = value.IdRateServiceRoute;

					this._UpToRateServiceRouteByIdRateServiceRoute = value;
					this.SetPreSave("UpToRateServiceRouteByIdRateServiceRoute", _UpToRateServiceRouteByIdRateServiceRoute);
				}
				
            }
        }

		#endregion
        
		#region Foreign Keys


		
		/// <summary>
		/// Lets prefetch obtain the child collection by property name. Any other name returns null.
		/// </summary>
		protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			esEntityCollectionBase coll = null;

			switch (name)
			{
				case "RateServicePriceRowCollectionByIdRateServicePrice":
					coll = this.RateServicePriceRowCollectionByIdRateServicePrice;
					break;
				default:
					break;
			}

			return coll;
		}

		/// <summary>
		/// Exposes the child rows as the only hierarchical property, so data binding can navigate
		/// from a price to its rows.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			props.Add(new esPropertyDescriptor(this, "RateServicePriceRowCollectionByIdRateServicePrice", typeof(RateServicePriceRowCollection), new RateServicePriceRow()));

			return props;
		}

		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PreSave.
		/// </summary>
		override protected void ApplyPreSaveKeys()
		{

			// After the parent route saves, its possibly newly generated key is copied into
			// IdRateServiceRoute. This is skipped for a row being deleted.
			if (!this.es.IsDeleted && this._UpToRateServiceRouteByIdRateServiceRoute != null)
			{
				this.IdRateServiceRoute = this._UpToRateServiceRouteByIdRateServiceRoute.IdRateServiceRoute;
			}

		}
		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PostSave.
		/// </summary>
		override protected void ApplyPostSaveKeys()
		{

			// Nothing happens if the child collection was never read, because only a read creates
			// it.
			if (this._RateServicePriceRowCollectionByIdRateServicePrice != null)
			{
				foreach(RateServicePriceRow obj in this._RateServicePriceRowCollectionByIdRateServicePrice)
				{
					// Only newly added children get the parent key. Existing children keep the key
					// they were loaded with.
					if(obj.es.IsAdded)
					{
						obj.IdRateServicePrice = this.IdRateServicePrice;
					}
				}
			}

		}

		#endregion


	}
}
