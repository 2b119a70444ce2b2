/*
 * Represents one consignment row. Before a save it builds a checksum string and CRC from the row's
 * quantity, description, weight and measures, derives the cubic and charge cubic values, and fills
 * the original measures once; after the save it recomputes the parent consignment's checksum from
 * a fresh load. The parameterless Save works in this order: it resolves a connection, prepares
 * copies of the row for every other registered database group according to RowState, collects
 * per-column audit entries, saves this row, writes the change log and a timing entry, and then
 * saves the copies with this row's key. The two flags lookForOtherTablesToSave and SaveNoChecks
 * decide which of these steps a given instance runs, and every queued copy has the first one
 * cleared so it stops after the base save. The relation members cache the parent consignment and
 * the child item collection, and they move keys between them through the pre-save and post-save
 * hooks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// The debugger display reads the Debug property overridden further down, and the XmlType name
	/// fixes the element name used when instances are XML-serialized.
	/// </summary>
	[Serializable, DebuggerDisplay("Data = {Debug}"), XmlType("ConsignmentRowSummary")]
	public class ConsignmentRowSummary : esConsignmentRowSummary
	{
		/// <summary>
		/// A new instance starts with lookForOtherTablesToSave true and SaveNoChecks false. By
		/// default, then, the parameterless Save fans out to other groups and the access-type Save
		/// runs the checksum and the parent refresh.
		/// </summary>
		public ConsignmentRowSummary()
		{
            SaveNoChecks = false;
		}

        /// <summary>
        /// When true, the parameterless Save builds and saves copies for other database groups and
        /// writes the change and timing logs. Save sets it to false on every copy it queues, and a
        /// false value sends that copy straight to base.Save, which keeps the fan-out to a single
        /// level.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;

        /// <summary>
        /// Only Save(esSqlAccessType) reads this flag. When it is true, that overload writes
        /// nothing at all, not even this row.
        /// </summary>
        internal bool SaveNoChecks { get; set; }

        /// <summary>
        /// Saves this row through the given access type, then recalculates and saves the parent
        /// consignment's high-level CRC. When SaveNoChecks is true the method returns at once, so
        /// neither this row nor the parent is written by this overload.
        /// </summary>
        public override void Save(esSqlAccessType sqlAccessType)
        {
            // The flag is checked before anything else, so a deleted row with SaveNoChecks set is
            // not removed through this overload either.
            if (this.SaveNoChecks) return;

            // <summary>
            // We need to recalc the row CRC and also call the level above to recalc their CRC
            // </summary>

            CalcConsignmentRowCrc(this);

            // The checksum and cubic values are set before this call so they are part of the row
            // that is written. Reversing the order would store the previous checksum and leave it
            // to a later save to correct it.
            base.Save(sqlAccessType);

            // The parent is reloaded by key, not taken from UpToConsignmentByIdConsignment. Its
            // CRC is then built from what is now in the database, including the row just saved.
            // UpToConsignmentByIdConsignment returns null when lazy loading is disabled, so the
            // parent is not refreshed in that case.
            if (IdConsignment.HasValue && UpToConsignmentByIdConsignment != null)
            {
                var c = new Consignment();
                // IdConsignment.HasValue was checked just above, so the default of 0 is never used
                // here.
                c.LoadByPrimaryKey(IdConsignment.GetValueOrDefault(0));
                Consignment.CalcConsignmentHighLevelCrc(c);
                // SaveNoChecks on the parent is set before its save, which may keep that save from
                // repeating its own checks or cascading again.
                c.SaveNoChecks = true;
                // The parent is saved with the same access type as this row.
                c.Save(sqlAccessType);
            }
        }

        /// <summary>
        /// Builds the row checksum, recomputes Cubic and ConsignmentRowChargeCubic, and fills any
        /// original weight or dimension that is still empty or not positive. Deleted rows are left
        /// untouched.
        /// </summary>
        internal static void CalcConsignmentRowCrc(ConsignmentRowSummary row)
        {
            // A deleted row returns before any field is read, so this method leaves its CRC, cubic
            // and original values as they were.
            if (row.RowState == esDataRowState.Deleted) return;
            
            // The checksum text joins the fields with "_". Quantity and Weight are formatted with
            // no decimals, and the dimensions with three, using 0 when a value is null. Example:
            // quantity 2, description "Box", weight 15, length 1.2, width 0.5, height 0.4, cubic
            // qty 2 gives "2_Box_15_1.200_0.500_0.400_2.000". This assumes a culture that uses "."
            // as the decimal point. Changing the field order, separator or format changes every
            // stored CRC.
            string s = row.Quantity.ToString("f0") + "_" +
                      row.Description + "_" +
                      row.Weight.ToString("f0") + "_" +
                      row.Length.GetValueOrDefault(0).ToString("f3") + "_" +
                      row.Width.GetValueOrDefault(0).ToString("f3") + "_" +
                      row.Height.GetValueOrDefault(0).ToString("f3") + "_" +
                      row.CubicQty.GetValueOrDefault(0).ToString("f3");

            // The result is stored as a string column.
            string crc = Helpers.CalcCrc32(s);

            // The CRC is assigned on every call for a non-deleted row, even when the text, and so
            // the CRC, has not changed.
            row.ConsignmentRowCrc = crc;

            // The multiplication uses the nullable values, so Cubic becomes null if any of the
            // four values is null. Example: 2 × 0.5 × 0.4 × 1.2 = 0.48. When all four are zero or
            // null, Cubic keeps its previous value.
            if (row.CubicQty > 0 || row.Width > 0 || row.Height > 0 || row.Length > 0)
                row.Cubic = row.CubicQty * row.Width * row.Height * row.Length;

            // The charge cubic is cleared first, so it stays null unless at least one charge
            // measure is positive. Nulls count as 0 in the product, so one missing charge measure
            // gives 0 rather than null.
            row.ConsignmentRowChargeCubic = null;
            // Example: charge qty 3, width 0.5, height null and length 1 pass the test because qty
            // and width are positive, and the product is 3 × 0.5 × 0 × 1 = 0. With all four null
            // or zero, the value stays null from the line above.
            if (row.ConsignmentRowChargeCubicQty > 0 || row.ConsignmentRowChargeWidth > 0 || row.ConsignmentRowChargeHeight > 0 ||
                row.ConsignmentRowChargeLength > 0)
                row.ConsignmentRowChargeCubic = row.ConsignmentRowChargeCubicQty.GetValueOrDefault(0) * row.ConsignmentRowChargeWidth.GetValueOrDefault(0) *
                                                row.ConsignmentRowChargeHeight.GetValueOrDefault(0) * row.ConsignmentRowChargeLength.GetValueOrDefault(0);

            // The original weight and dimensions are written only while they are null or not
            // positive. After that they keep the first positive value and later edits do not
            // overwrite them. The original weight prefers the decimal weight. Example:
            // WeightDecimal 12.5 and Weight 12 give 12.5.
            if ((row.ConsignmentRowOriginalWeight ?? 0) <= 0)
            {
                // WeightDecimal's getter falls back to Weight when its own column is null, so this
                // always stores a number. Example: WeightDecimal column null and Weight 15 store
                // 15.
                row.ConsignmentRowOriginalWeight = row.WeightDecimal ?? row.Weight;
            }
            if ((row.ConsignmentRowOriginalLength ?? 0) <= 0)
            {
                // A null Length stores 0, which is still not positive, so the next call tries
                // again. Example: original null and Length 1.2 store 1.2; a later Length of 1.5
                // leaves 1.2 in place.
                row.ConsignmentRowOriginalLength = row.Length ?? 0;
            }
            if ((row.ConsignmentRowOriginalWidth ?? 0) <= 0)
            {
                // Width follows the same rule: a stored 0 or negative original is replaced on the
                // next call, and a stored positive one is kept. Example: original 0.5 and a new
                // Width of 0.6 keep 0.5.
                row.ConsignmentRowOriginalWidth = row.Width ?? 0;
            }
            if ((row.ConsignmentRowOriginalHeight ?? 0) <= 0)
            {
                // Height is handled the same way. Only the stored original is tested, so a
                // negative Height is copied in as it is and then replaced on a later call because
                // it is not positive.
                row.ConsignmentRowOriginalHeight = row.Height ?? 0;
            }
        }

		/// <summary>
		/// Setting Quantity also sets QuantityDecimal to the same whole value, so the two columns
		/// never disagree after an integer set.
		/// </summary>
		public override int Quantity
		{
			get
			{
				return base.Quantity;
			}
			set
			{

			    // The decimal column is written through base so QuantityDecimal's own setter, with
			    // its floor conversion and its write back into Quantity, does not run. Example:
			    // setting Quantity to 4 stores 4 in both columns and drops any fraction
			    // QuantityDecimal held.
			    base.QuantityDecimal = value;

                base.Quantity = value;
			}
		}

        /// <summary>
        /// When QuantityDecimal is null, the getter falls back to the integer Quantity. The setter
        /// writes the decimal and also stores its floor in Quantity. Example: 2.7 stores 2; -1.5
        /// stores -2.
        /// </summary>
        public override decimal? QuantityDecimal
        {
            get
            {
                var val = base.QuantityDecimal;
                if (val == null)
                {
                    // The int converts to decimal?, so this getter never returns null. Example:
                    // QuantityDecimal column null and Quantity 3 return 3.
                    return base.Quantity;
                }
                return val;
            }
            set
            {
                // The decimal is written first. A null value clears only QuantityDecimal and
                // leaves Quantity untouched, and the getter then reports Quantity again, so
                // reading back gives the integer rather than null.
                base.QuantityDecimal = value;
                // The value goes through double before Math.Floor. Values outside the Int32 range
                // make Convert.ToInt32 throw.
                if (value.HasValue)
                {
                    // Converting to double can round values with many digits before the floor.
                    // Example: 2.99999999999999999 becomes 3.0 as a double, floors to 3, and
                    // stores 3 rather than 2.
                    var val = Convert.ToInt32(Math.Floor((double)value.Value));

                    // base.Quantity is used so the Quantity override does not write the whole
                    // number back into QuantityDecimal, which would drop the fraction that was
                    // just stored.
                    base.Quantity = val;
                }
            }
        }


		/// <summary>
		/// Setting Weight also sets WeightDecimal to the same whole value, which keeps the pair
		/// consistent.
		/// </summary>
		public override int Weight
		{
			get
			{
				return base.Weight;
			}
			set
			{

			    // This follows the same pattern as Quantity: going through base keeps
			    // WeightDecimal's setter from running and writing Weight again. Example: setting
			    // Weight to 15 stores 15 in both columns and replaces any fraction held in
			    // WeightDecimal.
			    base.WeightDecimal = value;


                base.Weight = value;
			}
		}

        /// <summary>
        /// When WeightDecimal is null, the getter falls back to the integer Weight. The setter
        /// stores the floor of the decimal in Weight. Example: 15.9 stores 15.
        /// </summary>
        public override decimal? WeightDecimal
        {
            get
            {
                var val = base.WeightDecimal;
                if (val == null)
                {
                    // Falls back to Weight, so this getter never returns null.
                    // CalcConsignmentRowCrc reads the original weight through it.
                    return base.Weight;
                }
                return val;
            }
            set
            {
                // A null value clears only WeightDecimal; Weight keeps its value, and the getter
                // then reports that value.
                base.WeightDecimal = value;
                if (value.HasValue)
                {
                    // Negative values floor away from zero; for example, -0.5 becomes -1. Values
                    // beyond the Int32 range make Convert.ToInt32 throw after WeightDecimal has
                    // already been written.
                    var val = Convert.ToInt32(Math.Floor((double)value.Value));

                    // base.Weight avoids the Weight override, which would reset WeightDecimal to
                    // the whole number. Example: 15.9 keeps 15.9 in WeightDecimal and 15 in
                    // Weight.
                    base.Weight = val;
                }
            }
        }

		/// <summary>
		/// RootHidden makes the debugger list the view entries directly rather than under a Debug
		/// node.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug { get { return base.Debug; } }

		/// <summary>
		/// Returning this type means instances made through CreateInstance carry the overrides in
		/// this class, such as the paired quantity and weight setters and the save logic.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new ConsignmentRowSummary();
		}

		/// <summary>
		/// Copies every current column except those whose lower-cased name starts with "id". This
		/// skips the primary key and IdConsignment, as well as any other column named that way. A
		/// new row saved from the copy therefore gets a fresh key unless the caller sets one.
		/// </summary>
		public override T Clone<T>()
		{
			var entity = new T();
			foreach (string columnName in GetCurrentListOfColumns())
			{
				// The name is lower-cased and its prefix is checked. Example:
				// IdConsignmentRowSummary and IdConsignment become "idconsignmentrowsummary" and
				// "idconsignment" and are skipped, while ConsignmentRowIdDangerousGoods starts
				// with "consignment" and is copied. ToLower uses the current culture.
				if (!columnName.ToLower().StartsWith("id"))
				{
					var valueToClone = this.GetColumn(columnName);
					entity.SetColumn(columnName, valueToClone);
				}
			}
			return entity;
		}
        /// <summary>
        /// Same column filter as Clone&lt;T&gt;, but it writes onto an existing entity, so that
        /// entity's own key and id columns are kept.
        /// </summary>
        public void Clone(esEntity entity)
        {
            // The same filter runs again, but here each copied value overwrites what the target
            // held. That is why the Modified branch of Save first loads the target row and then
            // lays this row's current values over it.
            foreach (string columnName in GetCurrentListOfColumns())
            {
                if (!columnName.ToLower().StartsWith("id"))
                {
                    var valueToClone = GetColumn(columnName);
                    entity.SetColumn(columnName, valueToClone);
                }
            }
        }

		/// <summary>
		/// Saves this row, writes the audit change log and performance log, and then repeats the
		/// save in every other database group registered for this table. Copies built for those
		/// groups skip the fan-out themselves because lookForeignKeyFormula... is not used here;
		/// they have lookForOtherTablesToSave set to false, which sends them straight to base.Save.
		/// </summary>
		public override void Save()
		{
            // The connection name is chosen per save from the session and forceDatabaseGroup, so
            // it is resolved again on every call.
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentRowSummary", "Save");
            // Remember if we are adding a new row
            // because if we are adding one
            // and we need to save our other tables
            // we need to set their respective FK Ids (explaination below)
            var isNewRow = (RowState == esDataRowState.Added); // remember the flag

            // Get a list of data sources registered to save this data set to
            List<ConsignmentRowSummary> otherDataSourcesToSaveTo = new List<ConsignmentRowSummary>();
            // Copies are built before base.Save, while RowState still says whether the row is
            // modified or added. After the save that information is gone.
            if (lookForOtherTablesToSave)
            {
                // Get all the available databases for this table.
                // Most tables are with one database
                // Only used for tables that are registered to more than one database.
                var dbGroups = SessionData.IfCommonSavetoOtherGroupNumbers("ConsignmentRowSummary",forceDatabaseGroup);

                // Loop thru all dbs and create a copy
                // of the data set to save to the other DB.
                // E.g changes to a data set in SA must be reflected in the Sydney and Melbourne DBs
                foreach (int databaseGroup in dbGroups)
                {
                    // Where the data set contains another PK
                    // table identity/Auto key is Off
                    // We need to find out if this row exists in the other DB
                    // otherwise you get a PK Key violation

                    if (this.RowState == esDataRowState.Modified)
                    {
                        // For a modified row, the copy is loaded by the same key from the target
                        // group. When the key is missing there and the group is not 0, a clone
                        // with the same key is inserted instead, with auto-increment turned off
                        // for that copy.
                        var datasetToSaveToDb = new ConsignmentRowSummary();

                        // The target group is set on the copy before the lookup, so the load by
                        // key runs in the context of that group rather than this row's.
                        datasetToSaveToDb.ForceDataBaseGroup(databaseGroup);

                        // If the load fails while the group is 0, the empty entity is kept. It
                        // receives only the non-id columns from Clone below, so its key stays
                        // unset.
                        if (!datasetToSaveToDb.LoadByPrimaryKey(this.IdConsignmentRowSummary) && databaseGroup != 0)         // databaseGroup != 0 stops it from creating new auto key fields.
                        {
                            // Dataset doesnt exist in this database
                            // clone this dataset here
                            datasetToSaveToDb = Clone<ConsignmentRowSummary>();
                            // Clone<T> skips every id-prefixed column, so the key is copied by
                            // hand here; IdConsignment is still not copied on this path.
                            datasetToSaveToDb.IdConsignmentRowSummary = this.IdConsignmentRowSummary;   // Copy the original Key here
                            // With auto-increment off, the insert carries the given key instead of
                            // taking one from the database. Example: key 120 missing in group 2 is
                            // inserted there as 120.
                            datasetToSaveToDb.Meta.Columns.FindByColumnName("IdConsignmentRowSummary").IsAutoIncrement = false;     // Turn off Auto key
                            // Clone<T> returned a new entity, so the group forced at the top of
                            // this branch is set again on it.
                            datasetToSaveToDb.ForceDataBaseGroup(databaseGroup);
                            datasetToSaveToDb.RowState = esDataRowState.Added;  // ensure it saves as a new record
                        }
                        // Clearing this flag on the copy makes its Save take the plain base.Save
                        // branch. Without it, each copy would fan out again.
                        datasetToSaveToDb.lookForOtherTablesToSave = false;

                        // Copy the current column values onto the dataset to save
                        Clone(datasetToSaveToDb);

                        // Copies are only collected here; they are saved after this row, in the
                        // loop at the end of the method.
                        otherDataSourcesToSaveTo.Add(datasetToSaveToDb);
                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // For an added row, the clone has no key yet. The key is assigned after
                        // this row's own insert, further below.
                        var datasetToSaveToDb = this.Clone<ConsignmentRowSummary>();
                        // Forcing the group on the clone points its later save at the target
                        // group. The clone carries no id-prefixed columns, IdConsignment included.
                        datasetToSaveToDb.ForceDataBaseGroup(databaseGroup);

                        datasetToSaveToDb.lookForOtherTablesToSave = false;

                        otherDataSourcesToSaveTo.Add(datasetToSaveToDb);
                    }
                    else if (this.RowState == esDataRowState.Deleted)
                    {
                        // For a deleted row, the copy is loaded by the same key from the target
                        // group and marked as deleted there when it exists.
                        var datasetToSaveToDb = new ConsignmentRowSummary();
                        datasetToSaveToDb.ForceDataBaseGroup(databaseGroup);

                        // When the row is not found in that group, nothing is queued for it, so a
                        // row that exists only in the current database is deleted there alone.
                        if (datasetToSaveToDb.LoadByPrimaryKey(this.IdConsignmentRowSummary))
                        {
                            datasetToSaveToDb.lookForOtherTablesToSave = false;
                            // The loaded copy becomes a pending delete, and its own save in the
                            // final loop sends that delete to its group.
                            datasetToSaveToDb.MarkAsDeleted();

                            otherDataSourcesToSaveTo.Add(datasetToSaveToDb);
                        }
                    }
                }
            }
            else
            {
                // This branch is taken by copies made for other groups. They skip change logging,
                // search text and the performance log.
                base.Save();
                // Returning here also skips the timing and the final loop. The copy list is empty
                // on this path, since it is filled only in the branch above.
                return;
            }

            // Timing starts after the copies are prepared, so the loads done for other groups
            // above are not part of the measured span.
            DateTime queryStartDt = DateTime.UtcNow;

            // The change list must be built before base.Save, because it compares against the
            // original column values, and those are reset once the save completes.
            var changeLogsList = new List<LoggingBase>();
            // Call the view data changes log function
            LogChanges(changeLogsList);

            // Called before base.Save, while RowState still tells an added or modified row apart
            // from an unchanged one.
            SetSearchText();

            // Save the dataset
            base.Save();

            // Make sure that this data save has been saved to the db
            // before backing up to the Log
            // Log changes to the datalog database here
            if (changeLogsList.Count > 0)
                DataLog.ProcessLog(changeLogsList);

            // The end time is taken after ProcessLog, so writing the change entries is part of the
            // measured span.
            DateTime queryEndDt = DateTime.UtcNow;

            // Only the main save is timed. The saves to other groups below are not included.
            LogDatabasePerformance(queryStartDt, queryEndDt, QueryTypes.Save, 1, Query.es.LastQuery);

            // Now save to other DBs as defined in the Sessions XML
            // You can disable this if you just want to save to a specific DB.
            // see DataAccessHelper.cs IfCommonSavetoOtherGroupNumbers()
            foreach (var con in otherDataSourcesToSaveTo)
            {
                // When a data set is added to the current DB
                // because we cant guarantee the auto increment setting being the same
                // we need to call this afterwards
                if (isNewRow)
                {
                    // After base.Save, this row holds the key given by its insert, and each copy
                    // of a new row takes that same key. Example: this row inserted as 120 makes
                    // every copy insert as 120 in its group.
                    con.IdConsignmentRowSummary = this.IdConsignmentRowSummary;     // Reassign the PK on the current new row
                    con.Meta.Columns.FindByColumnName("IdConsignmentRowSummary").IsAutoIncrement = false;   // force it off but on the IF sql statemnt the SP will skip it.
                }

                // Each copy has lookForOtherTablesToSave false, so this call goes straight to
                // base.Save. An exception here stops the remaining copies, while this row has
                // already been saved.
                con.Save();
            }
        }

        /// <summary>
        /// Returns at once unless the row is added or modified.
        /// </summary>
        internal void SetSearchText()
        {
            // Deleted and unchanged rows return here, so only rows about to be inserted or updated
            // go further.
            if (RowState != esDataRowState.Added && RowState != esDataRowState.Modified)
                return;
          

            var sqlSearchClause = string.Empty;
        }

        /// <summary>
        /// Maps a column name to the .NET type name of its value. Unknown names return an empty
        /// string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            // The switch matches the metadata name constants exactly, so a name that differs in
            // case or spelling falls to the default. The dataType strings passed in LogChanges use
            // the same type names.
            switch (columnName)
            {

                case ConsignmentRowSummaryMetadata.ColumnNames.IdConsignmentRowSummary:
                    // Both key columns map to Int64; IdConsignmentRowSummary is the one Save
                    // passes to LoadByPrimaryKey.
                    return "System.Int64";
                case ConsignmentRowSummaryMetadata.ColumnNames.IdConsignment:
                    return "System.Int64";
                case ConsignmentRowSummaryMetadata.ColumnNames.Quantity:
                    // Quantity and Weight report Int32, while QuantityDecimal and WeightDecimal
                    // further down report Decimal; the property overrides above keep each pair in
                    // step.
                    return "System.Int32";
                case ConsignmentRowSummaryMetadata.ColumnNames.Description:
                    return "System.String";
                case ConsignmentRowSummaryMetadata.ColumnNames.Weight:
                    return "System.Int32";
                case ConsignmentRowSummaryMetadata.ColumnNames.Length:
                    return "System.Decimal";
                case ConsignmentRowSummaryMetadata.ColumnNames.Width:
                    return "System.Decimal";
                case ConsignmentRowSummaryMetadata.ColumnNames.Height:
                    return "System.Decimal";
                case ConsignmentRowSummaryMetadata.ColumnNames.CubicQty:
                    return "System.Decimal";
                case ConsignmentRowSummaryMetadata.ColumnNames.Cubic:
                    return "System.Decimal";
                case ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowCrc:
                    return "System.String";
                case ConsignmentRowSummaryMetadata.ColumnNames.Reference:
                    return "System.String";
                case ConsignmentRowSummaryMetadata.ColumnNames.Uom:
                    return "System.String";
                case ConsignmentRowSummaryMetadata.ColumnNames.StockCode:
                    return "System.String";
                case ConsignmentRowSummaryMetadata.ColumnNames.PalletQty:
                    return "System.Int32";
                case ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowSummaryExtra1:
                    return "System.String";
                case ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowSummaryExtra2:
                    return "System.String";
                case ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowSummaryStatus:
                    // Status is an integer code; LogChanges adds a lookup name when it logs this
                    // column.
                    return "System.Int32";
                case ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDangerousGoodsNotes:
                    return "System.String";
                case ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowForceFreightItem:
                    return "System.String";
                case ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowIdDangerousGoods:
                    return "System.Int64";
                case ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowIdItemTypeForReports:
                    return "System.Int64";
                case ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowOrderSummary:
                    return "System.String";
                case ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowForceFreightItemAgents:
                    return "System.String";
                case ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowChargeWeight:
                    return "System.Int32";
                case ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowChargeLength:
                    return "System.Decimal";
                case ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowChargeWidth:
                    return "System.Decimal";
                case ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowChargeHeight:
                    return "System.Decimal";
                case ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowChargeCubicQty:
                    return "System.Decimal";
                case ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowChargeCubic:
                    return "System.Decimal";
                case ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowForceFreightItemAgentsPickup:
                    return "System.String";
                case ConsignmentRowSummaryMetadata.ColumnNames.QuantityDecimal:
                    return "System.Decimal";
                case ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowChargeQty:
                    return "System.Decimal";
                case ConsignmentRowSummaryMetadata.ColumnNames.WeightDecimal:
                    return "System.Decimal";
                case ConsignmentRowSummaryMetadata.ColumnNames.ItemContentsDescription:
                    return "System.String";
                case ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDgContainerType:
                    return "System.String";
                case ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDgNumberOfContainers:
                    return "System.String";
                case ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDgAggregateWeight:
                    return "System.String";
                case ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowContainsLarge:
                    // ConsignmentRowContainsLarge is the only Boolean column in this list.
                    return "System.Boolean";
                case ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowOriginalWeight:
                    return "System.Decimal";
                case ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowOriginalLength:
                    return "System.Decimal";
                case ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowOriginalWidth:
                    return "System.Decimal";
                case ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowOriginalHeight:
                    return "System.Decimal";
                case ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowCustomerCubicMulti:
                    return "System.Decimal";
                case ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowIdDangerousGoods2:
                    return "System.Int64";
                case ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDgContainerType2:
                    return "System.String";
                case ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDgNumberOfContainers2:
                    return "System.String";
                case ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDgAggregateWeight2:
                    return "System.String";
                case ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDangerousGoodsNotes2:
                    return "System.String";
                case ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowCustomerWeightValueCharged:
                    return "System.Decimal";
                default:
                    // An unknown name gives an empty string rather than an exception.
                    return "";
            }
        }

        /// <summary>
        /// Adds an audit entry for each column whose original and current text differ. This only
        /// happens for modified rows, so added and deleted rows log nothing. A column is skipped
        /// when either side is null, which means a change from null or to null is not recorded.
        /// Values are compared as strings, so a change that only alters the text form, such as 1.50
        /// versus 1.5, may be logged.
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            // Every column in GetColumnType except IdConsignmentRowSummary and ConsignmentRowCrc
            // has a block below, so a changed checksum alone adds no entry. A new column needs its
            // own block here to be logged.
            if (RowState == esDataRowState.Modified)
            {
                // Convert.ToString formats the original value with the current culture before it
                // is compared.
                object orginalValue = null;
                // In each block the current value is read as text through str, so both sides of
                // each comparison are strings.
                string currentValue = null;
                // Each dataType matches what GetColumnType returns for the same column.
                string dataType = String.Empty;
                // enumName is reset to empty in every block and is never given another value.
                string enumName = String.Empty;


                // Each block below follows the same pattern. Only the column name, data type,
                // display reference name and, for status, the foreign key lookup name vary from
                // block to block.
                orginalValue = GetOriginalColumnValue("IdConsignment");
                currentValue = str.IdConsignment;
                dataType = "System.Int64";
                enumName = string.Empty;
                // IdConsignment is logged like any other column. Reassigning
                // UpToConsignmentByIdConsignment changes it, so moving the row to another
                // consignment shows up here with an empty display name, because overrideRefFormula
                // stays empty in this block.
                if (orginalValue != null && currentValue != null)
                {
                    // The comparison is by exact, case-sensitive text. Example: a Description
                    // changed from "box" to "Box" counts as a change and is logged.
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orgVal = Convert.ToString(orginalValue);
                        // hiddenFieldChange is false in every block, so no entry is marked hidden.
                        bool hiddenFieldChange = false;
                        string lookupFormula = "";
                        string lookForeignKeyFormula = "";
                        string extraInfo = "";
                        string overRideColumnName = "";
                        // Every block passes this same text, whatever the column.
                        overRideColumnName = "Quantity-Description-Weight";
                        string columnName = ConsignmentRowSummaryMetadata.ColumnNames.IdConsignment;
                        string overrideRefFormula = "";
                        // Arguments bind to AddChangeLog by position. overrideRefFormula becomes
                        // DisplayFieldName, enumName fills dataTypeExtraInfo,
                        // lookForeignKeyFormula becomes EnumName, overRideColumnName becomes
                        // LookupRefFormula, and lookupFormula becomes LookupForeignKeyFormula.
                        AddChangeLog(orgVal, currentValue, columnName, overrideRefFormula, dataType,
                                     enumName, lookForeignKeyFormula, overRideColumnName, lookupFormula,
                                     extraInfo, changeLogsList, hiddenFieldChange);
                    }
                }

                // Setting Quantity also writes QuantityDecimal, so one edit usually gives two
                // entries. Example: Quantity 2 to 3 logs "2" to "3" here, and the QuantityDecimal
                // block logs its own old and new text.
                orginalValue = GetOriginalColumnValue("Quantity");
                currentValue = str.Quantity;
                dataType = "System.Int32";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orgVal = Convert.ToString(orginalValue);
                        bool hiddenFieldChange = false;
                        string lookupFormula = "";
                        string lookForeignKeyFormula = "";
                        string extraInfo = "";
                        string overRideColumnName = "";
                        overRideColumnName = "Quantity-Description-Weight";
                        string columnName = ConsignmentRowSummaryMetadata.ColumnNames.Quantity;
                        string overrideRefFormula = "";
                        // This text becomes the entry's display name.
                        overrideRefFormula = "Quantity";
                        AddChangeLog(orgVal, currentValue, columnName, overrideRefFormula, dataType,
                                     enumName, lookForeignKeyFormula, overRideColumnName, lookupFormula,
                                     extraInfo, changeLogsList, hiddenFieldChange);
                    }
                }

                // Description is part of the checksum text, so when CalcConsignmentRowCrc has run
                // the CRC changes too; that column has no block and adds no entry.
                orginalValue = GetOriginalColumnValue("Description");
                currentValue = str.Description;
                dataType = "System.String";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orgVal = Convert.ToString(orginalValue);
                        bool hiddenFieldChange = false;
                        string lookupFormula = "";
                        string lookForeignKeyFormula = "";
                        string extraInfo = "";
                        string overRideColumnName = "";
                        overRideColumnName = "Quantity-Description-Weight";
                        string columnName = ConsignmentRowSummaryMetadata.ColumnNames.Description;
                        string overrideRefFormula = "";
                        overrideRefFormula = "Description";
                        AddChangeLog(orgVal, currentValue, columnName, overrideRefFormula, dataType,
                                     enumName, lookForeignKeyFormula, overRideColumnName, lookupFormula,
                                     extraInfo, changeLogsList, hiddenFieldChange);
                    }
                }

                // Weight's setter also writes WeightDecimal, so an edit here usually comes paired
                // with an entry from the WeightDecimal block.
                orginalValue = GetOriginalColumnValue("Weight");
                currentValue = str.Weight;
                dataType = "System.Int32";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orgVal = Convert.ToString(orginalValue);
                        bool hiddenFieldChange = false;
                        string lookupFormula = "";
                        string lookForeignKeyFormula = "";
                        string extraInfo = "";
                        string overRideColumnName = "";
                        overRideColumnName = "Quantity-Description-Weight";
                        string columnName = ConsignmentRowSummaryMetadata.ColumnNames.Weight;
                        string overrideRefFormula = "";
                        overrideRefFormula = "Weight";
                        AddChangeLog(orgVal, currentValue, columnName, overrideRefFormula, dataType,
                                     enumName, lookForeignKeyFormula, overRideColumnName, lookupFormula,
                                     extraInfo, changeLogsList, hiddenFieldChange);
                    }
                }

                // When the checksum pass has run, a Length edit also changes Cubic, so one edit
                // can add entries both here and in the Cubic block.
                orginalValue = GetOriginalColumnValue("Length");
                currentValue = str.Length;
                dataType = "System.Decimal";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orgVal = Convert.ToString(orginalValue);
                        bool hiddenFieldChange = false;
                        string lookupFormula = "";
                        string lookForeignKeyFormula = "";
                        string extraInfo = "";
                        string overRideColumnName = "";
                        overRideColumnName = "Quantity-Description-Weight";
                        string columnName = ConsignmentRowSummaryMetadata.ColumnNames.Length;
                        string overrideRefFormula = "";
                        overrideRefFormula = "Length";
                        AddChangeLog(orgVal, currentValue, columnName, overrideRefFormula, dataType,
                                     enumName, lookForeignKeyFormula, overRideColumnName, lookupFormula,
                                     extraInfo, changeLogsList, hiddenFieldChange);
                    }
                }

                // Once ConsignmentRowOriginalWidth holds a positive value, Width edits no longer
                // reach it, so they are logged here only.
                orginalValue = GetOriginalColumnValue("Width");
                currentValue = str.Width;
                dataType = "System.Decimal";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orgVal = Convert.ToString(orginalValue);
                        bool hiddenFieldChange = false;
                        string lookupFormula = "";
                        string lookForeignKeyFormula = "";
                        string extraInfo = "";
                        string overRideColumnName = "";
                        overRideColumnName = "Quantity-Description-Weight";
                        string columnName = ConsignmentRowSummaryMetadata.ColumnNames.Width;
                        string overrideRefFormula = "";
                        overrideRefFormula = "Width";
                        AddChangeLog(orgVal, currentValue, columnName, overrideRefFormula, dataType,
                                     enumName, lookForeignKeyFormula, overRideColumnName, lookupFormula,
                                     extraInfo, changeLogsList, hiddenFieldChange);
                    }
                }

                // Example: Height null before and 0.4 now gives no entry, because a null original
                // skips the block.
                orginalValue = GetOriginalColumnValue("Height");
                currentValue = str.Height;
                dataType = "System.Decimal";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orgVal = Convert.ToString(orginalValue);
                        bool hiddenFieldChange = false;
                        string lookupFormula = "";
                        string lookForeignKeyFormula = "";
                        string extraInfo = "";
                        string overRideColumnName = "";
                        overRideColumnName = "Quantity-Description-Weight";
                        string columnName = ConsignmentRowSummaryMetadata.ColumnNames.Height;
                        string overrideRefFormula = "";
                        overrideRefFormula = "Height";
                        AddChangeLog(orgVal, currentValue, columnName, overrideRefFormula, dataType,
                                     enumName, lookForeignKeyFormula, overRideColumnName, lookupFormula,
                                     extraInfo, changeLogsList, hiddenFieldChange);
                    }
                }

                // Example: CubicQty 2 to 3, with width 0.5, height 0.4 and length 1.2, changes
                // Cubic from 0.48 to 0.72 on the next checksum pass, which the Cubic block then
                // logs.
                orginalValue = GetOriginalColumnValue("CubicQty");
                currentValue = str.CubicQty;
                dataType = "System.Decimal";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orgVal = Convert.ToString(orginalValue);
                        bool hiddenFieldChange = false;
                        string lookupFormula = "";
                        string lookForeignKeyFormula = "";
                        string extraInfo = "";
                        string overRideColumnName = "";
                        overRideColumnName = "Quantity-Description-Weight";
                        string columnName = ConsignmentRowSummaryMetadata.ColumnNames.CubicQty;
                        string overrideRefFormula = "";
                        overrideRefFormula = "CubicQty";
                        AddChangeLog(orgVal, currentValue, columnName, overrideRefFormula, dataType,
                                     enumName, lookForeignKeyFormula, overRideColumnName, lookupFormula,
                                     extraInfo, changeLogsList, hiddenFieldChange);
                    }
                }

                // Cubic is derived by CalcConsignmentRowCrc rather than entered directly, but it
                // is compared and logged like the measured columns.
                orginalValue = GetOriginalColumnValue("Cubic");
                currentValue = str.Cubic;
                dataType = "System.Decimal";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orgVal = Convert.ToString(orginalValue);
                        bool hiddenFieldChange = false;
                        string lookupFormula = "";
                        string lookForeignKeyFormula = "";
                        string extraInfo = "";
                        string overRideColumnName = "";
                        overRideColumnName = "Quantity-Description-Weight";
                        string columnName = ConsignmentRowSummaryMetadata.ColumnNames.Cubic;
                        string overrideRefFormula = "";
                        overrideRefFormula = "Cubic";
                        AddChangeLog(orgVal, currentValue, columnName, overrideRefFormula, dataType,
                                     enumName, lookForeignKeyFormula, overRideColumnName, lookupFormula,
                                     extraInfo, changeLogsList, hiddenFieldChange);
                    }
                }


                // Reference has a display name of its own. A Reference cleared to null adds no
                // entry, because a null current value skips the block.
                orginalValue = GetOriginalColumnValue("Reference");
                currentValue = str.Reference;
                dataType = "System.String";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orgVal = Convert.ToString(orginalValue);
                        bool hiddenFieldChange = false;
                        string lookupFormula = "";
                        string lookForeignKeyFormula = "";
                        string extraInfo = "";
                        string overRideColumnName = "";
                        overRideColumnName = "Quantity-Description-Weight";
                        string columnName = ConsignmentRowSummaryMetadata.ColumnNames.Reference;
                        string overrideRefFormula = "";
                        overrideRefFormula = "Reference";
                        AddChangeLog(orgVal, currentValue, columnName, overrideRefFormula, dataType,
                                     enumName, lookForeignKeyFormula, overRideColumnName, lookupFormula,
                                     extraInfo, changeLogsList, hiddenFieldChange);
                    }
                }

                orginalValue = GetOriginalColumnValue("Uom");
                currentValue = str.Uom;
                dataType = "System.String";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orgVal = Convert.ToString(orginalValue);
                        bool hiddenFieldChange = false;
                        string lookupFormula = "";
                        string lookForeignKeyFormula = "";
                        string extraInfo = "";
                        string overRideColumnName = "";
                        overRideColumnName = "Quantity-Description-Weight";
                        string columnName = ConsignmentRowSummaryMetadata.ColumnNames.Uom;
                        string overrideRefFormula = "";
                        // The display name here differs from the column name, so the log shows
                        // WeightUOM for a Uom change.
                        overrideRefFormula = "WeightUOM";
                        AddChangeLog(orgVal, currentValue, columnName, overrideRefFormula, dataType,
                                     enumName, lookForeignKeyFormula, overRideColumnName, lookupFormula,
                                     extraInfo, changeLogsList, hiddenFieldChange);
                    }
                }


                orginalValue = GetOriginalColumnValue("StockCode");
                currentValue = str.StockCode;
                dataType = "System.String";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orgVal = Convert.ToString(orginalValue);
                        bool hiddenFieldChange = false;
                        string lookupFormula = "";
                        string lookForeignKeyFormula = "";
                        string extraInfo = "";
                        string overRideColumnName = "";
                        overRideColumnName = "Quantity-Description-Weight";
                        string columnName = ConsignmentRowSummaryMetadata.ColumnNames.StockCode;
                        string overrideRefFormula = "";
                        overrideRefFormula = "StockCode";
                        AddChangeLog(orgVal, currentValue, columnName, overrideRefFormula, dataType,
                                     enumName, lookForeignKeyFormula, overRideColumnName, lookupFormula,
                                     extraInfo, changeLogsList, hiddenFieldChange);
                    }
                }

                // PalletQty is compared as Int32 text, for example "4" to "5".
                orginalValue = GetOriginalColumnValue("PalletQty");
                currentValue = str.PalletQty;
                dataType = "System.Int32";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orgVal = Convert.ToString(orginalValue);
                        bool hiddenFieldChange = false;
                        string lookupFormula = "";
                        string lookForeignKeyFormula = "";
                        string extraInfo = "";
                        string overRideColumnName = "";
                        overRideColumnName = "Quantity-Description-Weight";
                        string columnName = ConsignmentRowSummaryMetadata.ColumnNames.PalletQty;
                        string overrideRefFormula = "";
                        overrideRefFormula = "PalletQty";
                        AddChangeLog(orgVal, currentValue, columnName, overrideRefFormula, dataType,
                                     enumName, lookForeignKeyFormula, overRideColumnName, lookupFormula,
                                     extraInfo, changeLogsList, hiddenFieldChange);
                    }
                }

                orginalValue = GetOriginalColumnValue("ConsignmentRowSummaryExtra1");
                currentValue = str.ConsignmentRowSummaryExtra1;
                dataType = "System.String";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orgVal = Convert.ToString(orginalValue);
                        bool hiddenFieldChange = false;
                        string lookupFormula = "";
                        string lookForeignKeyFormula = "";
                        string extraInfo = "";
                        string overRideColumnName = "";
                        overRideColumnName = "Quantity-Description-Weight";
                        string columnName = ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowSummaryExtra1;
                        string overrideRefFormula = "";
                        // The two extra columns are shown as Extra1 and Extra2 rather than by
                        // their full column names.
                        overrideRefFormula = "Extra1";
                        AddChangeLog(orgVal, currentValue, columnName, overrideRefFormula, dataType,
                                     enumName, lookForeignKeyFormula, overRideColumnName, lookupFormula,
                                     extraInfo, changeLogsList, hiddenFieldChange);
                    }
                }

                orginalValue = GetOriginalColumnValue("ConsignmentRowSummaryExtra2");
                currentValue = str.ConsignmentRowSummaryExtra2;
                dataType = "System.String";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orgVal = Convert.ToString(orginalValue);
                        bool hiddenFieldChange = false;
                        string lookupFormula = "";
                        string lookForeignKeyFormula = "";
                        string extraInfo = "";
                        string overRideColumnName = "";
                        overRideColumnName = "Quantity-Description-Weight";
                        string columnName = ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowSummaryExtra2;
                        string overrideRefFormula = "";
                        overrideRefFormula = "Extra2";
                        AddChangeLog(orgVal, currentValue, columnName, overrideRefFormula, dataType,
                                     enumName, lookForeignKeyFormula, overRideColumnName, lookupFormula,
                                     extraInfo, changeLogsList, hiddenFieldChange);
                    }
                }

                // The status block is the only one that sets a foreign key lookup name.
                orginalValue = GetOriginalColumnValue("ConsignmentRowSummaryStatus");
                currentValue = str.ConsignmentRowSummaryStatus;
                dataType = "System.Int32";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orgVal = Convert.ToString(orginalValue);
                        bool hiddenFieldChange = false;
                        string lookupFormula = "";
                        string lookForeignKeyFormula = "";
                        string extraInfo = "";
                        // The status value is logged with a foreign key lookup name so a reader of
                        // the log can resolve the id to text.
                        lookForeignKeyFormula = "ConsignmentItemStatus";
                        string overRideColumnName = "";
                        overRideColumnName = "Quantity-Description-Weight";
                        string columnName = ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowSummaryStatus;
                        string overrideRefFormula = "";
                        overrideRefFormula = "Status";
                        // By position, that lookup name ends up in the entry's EnumName, and
                        // Status in its DisplayFieldName.
                        AddChangeLog(orgVal, currentValue, columnName, overrideRefFormula, dataType,
                                     enumName, lookForeignKeyFormula, overRideColumnName, lookupFormula,
                                     extraInfo, changeLogsList, hiddenFieldChange);
                    }
                }

                // Notes changes are shown under DangerousGoods; the second notes column further
                // down has no display name.
                orginalValue = GetOriginalColumnValue("ConsignmentRowDangerousGoodsNotes");
                currentValue = str.ConsignmentRowDangerousGoodsNotes;
                dataType = "System.String";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orgVal = Convert.ToString(orginalValue);
                        bool hiddenFieldChange = false;
                        string lookupFormula = "";
                        string lookForeignKeyFormula = "";
                        string extraInfo = "";
                        string overRideColumnName = "";
                        overRideColumnName = "Quantity-Description-Weight";
                        string columnName = ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDangerousGoodsNotes;
                        string overrideRefFormula = "";
                        overrideRefFormula = "DangerousGoods";
                        AddChangeLog(orgVal, currentValue, columnName, overrideRefFormula, dataType,
                                     enumName, lookForeignKeyFormula, overRideColumnName, lookupFormula,
                                     extraInfo, changeLogsList, hiddenFieldChange);
                    }
                }

                // From this block on, overrideRefFormula stays empty, so these entries carry an
                // empty display name.
                orginalValue = GetOriginalColumnValue("ConsignmentRowForceFreightItem");
                currentValue = str.ConsignmentRowForceFreightItem;
                dataType = "System.String";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orgVal = Convert.ToString(orginalValue);
                        bool hiddenFieldChange = false;
                        string lookupFormula = "";
                        string lookForeignKeyFormula = "";
                        string extraInfo = "";
                        string overRideColumnName = "";
                        overRideColumnName = "Quantity-Description-Weight";
                        string columnName = ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowForceFreightItem;
                        string overrideRefFormula = "";
                        AddChangeLog(orgVal, currentValue, columnName, overrideRefFormula, dataType,
                                     enumName, lookForeignKeyFormula, overRideColumnName, lookupFormula,
                                     extraInfo, changeLogsList, hiddenFieldChange);
                    }
                }

                // The dangerous goods id is logged as raw Int64 text with no lookup name, so the
                // entry holds the number only.
                orginalValue = GetOriginalColumnValue("ConsignmentRowIdDangerousGoods");
                currentValue = str.ConsignmentRowIdDangerousGoods;
                dataType = "System.Int64";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orgVal = Convert.ToString(orginalValue);
                        bool hiddenFieldChange = false;
                        string lookupFormula = "";
                        string lookForeignKeyFormula = "";
                        string extraInfo = "";
                        string overRideColumnName = "";
                        overRideColumnName = "Quantity-Description-Weight";
                        string columnName = ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowIdDangerousGoods;
                        string overrideRefFormula = "";
                        AddChangeLog(orgVal, currentValue, columnName, overrideRefFormula, dataType,
                                     enumName, lookForeignKeyFormula, overRideColumnName, lookupFormula,
                                     extraInfo, changeLogsList, hiddenFieldChange);
                    }
                }

                orginalValue = GetOriginalColumnValue("ConsignmentRowIdItemTypeForReports");
                currentValue = str.ConsignmentRowIdItemTypeForReports;
                dataType = "System.Int64";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orgVal = Convert.ToString(orginalValue);
                        bool hiddenFieldChange = false;
                        string lookupFormula = "";
                        string lookForeignKeyFormula = "";
                        string extraInfo = "";
                        string overRideColumnName = "";
                        overRideColumnName = "Quantity-Description-Weight";
                        string columnName = ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowIdItemTypeForReports;
                        string overrideRefFormula = "";
                        AddChangeLog(orgVal, currentValue, columnName, overrideRefFormula, dataType,
                                     enumName, lookForeignKeyFormula, overRideColumnName, lookupFormula,
                                     extraInfo, changeLogsList, hiddenFieldChange);
                    }
                }

                orginalValue = GetOriginalColumnValue("ConsignmentRowOrderSummary");
                currentValue = str.ConsignmentRowOrderSummary;
                dataType = "System.String";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orgVal = Convert.ToString(orginalValue);
                        bool hiddenFieldChange = false;
                        string lookupFormula = "";
                        string lookForeignKeyFormula = "";
                        string extraInfo = "";
                        string overRideColumnName = "";
                        overRideColumnName = "Quantity-Description-Weight";
                        string columnName = ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowOrderSummary;
                        string overrideRefFormula = "";
                        AddChangeLog(orgVal, currentValue, columnName, overrideRefFormula, dataType,
                                     enumName, lookForeignKeyFormula, overRideColumnName, lookupFormula,
                                     extraInfo, changeLogsList, hiddenFieldChange);
                    }
                }

                orginalValue = GetOriginalColumnValue("ConsignmentRowForceFreightItemAgents");
                currentValue = str.ConsignmentRowForceFreightItemAgents;
                dataType = "System.String";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orgVal = Convert.ToString(orginalValue);
                        bool hiddenFieldChange = false;
                        string lookupFormula = "";
                        string lookForeignKeyFormula = "";
                        string extraInfo = "";
                        string overRideColumnName = "";
                        overRideColumnName = "Quantity-Description-Weight";
                        string columnName = ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowForceFreightItemAgents;
                        string overrideRefFormula = "";
                        AddChangeLog(orgVal, currentValue, columnName, overrideRefFormula, dataType,
                                     enumName, lookForeignKeyFormula, overRideColumnName, lookupFormula,
                                     extraInfo, changeLogsList, hiddenFieldChange);
                    }
                }

                // ChargeWeight is Int32, while the other charge measures are Decimal.
                orginalValue = GetOriginalColumnValue("ConsignmentRowChargeWeight");
                currentValue = str.ConsignmentRowChargeWeight;
                dataType = "System.Int32";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orgVal = Convert.ToString(orginalValue);
                        bool hiddenFieldChange = false;
                        string lookupFormula = "";
                        string lookForeignKeyFormula = "";
                        string extraInfo = "";
                        string overRideColumnName = "";
                        overRideColumnName = "Quantity-Description-Weight";
                        string columnName = ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowChargeWeight;
                        string overrideRefFormula = "";
                        AddChangeLog(orgVal, currentValue, columnName, overrideRefFormula, dataType,
                                     enumName, lookForeignKeyFormula, overRideColumnName, lookupFormula,
                                     extraInfo, changeLogsList, hiddenFieldChange);
                    }
                }

                orginalValue = GetOriginalColumnValue("ConsignmentRowChargeLength");
                currentValue = str.ConsignmentRowChargeLength;
                dataType = "System.Decimal";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orgVal = Convert.ToString(orginalValue);
                        bool hiddenFieldChange = false;
                        string lookupFormula = "";
                        string lookForeignKeyFormula = "";
                        string extraInfo = "";
                        string overRideColumnName = "";
                        overRideColumnName = "Quantity-Description-Weight";
                        string columnName = ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowChargeLength;
                        string overrideRefFormula = "";
                        AddChangeLog(orgVal, currentValue, columnName, overrideRefFormula, dataType,
                                     enumName, lookForeignKeyFormula, overRideColumnName, lookupFormula,
                                     extraInfo, changeLogsList, hiddenFieldChange);
                    }
                }

                orginalValue = GetOriginalColumnValue("ConsignmentRowChargeWidth");
                currentValue = str.ConsignmentRowChargeWidth;
                dataType = "System.Decimal";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orgVal = Convert.ToString(orginalValue);
                        bool hiddenFieldChange = false;
                        string lookupFormula = "";
                        string lookForeignKeyFormula = "";
                        string extraInfo = "";
                        string overRideColumnName = "";
                        overRideColumnName = "Quantity-Description-Weight";
                        string columnName = ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowChargeWidth;
                        string overrideRefFormula = "";
                        AddChangeLog(orgVal, currentValue, columnName, overrideRefFormula, dataType,
                                     enumName, lookForeignKeyFormula, overRideColumnName, lookupFormula,
                                     extraInfo, changeLogsList, hiddenFieldChange);
                    }
                }

                orginalValue = GetOriginalColumnValue("ConsignmentRowChargeHeight");
                currentValue = str.ConsignmentRowChargeHeight;
                dataType = "System.Decimal";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orgVal = Convert.ToString(orginalValue);
                        bool hiddenFieldChange = false;
                        string lookupFormula = "";
                        string lookForeignKeyFormula = "";
                        string extraInfo = "";
                        string overRideColumnName = "";
                        overRideColumnName = "Quantity-Description-Weight";
                        string columnName = ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowChargeHeight;
                        string overrideRefFormula = "";
                        AddChangeLog(orgVal, currentValue, columnName, overrideRefFormula, dataType,
                                     enumName, lookForeignKeyFormula, overRideColumnName, lookupFormula,
                                     extraInfo, changeLogsList, hiddenFieldChange);
                    }
                }

                orginalValue = GetOriginalColumnValue("ConsignmentRowChargeCubicQty");
                currentValue = str.ConsignmentRowChargeCubicQty;
                dataType = "System.Decimal";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orgVal = Convert.ToString(orginalValue);
                        bool hiddenFieldChange = false;
                        string lookupFormula = "";
                        string lookForeignKeyFormula = "";
                        string extraInfo = "";
                        string overRideColumnName = "";
                        overRideColumnName = "Quantity-Description-Weight";
                        string columnName = ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowChargeCubicQty;
                        string overrideRefFormula = "";
                        AddChangeLog(orgVal, currentValue, columnName, overrideRefFormula, dataType,
                                     enumName, lookForeignKeyFormula, overRideColumnName, lookupFormula,
                                     extraInfo, changeLogsList, hiddenFieldChange);
                    }
                }

                // ConsignmentRowChargeCubic is cleared and rebuilt on each checksum pass, and a
                // null on either side skips this block. Example: setting all charge measures to
                // zero turns it null, and no entry is made.
                orginalValue = GetOriginalColumnValue("ConsignmentRowChargeCubic");
                currentValue = str.ConsignmentRowChargeCubic;
                dataType = "System.Decimal";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orgVal = Convert.ToString(orginalValue);
                        bool hiddenFieldChange = false;
                        string lookupFormula = "";
                        string lookForeignKeyFormula = "";
                        string extraInfo = "";
                        string overRideColumnName = "";
                        overRideColumnName = "Quantity-Description-Weight";
                        string columnName = ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowChargeCubic;
                        string overrideRefFormula = "";
                        AddChangeLog(orgVal, currentValue, columnName, overrideRefFormula, dataType,
                                     enumName, lookForeignKeyFormula, overRideColumnName, lookupFormula,
                                     extraInfo, changeLogsList, hiddenFieldChange);
                    }
                }

                orginalValue = GetOriginalColumnValue("ConsignmentRowForceFreightItemAgentsPickup");
                currentValue = str.ConsignmentRowForceFreightItemAgentsPickup;
                dataType = "System.String";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orgVal = Convert.ToString(orginalValue);
                        bool hiddenFieldChange = false;
                        string lookupFormula = "";
                        string lookForeignKeyFormula = "";
                        string extraInfo = "";
                        string overRideColumnName = "";
                        overRideColumnName = "Quantity-Description-Weight";
                        string columnName = ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowForceFreightItemAgentsPickup;
                        string overrideRefFormula = "";
                        AddChangeLog(orgVal, currentValue, columnName, overrideRefFormula, dataType,
                                     enumName, lookForeignKeyFormula, overRideColumnName, lookupFormula,
                                     extraInfo, changeLogsList, hiddenFieldChange);
                    }
                }

                // This pairs with the Quantity block. Example: setting QuantityDecimal from 2 to
                // 2.5 writes Quantity 2 again, so only this block adds an entry, while the
                // Quantity text stays the same.
                orginalValue = GetOriginalColumnValue("QuantityDecimal");
                currentValue = str.QuantityDecimal;
                dataType = "System.Decimal";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orgVal = Convert.ToString(orginalValue);
                        bool hiddenFieldChange = false;
                        string lookupFormula = "";
                        string lookForeignKeyFormula = "";
                        string extraInfo = "";
                        string overRideColumnName = "";
                        overRideColumnName = "Quantity-Description-Weight";
                        string columnName = ConsignmentRowSummaryMetadata.ColumnNames.QuantityDecimal;
                        string overrideRefFormula = "";
                        AddChangeLog(orgVal, currentValue, columnName, overrideRefFormula, dataType,
                                     enumName, lookForeignKeyFormula, overRideColumnName, lookupFormula,
                                     extraInfo, changeLogsList, hiddenFieldChange);
                    }
                }

                orginalValue = GetOriginalColumnValue("ConsignmentRowChargeQty");
                currentValue = str.ConsignmentRowChargeQty;
                dataType = "System.Decimal";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orgVal = Convert.ToString(orginalValue);
                        bool hiddenFieldChange = false;
                        string lookupFormula = "";
                        string lookForeignKeyFormula = "";
                        string extraInfo = "";
                        string overRideColumnName = "";
                        overRideColumnName = "Quantity-Description-Weight";
                        string columnName = ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowChargeQty;
                        string overrideRefFormula = "";
                        AddChangeLog(orgVal, currentValue, columnName, overrideRefFormula, dataType,
                                     enumName, lookForeignKeyFormula, overRideColumnName, lookupFormula,
                                     extraInfo, changeLogsList, hiddenFieldChange);
                    }
                }

                // Example: WeightDecimal 12 to 12.5 leaves Weight at 12, so only this block logs;
                // Weight 12 to 13 changes both columns.
                orginalValue = GetOriginalColumnValue("WeightDecimal");
                currentValue = str.WeightDecimal;
                dataType = "System.Decimal";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orgVal = Convert.ToString(orginalValue);
                        bool hiddenFieldChange = false;
                        string lookupFormula = "";
                        string lookForeignKeyFormula = "";
                        string extraInfo = "";
                        string overRideColumnName = "";
                        overRideColumnName = "Quantity-Description-Weight";
                        string columnName = ConsignmentRowSummaryMetadata.ColumnNames.WeightDecimal;
                        string overrideRefFormula = "";
                        AddChangeLog(orgVal, currentValue, columnName, overrideRefFormula, dataType,
                                     enumName, lookForeignKeyFormula, overRideColumnName, lookupFormula,
                                     extraInfo, changeLogsList, hiddenFieldChange);
                    }
                }

                orginalValue = GetOriginalColumnValue("ItemContentsDescription");
                currentValue = str.ItemContentsDescription;
                dataType = "System.String";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orgVal = Convert.ToString(orginalValue);
                        bool hiddenFieldChange = false;
                        string lookupFormula = "";
                        string lookForeignKeyFormula = "";
                        string extraInfo = "";
                        string overRideColumnName = "";
                        overRideColumnName = "Quantity-Description-Weight";
                        string columnName = ConsignmentRowSummaryMetadata.ColumnNames.ItemContentsDescription;
                        string overrideRefFormula = "";
                        AddChangeLog(orgVal, currentValue, columnName, overrideRefFormula, dataType,
                                     enumName, lookForeignKeyFormula, overRideColumnName, lookupFormula,
                                     extraInfo, changeLogsList, hiddenFieldChange);
                    }
                }

                orginalValue = GetOriginalColumnValue("ConsignmentRowDgContainerType");
                currentValue = str.ConsignmentRowDgContainerType;
                dataType = "System.String";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orgVal = Convert.ToString(orginalValue);
                        bool hiddenFieldChange = false;
                        string lookupFormula = "";
                        string lookForeignKeyFormula = "";
                        string extraInfo = "";
                        string overRideColumnName = "";
                        overRideColumnName = "Quantity-Description-Weight";
                        string columnName = ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDgContainerType;
                        string overrideRefFormula = "";
                        AddChangeLog(orgVal, currentValue, columnName, overrideRefFormula, dataType,
                                     enumName, lookForeignKeyFormula, overRideColumnName, lookupFormula,
                                     extraInfo, changeLogsList, hiddenFieldChange);
                    }
                }

                orginalValue = GetOriginalColumnValue("ConsignmentRowDgNumberOfContainers");
                currentValue = str.ConsignmentRowDgNumberOfContainers;
                dataType = "System.String";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orgVal = Convert.ToString(orginalValue);
                        bool hiddenFieldChange = false;
                        string lookupFormula = "";
                        string lookForeignKeyFormula = "";
                        string extraInfo = "";
                        string overRideColumnName = "";
                        overRideColumnName = "Quantity-Description-Weight";
                        string columnName = ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDgNumberOfContainers;
                        string overrideRefFormula = "";
                        AddChangeLog(orgVal, currentValue, columnName, overrideRefFormula, dataType,
                                     enumName, lookForeignKeyFormula, overRideColumnName, lookupFormula,
                                     extraInfo, changeLogsList, hiddenFieldChange);
                    }
                }

                orginalValue = GetOriginalColumnValue("ConsignmentRowDgAggregateWeight");
                currentValue = str.ConsignmentRowDgAggregateWeight;
                dataType = "System.String";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orgVal = Convert.ToString(orginalValue);
                        bool hiddenFieldChange = false;
                        string lookupFormula = "";
                        string lookForeignKeyFormula = "";
                        string extraInfo = "";
                        string overRideColumnName = "";
                        overRideColumnName = "Quantity-Description-Weight";
                        string columnName = ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDgAggregateWeight;
                        string overrideRefFormula = "";
                        AddChangeLog(orgVal, currentValue, columnName, overrideRefFormula, dataType,
                                     enumName, lookForeignKeyFormula, overRideColumnName, lookupFormula,
                                     extraInfo, changeLogsList, hiddenFieldChange);
                    }
                }


                // Convert.ToString turns a Boolean original into True or False, and the comparison
                // is made on that text.
                orginalValue = GetOriginalColumnValue("ConsignmentRowContainsLarge");
                currentValue = str.ConsignmentRowContainsLarge;
                dataType = "System.Boolean";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orgVal = Convert.ToString(orginalValue);
                        bool hiddenFieldChange = false;
                        string lookupFormula = "";
                        string lookForeignKeyFormula = "";
                        string extraInfo = "";
                        string overRideColumnName = "";
                        overRideColumnName = "Quantity-Description-Weight";
                        string columnName = ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowContainsLarge;
                        string overrideRefFormula = "";
                        AddChangeLog(orgVal, currentValue, columnName, overrideRefFormula, dataType,
                                     enumName, lookForeignKeyFormula, overRideColumnName, lookupFormula,
                                     extraInfo, changeLogsList, hiddenFieldChange);
                    }
                }

                // Original values are filled once, from null or from a value not above zero. A
                // first fill from null therefore adds no entry, while a refill from 0 can.
                orginalValue = GetOriginalColumnValue("ConsignmentRowOriginalWeight");
                currentValue = str.ConsignmentRowOriginalWeight;
                dataType = "System.Decimal";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orgVal = Convert.ToString(orginalValue);
                        bool hiddenFieldChange = false;
                        string lookupFormula = "";
                        string lookForeignKeyFormula = "";
                        string extraInfo = "";
                        string overRideColumnName = "";
                        overRideColumnName = "Quantity-Description-Weight";
                        string columnName = ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowOriginalWeight;
                        string overrideRefFormula = "";
                        AddChangeLog(orgVal, currentValue, columnName, overrideRefFormula, dataType,
                                     enumName, lookForeignKeyFormula, overRideColumnName, lookupFormula,
                                     extraInfo, changeLogsList, hiddenFieldChange);
                    }
                }

                orginalValue = GetOriginalColumnValue("ConsignmentRowOriginalLength");
                currentValue = str.ConsignmentRowOriginalLength;
                dataType = "System.Decimal";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orgVal = Convert.ToString(orginalValue);
                        bool hiddenFieldChange = false;
                        string lookupFormula = "";
                        string lookForeignKeyFormula = "";
                        string extraInfo = "";
                        string overRideColumnName = "";
                        overRideColumnName = "Quantity-Description-Weight";
                        string columnName = ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowOriginalLength;
                        string overrideRefFormula = "";
                        AddChangeLog(orgVal, currentValue, columnName, overrideRefFormula, dataType,
                                     enumName, lookForeignKeyFormula, overRideColumnName, lookupFormula,
                                     extraInfo, changeLogsList, hiddenFieldChange);
                    }
                }

                orginalValue = GetOriginalColumnValue("ConsignmentRowOriginalWidth");
                currentValue = str.ConsignmentRowOriginalWidth;
                dataType = "System.Decimal";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orgVal = Convert.ToString(orginalValue);
                        bool hiddenFieldChange = false;
                        string lookupFormula = "";
                        string lookForeignKeyFormula = "";
                        string extraInfo = "";
                        string overRideColumnName = "";
                        overRideColumnName = "Quantity-Description-Weight";
                        string columnName = ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowOriginalWidth;
                        string overrideRefFormula = "";
                        AddChangeLog(orgVal, currentValue, columnName, overrideRefFormula, dataType,
                                     enumName, lookForeignKeyFormula, overRideColumnName, lookupFormula,
                                     extraInfo, changeLogsList, hiddenFieldChange);
                    }
                }

                orginalValue = GetOriginalColumnValue("ConsignmentRowOriginalHeight");
                currentValue = str.ConsignmentRowOriginalHeight;
                dataType = "System.Decimal";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orgVal = Convert.ToString(orginalValue);
                        bool hiddenFieldChange = false;
                        string lookupFormula = "";
                        string lookForeignKeyFormula = "";
                        string extraInfo = "";
                        string overRideColumnName = "";
                        overRideColumnName = "Quantity-Description-Weight";
                        string columnName = ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowOriginalHeight;
                        string overrideRefFormula = "";
                        AddChangeLog(orgVal, currentValue, columnName, overrideRefFormula, dataType,
                                     enumName, lookForeignKeyFormula, overRideColumnName, lookupFormula,
                                     extraInfo, changeLogsList, hiddenFieldChange);
                    }
                }

                orginalValue = GetOriginalColumnValue("ConsignmentRowCustomerCubicMulti");
                currentValue = str.ConsignmentRowCustomerCubicMulti;
                dataType = "System.Decimal";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orgVal = Convert.ToString(orginalValue);
                        bool hiddenFieldChange = false;
                        string lookupFormula = "";
                        string lookForeignKeyFormula = "";
                        string extraInfo = "";
                        string overRideColumnName = "";
                        overRideColumnName = "Quantity-Description-Weight";
                        string columnName = ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowCustomerCubicMulti;
                        string overrideRefFormula = "";
                        AddChangeLog(orgVal, currentValue, columnName, overrideRefFormula, dataType,
                                     enumName, lookForeignKeyFormula, overRideColumnName, lookupFormula,
                                     extraInfo, changeLogsList, hiddenFieldChange);
                    }
                }

                // Here and in the blocks below, the original value is looked up by the same
                // metadata constant used for columnName, instead of a string literal.
                orginalValue = GetOriginalColumnValue(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowIdDangerousGoods2);
                currentValue = str.ConsignmentRowIdDangerousGoods2;
                dataType = "System.Int64";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orgVal = Convert.ToString(orginalValue);
                        bool hiddenFieldChange = false;
                        string lookupFormula = "";
                        string lookForeignKeyFormula = "";
                        string extraInfo = "";
                        string overRideColumnName = "";
                        overRideColumnName = "Quantity-Description-Weight";
                        string columnName = ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowIdDangerousGoods2;
                        string overrideRefFormula = "";
                        AddChangeLog(orgVal, currentValue, columnName, overrideRefFormula, dataType,
                                     enumName, lookForeignKeyFormula, overRideColumnName, lookupFormula,
                                     extraInfo, changeLogsList, hiddenFieldChange);
                    }
                }

                orginalValue = GetOriginalColumnValue(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDgContainerType2);
                currentValue = str.ConsignmentRowDgContainerType2;
                dataType = "System.String";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orgVal = Convert.ToString(orginalValue);
                        bool hiddenFieldChange = false;
                        string lookupFormula = "";
                        string lookForeignKeyFormula = "";
                        string extraInfo = "";
                        string overRideColumnName = "";
                        overRideColumnName = "Quantity-Description-Weight";
                        string columnName = ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDgContainerType2;
                        string overrideRefFormula = "";
                        AddChangeLog(orgVal, currentValue, columnName, overrideRefFormula, dataType,
                                     enumName, lookForeignKeyFormula, overRideColumnName, lookupFormula,
                                     extraInfo, changeLogsList, hiddenFieldChange);
                    }
                }

                orginalValue = GetOriginalColumnValue(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDgNumberOfContainers2);
                currentValue = str.ConsignmentRowDgNumberOfContainers2;
                dataType = "System.String";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orgVal = Convert.ToString(orginalValue);
                        bool hiddenFieldChange = false;
                        string lookupFormula = "";
                        string lookForeignKeyFormula = "";
                        string extraInfo = "";
                        string overRideColumnName = "";
                        overRideColumnName = "Quantity-Description-Weight";
                        string columnName = ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDgNumberOfContainers2;
                        string overrideRefFormula = "";
                        AddChangeLog(orgVal, currentValue, columnName, overrideRefFormula, dataType,
                                     enumName, lookForeignKeyFormula, overRideColumnName, lookupFormula,
                                     extraInfo, changeLogsList, hiddenFieldChange);
                    }
                }

                orginalValue = GetOriginalColumnValue(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDgAggregateWeight2);
                currentValue = str.ConsignmentRowDgAggregateWeight2;
                dataType = "System.String";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orgVal = Convert.ToString(orginalValue);
                        bool hiddenFieldChange = false;
                        string lookupFormula = "";
                        string lookForeignKeyFormula = "";
                        string extraInfo = "";
                        string overRideColumnName = "";
                        overRideColumnName = "Quantity-Description-Weight";
                        string columnName = ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDgAggregateWeight2;
                        string overrideRefFormula = "";
                        AddChangeLog(orgVal, currentValue, columnName, overrideRefFormula, dataType,
                                     enumName, lookForeignKeyFormula, overRideColumnName, lookupFormula,
                                     extraInfo, changeLogsList, hiddenFieldChange);
                    }
                }

                orginalValue = GetOriginalColumnValue(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDangerousGoodsNotes2);
                currentValue = str.ConsignmentRowDangerousGoodsNotes2;
                dataType = "System.String";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orgVal = Convert.ToString(orginalValue);
                        bool hiddenFieldChange = false;
                        string lookupFormula = "";
                        string lookForeignKeyFormula = "";
                        string extraInfo = "";
                        string overRideColumnName = "";
                        overRideColumnName = "Quantity-Description-Weight";
                        string columnName = ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDangerousGoodsNotes2;
                        string overrideRefFormula = "";
                        AddChangeLog(orgVal, currentValue, columnName, overrideRefFormula, dataType,
                                     enumName, lookForeignKeyFormula, overRideColumnName, lookupFormula,
                                     extraInfo, changeLogsList, hiddenFieldChange);
                    }
                }

                // Entries are appended in block order, so a change in this column is the last
                // entry the method adds.
                orginalValue = GetOriginalColumnValue(ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowCustomerWeightValueCharged);
                currentValue = str.ConsignmentRowCustomerWeightValueCharged;
                dataType = "System.Decimal";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orgVal = Convert.ToString(orginalValue);
                        bool hiddenFieldChange = false;
                        string lookupFormula = "";
                        string lookForeignKeyFormula = "";
                        string extraInfo = "";
                        string overRideColumnName = "";
                        overRideColumnName = "Quantity-Description-Weight";
                        string columnName = ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowCustomerWeightValueCharged;
                        string overrideRefFormula = "";
                        AddChangeLog(orgVal, currentValue, columnName, overrideRefFormula, dataType,
                                     enumName, lookForeignKeyFormula, overRideColumnName, lookupFormula,
                                     extraInfo, changeLogsList, hiddenFieldChange);
                    }
                }

            }
        }

        /// <summary>
        /// Builds one DataChangeLogger entry keyed by this row's id and appends it to the caller's
        /// list. Nothing is written to the database here; that happens later in DataLog.ProcessLog.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName,
                               string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName,
                               string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo,
                               List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            // Id is this row's key; LogChanges only adds entries for modified rows, which already
            // have one. DataSetname is fixed, so the log can tell entries from this table apart.
            var changeLog = new DataChangeLogger
                                {
                                    Id = IdConsignmentRowSummary,
                                    DataSetname = "ConsignmentRowSummary",
                                    FieldName = columnName,
                                    OldValue = orginalValue,
                                    NewValue = currentValue,
                                    DataType = dataType,
                                    DisplayFieldName =
                                        overrideColumnName,
                                    EnumName =
                                        enumName,
                                    LookupRefFormula =
                                        lookupRefFormula,
                                    LookupForeignKeyFormula =
                                        lookupForeignKeyFormula,
                                    DataTypeExtraInfo =
                                        extraInfo,
                                    HiddenDataChange =
                                        hiddenDataChange
                                };
            // The list is handed to DataLog.ProcessLog only after base.Save returns, so entries
            // from a save that throws are not written.
            changeLogsList.Add(changeLog);
        }

        /// <summary>
        /// Every exception is swallowed, so a problem with performance logging never fails the save
        /// that called it. A null query string is replaced with an empty string.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            // Log the results
            try
            {
                // The enabled check sits inside the try, so a failure while reading it is also
                // swallowed and the method simply returns.
                if (!DataLog.LogDatabasePerformanceLoggerEnabled) return;

                queryStr = queryStr.IfNullOrEmpty(string.Empty);

                // Save passes rowCount 1, QueryTypes.Save and the last query text; the table name
                // is fixed.
                DataLog.ProcessLog(new DatabasePerformanceLogger("ConsignmentRowSummary", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            {
            }
        }




		/// <summary>
		/// Deletes by key without loading the row. AcceptChanges first marks the new entity as
		/// unchanged, so MarkAsDeleted treats it as an existing row and the save issues a delete
		/// rather than an insert. This goes through Save(), including the fan-out to other database
		/// groups.
		/// </summary>
		public static void Delete(System.Int64 idConsignmentRowSummary)
		{
			var obj = new ConsignmentRowSummary();
			// Only the key is set. The parameterless Save uses it to find the row in every other
			// group and delete it there when present.
			obj.IdConsignmentRowSummary = idConsignmentRowSummary;
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save();
		}

		/// <summary>
		/// Same as above, but through the access-type overload. When SaveNoChecks is false, that
		/// overload also refreshes the parent consignment CRC.
		/// </summary>
		public static void Delete(System.Int64 idConsignmentRowSummary, esSqlAccessType sqlAccessType)
		{
			var obj = new ConsignmentRowSummary();
			obj.IdConsignmentRowSummary = idConsignmentRowSummary;
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			// Save(esSqlAccessType) runs CalcConsignmentRowCrc, which returns at once for a
			// deleted row, and then the base save. IdConsignment is never set on this object, so
			// the parent refresh is skipped.
			obj.Save(sqlAccessType);
		}

		/// <summary>
		/// A new map is built on each read. Both column names are IdConsignmentRowSummary, since
		/// items hold this row's key under the same name, and the key has one part.
		/// </summary>
		public static esPrefetchMap Prefetch_ConsignmentItemCollectionByIdConsignmentRowSummary
		{
			get
			{
				return new esPrefetchMap()
				{
					PrefetchDelegate = ConsignmentItemCollectionByIdConsignmentRowSummary_Delegate,
					PropertyName = "ConsignmentItemCollectionByIdConsignmentRowSummary",
					MyColumnName = "IdConsignmentRowSummary",
					ParentColumnName = "IdConsignmentRowSummary",
					IsMultiPartKey = false
				};
			}
		}

		/// <summary>
		/// Joins the item query to this table on IdConsignmentRowSummary for prefetching. The first
		/// query in the chain becomes the root, and the parent alias is passed on as the next
		/// level.
		/// </summary>
		private static void ConsignmentItemCollectionByIdConsignmentRowSummary_Delegate( esPrefetchParameters data)
		{
			// The parent query gets a fresh alias from data, so repeated joins within one prefetch
			// do not clash.
			ConsignmentRowSummaryQuery parent = new ConsignmentRowSummaryQuery(data.NextAlias());
			// A query left in data.You by an earlier level is reused as the item query; otherwise
			// a new aliased one is made.
			ConsignmentItemQuery me = data.You != null ? data.You as ConsignmentItemQuery : new ConsignmentItemQuery(data.NextAlias());

			// The first level to run sets the root, and later levels leave it as it is.
			if (data.Root == null) { data.Root = me; }		

			// Every join hangs off the root, so each prefetch level adds one inner join to the
			// same query.
			data.Root.InnerJoin(parent).On(parent.IdConsignmentRowSummary == me.IdConsignmentRowSummary);

			// The parent becomes data.You, so the next level joins its own table to this one.
			data.You = parent;
		}		
		
		private ConsignmentItemCollection _ConsignmentItemCollectionByIdConsignmentRowSummary;
		[XmlIgnore]		
		public ConsignmentItemCollection ConsignmentItemCollectionByIdConsignmentRowSummary
		{
			// Created on first access and cached. Items are loaded by this row's key only when
			// lazy loading is enabled; otherwise an empty collection is returned. The collection
			// is registered as a post-save child so new items receive this row's key after it is
			// saved.
			get
			{
				if (_ConsignmentItemCollectionByIdConsignmentRowSummary == null)
				{
					_ConsignmentItemCollectionByIdConsignmentRowSummary = new ConsignmentItemCollection();
					// The collection and its query both take the connection name resolved for this
					// row's group.
					_ConsignmentItemCollectionByIdConsignmentRowSummary.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ConsignmentRowSummary", "CollLoad");
					
					this.SetPostSave("ConsignmentItemCollectionByIdConsignmentRowSummary", _ConsignmentItemCollectionByIdConsignmentRowSummary);

                    _ConsignmentItemCollectionByIdConsignmentRowSummary.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ConsignmentRowSummary", "CollLoad");
                    if (!this.es.IsLazyLoadDisabled)
                    {
					    // The filter uses this row's key as it stands when the collection is first
					    // built. ApplyPostSaveKeys later sets the key on items added before this
					    // row was saved.
					    _ConsignmentItemCollectionByIdConsignmentRowSummary.Query.Where(_ConsignmentItemCollectionByIdConsignmentRowSummary.Query.IdConsignmentRowSummary == this.IdConsignmentRowSummary);
					    _ConsignmentItemCollectionByIdConsignmentRowSummary.Query.Load();
                    }

					// The foreign key is recorded on the collection so items added to it later can
					// take this row's id.
					_ConsignmentItemCollectionByIdConsignmentRowSummary.fks.Add(ConsignmentItemMetadata.ColumnNames.IdConsignmentRowSummary, this.IdConsignmentRowSummary);
				}

				return _ConsignmentItemCollectionByIdConsignmentRowSummary;
			}
			
			set
            {
                // Only null is accepted. Assigning null drops the cached collection and its
                // post-save registration, so the next read reloads it.
                if (value != null) throw new Exception("'value' Must be null");

                // When nothing is cached, assigning null does nothing.
                if (_ConsignmentItemCollectionByIdConsignmentRowSummary != null)
                {
                    // Removing the post-save registration first means the dropped collection is no
                    // longer saved with this row.
                    this.RemovePostSave("ConsignmentItemCollectionByIdConsignmentRowSummary");
                    _ConsignmentItemCollectionByIdConsignmentRowSummary = null;
				}
			} 
		}	
		
	
		[XmlIgnore]
		public Consignment UpToConsignmentByIdConsignment
		{
			get
			{
				// Returns null whenever lazy loading is disabled, even if a parent was assigned
				// earlier.
				if (this.es.IsLazyLoadDisabled) return null;

				// Loaded once when IdConsignment has a value, then cached. The parent is
				// registered to save before this row so its key is available.
				if (_UpToConsignmentByIdConsignment == null && IdConsignment.HasValue)
				{
					// The parent is created once and reused until the setter clears the cache.
					_UpToConsignmentByIdConsignment = new Consignment();
					// Both the entity and its query use the connection name resolved for this
					// row's group.
					_UpToConsignmentByIdConsignment.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ConsignmentRowSummary", "CollLoad");
					// Registration happens before the load, so the parent is linked for pre-save
					// whether or not the load finds a row.
					this.SetPreSave("UpToConsignmentByIdConsignment", _UpToConsignmentByIdConsignment);
					_UpToConsignmentByIdConsignment.Query.Where(_UpToConsignmentByIdConsignment.Query.IdConsignment == this.IdConsignment);
					_UpToConsignmentByIdConsignment.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ConsignmentRowSummary", "CollLoad");
					// If no consignment has this key, the load finds nothing, and the empty entity
					// is still cached and returned.
					_UpToConsignmentByIdConsignment.Query.Load();
				}

				// This is null when IdConsignment has no value and no parent was cached.
				return _UpToConsignmentByIdConsignment;
			}
			
			// Assigning a parent copies its key into IdConsignment. Assigning null clears both the
			// key and the cache.
			set
			{
				// The old registration is dropped first, so a replaced parent is no longer saved
				// ahead of this row.
				this.RemovePreSave("UpToConsignmentByIdConsignment");
				

				if(value == null)
				{
					// Clearing the key and the cache together keeps the next read from loading the
					// previous parent.
					this.IdConsignment = null;
					this._UpToConsignmentByIdConsignment = null;
				}
				else
				{
					// The key is copied now. If the parent is new and has no key yet,
					// ApplyPreSaveKeys copies it again before this row is saved.
					this.IdConsignment = value.IdConsignment;
					this._UpToConsignmentByIdConsignment = value;
					this.SetPreSave("UpToConsignmentByIdConsignment", _UpToConsignmentByIdConsignment);
				}
				
			}
		}
		

		protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			esEntityCollectionBase coll = null;

			// Only this name is known; any other name returns null.
			if (name == "ConsignmentItemCollectionByIdConsignmentRowSummary")
			{
				// Reading through the property creates the collection when needed, with the same
				// loading rules as a direct read.
				coll = this.ConsignmentItemCollectionByIdConsignmentRowSummary;
			}

			return coll;
		}

		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			// Lists the item collection as the single child property, described by its collection
			// type and a ConsignmentItem instance.
			props.Add(new esPropertyDescriptor(this, "ConsignmentItemCollectionByIdConsignmentRowSummary", typeof(ConsignmentItemCollection), new ConsignmentItem()));

			return props;
		}


		/// <summary>
		/// Before saving, the key is taken from the attached parent, so a parent key assigned
		/// during the parent's own insert flows into this row. Deleted rows are skipped.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			// The cached field is read rather than the property, so no parent is loaded here, and
			// a parent assigned while lazy loading is disabled still passes its key.
			if (!this.es.IsDeleted && this._UpToConsignmentByIdConsignment != null)
			{
				this.IdConsignment = this._UpToConsignmentByIdConsignment.IdConsignment;
			}
		}

		/// <summary>
		/// After saving, only newly added items receive this row's id. Existing items keep the key
		/// they already have.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
			// The field is checked rather than the property, so a collection that was never read
			// is not created or loaded here.
			if(_ConsignmentItemCollectionByIdConsignmentRowSummary != null)
			{
				foreach(ConsignmentItem obj in _ConsignmentItemCollectionByIdConsignmentRowSummary)
				{
					// Items loaded from the database keep their key. Example: an item added to the
					// collection before this row's insert takes this row's new key once the insert
					// is done.
					if(obj.es.IsAdded)
					{
						obj.IdConsignmentRowSummary = this.IdConsignmentRowSummary;
					}
				}
			}
		}
	}
}
