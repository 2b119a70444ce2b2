/*
 * Represents one image process batch row and saves it to its own database group and to any extra
 * groups listed by SessionData.IfCommonSavetoOtherGroupNumbers. Save builds per-group copies
 * first, then saves this row, then saves the copies. For a new row, each copy takes the key
 * generated by the first save. Before the save, LogChanges compares original and current values of
 * a modified row, and DataLog receives the entries only after the save. The class also exposes the
 * child ImageProcessBatchRow collection as a lazily loaded list, with prefetch and post-save key
 * wiring.
 */
using System;
using System.Collections.Generic;

using System.Data;
using System.Xml.Serialization;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using BusinessObjects;
using DataAccess;


namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("ImageProcessBatch")]
	public class ImageProcessBatch : esImageProcessBatch
	{

		public ImageProcessBatch()
		{
		}
	
		/// <summary>
		/// Cached child collection, created on first access of
		/// ImageProcessBatchRowCollectionByIdImageProcessBatch and cleared by assigning null to
		/// that property.
		/// </summary>
		private ImageProcessBatchRowCollection _ImageProcessBatchRowCollectionByIdImageProcessBatch;		

		/// <summary>
		/// When false, Save skips the per-group copies, change logging and timing, and goes
		/// straight to base.Save. The copies built inside Save set it to false so that saving a
		/// copy does not copy again.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

						
		/// <summary>
		/// RootHidden makes the debugger show the base entries directly instead of nesting them
		/// under a Debug node.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{ 
				return base.Debug;
			}
		}
		#region String Properties
			



		#endregion
		
		#region Deep Save Code

		public override esEntity CreateInstance()
		{
			return new ImageProcessBatch();
		}

        /// <summary>
        /// Builds a new T and copies every current column except those whose lowercased name starts
        /// with "id". That rule skips IdImageProcessBatch and also IdClient, so callers must set
        /// any such column themselves.
        /// </summary>
        public override T Clone<T>()
        {
            T cloned = System.Activator.CreateInstance<T>();
            
            foreach (string itemKey in this.GetCurrentListOfColumns())
            {
                //lets not copy the id as some of them are autoincrement
                if (!itemKey.ToLower().StartsWith("id"))
                {
                    var value = GetColumn(itemKey);
                    cloned.SetColumn(itemKey, value);
                }
            }

            return cloned;
        }

        /// <summary>
        /// Same column copy as the generic Clone, but onto an existing entity. Save uses it to
        /// overwrite a copy loaded from another group with this row's values.
        /// </summary>
        public void Clone(esEntity entity)
        {
            foreach (string itemKey in this.GetCurrentListOfColumns())
            {
                //lets not copy the id as some of them are autoincrement
                if (!itemKey.ToLower().StartsWith("id"))
                {
                    var value = GetColumn(itemKey);
                    entity.SetColumn(itemKey, value);
                }
            }
          
        }

        /// <summary>
        /// Order matters here. The copies are built before base.Save, and the main row is saved
        /// before them so that for a new row its generated key is known. The copies are saved last,
        /// each through this same method, with lookForOtherTablesToSave off.
        /// </summary>
        public override void Save()
        {
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ImageProcessBatch", "Save");

            // Captured before base.Save because the later key copy into the clones depends on
            // whether this row started out new.
            bool useThis = (this.RowState == esDataRowState.Added);

            var clonedList = new List<ImageProcessBatch>();

            // Rows that are neither Added nor Modified, for example deleted ones, add no copies
            // here but still go through logging and base.Save below.
            if (this.lookForOtherTablesToSave)
            {
                var otherTablesToSave = SessionData.IfCommonSavetoOtherGroupNumbers("ImageProcessBatch", forceDatabaseGroup);

                foreach (int item in otherTablesToSave)
                {
                    // For an edit, try to update the matching row in the other group. If it is
                    // missing there and the group is not 0, insert a copy that keeps this row's
                    // key, with auto-increment turned off.
                    if (this.RowState == esDataRowState.Modified)
                    {
                        var clone = new ImageProcessBatch();
                        clone.ForceDataBaseGroup(item);

                        // When item is 0 and the load finds nothing, the freshly constructed
                        // entity is kept and only receives the column copy below.
                        if (!clone.LoadByPrimaryKey(this.IdImageProcessBatch) && item != 0)
                        {
                            clone = this.Clone<ImageProcessBatch>();
                            clone.IdImageProcessBatch = this.IdImageProcessBatch;
                            clone.Meta.Columns.FindByColumnName("IdImageProcessBatch").IsAutoIncrement = false;
                            clone.ForceDataBaseGroup(item);
                            // so set this to save else the save method will look for the dirty flag
                            clone.RowState = esDataRowState.Added;
                        }

                        //so save method do not look for other tables to save
                        clone.lookForOtherTablesToSave = false;
                        // Copies the current non-id values onto the copy, whether it was just
                        // loaded or just cloned.
                        this.Clone(clone);
                        clonedList.Add(clone);
                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // A new row is cloned without its key. The key is filled in after
                        // base.Save, in the loop at the end of this method.
                        var clone = this.Clone<ImageProcessBatch>();
                        clone.ForceDataBaseGroup(item);
                        //so save method do not look for other tables to save
                        clone.lookForOtherTablesToSave = false;
                        clonedList.Add(clone);
                    }
                }
            }
            else
            {
                base.Save();
                return;
            }

            var startQuery = DateTime.UtcNow;

            var logList = new List<LoggingBase>();

            // Change entries are taken from the original values before base.Save, but handed to
            // DataLog only after the save has succeeded.
            LogChanges(logList);
            SetSearchText();
			
			base.Save();
			//lets log changes here after the save
            if (logList.Count > 0)
            {
                DataLog.ProcessLog(logList);
            }

            var endQuery = DateTime.UtcNow;

            // The row count is reported as 1. LastQuery supplies the SQL text for the performance
            // entry.
            LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);

            //Save rest of items
            foreach (var item in clonedList)
            {
                if (useThis)
                {
                    // For a new row, each copy receives the key just generated for this row.
                    // Auto-increment is switched off so the copy inserts that explicit key instead
                    // of generating its own.
                    item.IdImageProcessBatch = this.IdImageProcessBatch;
                    item.Meta.Columns.FindByColumnName("IdImageProcessBatch").IsAutoIncrement = false;
                }

                item.Save();
            }
        }


        /// <summary>
        /// Returns at once unless the row is Added or Modified.
        /// </summary>
        internal void SetSearchText()
		{
            if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified) return;
            var searchString = string.Empty;

		}

        /// <summary>
        /// Maps a column name to the CLR type name stored for it. For example, "ImageProcessStatus"
        /// gives "System.Int32", and an unknown name gives an empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
				case "IdImageProcessBatch": return "System.Int64";
				case "IdClient": return "System.Int64";
				case "ImageProcessBatchDate": return "System.DateTime";
				case "ImageProcessCreatedDate": return "System.DateTime";
				case "ImageProcessCreatedIdUser": return "System.Int64";
				case "ImageProcessStatus": return "System.Int32";
				case "ImageProcessComment": return "System.String";
				case "ImageProcessBatchNumber": return "System.String";
				case "ImageProcessTotalCount": return "System.Int32";
				case "ImageProcessSuccessCount": return "System.Int32";
				case "ImageProcessCustomerIdClient": return "System.Int64";
				case "ImageProcessAgentIdClient": return "System.Int64";
				case "ImageProcessBatchDocType": return "System.Int32";
				case "ImageProcessBatchDefaultDeliveryDate": return "System.DateTime";
                default: return "";
            }
        }

        /// <summary>
        /// Only acts on Modified rows. For each column except the key, it compares the original
        /// value, converted to a string, with the current string form from this.str. It skips the
        /// column when either side is null, and adds an entry when the two differ. For example, a
        /// status changed from 2 to 3 gives OldValue "2", NewValue "3", DataType "System.Int32".
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (this.RowState == esDataRowState.Modified)
            {
                object e = null;
                string str = null;
                string dt = String.Empty;
                string dte = String.Empty;
                e = this.GetOriginalColumnValue(ImageProcessBatchMetadata.ColumnNames.IdClient);
                str = this.str.IdClient;
                dt = "System.Int64";
                dte = String.Empty;
                if (e != null && str != null)
	            {
                    if (Convert.ToString(e) != str)
                    {
                        this.AddChangeLog(Convert.ToString(e), str, ImageProcessBatchMetadata.ColumnNames.IdClient, string.Empty, dt, dte, "", "", "", "", changeLogsList);
                    }
	            }

                e = this.GetOriginalColumnValue(ImageProcessBatchMetadata.ColumnNames.ImageProcessBatchDate);
                str = this.str.ImageProcessBatchDate;
                dt = "System.DateTime";
                dte = String.Empty;


                if (e != null && str != null)
                {
                    if (Convert.ToString(e) != str)
                    {
                        var orginalValue = Convert.ToString(e);
                        // Date changes are logged as tick counts rather than formatted text, so
                        // both sides are rewritten from the DateTime values.
                        if (e is DateTime)
                        {
                            var temp = (DateTime)e;
                            orginalValue = temp.Ticks.ToString();
                            str = this.ImageProcessBatchDate.Ticks.ToString();
                        }
                        this.AddChangeLog(orginalValue, str, ImageProcessBatchMetadata.ColumnNames.ImageProcessBatchDate, string.Empty, dt, dte , "", "", "", "", changeLogsList);
                    }
                }

                e = this.GetOriginalColumnValue(ImageProcessBatchMetadata.ColumnNames.ImageProcessCreatedDate);
                str = this.str.ImageProcessCreatedDate;
                dt = "System.DateTime";
                dte = String.Empty;
                if (e != null && str != null)
	            {
                    if (Convert.ToString(e) != str)
                    {
                        var orginalValue = Convert.ToString(e);
                        if (e is DateTime)
                        {
                            var temp = (DateTime)e;
                            orginalValue = temp.Ticks.ToString();
                            str = this.ImageProcessCreatedDate.Ticks.ToString();
                        }
                        this.AddChangeLog(orginalValue, str, ImageProcessBatchMetadata.ColumnNames.ImageProcessCreatedDate, string.Empty, dt, dte , "", "", "", "", changeLogsList);
                    }
	            }
				
				 e = this.GetOriginalColumnValue(ImageProcessBatchMetadata.ColumnNames.ImageProcessCreatedIdUser);
                str = this.str.ImageProcessCreatedIdUser;
                dt = "System.Int64";
                dte = String.Empty;
                if (e != null && str != null)
	            {
                    if (Convert.ToString(e) != str)
                    {
                        this.AddChangeLog(Convert.ToString(e), str, ImageProcessBatchMetadata.ColumnNames.ImageProcessCreatedIdUser, string.Empty, dt, dte , "", "", "", "", changeLogsList);
                    }
	            }

                e = this.GetOriginalColumnValue(ImageProcessBatchMetadata.ColumnNames.ImageProcessStatus);
                str = this.str.ImageProcessStatus;
                dt = "System.Int32";
                dte = String.Empty;
                if (e != null && str != null)
	            {
                    if (Convert.ToString(e) != str)
                    {
                        this.AddChangeLog(Convert.ToString(e), str, ImageProcessBatchMetadata.ColumnNames.ImageProcessStatus, string.Empty, dt, dte , "", "", "", "", changeLogsList);
                    }
	            }

                e = this.GetOriginalColumnValue(ImageProcessBatchMetadata.ColumnNames.ImageProcessComment);
                str = this.str.ImageProcessComment;
                dt = "System.String";
                dte = String.Empty;
                if (e != null && str != null)
	            {
                    if (Convert.ToString(e) != str)
                    {
                        this.AddChangeLog(Convert.ToString(e), str, ImageProcessBatchMetadata.ColumnNames.ImageProcessComment, string.Empty, dt, dte , "", "", "", "", changeLogsList);
                    }
	            }

                e = this.GetOriginalColumnValue(ImageProcessBatchMetadata.ColumnNames.ImageProcessBatchNumber);
                str = this.str.ImageProcessBatchNumber;
                dt = "System.String";
                dte = String.Empty;
                if (e != null && str != null)
	            {
                    if (Convert.ToString(e) != str)
                    {
                        this.AddChangeLog(Convert.ToString(e), str, ImageProcessBatchMetadata.ColumnNames.ImageProcessBatchNumber, string.Empty, dt, dte , "", "", "", "", changeLogsList);
                    }
	            }

                e = this.GetOriginalColumnValue(ImageProcessBatchMetadata.ColumnNames.ImageProcessTotalCount);
                str = this.str.ImageProcessTotalCount;
                dt = "System.Int32";
                dte = String.Empty;
                if (e != null && str != null)
	            {
                    if (Convert.ToString(e) != str)
                    {
                        this.AddChangeLog(Convert.ToString(e), str, ImageProcessBatchMetadata.ColumnNames.ImageProcessTotalCount, string.Empty, dt, dte , "", "", "", "", changeLogsList);
                    }
	            }
				
				 e = this.GetOriginalColumnValue(ImageProcessBatchMetadata.ColumnNames.ImageProcessSuccessCount);
                str = this.str.ImageProcessSuccessCount;
                dt = "System.Int32";
                dte = String.Empty;
                if (e != null && str != null)
	            {
                    if (Convert.ToString(e) != str)
                    {
                        this.AddChangeLog(Convert.ToString(e), str, ImageProcessBatchMetadata.ColumnNames.ImageProcessSuccessCount, string.Empty, dt, dte , "", "", "", "", changeLogsList);
                    }
	            }

                e = this.GetOriginalColumnValue(ImageProcessBatchMetadata.ColumnNames.ImageProcessCustomerIdClient);
                str = this.str.ImageProcessCustomerIdClient;
                dt = "System.Int64";
                dte = String.Empty;
                if (e != null && str != null)
	            {
                    if (Convert.ToString(e) != str)
                    {
                        this.AddChangeLog(Convert.ToString(e), str, ImageProcessBatchMetadata.ColumnNames.ImageProcessCustomerIdClient, string.Empty, dt, dte , "", "", "", "", changeLogsList);
                    }
	            }

                e = this.GetOriginalColumnValue(ImageProcessBatchMetadata.ColumnNames.ImageProcessAgentIdClient);
                str = this.str.ImageProcessAgentIdClient;
                dt = "System.Int64";
                dte = String.Empty;
                if (e != null && str != null)
	            {
                    if (Convert.ToString(e) != str)
                    {
                        this.AddChangeLog(Convert.ToString(e), str, ImageProcessBatchMetadata.ColumnNames.ImageProcessAgentIdClient, string.Empty, dt, dte , "", "", "", "", changeLogsList);
                    }
	            }

                e = this.GetOriginalColumnValue(ImageProcessBatchMetadata.ColumnNames.ImageProcessBatchDocType);
                str = this.str.ImageProcessBatchDocType;
                dt = "System.Int32";
                dte = String.Empty;
                if (e != null && str != null)
	            {
                    if (Convert.ToString(e) != str)
                    {
                        this.AddChangeLog(Convert.ToString(e), str, ImageProcessBatchMetadata.ColumnNames.ImageProcessBatchDocType, string.Empty, dt, dte , "", "", "", "", changeLogsList);
                    }
	            }

                e = this.GetOriginalColumnValue(ImageProcessBatchMetadata.ColumnNames.ImageProcessBatchDefaultDeliveryDate);
                str = this.str.ImageProcessBatchDefaultDeliveryDate;
                dt = "System.DateTime";
                dte = String.Empty;
                if (e != null && str != null)
                {
                    if (Convert.ToString(e) != str)
                    {
                        var orginalValue = Convert.ToString(e);
                        if (e is DateTime)
                        {
                            orginalValue = ((DateTime)e).Ticks.ToString();
                            // This column is nullable, so a cleared current date is logged as "0"
                            // ticks.
                            str = (this.ImageProcessBatchDefaultDeliveryDate == null) ? "0" : this.ImageProcessBatchDefaultDeliveryDate.Value.Ticks.ToString();
                        }
                        this.AddChangeLog(orginalValue, str, ImageProcessBatchMetadata.ColumnNames.ImageProcessBatchDefaultDeliveryDate, string.Empty, dt, dte , "", "", "", "", changeLogsList);
                    }
                }

            }
        }

        /// <summary>
        /// Wraps one column change in a DataChangeLogger keyed by this row's id under the data set
        /// name "ImageProcessBatch". hiddenDataChange defaults to false, and no caller here sets
        /// it.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName,string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange = false)
        {
            changeLogsList.Add(new DataAccess.DataChangeLogger()
            {
                Id = this.IdImageProcessBatch,
                DataSetname = "ImageProcessBatch",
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
        /// Does nothing when performance logging is disabled. Any exception raised while logging is
        /// caught and discarded, so a completed save is not reported as failed because of logging.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (!DataLog.LogDatabasePerformanceLoggerEnabled) return;

                queryStr = queryStr.IfNullOrEmpty(string.Empty);

                DataLog.ProcessLog(new DatabasePerformanceLogger("ImageProcessBatch", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            {
            }

        }

        #endregion

		#region Static Quick access methods

     /// <summary>
     /// Deletes by key without loading the row. Setting the key and calling AcceptChanges makes the
     /// entity count as an existing unchanged row, so MarkAsDeleted followed by Save deletes it. A
     /// Deleted row gets no per-group copies in Save.
     /// </summary>
     public static void Delete(long idImageProcessBatch)
    {
        var obj = new ImageProcessBatch();
        obj.IdImageProcessBatch = idImageProcessBatch;
        obj.AcceptChanges();
        obj.MarkAsDeleted();
        obj.Save();
    }

    /// <summary>
    /// Same as the other Delete, but it calls the inherited Save overload that takes an
    /// esSqlAccessType, not the parameterless override above.
    /// </summary>
    public static void Delete(long idImageProcessBatch, esSqlAccessType sqlAccessType)
    {
        var obj = new ImageProcessBatch();
        obj.IdImageProcessBatch = idImageProcessBatch;
        obj.AcceptChanges();
        obj.MarkAsDeleted();
        obj.Save(sqlAccessType);
    }
		#endregion

		#region Prefetch

		/// <summary>
		/// Returns a new map on each access. It links child rows to this entity through the single
		/// column IdImageProcessBatch on both sides.
		/// </summary>
		public static esPrefetchMap Prefetch_ImageProcessBatchRowCollectionByIdImageProcessBatch
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ImageProcessBatchRowCollectionByIdImageProcessBatch_Delegate;
				map.PropertyName = "ImageProcessBatchRowCollectionByIdImageProcessBatch";	
				map.MyColumnName = "IdImageProcessBatch";
				map.ParentColumnName = "IdImageProcessBatch";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		/// <summary>
		/// Adds one step to a prefetch join chain. The first call makes the child row query the
		/// root. Each call inner-joins a new parent query on IdImageProcessBatch and leaves that
		/// parent in data.You, so the next step joins from it.
		/// </summary>
		static private void ImageProcessBatchRowCollectionByIdImageProcessBatch_Delegate(esPrefetchParameters data)
		{
			ImageProcessBatchQuery parent = new ImageProcessBatchQuery(data.NextAlias());
			ImageProcessBatchRowQuery me = data.You != null ? data.You as ImageProcessBatchRowQuery : new ImageProcessBatchRowQuery(data.NextAlias());
			
			if (data.Root == null)
			{
				data.Root = me;
			}
			
			data.Root.InnerJoin(parent).On(parent.IdImageProcessBatch == me.IdImageProcessBatch);
			data.You = parent;
		}
		#endregion
		
		#region ReverseList

		/// <summary>
		/// Loads lazily on first get. It names the collection's and query's connections for this
		/// row's database group, and registers the collection with SetPostSave so its rows are
		/// saved after this row. Unless lazy loading is disabled, it loads the rows whose
		/// IdImageProcessBatch equals this row's key. The fks entry sets that key on rows added to
		/// the collection later.
		/// </summary>
		[XmlIgnore]
		public ImageProcessBatchRowCollection ImageProcessBatchRowCollectionByIdImageProcessBatch
		{
			get
			{				
				if(_ImageProcessBatchRowCollectionByIdImageProcessBatch == null)
				{
					_ImageProcessBatchRowCollectionByIdImageProcessBatch = new ImageProcessBatchRowCollection();
                    _ImageProcessBatchRowCollectionByIdImageProcessBatch.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ImageProcessBatch", "CollLoad");
					this.SetPostSave("ImageProcessBatchRowCollectionByIdImageProcessBatch", _ImageProcessBatchRowCollectionByIdImageProcessBatch);
					var tempfk = IdImageProcessBatch;
					
					_ImageProcessBatchRowCollectionByIdImageProcessBatch.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ImageProcessBatch", "CollLoad");

					if(!this.es.IsLazyLoadDisabled) 
					{
						_ImageProcessBatchRowCollectionByIdImageProcessBatch.Query.Where(_ImageProcessBatchRowCollectionByIdImageProcessBatch.Query.IdImageProcessBatch == this.IdImageProcessBatch);
						_ImageProcessBatchRowCollectionByIdImageProcessBatch.Query.Load();
					}

					// Auto-hookup Foreign Keys
					_ImageProcessBatchRowCollectionByIdImageProcessBatch.fks.Add(ImageProcessBatchRowMetadata.ColumnNames.IdImageProcessBatch, this.IdImageProcessBatch);
				}
				
				return _ImageProcessBatchRowCollectionByIdImageProcessBatch;
			}
			
			set
			{
				// Only null may be assigned. Doing so drops the cached collection and its
				// post-save registration, so the next get builds and loads it again.
				if (value != null) throw new Exception("'value' Must be null");
				
				if(_ImageProcessBatchRowCollectionByIdImageProcessBatch != null) 
				{ 
					RemovePostSave("ImageProcessBatchRowCollectionByIdImageProcessBatch"); 
					_ImageProcessBatchRowCollectionByIdImageProcessBatch = null;
					
				} 
			} 			
		}
		
		/// <summary>
		/// Lets the prefetch machinery fill the child collection by property name. Any other name
		/// returns null.
		/// </summary>
		override protected esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			esEntityCollectionBase coll = null;
			
			switch (name)
			{
				case "ImageProcessBatchRowCollectionByIdImageProcessBatch":
					coll = this.ImageProcessBatchRowCollectionByIdImageProcessBatch;
					break;
				default:
				break;
			}

			return coll;
		}
		#endregion
	
		
		
		#region EntityProperty

		/// <summary>
		/// Used internally by the entity's hierarchical properties.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			// The one hierarchical property is the child row collection. An empty
			// ImageProcessBatchRow serves as its item template.
			props.Add(new esPropertyDescriptor(this, "ImageProcessBatchRowCollectionByIdImageProcessBatch", typeof(ImageProcessBatchRowCollection), new ImageProcessBatchRow()));
			
			return props;
		}
		
		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PostSave.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
			// Runs after this row is saved. Only child rows still in the Added state get the
			// parent key copied in, so their foreign key points at the newly generated id.
			// Existing child rows keep the value they already have.
			if(_ImageProcessBatchRowCollectionByIdImageProcessBatch != null)
			{
				foreach(ImageProcessBatchRow obj in _ImageProcessBatchRowCollectionByIdImageProcessBatch)
				{
					if(obj.es.IsAdded)
					{
						obj.IdImageProcessBatch = this.IdImageProcessBatch;
					}
				}
			}
		}
		
		#endregion
		
  
	}
}
