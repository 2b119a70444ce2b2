using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using DataAccess;
using BusinessObjects;
using System.ComponentModel;



namespace BusinessObjects
{	
	/// <summary>
	/// Entity for one ManifestCustomerServiceTicket row. By default it uses the read-write
	/// connection for group 0.
	/// </summary>
	[Serializable]
	abstract public class esManifestCustomerServiceTicket : esEntity
	{
		internal int forceDatabaseGroup = 0;
		private ManifestCustomerServiceTicketQuery query;
		[NonSerialized]
		private esStrings esstrings;
		
		public esManifestCustomerServiceTicket()
		{
			// forceDatabaseGroup is always 0 in the constructor, so every new entity starts on
			// group 0.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ManifestCustomerServiceTicket", "Constructor");
			
		}
		
		/// <summary>When you want to force Database usage</summary>
		/// <param name="databaseGroupEnumVal">database group enum value</param>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ManifestCustomerServiceTicket", "ForceDataBaseGroup");
		}
		
		public object GetColumn(string columnName)
		{
            return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
			
		
		/// <summary>
		/// Loads a single row of entity data from the database based on the StoredProceure. 
		/// Loads a single row of entity data from the database using a ManifestCustomerServiceTicket object that has been previously
		/// created. If "es.ConnectionInfo.Password" has been set, then it will KeepConnectionAlive
		/// automatically, perform the operation, and then Close the connection.
		/// </summary>
        /// <param name="idManifestCustomerServiceTicket"></param>
		/// <returns>Returns false if this ManifestCustomerServiceTicket object does not Exist in the database.</returns>
			
		public virtual bool LoadByPrimaryKey(Int64 idManifestCustomerServiceTicket)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idManifestCustomerServiceTicket);
			else
				return LoadByPrimaryKeyStoredProcedure(idManifestCustomerServiceTicket);
		}
		
		/// <summary>
		/// Loads a single row of entity data from the database based on the passed SqlAccessType. 
		/// Loads a single row of entity data from the database. If "es.ConnectionInfo.Password" has been set,
		/// and the passed accessType is SqlAccessType.Default then it will KeepConnectionAlive
		/// automatically, perform the operation, and then Close the connection.
		/// </summary>
		/// <param name="sqlAccessType">An enum that specifies the type of database access method to employ.
		/// DynamicSQL = Use an on-the-fly database query (default)
		/// StoredProcedure = Use a Stored Procedure
		/// </param>
		/// <returns>Returns false if this ManifestCustomerServiceTicket object does not Exist in the database.</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, Int64 idManifestCustomerServiceTicket)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idManifestCustomerServiceTicket);
			else
				return LoadByPrimaryKeyStoredProcedure(idManifestCustomerServiceTicket);
		}
		
		/// <summary>
		/// Loads a single row of entity data from the database using a ManifestCustomerServiceTicket object that has been previously
		/// created. KeepConnectionAlive and all other Connection info properties
		/// are ignored for this method. This method will use the Default data provider. 
		/// </summary>
		/// <param name="idManifestCustomerServiceTicket">Primary Key Property</param>
		/// <returns>Returns false if this ManifestCustomerServiceTicket object does not Exist in the database.</returns>
		private bool LoadByPrimaryKeyDynamic(Int64 idManifestCustomerServiceTicket)
		{
			ManifestCustomerServiceTicketQuery query = new ManifestCustomerServiceTicketQuery();
			// The order matters. ForceDataBaseGroup already selects SQL1, and ReadWriteDb then
			// sets it again with the same group. The entity then copies the query's connection
			// name, so later saves go to the same database the row was read from.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
            this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdManifestCustomerServiceTicket == idManifestCustomerServiceTicket);
			
			return Load(query);
		}

		/// <summary>
		/// Loads a single row of entity data from the database using a ManifestCustomerServiceTicket object that has been previously
		/// created. KeepConnectionAlive and all other Connection info properties
		/// are ignored for this method. This method will use the Default data provider. 
		/// </summary>
		/// <param name="idManifestCustomerServiceTicket">Primary Key Property</param>
		/// <returns>Returns false if this ManifestCustomerServiceTicket object does not Exist in the database.</returns>
		private bool LoadByPrimaryKeyStoredProcedure(Int64 idManifestCustomerServiceTicket)
		{
			esParameters parms = new esParameters();
			parms.Add("IdManifestCustomerServiceTicket", idManifestCustomerServiceTicket);
			
			// The stored-procedure path takes its procedure name from es.spLoadByPrimaryKey and
			// ignores forceDatabaseGroup.
			return base.Load(esQueryType.StoredProcedure, es.spLoadByPrimaryKey, parms);
			
		}
        
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		public override void SetProperty(string name, object value)
		{
			// A name that is not a mapped property is still accepted when it is an extra column in
			// the loaded data; otherwise the call throws.
			if(this.Meta.Columns.FindByPropertyName(name) == null)
			{
				if (this.ContainsColumn(name))
				{
					this.SetColumn(name, value);
					return;
				}
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
			
			// Null and string values go through the str converters. For the two non-nullable
			// columns, null or an empty string leaves the value unchanged, while for IdManifest
			// and IdCustomerServiceTicket it clears them to null. A string that is not numeric
			// throws a FormatException.
			if (value == null || value is System.String)
			{
				switch (name)
				{
					case "IdManifestCustomerServiceTicket" : this.str.IdManifestCustomerServiceTicket = (string)value; break;							
					case "IdManifest" : this.str.IdManifest = (string)value; break;							
					case "IdCustomerServiceTicket" : this.str.IdCustomerServiceTicket = (string)value; break;							
					case "ManifestCustomerServiceTicketStatus" : this.str.ManifestCustomerServiceTicketStatus = (string)value; break;							
				}
			}
			else
			{
				switch (name)
				{
					case "IdManifestCustomerServiceTicket":
						
						// Values of any other type are silently ignored, but OnPropertyChanged
						// still fires for the property.
						if (value == null || value is System.Int64)
							this.IdManifestCustomerServiceTicket = (System.Int64)value;
						
						OnPropertyChanged("IdManifestCustomerServiceTicket");
						break; 
					case "IdManifest":
						
						if (value == null || value is System.Int64)
							this.IdManifest = (System.Nullable<System.Int64>)value;
						
						OnPropertyChanged("IdManifest");
						break; 
					case "IdCustomerServiceTicket":
						
						if (value == null || value is System.Int64)
							this.IdCustomerServiceTicket = (System.Nullable<System.Int64>)value;
						
						OnPropertyChanged("IdCustomerServiceTicket");
						break; 
					case "ManifestCustomerServiceTicketStatus":
						
						if (value == null || value is System.Int32)
							this.ManifestCustomerServiceTicketStatus = (System.Int32)value;
						
						OnPropertyChanged("ManifestCustomerServiceTicketStatus");
						break; 
				}
			}
		}
		
		
		/// <summary>
		/// Maps to ManifestCustomerServiceTicket.IdManifestCustomerServiceTicket
		/// </summary>
		virtual public Int64 IdManifestCustomerServiceTicket
		{
			get
			{
				// .Value throws InvalidOperationException when the column is null, for example on
				// a new, unsaved entity.
				return base.GetSystemInt64(ManifestCustomerServiceTicketMetadata.ColumnNames.IdManifestCustomerServiceTicket).Value;
			}
			
			set
			{
				if(base.SetSystemInt64(ManifestCustomerServiceTicketMetadata.ColumnNames.IdManifestCustomerServiceTicket, value))
				{
					OnPropertyChanged(ManifestCustomerServiceTicketMetadata.PropertyNames.IdManifestCustomerServiceTicket);
				}
			}
		}
		
		/// <summary>
		/// Maps to ManifestCustomerServiceTicket.IdManifest
		/// </summary>
		virtual public System.Int64? IdManifest
		{
			get
			{
				return base.GetSystemInt64(ManifestCustomerServiceTicketMetadata.ColumnNames.IdManifest);
			}
			
			set
			{
				if(base.SetSystemInt64(ManifestCustomerServiceTicketMetadata.ColumnNames.IdManifest, value))
				{
					OnPropertyChanged(ManifestCustomerServiceTicketMetadata.PropertyNames.IdManifest);
				}
			}
		}
		
		/// <summary>
		/// Maps to ManifestCustomerServiceTicket.IdCustomerServiceTicket
		/// </summary>
		virtual public System.Int64? IdCustomerServiceTicket
		{
			get
			{
				return base.GetSystemInt64(ManifestCustomerServiceTicketMetadata.ColumnNames.IdCustomerServiceTicket);
			}
			
			set
			{
				if(base.SetSystemInt64(ManifestCustomerServiceTicketMetadata.ColumnNames.IdCustomerServiceTicket, value))
				{
					OnPropertyChanged(ManifestCustomerServiceTicketMetadata.PropertyNames.IdCustomerServiceTicket);
				}
			}
		}
		
		/// <summary>
		/// Maps to ManifestCustomerServiceTicket.ManifestCustomerServiceTicketStatus
		/// </summary>
		virtual public System.Int32 ManifestCustomerServiceTicketStatus
		{
			get
			{
				// .Value throws when the status column is null, even though the column is not
				// nullable.
				return base.GetSystemInt32(ManifestCustomerServiceTicketMetadata.ColumnNames.ManifestCustomerServiceTicketStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(ManifestCustomerServiceTicketMetadata.ColumnNames.ManifestCustomerServiceTicketStatus, value))
				{
					OnPropertyChanged(ManifestCustomerServiceTicketMetadata.PropertyNames.ManifestCustomerServiceTicketStatus);
				}
			}
		}
		
		/// <summary>
		/// Provides easy access to the high level Esc API structures for reading and writing
		/// individual columns of data from the datasource
		/// </summary>
		[BrowsableAttribute( false )]   
		public esStrings str
		{
			get
			{
				// Created lazily and marked NonSerialized, so after deserialization it is rebuilt
				// on first use.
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
			public esStrings(esManifestCustomerServiceTicket entity)
			{
				this.entity = entity;
			}
			
				
			public System.String IdManifestCustomerServiceTicket
			{
				get
				{
					System.Int64? data = entity.IdManifestCustomerServiceTicket;
					// data is never null because the property is not nullable, so this returns the
					// number as text. For example, 42 gives "42".
					return data == null ? String.Empty : data.ToString() ;
				}
				
				set
				{
				    // An empty string is ignored here instead of clearing the value, because the
				    // key cannot hold null.
				    if(!String.IsNullOrEmpty(value))
						entity.IdManifestCustomerServiceTicket = Convert.ToInt64(value);
				}
			}
				
			public System.String IdManifest
			{
				get
				{
					System.Int64? data = entity.IdManifest;
					return data == null ? String.Empty : data.ToString() ;
				}
				
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.IdManifest = null;
					else
						entity.IdManifest = Convert.ToInt64(value);
				}
			}
				
			public System.String IdCustomerServiceTicket
			{
				get
				{
					System.Int64? data = entity.IdCustomerServiceTicket;
					return data == null ? String.Empty : data.ToString() ;
				}
				
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.IdCustomerServiceTicket = null;
					else
						entity.IdCustomerServiceTicket = Convert.ToInt64(value);
				}
			}
				
			public System.String ManifestCustomerServiceTicketStatus
			{
				get
				{
					System.Int32? data = entity.ManifestCustomerServiceTicketStatus;
					return data == null ? String.Empty : data.ToString() ;
				}
				
				set
				{
				    if(!String.IsNullOrEmpty(value))
						entity.ManifestCustomerServiceTicketStatus = Convert.ToInt32(value);
				}
			}
			

			private esManifestCustomerServiceTicket entity;
		}
		
		/// <summary>
		/// Used internally
		/// </summary>
		protected override IMetadata Meta
		{
			get { return ManifestCustomerServiceTicketMetadata.Meta(); }
		}
		
		
		
		/// <summary>
		/// Returns a ManifestCustomerServiceTicketQuery object that can be used to requery the datasource
		/// when modifying data  - ManifestCustomerServiceTicket.Query.
		/// </summary>
		/// <seealso cref="ManifestCustomerServiceTicketQuery"/>
        public ManifestCustomerServiceTicketQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ManifestCustomerServiceTicketQuery();
                    // The cached query gets the entity's current connection name. A later
                    // ForceDataBaseGroup call does not update a query that has already been
                    // created.
                    this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(this.query);
				}
	
				return this.query;
			}
		}
		
		/// <summary>
		/// Loads an entity object from the datasource using data passed in
		/// in the sqlAccessType and query parameters.
		/// </summary>
		/// <param name="query">
		/// A ManifestCustomerServiceTicketQuery object with the desired query options.
		/// </param>
		/// <seealso cref="ManifestCustomerServiceTicketQuery"/>
		public new bool Load(ManifestCustomerServiceTicketQuery query)
		{
			DateTime requestDate = DateTime.UtcNow;
			// The passed query replaces the cached one, so the Query property afterwards returns
			// this query.
			this.query = query;
			this.InitQuery(this.query);
			bool val = this.Query.Load();
			DateTime responseDate = DateTime.UtcNow;
			// The logged row count is always 1, whether or not a row was found.
			ManifestCustomerServiceTicket.LogDatabasePerformance(requestDate, responseDate, QueryTypes.Load, 1, this.Query.es.LastQuery);
			return val;
		}
		
        protected void InitQuery(ManifestCustomerServiceTicketQuery query)
        {
			query.OnLoadDelegate = this.OnQueryLoaded;
			// A query that already has its own connection keeps it, so a connection chosen on the
			// query takes precedence over the entity's.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = this.es.Connection;
			}
        }
        
		///	<summary>
		/// Returns the column's length.
		/// </summary>
		///	<param name="columnName">
		/// PropertyDefinition.PropertyName or ColumnDefinition.ColumnName Supported.
		/// </param>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			// Returns 0 for unknown names. This lookup is by property name only, so column names
			// are not matched.
			return col == null ? 0 : (int)col.CharacterMaxLength;
		}
		
		
	}
}
