/*
 * Maps rows of the VehicleAlertComms table to an entity, a collection and a dynamic query built on
 * EntitySpaces, plus the table's column metadata. The entity and the collection start on the SQL1
 * connection name, while a new query starts on SQL1RO. ForceDataBaseGroup re-resolves the name
 * through SessionData.GetSqlConnName using the stored group number. Load methods store the query,
 * attach it through InitQuery, run it, and log the elapsed UTC time through
 * VehicleAlertComms.LogDatabasePerformance. Column metadata comes from one static
 * VehicleAlertCommsMetadata instance, built once by a static field initializer.
 */
using System;
using System.Collections;
using System.Collections.Generic;    
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.ComponentModel;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract entity base for one VehicleAlertComms row, holding typed column properties, string
	/// conversions and primary-key loading.
	/// </summary>
	[Serializable]
	abstract public class esVehicleAlertComms : esEntity
	{
		/// <summary>
		/// Database group passed to GetSqlConnName; 0 until ForceDataBaseGroup sets it, and the
		/// dynamic primary-key load copies it onto its query.
		/// </summary>
		internal int forceDatabaseGroup = 0;
	
		/// <summary>
		/// The field initializer has already run here, so the connection name is always resolved
		/// with group 0.
		/// </summary>
		public esVehicleAlertComms()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "VehicleAlertComms", "Constructor");
		}
		
		/// <summary>
		/// Only the connection name is re-resolved; a query already cached in the query field keeps
		/// the name it was given.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
		        forceDatabaseGroup = databaseGroupEnumVal;
				this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "VehicleAlertComms", "ForceDataBaseGroup");
		}
		
		/// <summary>
		/// The raw base value and the column name are both handed to GlobalMetadata.GetColumnCheck,
		/// and its result is returned.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
	
		/// <summary>
		/// Chooses the path from the connection's own SqlAccessType; any value other than
		/// DynamicSQL takes the stored-procedure path.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idVehicleAlertComms)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(idVehicleAlertComms);
            else
                return LoadByPrimaryKeyStoredProcedure(idVehicleAlertComms);
		}
		
		/// <summary>
		/// Same choice as the other overload, but the caller's sqlAccessType decides instead of the
		/// connection setting.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idVehicleAlertComms)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(idVehicleAlertComms);
            else
                return LoadByPrimaryKeyStoredProcedure(idVehicleAlertComms);
		}
 
		/// <summary>
		/// Builds a single-row query on the read-write connection for this entity's group, then
		/// loads through Load(query).
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idVehicleAlertComms)
		{
			VehicleAlertCommsQuery query = new VehicleAlertCommsQuery();
			// ForceDataBaseGroup already switches the query to SQL1 for the group; ReadWriteDb
			// then resolves SQL1 again with the same group.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			// Copies the query's connection name onto the entity, so later work on the entity uses
			// the database the row came from.
			this.es.Connection.Name = query.es2.Connection.Name;
			
			query.Where
				(
					query.IdVehicleAlertComms.Equal(idVehicleAlertComms)
				);
				
			// Returns the result of the query's Load, the same value Load(query) hands back.
			return Load(query);
		}
		
		/// <summary>
		/// Passes the key as the parameter IdVehicleAlertComms to the procedure named by
		/// es.spLoadByPrimaryKey, with no group handling.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idVehicleAlertComms)
		{
			esParameters parms = new esParameters();
			parms.Add("IdVehicleAlertComms",idVehicleAlertComms);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		/// <summary>
		/// Applies each key in turn through SetProperty, so one unknown name throws partway and
		/// leaves earlier keys already set.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
	
		/// <summary>
		/// Accepts a property name and routes the value by its runtime type; names that are neither
		/// mapped properties nor extra columns throw.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if(this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string values go through the esStrings setters, which parse text; for
				// example "42" for IdVehicleAlerts stores 42L, and null clears it.
				if(value == null || value is System.String)
				{
					switch(name)
					{
						case "IdVehicleAlertComms":
							this.str.IdVehicleAlertComms = (string)value;
							break;
						case "IdVehicleAlerts":
							this.str.IdVehicleAlerts = (string)value;
							break;
						case "VehicleAlertCommsStatus":
							this.str.VehicleAlertCommsStatus = (string)value;
							break;
						case "VehicleAlertCommsCreatedDate":
							this.str.VehicleAlertCommsCreatedDate = (string)value;
							break;
						case "IdEmailSent":
							this.str.IdEmailSent = (string)value;
							break;
					}
				}
				else
				{
					// Each case assigns only when the runtime type matches exactly, e.g. a boxed
					// Int32 5 for IdVehicleAlerts is not assigned, yet PropertyChanged is still
					// raised.
					switch(name)
					{
						case "IdVehicleAlertComms":
							if(value == null || value.GetType().ToString() == "System.Int64")
								this.IdVehicleAlertComms = (System.Int64)value;
							OnPropertyChanged("IdVehicleAlertComms");
							break;
						case "IdVehicleAlerts":
							if(value == null || value.GetType().ToString() == "System.Int64")
								this.IdVehicleAlerts = (System.Nullable<System.Int64>)value;
							OnPropertyChanged("IdVehicleAlerts");
							break;
						case "VehicleAlertCommsStatus":
							if(value == null || value.GetType().ToString() == "System.Int32")
								this.VehicleAlertCommsStatus = (System.Int32)value;
							OnPropertyChanged("VehicleAlertCommsStatus");
							break;
						case "VehicleAlertCommsCreatedDate":
							if(value == null || value.GetType().ToString() == "System.DateTime")
								this.VehicleAlertCommsCreatedDate = (System.DateTime)value;
							OnPropertyChanged("VehicleAlertCommsCreatedDate");
							break;
						case "IdEmailSent":
							if(value == null || value.GetType().ToString() == "System.Int64")
								this.IdEmailSent = (System.Nullable<System.Int64>)value;
							OnPropertyChanged("IdEmailSent");
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Covers columns that are in the row but not in the metadata, stored raw without
				// type checks or change notification.
				base.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
	
		/// <summary>
		/// Maps to VehicleAlertComms.IdVehicleAlertComms
		/// </summary>
		virtual public System.Int64 IdVehicleAlertComms
		{
			get
			{
				// Reading .Value throws InvalidOperationException when the column holds null, such
				// as on an entity with no row loaded.
				return base.GetSystemInt64(VehicleAlertCommsMetadata.ColumnNames.IdVehicleAlertComms).Value;
			}
			
			set
			{
				// PropertyChanged is raised only when the base setter returns true.
				if(base.SetSystemInt64(VehicleAlertCommsMetadata.ColumnNames.IdVehicleAlertComms, value))
				{
					this.OnPropertyChanged("IdVehicleAlertComms");
				}
			}
		}
		
		/// <summary>
		/// Maps to VehicleAlertComms.IdVehicleAlerts
		/// </summary>
		virtual public System.Nullable<System.Int64> IdVehicleAlerts
		{
			get
			{
				return base.GetSystemInt64(VehicleAlertCommsMetadata.ColumnNames.IdVehicleAlerts);
			}
			
			set
			{
				if(base.SetSystemInt64(VehicleAlertCommsMetadata.ColumnNames.IdVehicleAlerts, value))
				{
					this.OnPropertyChanged("IdVehicleAlerts");
				}
			}
		}
		
		/// <summary>
		/// Maps to VehicleAlertComms.VehicleAlertCommsStatus
		/// </summary>
		virtual public System.Int32 VehicleAlertCommsStatus
		{
			get
			{
				return base.GetSystemInt32(VehicleAlertCommsMetadata.ColumnNames.VehicleAlertCommsStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(VehicleAlertCommsMetadata.ColumnNames.VehicleAlertCommsStatus, value))
				{
					this.OnPropertyChanged("VehicleAlertCommsStatus");
				}
			}
		}
		
		/// <summary>
		/// Maps to VehicleAlertComms.VehicleAlertCommsCreatedDate
		/// </summary>
		virtual public System.DateTime VehicleAlertCommsCreatedDate
		{
			get
			{
				// Stored SqlDateTime.MinValue is read back as DateTime.MinValue; a null column
				// makes data.Value throw.
				System.DateTime? data = base.GetSystemDateTime(VehicleAlertCommsMetadata.ColumnNames.VehicleAlertCommsCreatedDate);
				return data == SqlDateTime.MinValue.Value ? DateTime.MinValue : data.Value;
			}
			
			set 
			{
				// Dates earlier than SqlDateTime.MinValue are clamped to it, e.g.
				// DateTime.MinValue is stored as 1753-01-01 and read back as DateTime.MinValue by
				// the getter.
				if(value.CompareTo((DateTime)SqlDateTime.MinValue) < 0) 
					value = SqlDateTime.MinValue.Value;
					
				if(base.SetSystemDateTime(VehicleAlertCommsMetadata.ColumnNames.VehicleAlertCommsCreatedDate, value))
				{
					this.OnPropertyChanged("VehicleAlertCommsCreatedDate");
				}
			}
		}
		
		/// <summary>
		/// Maps to VehicleAlertComms.IdEmailSent
		/// </summary>
		virtual public System.Nullable<System.Int64> IdEmailSent
		{
			get
			{
				return base.GetSystemInt64(VehicleAlertCommsMetadata.ColumnNames.IdEmailSent);
			}
			
			set
			{
				if(base.SetSystemInt64(VehicleAlertCommsMetadata.ColumnNames.IdEmailSent, value))
				{
					this.OnPropertyChanged("IdEmailSent");
				}
			}
		}
		
		protected override IMetadata Meta
		{
			get
			{
				return VehicleAlertCommsMetadata.Meta();
			}
		}		
		
		
			
		/// <summary>
		/// Provides direct access to the query object used to load this entity
		/// </summary>
		public VehicleAlertCommsQuery Query
		{
			get
			{
				// Creates the query lazily and gives it the entity's connection name, so it hits
				// the same database as the entity.
				if (this.query == null)
				{
					this.query = new VehicleAlertCommsQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		
		
		
		/// <summary>
		/// Replaces any cached query with the caller's, attaches it, runs it and logs the timing
		/// with a row count of 1 whatever was found.
		/// </summary>
		public bool Load(VehicleAlertCommsQuery query)
		{
		    DateTime _queryStartTime = DateTime.UtcNow;
			this.query = query;
			this.InitQuery(this.query);
			
			
			// this.Query returns the query just stored, since the field is no longer null.
			bool _r = this.Query.Load();
						
			DateTime _queryStopTime = DateTime.UtcNow;
			
			VehicleAlertComms.LogDatabasePerformance(_queryStartTime, _queryStopTime, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			
			return _r;
		}
		
		
		/// <summary>
		/// Routes load results to OnQueryLoaded and lends the entity's connection only when the
		/// query has none of its own.
		/// </summary>
		protected void InitQuery(VehicleAlertCommsQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
	
		/// <summary>
		/// Returns CharacterMaxLength for a known property name and 0 for an unknown one.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata _col = this.Meta.Columns.FindByPropertyName(columnName);
			return (_col != null) ? (int)_col.CharacterMaxLength : 0;
		}
		#region String Properties
		
		/// <summary>
		/// Created on first use and marked NonSerialized, so after deserialization it is rebuilt
		/// lazily.
		/// </summary>
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}

				return esstrings;
			}
		}
			
		/// <summary>
		/// Text view of the entity's columns that converts to and from strings through the typed
		/// properties.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esVehicleAlertComms entity)
			{
				this.entity = entity;
			}
			
			public System.String IdVehicleAlertComms
			{
				get
				{
					// For the non-nullable properties the null test never matches; a null column
					// throws in the entity getter instead.
					System.Int64? data = entity.IdVehicleAlertComms;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
				    // Empty or null text leaves the key unchanged; non-numeric text makes
				    // Int64.Parse throw FormatException.
				    if(!string.IsNullOrEmpty(value))
						entity.IdVehicleAlertComms = System.Int64.Parse(value);
				}
			}
			
			public System.String IdVehicleAlerts
			{
				get
				{
					System.Int64? data = entity.IdVehicleAlerts;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
				    // For nullable columns, empty or null text clears the value to null instead of
				    // being ignored.
				    if (value == null || value.Length == 0)
					    entity.IdVehicleAlerts = null;
					else
					    entity.IdVehicleAlerts = System.Int64.Parse(value);
				}
			}
			
			public System.String VehicleAlertCommsStatus
			{
				get
				{
					System.Int32? data = entity.VehicleAlertCommsStatus;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
				    if(!string.IsNullOrEmpty(value))
						entity.VehicleAlertCommsStatus = System.Int32.Parse(value);
				}
			}
			
			public System.String VehicleAlertCommsCreatedDate
			{
				get
				{
					System.DateTime? data = entity.VehicleAlertCommsCreatedDate;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
				    // Text is parsed with Convert.ToDateTime using the current culture, then goes
				    // through the entity setter's minimum-date clamp.
				    if(!string.IsNullOrEmpty(value))
						entity.VehicleAlertCommsCreatedDate = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String IdEmailSent
			{
				get
				{
					System.Int64? data = entity.IdEmailSent;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
				    if (value == null || value.Length == 0)
					    entity.IdEmailSent = null;
					else
					    entity.IdEmailSent = System.Int64.Parse(value);
				}
			}
			

			private esVehicleAlertComms entity;
		}
		#endregion
		
		/// <summary>
		/// Last query stored by Load or created by the Query getter; reused until replaced.
		/// </summary>
		private VehicleAlertCommsQuery query;		
		[NonSerialized]
		private esVehicleAlertComms.esStrings esstrings;
	}



	/// <summary>
	/// Abstract collection base that loads VehicleAlertComms rows and can pin every loaded item to
	/// a database group.
	/// </summary>
	[Serializable]
	abstract public class esVehicleAlertCommsCollection : esEntityCollection<VehicleAlertComms>
	{
	    /// <summary>
	    /// Group for this collection; Load overwrites it with the group carried by the query it is
	    /// given.
	    /// </summary>
	    internal int forceDatabaseGroup = 0;
	    
		public esVehicleAlertCommsCollection()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "VehicleAlertComms", "Constructor");
		}
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
		        forceDatabaseGroup = databaseGroupEnumVal;
				this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "VehicleAlertComms", "ForceDataBaseGroup");
		}

		#region Housekeeping methods

		protected override IMetadata Meta
		{
			get
			{
				return VehicleAlertCommsMetadata.Meta();
			}
		}

		protected override string GetCollectionName()
		{ 
			return "VehicleAlertCommsCollection";
		}
		

		#endregion

		#region Quick Load Methods

		/// <summary>
		/// Loads one page of rows in the caller's order; pages and sort are applied by the query
		/// before the database call.
		/// </summary>
		public virtual bool LoadPageBy(
					int pageSize,
					int pageNumber,
					params esOrderByItem[] orderByItem)
		{
			// These page queries are forced to the collection's forceDatabaseGroup when it is above 0,
			// so Load keeps that group and the rows come from its database; group 0 stays read-only.
			VehicleAlertCommsQuery query = new VehicleAlertCommsQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// An empty order list leaves the query without ORDER BY.
			if (orderByItem.Length > 0) query.OrderBy(orderByItem);
			
			return Load(query);
		}
		
		public virtual bool LoadPageBy(
					int pageSize,
					int pageNumber,
					string columnName, 
					esOrderByDirection direction)
		{
			VehicleAlertCommsQuery query = new VehicleAlertCommsQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// An empty column name means no ordering is added.
			if (columnName != System.String.Empty) query.OrderBy(columnName, direction);

			return Load(query);
		}

		#endregion
		

		#region GetRecordCount

		/// <summary>
		/// Counts all rows on a new query bound to this collection's group and logs the time with
		/// the count.
		/// </summary>
		public virtual int GetRecordCount()
		{
		
			DateTime _queryStartTime = DateTime.UtcNow;
		
			VehicleAlertCommsQuery query = new VehicleAlertCommsQuery();
			// ForceDataBaseGroup also moves the count query from the read-only SQL1RO name to
			// SQL1, even for group 0.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			// The cast needs the scalar to be a boxed Int32; any other type throws
			// InvalidCastException.
			int count = (int)query.ExecuteScalar();
			
			DateTime _queryStopTime = DateTime.UtcNow;
						
			VehicleAlertComms.LogDatabasePerformance(_queryStartTime, _queryStopTime, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;
		}
		#endregion		
		
		#region Query logic
		/// <summary>
		/// Stores the query, takes over its group, runs it and logs elapsed time with the number of
		/// rows loaded.
		/// </summary>
		public bool Load(VehicleAlertCommsQuery query)
		{
		    DateTime _queryStartTime = DateTime.UtcNow;

			this.query = query;
			// A query whose group is 0 resets the collection's group to 0, so no items are
			// re-pinned below.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			InitQuery(this.query);

			bool _r = this.Query.Load();
						
			DateTime _queryStopTime = DateTime.UtcNow;
			
			VehicleAlertComms.LogDatabasePerformance(_queryStartTime, _queryStopTime, DataAccess.QueryTypes.Load, base.Count, this.Query.es.LastQuery);
			
			// Each loaded item re-resolves its connection for the group, so later entity
			// operations use the same database.
			if(forceDatabaseGroup > 0)
			    {
				foreach(VehicleAlertComms item in this)
				    {
					item.ForceDataBaseGroup(forceDatabaseGroup);
					}
				}
			
			return _r;
		}
		#endregion
		
        /// <summary>
        /// Creates the query lazily; unlike the entity version it does not copy the collection's
        /// connection name.
        /// </summary>
        [BrowsableAttribute(false)]
		public VehicleAlertCommsQuery Query
		{
			get
			{
				if(query == null)
				{
					query = new VehicleAlertCommsQuery();
					InitQuery(query);
				}
					
				return query;
			}
		}
		
		#region Protected Query Methods

		/// <summary>
		/// Supplies the cached query to the base collection, creating and attaching it first if
		/// none exists.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(query == null)
			{
				query = new VehicleAlertCommsQuery();
				this.InitQuery(query);
			}
			return query;
		}

		/// <summary>
		/// Links load results back to this collection and gives the query the collection's
		/// connection only when it lacks one.
		/// </summary>
		protected void InitQuery(VehicleAlertCommsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}
		
		/// <summary>
		/// The cast throws InvalidCastException if the base passes a query of another type.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((VehicleAlertCommsQuery)query);
		}
		#endregion
		
		private VehicleAlertCommsQuery query;
	}


	/// <summary>
	/// Abstract query base whose methods switch the connection name among the read-only, read-write
	/// and forced read-only targets.
	/// </summary>
	[Serializable]
	abstract public class esVehicleAlertCommsQuery : esDynamicQuery
	{	
		/// <summary>
		/// Group used when resolving each connection name; 0 until ForceDataBaseGroup sets it.
		/// </summary>
		internal int forceDatabaseGroup = 0;
	
		public esVehicleAlertCommsQuery()
		{
			// Queries start on the read-only SQL1RO name with group 0.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, forceDatabaseGroup, "VehicleAlertComms", "Constructor");
		}
		
		/// <summary>
		/// Resolves SQL1 with the current group; call it after ForceDataBaseGroup if the group
		/// matters.
		/// </summary>
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "VehicleAlertComms", "ReadWriteDb");
		}
		
		/// <summary>
		/// Resolves SQL1RO_Force with the current group; a later ForceDataBaseGroup replaces this
		/// with SQL1.
		/// </summary>
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup, "VehicleAlertComms", "ReadOnlyForceDb");
		}
		
		/// <summary>
		/// Sets the group and always switches to SQL1, overriding any read-only choice made
		/// earlier.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
		        forceDatabaseGroup = databaseGroupEnumVal;
				this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "VehicleAlertComms", "ForceDataBaseGroup");
		}
		
		/// <summary>
		/// Uses SQL1RO_Force with group 0, ignoring forceDatabaseGroup.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "VehicleAlertComms", "ForceSQL1CAREWHENUSED");
		}
		
		#region Query Logic
		
		protected override IMetadata Meta
		{
			get
			{
				return VehicleAlertCommsMetadata.Meta();
			}
		}
		#endregion
		
		#region Record Count
		
		/// <summary>
		/// Runs this query as a count of all matching rows and restores CountAll so the query can
		/// be loaded normally afterwards.
		/// </summary>
		public int GetRecordCount()
		{
		    DateTime _queryStartTime = DateTime.UtcNow;
				
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			// Not reached if ExecuteScalar throws, which leaves CountAll set to true.
			this.es.CountAll = false;
			
			DateTime _queryStopTime = DateTime.UtcNow;
						
			VehicleAlertComms.LogDatabasePerformance(_queryStartTime, _queryStopTime, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);
			
			return count;
		}
		#endregion
	
		#region QueryItem Members
		
		/// <summary>
		/// Each getter returns a new query item for one column with its Int64, Int32 or DateTime
		/// system type, used in Where and OrderBy.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem IdVehicleAlertComms
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, VehicleAlertCommsMetadata.ColumnNames.IdVehicleAlertComms, EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem IdVehicleAlerts
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, VehicleAlertCommsMetadata.ColumnNames.IdVehicleAlerts, EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem VehicleAlertCommsStatus
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, VehicleAlertCommsMetadata.ColumnNames.VehicleAlertCommsStatus, EntitySpaces.DynamicQuery.esSystemType.Int32);
			}
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem VehicleAlertCommsCreatedDate
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, VehicleAlertCommsMetadata.ColumnNames.VehicleAlertCommsCreatedDate, EntitySpaces.DynamicQuery.esSystemType.DateTime);
			}
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem IdEmailSent
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, VehicleAlertCommsMetadata.ColumnNames.IdEmailSent, EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
		} 
		
		#endregion
		
	}



	/// <summary>
	/// Column and provider metadata for VehicleAlertComms, shared through the static Meta instance.
	/// </summary>
	[Serializable]	
	public class VehicleAlertCommsMetadata : esMetadata, IMetadata
	{
		#region Constructor
		
		
		/// <summary>
		/// Registers the five columns in ordinal order 0 to 4; property names equal column names.
		/// </summary>
		public VehicleAlertCommsMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			c = new esColumnMetadata(VehicleAlertCommsMetadata.ColumnNames.IdVehicleAlertComms, 0, typeof(System.Int64), EntitySpaces.DynamicQuery.esSystemType.Int64);	
			c.PropertyName = VehicleAlertCommsMetadata.PropertyNames.IdVehicleAlertComms;		
			// The key is generated by the database, so inserts do not supply it.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;	
			c.NumericPrecision = 19;			
			m_columns.Add(c);
				
			c = new esColumnMetadata(VehicleAlertCommsMetadata.ColumnNames.IdVehicleAlerts, 1, typeof(System.Int64), EntitySpaces.DynamicQuery.esSystemType.Int64);	
			c.PropertyName = VehicleAlertCommsMetadata.PropertyNames.IdVehicleAlerts;		
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(VehicleAlertCommsMetadata.ColumnNames.VehicleAlertCommsStatus, 2, typeof(System.Int32), EntitySpaces.DynamicQuery.esSystemType.Int32);	
			c.PropertyName = VehicleAlertCommsMetadata.PropertyNames.VehicleAlertCommsStatus;		
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			c = new esColumnMetadata(VehicleAlertCommsMetadata.ColumnNames.VehicleAlertCommsCreatedDate, 3, typeof(System.DateTime), EntitySpaces.DynamicQuery.esSystemType.DateTime);	
			c.PropertyName = VehicleAlertCommsMetadata.PropertyNames.VehicleAlertCommsCreatedDate;
			m_columns.Add(c);
				
			c = new esColumnMetadata(VehicleAlertCommsMetadata.ColumnNames.IdEmailSent, 4, typeof(System.Int64), EntitySpaces.DynamicQuery.esSystemType.Int64);	
			c.PropertyName = VehicleAlertCommsMetadata.PropertyNames.IdEmailSent;		
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
		}
		#endregion
	
		/// <summary>
		/// Returns the instance built by the static initializer; it is set before any static member
		/// is used.
		/// </summary>
		static public VehicleAlertCommsMetadata Meta()
		{
			return meta;
		}
		
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
		public bool MultiProviderMode
		{
			get { return false; }
		}
		
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}
		
		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}
		
#region ColumnNames
		public class ColumnNames
		{ 
			 public const string IdVehicleAlertComms = "IdVehicleAlertComms";
			 public const string IdVehicleAlerts = "IdVehicleAlerts";
			 public const string VehicleAlertCommsStatus = "VehicleAlertCommsStatus";
			 public const string VehicleAlertCommsCreatedDate = "VehicleAlertCommsCreatedDate";
			 public const string IdEmailSent = "IdEmailSent";
		}
		#endregion	
	
		#region PropertyNames
		public class PropertyNames
		{ 
			 public const string IdVehicleAlertComms = "IdVehicleAlertComms";
			 public const string IdVehicleAlerts = "IdVehicleAlerts";
			 public const string VehicleAlertCommsStatus = "VehicleAlertCommsStatus";
			 public const string VehicleAlertCommsCreatedDate = "VehicleAlertCommsCreatedDate";
			 public const string IdEmailSent = "IdEmailSent";
		}
		#endregion	
		
		/// <summary>
		/// The dictionary indexer throws KeyNotFoundException for a name never registered, so the
		/// null test only covers a stored null delegate.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#region MAP esDefault
		
		/// <summary>
		/// Called only from the _esDefault initializer; a second call would throw on the duplicate
		/// "esDefault" key in Add.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(VehicleAlertCommsMetadata))
			{
				if(VehicleAlertCommsMetadata.mapDelegates == null)
				{
					VehicleAlertCommsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (VehicleAlertCommsMetadata.meta == null)
				{
					VehicleAlertCommsMetadata.meta = new VehicleAlertCommsMetadata();
				}

				// The delegate is bound to the shared meta instance, so its provider map is cached
				// on that instance.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Builds the esDefault provider map at registration instead of on first query.
				mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Builds the SQL Server type map, source and destination table, and procedure names once,
		/// then returns the cached map.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The check uses mapName but the result is stored under "esDefault", which matches
			// because only that name is registered.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
				meta.AddTypeMap(VehicleAlertCommsMetadata.ColumnNames.IdVehicleAlertComms, new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap(VehicleAlertCommsMetadata.ColumnNames.IdVehicleAlerts, new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap(VehicleAlertCommsMetadata.ColumnNames.VehicleAlertCommsStatus, new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap(VehicleAlertCommsMetadata.ColumnNames.VehicleAlertCommsCreatedDate, new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap(VehicleAlertCommsMetadata.ColumnNames.IdEmailSent, new esTypeMap("bigint", "System.Int64"));			
				
				meta.Source = "VehicleAlertComms";
				meta.Destination = "VehicleAlertComms";
				
				meta.spInsert = "proc_VehicleAlertCommsInsert";				
				meta.spUpdate = "proc_VehicleAlertCommsUpdate";		
				meta.spDelete = "proc_VehicleAlertCommsDelete";
				meta.spLoadAll = "proc_VehicleAlertCommsLoadAll";
				meta.spLoadByPrimaryKey = "proc_VehicleAlertCommsLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion
		
		static private VehicleAlertCommsMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Runs RegisterDelegateesDefault during type initialization, after meta and mapDelegates,
		/// which have no initializers and so start null.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		
		public List<string> mergeFieldList = new List<string>();
	}
}
