/*
 * Adds to the Consignment entity a change-log helper, a guarded database-performance logger,
 * static delete-by-key methods and its zero-to-many child relations. Each relation has a static
 * Prefetch_ property returning an esPrefetchMap, whose delegate inner-joins the child query back
 * to ConsignmentQuery on the consignment id. Each relation that has an instance collection
 * property creates that collection once and caches it. The getter names the collection's
 * connection through SessionData, registers it for post-save, then filters and attaches the
 * foreign key only when IdConsignment is set. Setting such a property to null drops the cached
 * collection and its post-save registration, so the next read builds and queries a fresh one.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Data;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	public partial class Consignment : esConsignment
	{
        #region Table Change Create Process

        /// <summary>
        /// Appends one DataChangeLogger entry to the caller's list and writes nothing itself, so
        /// the caller owns the list and decides when the entries are processed. The DataSetname is
        /// always "Consignment", and the record id comes from IdConsignment at call time. Set the
        /// key before logging, or the entry carries whatever IdConsignment holds then. The
        /// hiddenDataChange flag defaults to false and is copied as given.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, Boolean hiddenDataChange = false)
        {
            // The field name and display name are stored separately, so a logged column can show a
            // different label than its real column name; every other parameter is copied straight
            // onto the entry.
            changeLogsList.Add(new DataChangeLogger()
            {
                Id = this.IdConsignment,
                DataSetname = "Consignment",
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


        #endregion

        #region Performance Loggers

        /// <summary>
        /// Records how long a Consignment query took, from startQuery to endQuery, with its row
        /// count, query type and SQL text, by handing a DatabasePerformanceLogger to
        /// DataLog.ProcessLog.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
        {
            // Every exception inside the block is caught and discarded, so a failure while logging
            // never reaches the query code that called this method.
            try
            {
                // When the performance logger is disabled, the method returns before building the
                // entry or touching the query string.
                if (!DataLog.LogDatabasePerformanceLoggerEnabled) return;
                // A null or empty query string is replaced through IfNullOrEmpty with
                // string.Empty, so the log entry is given a string value rather than null.
                queryStr = queryStr.IfNullOrEmpty(string.Empty);
                DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("Consignment", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            {
            }
        }

        #endregion

        #region Static Quick Access Methods

        /// <summary>
        /// Deletes a consignment row by its key without loading it first: only IdConsignment is set
        /// on a fresh entity before it is marked deleted and saved.
        /// </summary>
        public static void Delete(System.Int64 idConsignment)
		{
			Consignment entity = new Consignment();
			entity.IdConsignment = idConsignment;
			// AcceptChanges first moves the new entity into the unchanged state, so MarkAsDeleted
			// treats it as an existing row to delete rather than as a pending insert to discard.
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			// Save sends the delete for the key alone, using the entity's default access type.
			entity.Save();
		}

		/// <summary>
		/// Same key-only delete as the overload above, but the given esSqlAccessType is passed
		/// through to Save.
		/// </summary>
		public static void Delete(System.Int64 idConsignment, esSqlAccessType sqlAccessType)
		{
			Consignment entity = new Consignment();
			entity.IdConsignment = idConsignment;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}

		#endregion
		
		#region Prefetch Methods& Properties

		#region ConsignmentAgentMapCollectionByParentIdConsignment - Zero To Many

		/// <summary>
		/// Describes the relation from ConsignmentAgentMap rows to this consignment through their
		/// ParentIdConsignment column. A new map is built on each read, so callers can change it
		/// without affecting later reads.
		/// </summary>
		static public esPrefetchMap Prefetch_ConsignmentAgentMapCollectionByParentIdConsignment
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ConsignmentAgentMapCollectionByParentIdConsignment_Delegate;
				map.PropertyName = "ConsignmentAgentMapCollectionByParentIdConsignment";
				// MyColumnName is the child's column and ParentColumnName is this table's key;
				// together they tell the prefetch which values to match when it spreads loaded
				// children over parents.
				map.MyColumnName = "ParentIdConsignment";
				map.ParentColumnName = "IdConsignment";
				map.IsMultiPartKey = false;
				return map;
			}
		}

		/// <summary>
		/// Adds one join level to a prefetch chain. The child query is reused from data.You when an
		/// earlier level supplied one, or created with a fresh alias otherwise.
		/// </summary>
		static private void ConsignmentAgentMapCollectionByParentIdConsignment_Delegate(esPrefetchParameters data)
		{
			ConsignmentQuery parent = new ConsignmentQuery(data.NextAlias());
			// The cast with "as" expects data.You to be a ConsignmentAgentMapQuery whenever it is
			// set, because the next steps read its column.
			ConsignmentAgentMapQuery me = data.You != null ? data.You as ConsignmentAgentMapQuery : new ConsignmentAgentMapQuery(data.NextAlias());

			// Only the first level of a chain sets Root, so every join in the chain hangs off that
			// same root query.
			if (data.Root == null)
			{
				data.Root = me;	
			}

			// The inner join keeps only agent-map rows whose ParentIdConsignment matches a
			// Consignment row.
			data.Root.InnerJoin(parent).On(parent.IdConsignment == me.ParentIdConsignment);

			// Setting You to the Consignment query lets a further prefetch level join from
			// Consignment onward.
			data.You = parent;
		}
		
		/// <summary>
		/// Agent-map rows whose ParentIdConsignment is this consignment. The collection is created
		/// and loaded on first read and cached, and XmlIgnore keeps it out of XML serialization.
		/// </summary>
		[XmlIgnore]
		public ConsignmentAgentMapCollection ConsignmentAgentMapCollectionByParentIdConsignment
		{
			get
			{
				// Later reads return the cached collection without querying again, even if rows
				// changed in the database. Set the property to null to force a reload.
				if(_ConsignmentAgentMapCollectionByParentIdConsignment == null)
				{
					_ConsignmentAgentMapCollectionByParentIdConsignment = new ConsignmentAgentMapCollection();
			       // The connection name is looked up through SessionData for the "Consignment"
			       // and "CollLoad" context, using this entity's forceDatabaseGroup.
			       _ConsignmentAgentMapCollectionByParentIdConsignment.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Consignment", "CollLoad");
					// Registering under the property name ties this collection to this entity's
					// post-save step, so its changes are saved with the entity.
					this.SetPostSave("ConsignmentAgentMapCollectionByParentIdConsignment", _ConsignmentAgentMapCollectionByParentIdConsignment);
					
					// For a consignment whose IdConsignment is null there is nothing to filter on,
					// so the getter returns an empty collection without a query or a foreign key.
					if(this.IdConsignment != null)
					{
						 // The query object gets the same connection name through es2, so the load
						 // runs against the same database as the collection.
						 _ConsignmentAgentMapCollectionByParentIdConsignment.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Consignment", "CollLoad");

						// With lazy loading disabled, the collection stays empty but the foreign
						// key below is still attached, so added rows still receive this
						// consignment's id.
						if (!this.es.IsLazyLoadDisabled)
						{
							_ConsignmentAgentMapCollectionByParentIdConsignment.Query.Where(_ConsignmentAgentMapCollectionByParentIdConsignment.Query.ParentIdConsignment == this.IdConsignment);
							_ConsignmentAgentMapCollectionByParentIdConsignment.Query.Load();
						}

						// Auto-hookup Foreign Keys
						_ConsignmentAgentMapCollectionByParentIdConsignment.fks.Add(ConsignmentAgentMapMetadata.ColumnNames.ParentIdConsignment, this.IdConsignment);
					}
				}

				// The caller gets the cached instance, so changes made to it are the ones saved
				// through the post-save registration.
				return _ConsignmentAgentMapCollectionByParentIdConsignment;
			}
			
			set
			{
				// Only null is accepted; assigning any collection throws, so the relation can be
				// cleared but never replaced.
				if (value != null) throw new Exception("'value' Must be null");
				if(_ConsignmentAgentMapCollectionByParentIdConsignment != null)
				{
					// The post-save registration is removed before the field is cleared, so a
					// discarded collection is no longer saved with this entity.
					this.RemovePostSave("ConsignmentAgentMapCollectionByParentIdConsignment");
					_ConsignmentAgentMapCollectionByParentIdConsignment = null;
					
				}
			} 
		}

		#endregion

		#region ConsignmentAgentMapCollectionByChildIdConsignment - Zero To Many

		/// <summary>
		/// Same as the parent relation above, but matches agent-map rows through
		/// ChildIdConsignment, so one consignment can appear on either side of an agent mapping.
		/// </summary>
		static public esPrefetchMap Prefetch_ConsignmentAgentMapCollectionByChildIdConsignment
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ConsignmentAgentMapCollectionByChildIdConsignment_Delegate;
				map.PropertyName = "ConsignmentAgentMapCollectionByChildIdConsignment";
				map.MyColumnName = "ChildIdConsignment";
				map.ParentColumnName = "IdConsignment";
				map.IsMultiPartKey = false;
				return map;
			}
		}

		/// <summary>
		/// Join delegate for the ChildIdConsignment side; it follows the same reuse-or-create and
		/// Root rules as the parent-side delegate.
		/// </summary>
		static private void ConsignmentAgentMapCollectionByChildIdConsignment_Delegate(esPrefetchParameters data)
		{
			ConsignmentQuery parent = new ConsignmentQuery(data.NextAlias());
			ConsignmentAgentMapQuery me = data.You != null ? data.You as ConsignmentAgentMapQuery : new ConsignmentAgentMapQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;	
			}

			// The join condition uses ChildIdConsignment, which is the only difference from the
			// parent-side join.
			data.Root.InnerJoin(parent).On(parent.IdConsignment == me.ChildIdConsignment);

			data.You = parent;
		}
		
		/// <summary>
		/// Agent-map rows whose ChildIdConsignment is this consignment, loaded and cached with the
		/// same rules as the ParentIdConsignment collection.
		/// </summary>
		[XmlIgnore]
		public ConsignmentAgentMapCollection ConsignmentAgentMapCollectionByChildIdConsignment
		{
			get
			{
				if(_ConsignmentAgentMapCollectionByChildIdConsignment == null)
				{
					_ConsignmentAgentMapCollectionByChildIdConsignment = new ConsignmentAgentMapCollection();
			       _ConsignmentAgentMapCollectionByChildIdConsignment.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Consignment", "CollLoad");
					this.SetPostSave("ConsignmentAgentMapCollectionByChildIdConsignment", _ConsignmentAgentMapCollectionByChildIdConsignment);
					
					if(this.IdConsignment != null)
					{
						 _ConsignmentAgentMapCollectionByChildIdConsignment.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Consignment", "CollLoad");

						if (!this.es.IsLazyLoadDisabled)
						{
							// This filter, and the foreign key added after it, both use
							// ChildIdConsignment, so new rows added here are linked as children of
							// this consignment.
							_ConsignmentAgentMapCollectionByChildIdConsignment.Query.Where(_ConsignmentAgentMapCollectionByChildIdConsignment.Query.ChildIdConsignment == this.IdConsignment);
							_ConsignmentAgentMapCollectionByChildIdConsignment.Query.Load();
						}

						// Auto-hookup Foreign Keys
						_ConsignmentAgentMapCollectionByChildIdConsignment.fks.Add(ConsignmentAgentMapMetadata.ColumnNames.ChildIdConsignment, this.IdConsignment);
					}
				}

				return _ConsignmentAgentMapCollectionByChildIdConsignment;
			}
			
			set
			{
				// As with the other relation properties, only null is accepted and anything else
				// throws.
				if (value != null) throw new Exception("'value' Must be null");
				if(_ConsignmentAgentMapCollectionByChildIdConsignment != null)
				{
					this.RemovePostSave("ConsignmentAgentMapCollectionByChildIdConsignment");
					_ConsignmentAgentMapCollectionByChildIdConsignment = null;
					
				}
			} 
		}

		#endregion

		#region ConsignmentExtraChargeCollectionByIdConsignment - Zero To Many

		/// <summary>
		/// Extra-charge rows link through a column named IdConsignment, so MyColumnName and
		/// ParentColumnName hold the same name.
		/// </summary>
		static public esPrefetchMap Prefetch_ConsignmentExtraChargeCollectionByIdConsignment
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ConsignmentExtraChargeCollectionByIdConsignment_Delegate;
				map.PropertyName = "ConsignmentExtraChargeCollectionByIdConsignment";
				map.MyColumnName = "IdConsignment";
				map.ParentColumnName = "IdConsignment";
				map.IsMultiPartKey = false;
				return map;
			}
		}

		/// <summary>
		/// Join delegate for extra charges; data.You must be a ConsignmentExtraChargeQuery whenever
		/// it is set.
		/// </summary>
		static private void ConsignmentExtraChargeCollectionByIdConsignment_Delegate(esPrefetchParameters data)
		{
			ConsignmentQuery parent = new ConsignmentQuery(data.NextAlias());
			ConsignmentExtraChargeQuery me = data.You != null ? data.You as ConsignmentExtraChargeQuery : new ConsignmentExtraChargeQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;	
			}

			data.Root.InnerJoin(parent).On(parent.IdConsignment == me.IdConsignment);

			data.You = parent;
		}
		
		/// <summary>
		/// Extra charges of this consignment, loaded once on first read, cached, and saved through
		/// the post-save registration.
		/// </summary>
		[XmlIgnore]
		public ConsignmentExtraChargeCollection ConsignmentExtraChargeCollectionByIdConsignment
		{
			get
			{
				if(_ConsignmentExtraChargeCollectionByIdConsignment == null)
				{
					_ConsignmentExtraChargeCollectionByIdConsignment = new ConsignmentExtraChargeCollection();
			       _ConsignmentExtraChargeCollectionByIdConsignment.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Consignment", "CollLoad");
					this.SetPostSave("ConsignmentExtraChargeCollectionByIdConsignment", _ConsignmentExtraChargeCollectionByIdConsignment);
					
					if(this.IdConsignment != null)
					{
						 _ConsignmentExtraChargeCollectionByIdConsignment.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Consignment", "CollLoad");

						if (!this.es.IsLazyLoadDisabled)
						{
							// The filter matches on this consignment's id; the collection is left
							// empty when lazy loading is disabled.
							_ConsignmentExtraChargeCollectionByIdConsignment.Query.Where(_ConsignmentExtraChargeCollectionByIdConsignment.Query.IdConsignment == this.IdConsignment);
							_ConsignmentExtraChargeCollectionByIdConsignment.Query.Load();
						}

						// Auto-hookup Foreign Keys
						_ConsignmentExtraChargeCollectionByIdConsignment.fks.Add(ConsignmentExtraChargeMetadata.ColumnNames.IdConsignment, this.IdConsignment);
					}
				}

				return _ConsignmentExtraChargeCollectionByIdConsignment;
			}
			
			set
			{
				// Clearing with null is the only way to make the next read query the database
				// again.
				if (value != null) throw new Exception("'value' Must be null");
				if(_ConsignmentExtraChargeCollectionByIdConsignment != null)
				{
					this.RemovePostSave("ConsignmentExtraChargeCollectionByIdConsignment");
					_ConsignmentExtraChargeCollectionByIdConsignment = null;
					
				}
			} 
		}

		#endregion

		#region ConsignmentImageCollectionByIdConsignment - Zero To Many

		/// <summary>
		/// Prefetch map for image rows joined on IdConsignment.
		/// </summary>
		static public esPrefetchMap Prefetch_ConsignmentImageCollectionByIdConsignment
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ConsignmentImageCollectionByIdConsignment_Delegate;
				map.PropertyName = "ConsignmentImageCollectionByIdConsignment";
				map.MyColumnName = "IdConsignment";
				map.ParentColumnName = "IdConsignment";
				map.IsMultiPartKey = false;
				return map;
			}
		}

		/// <summary>
		/// Join delegate for images; data.You must be a ConsignmentImageQuery whenever it is set.
		/// </summary>
		static private void ConsignmentImageCollectionByIdConsignment_Delegate(esPrefetchParameters data)
		{
			ConsignmentQuery parent = new ConsignmentQuery(data.NextAlias());
			ConsignmentImageQuery me = data.You != null ? data.You as ConsignmentImageQuery : new ConsignmentImageQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;	
			}

			data.Root.InnerJoin(parent).On(parent.IdConsignment == me.IdConsignment);

			data.You = parent;
		}
		
		/// <summary>
		/// Images of this consignment, created, loaded and cached by the same pattern as the other
		/// relation properties.
		/// </summary>
		[XmlIgnore]
		public ConsignmentImageCollection ConsignmentImageCollectionByIdConsignment
		{
			get
			{
				if(_ConsignmentImageCollectionByIdConsignment == null)
				{
					_ConsignmentImageCollectionByIdConsignment = new ConsignmentImageCollection();
			       _ConsignmentImageCollectionByIdConsignment.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Consignment", "CollLoad");
					this.SetPostSave("ConsignmentImageCollectionByIdConsignment", _ConsignmentImageCollectionByIdConsignment);
					
					if(this.IdConsignment != null)
					{
						 _ConsignmentImageCollectionByIdConsignment.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Consignment", "CollLoad");

						if (!this.es.IsLazyLoadDisabled)
						{
							_ConsignmentImageCollectionByIdConsignment.Query.Where(_ConsignmentImageCollectionByIdConsignment.Query.IdConsignment == this.IdConsignment);
							_ConsignmentImageCollectionByIdConsignment.Query.Load();
						}

						// Auto-hookup Foreign Keys
						_ConsignmentImageCollectionByIdConsignment.fks.Add(ConsignmentImageMetadata.ColumnNames.IdConsignment, this.IdConsignment);
					}
				}

				return _ConsignmentImageCollectionByIdConsignment;
			}
			
			set
			{
				// Only null is accepted; clearing also removes the post-save registration for
				// images.
				if (value != null) throw new Exception("'value' Must be null");
				if(_ConsignmentImageCollectionByIdConsignment != null)
				{
					this.RemovePostSave("ConsignmentImageCollectionByIdConsignment");
					_ConsignmentImageCollectionByIdConsignment = null;
					
				}
			} 
		}

		#endregion

		#region ConsignmentItemCollectionByIdConsignment - Zero To Many

		/// <summary>
		/// Prefetch map for consignment item rows joined on IdConsignment.
		/// </summary>
		static public esPrefetchMap Prefetch_ConsignmentItemCollectionByIdConsignment
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ConsignmentItemCollectionByIdConsignment_Delegate;
				map.PropertyName = "ConsignmentItemCollectionByIdConsignment";
				map.MyColumnName = "IdConsignment";
				map.ParentColumnName = "IdConsignment";
				map.IsMultiPartKey = false;
				return map;
			}
		}

		/// <summary>
		/// Join delegate for items; after the join, data.You points at the Consignment query for
		/// any further level.
		/// </summary>
		static private void ConsignmentItemCollectionByIdConsignment_Delegate(esPrefetchParameters data)
		{
			ConsignmentQuery parent = new ConsignmentQuery(data.NextAlias());
			ConsignmentItemQuery me = data.You != null ? data.You as ConsignmentItemQuery : new ConsignmentItemQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;	
			}

			data.Root.InnerJoin(parent).On(parent.IdConsignment == me.IdConsignment);

			data.You = parent;
		}
		
		/// <summary>
		/// Items of this consignment. A new, unsaved consignment gets an empty collection with no
		/// foreign key attached.
		/// </summary>
		[XmlIgnore]
		public ConsignmentItemCollection ConsignmentItemCollectionByIdConsignment
		{
			get
			{
				if(_ConsignmentItemCollectionByIdConsignment == null)
				{
					_ConsignmentItemCollectionByIdConsignment = new ConsignmentItemCollection();
			       _ConsignmentItemCollectionByIdConsignment.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Consignment", "CollLoad");
					this.SetPostSave("ConsignmentItemCollectionByIdConsignment", _ConsignmentItemCollectionByIdConsignment);
					
					if(this.IdConsignment != null)
					{
						 _ConsignmentItemCollectionByIdConsignment.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Consignment", "CollLoad");

						if (!this.es.IsLazyLoadDisabled)
						{
							_ConsignmentItemCollectionByIdConsignment.Query.Where(_ConsignmentItemCollectionByIdConsignment.Query.IdConsignment == this.IdConsignment);
							_ConsignmentItemCollectionByIdConsignment.Query.Load();
						}

						// Auto-hookup Foreign Keys
						_ConsignmentItemCollectionByIdConsignment.fks.Add(ConsignmentItemMetadata.ColumnNames.IdConsignment, this.IdConsignment);
					}
				}

				return _ConsignmentItemCollectionByIdConsignment;
			}
			
			set
			{
				// Only null is accepted; a later read rebuilds and queries the item collection
				// again.
				if (value != null) throw new Exception("'value' Must be null");
				if(_ConsignmentItemCollectionByIdConsignment != null)
				{
					this.RemovePostSave("ConsignmentItemCollectionByIdConsignment");
					_ConsignmentItemCollectionByIdConsignment = null;
					
				}
			} 
		}

		#endregion

		#region ConsignmentOnDeviceCollectionByIdConsignment - Zero To Many

		/// <summary>
		/// Prefetch map for the on-device rows joined on IdConsignment.
		/// </summary>
		static public esPrefetchMap Prefetch_ConsignmentOnDeviceCollectionByIdConsignment
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ConsignmentOnDeviceCollectionByIdConsignment_Delegate;
				map.PropertyName = "ConsignmentOnDeviceCollectionByIdConsignment";
				map.MyColumnName = "IdConsignment";
				map.ParentColumnName = "IdConsignment";
				map.IsMultiPartKey = false;
				return map;
			}
		}

		/// <summary>
		/// Join delegate for on-device rows; data.You must be a ConsignmentOnDeviceQuery whenever
		/// it is set.
		/// </summary>
		static private void ConsignmentOnDeviceCollectionByIdConsignment_Delegate(esPrefetchParameters data)
		{
			ConsignmentQuery parent = new ConsignmentQuery(data.NextAlias());
			ConsignmentOnDeviceQuery me = data.You != null ? data.You as ConsignmentOnDeviceQuery : new ConsignmentOnDeviceQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;	
			}

			data.Root.InnerJoin(parent).On(parent.IdConsignment == me.IdConsignment);

			data.You = parent;
		}
		
		/// <summary>
		/// On-device rows of this consignment, loaded once and cached until the property is set to
		/// null.
		/// </summary>
		[XmlIgnore]
		public ConsignmentOnDeviceCollection ConsignmentOnDeviceCollectionByIdConsignment
		{
			get
			{
				if(_ConsignmentOnDeviceCollectionByIdConsignment == null)
				{
					_ConsignmentOnDeviceCollectionByIdConsignment = new ConsignmentOnDeviceCollection();
			       _ConsignmentOnDeviceCollectionByIdConsignment.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Consignment", "CollLoad");
					this.SetPostSave("ConsignmentOnDeviceCollectionByIdConsignment", _ConsignmentOnDeviceCollectionByIdConsignment);
					
					if(this.IdConsignment != null)
					{
						 _ConsignmentOnDeviceCollectionByIdConsignment.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Consignment", "CollLoad");

						if (!this.es.IsLazyLoadDisabled)
						{
							_ConsignmentOnDeviceCollectionByIdConsignment.Query.Where(_ConsignmentOnDeviceCollectionByIdConsignment.Query.IdConsignment == this.IdConsignment);
							_ConsignmentOnDeviceCollectionByIdConsignment.Query.Load();
						}

						// Auto-hookup Foreign Keys
						_ConsignmentOnDeviceCollectionByIdConsignment.fks.Add(ConsignmentOnDeviceMetadata.ColumnNames.IdConsignment, this.IdConsignment);
					}
				}

				return _ConsignmentOnDeviceCollectionByIdConsignment;
			}
			
			set
			{
				if (value != null) throw new Exception("'value' Must be null");
				if(_ConsignmentOnDeviceCollectionByIdConsignment != null)
				{
					this.RemovePostSave("ConsignmentOnDeviceCollectionByIdConsignment");
					_ConsignmentOnDeviceCollectionByIdConsignment = null;
					
				}
			} 
		}

		#endregion

		#region ConsignmentPodCollectionByIdConsignment - Zero To Many

		/// <summary>
		/// Prefetch map for the Pod rows joined on IdConsignment.
		/// </summary>
		static public esPrefetchMap Prefetch_ConsignmentPodCollectionByIdConsignment
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ConsignmentPodCollectionByIdConsignment_Delegate;
				map.PropertyName = "ConsignmentPodCollectionByIdConsignment";
				map.MyColumnName = "IdConsignment";
				map.ParentColumnName = "IdConsignment";
				map.IsMultiPartKey = false;
				return map;
			}
		}

		/// <summary>
		/// Join delegate for Pod rows, following the same Root and You handoff as the other
		/// delegates.
		/// </summary>
		static private void ConsignmentPodCollectionByIdConsignment_Delegate(esPrefetchParameters data)
		{
			ConsignmentQuery parent = new ConsignmentQuery(data.NextAlias());
			ConsignmentPodQuery me = data.You != null ? data.You as ConsignmentPodQuery : new ConsignmentPodQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;	
			}

			data.Root.InnerJoin(parent).On(parent.IdConsignment == me.IdConsignment);

			data.You = parent;
		}
		
		/// <summary>
		/// Pod rows of this consignment, loaded lazily and cached, with new rows given this
		/// consignment's id through the foreign key.
		/// </summary>
		[XmlIgnore]
		public ConsignmentPodCollection ConsignmentPodCollectionByIdConsignment
		{
			get
			{
				if(_ConsignmentPodCollectionByIdConsignment == null)
				{
					_ConsignmentPodCollectionByIdConsignment = new ConsignmentPodCollection();
			       _ConsignmentPodCollectionByIdConsignment.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Consignment", "CollLoad");
					this.SetPostSave("ConsignmentPodCollectionByIdConsignment", _ConsignmentPodCollectionByIdConsignment);
					
					if(this.IdConsignment != null)
					{
						 _ConsignmentPodCollectionByIdConsignment.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Consignment", "CollLoad");

						if (!this.es.IsLazyLoadDisabled)
						{
							_ConsignmentPodCollectionByIdConsignment.Query.Where(_ConsignmentPodCollectionByIdConsignment.Query.IdConsignment == this.IdConsignment);
							_ConsignmentPodCollectionByIdConsignment.Query.Load();
						}

						// Auto-hookup Foreign Keys
						_ConsignmentPodCollectionByIdConsignment.fks.Add(ConsignmentPodMetadata.ColumnNames.IdConsignment, this.IdConsignment);
					}
				}

				return _ConsignmentPodCollectionByIdConsignment;
			}
			
			set
			{
				if (value != null) throw new Exception("'value' Must be null");
				if(_ConsignmentPodCollectionByIdConsignment != null)
				{
					this.RemovePostSave("ConsignmentPodCollectionByIdConsignment");
					_ConsignmentPodCollectionByIdConsignment = null;
					
				}
			} 
		}

		#endregion

		#region ConsignmentRowSummaryCollectionByIdConsignment - Zero To Many

		/// <summary>
		/// Prefetch map for the row-summary rows joined on IdConsignment.
		/// </summary>
		static public esPrefetchMap Prefetch_ConsignmentRowSummaryCollectionByIdConsignment
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ConsignmentRowSummaryCollectionByIdConsignment_Delegate;
				map.PropertyName = "ConsignmentRowSummaryCollectionByIdConsignment";
				map.MyColumnName = "IdConsignment";
				map.ParentColumnName = "IdConsignment";
				map.IsMultiPartKey = false;
				return map;
			}
		}

		/// <summary>
		/// Join delegate for row summaries; data.You must be a ConsignmentRowSummaryQuery whenever
		/// it is set.
		/// </summary>
		static private void ConsignmentRowSummaryCollectionByIdConsignment_Delegate(esPrefetchParameters data)
		{
			ConsignmentQuery parent = new ConsignmentQuery(data.NextAlias());
			ConsignmentRowSummaryQuery me = data.You != null ? data.You as ConsignmentRowSummaryQuery : new ConsignmentRowSummaryQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;	
			}

			data.Root.InnerJoin(parent).On(parent.IdConsignment == me.IdConsignment);

			data.You = parent;
		}
		
		/// <summary>
		/// Row summaries of this consignment, created, loaded and cached by the same pattern as the
		/// other collections.
		/// </summary>
		[XmlIgnore]
		public ConsignmentRowSummaryCollection ConsignmentRowSummaryCollectionByIdConsignment
		{
			get
			{
				if(_ConsignmentRowSummaryCollectionByIdConsignment == null)
				{
					_ConsignmentRowSummaryCollectionByIdConsignment = new ConsignmentRowSummaryCollection();
			       _ConsignmentRowSummaryCollectionByIdConsignment.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Consignment", "CollLoad");
					this.SetPostSave("ConsignmentRowSummaryCollectionByIdConsignment", _ConsignmentRowSummaryCollectionByIdConsignment);
					
					if(this.IdConsignment != null)
					{
						 _ConsignmentRowSummaryCollectionByIdConsignment.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Consignment", "CollLoad");

						if (!this.es.IsLazyLoadDisabled)
						{
							_ConsignmentRowSummaryCollectionByIdConsignment.Query.Where(_ConsignmentRowSummaryCollectionByIdConsignment.Query.IdConsignment == this.IdConsignment);
							_ConsignmentRowSummaryCollectionByIdConsignment.Query.Load();
						}

						// Auto-hookup Foreign Keys
						_ConsignmentRowSummaryCollectionByIdConsignment.fks.Add(ConsignmentRowSummaryMetadata.ColumnNames.IdConsignment, this.IdConsignment);
					}
				}

				return _ConsignmentRowSummaryCollectionByIdConsignment;
			}
			
			set
			{
				if (value != null) throw new Exception("'value' Must be null");
				if(_ConsignmentRowSummaryCollectionByIdConsignment != null)
				{
					this.RemovePostSave("ConsignmentRowSummaryCollectionByIdConsignment");
					_ConsignmentRowSummaryCollectionByIdConsignment = null;
					
				}
			} 
		}

		#endregion

		/// <summary>
		/// Prefetch map for the status-change rows joined on IdConsignment; its delegate below is
		/// the only code here that uses it.
		/// </summary>
		static public esPrefetchMap Prefetch_ConsignmentStatusChangeCollectionByIdConsignment
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ConsignmentStatusChangeCollectionByIdConsignment_Delegate;
				map.PropertyName = "ConsignmentStatusChangeCollectionByIdConsignment";
				map.MyColumnName = "IdConsignment";
				map.ParentColumnName = "IdConsignment";
				map.IsMultiPartKey = false;
				return map;
			}
		}

		/// <summary>
		/// Join delegate for status changes; data.You must be a ConsignmentStatusChangeQuery
		/// whenever it is set.
		/// </summary>
		static private void ConsignmentStatusChangeCollectionByIdConsignment_Delegate(esPrefetchParameters data)
		{
			ConsignmentQuery parent = new ConsignmentQuery(data.NextAlias());
			ConsignmentStatusChangeQuery me = data.You != null ? data.You as ConsignmentStatusChangeQuery : new ConsignmentStatusChangeQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;	
			}

			// The inner join keeps only status-change rows that match a Consignment row, and the
			// next line hands the Consignment query on as You.
			data.Root.InnerJoin(parent).On(parent.IdConsignment == me.IdConsignment);

			data.You = parent;
		}

		#endregion
	}
}
