/*
 * Maps the UserPasswordReset table onto EntitySpaces types: an abstract entity base, an abstract
 * collection base, an abstract query base, and a metadata class that describes the columns, SQL
 * types and stored procedure names. At construction, each entity and collection names a connection
 * through SessionData.GetSqlConnName on SQL1, and each query on the read-only SQL1RO;
 * ForceDataBaseGroup resolves the name again with a group number. Loads run through a query object
 * that InitQuery wires to the owner's load callback and connection. Every Load and record count is
 * timed with UtcNow and reported to UserPasswordReset.LogDatabasePerformance. The metadata is one
 * static instance, built when the metadata type's static field initializer registers the
 * "esDefault" map.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.ComponentModel;
using EntitySpaces;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'UserPasswordReset' table
	/// </summary>

	[Serializable]
	abstract public class esUserPasswordReset : EntitySpaces.Core.esEntity
	{      
		/// <summary>
		/// Field initializers run before this body, so forceDatabaseGroup is still 0 here and the
		/// entity starts on the read-write SQL1 connection of the default group.
		/// </summary>
		public esUserPasswordReset()
		{

			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "UserPasswordReset", "Constructor");

		}	
	
		/// <summary>
		/// Stores the group and resolves the connection name again. The primary-key dynamic load
		/// passes this group on to its query, so calling this after a load does not change where
		/// that load read from.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "UserPasswordReset", "ForceDataBaseGroup");
		}
		
		/// <summary>
		/// 0 means the default group. LoadByPrimaryKeyDynamic reads it, and the collection's Load
		/// sets it on each loaded entity when the collection's group is above 0.
		/// </summary>
		internal int forceDatabaseGroup = 0;
	
		public object GetColumn(string columnName)
		{
			// Hands the base column value and its name to GlobalMetadata.GetColumnCheck and
			// returns whatever that produces.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		#region LoadByPrimaryKey
		
		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>
		/// Loads an entity if one exists else a new record is expected to be added.
		/// </remarks>
		/// <param name="idUserPasswordReset"></param>
		/// <returns></returns>
		public virtual bool LoadByPrimaryKey(System.Int64 idUserPasswordReset)
		{
			// The branch follows the access type configured on the entity's connection, so the
			// same call can run either dynamic SQL or the stored procedure named in the metadata.
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idUserPasswordReset);
			else
				return LoadByPrimaryKeyStoredProcedure(idUserPasswordReset);
		}

		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>
		/// Loads an entity if one exists else a new record is expected to be added.
		/// </remarks>
		/// <param name="sqlAccessType">An enum, you may access SQL directly or via a stored procedure</param>
		/// <param name="idUserPasswordReset"></param>
		/// <returns></returns>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Int64 idUserPasswordReset)
		{
			// The caller's access type wins over the connection's setting.
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idUserPasswordReset);
			else
				return LoadByPrimaryKeyStoredProcedure(idUserPasswordReset);
		}

		#endregion
		
		#region LoadByPrimaryKeyDynamic
			
		#region LoadByPrimaryKeyDynamic - Full Dynamic - Private
		/// <summary>
		/// Loads an entity by primary key using dynamic SQL
		/// </summary>
		/// <remarks>
		/// Loads an entity if one exists else a new record is expected to be added.
		/// </remarks>
		/// <param name="idUserPasswordReset"></param>
		/// <returns>Returns true upon success, false upon failure.</returns>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idUserPasswordReset)
		{
			// The new query starts on the read-only SQL1RO connection for group 0.
			UserPasswordResetQuery query = new UserPasswordResetQuery();
			// ForceDataBaseGroup moves the query to SQL1 for this entity's group, and ReadWriteDb
			// keeps it on SQL1 with that group, so a primary-key load never reads from the
			// read-only connection.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			// Copies the query's resolved connection name back to the entity so the entity and its
			// query name the same connection.
			this.es.Connection.Name = query.es2.Connection.Name;

			query.Where(query.IdUserPasswordReset == idUserPasswordReset);
				    
			// Load stores this query as the entity's Query, attaches the load callback, runs it
			// and logs the timing.
			return this.Load(query);
		}
		#endregion

		#endregion
               
		#region LoadByPrimaryKeyStoredProcedure
        
		#region LoadByPrimaryKeyStoredProcedure - Full SP - Private
		/// <summary>
		/// Loads an entity by primary key using a stored procedure
		/// </summary>
		/// <remarks>
		/// Loads an entity if one exists else a new record is expected to be added.
		/// </remarks>
		/// <param name="idUserPasswordReset"></param>
		/// <returns>Returns true upon success, false upon failure.</returns>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idUserPasswordReset)
		{
			esParameters parms = new esParameters();
			// The parameter is keyed by the column name and holds the key value. The procedure
			// comes from es.spLoadByPrimaryKey, which the metadata sets to
			// proc_UserPasswordResetLoadByPrimaryKey.
			parms.Add(UserPasswordResetMetadata.ColumnNames.IdUserPasswordReset, idUserPasswordReset); 
            
			return base.Load(EntitySpaces.DynamicQuery.esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
        
		#endregion
		
		//=================================================================
		//  override protected void SetProperties(IDictionary values)
		//=================================================================
		//  Used for loading custom properties that are not physically
		//  a part of the database table.
		//
		//  Utilize in the partial class for special processing
		//
		/////////////////////////////////////////////////////////////////////
		override public void SetProperties(IDictionary values)
		{
			// Keys are applied one by one, so an unknown key throws from SetProperty after the
			// earlier keys have already been set.
			foreach (string propertyName in values.Keys) 
				this.SetProperty(propertyName, values[propertyName]);
		}
		
		//=================================================================
		//  override public void SetProperty(string name, object value)
		//=================================================================
		//  Set property.
		//
		/////////////////////////////////////////////////////////////////////
		override public void SetProperty(string name, object value)
		{
			// The lookup is by property name. A name with no metadata falls through to the
			// ContainsColumn branch or throws.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			
			if (col != null)
			{
				// Do a Type Safty Check on Strings
				if (value == null || value is string)
				{
					// Strings and null go through the str parser. For example, ("IdUser", "42")
					// stores 42 and ("IdUser", null) clears IdUser, while ("IdUserPasswordReset",
					// null) changes nothing, because that parser ignores null and empty input. No
					// change notification is raised on this branch.
					switch (name)
					{
						case "IdUserPasswordReset": this.str.IdUserPasswordReset = (string)value; break;
						case "IdUser": this.str.IdUser = (string)value; break;
						case "UserPasswordResetDate": this.str.UserPasswordResetDate = (string)value; break;
						case "UserPasswordCode": this.str.UserPasswordCode = (string)value; break;
						case "UserPasswordActivated": this.str.UserPasswordActivated = (string)value; break;
						case "UserEmailUsed": this.str.UserEmailUsed = (string)value; break;
					}
					return;
				}
				
				// Here the value is neither null nor a string. A value of another type, such as an
				// Int32 for IdUserPasswordReset, assigns nothing but still raises the change
				// notification. Non-string values for the two string columns reach default and are
				// dropped silently.
				switch (name)
				{
					case "IdUserPasswordReset":			

						if (value == null || value is System.Int64)
							this.IdUserPasswordReset = (System.Int64)value;
						OnPropertyChanged(UserPasswordResetMetadata.PropertyNames.IdUserPasswordReset);
						break;
					
					case "IdUser":			

						if (value == null || value is System.Int64)
							this.IdUser = (System.Int64?)value;
						OnPropertyChanged(UserPasswordResetMetadata.PropertyNames.IdUser);
						break;
					
					case "UserPasswordResetDate":			

						if (value == null || value is System.DateTime)
							this.UserPasswordResetDate = (System.DateTime)value;
						OnPropertyChanged(UserPasswordResetMetadata.PropertyNames.UserPasswordResetDate);
						break;
					
					case "UserPasswordActivated":			

						if (value == null || value is System.Boolean)
							this.UserPasswordActivated = (System.Boolean)value;
						OnPropertyChanged(UserPasswordResetMetadata.PropertyNames.UserPasswordActivated);
						break;
					
						
					default:
						break;
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Covers a column the entity holds that has no metadata property. The raw value is
				// stored without type conversion or notification.
				base.SetColumn(name, value);
			}
			else
			{
                // Any name that is neither a metadata property nor a held column stops the call
                // with this exception.
                throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		public virtual System.Int64 IdUserPasswordReset
		{
			get
			{
				// Reads a nullable Int64 and takes .Value, so this throws
				// InvalidOperationException while the column holds no value.
				return base.GetSystemInt64(UserPasswordResetMetadata.ColumnNames.IdUserPasswordReset).Value;
			}
			
			set
			{
				// The change notification fires only when the base setter returns true.
				if (base.SetSystemInt64(UserPasswordResetMetadata.ColumnNames.IdUserPasswordReset, value))
					OnPropertyChanged(UserPasswordResetMetadata.PropertyNames.IdUserPasswordReset);
			}
		}
		
		/// <summary>
		/// Cached related User for IdUser. The IdUser setter clears it so that no User from a
		/// previous IdUser stays attached.
		/// </summary>
		[CLSCompliant(false)]
		internal protected User _UpToUserByIdUser;
		public virtual System.Int64? IdUser
		{
			get
			{
				return base.GetSystemInt64(UserPasswordResetMetadata.ColumnNames.IdUser);
			}
			
			set
			{
				if (base.SetSystemInt64(UserPasswordResetMetadata.ColumnNames.IdUser, value))
				{
					// The cache is dropped and both the relation and the column raise
					// notifications, but only when the base setter returns true.
					this._UpToUserByIdUser = null;
					this.OnPropertyChanged("UpToUserByIdUser");
					OnPropertyChanged(UserPasswordResetMetadata.PropertyNames.IdUser);
				}
			}
		}
		
		public virtual System.DateTime UserPasswordResetDate
		{
			get
			{
				// .Value throws when the column is null. The earliest SqlDateTime value is mapped
				// back to DateTime.MinValue, so a value stored by the clamping setter reads back
				// unchanged.
				System.DateTime data = base.GetSystemDateTime(UserPasswordResetMetadata.ColumnNames.UserPasswordResetDate).Value;
				if (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value) return System.DateTime.MinValue;
				return data;
			}
			
			set
			{
				// SQL datetime cannot hold earlier values, so anything earlier, such as
				// DateTime.MinValue, is clamped to the earliest SqlDateTime value before it is
				// stored.
				if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				}
				if (base.SetSystemDateTime(UserPasswordResetMetadata.ColumnNames.UserPasswordResetDate, value))
					OnPropertyChanged(UserPasswordResetMetadata.PropertyNames.UserPasswordResetDate);
			}
		}
		
		public virtual System.String UserPasswordCode
		{
			get
			{
				// A null column reads as an empty string, so callers cannot tell null from empty
				// through this getter.
				if (base.GetSystemString(UserPasswordResetMetadata.ColumnNames.UserPasswordCode) == null) return string.Empty;
				return base.GetSystemString(UserPasswordResetMetadata.ColumnNames.UserPasswordCode);
			}
			
			set
			{
				// Null skips truncation and is stored as null.
				if(value != null)	
				{
					esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(UserPasswordResetMetadata.PropertyNames.UserPasswordCode);
					if(colmeta != null)
					{
						int max = (int)colmeta.CharacterMaxLength;
					
						// Truncates to the metadata length, so a 60-character code keeps its first
						// 50 characters. A length of 0 or less turns truncation off.
						if(value.Length > max && max > 0)
						{
							value = value.Substring(0, max);
						}
					}
				}
			
				if (base.SetSystemString(UserPasswordResetMetadata.ColumnNames.UserPasswordCode, value))
					OnPropertyChanged(UserPasswordResetMetadata.PropertyNames.UserPasswordCode);
			}
		}
		
		public virtual System.Boolean UserPasswordActivated
		{
			get
			{
				// Throws InvalidOperationException when the column is null.
				return base.GetSystemBoolean(UserPasswordResetMetadata.ColumnNames.UserPasswordActivated).Value;
			}
			
			set
			{
				if (base.SetSystemBoolean(UserPasswordResetMetadata.ColumnNames.UserPasswordActivated, value))
					OnPropertyChanged(UserPasswordResetMetadata.PropertyNames.UserPasswordActivated);
			}
		}
		
		public virtual System.String UserEmailUsed
		{
			get
			{
				// Same null-to-empty mapping as UserPasswordCode.
				if (base.GetSystemString(UserPasswordResetMetadata.ColumnNames.UserEmailUsed) == null) return string.Empty;
				return base.GetSystemString(UserPasswordResetMetadata.ColumnNames.UserEmailUsed);
			}
			
			set
			{
				if(value != null)	
				{
					esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(UserPasswordResetMetadata.PropertyNames.UserEmailUsed);
					if(colmeta != null)
					{
						int max = (int)colmeta.CharacterMaxLength;
					
						// The metadata length for this column is 150, so a 200-character address
						// keeps its first 150 characters.
						if(value.Length > max && max > 0)
						{
							value = value.Substring(0, max);
						}
					}
				}
			
				if (base.SetSystemString(UserPasswordResetMetadata.ColumnNames.UserEmailUsed, value))
					OnPropertyChanged(UserPasswordResetMetadata.PropertyNames.UserEmailUsed);
			}
		}
		
		//-------------------------------------------------------------
		[BrowsableAttribute( false )]	
		public esStrings str
		{
			get
			{
				// Created on first use. The field is NonSerialized, so after deserialization it
				// starts null and is rebuilt here.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);					
				}
				
				return esstrings;
			}
		}
		
		[NonSerialized]
		private esStrings esstrings = null;
			
		/// <summary>
		/// A string view of the entity. Getters format the typed values, and setters parse with
		/// System.Convert. An empty string clears nullable and string columns but is ignored for
		/// non-nullable ones.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esUserPasswordReset entity)
			{
				this.entity = entity;
			}
					
			public System.String IdUserPasswordReset
			{
				get
				{
					System.Int64? data = entity.IdUserPasswordReset;
					return data == null ? string.Empty : data.ToString() ;
				}
				
				set
				{	
					// Null or empty leaves the key unchanged. Non-numeric text makes
					// Convert.ToInt64 throw FormatException.
					if (value != null && value.Length > 0) 
						entity.IdUserPasswordReset = System.Convert.ToInt64(value);
				}
			}
				
			public System.String IdUser
			{
				get
				{
					System.Int64? data = entity.IdUser;
					return data == null ? string.Empty : data.ToString() ;
				}
				
				set
				{			
					// IdUser is nullable, so empty text clears it instead of being ignored.
					if (value == null || value.Length == 0) 
						entity.IdUser = null;
					else 
					{
						entity.IdUser = System.Convert.ToInt64(value);
					}
				}
			}
				
			public System.String UserPasswordResetDate
			{
				get
				{
					System.DateTime? data = entity.UserPasswordResetDate;
					// Formats with the current culture, and the setter parses with
					// Convert.ToDateTime in the current culture, so round-tripping text across
					// cultures can fail or shift the value.
					return data == null ? string.Empty : data.ToString() ;
				}
				
				set
				{	
					if (value != null && value.Length > 0) 
						entity.UserPasswordResetDate = System.Convert.ToDateTime(value);
				}
			}
				
			public System.String UserPasswordCode
			{
				get
				{
					System.String data = entity.UserPasswordCode;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{	
					// Empty input stores null, which the entity getter then reads back as an empty
					// string.
					if (value == null || value.Length == 0) 
						entity.UserPasswordCode = null;
					else
						entity.UserPasswordCode = System.Convert.ToString(value);
				}
			}
				
			public System.String UserPasswordActivated
			{
				get
				{
					System.Boolean? data = entity.UserPasswordActivated;
					return data == null ? string.Empty : data.ToString() ;
				}
				
				set
				{	
					// Convert.ToBoolean accepts "True" or "False" in any letter case. Text such as
					// "1" throws FormatException.
					if (value != null && value.Length > 0) 
						entity.UserPasswordActivated = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String UserEmailUsed
			{
				get
				{
					System.String data = entity.UserEmailUsed;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{	
					if (value == null || value.Length == 0) 
						entity.UserEmailUsed = null;
					else
						entity.UserEmailUsed = System.Convert.ToString(value);
				}
			}

			/// <summary>
			/// Back reference that every string accessor reads and writes through.
			/// </summary>
			private esUserPasswordReset entity;
		}
		
		//===================== GENERIC PROPERTY SUPPORT ============================	
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				// Every instance shares the one static metadata object.
				return UserPasswordResetMetadata.Meta();
			}
		}	
		
		//=================================================================
		//  public Query
		//=================================================================
		//  esUserPasswordResetQuery
		//=================================================================
		//
		//=================================================================
		UserPasswordResetQuery query;
		public UserPasswordResetQuery Query
		{
			get
			{
				// Created lazily. It takes the entity's connection name before InitQuery, so it
				// runs on the same connection as the entity instead of the query constructor's
				// read-only default.
				if (null == query)
				{
					query = new UserPasswordResetQuery();
					query.es2.Connection.Name =  this.es.Connection.Name;
					InitQuery(query);
				}
				return query;
			}
		}
		
		public bool Load(UserPasswordResetQuery query)
		{
	       	DateTime dtStart = DateTime.UtcNow;
			// The passed query replaces any cached one, so Query and the logged LastQuery refer to
			// this query afterwards.
			this.query = query;
			this.InitQuery(this.query);					
			bool retVal = Query.Load();
			DateTime dtStop = DateTime.UtcNow;

			// Logs a count of 1 whether or not a row was found.
			UserPasswordReset.LogDatabasePerformance(dtStart, dtStop, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);

			return retVal;
		}
	
		protected void InitQuery(UserPasswordResetQuery query)
		{
            // Routes the query's loaded data back into this entity through base.OnQueryLoaded.
            query.OnLoadDelegate = base.OnQueryLoaded;

			// A connection the query already holds is kept. Only a query without one gets the
			// entity's connection.
			if (!query.es2.HasConnection)
			{
                query.es2.Connection = ((IEntity)this).Connection;	
			}
		}
		
		
		public int GetColumnLength(string columnName)
		{
			// Unknown property names return 0. For example, "UserPasswordCode" returns 50 and
			// "UserEmailUsed" returns 150 from the metadata.
			esColumnMetadata m = this.Meta.Columns.FindByPropertyName(columnName);
			if (m == null)
				return 0;
			else
				return (int)m.CharacterMaxLength;
		}	
			    
	}

	[Serializable]
	abstract public class esUserPasswordResetCollection : EntitySpaces.Core.esEntityCollection<UserPasswordReset>
	{
		public esUserPasswordResetCollection()
		{
			// As with the entity, forceDatabaseGroup is 0 here, so the collection starts on SQL1
			// for the default group.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "UserPasswordReset", "Constructor");
		}	
	
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// Later paged and filtered loads copy this group onto the queries they build, which
			// also moves those queries to SQL1.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "UserPasswordReset", "ForceDataBaseGroup");
		}			
		
    	//===================== GENERIC PROPERTY SUPPORT ============================	
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return UserPasswordResetMetadata.Meta();
			}
		}
		protected override string GetCollectionName()
		{
			// The collection name reported to the EntitySpaces base.
			return "UserPasswordResetCollection";
		}
		
		/// <summary>
		/// Load overwrites this with the loaded query's group, so a custom query built without a
		/// group resets it to 0.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		//-------------------------------------------------------------		
		#region LoadPageBy
		/// <summary>
		/// Loads the collection by paging.
		/// </summary> 
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params EntitySpaces.DynamicQuery.esOrderByItem[] orderByItem)
		{			
			// Paged queries are built fresh and run on the query's default read-only connection
			// with group 0, or on the collection's forced group when one is set.
			UserPasswordResetQuery query = new UserPasswordResetQuery();
			if (this.forceDatabaseGroup > 0)
				query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// Paging is passed to the query through es.PageSize and es.PageNumber.
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// With no order items the query is sent without an ORDER BY.
			if (orderByItem.Length > 0) 
			{
				query.OrderBy(orderByItem);
			}
			      
			return this.Load(query);
		}

		/// <summary>
		/// Loads the collection by paging.
		/// </summary> 
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, EntitySpaces.DynamicQuery.esOrderByDirection direction)
		{
			UserPasswordResetQuery query = new UserPasswordResetQuery();
			if (this.forceDatabaseGroup > 0)
				query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// Only an exactly empty column name skips ordering. A null name is passed on to
			// OrderBy.
			if (columnName != string.Empty) 
			{
				query.OrderBy(columnName, direction);
			}			
			      
			return this.Load(query);
		}
		#endregion
		

		#region GetRecordCount
		/// <summary>
		/// Gets the record count using dynamic SQL.
		/// </summary>
		/// <returns>Returns an int32 of the record count query.</returns>
		public virtual int GetRecordCount()
		{
	       	DateTime dtStart = DateTime.UtcNow;
			UserPasswordResetQuery query = new UserPasswordResetQuery();
			// Unlike the paged loads, this always calls ForceDataBaseGroup, so the count runs on
			// SQL1 even for group 0 instead of the read-only connection.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			
			// CountAll turns the query into a count of all rows, which ExecuteScalar returns.
			query.es.CountAll = true;
			int count = (int)query.ExecuteScalar();
			

			DateTime dtStop = DateTime.UtcNow;
			UserPasswordReset.LogDatabasePerformance(dtStart, dtStop, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}
		#endregion

		#region LoadAllPageBy
		/// <summary>
		/// Loads the collection by paging.
		/// </summary> 
		public virtual bool LoadPageByUserPasswordCode(System.String userPasswordCode, int pageSize, int pageNumber, params EntitySpaces.DynamicQuery.esOrderByItem[] orderByItem)
		{			
			UserPasswordResetQuery query = new UserPasswordResetQuery();
			if (this.forceDatabaseGroup > 0)
				query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (orderByItem.Length > 0) 
			{
				query.OrderBy(orderByItem);
			}
			
			// The code filter is added on top of the paging and ordering.
			query.Where(query.UserPasswordCode == userPasswordCode);
			      
			return this.Load(query);
		}

		/// <summary>
		/// Loads the collection by paging.
		/// </summary> 
		public virtual bool LoadPageByUserPasswordCode(System.String userPasswordCode, int pageSize, int pageNumber, string columnName, EntitySpaces.DynamicQuery.esOrderByDirection direction)
		{
			UserPasswordResetQuery query = new UserPasswordResetQuery();
			if (this.forceDatabaseGroup > 0)
				query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != string.Empty) 
			{
				query.OrderBy(columnName, direction);
			}			
			
			query.Where(query.UserPasswordCode == userPasswordCode);
			      
			return this.Load(query);
		}

		#endregion
		

		#region GetRecordCount
		/// <summary>
		/// Gets the record count using dynamic SQL.
		/// </summary>
		/// <returns>Returns an int32 of the record count query.</returns>
		public virtual int GetRecordCountByUserPasswordCode(System.String userPasswordCode)
		{
	       	DateTime dtStart = DateTime.UtcNow;
			UserPasswordResetQuery query = new UserPasswordResetQuery();
			// A group is applied only when it is above 0, so with group 0 this count keeps the
			// query's read-only SQL1RO connection.
			if (this.forceDatabaseGroup > 0)
				query.ForceDataBaseGroup(this.forceDatabaseGroup);
			
			query.es.CountAll = true;

			// Counts only the rows whose code equals the argument.
			query.Where(query.UserPasswordCode == userPasswordCode);
		
			int count = (int)query.ExecuteScalar();
			

			DateTime dtStop = DateTime.UtcNow;
			UserPasswordReset.LogDatabasePerformance(dtStart, dtStop, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}
		#endregion
		#region LoadByUserPasswordCode

		/// <summary>
		/// Loads the collection by UserPasswordCode
		/// </summary>
		/// <param name="userPasswordCode">Search criteria</param>
		/// <returns>Returns true upon success, false upon failure (no records found).</returns>
		public virtual bool LoadByUserPasswordCode(System.String userPasswordCode)
		{
			// The branch follows the collection connection's access type.
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByUserPasswordCodeDynamic(userPasswordCode);
			else
				return LoadByUserPasswordCodeStoredProcedure(userPasswordCode);
		}
		
		#region LoadByUserPasswordCode - Dynamic - Private
		/// <summary>
		/// Loads the collection by UserPasswordCode using dynamic SQL
		/// </summary>
		/// <param name="userPasswordCode">Search criteria</param>
		/// <returns>Returns true upon success, false upon failure (no records found).</returns>
		private bool LoadByUserPasswordCodeDynamic(System.String userPasswordCode)
		{
			UserPasswordResetQuery query = new UserPasswordResetQuery();
			if (this.forceDatabaseGroup > 0)
				query.ForceDataBaseGroup(this.forceDatabaseGroup);

			// Runs on SQL1RO for group 0, or on SQL1 for the forced group.
			query.Where(query.UserPasswordCode == userPasswordCode);

									
			return this.Load(query);
		}
		#endregion


		#region LoadByUserPasswordCode - Stored Procedure - Private
		/// <summary>
		/// Loads the collection by UserPasswordCode using a stored procedure
		/// </summary>
		/// <param name="userPasswordCode">Search criteria</param>
		/// <returns>Returns true upon success, false upon failure (no records found).</returns>
		private bool LoadByUserPasswordCodeStoredProcedure(System.String userPasswordCode)
		{
			esParameters parms = new esParameters();
			// The parameter is keyed by the literal column name.
			parms.Add("UserPasswordCode", userPasswordCode);
             
			return this.Load(EntitySpaces.DynamicQuery.esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
    	#endregion
 		
		///////////////////////////////////////////////////////////////////////////
		//  public Query
		///////////////////////////////////////////////////////////////////////////
		UserPasswordResetQuery query = null;
		
		[BrowsableAttribute( false )]
		public UserPasswordResetQuery Query
		{
			get
			{
				// Unlike the entity's Query, this copies no connection name, so a lazily created
				// query keeps its constructor's read-only name.
				if(query == null)
				{
					query = new UserPasswordResetQuery();
					InitQuery(query);
				}
				    
				return query;
			}
		}
		
		public bool Load(UserPasswordResetQuery query)
		{			
	       	DateTime dtStart = DateTime.UtcNow;
			this.query = query;
			// Takes the query's group. For example, a collection forced to 3 that calls LoadPageBy
			// keeps group 3, because that query was forced to 3 as well.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			bool retVal = Query.Load();
			DateTime dtStop = DateTime.UtcNow;

			// Logs the number of entities loaded.
			UserPasswordReset.LogDatabasePerformance(dtStart, dtStop, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			// Each loaded entity is moved to the same group's SQL1 connection, so its later calls
			// stay in that group.
			if (this.forceDatabaseGroup > 0)
			{
				foreach (UserPasswordReset entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}

			return retVal;
		}

		override protected esDynamicQuery GetDynamicQuery()
		{
			// The EntitySpaces base gets the collection's query through this hook. It is created
			// lazily, the same way as Query.
			if (null == query)
			{
				query = new UserPasswordResetQuery();
				InitQuery(query);
			}
			
			return query;
		}
       		
		protected void InitQuery(UserPasswordResetQuery query)
		{
			query.OnLoadDelegate = base.OnQueryLoaded;

			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;	
			}
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException for any query that is not a
			// UserPasswordResetQuery.
			this.InitQuery((UserPasswordResetQuery)query);
		}		
		
	}

	[Serializable]
	abstract public class esUserPasswordResetQuery : esDynamicQuery
	{
		/// <summary>
		/// The collection's Load reads this field, so the group set on a query carries over to the
		/// collection.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		public esUserPasswordResetQuery()
		{        
			// Queries start read-only on SQL1RO for group 0.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "UserPasswordReset", "Constructor");
		}
		
		public void ReadWriteDb() 
		{
			// Uses the current group, so it belongs after ForceDataBaseGroup if a group is needed.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "UserPasswordReset", "ReadWriteDb");
		}
		
		public void ReadOnlyForceDb() 
		{
			// Read-only forced connection for the current group. Calling ForceDataBaseGroup
			// afterwards switches back to SQL1, so this must come after it.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "UserPasswordReset", "ReadOnlyForceDb");
		}
	
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// Always resolves to the read-write SQL1, so forcing a group also moves a query off
			// the read-only connection.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "UserPasswordReset", "ForceDataBaseGroup");
		}

		public void ForceSQL1CAREWHENUSED()
		{
			// Always group 0, whatever forceDatabaseGroup holds, and the field itself is left
			// unchanged.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "UserPasswordReset", "ForceSQL1CAREWHENUSED");
		}		
	
		#region GetRecordCount
		/// <summary>
		/// Gets the record count using dynamic SQL.
		/// </summary>
		/// <returns>Returns an int32 of the record count query.</returns>
		public int GetRecordCount()
		{
	       	DateTime dtStart = DateTime.UtcNow;
			
			// The cast always succeeds because this type derives from esDynamicQuery.
			esDynamicQuery query = this as esDynamicQuery;

			// Counts with the query's current Where clauses, then turns CountAll off again so the
			// same query can still load rows. If ExecuteScalar throws, CountAll stays true.
			query.es.CountAll = true;
			int count = (int)query.ExecuteScalar();
			query.es.CountAll = false;

			DateTime dtStop = DateTime.UtcNow;
			UserPasswordReset.LogDatabasePerformance(dtStart, dtStop, DataAccess.QueryTypes.RecordCount, count, query.es.LastQuery);

			
			return count;
		}
		#endregion


    	//===================== GENERIC PROPERTY SUPPORT ============================			
		#region GENERIC PROPERTY SUPPORT
		
		protected override EntitySpaces.Interfaces.IMetadata Meta 
		{
			get { return UserPasswordResetMetadata.Meta(); }
		}
	
		/// <summary>
		/// Each access builds a new item bound to this query. Comparisons such as
		/// query.UserPasswordCode == code produce the conditions passed to Where.
		/// </summary>
		public esQueryItem IdUserPasswordReset
		{
			get { return new esQueryItem(this, UserPasswordResetMetadata.ColumnNames.IdUserPasswordReset, esSystemType.Int64); }
		} 
		
		public esQueryItem IdUser
		{
			get { return new esQueryItem(this, UserPasswordResetMetadata.ColumnNames.IdUser, esSystemType.Int64); }
		} 
		
		public esQueryItem UserPasswordResetDate
		{
			get { return new esQueryItem(this, UserPasswordResetMetadata.ColumnNames.UserPasswordResetDate, esSystemType.DateTime); }
		} 
		
		public esQueryItem UserPasswordCode
		{
			get { return new esQueryItem(this, UserPasswordResetMetadata.ColumnNames.UserPasswordCode, esSystemType.String); }
		} 
		
		public esQueryItem UserPasswordActivated
		{
			get { return new esQueryItem(this, UserPasswordResetMetadata.ColumnNames.UserPasswordActivated, esSystemType.Boolean); }
		} 
		
		public esQueryItem UserEmailUsed
		{
			get { return new esQueryItem(this, UserPasswordResetMetadata.ColumnNames.UserEmailUsed, esSystemType.String); }
		} 
		
		#endregion
		
	}



	[Serializable]
	public class UserPasswordResetMetadata : esMetadata, IMetadata
	{
		#region MapDelegates
		
		/// <summary>
		/// A static field initializer, so registration runs during type initialization. The
		/// returned 0 only gives the initializer a value.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(UserPasswordResetMetadata))
			{
				// Creates the dictionary and the single metadata instance if they are not set yet.
				if(UserPasswordResetMetadata.mapDelegates == null)
				{
					UserPasswordResetMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				if(UserPasswordResetMetadata.meta == null)
				{
					UserPasswordResetMetadata.meta = new UserPasswordResetMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(UserPasswordResetMetadata.meta.esDefault);
				// Dictionary.Add throws on a duplicate key, so this registration must run only
				// once.
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate now builds the "esDefault" provider map before its first
				// use.
				mapMethod("esDefault");

            }
			return 0;
		}
		
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The cache is checked under mapName but always filled and read under "esDefault". The
			// only registered delegate passes "esDefault".
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				// Each column is mapped to its SQL Server type name and CLR type.
				meta.AddTypeMap("IdUserPasswordReset", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("UserPasswordResetDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("UserPasswordCode", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("UserPasswordActivated", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("UserEmailUsed", new esTypeMap("varchar", "System.String"));			
				
				
				
				// Table name used for reads and writes.
				meta.Source = "UserPasswordReset";
				meta.Destination = "UserPasswordReset";
				
				// Procedure names used when the access type is stored procedure. Both
				// stored-procedure load paths in this file use spLoadByPrimaryKey.
				meta.spInsert = "proc_UserPasswordResetInsert";				
				meta.spUpdate = "proc_UserPasswordResetUpdate";		
				meta.spDelete = "proc_UserPasswordResetDelete";
				meta.spLoadAll = "proc_UserPasswordResetLoadAll";
				meta.spLoadByPrimaryKey = "proc_UserPasswordResetLoadByPrimaryKey";	
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
				
		#endregion
		
		public UserPasswordResetMetadata()
		{
			// Ordinals 0 to 5 follow the column order. Only IdUserPasswordReset is the primary key
			// and auto-increment, and only IdUser is nullable.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			c = new esColumnMetadata(UserPasswordResetMetadata.ColumnNames.IdUserPasswordReset, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = UserPasswordResetMetadata.PropertyNames.IdUserPasswordReset;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata(UserPasswordResetMetadata.ColumnNames.IdUser, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = UserPasswordResetMetadata.PropertyNames.IdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(UserPasswordResetMetadata.ColumnNames.UserPasswordResetDate, 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = UserPasswordResetMetadata.PropertyNames.UserPasswordResetDate;
			m_columns.Add(c);

			c = new esColumnMetadata(UserPasswordResetMetadata.ColumnNames.UserPasswordCode, 3, typeof(System.String), esSystemType.String);
			c.PropertyName = UserPasswordResetMetadata.PropertyNames.UserPasswordCode;
			// This length drives truncation in the UserPasswordCode setter and is what
			// GetColumnLength reports.
			c.CharacterMaxLength = 50;
			m_columns.Add(c);

			c = new esColumnMetadata(UserPasswordResetMetadata.ColumnNames.UserPasswordActivated, 4, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = UserPasswordResetMetadata.PropertyNames.UserPasswordActivated;
			m_columns.Add(c);

			c = new esColumnMetadata(UserPasswordResetMetadata.ColumnNames.UserEmailUsed, 5, typeof(System.String), esSystemType.String);
			c.PropertyName = UserPasswordResetMetadata.PropertyNames.UserEmailUsed;
			// This length drives truncation in the UserEmailUsed setter.
			c.CharacterMaxLength = 150;
			m_columns.Add(c);
		}
		
		static public UserPasswordResetMetadata Meta()
		{
			// Reading the static field first runs the type's static initializer, which creates the
			// instance.
			return meta;
		}
		
		#region MergeFieldList
		
		/// <summary>
		/// Starts empty for each instance and is exposed through MergeFieldList.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
		
		#endregion
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
		public bool MultiProviderMode
		{
			// False, so only the "esDefault" provider map is used.
			get { return false; }
		}
		
		public esColumnMetadataCollection Columns
		{
		    get	{ return base.m_columns; }
		}
		
		public List<string> MergeFieldList
		{
		    get	{ return mergeFieldList; }
		}
		
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The indexer throws KeyNotFoundException for any name other than "esDefault" before
			// the null check is reached.
			MapToMeta mapMethod = mapDelegates[mapName];
			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		
		static private UserPasswordResetMetadata meta;
		
		static protected Dictionary<string, MapToMeta> mapDelegates;
		
		#region ColumnNames
		/// <summary>
		/// Column names are used for data access and parameters, and property names for lookups and
		/// change notifications. The two sets hold the same strings.
		/// </summary>
		public class ColumnNames
		{ 
            public const string IdUserPasswordReset = "IdUserPasswordReset";
            public const string IdUser = "IdUser";
            public const string UserPasswordResetDate = "UserPasswordResetDate";
            public const string UserPasswordCode = "UserPasswordCode";
            public const string UserPasswordActivated = "UserPasswordActivated";
            public const string UserEmailUsed = "UserEmailUsed";
		}
		#endregion	
		
		#region PropertyNames
		public class PropertyNames
		{ 
            public const string IdUserPasswordReset = "IdUserPasswordReset";
            public const string IdUser = "IdUser";
            public const string UserPasswordResetDate = "UserPasswordResetDate";
            public const string UserPasswordCode = "UserPasswordCode";
            public const string UserPasswordActivated = "UserPasswordActivated";
            public const string UserEmailUsed = "UserEmailUsed";
		}
		#endregion		
	}

}
