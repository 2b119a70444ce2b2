/*
 * Maps rows of the ClientCardAccountComms table to an entity, a collection of entities and a
 * dynamic query builder on the EntitySpaces framework. Each object asks SessionData for a
 * connection name built from a server kind, a database group number, the table name and the
 * calling method. Queries start on the read-only kind, while entities and collections start on the
 * read-write kind. Loads run through a query object: the entity or collection stores it, wires its
 * load callback and connection in InitQuery, runs it and logs elapsed time, row count and last SQL
 * through ClientCardAccountComms.LogDatabasePerformance. A nonzero group forced on a query passes
 * to the collection that loads it and then to each loaded entity.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;

using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract base for one row: typed properties read and write columns through the base getters
	/// and setters, the nested esStrings view converts them to and from text, and SetProperty
	/// routes untyped values to one or the other.
	/// </summary>
	[Serializable]
	public abstract class esClientCardAccountComms : esEntity
	{
		public esClientCardAccountComms()
		{
			// forceDatabaseGroup still holds its default 0 here, so a new entity uses the
			// read-write name for group 0 until ForceDataBaseGroup is called.
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ClientCardAccountComms", "Constructor");
		}

		/// <summary>
		/// Database group passed to every connection-name lookup on this entity and handed to the
		/// primary-key query; 0 unless ForceDataBaseGroup sets it.
		/// </summary>
		internal int forceDatabaseGroup;

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			// The field is stored first because the name lookup reads it.
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ClientCardAccountComms", "ForceDataBaseGroup");
		}

		public object GetColumn(string columnName)
		{
			// GlobalMetadata.GetColumnCheck receives the base value and the column name and
			// decides what is returned.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		#region LoadByPrimaryKey

		/// <summary>
		/// Chooses dynamic SQL or the stored procedure from the access type configured on the
		/// entity's connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idClientCardAccountComms)
		{
			if (es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idClientCardAccountComms);
			else
				return LoadByPrimaryKeyStoredProcedure(idClientCardAccountComms);
		}
		
		/// <summary>
		/// Same dispatch, but the caller's access type overrides the connection setting for this
		/// one call.
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Int64 idClientCardAccountComms)
		{
            if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idClientCardAccountComms);
			else
				return LoadByPrimaryKeyStoredProcedure(idClientCardAccountComms);
		}

        private bool LoadByPrimaryKeyDynamic(System.Int64 idClientCardAccountComms)
        {
            // A new query starts on the read-only connection kind for group 0.
            ClientCardAccountCommsQuery query = new ClientCardAccountCommsQuery();
            // Applying the entity's group also points the query at the read-write kind for that
            // group.
            query.ForceDataBaseGroup(forceDatabaseGroup);
            // Builds the read-write name again from the group just set, so ForceDataBaseGroup has
            // to run first for the group to be part of the name.
            query.ReadWriteDb();
            // The entity takes the query's connection name, so its own later operations use the
            // same server kind and group as this read.
            es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdClientCardAccountComms == idClientCardAccountComms);
			
			return Load(query);
        }

		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idClientCardAccountComms)
		{
			esParameters esParams = new esParameters();
			// The parameter name is passed to the stored procedure named by es.spLoadByPrimaryKey
			// and has to match that procedure's parameter.
			esParams.Add("IdClientCardAccountComms", idClientCardAccountComms);
			
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, esParams);
		}

		#endregion
		
		/// <summary>
		/// Each entry goes through SetProperty in the dictionary's enumeration order; an unknown
		/// key throws partway, leaving earlier entries already applied.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		public override void SetProperty(string name, object value)
		{
			// Mapped properties take one of two paths: null and strings go through the esStrings
			// converters, and any other value goes through the typed setters.
			if (Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null takes this branch, so null clears IdClientCard and ClientCardAccountMiscId
				// but leaves the three non-nullable columns unchanged, because their string
				// setters ignore null.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdClientCardAccountComms": this.str.IdClientCardAccountComms = (string)value; break;							
						case "IdClientCard": this.str.IdClientCard = (string)value; break;							
						case "ClientCardAccountCommsDate": this.str.ClientCardAccountCommsDate = (string)value; break;							
						case "ClientCardAccountCommsType": this.str.ClientCardAccountCommsType = (string)value; break;							
						case "ClientCardAccountMiscId": this.str.ClientCardAccountMiscId = (string)value; break;														
					}
				}
				else
				{
					// A value must match the column's exact CLR type; for example, an Int32 5
					// passed for IdClientCard fails the Int64 check and is dropped without an
					// error.
					switch (name)
					{
						case "IdClientCardAccountComms":
						
							if (value == null || value is System.Int64)
								this.IdClientCardAccountComms = (System.Int64)value;
							// This notification fires even when the type check skipped the
							// assignment.
							OnPropertyChanged("IdClientCardAccountComms");
							break; 
						
						case "IdClientCard":
						
							if (value == null || value is System.Int64)
								this.IdClientCard = (System.Nullable<System.Int64>)value;
							OnPropertyChanged("IdClientCard");
							break; 
						
						case "ClientCardAccountCommsDate":
						
							if (value == null || value is System.DateTime)
								this.ClientCardAccountCommsDate = (System.DateTime)value;
							OnPropertyChanged("ClientCardAccountCommsDate");
							break; 
						
						case "ClientCardAccountCommsType":
						
							if (value == null || value is System.Int32)
								this.ClientCardAccountCommsType = (System.Int32)value;
							OnPropertyChanged("ClientCardAccountCommsType");
							break; 
						
						case "ClientCardAccountMiscId":
						
							if (value == null || value is System.Int64)
								this.ClientCardAccountMiscId = (System.Nullable<System.Int64>)value;
							OnPropertyChanged("ClientCardAccountMiscId");
							break; 
						
						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Names that are not mapped properties but exist as columns of the loaded data are
				// written as given, with no type check.
				base.SetColumn(name, value);
			}
			else
			{
				// Reached only for names that are neither mapped properties nor columns of the
				// data.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		/// <summary>
		/// Maps to ClientCardAccountComms.IdClientCardAccountComms
		/// </summary>
		public virtual System.Int64 IdClientCardAccountComms
		{
			get
			{
				// Nullable .Value throws InvalidOperationException when the column holds no value,
				// for example on a new entity before the key is set.
				return base.GetSystemInt64(ClientCardAccountCommsMetadata.ColumnNames.IdClientCardAccountComms).Value;
			}
			
			set
			{
				// Notification is raised only when the base setter returns true.
				if(base.SetSystemInt64(ClientCardAccountCommsMetadata.ColumnNames.IdClientCardAccountComms, value))
					OnPropertyChanged("IdClientCardAccountComms");
			}
		}
		
		/// <summary>
		/// Maps to ClientCardAccountComms.IdClientCard
		/// </summary>
		public virtual System.Nullable<System.Int64> IdClientCard
		{
			get
			{
				return base.GetSystemInt64(ClientCardAccountCommsMetadata.ColumnNames.IdClientCard);
			}
			
			set
			{
				if(base.SetSystemInt64(ClientCardAccountCommsMetadata.ColumnNames.IdClientCard, value))
					OnPropertyChanged("IdClientCard");
			}
		}
		
		/// <summary>
		/// Maps to ClientCardAccountComms.ClientCardAccountCommsDate
		/// </summary>
		public virtual System.DateTime ClientCardAccountCommsDate
		{
			get
			{
				// .Value throws when the column is null.
				System.DateTime data = base.GetSystemDateTime(ClientCardAccountCommsMetadata.ColumnNames.ClientCardAccountCommsDate).Value;
				// SQL Server's datetime has a later minimum than DateTime, so the setter stores
				// DateTime.MinValue as SqlDateTime.MinValue and this getter maps it back. Writing
				// DateTime.MinValue therefore reads back as DateTime.MinValue, and so does a
				// stored SqlDateTime.MinValue.
				if (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					data = System.DateTime.MinValue;
				return data;
			}
			
			set 
			{
				// Any earlier value, such as DateTime.MinValue or a date in year 1000, is raised
				// to SqlDateTime.MinValue before storing.
				if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(ClientCardAccountCommsMetadata.ColumnNames.ClientCardAccountCommsDate, value))
					OnPropertyChanged("ClientCardAccountCommsDate");
			}
		}	

		/// <summary>
		/// Maps to ClientCardAccountComms.ClientCardAccountCommsType
		/// </summary>
		public virtual System.Int32 ClientCardAccountCommsType
		{
			get
			{
				// .Value throws when the column is null.
				return base.GetSystemInt32(ClientCardAccountCommsMetadata.ColumnNames.ClientCardAccountCommsType).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(ClientCardAccountCommsMetadata.ColumnNames.ClientCardAccountCommsType, value))
					OnPropertyChanged("ClientCardAccountCommsType");
			}
		}
		
		/// <summary>
		/// Maps to ClientCardAccountComms.ClientCardAccountMiscId
		/// </summary>
		public virtual System.Nullable<System.Int64> ClientCardAccountMiscId
		{
			get
			{
				return base.GetSystemInt64(ClientCardAccountCommsMetadata.ColumnNames.ClientCardAccountMiscId);
			}
			
			set
			{
				if(base.SetSystemInt64(ClientCardAccountCommsMetadata.ColumnNames.ClientCardAccountMiscId, value))
					OnPropertyChanged("ClientCardAccountMiscId");
			}
		}
		
		/// <summary>
		/// Created on first use; the backing field is NonSerialized, so after deserialization it is
		/// null and gets rebuilt on the next access.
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
		/// Text view of the entity's columns that reads and writes through the entity's typed
		/// properties, so clamping and change notification still apply.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esClientCardAccountComms entity)
			{
				this.entity = entity;
			}
			
			public System.String IdClientCardAccountComms
			{
				get
				{
					// Reading goes through the typed property, so an unset key throws there rather
					// than returning an empty string.
					System.Int64? data = entity.IdClientCardAccountComms;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text leaves the key unchanged; non-numeric text such as "12a"
					// makes Convert.ToInt64 throw FormatException.
					if (value != null && value.Length > 0)
						entity.IdClientCardAccountComms = System.Convert.ToInt64(value);
				}
			}
				
			public System.String IdClientCard
			{
				get
				{
					System.Int64? data = entity.IdClientCard;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears this nullable column; "42" stores 42.
					if (value == null || value.Length == 0)
						entity.IdClientCard = null;
					else
						entity.IdClientCard = System.Convert.ToInt64(value);
				}
			}
				
			public System.String ClientCardAccountCommsDate
			{
				get
				{
					System.DateTime? data = entity.ClientCardAccountCommsDate;
					// Convert.ToString formats the date with the current culture, and the setter
					// parses with Convert.ToDateTime under the same culture, so text moved between
					// cultures may not parse back.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text leaves the date unchanged.
					if (value != null && value.Length > 0)
						entity.ClientCardAccountCommsDate = System.Convert.ToDateTime(value);
				}
			}
				
			public System.String ClientCardAccountCommsType
			{
				get
				{
					System.Int32? data = entity.ClientCardAccountCommsType;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// "7" stores 7; text outside the Int32 range, such as "3000000000", makes
					// Convert.ToInt32 throw OverflowException.
					if (value != null && value.Length > 0)
						entity.ClientCardAccountCommsType = System.Convert.ToInt32(value);
				}
			}
				
			public System.String ClientCardAccountMiscId
			{
				get
				{
					System.Int64? data = entity.ClientCardAccountMiscId;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the column, as for IdClientCard.
					if (value == null || value.Length == 0)
						entity.ClientCardAccountMiscId = null;
					else
						entity.ClientCardAccountMiscId = System.Convert.ToInt64(value);
				}
			}
			

			/// <summary>
			/// The entity whose properties this view reads and writes.
			/// </summary>
			private esClientCardAccountComms entity;
		}
		
		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				// Entity, collection and query all share the same metadata from
				// ClientCardAccountCommsMetadata.Meta().
				return ClientCardAccountCommsMetadata.Meta();
			}
		}
		
		/// <summary>
		/// Query Factory for ClientCardAccountComms
		/// </summary>
		public ClientCardAccountCommsQuery Query
		{
			get
			{
				// Created once, copying the entity's connection name at that moment; Load(query)
				// replaces it with the caller's query.
				if(query == null)
				{
					query = new ClientCardAccountCommsQuery();
					query.es2.Connection.Name = es.Connection.Name;
					InitQuery(query);
				}
				return query;
			}
		}
		
		/// <summary>
		/// Accesses the query and loads the entity
		/// </summary>
		public bool Load(ClientCardAccountCommsQuery query)
		{
			// The timing covers the InitQuery wiring as well as the load.
			var startTime = System.DateTime.UtcNow;

			// The caller's query replaces any cached one, so the Query property below returns this
			// same query.
			this.query = query;
			InitQuery(this.query);
			var result = Query.Load();

			var endTime = System.DateTime.UtcNow;
			// Logs a row count of 1 whether or not a row was read.
			ClientCardAccountComms.LogDatabasePerformance(startTime, endTime, QueryTypes.Load, 1, Query.es.LastQuery);

			return result;
		}

		protected void InitQuery(ClientCardAccountCommsQuery query)
		{
			// The query calls OnQueryLoaded when it loads, which is how the loaded data reaches
			// this entity.
			query.OnLoadDelegate = OnQueryLoaded;

			// A query that already has a connection keeps it; otherwise it borrows the entity's.
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}

		/// <summary>
		/// Last query attached to this entity; shared by the Query property, Load and InitQuery.
		/// </summary>
		private ClientCardAccountCommsQuery query;

		[NonSerialized]
		private esStrings esstrings;
		
		/// <summary>
		/// Looks up by property name and returns 0 for names with no metadata.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata columnMetadata = Meta.Columns.FindByPropertyName(columnName);
			
			if(columnMetadata != null)
				return (int) columnMetadata.CharacterMaxLength;
				
			return 0;
		}
	}

	/// <summary>
	/// Encapsulates the 'ClientCardAccountComms' table
	/// </summary>

	[Serializable]
	public abstract class esClientCardAccountCommsCollection : esEntityCollection<ClientCardAccountComms>
	{
		/// <summary>
		/// As for the entity, the group is still 0 here, so a new collection uses the read-write
		/// name for group 0.
		/// </summary>
		public esClientCardAccountCommsCollection()
		{
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ClientCardAccountComms", "Constructor");
		}
		/// <summary>
		/// Group for this collection; Load overwrites it with the group of whichever query it runs.
		/// </summary>
		internal int forceDatabaseGroup;
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ClientCardAccountComms", "ForceDataBaseGroup");
		}
		
		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return ClientCardAccountCommsMetadata.Meta();
			}
		}
		
		protected override string GetCollectionName()
		{
			// Name the framework uses for this collection type.
			return "ClientCardAccountCommsCollection";
		}

		#region Query Logic
		
		/// <summary>
		/// PageSize and PageNumber on the query drive paging, and an empty orderByItem array adds
		/// no ORDER BY. This query forces no group, so Load copies 0 from it into the collection.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ClientCardAccountCommsQuery query = new ClientCardAccountCommsQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			return Load(query);
		}
		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ClientCardAccountCommsQuery query = new ClientCardAccountCommsQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// An empty column name skips ordering.
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
	
			return Load(query);
		}
		
		#endregion
		
		public virtual int GetRecordCount()
		{
			var startTime = System.DateTime.UtcNow;
			ClientCardAccountCommsQuery query = new ClientCardAccountCommsQuery();
			// Unlike the filtered counts below, this count runs with the collection's group and
			// therefore on the read-write kind.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			// CountAll makes ExecuteScalar return a row count, which is cast to int.
			query.es.CountAll = true;
			int count = (int)query.ExecuteScalar();
			var endTime = System.DateTime.UtcNow;
			ClientCardAccountComms.LogDatabasePerformance(startTime, endTime, QueryTypes.RecordCount, count, Query.es.LastQuery);
			return count;
		}
				
		/// <summary>
		/// Pages through rows whose ClientCardAccountMiscId equals the given value, ordered only
		/// when order items are given.
		/// </summary>
		public virtual bool LoadPageByClientCardAccountMiscId(System.Int64 clientCardAccountMiscId, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ClientCardAccountCommsQuery query = new ClientCardAccountCommsQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			query.Where(query.ClientCardAccountMiscId.Equal(clientCardAccountMiscId));
			
			return Load(query);
		}
		
		/// <summary>
		/// No group is forced here, so the count runs on the query's read-only connection for group
		/// 0.
		/// </summary>
		public virtual int GetRecordCountByClientCardAccountMiscId(System.Int64 clientCardAccountMiscId)
		{
			var startTime = System.DateTime.UtcNow;
			ClientCardAccountCommsQuery query = new ClientCardAccountCommsQuery();
			query.es.CountAll = true;
			query.Where(query.ClientCardAccountMiscId.Equal(clientCardAccountMiscId));
			int count = (int)query.ExecuteScalar();
			var endTime = System.DateTime.UtcNow;
			ClientCardAccountComms.LogDatabasePerformance(startTime, endTime, QueryTypes.RecordCount, count, Query.es.LastQuery);
			return count;
		}
		
		public virtual bool LoadPageByClientCardAccountMiscId(System.Int64 clientCardAccountMiscId, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ClientCardAccountCommsQuery query = new ClientCardAccountCommsQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			query.Where(query.ClientCardAccountMiscId.Equal(clientCardAccountMiscId));

			return Load(query);
		}	
			
		/// <summary>
		/// Loads every matching row without paging.
		/// </summary>
		public virtual bool LoadByClientCardAccountMiscId(System.Int64 clientCardAccountMiscId)
		{
			// No stored procedure loads by misc id, so both access types run the dynamic query.
			if (es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByClientCardAccountMiscIdDynamic(clientCardAccountMiscId);
			else
				return LoadByClientCardAccountMiscIdStoredProcedure(clientCardAccountMiscId);
		}
        
		private bool LoadByClientCardAccountMiscIdDynamic(System.Int64 clientCardAccountMiscId)
		{
			// No group is forced, so the read uses the read-only kind for group 0 and Load resets
			// the collection's group to 0.
			ClientCardAccountCommsQuery query = new ClientCardAccountCommsQuery();
			query.Where(query.ClientCardAccountMiscId == clientCardAccountMiscId);
			return Load(query);
		}
		
		private bool LoadByClientCardAccountMiscIdStoredProcedure(System.Int64 clientCardAccountMiscId)
		{
			return LoadByClientCardAccountMiscIdDynamic(clientCardAccountMiscId);
		}
		
		/// <summary>
		/// Pages through rows for one IdClientCard, ordered only when order items are given.
		/// </summary>
		public virtual bool LoadPageByIdClientCard(System.Int64 idClientCard, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ClientCardAccountCommsQuery query = new ClientCardAccountCommsQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			query.Where(query.IdClientCard.Equal(idClientCard));
			
			return Load(query);
		}
		
		/// <summary>
		/// Like the misc-id count, this runs on the read-only connection for group 0.
		/// </summary>
		public virtual int GetRecordCountByIdClientCard(System.Int64 idClientCard)
		{
			var startTime = System.DateTime.UtcNow;
			ClientCardAccountCommsQuery query = new ClientCardAccountCommsQuery();
			query.es.CountAll = true;
			query.Where(query.IdClientCard.Equal(idClientCard));
			int count = (int)query.ExecuteScalar();
			var endTime = System.DateTime.UtcNow;
			ClientCardAccountComms.LogDatabasePerformance(startTime, endTime, QueryTypes.RecordCount, count, Query.es.LastQuery);
			return count;
		}
		
		public virtual bool LoadPageByIdClientCard(System.Int64 idClientCard, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ClientCardAccountCommsQuery query = new ClientCardAccountCommsQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			query.Where(query.IdClientCard.Equal(idClientCard));

			return Load(query);
		}	
			
		/// <summary>
		/// Loads all rows for one IdClientCard without paging, with the same dispatch as the
		/// misc-id load.
		/// </summary>
		public virtual bool LoadByIdClientCard(System.Int64 idClientCard)
		{
			if (es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByIdClientCardDynamic(idClientCard);
			else
				return LoadByIdClientCardStoredProcedure(idClientCard);
		}
        
		private bool LoadByIdClientCardDynamic(System.Int64 idClientCard)
		{
			ClientCardAccountCommsQuery query = new ClientCardAccountCommsQuery();
			query.Where(query.IdClientCard == idClientCard);
			return Load(query);
		}
		
		/// <summary>
		/// Delegates to the dynamic path, so both access types run the same query.
		/// </summary>
		private bool LoadByIdClientCardStoredProcedure(System.Int64 idClientCard)
		{
			return LoadByIdClientCardDynamic(idClientCard);
		}
		
		#region Dynamic Query Get Methods
		
		[BrowsableAttribute( false )]
		public ClientCardAccountCommsQuery Query
		{
			get
			{
				// Unlike the entity's Query, no connection name is copied here; InitQuery gives
				// the query the collection's connection if it has none.
				if (query == null)
				{
					query = new ClientCardAccountCommsQuery();
					InitQuery(query);
				}
				return query;
			}
		}
		
		/// <summary>
		/// Accesses the query and loads the collection
		/// </summary>
		public bool Load(ClientCardAccountCommsQuery query)
		{
			var startTime = System.DateTime.UtcNow;
			this.query = query;
			// The collection adopts the query's group before loading, so a query built with
			// ForceDataBaseGroup steers both the collection and, below, its entities.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			InitQuery(this.query);
			var result = Query.Load();
			var endTime = System.DateTime.UtcNow;
			
			// The logged row count is the number of entities now in the collection.
			ClientCardAccountComms.LogDatabasePerformance(startTime, endTime, QueryTypes.Load, this.Count, Query.es.LastQuery);

			// Only a positive group is pushed to each entity; with 0 the entities keep the group-0
			// read-write name set by their constructors.
			if (forceDatabaseGroup > 0)
			{
				foreach(var entity in this)
				{
					entity.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}

			return result;
		}

		#endregion
		

		/// <summary>
		/// Framework hook that supplies the query, created lazily as in the Query property.
		/// </summary>
		override protected EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (query == null)
			{
				query = new ClientCardAccountCommsQuery();
				InitQuery(query);
			}
			return query;
		}

		protected void InitQuery(ClientCardAccountCommsQuery query)
		{
			// Same wiring as the entity's InitQuery, but with the collection's connection.
			query.OnLoadDelegate = OnQueryLoaded ;

			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}
		
		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			// The cast throws InvalidCastException if the framework passes a query of another
			// type.
			InitQuery((ClientCardAccountCommsQuery) query);
		}

		private ClientCardAccountCommsQuery query;
	}


	/// <summary>
	/// Encapsulates the 'ClientCardAccountComms' table
	/// </summary>

	[Serializable]
	public abstract class esClientCardAccountCommsQuery : esDynamicQuery
	{
		public esClientCardAccountCommsQuery() {
			// The field is still 0 here, so every new query starts on the read-only kind for group
			// 0.
			es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, forceDatabaseGroup, "ClientCardAccountComms", "Constructor");
		}

		/// <summary>
		/// Group used by the connection-name lookups below; the collection's Load copies it.
		/// </summary>
		internal int forceDatabaseGroup;

		public void ReadWriteDb()
		{
			// Switches to the read-write kind while keeping the current group.
			es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ClientCardAccountComms", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			// Switches to the forced read-only kind while keeping the current group.
			es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup, "ClientCardAccountComms", "ReadOnlyForceDb");
		}
		
		/// <summary>
		/// Setting a group also moves the query to the read-write kind; call ReadOnlyForceDb
		/// afterwards to read from the forced read-only kind for that group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ClientCardAccountComms", "ForceDataBaseGroup");
		}

		public void ForceSQL1CAREWHENUSED()
		{
			// Always uses group 0 and leaves the forceDatabaseGroup field unchanged, so a later
			// Load still copies that field's value.
			es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "ClientCardAccountComms", "ForceSQL1CAREWHENUSED");
		}

		override protected IMetadata Meta
		{
			get
			{
				return ClientCardAccountCommsMetadata.Meta();
			}
		}	
			
		public int GetRecordCount()
		{
			var startTime = System.DateTime.UtcNow;
			// CountAll is set only for this scalar and reset afterwards, so the same query can
			// still load rows later.
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			this.es.CountAll = false;
			var endTime = System.DateTime.UtcNow;
			ClientCardAccountComms.LogDatabasePerformance(startTime, endTime, QueryTypes.RecordCount, count, this.es.LastQuery);
			return count;
		}
		
		public esQueryItem IdClientCardAccountComms
		{
			get
			{
				// Each access returns a new item bound to this query; such items build Where and
				// OrderBy expressions, for example query.IdClientCard == 5.
				return new esQueryItem(this, ClientCardAccountCommsMetadata.ColumnNames.IdClientCardAccountComms, esSystemType.Int64);
			}
		}
		
		public esQueryItem IdClientCard
		{
			get
			{
				return new esQueryItem(this, ClientCardAccountCommsMetadata.ColumnNames.IdClientCard, esSystemType.Int64);
			}
		}
		
		public esQueryItem ClientCardAccountCommsDate
		{
			get
			{
				return new esQueryItem(this, ClientCardAccountCommsMetadata.ColumnNames.ClientCardAccountCommsDate, esSystemType.DateTime);
			}
		}
		
		public esQueryItem ClientCardAccountCommsType
		{
			get
			{
				return new esQueryItem(this, ClientCardAccountCommsMetadata.ColumnNames.ClientCardAccountCommsType, esSystemType.Int32);
			}
		}
		
		public esQueryItem ClientCardAccountMiscId
		{
			get
			{
				return new esQueryItem(this, ClientCardAccountCommsMetadata.ColumnNames.ClientCardAccountMiscId, esSystemType.Int64);
			}
		}
		
	}



}
