/*
 * Handles one rate service route row and its child RateServicePrice rows. Save writes the row to
 * its own database group and then copies it to each other group that shares the table. A copy made
 * during that process is flagged so it saves plainly and is not copied again. While saving, the
 * route records per-field changes for modified rows and writes a performance entry. The child
 * price collection is loaded lazily by route key and registered to save after the route. After
 * that save, new children receive the route's key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using System.Xml.Serialization;

namespace BusinessObjects
{
    
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("RateServiceRoute")]
	public class RateServiceRoute : esRateServiceRoute
	{
		/// <summary>
		/// Cache for the lazily built child collection; the setter on the property below clears it.
		/// </summary>
		private RateServicePriceCollection _RateServicePriceCollectionByIdRateServiceRoute;
		/// <summary>
		/// True for a normal route; set to false on the copies built in Save so saving a copy skips
		/// cross-group copying, change logging and performance logging.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public RateServiceRoute()
		{
		}

		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}

		public override esEntity CreateInstance()
		{
			return new RateServiceRoute();
		}

		/// <summary>
		/// Copies every current column whose lower-cased name starts with "id" is skipped, so the
		/// key and all id-named foreign keys (IdClient, IdRate and so on) stay unset, while
		/// FromIdZone and ToIdZone are copied because they do not start with "id".
		/// </summary>
		public override T Clone<T>()
		{
			T myClone = Activator.CreateInstance<T>();
		
			foreach (string column in this.GetCurrentListOfColumns())
			    if (!column.ToLower().StartsWith("id"))
			    {
			        object value = this.GetColumn(column);
			        myClone.SetColumn(column, value);
			    }

			return myClone;
		}

		/// <summary>
		/// Same column rule as Clone&lt;T&gt;, but it writes into an existing entity, so that
		/// entity keeps its own key and id-named columns while taking every other value from this
		/// row.
		/// </summary>
		public void Clone(esEntity entity)
		{
            foreach (string column in this.GetCurrentListOfColumns())
                if (!column.ToLower().StartsWith("id"))
                {
                    object value = this.GetColumn(column);
                    entity.SetColumn(column, value);
                }
		}

		/// <summary>
		/// Order matters: the copies for other groups are built first, then this row is logged and
		/// saved, and only after that are the copies saved, so a new row's generated key can be
		/// handed to them.
		/// </summary>
		public override void Save()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "RateServiceRoute", "Save");

		    // Captured before base.Save because the loop at the end needs to know whether this row
		    // was an insert.
		    bool isNewEntity = this.RowState == esDataRowState.Added;
            List<RateServiceRoute> entitylist = new List<RateServiceRoute>();
		    if (this.lookForOtherTablesToSave) 
            {
                // One pass per other group that shares this table; when the list is empty, no
                // copies are made and the flow goes straight to the normal save below.
                foreach (int groupNumber in SessionData.IfCommonSavetoOtherGroupNumbers("RateServiceRoute", this.forceDatabaseGroup))
                {
			        // For a modified row, the copy is the matching row already stored in the
			        // target group, so the save becomes an update there.
			        if (this.RowState == esDataRowState.Modified)
			        {
		                var entity = new RateServiceRoute();
				        entity.ForceDataBaseGroup(groupNumber);

				        // When the key is not found in a group other than 0, the code builds a new
				        // row instead. That row is a clone with the same key, marked Added and
				        // with auto-increment turned off, so the insert keeps this row's id in
				        // that group.
				        if (!entity.LoadByPrimaryKey(this.IdRateServiceRoute) && groupNumber != 0)
				        {
						    entity = this.Clone<RateServiceRoute>();
				            entity.IdRateServiceRoute = this.IdRateServiceRoute;

				            entity.Meta.Columns.FindByColumnName("IdRateServiceRoute").IsAutoIncrement = false;

				            entity.ForceDataBaseGroup(groupNumber);
                            entity.RowState = esDataRowState.Added;
                        }

				        // Keeps the copy's own Save on the plain branch, so copies never spread
				        // further.
				        entity.lookForOtherTablesToSave = false;
                        // Overwrites the copy's non-id columns with this row's current values; the
                        // copy's id-named columns stay as loaded or as set above.
                        this.Clone(entity);

                        entitylist.Add(entity);
			        }
			        else if (this.RowState == esDataRowState.Added)
			        {
				        var entity = this.Clone<RateServiceRoute>();
					
				        entity.ForceDataBaseGroup(groupNumber);
				 
				        entity.lookForOtherTablesToSave = false;

                        entitylist.Add(entity);
                    }
                }
            } else
            {
                // The path taken by copies created above: a bare save with no logging and no
                // copying.
                base.Save();
                return;
            }

            DateTime queryStart = DateTime.UtcNow;
            List<LoggingBase> changeLogsList = new List<LoggingBase>();
            // Only a modified row yields entries, so on this path inserts and deletes are saved
            // without field logs.
            this.LogChanges(changeLogsList);
            this.SetSearchText();
            base.Save();
            if (changeLogsList.Count > 0) DataLog.ProcessLog(changeLogsList);
           
            // Log Performance 
            var queryEnd = DateTime.UtcNow;
            LogDatabasePerformance(queryStart, queryEnd, QueryTypes.Save, 1, this.Query.es.LastQuery);

            // Copies are saved only after this row has been saved; any exception from this row's
            // save stops them from being written.
            foreach (var entity in entitylist)
            {
                if (isNewEntity)
                {
                    // Needed only for inserts: the copy was cloned before the key existed, so it
                    // receives the new key here. Auto-increment is turned off so the insert uses
                    // this key instead of generating another.
                    entity.IdRateServiceRoute = this.IdRateServiceRoute;

                    entity.Meta.Columns.FindByColumnName("IdRateServiceRoute").IsAutoIncrement = false;
                }
		        entity.Save();
            }
        }

	    internal void SetSearchText()
	    {	
            if ((this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified))
                return;
		}

	    /// <summary>
	    /// Maps a column name to its CLR type name, for example "RateServiceRouteStatus" gives
	    /// "System.Int32"; an unknown name gives an empty string.
	    /// </summary>
	    public string GetColumnType(string columnName)
	    {
			switch (columnName)
			{
				case "IdRateServiceRoute": return "System.Int64";
				case "IdRateServiceType": return "System.Int64";
				case "FromIdZone": return "System.Int64";
				case "ToIdZone": return "System.Int64";
				case "RateServiceRouteStatus": return "System.Int32";
				case "RateServiceRouteCreatedDate": return "System.DateTime";
				case "RateServiceRouteCreatedIdUser": return "System.Int64";
				case "IdClient": return "System.Int64";
				case "IdRate": return "System.Int64";
				case "IdRateSchedule": return "System.Int64";
				case "RateServiceRouteLinkedName": return "System.String";
				default: return "";
			}
	    }


	    /// <summary>
	    /// Adds one entry per changed column to changeLogsList, and only for modified rows. The key
	    /// column IdRateServiceRoute is not compared. Each block compares the original value's
	    /// string form with the current string form, and it logs only when both are non-null and
	    /// they differ. A change from null or to null is therefore not logged.
	    /// </summary>
	    internal void LogChanges(List<LoggingBase> changeLogsList)
	    {
	        if (this.RowState == esDataRowState.Modified)
	        {
				object interceptorValueObject = null;
				string interceptorString = null;
				string interceptorColumnType = string.Empty;
				string recordChangeExtraInfo = string.Empty;

						interceptorValueObject = this.GetOriginalColumnValue(RateServiceRouteMetadata.ColumnNames.IdRateServiceType);
						interceptorString = this.str.IdRateServiceType;
						interceptorColumnType = "System.Int64";
						recordChangeExtraInfo = string.Empty;
						if (interceptorValueObject != null && interceptorString != null && Convert.ToString(interceptorValueObject) != interceptorString)
						{
							string originalValue = Convert.ToString(interceptorValueObject);
							bool hideValue = false;
							string enumName = "";
							string tableName = "";
							string lookupRefFormula = "";
							string lookupForeignKeyFormula = "";
							string columnName = RateServiceRouteMetadata.ColumnNames.IdRateServiceType;
							string overrideColName = "";
							// Arguments bind by position to AddChangeLog's parameters, not by
							// their local names, so keep the order in mind when changing either
							// side.
							AddChangeLog(originalValue, interceptorString, columnName, overrideColName, interceptorColumnType, recordChangeExtraInfo, enumName, tableName, lookupRefFormula, lookupForeignKeyFormula, changeLogsList, hideValue);

						}

						interceptorValueObject = this.GetOriginalColumnValue(RateServiceRouteMetadata.ColumnNames.FromIdZone);
						interceptorString = this.str.FromIdZone;
						interceptorColumnType = "System.Int64";
						recordChangeExtraInfo = string.Empty;
						if (interceptorValueObject != null && interceptorString != null && Convert.ToString(interceptorValueObject) != interceptorString)
						{
							string originalValue = Convert.ToString(interceptorValueObject);
							bool hideValue = false;
							string enumName = "";
							string tableName = "";
							string lookupRefFormula = "";
							string lookupForeignKeyFormula = "";
							string columnName = RateServiceRouteMetadata.ColumnNames.FromIdZone;
							string overrideColName = "";
							AddChangeLog(originalValue, interceptorString, columnName, overrideColName, interceptorColumnType, recordChangeExtraInfo, enumName, tableName, lookupRefFormula, lookupForeignKeyFormula, changeLogsList, hideValue);

						}

						interceptorValueObject = this.GetOriginalColumnValue(RateServiceRouteMetadata.ColumnNames.ToIdZone);
						interceptorString = this.str.ToIdZone;
						interceptorColumnType = "System.Int64";
						recordChangeExtraInfo = string.Empty;
						if (interceptorValueObject != null && interceptorString != null && Convert.ToString(interceptorValueObject) != interceptorString)
						{
							string originalValue = Convert.ToString(interceptorValueObject);
							bool hideValue = false;
							string enumName = "";
							string tableName = "";
							string lookupRefFormula = "";
							string lookupForeignKeyFormula = "";
							string columnName = RateServiceRouteMetadata.ColumnNames.ToIdZone;
							string overrideColName = "";
							AddChangeLog(originalValue, interceptorString, columnName, overrideColName, interceptorColumnType, recordChangeExtraInfo, enumName, tableName, lookupRefFormula, lookupForeignKeyFormula, changeLogsList, hideValue);

						}

						interceptorValueObject = this.GetOriginalColumnValue(RateServiceRouteMetadata.ColumnNames.RateServiceRouteStatus);
						interceptorString = this.str.RateServiceRouteStatus;
						interceptorColumnType = "System.Int32";
						recordChangeExtraInfo = string.Empty;
						if (interceptorValueObject != null && interceptorString != null && Convert.ToString(interceptorValueObject) != interceptorString)
						{
							string originalValue = Convert.ToString(interceptorValueObject);
							bool hideValue = false;
							string enumName = "";
							string tableName = "";
							string lookupRefFormula = "";
							string lookupForeignKeyFormula = "";
							string columnName = RateServiceRouteMetadata.ColumnNames.RateServiceRouteStatus;
							string overrideColName = "";
							AddChangeLog(originalValue, interceptorString, columnName, overrideColName, interceptorColumnType, recordChangeExtraInfo, enumName, tableName, lookupRefFormula, lookupForeignKeyFormula, changeLogsList, hideValue);

						}

						interceptorValueObject = this.GetOriginalColumnValue(RateServiceRouteMetadata.ColumnNames.RateServiceRouteCreatedDate);
						interceptorString = this.str.RateServiceRouteCreatedDate;
						interceptorColumnType = "System.DateTime";
						recordChangeExtraInfo = string.Empty;
						if (interceptorValueObject != null && interceptorString != null && Convert.ToString(interceptorValueObject) != interceptorString)
						{
							string originalValue = Convert.ToString(interceptorValueObject);
							// Dates are logged as tick counts instead of culture-formatted text;
							// both sides switch to ticks, so old and new values stay comparable.
							if (interceptorValueObject is DateTime)
							{
								DateTime dateValue = (DateTime)interceptorValueObject;
								originalValue = dateValue.Ticks.ToString();
								interceptorString = this.RateServiceRouteCreatedDate.Ticks.ToString();
							}

							bool hideValue = false;
							string enumName = "";
							string tableName = "";
							string lookupRefFormula = "";
							string lookupForeignKeyFormula = "";
							string columnName = RateServiceRouteMetadata.ColumnNames.RateServiceRouteCreatedDate;
							string overrideColName = "";
							AddChangeLog(originalValue, interceptorString, columnName, overrideColName, interceptorColumnType, recordChangeExtraInfo, enumName, tableName, lookupRefFormula, lookupForeignKeyFormula, changeLogsList, hideValue);

						}

						interceptorValueObject = this.GetOriginalColumnValue(RateServiceRouteMetadata.ColumnNames.RateServiceRouteCreatedIdUser);
						interceptorString = this.str.RateServiceRouteCreatedIdUser;
						interceptorColumnType = "System.Int64";
						recordChangeExtraInfo = string.Empty;
						if (interceptorValueObject != null && interceptorString != null && Convert.ToString(interceptorValueObject) != interceptorString)
						{
							string originalValue = Convert.ToString(interceptorValueObject);
							bool hideValue = false;
							string enumName = "";
							string tableName = "";
							string lookupRefFormula = "";
							string lookupForeignKeyFormula = "";
							string columnName = RateServiceRouteMetadata.ColumnNames.RateServiceRouteCreatedIdUser;
							string overrideColName = "";
							AddChangeLog(originalValue, interceptorString, columnName, overrideColName, interceptorColumnType, recordChangeExtraInfo, enumName, tableName, lookupRefFormula, lookupForeignKeyFormula, changeLogsList, hideValue);

						}

						interceptorValueObject = this.GetOriginalColumnValue(RateServiceRouteMetadata.ColumnNames.IdClient);
						interceptorString = this.str.IdClient;
						interceptorColumnType = "System.Int64";
						recordChangeExtraInfo = string.Empty;
						if (interceptorValueObject != null && interceptorString != null && Convert.ToString(interceptorValueObject) != interceptorString)
						{
							string originalValue = Convert.ToString(interceptorValueObject);
							bool hideValue = false;
							string enumName = "";
							string tableName = "";
							string lookupRefFormula = "";
							string lookupForeignKeyFormula = "";
							string columnName = RateServiceRouteMetadata.ColumnNames.IdClient;
							string overrideColName = "";
							AddChangeLog(originalValue, interceptorString, columnName, overrideColName, interceptorColumnType, recordChangeExtraInfo, enumName, tableName, lookupRefFormula, lookupForeignKeyFormula, changeLogsList, hideValue);

						}

						interceptorValueObject = this.GetOriginalColumnValue(RateServiceRouteMetadata.ColumnNames.IdRate);
						interceptorString = this.str.IdRate;
						interceptorColumnType = "System.Int64";
						recordChangeExtraInfo = string.Empty;
						if (interceptorValueObject != null && interceptorString != null && Convert.ToString(interceptorValueObject) != interceptorString)
						{
							string originalValue = Convert.ToString(interceptorValueObject);
							bool hideValue = false;
							string enumName = "";
							string tableName = "";
							string lookupRefFormula = "";
							string lookupForeignKeyFormula = "";
							string columnName = RateServiceRouteMetadata.ColumnNames.IdRate;
							string overrideColName = "";
							AddChangeLog(originalValue, interceptorString, columnName, overrideColName, interceptorColumnType, recordChangeExtraInfo, enumName, tableName, lookupRefFormula, lookupForeignKeyFormula, changeLogsList, hideValue);

						}

						interceptorValueObject = this.GetOriginalColumnValue(RateServiceRouteMetadata.ColumnNames.IdRateSchedule);
						interceptorString = this.str.IdRateSchedule;
						interceptorColumnType = "System.Int64";
						recordChangeExtraInfo = string.Empty;
						if (interceptorValueObject != null && interceptorString != null && Convert.ToString(interceptorValueObject) != interceptorString)
						{
							string originalValue = Convert.ToString(interceptorValueObject);
							bool hideValue = false;
							string enumName = "";
							string tableName = "";
							string lookupRefFormula = "";
							string lookupForeignKeyFormula = "";
							string columnName = RateServiceRouteMetadata.ColumnNames.IdRateSchedule;
							string overrideColName = "";
							AddChangeLog(originalValue, interceptorString, columnName, overrideColName, interceptorColumnType, recordChangeExtraInfo, enumName, tableName, lookupRefFormula, lookupForeignKeyFormula, changeLogsList, hideValue);

						}

						interceptorValueObject = this.GetOriginalColumnValue(RateServiceRouteMetadata.ColumnNames.RateServiceRouteLinkedName);
						interceptorString = this.str.RateServiceRouteLinkedName;
						interceptorColumnType = "System.String";
						recordChangeExtraInfo = string.Empty;
						if (interceptorValueObject != null && interceptorString != null && Convert.ToString(interceptorValueObject) != interceptorString)
						{
							string originalValue = Convert.ToString(interceptorValueObject);
							bool hideValue = false;
							string enumName = "";
							string tableName = "";
							string lookupRefFormula = "";
							string lookupForeignKeyFormula = "";
							string columnName = RateServiceRouteMetadata.ColumnNames.RateServiceRouteLinkedName;
							string overrideColName = "";
							AddChangeLog(originalValue, interceptorString, columnName, overrideColName, interceptorColumnType, recordChangeExtraInfo, enumName, tableName, lookupRefFormula, lookupForeignKeyFormula, changeLogsList, hideValue);

						}

	        }
	    }

	    /// <summary>
	    /// Wraps one field change in a DataChangeLogger. The entry is keyed by this row's
	    /// IdRateServiceRoute, under the dataset name "RateServiceRoute".
	    /// </summary>
	    private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, 
				string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, 
				List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add(new DataChangeLogger()
            {
                Id = this.IdRateServiceRoute,
                DataSetname = "RateServiceRoute",
                FieldName = columnName,
                OldValue = orginalValue,
                NewValue = currentValue,
                DataType = dataType,
                DisplayFieldName = overrideColumnName,
                EnumName = enumName,
				LookupRefFormula = lookupRefFormula,
				LookupForeignKeyFormula = lookupForeignKeyFormula,
				DataTypeExtraInfo = extraInfo,
				HiddenDataChange = hiddenDataChange,
            });
        }


		/// <summary>
		/// Writes one performance entry for a query on this table; the row collection uses it too.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
		    // Any failure while logging is swallowed, so performance logging can never make a save
		    // that succeeded appear to fail.
		    try
            {
				// Does nothing when the performance logger is turned off.
				if (!DataLog.LogDatabasePerformanceLoggerEnabled) return;

				queryStr = queryStr.IfNullOrEmpty(string.Empty);
                DataLog.ProcessLog(new DatabasePerformanceLogger("RateServiceRoute", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            {
                // ignored
            }
		}

        /// <summary>
        /// Deletes by key without loading the row. AcceptChanges makes the key-only entity count as
        /// an existing, unchanged row. MarkAsDeleted then yields a delete keyed on that id, rather
        /// than dropping a row that was never saved.
        /// </summary>
        public static void Delete(long idRateServiceRoute)
        {
            var entity = new RateServiceRoute()
            {
                IdRateServiceRoute = idRateServiceRoute
            };
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            // Runs through the Save override above; a deleted row builds no copies there, so the
            // delete applies only to this group.
            entity.Save();
        }

        /// <summary>
        /// Same as the overload above, except that it calls Save(esSqlAccessType) and not the
        /// parameterless Save defined in this class.
        /// </summary>
        public static void Delete(long idRateServiceRoute, esSqlAccessType sqlAccessType)
        {
            var entity = new RateServiceRoute()
            {
                IdRateServiceRoute = idRateServiceRoute
            };
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }


        #region RateServicePriceCollectionByIdRateServiceRoute

        /// <summary>
        /// Describes how to prefetch child RateServicePrice rows: each child's IdRateServiceRoute
        /// is matched to the parent's IdRateServiceRoute, and the rows land in the property named
        /// below.
        /// </summary>
        static public esPrefetchMap Prefetch_RateServicePriceCollectionByIdRateServiceRoute
        {
            get
            {
                var map = new esPrefetchMap();
                map.PrefetchDelegate = RateServicePriceCollectionByIdRateServiceRoute_Delegate;
                map.PropertyName = "RateServicePriceCollectionByIdRateServiceRoute";
                map.MyColumnName = "IdRateServiceRoute";
                map.ParentColumnName = "IdRateServiceRoute";
				map.IsMultiPartKey = false;
                return map;
            }
        }

        /// <summary>
        /// Adds one link to a prefetch join chain. It uses the child query passed in, or a new one,
        /// and sets that as Root if the chain has none. It then inner-joins a fresh route query on
        /// IdRateServiceRoute and hands that route query on as You, so the next link joins from it.
        /// </summary>
        static private void RateServicePriceCollectionByIdRateServiceRoute_Delegate(esPrefetchParameters data)
        {
            var parent = new RateServiceRouteQuery(data.NextAlias());
            var me = data.You != null ? data.You as RateServicePriceQuery : new RateServicePriceQuery(data.NextAlias());
			if (data.Root == null) data.Root = me;
            data.Root.InnerJoin(parent).On(parent.IdRateServiceRoute == me.IdRateServiceRoute);
            data.You = parent;
        }

		/// <summary>
		/// The child prices, loaded on first read. The same instance is returned until the setter
		/// clears it.
		/// </summary>
		[XmlIgnore]
		public RateServicePriceCollection RateServicePriceCollectionByIdRateServiceRoute
		{
			get
			{
			    if (this._RateServicePriceCollectionByIdRateServiceRoute == null)
			    {
			        this._RateServicePriceCollectionByIdRateServiceRoute = new RateServicePriceCollection();
					// Both the collection and its query get this group's connection, so children
					// load and save in the same group as the route.
					this._RateServicePriceCollectionByIdRateServiceRoute.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "RateServiceRoute", "CollLoad");
                    // Registers the collection to be saved after this route; ApplyPostSaveKeys
                    // then fills in the route key on its new rows.
                    this.SetPostSave("RateServicePriceCollectionByIdRateServiceRoute", this._RateServicePriceCollectionByIdRateServiceRoute);

			        this._RateServicePriceCollectionByIdRateServiceRoute.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "RateServiceRoute", "CollLoad");

			        // With lazy loading disabled, the collection is still created and registered
			        // but left empty.
			        if (!this.es.IsLazyLoadDisabled)
			        {
							this._RateServicePriceCollectionByIdRateServiceRoute.Query.Where(this._RateServicePriceCollectionByIdRateServiceRoute.Query.IdRateServiceRoute == this.IdRateServiceRoute);
							this._RateServicePriceCollectionByIdRateServiceRoute.Query.Load();
			        }

                    // Auto-hookup Foreign Keys
                    this._RateServicePriceCollectionByIdRateServiceRoute.fks.Add(RateServicePriceMetadata.ColumnNames.IdRateServiceRoute, this.IdRateServiceRoute);
				}

				return this._RateServicePriceCollectionByIdRateServiceRoute;
			}
			
			set
			{
				// Only null is accepted. Setting null unregisters the post-save and drops the
				// cache, so the next read builds and loads a fresh collection.
				if (value != null) throw new Exception("'value' Must be null");
			    
                if (this._RateServicePriceCollectionByIdRateServiceRoute != null) 
                { 
                    this.RemovePostSave("RateServicePriceCollectionByIdRateServiceRoute"); 
                    this._RateServicePriceCollectionByIdRateServiceRoute = null;
                } 
			}
		}

        /// <summary>
        /// Returns the child collection for the one known prefetch name, and null for any other
        /// name.
        /// </summary>
        protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
        {
            esEntityCollectionBase coll = null;
            if (name == "RateServicePriceCollectionByIdRateServiceRoute") coll = this.RateServicePriceCollectionByIdRateServiceRoute;
			return coll;
        }

        /// <summary>
        /// Returns a list of esPropertyDescriptor to be used in the Hierarchical propety.
        /// </summary>
        /// <returns></returns>
        protected override List<esPropertyDescriptor> GetHierarchicalProperties()
        {
            List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
            props.Add(new esPropertyDescriptor(this, "RateServicePriceCollectionByIdRateServiceRoute", typeof(RateServicePriceCollection), new RateServicePrice()));

            return props;
        }

        /// <summary>
        /// After the route is saved, copies its key, which is new if this was an insert, into every
        /// child still marked as added; existing children are left unchanged.
        /// </summary>
        protected override void ApplyPostSaveKeys()
        {
			if(this._RateServicePriceCollectionByIdRateServiceRoute != null)
			{
				foreach(RateServicePrice obj in this._RateServicePriceCollectionByIdRateServiceRoute)
				{
					if(obj.es.IsAdded)
					{
						obj.IdRateServiceRoute = this.IdRateServiceRoute;
					}
				}
			}
        }

        #endregion
	}
}
