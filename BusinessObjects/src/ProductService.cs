/*
 * Extends the generated ProductService entity with a Save that routes the row to a database group
 * chosen from session data, logs column changes and timing, and mirrors inserts and updates into
 * further database groups. Save first builds copies for each extra group, then logs changes, saves
 * this row, and finally saves the copies, so that an inserted row's new key can be handed on to
 * them. Copies are made with the Clone methods, which skip id-prefixed columns, and are marked
 * through lookForOtherTablesToSave so that saving a copy skips logging and fan-out. LogChanges and
 * AddChangeLog collect change entries into a list that Save passes to DataLog after the database
 * write.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;
using System.Collections.Generic;

namespace BusinessObjects
{
	[Serializable]
	[System.Xml.Serialization.XmlType("ProductService")]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	public class ProductService : esProductService
	{
		/// <summary>
		/// When true, Save fans the row out to the other groups; copies built inside Save set it to
		/// false so their own Save goes straight to base.Save and cannot fan out again.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		#region Class Constructor
		public ProductService()
		{ }
		#endregion

		#region Override/New Default Properties



		/// <summary>
		/// RootHidden makes the debugger list the base entries directly instead of under a Debug
		/// node.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{

				return base.Debug;

			}
		}
		#endregion

		#region CreateInstance

		/// <summary>
		/// Returns the derived type so that base code creating entities through this factory gets a
		/// ProductService, not the generated base class.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new ProductService();
		}
		#endregion

		#region Clone

		/// <summary>
		/// Builds a new T with its parameterless constructor and copies every current column whose
		/// lowercased name does not start with "id". For example IdProductService and IdClient are
		/// skipped while GroupParentIdProductService is copied, so the caller must set key and
		/// client columns itself. The cast to esEntity means T must derive from it at runtime.
		/// </summary>
		public override T Clone<T>()
		{
			T copy = (T)System.Activator.CreateInstance(typeof(T));

			foreach (string name in GetCurrentListOfColumns())
			{
                if (!name.ToLower().StartsWith("id")) 
                {
                    object value = GetColumn(name);
                    ((esEntity)copy).SetColumn(name, value);
                }
			}

			return copy;
		}

		/// <summary>
		/// Same column filter as Clone&lt;T&gt;, but writes onto an existing entity; Save uses it
		/// to refresh a copy that was loaded from another group while leaving that copy's id
		/// columns untouched.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (string name in GetCurrentListOfColumns())
			{
                if (!name.ToLower().StartsWith("id")) 
                {
                    object value = GetColumn(name);
                    entity.SetColumn(name, value);
                }
			}
		}

		#endregion


		#region Save

		/// <summary>
		/// Order matters here: copies are prepared from the unsaved row state, this row is saved,
		/// and only then are copies saved so they can receive the key produced by this insert.
		/// </summary>
		public override void Save()
		{
            // Routing to save table, forceDatabaseGroup is from Interface Paramter
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ProductService", "Save");
                
            // Captured before base.Save because the post-save loop must still know that this row
            // was an insert.
            bool setAutoIncrementLater = (this.RowState == esDataRowState.Added);

            List<ProductService> dataMovementList = new List<ProductService>();
            // Copies (flag false) skip the group loop, logging and timing and go straight to
            // base.Save below.
            if (lookForOtherTablesToSave)
            {


                // Group numbers that also hold this table for the current forced group; an empty
                // list means no copies are built and the method behaves like a plain logged save.
                List<int> lstSavetoGroups = SessionData.IfCommonSavetoOtherGroupNumbers("ProductService", this.forceDatabaseGroup);
                foreach (int ig in lstSavetoGroups)
                {
                    // For an update, the copy is loaded by key from the target group so the update
                    // applies to that group's existing row.
                    if (this.RowState == esDataRowState.Modified)
                    {
                        ProductService db = new ProductService();//create a duplicate entity
                        db.ForceDataBaseGroup(ig); //from interface , check if exists
                        // If the row is missing in a group other than 0, the copy is rebuilt as an
                        // insert carrying this row's key, with auto-increment turned off on its
                        // key column so that key is written rather than generated.
                        if ((db.LoadByPrimaryKey(this.IdProductService) == false) && (ig != 0))// not exists and not system db
                        {
                            db = this.Clone<ProductService>();
                            db.IdProductService = this.IdProductService;
                            db.Meta.Columns.FindByColumnName("IdProductService").IsAutoIncrement = false;
                            db.ForceDataBaseGroup(ig);

                            db.RowState = esDataRowState.Added;
                        }
                        db.lookForOtherTablesToSave = false;
                        // Overwrites the copy's non-id columns with this row's current values,
                        // whether it was loaded or rebuilt above.
                        this.Clone(db);
                        dataMovementList.Add(db);

                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // For an insert, the clone has no key yet; IdClient must be set by hand
                        // because Clone skips every column beginning with "id". The key is
                        // assigned after base.Save in the final loop.
                        ProductService db = this.Clone<ProductService>(); //db is new, so save directly
                        db.IdClient = this.IdClient;
                        db.ForceDataBaseGroup(ig);
                        db.lookForOtherTablesToSave = false;
                        dataMovementList.Add(db);

                    }
                }
            }
            else
            {
                // Path taken by copies: a bare save with no change log, search text or timing.
                base.Save();
                return;
            }

            

            // Timing spans change logging, search text and the save itself, and is reported with a
            // row count of 1.
            DateTime StartQueryTime = DateTime.UtcNow;
            List<LoggingBase> changeLogsList = new List<LoggingBase>();

            // Logging
            this.LogChanges(changeLogsList);

            // Set Search text colmun
            this.SetSearchText();
    

            // This row is written before any copy, so on an insert the generated IdProductService
            // exists when the copies are saved.
            base.Save();

            // Change entries are only handed to DataLog after the save has run, and only when at
            // least one column was recorded.
            if (changeLogsList.Count > 0)
                DataLog.ProcessLog(changeLogsList);

            DateTime EndQueryTime = DateTime.UtcNow;
            ProductService.LogDatabasePerformance(StartQueryTime, EndQueryTime, QueryTypes.Save, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);

            // Each copy's Save takes the early base.Save branch because its flag is false. For an
            // insert that got key 42 here, every copy is given IdProductService 42 with
            // auto-increment off, so each group stores the same key.
            foreach (ProductService db in dataMovementList)
            {
                if (setAutoIncrementLater)
                {
                        db.IdProductService = this.IdProductService;
                    db.Meta.Columns.FindByColumnName("IdProductService").IsAutoIncrement = false;
                }
                db.Save();
            }

            
        }
        // seach text columns to update
        internal void SetSearchText()
        {
            if ((this.RowState != esDataRowState.Added) && (this.RowState != esDataRowState.Modified))
                return;
        }

      

		#endregion

        /// <summary>
        /// Maps each of the 15 entity column names to its CLR type name, matching the dataType
        /// strings used in LogChanges; any other name, including a wrong-case one, returns an empty
        /// string.
        /// </summary>
        public string GetColumnType(string columnName)
        {

            switch (columnName)
            {
                case "IdProductService":
                    return "System.Int64";
                case "IdClient":
                    return "System.Int64";
                case "ProductServiceStatus":
                    return "System.Int32";
                case "ProductServerCreatedDate":
                    return "System.DateTime";
                case "ProductServiceCreatedIdUser":
                    return "System.Int64";
                case "ProductServiceTitle":
                    return "System.String";
                case "ProductServiceCode":
                    return "System.String";
                case "ProductServiceDefaultWeight":
                    return "System.Decimal";
                case "ProductServiceDescription":
                    return "System.String";
                case "ProductServiceType":
                    return "System.Int32";
                case "GroupParentIdProductService":
                    return "System.Int64";
                case "ProductServiceAka":
                    return "System.String";
                case "ProductServiceDefaultSalePrice":
                    return "System.Decimal";
                case "ProductServiceDefaultCostPrice":
                    return "System.Decimal";
                case "ProductServicePriority":
                    return "System.Int32";
                default:
                    return "";
            }

        }

        #region Data changes

		//LogChanges to DataChangeLogger
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			// Inserts and deletes produce no entries; only rows in the Modified state are compared
			// column by column.
			if (RowState != esDataRowState.Modified) 
                return;

			// These locals are reused by every column block below and overwritten at the start of
			// each.
			object originalValue;
			string currentValue;
			string columnName = string.Empty;
			string overrideColumnName = string.Empty;
			string dataType = string.Empty;
			string dataTypeExtraInfo = string.Empty;

			#region Column IdClient

			// Each block compares the original value's string form with the current string form
			// from str; if either side is null the column is skipped, so a value changing to or
			// from null adds no entry. IdProductService itself is not compared.
			originalValue = this.GetOriginalColumnValue("IdClient");
			currentValue = this.str.IdClient;
            dataType = "System.Int64";
			dataTypeExtraInfo = string.Empty; 
            

            // Comparison is by text, so an original of 5 and a current "5" count as unchanged.
            if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
			{
				string originalValueDetail = Convert.ToString(originalValue);
                bool hiddenDataChange = false;
                string extraInfo = "";
				string lookupForeignKeyFormula = "";
				string lookupRefFormula = "";
				string enmumName = "";
                columnName = "IdClient";
                overrideColumnName = ""; 
				AddChangeLog(originalValueDetail, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enmumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
			}

			#endregion

			#region Column ProductServiceStatus

			originalValue = this.GetOriginalColumnValue("ProductServiceStatus");
            currentValue = this.str.ProductServiceStatus;
            dataType = "System.Int32";
			dataTypeExtraInfo = string.Empty; 
            

            if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
			{
				string originalValueDetail = Convert.ToString(originalValue);
                bool hiddenDataChange = false;
                string extraInfo = "";
				string lookupForeignKeyFormula = "";
				string lookupRefFormula = "";
				string enmumName = "";
                columnName = "ProductServiceStatus";
                overrideColumnName = ""; 
				AddChangeLog(originalValueDetail, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enmumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
			}

			#endregion

			#region Column ProductServerCreatedDate

			originalValue = this.GetOriginalColumnValue("ProductServerCreatedDate");
            currentValue = this.str.ProductServerCreatedDate;
            dataType = "System.DateTime";
			dataTypeExtraInfo = string.Empty; 
            

            if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
			{
				string originalValueDetail = Convert.ToString(originalValue);
                bool hiddenDataChange = false;
                // For the date column the logged old and new values are replaced by tick counts,
                // while the decision to log still rests on the string comparison above.
                if (originalValue is DateTime) 
                {
                    DateTime originalValueDateTime = (DateTime)originalValue;
                    originalValueDetail = originalValueDateTime.Ticks.ToString();
                    // This replaces the shared currentValue, which the next block reassigns before
                    // use.
                    currentValue = this.ProductServerCreatedDate.Ticks.ToString();
                }
                string extraInfo = "";
				string lookupForeignKeyFormula = "";
				string lookupRefFormula = "";
				string enmumName = "";
                columnName = "ProductServerCreatedDate";
                overrideColumnName = ""; 
				AddChangeLog(originalValueDetail, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enmumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
			}

			#endregion

			#region Column ProductServiceCreatedIdUser

			originalValue = this.GetOriginalColumnValue("ProductServiceCreatedIdUser");
            currentValue = this.str.ProductServiceCreatedIdUser;
            dataType = "System.Int64";
			dataTypeExtraInfo = string.Empty; 
            

            if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
			{
				string originalValueDetail = Convert.ToString(originalValue);
                bool hiddenDataChange = false;
                string extraInfo = "";
				string lookupForeignKeyFormula = "";
				string lookupRefFormula = "";
				string enmumName = "";
                columnName = "ProductServiceCreatedIdUser";
                overrideColumnName = ""; 
				AddChangeLog(originalValueDetail, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enmumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
			}

			#endregion

			#region Column ProductServiceTitle

			originalValue = this.GetOriginalColumnValue("ProductServiceTitle");
            currentValue = this.str.ProductServiceTitle;
            dataType = "System.String";
			dataTypeExtraInfo = string.Empty; 
            

            if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
			{
				string originalValueDetail = Convert.ToString(originalValue);
                bool hiddenDataChange = false;
                string extraInfo = "";
				string lookupForeignKeyFormula = "";
				string lookupRefFormula = "";
				string enmumName = "";
                columnName = "ProductServiceTitle";
                overrideColumnName = ""; 
				AddChangeLog(originalValueDetail, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enmumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
			}

			#endregion

			#region Column ProductServiceCode

			originalValue = this.GetOriginalColumnValue("ProductServiceCode");
            currentValue = this.str.ProductServiceCode;
            dataType = "System.String";
			dataTypeExtraInfo = string.Empty; 
            

            if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
			{
				string originalValueDetail = Convert.ToString(originalValue);
                bool hiddenDataChange = false;
                string extraInfo = "";
				string lookupForeignKeyFormula = "";
				string lookupRefFormula = "";
				string enmumName = "";
                columnName = "ProductServiceCode";
                overrideColumnName = ""; 
				AddChangeLog(originalValueDetail, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enmumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
			}

			#endregion

			#region Column ProductServiceDefaultWeight

			originalValue = this.GetOriginalColumnValue("ProductServiceDefaultWeight");
            currentValue = this.str.ProductServiceDefaultWeight;
            dataType = "System.Decimal";
			dataTypeExtraInfo = string.Empty; 
            

            if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
			{
				string originalValueDetail = Convert.ToString(originalValue);
                bool hiddenDataChange = false;
                string extraInfo = "";
				string lookupForeignKeyFormula = "";
				string lookupRefFormula = "";
				string enmumName = "";
                columnName = "ProductServiceDefaultWeight";
                overrideColumnName = ""; 
				AddChangeLog(originalValueDetail, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enmumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
			}

			#endregion

			#region Column ProductServiceDescription

			originalValue = this.GetOriginalColumnValue("ProductServiceDescription");
            currentValue = this.str.ProductServiceDescription;
            dataType = "System.String";
			dataTypeExtraInfo = string.Empty; 
            

            if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
			{
				string originalValueDetail = Convert.ToString(originalValue);
                bool hiddenDataChange = false;
                string extraInfo = "";
				string lookupForeignKeyFormula = "";
				string lookupRefFormula = "";
				string enmumName = "";
                columnName = "ProductServiceDescription";
                overrideColumnName = ""; 
				AddChangeLog(originalValueDetail, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enmumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
			}

			#endregion

			#region Column ProductServiceType

			originalValue = this.GetOriginalColumnValue("ProductServiceType");
            currentValue = this.str.ProductServiceType;
            dataType = "System.Int32";
			dataTypeExtraInfo = string.Empty; 
            

            if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
			{
				string originalValueDetail = Convert.ToString(originalValue);
                bool hiddenDataChange = false;
                string extraInfo = "";
				string lookupForeignKeyFormula = "";
				string lookupRefFormula = "";
				string enmumName = "";
                columnName = "ProductServiceType";
                overrideColumnName = ""; 
				AddChangeLog(originalValueDetail, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enmumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
			}

			#endregion

			#region Column GroupParentIdProductService

			originalValue = this.GetOriginalColumnValue("GroupParentIdProductService");
            currentValue = this.str.GroupParentIdProductService;
            dataType = "System.Int64";
			dataTypeExtraInfo = string.Empty; 
            

            if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
			{
				string originalValueDetail = Convert.ToString(originalValue);
                bool hiddenDataChange = false;
                string extraInfo = "";
				string lookupForeignKeyFormula = "";
				string lookupRefFormula = "";
				string enmumName = "";
                columnName = "GroupParentIdProductService";
                overrideColumnName = ""; 
				AddChangeLog(originalValueDetail, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enmumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
			}

			#endregion

			#region Column ProductServiceAka

			originalValue = this.GetOriginalColumnValue("ProductServiceAka");
            currentValue = this.str.ProductServiceAka;
            dataType = "System.String";
			dataTypeExtraInfo = string.Empty; 
            

            if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
			{
				string originalValueDetail = Convert.ToString(originalValue);
                bool hiddenDataChange = false;
                string extraInfo = "";
				string lookupForeignKeyFormula = "";
				string lookupRefFormula = "";
				string enmumName = "";
                columnName = "ProductServiceAka";
                overrideColumnName = ""; 
				AddChangeLog(originalValueDetail, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enmumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
			}

			#endregion

			#region Column ProductServiceDefaultSalePrice

			originalValue = this.GetOriginalColumnValue("ProductServiceDefaultSalePrice");
            currentValue = this.str.ProductServiceDefaultSalePrice;
            dataType = "System.Decimal";
			dataTypeExtraInfo = string.Empty; 
            

            if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
			{
				string originalValueDetail = Convert.ToString(originalValue);
                bool hiddenDataChange = false;
                string extraInfo = "";
				string lookupForeignKeyFormula = "";
				string lookupRefFormula = "";
				string enmumName = "";
                columnName = "ProductServiceDefaultSalePrice";
                overrideColumnName = ""; 
				AddChangeLog(originalValueDetail, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enmumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
			}

			#endregion

			#region Column ProductServiceDefaultCostPrice

			originalValue = this.GetOriginalColumnValue("ProductServiceDefaultCostPrice");
            currentValue = this.str.ProductServiceDefaultCostPrice;
            dataType = "System.Decimal";
			dataTypeExtraInfo = string.Empty; 
            

            if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
			{
				string originalValueDetail = Convert.ToString(originalValue);
                bool hiddenDataChange = false;
                string extraInfo = "";
				string lookupForeignKeyFormula = "";
				string lookupRefFormula = "";
				string enmumName = "";
                columnName = "ProductServiceDefaultCostPrice";
                overrideColumnName = ""; 
				AddChangeLog(originalValueDetail, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enmumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
			}

			#endregion

			#region Column ProductServicePriority

			originalValue = this.GetOriginalColumnValue("ProductServicePriority");
            currentValue = this.str.ProductServicePriority;
            dataType = "System.Int32";
			dataTypeExtraInfo = string.Empty; 
            

            if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
			{
				string originalValueDetail = Convert.ToString(originalValue);
                bool hiddenDataChange = false;
                string extraInfo = "";
				string lookupForeignKeyFormula = "";
				string lookupRefFormula = "";
				string enmumName = "";
                columnName = "ProductServicePriority";
                overrideColumnName = ""; 
				AddChangeLog(originalValueDetail, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enmumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
			}

			#endregion

				}
		
		//AddChangeLog
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			// Each entry is keyed by this row's IdProductService under the data set name
			// "ProductService"; overrideColumnName is stored as the display field name.
			changeLogsList.Add(new DataChangeLogger()
			{
				Id = this.IdProductService,
				DataSetname = "ProductService",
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
		/// Static so the collection's Save can report through the same helper with its own row
		/// count.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			// Any exception from building or processing the log entry is swallowed, so a logging
			// failure never makes a completed save throw.
			try
			{
				// Returns without building an entry when performance logging is switched off.
				if (DataLog.LogDatabasePerformanceLoggerEnabled == false)
					return;

				// The query text is passed through IfNullOrEmpty with an empty-string default
				// before the entry is built.
				queryStr = queryStr.IfNullOrEmpty(string.Empty);
				DataLog.ProcessLog(new DatabasePerformanceLogger("ProductService", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{ 
				
			} 
		}

		#endregion


        #region Quick Delete methods

        /// <summary>
        /// Deletes by key without loading the row: AcceptChanges makes the key-only entity look
        /// unchanged so MarkAsDeleted can mark it. The overridden Save then routes the connection,
        /// builds no copies since the row is neither Modified nor Added, logs nothing, and issues
        /// the delete only against the routed group.
        /// </summary>
        public static void Delete(long idProductService)
        {
            ProductService obj = new ProductService();
            obj.IdProductService = idProductService;

            obj.AcceptChanges();
            obj.MarkAsDeleted();
            obj.Save();
        }

        /// <summary>
        /// Same key-only delete, but it ends in the base Save overload that takes an access type;
        /// the parameterless Save override is not called from here.
        /// </summary>
        public static void Delete(long idProductService, esSqlAccessType sqlAccessType)
        {
            ProductService obj = new ProductService();
            obj.IdProductService = idProductService;

            obj.AcceptChanges();
            obj.MarkAsDeleted();
            obj.Save(sqlAccessType);
        }
        #endregion


	}
}
