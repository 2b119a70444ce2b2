/*
 * Dangerous goods entity that, on save, copies itself to every other database group sharing the
 * table, records a field-level change log and writes a timing entry. Save first builds the
 * per-group copies, then saves itself, then saves each copy once its own key is known. The copies
 * have lookForOtherTablesToSave cleared, so their own Save skips this fan-out. LogChanges and
 * AddChangeLog fill a list that Save sends to DataLog only after base.Save. Link and quote child
 * rows are loaded lazily and registered for post-save, and ApplyPostSaveKeys writes this row's key
 * into newly added children.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Collections.Generic;
using System.Linq;
using DataAccess;

namespace BusinessObjects
{
	[Serializable, XmlType("DangerousGoods")]
	[DebuggerDisplay("Data = {Debug}")]

	public class DangerousGoods : esDangerousGoods
	{

		/// <summary>
		/// Cache for the lazily loaded link rows; stays null until the property is first read or
		/// after it is set to null.
		/// </summary>
		private DangerousGoodsLinkCollection _DangerousGoodsLinkCollectionByIdDangerousGoods;
		private QuoteCollection _QuoteCollectionByIdDangerousGoods;
        
		/// <summary>
		/// True for rows the caller saves. Copies built in Save set it false, so their Save goes
		/// straight to base.Save with no fan-out, change log, search text or timing.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		 
		public DangerousGoods()
		{

		}
	
		[System.Diagnostics.DebuggerBrowsable(
		System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		override protected EntitySpaces.Core.esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}

		public override esEntity CreateInstance()
		{
			return new DangerousGoods();
		}

		/// <summary>
		/// Builds a new T and copies every current column whose lower-cased name does not start
		/// with "id". Example: "IdClient" becomes "idclient" and is skipped, while
		/// "DangerousGoodsStatus" is copied. The key, IdClient, IdFileLocation and IdCountry are
		/// therefore left at the new entity's defaults.
		/// </summary>
		public override T Clone<T>()
		{
			T t = new T();

			foreach (String column in GetCurrentListOfColumns())
			{
				if (!column.ToLower().StartsWith("id"))
				{
					object value1 = GetColumn(column);
					t.SetColumn(column, value1);
				}
			}

			return t;
		}


		/// <summary>
		/// Same column filter as the generic Clone, but writes onto an existing entity, so a row
		/// loaded from another group keeps its own id columns and takes this row's other values.
		/// </summary>
		public void Clone(esEntity entity)
		{

			foreach (String column in GetCurrentListOfColumns())
			{
				if (!column.ToLower().StartsWith("id"))
				{
					object value1 = GetColumn(column);
					entity.SetColumn(column, value1);
				}
			}
		}


		#region Save
		public override void Save()
		{
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "DangerousGoods", "Save");
			// Captured before any save; after base.Save it decides whether copies must take this
			// row's freshly assigned key.
			bool isAdd = RowState == EntitySpaces.Interfaces.esDataRowState.Added;


			List<DangerousGoods> looperList = new List<DangerousGoods>();
			if (lookForOtherTablesToSave)
			{

				var dbList = SessionData.IfCommonSavetoOtherGroupNumbers("DangerousGoods", forceDatabaseGroup);
				foreach (int databaseGroup in dbList)
				{
					// Only Modified and Added rows produce copies; a Deleted or unchanged row is
					// saved in its own group alone.
					if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
					{
						DangerousGoods temp = new DangerousGoods();
						temp.ForceDataBaseGroup(databaseGroup);
						// If the row is missing in that group and the group is not 0, the copy
						// becomes an insert carrying this row's key. With group 0 and no row
						// found, temp stays the freshly built entity and only receives the columns
						// copied below.
						if (!temp.LoadByPrimaryKey(this.IdDangerousGoodsList) && databaseGroup != 0)
						{
							//need to insert only
							temp = this.Clone<DangerousGoods>();
							temp.IdDangerousGoodsList = this.IdDangerousGoodsList;

							// Turning off auto-increment on the copy's key column lets the
							// explicit key be written instead of generated.
							temp.Meta.Columns.FindByColumnName("IdDangerousGoodsList").IsAutoIncrement = false;
							temp.ForceDataBaseGroup(databaseGroup);
							temp.RowState = EntitySpaces.Interfaces.esDataRowState.Added;

						}

						temp.lookForOtherTablesToSave = false;
						// Overwrites the copy's non-id columns with this row's current values.
						Clone(temp);
						looperList.Add(temp);
					}
					else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
					{
						DangerousGoods temp = this.Clone<DangerousGoods>();
						temp.ForceDataBaseGroup(databaseGroup);
						temp.lookForOtherTablesToSave = false;
						looperList.Add(temp);
					}
				}
			}
			else
			{
				// Copies end here: a plain save with no logging of any kind.
				base.Save();
				return;
			}

			DateTime startQuery = DateTime.UtcNow;
            var changeLogsList = new List<LoggingBase>();
			// Runs before base.Save because it reads original column values and the current
			// RowState.
			LogChanges(changeLogsList);
			SetSearchText();
			base.Save();
            if (changeLogsList.Count > 0)
                DataLog.ProcessLog(changeLogsList);
  
			DateTime endQuery = DateTime.UtcNow;
			LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);

			foreach (var temp in looperList)
			{
				// Example: this insert receives key 1050 in its own group, and each copy is then
				// inserted with IdDangerousGoodsList 1050 and auto-increment off, so every group
				// holds the same key.
				if (isAdd)
				{
					temp.IdDangerousGoodsList = this.IdDangerousGoodsList;

					temp.Meta.Columns.FindByColumnName("IdDangerousGoodsList").IsAutoIncrement = false;
				}
				temp.Save();
			}

		}
		#endregion

		#region Searchtext
		internal void SetSearchText()
		{
			if(RowState != EntitySpaces.Interfaces.esDataRowState.Added 
			&& RowState != EntitySpaces.Interfaces.esDataRowState.Modified)
				return;
            }
		#endregion

		#region Type converters


		/// <summary>
		/// Maps a column name to its CLR type name. The match is case-sensitive, and any name not
		/// listed returns an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case "IdDangerousGoodsList": return "System.Int64";
				case "IdClient": return "System.Int64";
				case "DangerousGoodsCreatedIdUser": return "System.Int64";
				case "DangerousGoodsCreatedDate": return "System.DateTime";
				case "DangerousGoodsUnNumber": return "System.String";
				case "DangerousGoodsProperShipping": return "System.String";
				case "DangerousGoodsClassDivision": return "System.String";
				case "DangerousGoodsSubsidiaryRisk": return "System.String";
				case "DangerousGoodsPackingGroup": return "System.String";
				case "DangerousGoodsDescription": return "System.String";
				case "DangerousGoodsDisplayValue": return "System.String";
				case "DangerousGoodsStatus": return "System.Int32";
				case "IdFileLocation": return "System.Int64";
				case "IdCountry": return "System.Int64";
				default: return "";
			}

		}



		#endregion


		#region ChangeLogs

		/// <summary>
		/// Acts only on Modified rows and compares each non-key column's original value with its
		/// current string form. IdDangerousGoodsList itself is never compared.
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
            
			if (RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
			{

				object original = null;
				string current = null;
				string dataType = string.Empty;
				string extraInfo = string.Empty;

				original = GetOriginalColumnValue("IdClient");
				current = str.IdClient;
				dataType = "System.Int64";
				extraInfo = string.Empty;
				// A change is logged only when both sides are non-null and their strings differ,
				// so a change to or from null is not recorded. Example: IdClient original 42 and
				// current "57" logs "42" to "57"; "42" against "42" logs nothing.
				if (original != null && current != null)
				{
					if (Convert.ToString(original) != current)
					{

						AddChangeLog(Convert.ToString(original), current, "IdClient", string.Empty, dataType, extraInfo, "", "", "" ,"",  changeLogsList,false);

					}
				}

				original = GetOriginalColumnValue("DangerousGoodsCreatedIdUser");
				current = str.DangerousGoodsCreatedIdUser;
				dataType = "System.Int64";
				extraInfo = string.Empty;
				if (original != null && current != null)
				{
					if (Convert.ToString(original) != current)
					{

						AddChangeLog(Convert.ToString(original), current, "DangerousGoodsCreatedIdUser", string.Empty, dataType, extraInfo, "", "", "" ,"",  changeLogsList,false);

					}
				}

				original = GetOriginalColumnValue("DangerousGoodsCreatedDate");
				current = str.DangerousGoodsCreatedDate;
				dataType = "System.DateTime";
				extraInfo = string.Empty;
				// The string forms decide whether the date changed. When the original is a
				// DateTime, both values are logged as tick counts, which unlike the string forms
				// do not depend on the culture setting.
				if (original != null && current != null && Convert.ToString(original) != current)
				{
					string originalValue = Convert.ToString(original);
					if (original is DateTime)
					{
						DateTime dt = (DateTime)original;
						originalValue = dt.Ticks.ToString();
						current = DangerousGoodsCreatedDate.Ticks.ToString();
					}
					AddChangeLog(originalValue, current, "DangerousGoodsCreatedDate", string.Empty, dataType, extraInfo, "", "", "" ,"",  changeLogsList,false);
				}

				original = GetOriginalColumnValue("DangerousGoodsUnNumber");
				current = str.DangerousGoodsUnNumber;
				dataType = "System.String";
				extraInfo = string.Empty;
				if (original != null && current != null)
				{
					if (Convert.ToString(original) != current)
					{

						AddChangeLog(Convert.ToString(original), current, "DangerousGoodsUnNumber", string.Empty, dataType, extraInfo, "", "", "" ,"",  changeLogsList,false);

					}
				}

				original = GetOriginalColumnValue("DangerousGoodsProperShipping");
				current = str.DangerousGoodsProperShipping;
				dataType = "System.String";
				extraInfo = string.Empty;
				if (original != null && current != null)
				{
					if (Convert.ToString(original) != current)
					{

						AddChangeLog(Convert.ToString(original), current, "DangerousGoodsProperShipping", string.Empty, dataType, extraInfo, "", "", "" ,"",  changeLogsList,false);

					}
				}

				original = GetOriginalColumnValue("DangerousGoodsClassDivision");
				current = str.DangerousGoodsClassDivision;
				dataType = "System.String";
				extraInfo = string.Empty;
				if (original != null && current != null)
				{
					if (Convert.ToString(original) != current)
					{

						AddChangeLog(Convert.ToString(original), current, "DangerousGoodsClassDivision", string.Empty, dataType, extraInfo, "", "", "" ,"",  changeLogsList,false);

					}
				}

				original = GetOriginalColumnValue("DangerousGoodsSubsidiaryRisk");
				current = str.DangerousGoodsSubsidiaryRisk;
				dataType = "System.String";
				extraInfo = string.Empty;
				if (original != null && current != null)
				{
					if (Convert.ToString(original) != current)
					{

						AddChangeLog(Convert.ToString(original), current, "DangerousGoodsSubsidiaryRisk", string.Empty, dataType, extraInfo, "", "", "" ,"",  changeLogsList,false);

					}
				}

				original = GetOriginalColumnValue("DangerousGoodsPackingGroup");
				current = str.DangerousGoodsPackingGroup;
				dataType = "System.String";
				extraInfo = string.Empty;
				if (original != null && current != null)
				{
					if (Convert.ToString(original) != current)
					{

						AddChangeLog(Convert.ToString(original), current, "DangerousGoodsPackingGroup", string.Empty, dataType, extraInfo, "", "", "" ,"",  changeLogsList,false);

					}
				}

				original = GetOriginalColumnValue("DangerousGoodsDescription");
				current = str.DangerousGoodsDescription;
				dataType = "System.String";
				extraInfo = string.Empty;
				if (original != null && current != null)
				{
					if (Convert.ToString(original) != current)
					{

						AddChangeLog(Convert.ToString(original), current, "DangerousGoodsDescription", string.Empty, dataType, extraInfo, "", "", "" ,"",  changeLogsList,false);

					}
				}

				original = GetOriginalColumnValue("DangerousGoodsDisplayValue");
				current = str.DangerousGoodsDisplayValue;
				dataType = "System.String";
				extraInfo = string.Empty;
				if (original != null && current != null)
				{
					if (Convert.ToString(original) != current)
					{

						AddChangeLog(Convert.ToString(original), current, "DangerousGoodsDisplayValue", string.Empty, dataType, extraInfo, "", "", "" ,"",  changeLogsList,false);

					}
				}

				original = GetOriginalColumnValue("DangerousGoodsStatus");
				current = str.DangerousGoodsStatus;
				dataType = "System.Int32";
				extraInfo = string.Empty;
				if (original != null && current != null)
				{
					if (Convert.ToString(original) != current)
					{

						AddChangeLog(Convert.ToString(original), current, "DangerousGoodsStatus", string.Empty, dataType, extraInfo, "", "", "" ,"",  changeLogsList,false);

					}
				}

				original = GetOriginalColumnValue("IdFileLocation");
				current = str.IdFileLocation;
				dataType = "System.Int64";
				extraInfo = string.Empty;
				if (original != null && current != null)
				{
					if (Convert.ToString(original) != current)
					{

						AddChangeLog(Convert.ToString(original), current, "IdFileLocation", string.Empty, dataType, extraInfo, "", "", "" ,"",  changeLogsList,false);

					}
				}

				original = GetOriginalColumnValue("IdCountry");
				current = str.IdCountry;
				dataType = "System.Int64";
				extraInfo = string.Empty;
				if (original != null && current != null)
				{
					if (Convert.ToString(original) != current)
					{

						AddChangeLog(Convert.ToString(original), current, "IdCountry", string.Empty, dataType, extraInfo, "", "", "" ,"",  changeLogsList,false);

					}
				}

			}
		}

		/// <summary>
		/// Appends one DataChangeLogger, keyed by this row's id and the data set name
		/// "DangerousGoods", to the caller's list. Nothing is written until the caller passes the
		/// list to DataLog.ProcessLog.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{

				changeLogsList.Add(new DataChangeLogger
				{
					Id = IdDangerousGoodsList,
					DataSetname = "DangerousGoods",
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


		#endregion

		#region Logging performance
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{

			try
			{
                // Returns at once when performance logging is off. The empty catch swallows any
                // failure in building or sending the entry, so a save is never interrupted by this
                // logging.
                if (!DataLog.LogDatabasePerformanceLoggerEnabled)
				{
					return;
				}
				queryStr = queryStr.IfNullOrEmpty(string.Empty);
                DataLog.ProcessLog(new DatabasePerformanceLogger("DangerousGoods", startQuery, endQuery, queryStr, rowCount, queryType));
				
			}
            catch
			{
			}
		}

		#endregion

		#region Crude Deletes

		/// <summary>
		/// Deletes by key without loading the row. AcceptChanges marks the key-only entity as
		/// unchanged, so MarkAsDeleted turns it into a delete of that key. Deleted rows create no
		/// copies in Save, so the delete runs only in this entity's own database group.
		/// </summary>
		public static void Delete(long idDangerousGoodsList)
		{
			var entityToBeDeleted = new DangerousGoods();
			entityToBeDeleted.IdDangerousGoodsList = idDangerousGoodsList;
			
			entityToBeDeleted.AcceptChanges();
			entityToBeDeleted.MarkAsDeleted();
			entityToBeDeleted.Save();
		}

		/// <summary>
		/// Same as the other overload, but calls Save with the given access type instead of the
		/// parameterless Save.
		/// </summary>
		public static void Delete(long idDangerousGoodsList, esSqlAccessType sqlAccessType)
		{
			var entityToBeDeleted = new DangerousGoods();
			entityToBeDeleted.IdDangerousGoodsList = idDangerousGoodsList;
			
			entityToBeDeleted.AcceptChanges();
			entityToBeDeleted.MarkAsDeleted();
			entityToBeDeleted.Save(sqlAccessType);
		}

		#endregion

		#region Prefetch properties

		/// <summary>
		/// Describes the link rows whose IdDangerousGoods equals this table's IdDangerousGoodsList.
		/// PropertyName must match a case in CreateCollectionForPrefetch.
		/// </summary>
		public static esPrefetchMap Prefetch_DangerousGoodsLinkCollectionByIdDangerousGoods
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = DangerousGoodsLinkCollectionByIdDangerousGoods_Delegate;
				map.PropertyName = "DangerousGoodsLinkCollectionByIdDangerousGoods";
				map.MyColumnName = "IdDangerousGoods";
				map.ParentColumnName = "IdDangerousGoodsList";
				map.IsMultiPartKey = false;
				
				return map;
			}
		}

		/// <summary>
		/// Reuses the child query from an earlier prefetch level when data.You is set, and makes
		/// the first query the root. It inner-joins a fresh parent query and hands that parent on
		/// as data.You, so a deeper level joins onto it.
		/// </summary>
		static private void DangerousGoodsLinkCollectionByIdDangerousGoods_Delegate(esPrefetchParameters data)
		{
			DangerousGoodsQuery parent = new DangerousGoodsQuery(data.NextAlias());
			DangerousGoodsLinkQuery me = data.You != null ? data.You as DangerousGoodsLinkQuery : new DangerousGoodsLinkQuery(data.NextAlias());
			if (data.Root == null) { data.Root = me; }

			data.Root.InnerJoin(parent).On(parent.IdDangerousGoodsList == me.IdDangerousGoods);
			
			data.You = parent;

		}

		/// <summary>
		/// Same join as the link map above, but for Quote rows pointing at this table.
		/// </summary>
		public static esPrefetchMap Prefetch_QuoteCollectionByIdDangerousGoods
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = QuoteCollectionByIdDangerousGoods_Delegate;
				map.PropertyName = "QuoteCollectionByIdDangerousGoods";
				map.MyColumnName = "IdDangerousGoods";
				map.ParentColumnName = "IdDangerousGoodsList";
				map.IsMultiPartKey = false;
				
				return map;
			}
		}

		static private void QuoteCollectionByIdDangerousGoods_Delegate(esPrefetchParameters data)
		{
			DangerousGoodsQuery parent = new DangerousGoodsQuery(data.NextAlias());
			QuoteQuery me = data.You != null ? data.You as QuoteQuery : new QuoteQuery(data.NextAlias());
			if (data.Root == null) { data.Root = me; }

			data.Root.InnerJoin(parent).On(parent.IdDangerousGoodsList == me.IdDangerousGoods);
			
			data.You = parent;

		}
		#endregion

		#region DangerousGoodsLinkCollectionByIdDangerousGoods

		[XmlIgnore]
		public DangerousGoodsLinkCollection DangerousGoodsLinkCollectionByIdDangerousGoods
		{
			// The first read creates the collection, sets its connection names and registers it
			// for post-save. Unless lazy loading is disabled, it also loads the children whose
			// IdDangerousGoods equals this key and records that key as the foreign key for added
			// children. Later reads return the cached collection, even if the key has changed
			// since.
			get
			{
				if(_DangerousGoodsLinkCollectionByIdDangerousGoods == null)
				{
					_DangerousGoodsLinkCollectionByIdDangerousGoods = new DangerousGoodsLinkCollection();
					_DangerousGoodsLinkCollectionByIdDangerousGoods.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "DangerousGoods", "CollLoad");
					this.SetPostSave("DangerousGoodsLinkCollectionByIdDangerousGoods", _DangerousGoodsLinkCollectionByIdDangerousGoods);
					
					_DangerousGoodsLinkCollectionByIdDangerousGoods.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1,forceDatabaseGroup, "DangerousGoods", "CollLoad");
					if (!es.IsLazyLoadDisabled)
					{
                        _DangerousGoodsLinkCollectionByIdDangerousGoods.Query.Where(_DangerousGoodsLinkCollectionByIdDangerousGoods.Query.IdDangerousGoods == this.IdDangerousGoodsList);
						_DangerousGoodsLinkCollectionByIdDangerousGoods.Query.Load();
					}

					// Auto-hook up Foreign Keys
					_DangerousGoodsLinkCollectionByIdDangerousGoods.fks.Add("IdDangerousGoods", this.IdDangerousGoodsList);
				}
				return _DangerousGoodsLinkCollectionByIdDangerousGoods;
			}
			
			set
			{
				// Only null is accepted; any other value throws. Clearing drops the cache and its
				// post-save registration, so the next read builds and loads it again.
				if (value != null) throw new Exception("'value' Must be null");
				
				if(_DangerousGoodsLinkCollectionByIdDangerousGoods != null)
				{
					this.RemovePostSave("DangerousGoodsLinkCollectionByIdDangerousGoods");
					_DangerousGoodsLinkCollectionByIdDangerousGoods = null;
					
				}
			} 			
		}
		#endregion

		#region QuoteCollectionByIdDangerousGoods

		[XmlIgnore]
		public QuoteCollection QuoteCollectionByIdDangerousGoods
		{
			// Same lazy creation, loading and foreign key setup as the link collection, for Quote
			// rows.
			get
			{
				if(_QuoteCollectionByIdDangerousGoods == null)
				{
					_QuoteCollectionByIdDangerousGoods = new QuoteCollection();
					_QuoteCollectionByIdDangerousGoods.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "DangerousGoods", "CollLoad");
					this.SetPostSave("QuoteCollectionByIdDangerousGoods", _QuoteCollectionByIdDangerousGoods);
					
					_QuoteCollectionByIdDangerousGoods.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1,forceDatabaseGroup, "DangerousGoods", "CollLoad");
					if (!es.IsLazyLoadDisabled)
					{
                        _QuoteCollectionByIdDangerousGoods.Query.Where(_QuoteCollectionByIdDangerousGoods.Query.IdDangerousGoods == this.IdDangerousGoodsList);
						_QuoteCollectionByIdDangerousGoods.Query.Load();
					}

					// Auto-hook up Foreign Keys
					_QuoteCollectionByIdDangerousGoods.fks.Add("IdDangerousGoods", this.IdDangerousGoodsList);
				}
				return _QuoteCollectionByIdDangerousGoods;
			}
			
			set
			{
				if (value != null) throw new Exception("'value' Must be null");
				
				if(_QuoteCollectionByIdDangerousGoods != null)
				{
					this.RemovePostSave("QuoteCollectionByIdDangerousGoods");
					_QuoteCollectionByIdDangerousGoods = null;
					
				}
			} 			
		}

        /// <summary>
        /// Returns the matching property, which triggers its lazy creation; unknown names return
        /// null.
        /// </summary>
        protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
        {
            esEntityCollectionBase coll = null;
            
            switch (name)
            {
				case "DangerousGoodsLinkCollectionByIdDangerousGoods":
					coll = this.DangerousGoodsLinkCollectionByIdDangerousGoods;
					break;
				case "QuoteCollectionByIdDangerousGoods":
					coll = this.QuoteCollectionByIdDangerousGoods;
					break;
				default:
					coll = null;
                    break;
            }

            return coll;
        }
		#endregion

		#region Hierarchical properties

        /// <summary>
        /// Lists both child collections, each with an empty element instance describing its row
        /// type.
        /// </summary>
        protected override List<esPropertyDescriptor> GetHierarchicalProperties()
        {
            List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();

			props.Add(new esPropertyDescriptor(this, "DangerousGoodsLinkCollectionByIdDangerousGoods", typeof(DangerousGoodsLinkCollection), new DangerousGoodsLink()));
			props.Add(new esPropertyDescriptor(this, "QuoteCollectionByIdDangerousGoods", typeof(QuoteCollection), new Quote()));
	
            return props;
        }
		#endregion

		#region ApplyPostSaveKeys
		
        /// <summary>
        /// Copies this row's key into every child still marked Added. A collection that was never
        /// read stays null and is skipped.
        /// </summary>
        protected override void ApplyPostSaveKeys()
        {
			if(_DangerousGoodsLinkCollectionByIdDangerousGoods != null)
			{
				foreach(DangerousGoodsLink obj in _DangerousGoodsLinkCollectionByIdDangerousGoods)
				{
					if(obj.es.IsAdded)
					{
						obj.IdDangerousGoods = this.IdDangerousGoodsList;
					}
				}
			}

			if(_QuoteCollectionByIdDangerousGoods != null)
			{
				foreach(Quote obj in _QuoteCollectionByIdDangerousGoods)
				{
					if(obj.es.IsAdded)
					{
						obj.IdDangerousGoods = this.IdDangerousGoodsList;
					}
				}
			}
		}

		#endregion
	}
}
