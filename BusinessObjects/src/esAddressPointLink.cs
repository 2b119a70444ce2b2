/*
 * Base entity for AddressPointLink rows. It chooses its SQL connection name from SessionData using
 * a database-group number, and it loads one row by primary key through either a dynamic query or a
 * stored procedure. Each column is exposed as a typed property backed by the EntitySpaces column
 * store. The generic setters send string or null values through the nested esStrings wrapper,
 * which parses text into the typed properties; other values go straight to those properties.
 * Loading through a query object binds that query to the entity and logs timing afterwards.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using BusinessObjects;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esAddressPointLink : esEntity
	{

		public esAddressPointLink()
		{
			// forceDatabaseGroup still holds its default of 0 here, so the initial connection name
			// is the one SessionData gives for group 0.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "AddressPointLink", "Constructor");
			
		}

        /// <summary>
        /// Forces the Object to a specific database Group specified by the enumerated value in enum ESDatabaseGroups. 
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            // Store the group first, because the connection name below and every later
            // LoadByPrimaryKeyDynamic call read this field.
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "AddressPointLink", "ForceDataBaseGroup");
        }
		
		public object GetColumn(string columnName)
		{			
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);			
		}

		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <param name="idAddressPointLink"></param>
		/// <returns>Returns true on success, false on failure.</returns>
		virtual public bool LoadByPrimaryKey(System.Int64 idAddressPointLink)
		{			
			// Chooses the load path from the current connection's access type; the overload below
			// lets the caller pick the path instead.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idAddressPointLink);
			else
				return LoadByPrimaryKeyStoredProcedure(idAddressPointLink);
		}
		
		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <param name="sqlAccessType">An enum that specifies SqlClient or DynamicSQL</param>
		/// <param name="idAddressPointLink"></param> 
		/// <returns>Returns true on success, false on failure.</returns>
		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idAddressPointLink)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idAddressPointLink);
			else
				return LoadByPrimaryKeyStoredProcedure(idAddressPointLink);
		}
        

		#region DynamicSQL
		
		//===================================================
		// 1) Loads the data by primary key Using Dynamic SQL
		//===================================================
		private bool LoadByPrimaryKeyDynamic(System.Int64 idAddressPointLink)
		{
			// A fresh query receives the entity's database group and is switched to the read-write
			// database. Copying its connection name back makes the entity use that same connection
			// from this load onward.
			AddressPointLinkQuery query = new AddressPointLinkQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
            		
			this.es.Connection.Name = query.es2.Connection.Name;
			
			query.Where(query.IdAddressPointLink == idAddressPointLink);		
			
			// Load(query) also replaces the entity's cached Query with this query.
			return this.Load(query);		
		}
		#endregion

		#region SqlClient
		//========================================================
		// 2) Loads the data by primary key Using Stored Procedure
		//========================================================						
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idAddressPointLink)
		{

            // The key goes to the procedure named by es.spLoadByPrimaryKey, which comes from the
            // provider metadata, as parameter IdAddressPointLink.
            esParameters parms = new esParameters();
			parms.Add("IdAddressPointLink", idAddressPointLink);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		

	    /// <summary>
		/// Sets the properties named by the keys of the dictionary to the matching values.
		/// </summary>
		/// <param name="values">Property names and their new values.</param>
		public override void SetProperties(IDictionary values)
		{
			// Each key must be a string, or the foreach cast throws InvalidCastException.
			// Properties are set one per key, in the dictionary's enumeration order.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// Sets the value of the property with the given name..
		/// </summary>
		/// <param name="name">Name of the property to set.</param>
		/// <param name="value">The new value of the property</param>
		public override void SetProperty(string name, object value)
		{	
			// Routing: a name with no mapped property goes to the raw column store or throws; a
			// null or string value goes through str, which parses it; any other value must match
			// the property's type exactly.
			if (this.Meta.Columns.FindByPropertyName(name) == null)
			{
				// A name that is not a mapped property but exists as a column in the loaded data
				// is written raw, with no type check.
				if (base.ContainsColumn(name))
				{
					base.SetColumn(name, value);
				}
				else
				{
					throw new Exception("SetProperty Error: '" + name + "' not found");	
				}
			}
			else if (value == null || value is System.String)
			{
				// String path: for SetProperty("IdClient", "42"), str.IdClient parses 42; "" sets
				// IdClient to null; "" for AddressPointLinkStatus leaves it unchanged; "4x" throws
				// FormatException from Convert.
				switch (name)
				{
					case "IdAddressPointLink": this.str.IdAddressPointLink = (string)value; break;
					case "IdAddressPoint": this.str.IdAddressPoint = (string)value; break;
					case "ParentIdAddressPoint": this.str.ParentIdAddressPoint = (string)value; break;
					case "AddressPointLinkStatus": this.str.AddressPointLinkStatus = (string)value; break;
					case "AddressPointLinkCreatedType": this.str.AddressPointLinkCreatedType = (string)value; break;
					case "AddressPointLinkCreatedIdUser": this.str.AddressPointLinkCreatedIdUser = (string)value; break;
					case "AddressPointLinkCreatedDate": this.str.AddressPointLinkCreatedDate = (string)value; break;
					case "IdClient": this.str.IdClient = (string)value; break;
					case "AddressPointLinkType": this.str.AddressPointLinkType = (string)value; break;
					case "AddressParentSetDate": this.str.AddressParentSetDate = (string)value; break;
					// A mapped property name missing from this switch is ignored without an error.
					default:
						break;
				}
			}
			else
			{
				// Typed path: the value is assigned only if its runtime type matches. A boxed
				// Int32 passed for an Int64 column fails the is test and is not stored, and no
				// conversion is attempted.
				switch (name)
				{			
					
					case "IdAddressPointLink": 
						
						if (value == null || value is System.Int64)
							this.IdAddressPointLink = (System.Int64)value;
							OnPropertyChanged("IdAddressPointLink");						
						break;
					
					
					case "IdAddressPoint": 
						
						if (value == null || value is System.Int64)
							this.IdAddressPoint = (System.Int64?)value;
							OnPropertyChanged("IdAddressPoint");						
						break;
					
					
					case "ParentIdAddressPoint": 
						
						if (value == null || value is System.Int64)
							this.ParentIdAddressPoint = (System.Int64?)value;
							OnPropertyChanged("ParentIdAddressPoint");						
						break;
					
					
					case "AddressPointLinkStatus": 
						
						if (value == null || value is System.Int32)
							this.AddressPointLinkStatus = (System.Int32)value;
							OnPropertyChanged("AddressPointLinkStatus");						
						break;
					
					
					case "AddressPointLinkCreatedType": 
						
						if (value == null || value is System.Int32)
							this.AddressPointLinkCreatedType = (System.Int32)value;
							OnPropertyChanged("AddressPointLinkCreatedType");						
						break;
					
					
					case "AddressPointLinkCreatedIdUser": 
						
						if (value == null || value is System.Int64)
							this.AddressPointLinkCreatedIdUser = (System.Int64?)value;
							OnPropertyChanged("AddressPointLinkCreatedIdUser");						
						break;
					
					
					case "AddressPointLinkCreatedDate": 
						
						if (value == null || value is System.DateTime)
							this.AddressPointLinkCreatedDate = (System.DateTime)value;
							OnPropertyChanged("AddressPointLinkCreatedDate");						
						break;
					
					
					case "IdClient": 
						
						if (value == null || value is System.Int64)
							this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");						
						break;
					
					
					case "AddressPointLinkType": 
						
						if (value == null || value is System.Int32)
							this.AddressPointLinkType = (System.Int32)value;
							OnPropertyChanged("AddressPointLinkType");						
						break;
					
					
					case "AddressParentSetDate": 
						
						if (value == null || value is System.DateTime)
							this.AddressParentSetDate = (System.DateTime?)value;
							OnPropertyChanged("AddressParentSetDate");						
						break;
					

					default:
						break;
				}			
			}
		}
		
		/// <summary>
		/// Maps to AddressPointLink.IdAddressPointLink
		/// </summary>
		virtual public System.Int64 IdAddressPointLink
		{
			get
			{
				// A non-nullable view of a nullable getter. If the column holds null, the cast to
				// Int64 throws InvalidOperationException. The same applies to the other
				// non-nullable Int32 and DateTime getters.
				System.Int64? data = (System.Int64?)base.GetSystemInt64("IdAddressPointLink");
				
				return (System.Int64)data;
			}
			
			set
			{
				if (base.SetSystemInt64("IdAddressPointLink", value))
				{
					OnPropertyChanged("IdAddressPointLink");
				}
			}
			
		}
		
		/// <summary>
		/// Maps to AddressPointLink.IdAddressPoint
		/// </summary>
		virtual public System.Int64? IdAddressPoint
		{
			get
			{
				return base.GetSystemInt64("IdAddressPoint");
			}
			
			set
			{
				// Change events fire only when SetSystemInt64 returns true.
				if (base.SetSystemInt64("IdAddressPoint", value))
				{
					// Changing the foreign key drops the cached related AddressPoint and announces
					// it, so the object cached for the old key is discarded.
					this._UpToAddressPointByIdAddressPoint = null;
					this.OnPropertyChanged("UpToAddressPointByIdAddressPoint");
					OnPropertyChanged("IdAddressPoint");
				}
			}
			
		}
		
		/// <summary>
		/// Maps to AddressPointLink.ParentIdAddressPoint
		/// </summary>
		virtual public System.Int64? ParentIdAddressPoint
		{
			get
			{
				return base.GetSystemInt64("ParentIdAddressPoint");
			}
			
			set
			{
				if (base.SetSystemInt64("ParentIdAddressPoint", value))
				{
					OnPropertyChanged("ParentIdAddressPoint");
				}
			}
			
		}
		
		/// <summary>
		/// Maps to AddressPointLink.AddressPointLinkStatus
		/// </summary>
		virtual public System.Int32 AddressPointLinkStatus
		{
			get
			{
				System.Int32? data = (System.Int32?)base.GetSystemInt32("AddressPointLinkStatus");
				
				return (System.Int32)data;
			}
			
			set
			{
				if (base.SetSystemInt32("AddressPointLinkStatus", value))
				{
					OnPropertyChanged("AddressPointLinkStatus");
				}
			}
			
		}
		
		/// <summary>
		/// Maps to AddressPointLink.AddressPointLinkCreatedType
		/// </summary>
		virtual public System.Int32 AddressPointLinkCreatedType
		{
			get
			{
				System.Int32? data = (System.Int32?)base.GetSystemInt32("AddressPointLinkCreatedType");
				
				return (System.Int32)data;
			}
			
			set
			{
				if (base.SetSystemInt32("AddressPointLinkCreatedType", value))
				{
					OnPropertyChanged("AddressPointLinkCreatedType");
				}
			}
			
		}
		
		/// <summary>
		/// Maps to AddressPointLink.AddressPointLinkCreatedIdUser
		/// </summary>
		virtual public System.Int64? AddressPointLinkCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64("AddressPointLinkCreatedIdUser");
			}
			
			set
			{
				if (base.SetSystemInt64("AddressPointLinkCreatedIdUser", value))
				{
					OnPropertyChanged("AddressPointLinkCreatedIdUser");
				}
			}
			
		}
		
		/// <summary>
		/// Maps to AddressPointLink.AddressPointLinkCreatedDate
		/// </summary>
		virtual public System.DateTime AddressPointLinkCreatedDate
		{
			get
			{
				// SqlDateTime.MinValue, the earliest SQL Server datetime, reads back as
				// DateTime.MinValue. Storing DateTime.MinValue therefore round-trips even though
				// the database keeps the clamped value.
				System.DateTime? data = (System.DateTime?)base.GetSystemDateTime("AddressPointLinkCreatedDate");
				if (data == SqlDateTime.MinValue.Value) data = System.DateTime.MinValue;
				return (System.DateTime)data;
			}
			
			set
			{
				// Values earlier than SqlDateTime.MinValue are raised to it. For example,
				// DateTime.MinValue is stored as SqlDateTime.MinValue, and the getter then returns
				// DateTime.MinValue again.
				if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					System.Data.SqlTypes.SqlDateTime SQLDefaultDate = System.Data.SqlTypes.SqlDateTime.MinValue;
					value = SQLDefaultDate.Value;
				}
				
				if (base.SetSystemDateTime("AddressPointLinkCreatedDate", value))
				{
					OnPropertyChanged("AddressPointLinkCreatedDate");
				}
			}
			
		}
		
		/// <summary>
		/// Maps to AddressPointLink.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64("IdClient");
			}
			
			set
			{
				if (base.SetSystemInt64("IdClient", value))
				{
					OnPropertyChanged("IdClient");
				}
			}
			
		}
		
		/// <summary>
		/// Maps to AddressPointLink.AddressPointLinkType
		/// </summary>
		virtual public System.Int32 AddressPointLinkType
		{
			get
			{
				System.Int32? data = (System.Int32?)base.GetSystemInt32("AddressPointLinkType");
				
				return (System.Int32)data;
			}
			
			set
			{
				if (base.SetSystemInt32("AddressPointLinkType", value))
				{
					OnPropertyChanged("AddressPointLinkType");
				}
			}
			
		}
		
		/// <summary>
		/// Maps to AddressPointLink.AddressParentSetDate
		/// </summary>
		virtual public System.DateTime? AddressParentSetDate
		{
			get
			{
				System.DateTime? data = (System.DateTime?)base.GetSystemDateTime("AddressParentSetDate");
				// A stored SqlDateTime.MinValue reads back as DateTime.MinValue, and null stays
				// null.
				if (data == SqlDateTime.MinValue.Value) data = System.DateTime.MinValue;
				return (System.DateTime?)data;
			}
			
			set
			{
				// Null skips the clamp and is stored as null. A non-null value is clamped the same
				// way as AddressPointLinkCreatedDate.
				if (value != null && value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					System.Data.SqlTypes.SqlDateTime SQLDefaultDate = System.Data.SqlTypes.SqlDateTime.MinValue;
					value = SQLDefaultDate.Value;
				}
				
				if (base.SetSystemDateTime("AddressParentSetDate", value))
				{
					OnPropertyChanged("AddressParentSetDate");
				}
			}
			
		}
		
		/// <summary>
		/// The cached related AddressPoint. The IdAddressPoint setter resets it to null whenever
		/// the key changes.
		/// </summary>
		[CLSCompliant(false)]
		protected internal AddressPoint _UpToAddressPointByIdAddressPoint;
		
		/// <summary>
		/// The database-group number passed to SessionData and to each dynamic query. It stays 0
		/// until ForceDataBaseGroup sets it.
		/// </summary>
		internal int forceDatabaseGroup;
		
  		/// <summary>
		/// Gets the persistent metadata that describes the attributes of AddressPointLink as defined by the database.
		/// </summary>
		override protected IMetadata Meta {
			// Every instance reads the same shared column metadata.
			get { return BusinessObjects.AddressPointLinkMetadata.Meta(); }
		}
		
		
		/// <summary>
		/// Provides access to the query that returned the data.
		/// </summary>

		# region Query Logic
		
		public AddressPointLinkQuery Query 
		{
			get 
			{
				// Created lazily on first access, taking the entity's connection name and load
				// callback. Load(query) replaces it with the caller's query.
				if (this.query == null)
				{
					this.query = new AddressPointLinkQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(this.query);
				}
				return this.query;
			}
		}		
		
		AddressPointLinkQuery query;

		// Use this paramater to Load with a query
		public bool Load(AddressPointLinkQuery query)
		{
            // The load is timed in UTC and then logged with a count of 1 and the SQL text taken
            // from LastQuery.
            DateTime start = System.DateTime.UtcNow;
            this.query = query;
            this.InitQuery(this.query);
			
            // this.Query returns the query just assigned, because this.query is no longer null.
            bool result = this.Query.Load();

            DateTime end = System.DateTime.UtcNow;
            BusinessObjects.AddressPointLink.LogDatabasePerformance(start, end, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			
            return result;
		}
		
		protected void InitQuery(AddressPointLinkQuery query)
		{	
			// Rows returned by the query are handed to the entity through base.OnQueryLoaded.
			query.OnLoadDelegate = base.OnQueryLoaded;
			
			// This checks this.query, not the parameter. Both callers assign this.query first, so
			// the two are the same object. A query with no connection borrows the entity's
			// connection.
			if (!this.query.es2.HasConnection)
			{
				this.query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		
		#endregion
		
		/// <summary>
		/// Returns the column's specified length from Meta.Columns[""].CharacterMaxLength
		/// </summary>
		/// <param name="columnName"></param>
		/// <returns></returns>
		public int GetColumnLength(string columnName)
		{
			// The lookup is by property name, and an unknown name returns 0 instead of throwing.
			esColumnMetadata columnMetaData = this.Meta.Columns.FindByPropertyName(columnName);

			if (columnMetaData != null)
				return (int)columnMetaData.CharacterMaxLength;
			else
				return 0;
		}

		#region String Properties

		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created on first use, with one wrapper per entity.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}

		[Serializable]
		sealed public class esStrings
		{
			/// <summary>
			/// A text view over one entity: each getter formats a typed property, and each setter
			/// parses text into it.
			/// </summary>
			public esStrings(esAddressPointLink entity)
			{
				this.entity = entity;
			}			
		
	
			public System.String IdAddressPointLink
			{
				get
				{
					// For non-nullable properties the null test never matches, because a null
					// column throws in the entity's getter before this line.
					System.Int64? data = entity.IdAddressPointLink;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Non-nullable columns ignore null or empty text and keep their current value.
					// Convert.ToInt64 throws FormatException on "12a" and OverflowException past
					// Int64.MaxValue.
					if (value != null && value.Length > 0)
						entity.IdAddressPointLink = Convert.ToInt64(value);
				}
			}
				
			public System.String IdAddressPoint
			{
				get
				{
					System.Int64? data = entity.IdAddressPoint;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
					// Nullable columns map null or empty text to null; any other text is parsed
					// and can throw as above.
					if (value == null || value.Length == 0)
						entity.IdAddressPoint = null;
					else
						entity.IdAddressPoint = Convert.ToInt64(value);
				}
			}
				
			public System.String ParentIdAddressPoint
			{
				get
				{
					System.Int64? data = entity.ParentIdAddressPoint;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ParentIdAddressPoint = null;
					else
						entity.ParentIdAddressPoint = Convert.ToInt64(value);
				}
			}
				
			public System.String AddressPointLinkStatus
			{
				get
				{
					System.Int32? data = entity.AddressPointLinkStatus;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0)
						entity.AddressPointLinkStatus = Convert.ToInt32(value);
				}
			}
				
			public System.String AddressPointLinkCreatedType
			{
				get
				{
					System.Int32? data = entity.AddressPointLinkCreatedType;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0)
						entity.AddressPointLinkCreatedType = Convert.ToInt32(value);
				}
			}
				
			public System.String AddressPointLinkCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.AddressPointLinkCreatedIdUser;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.AddressPointLinkCreatedIdUser = null;
					else
						entity.AddressPointLinkCreatedIdUser = Convert.ToInt64(value);
				}
			}
				
			public System.String AddressPointLinkCreatedDate
			{
				get
				{
					System.DateTime? data = entity.AddressPointLinkCreatedDate;
					// Formatting here and Convert.ToDateTime in the setter both use the current
					// thread culture, so round-trips depend on that culture.
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0)
						entity.AddressPointLinkCreatedDate = Convert.ToDateTime(value);
				}
			}
				
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64(value);
				}
			}
				
			public System.String AddressPointLinkType
			{
				get
				{
					System.Int32? data = entity.AddressPointLinkType;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0)
						entity.AddressPointLinkType = Convert.ToInt32(value);
				}
			}
				
			public System.String AddressParentSetDate
			{
				get
				{
					System.DateTime? data = entity.AddressParentSetDate;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.AddressParentSetDate = null;
					else
						entity.AddressParentSetDate = Convert.ToDateTime(value);
				}
			}

			private esAddressPointLink entity;
		}
		#endregion	
		
		/// <summary>
		/// Excluded from serialization, so after deserialization it is null until str rebuilds it.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
	}
}
