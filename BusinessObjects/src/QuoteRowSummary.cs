/*
 * Extends the QuoteRowSummary entity with save logic that derives each row's cubic figure, keeps
 * the parent Quote's totals current, copies the row into other database groups and records
 * field-level change and timing logs. Save(esSqlAccessType) computes Cubic through
 * CalcQuoteRowInfo, saves the row, then reloads and recalculates the owning Quote. Save() sets the
 * connection for the row's database group and builds a copy for each group returned by
 * IfCommonSavetoOtherGroupNumbers. It gathers change entries through LogChanges and AddChangeLog
 * before the base save, and saves the copies only afterwards so new copies can take the key the
 * main insert produced. Copies carry lookForOtherTablesToSave set to false, which stops them from
 * fanning out again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Xml.Serialization;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;
using BusinessObjects;

namespace BusinessObjects
{
	/// <summary>
	/// Represents the dbo.QuoteRowSummary table.
	/// </summary>
	[Serializable]
    [System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[XmlType("QuoteRowSummary")]
	public class QuoteRowSummary : esQuoteRowSummary
	{

		#region Protected Member

        /// <summary>
        /// Cleared on the per-group copies that Save() builds, so a copy's own Save() only writes
        /// the row and returns, skipping the fan-out, the change log and the timing log; it is true
        /// on every row made by the constructor, including those made through Clone&lt;T&gt;.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;

		#endregion
		
		#region Constructors

		public QuoteRowSummary()
		{
            // SaveNoChecks starts false, so Save(esSqlAccessType) runs its calculation and quote
            // update unless a caller sets it.
            this.SaveNoChecks = false;
		}
		
		#endregion

        /// <summary>
        /// When true, Save(esSqlAccessType) returns at once and writes nothing; Save() does not
        /// read this flag, so it only affects that overload.
        /// </summary>
        internal bool SaveNoChecks { get; set; }

        /// <summary>
        /// Runs in a fixed order: Cubic is derived first so the base save writes it, then the row
        /// is saved, and only then is the owning Quote reloaded from the database and its totals
        /// recalculated.
        /// </summary>
        public override void Save(esSqlAccessType sqlAccessType)
        {
            // Returns before any calculation or write, so with the flag set neither this row nor
            // its quote is saved.
            if (this.SaveNoChecks) return;

            CalcQuoteRowInfo(this);

            base.Save(sqlAccessType);

            // A row without IdQuote has no quote to update. For a row with IdQuote 42, Quote 42 is
            // loaded by primary key, recalculated with CalcQuoteTotals and saved with the same
            // access type.
            if (this.IdQuote != null)
            {
                Quote quote = new Quote();
                quote.LoadByPrimaryKey(this.IdQuote.GetValueOrDefault(0));
                Quote.CalcQuoteTotals(quote);
                quote.SaveNoChecks = true;
                quote.Save(sqlAccessType);
            }
        }

        /// <summary>
        /// Fills in Cubic on a row before it is written; called by Save(esSqlAccessType) and by the
        /// collection's batch save, and leaves rows marked Deleted untouched.
        /// </summary>
        internal static void CalcQuoteRowInfo(QuoteRowSummary row)
        {
            if (row.RowState == esDataRowState.Deleted)
            {
                return;
            }

            // The product is taken when at least one factor is above zero, so a single zero factor
            // yields Cubic 0, while a row whose four factors are all zero or below keeps whatever
            // Cubic it already had.
            if (row.CubicQty > 0 || row.Width > 0 || row.Height > 0 || row.Length > 0)
            {
                // Example: CubicQty 2, Width 0.5, Height 0.4 and Length 1.2 give 2 × 0.5 × 0.4 ×
                // 1.2 = 0.48.
                row.Cubic = row.CubicQty * row.Width * row.Height * row.Length;
            }
        }

        #region Override Properties and methods just to pass off to the partial methods for debugging

        /// <summary>
        /// RootHidden makes the debugger show the base entries directly instead of nesting them
        /// under a Debug node; the getter only forwards to base.Debug.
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
        /// This is an override without the "new" keyword that EntitySpaces doesn't create by default.
        /// This allows the common call to the generic CreateInstance() method to work.
        /// </summary>
        /// <returns></returns>
        public override esEntity CreateInstance()
        {
            return new QuoteRowSummary();
        }

        /// <summary>
        /// Builds a new T through its parameterless constructor and copies every current column
        /// except those whose lower-cased name begins with "id". That skips IdQuoteRowSummary and
        /// also IdQuote and IdDangerousGoods, so the copy has no key and none of those links;
        /// Save() assigns IdQuoteRowSummary on copies itself.
        /// </summary>
        public override T Clone<T>()
        {
            T copy = Activator.CreateInstance<T>();
            var listOfColumns = this.GetCurrentListOfColumns();
            foreach (var columnName in listOfColumns)
            {
                // Don't copy Id columns
                if (columnName.ToLower().StartsWith("id")) continue;

                // The cast through object lets the generic T be treated as esEntity for SetColumn;
                // if T does not derive from esEntity the cast throws InvalidCastException.
                var obj = this.GetColumn(columnName);
                ((esEntity)(object)copy).SetColumn(columnName, obj);
            }
            return copy;
        }

        /// <summary>
        /// Same column filter as Clone&lt;T&gt;, but writes into an existing entity, overwriting
        /// its non-Id columns and leaving its Id columns, including its key, as they were. Save()
        /// uses it to push this row's current values onto a copy loaded from another group.
        /// </summary>
        public void Clone(esEntity entity)
        {
            var listOfColumns = this.GetCurrentListOfColumns();
            foreach (var columnName in listOfColumns)
            {
                // Don't copy Id columns
                if (columnName.ToLower().StartsWith("id")) continue;

                var obj = this.GetColumn(columnName);
                entity.SetColumn(columnName, obj);
            }
        }
		#endregion

        /// <summary>
        /// Saves the row in its own database group and mirrors it into the other groups. Copies are
        /// prepared before the main save but written after it, and the change log is gathered
        /// before the main save and processed after it.
        /// </summary>
        public override void Save()
        {
            // Picks the connection for the SQL1 set and this entity's forced database group,
            // tagged with table "QuoteRowSummary" and operation "Save".
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, base.forceDatabaseGroup, "QuoteRowSummary", "Save");

            // Captured before base.Save so the loop at the end still knows whether this call
            // inserted the row.
            var isNewRecord = this.RowState == esDataRowState.Added;

            List<QuoteRowSummary> itemsToSave = new List<QuoteRowSummary>();
            // A copy built by an earlier Save() has this flag false and takes the else branch: a
            // bare base.Save with no copies, change log or timing log.
            if (lookForOtherTablesToSave)
            {
                // Lists the other database group numbers this table is also written to; an empty
                // list means no copies, and the method goes on to a normal logged save.
                var otherDatabasesToSaveTo = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("QuoteRowSummary", base.forceDatabaseGroup);

                foreach (var item in otherDatabasesToSaveTo)
                {
                    // For an update, the row with the same key is looked up in the target group so
                    // that its existing record there is the one updated.
                    if (this.RowState == esDataRowState.Modified)
                    {
                        QuoteRowSummary tempRow = new QuoteRowSummary();
                        tempRow.ForceDataBaseGroup(item);
                        bool results = tempRow.LoadByPrimaryKey(base.IdQuoteRowSummary);

                        // When the target group has no row with this key and the group is not 0, a
                        // fresh copy is built that will be inserted with the same
                        // IdQuoteRowSummary; auto-increment is switched off on that column so the
                        // explicit key value is written instead of a generated one.
                        if (results == false && item != 0)
                        {
                            tempRow = Clone<QuoteRowSummary>();

                            tempRow.IdQuoteRowSummary = base.IdQuoteRowSummary;
                            tempRow.Meta.Columns.FindByColumnName("IdQuoteRowSummary").IsAutoIncrement = false;

                            tempRow.ForceDataBaseGroup(item);
                            tempRow.RowState = esDataRowState.Added;
                        }
                        // Whether loaded or freshly built, the copy receives this row's current
                        // non-Id values through Clone(esEntity) and is kept from fanning out
                        // again.
                        tempRow.lookForOtherTablesToSave = false;
                        this.Clone(tempRow);
                        itemsToSave.Add(tempRow);
                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // For an insert the key does not exist yet, so the copy is made without Id
                        // columns and gets IdQuoteRowSummary only after base.Save below. Rows in
                        // any other state, including Deleted, add no copies.
                        QuoteRowSummary tempRow = this.Clone<QuoteRowSummary>();
                        tempRow.ForceDataBaseGroup(item);
                        tempRow.lookForOtherTablesToSave = false;
                        itemsToSave.Add(tempRow);
                    }
                }
            }
            else
            {
                // For a copy, the connection name chosen above follows the group given to
                // ForceDataBaseGroup, so this write goes to that copy's group.
                base.Save();
                return;
            }


            // Timing covers change collection, the main write and log processing, but not the
            // copies saved afterwards.
            DateTime startQuery = DateTime.UtcNow;

            List<LoggingBase> changeLogsList = new List<LoggingBase>();
            // Called before base.Save while RowState is still Modified and the original column
            // values describe the pending change; entries only land in the local list here.
            this.LogChanges(changeLogsList);
            this.SetSearchText();

            base.Save();


            // Change entries reach DataLog only after the write has succeeded; if base.Save
            // throws, nothing from this call is logged.
            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }

            


            DateTime endQuery = DateTime.UtcNow;
            // Reports one row and the text of the last query issued by this entity's query object.
            LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);



            // Copies are written only after the main row so that a new row's key can be passed on.
            // Example: base.Save gives a new row IdQuoteRowSummary 1001; each queued copy is set
            // to 1001 with auto-increment off and saved in its own group, where
            // lookForOtherTablesToSave being false makes its Save() a plain write.
            foreach (var item in itemsToSave)
            {
                if (isNewRecord)
                {
                    item.IdQuoteRowSummary = this.IdQuoteRowSummary;
                    item.Meta.Columns.FindByColumnName("IdQuoteRowSummary").IsAutoIncrement = false;
                }
                item.Save();
            }
        }

        internal void SetSearchText()
        {
            if (this.RowState != esDataRowState.Added &&
                this.RowState != esDataRowState.Modified)
            {
                return;
            }
        }

        /// <summary>
        /// Maps a column name to the full name of its CLR type, matching the dType strings
        /// LogChanges uses. The match is exact and case-sensitive, so "Quantity" gives
        /// "System.Int32" while "quantity" or an unknown name gives an empty string.
        /// </summary>
        public string GetColumnType(string columnName) {
			switch (columnName) {
                case "IdQuoteRowSummary":return "System.Int64";
                case "IdQuote":return "System.Int64";
                case "Quantity":return "System.Int32";
                case "Description":return "System.String";
                case "Weight":return "System.Int32";
                case "Length":return "System.Decimal";
                case "Width":return "System.Decimal";
                case "Height":return "System.Decimal";
                case "CubicQty":return "System.Decimal";
                case "Cubic":return "System.Decimal";
                case "Reference":return "System.String";
                case "Uom":return "System.String";
                case "ForceFreightItem":return "System.String";
                case "IdDangerousGoods":return "System.Int64";
                case "QuoteRowStatus":return "System.Int32";
                case "DangerousGoodsNote":return "System.String";
                case "Price":return "System.Decimal";
                case "QuoteRowExtra1":return "System.String";
                case "QuoteRowExtra2":return "System.String";
                case "ItemContentsDescription":return "System.String";
                default:return "";
			}
		}

        /// <summary>
        /// Appends one change entry for each of 19 columns whose value differs from its original:
        /// every column named in GetColumnType except IdQuoteRowSummary. Only Modified rows are
        /// inspected; Added and Deleted rows add nothing. Each block converts the original with
        /// Convert.ToString and compares it as text with the current string value, and only when
        /// both are non-null, so a change to or from null adds no entry.
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (this.RowState != esDataRowState.Modified)
            {
                return;
            }

            Object originalValue = null;
            String currentValue = null;
            string dType = string.Empty;
            string enumName = string.Empty;

            // A move to a different parent quote is logged like any other field; original 42
            // against current "57" gives OldValue "42" and NewValue "57".
            originalValue = this.GetOriginalColumnValue(QuoteRowSummaryMetadata.ColumnNames.IdQuote);
            currentValue = str.IdQuote;
            dType = "System.Int64";
            enumName = string.Empty;
            if (originalValue != null && currentValue != null)
            {
                if (Convert.ToString(originalValue) != currentValue)
                {
                    string orginalValue = Convert.ToString(originalValue);
                    bool isHiddenDataChange = false;
                    string displayFieldName = "";
                    string lookupFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string displayFieldClean = "IdQuote";
                    string overrideDisplayField = "";
                    AddChangeLog(orginalValue, currentValue, displayFieldClean, overrideDisplayField, dType, enumName, displayFieldName, lookupFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, isHiddenDataChange);
                }
            }

            // Values that are equal as text, such as original 5 and current "5", produce no entry.
            originalValue = this.GetOriginalColumnValue(QuoteRowSummaryMetadata.ColumnNames.Quantity);
            currentValue = str.Quantity;
            dType = "System.Int32";
            enumName = string.Empty;
            if (originalValue != null && currentValue != null)
            {
                if (Convert.ToString(originalValue) != currentValue)
                {
                    string orginalValue = Convert.ToString(originalValue);
                    bool isHiddenDataChange = false;
                    string displayFieldName = "";
                    string lookupFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string displayFieldClean = "Quantity";
                    string overrideDisplayField = "";
                    AddChangeLog(orginalValue, currentValue, displayFieldClean, overrideDisplayField, dType, enumName, displayFieldName, lookupFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, isHiddenDataChange);
                }
            }

            // The != operator compares strings ordinally and case-sensitively, so a change of
            // letter case alone is logged.
            originalValue = this.GetOriginalColumnValue(QuoteRowSummaryMetadata.ColumnNames.Description);
            currentValue = str.Description;
            dType = "System.String";
            enumName = string.Empty;
            if (originalValue != null && currentValue != null)
            {
                if (Convert.ToString(originalValue) != currentValue)
                {
                    string orginalValue = Convert.ToString(originalValue);
                    bool isHiddenDataChange = false;
                    string displayFieldName = "";
                    string lookupFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string displayFieldClean = "Description";
                    string overrideDisplayField = "";
                    AddChangeLog(orginalValue, currentValue, displayFieldClean, overrideDisplayField, dType, enumName, displayFieldName, lookupFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, isHiddenDataChange);
                }
            }

            originalValue = this.GetOriginalColumnValue(QuoteRowSummaryMetadata.ColumnNames.Weight);
            currentValue = str.Weight;
            dType = "System.Int32";
            enumName = string.Empty;
            if (originalValue != null && currentValue != null)
            {
                if (Convert.ToString(originalValue) != currentValue)
                {
                    string orginalValue = Convert.ToString(originalValue);
                    bool isHiddenDataChange = false;
                    string displayFieldName = "";
                    string lookupFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string displayFieldClean = "Weight";
                    string overrideDisplayField = "";
                    AddChangeLog(orginalValue, currentValue, displayFieldClean, overrideDisplayField, dType, enumName, displayFieldName, lookupFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, isHiddenDataChange);
                }
            }

            // Length, Width, Height and CubicQty are the factors of Cubic; when one of them and
            // Cubic both differ from their originals, each gets its own entry.
            originalValue = this.GetOriginalColumnValue(QuoteRowSummaryMetadata.ColumnNames.Length);
            currentValue = str.Length;
            dType = "System.Decimal";
            enumName = string.Empty;
            if (originalValue != null && currentValue != null)
            {
                if (Convert.ToString(originalValue) != currentValue)
                {
                    string orginalValue = Convert.ToString(originalValue);
                    bool isHiddenDataChange = false;
                    string displayFieldName = "";
                    string lookupFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string displayFieldClean = "Length";
                    string overrideDisplayField = "";
                    AddChangeLog(orginalValue, currentValue, displayFieldClean, overrideDisplayField, dType, enumName, displayFieldName, lookupFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, isHiddenDataChange);
                }
            }

            originalValue = this.GetOriginalColumnValue(QuoteRowSummaryMetadata.ColumnNames.Width);
            currentValue = str.Width;
            dType = "System.Decimal";
            enumName = string.Empty;
            if (originalValue != null && currentValue != null)
            {
                if (Convert.ToString(originalValue) != currentValue)
                {
                    string orginalValue = Convert.ToString(originalValue);
                    bool isHiddenDataChange = false;
                    string displayFieldName = "";
                    string lookupFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string displayFieldClean = "Width";
                    string overrideDisplayField = "";
                    AddChangeLog(orginalValue, currentValue, displayFieldClean, overrideDisplayField, dType, enumName, displayFieldName, lookupFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, isHiddenDataChange);
                }
            }

            originalValue = this.GetOriginalColumnValue(QuoteRowSummaryMetadata.ColumnNames.Height);
            currentValue = str.Height;
            dType = "System.Decimal";
            enumName = string.Empty;
            if (originalValue != null && currentValue != null)
            {
                if (Convert.ToString(originalValue) != currentValue)
                {
                    string orginalValue = Convert.ToString(originalValue);
                    bool isHiddenDataChange = false;
                    string displayFieldName = "";
                    string lookupFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string displayFieldClean = "Height";
                    string overrideDisplayField = "";
                    AddChangeLog(orginalValue, currentValue, displayFieldClean, overrideDisplayField, dType, enumName, displayFieldName, lookupFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, isHiddenDataChange);
                }
            }

            originalValue = this.GetOriginalColumnValue(QuoteRowSummaryMetadata.ColumnNames.CubicQty);
            currentValue = str.CubicQty;
            dType = "System.Decimal";
            enumName = string.Empty;
            if (originalValue != null && currentValue != null)
            {
                if (Convert.ToString(originalValue) != currentValue)
                {
                    string orginalValue = Convert.ToString(originalValue);
                    bool isHiddenDataChange = false;
                    string displayFieldName = "";
                    string lookupFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string displayFieldClean = "CubicQty";
                    string overrideDisplayField = "";
                    AddChangeLog(orginalValue, currentValue, displayFieldClean, overrideDisplayField, dType, enumName, displayFieldName, lookupFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, isHiddenDataChange);
                }
            }

            // Save() itself does not call CalcQuoteRowInfo, so the Cubic compared here is whatever
            // value the row holds when Save() runs.
            originalValue = this.GetOriginalColumnValue(QuoteRowSummaryMetadata.ColumnNames.Cubic);
            currentValue = str.Cubic;
            dType = "System.Decimal";
            enumName = string.Empty;
            if (originalValue != null && currentValue != null)
            {
                if (Convert.ToString(originalValue) != currentValue)
                {
                    string orginalValue = Convert.ToString(originalValue);
                    bool isHiddenDataChange = false;
                    string displayFieldName = "";
                    string lookupFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string displayFieldClean = "Cubic";
                    string overrideDisplayField = "";
                    AddChangeLog(orginalValue, currentValue, displayFieldClean, overrideDisplayField, dType, enumName, displayFieldName, lookupFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, isHiddenDataChange);
                }
            }

            originalValue = this.GetOriginalColumnValue(QuoteRowSummaryMetadata.ColumnNames.Reference);
            currentValue = str.Reference;
            dType = "System.String";
            enumName = string.Empty;
            if (originalValue != null && currentValue != null)
            {
                if (Convert.ToString(originalValue) != currentValue)
                {
                    string orginalValue = Convert.ToString(originalValue);
                    bool isHiddenDataChange = false;
                    string displayFieldName = "";
                    string lookupFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string displayFieldClean = "Reference";
                    string overrideDisplayField = "";
                    AddChangeLog(orginalValue, currentValue, displayFieldClean, overrideDisplayField, dType, enumName, displayFieldName, lookupFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, isHiddenDataChange);
                }
            }

            originalValue = this.GetOriginalColumnValue(QuoteRowSummaryMetadata.ColumnNames.Uom);
            currentValue = str.Uom;
            dType = "System.String";
            enumName = string.Empty;
            if (originalValue != null && currentValue != null)
            {
                if (Convert.ToString(originalValue) != currentValue)
                {
                    string orginalValue = Convert.ToString(originalValue);
                    bool isHiddenDataChange = false;
                    string displayFieldName = "";
                    string lookupFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string displayFieldClean = "Uom";
                    string overrideDisplayField = "";
                    AddChangeLog(orginalValue, currentValue, displayFieldClean, overrideDisplayField, dType, enumName, displayFieldName, lookupFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, isHiddenDataChange);
                }
            }

            originalValue = this.GetOriginalColumnValue(QuoteRowSummaryMetadata.ColumnNames.ForceFreightItem);
            currentValue = str.ForceFreightItem;
            dType = "System.String";
            enumName = string.Empty;
            if (originalValue != null && currentValue != null)
            {
                if (Convert.ToString(originalValue) != currentValue)
                {
                    string orginalValue = Convert.ToString(originalValue);
                    bool isHiddenDataChange = false;
                    string displayFieldName = "";
                    string lookupFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string displayFieldClean = "ForceFreightItem";
                    string overrideDisplayField = "";
                    AddChangeLog(orginalValue, currentValue, displayFieldClean, overrideDisplayField, dType, enumName, displayFieldName, lookupFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, isHiddenDataChange);
                }
            }

            // The Clone methods skip this column because its name starts with "id", but it is
            // still logged here like any other field.
            originalValue = this.GetOriginalColumnValue(QuoteRowSummaryMetadata.ColumnNames.IdDangerousGoods);
            currentValue = str.IdDangerousGoods;
            dType = "System.Int64";
            enumName = string.Empty;
            if (originalValue != null && currentValue != null)
            {
                if (Convert.ToString(originalValue) != currentValue)
                {
                    string orginalValue = Convert.ToString(originalValue);
                    bool isHiddenDataChange = false;
                    string displayFieldName = "";
                    string lookupFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string displayFieldClean = "IdDangerousGoods";
                    string overrideDisplayField = "";
                    AddChangeLog(orginalValue, currentValue, displayFieldClean, overrideDisplayField, dType, enumName, displayFieldName, lookupFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, isHiddenDataChange);
                }
            }

            // Logged as its Int32 number in text form, for example "2", with an empty enum name.
            originalValue = this.GetOriginalColumnValue(QuoteRowSummaryMetadata.ColumnNames.QuoteRowStatus);
            currentValue = str.QuoteRowStatus;
            dType = "System.Int32";
            enumName = string.Empty;
            if (originalValue != null && currentValue != null)
            {
                if (Convert.ToString(originalValue) != currentValue)
                {
                    string orginalValue = Convert.ToString(originalValue);
                    bool isHiddenDataChange = false;
                    string displayFieldName = "";
                    string lookupFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string displayFieldClean = "QuoteRowStatus";
                    string overrideDisplayField = "";
                    AddChangeLog(orginalValue, currentValue, displayFieldClean, overrideDisplayField, dType, enumName, displayFieldName, lookupFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, isHiddenDataChange);
                }
            }

            originalValue = this.GetOriginalColumnValue(QuoteRowSummaryMetadata.ColumnNames.DangerousGoodsNote);
            currentValue = str.DangerousGoodsNote;
            dType = "System.String";
            enumName = string.Empty;
            if (originalValue != null && currentValue != null)
            {
                if (Convert.ToString(originalValue) != currentValue)
                {
                    string orginalValue = Convert.ToString(originalValue);
                    bool isHiddenDataChange = false;
                    string displayFieldName = "";
                    string lookupFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string displayFieldClean = "DangerousGoodsNote";
                    string overrideDisplayField = "";
                    AddChangeLog(orginalValue, currentValue, displayFieldClean, overrideDisplayField, dType, enumName, displayFieldName, lookupFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, isHiddenDataChange);
                }
            }

            // Equality is decided by the text of both sides, so numerically equal decimals whose
            // text differs count as a change.
            originalValue = this.GetOriginalColumnValue(QuoteRowSummaryMetadata.ColumnNames.Price);
            currentValue = str.Price;
            dType = "System.Decimal";
            enumName = string.Empty;
            if (originalValue != null && currentValue != null)
            {
                if (Convert.ToString(originalValue) != currentValue)
                {
                    string orginalValue = Convert.ToString(originalValue);
                    bool isHiddenDataChange = false;
                    string displayFieldName = "";
                    string lookupFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string displayFieldClean = "Price";
                    string overrideDisplayField = "";
                    AddChangeLog(orginalValue, currentValue, displayFieldClean, overrideDisplayField, dType, enumName, displayFieldName, lookupFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, isHiddenDataChange);
                }
            }

            originalValue = this.GetOriginalColumnValue(QuoteRowSummaryMetadata.ColumnNames.QuoteRowExtra1);
            currentValue = str.QuoteRowExtra1;
            dType = "System.String";
            enumName = string.Empty;
            if (originalValue != null && currentValue != null)
            {
                if (Convert.ToString(originalValue) != currentValue)
                {
                    string orginalValue = Convert.ToString(originalValue);
                    bool isHiddenDataChange = false;
                    string displayFieldName = "";
                    string lookupFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string displayFieldClean = "QuoteRowExtra1";
                    string overrideDisplayField = "";
                    AddChangeLog(orginalValue, currentValue, displayFieldClean, overrideDisplayField, dType, enumName, displayFieldName, lookupFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, isHiddenDataChange);
                }
            }

            originalValue = this.GetOriginalColumnValue(QuoteRowSummaryMetadata.ColumnNames.QuoteRowExtra2);
            currentValue = str.QuoteRowExtra2;
            dType = "System.String";
            enumName = string.Empty;
            if (originalValue != null && currentValue != null)
            {
                if (Convert.ToString(originalValue) != currentValue)
                {
                    string orginalValue = Convert.ToString(originalValue);
                    bool isHiddenDataChange = false;
                    string displayFieldName = "";
                    string lookupFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string displayFieldClean = "QuoteRowExtra2";
                    string overrideDisplayField = "";
                    AddChangeLog(orginalValue, currentValue, displayFieldClean, overrideDisplayField, dType, enumName, displayFieldName, lookupFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, isHiddenDataChange);
                }
            }

            // Last of the 19 checks; the method ends with changeLogsList holding zero or more new
            // entries and writes nothing itself.
            originalValue = this.GetOriginalColumnValue(QuoteRowSummaryMetadata.ColumnNames.ItemContentsDescription);
            currentValue = str.ItemContentsDescription;
            dType = "System.String";
            enumName = string.Empty;
            if (originalValue != null && currentValue != null)
            {
                if (Convert.ToString(originalValue) != currentValue)
                {
                    string orginalValue = Convert.ToString(originalValue);
                    bool isHiddenDataChange = false;
                    string displayFieldName = "";
                    string lookupFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string displayFieldClean = "ItemContentsDescription";
                    string overrideDisplayField = "";
                    AddChangeLog(orginalValue, currentValue, displayFieldClean, overrideDisplayField, dType, enumName, displayFieldName, lookupFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, isHiddenDataChange);
                }
            }

        }

        /// <summary>
        /// Wraps one field change in a DataChangeLogger keyed by this row's IdQuoteRowSummary under
        /// data set "QuoteRowSummary" and appends it to the caller's list; nothing is written until
        /// the caller passes the list to DataLog.ProcessLog. columnName becomes FieldName and
        /// overrideColumnName becomes DisplayFieldName.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            // Id is read at the time of the call, before the save, which for a Modified row
            // already holds its key.
            DataChangeLogger ad = new DataChangeLogger
            {
                Id = this.IdQuoteRowSummary,
                DataSetname = "QuoteRowSummary",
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


            changeLogsList.Add(ad);
        }

        #region Performance

        /// <summary>
        /// Sends one timing record for this table to DataLog when performance logging is enabled.
        /// Any exception inside is swallowed, so a logging failure never reaches the Save that
        /// called it.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (DataLog.LogDatabasePerformanceLoggerEnabled == false)
                {
                    return;
                }

                queryStr = queryStr.IfNullOrEmpty(string.Empty);

                var dpa1 = new DatabasePerformanceLogger("QuoteRowSummary", startQuery, endQuery, queryStr, rowCount, queryType);

                DataLog.ProcessLog(dpa1);

            }
            catch { }
        }

        #endregion


        #region Static Methods

        /// <summary>
        /// Deletes by key without loading the row: AcceptChanges makes the key-only entity look
        /// like an existing row, and MarkAsDeleted then turns the save into a delete. Through
        /// Save(), the Deleted state means LogChanges adds nothing and no per-group copies are
        /// queued.
        /// </summary>
        public static void Delete(System.Int64 idQuoteRowSummary)
		{
			var obj = new QuoteRowSummary();
			obj.IdQuoteRowSummary = idQuoteRowSummary;

			obj.AcceptChanges();		
			obj.MarkAsDeleted();
			obj.Save();
		}

		/// <summary>
		/// Same key-only delete through Save(esSqlAccessType): CalcQuoteRowInfo skips the Deleted
		/// row, and since IdQuote is never set on this entity the quote-total step after the save
		/// does not run.
		/// </summary>
		public static void Delete(System.Int64 idQuoteRowSummary, esSqlAccessType sqlAccessType)
		{
			var obj = new QuoteRowSummary();
			obj.IdQuoteRowSummary = idQuoteRowSummary;

			obj.AcceptChanges();		
			obj.MarkAsDeleted();
			obj.Save(sqlAccessType);
		}

		#endregion

        #region UpTo___ByPropertyName Properties

        /// <summary>
        /// Lazily loads the parent Quote whose IdQuote matches this row's and caches it; returns
        /// null when lazy loading is disabled or IdQuote is null. Once cached, the same object is
        /// returned even if IdQuote later changes, until the setter replaces or clears it.
        /// </summary>
        [XmlIgnore]
        public BusinessObjects.Quote UpToQuoteByIdQuote
        {
            get
            {
                if (base.es.IsLazyLoadDisabled) return null;

                if (_UpToQuoteByIdQuote == null && IdQuote != null)
                {
                    _UpToQuoteByIdQuote = new BusinessObjects.Quote();
                    // Both the quote entity and its query get the connection for this row's
                    // database group, tagged "CollLoad", so the parent is read from the same group
                    // as the row.
                    _UpToQuoteByIdQuote.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, base.forceDatabaseGroup, "QuoteRowSummary", "CollLoad");
                    // Registering it with SetPreSave lets ApplyPreSaveKeys copy its IdQuote back
                    // into this row before save.
                    this.SetPreSave("UpToQuoteByIdQuote", _UpToQuoteByIdQuote);
                    _UpToQuoteByIdQuote.Query.Where(_UpToQuoteByIdQuote.Query.IdQuote == this.IdQuote);
                    _UpToQuoteByIdQuote.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, base.forceDatabaseGroup, "QuoteRowSummary", "CollLoad");
                    _UpToQuoteByIdQuote.Query.Load();
                }

                return _UpToQuoteByIdQuote;
            }

            set
            {
                // The old registration is dropped first, so at most one quote is registered under
                // this name.
                this.RemovePreSave("UpToQuoteByIdQuote");

                // Assigning null unlinks the row: IdQuote becomes null and the cache is cleared.
                if (value == null)
                {
                    this.IdQuote = null;
                    this._UpToQuoteByIdQuote = null;
                }
                else
                {
                    // IdQuote is copied now and again by ApplyPreSaveKeys, so a quote whose
                    // IdQuote changes after assignment still supplies the value it holds when
                    // ApplyPreSaveKeys runs.
                    this.IdQuote = value.IdQuote;
                    this._UpToQuoteByIdQuote = value;
                    this.SetPreSave("UpToQuoteByIdQuote", this._UpToQuoteByIdQuote);
                }

            }
        }

        #endregion


        /// <summary>
        /// Refreshes IdQuote from the linked quote before save; on deleted rows or when no quote is
        /// linked, IdQuote keeps its current value.
        /// </summary>
        protected override void ApplyPreSaveKeys()
        {
            if (!this.es.IsDeleted && this._UpToQuoteByIdQuote != null)
            {
                this.IdQuote = this._UpToQuoteByIdQuote.IdQuote;
            }
        }

    }

}
