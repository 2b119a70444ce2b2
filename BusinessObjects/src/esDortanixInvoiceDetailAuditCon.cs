/*
 * Base entity for one row of the DortanixInvoiceDetailAuditCon table, holding four Int64 ids: a
 * non-null key and three nullable references. Each instance takes its connection name from
 * SessionData, and ForceDataBaseGroup recomputes that name for another database group. Rows are
 * loaded by primary key through either a dynamic query or a stored procedure, and Load times each
 * query and logs it. SetProperty assigns columns by name from typed values or from strings, which
 * the nested esStrings wrapper parses. The cached Query copies the entity's connection name when
 * first created, so the group must be forced before Query is first read.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esDortanixInvoiceDetailAuditCon : EntitySpaces.Core.esEntity
	{
	#region Constructor

		/// <summary>
		/// Zero until ForceDataBaseGroup sets it; passed to SessionData when naming the connection
		/// and to each primary-key query.
		/// </summary>
		internal int forceDatabaseGroup;
		/// <summary>
		/// Cached query, created by the Query getter or replaced by Load.
		/// </summary>
		private DortanixInvoiceDetailAuditConQuery query;
		/// <summary>
		/// Not serialized, so after deserialization it is null and the str getter builds a new
		/// wrapper.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		
		public esDortanixInvoiceDetailAuditCon()
		{   
            // Runs before any caller can set forceDatabaseGroup, so the name computed here always
            // uses group 0.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "DortanixInvoiceDetailAuditCon", "Constructor");
        }
        
         /// <summary>
         /// Call this before Query is first read if the cached query should use the new connection
         /// name; LoadByPrimaryKey builds its own query and passes this group along.
         /// </summary>
         public void ForceDataBaseGroup(int databaseGroupEnumVal)
         {
             forceDatabaseGroup = databaseGroupEnumVal;
             this.es.Connection.Name = SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "DortanixInvoiceDetailAuditCon", "ForceDataBaseGroup");
        }
	#endregion

	

		#region GetColumn - Dynamic Columns

		public object GetColumn(string columnName)
		{
            return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
				
		#endregion

        #region LoadBy... Functions

		/// <summary>
		/// Loads an entity by primary key
		/// 
		/// Loads a single row from of the 'DortanixInvoiceDetailAuditCon' table
		/// </summary>
		/// <param name="idDortanixInvoiceDetailAuditCon"></param>
		/// <returns>Returns true on success, false on failure.</returns>
		public virtual bool LoadByPrimaryKey(System.Int64 idDortanixInvoiceDetailAuditCon)
		{
			#pragma warning disable 618
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idDortanixInvoiceDetailAuditCon);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idDortanixInvoiceDetailAuditCon);
			#pragma warning restore 618
		}

		/// <summary>
		/// Loads an entity by primary key
		/// 
		/// Loads a single row from of the 'DortanixInvoiceDetailAuditCon' table
		/// </summary>
		/// <param name="sqlAccessType">An enum designating the access method to use, either DynamicSQL or StoredProcedures.</param>
		/// <param name="idDortanixInvoiceDetailAuditCon"></param>
		/// <returns>Returns true on success, false on failure.</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idDortanixInvoiceDetailAuditCon)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idDortanixInvoiceDetailAuditCon);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idDortanixInvoiceDetailAuditCon);
		}

		/// <summary>
		/// ReadWriteDb is called before the query's connection name is read, and the entity then
		/// adopts that name, so the load and later operations on this entity use the same
		/// connection.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idDortanixInvoiceDetailAuditCon)
		{
            DortanixInvoiceDetailAuditConQuery query = new DortanixInvoiceDetailAuditConQuery();
            query.ForceDataBaseGroup(forceDatabaseGroup);
            query.ReadWriteDb();
            this.es.Connection.Name = query.es2.Connection.Name;
            query.Where(query.IdDortanixInvoiceDetailAuditCon == idDortanixInvoiceDetailAuditCon);
            return this.Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idDortanixInvoiceDetailAuditCon)
		{
			// The parameter name must match the stored procedure's parameter;
			// es.spLoadByPrimaryKey comes from the table's provider metadata.
			esParameters parms = new esParameters();
			parms.Add("IdDortanixInvoiceDetailAuditCon",idDortanixInvoiceDetailAuditCon);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
        
		#endregion
		
		#region SetProperties

        /// <summary>
        /// Applies each key in turn through SetProperty; an unknown name throws partway, leaving
        /// earlier keys already assigned.
        /// </summary>
        public override void SetProperties(IDictionary values)
        {
            foreach (string propertyName in values.Keys)
            {
                this.SetProperty(propertyName, values[propertyName]);
            }
        }

        public override void SetProperty(string name, object value)
        {
            // Known columns are matched by property name; a string or null goes through str, which
            // parses it, e.g. "42" becomes 42 and "" clears a nullable id.
            if (this.Meta.Columns.FindByPropertyName(name) != null)
            {
                if (value == null || value is string)
                {
                    switch (name)
                    {
						case "IdDortanixInvoiceDetailAuditCon" : this.str.IdDortanixInvoiceDetailAuditCon = (string)value; break;
						case "IdDortanixInvoiceDetail" : this.str.IdDortanixInvoiceDetail = (string)value; break;
						case "IdConsignment" : this.str.IdConsignment = (string)value; break;
						case "IdClient" : this.str.IdClient = (string)value; break;
					}
				}
				else
				{
					// Only an Int64 value is assigned; a value of any other type leaves the
					// property as it was, though OnPropertyChanged is still raised.
					switch (name)
					{
						case "IdDortanixInvoiceDetailAuditCon":
						
							if (value == null || value is System.Int64)
								this.IdDortanixInvoiceDetailAuditCon = (System.Int64)value;
							OnPropertyChanged("IdDortanixInvoiceDetailAuditCon");
							break;
						case "IdDortanixInvoiceDetail":
						
							if (value == null || value is System.Int64)
								this.IdDortanixInvoiceDetail = (System.Int64?)value;
							OnPropertyChanged("IdDortanixInvoiceDetail");
							break;
						case "IdConsignment":
						
							if (value == null || value is System.Int64)
								this.IdConsignment = (System.Int64?)value;
							OnPropertyChanged("IdConsignment");
							break;
						case "IdClient":
						
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break;
					}
				}
			}
            else if (this.ContainsColumn(name))
            {
                // A name not in the metadata but present as a column in the loaded data is set as
                // a dynamic column; otherwise an Exception naming the property is thrown.
                this.SetColumn(name, value);
            }
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
        }
 
        #endregion

        #region Properties

		
		/// <summary>
		/// Maps to DortanixInvoiceDetailAuditCon.IdDortanixInvoiceDetailAuditCon
		/// </summary>
		virtual public System.Int64 IdDortanixInvoiceDetailAuditCon
		{
			get
			{
				// Calling .Value on a null Int64? throws InvalidOperationException, so reading
				// this before a key is loaded or set fails.
				return base.GetSystemInt64(DortanixInvoiceDetailAuditConMetadata.ColumnNames.IdDortanixInvoiceDetailAuditCon).Value;
			}
			
			set
			{
				// OnPropertyChanged fires only when SetSystemInt64 returns true.
				if(base.SetSystemInt64(DortanixInvoiceDetailAuditConMetadata.ColumnNames.IdDortanixInvoiceDetailAuditCon, value))
					this.OnPropertyChanged("IdDortanixInvoiceDetailAuditCon");
			}
		}		
		
		/// <summary>
		/// Maps to DortanixInvoiceDetailAuditCon.IdDortanixInvoiceDetail
		/// </summary>
		virtual public System.Int64? IdDortanixInvoiceDetail
		{
			get
			{
				return base.GetSystemInt64(DortanixInvoiceDetailAuditConMetadata.ColumnNames.IdDortanixInvoiceDetail);
			}
			
			set
			{
				if(base.SetSystemInt64(DortanixInvoiceDetailAuditConMetadata.ColumnNames.IdDortanixInvoiceDetail, value))
					this.OnPropertyChanged("IdDortanixInvoiceDetail");
			}
		}		
		
		/// <summary>
		/// Maps to DortanixInvoiceDetailAuditCon.IdConsignment
		/// </summary>
		virtual public System.Int64? IdConsignment
		{
			get
			{
				return base.GetSystemInt64(DortanixInvoiceDetailAuditConMetadata.ColumnNames.IdConsignment);
			}
			
			set
			{
				if(base.SetSystemInt64(DortanixInvoiceDetailAuditConMetadata.ColumnNames.IdConsignment, value))
					this.OnPropertyChanged("IdConsignment");
			}
		}		
		
		/// <summary>
		/// Maps to DortanixInvoiceDetailAuditCon.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64(DortanixInvoiceDetailAuditConMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(DortanixInvoiceDetailAuditConMetadata.ColumnNames.IdClient, value))
					this.OnPropertyChanged("IdClient");
			}
		}		
		
		#endregion
		
		#region String Properties

		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created lazily and then kept, giving one wrapper per entity.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
		
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esDortanixInvoiceDetailAuditCon entity)
			{
				this.entity = entity;
			}
			
			public System.String IdDortanixInvoiceDetailAuditCon
			{
				get
				{
					// The key property is non-nullable, so data is never null here and the
					// empty-string branch does not occur.
					System.Int64? data = entity.IdDortanixInvoiceDetailAuditCon;
					return data == null ? string.Empty : data.Value.ToString();
				}
				set
				{
                    // Unlike the nullable ids, an empty or null string cannot clear the key and is
                    // ignored; Convert.ToInt64 throws FormatException on text such as "abc".
                    if(!string.IsNullOrEmpty(value))
					    entity.IdDortanixInvoiceDetailAuditCon = Convert.ToInt64(value);
				}
			}
				
			public System.String IdDortanixInvoiceDetail
			{
				get
				{
					System.Int64? data = entity.IdDortanixInvoiceDetail;
					return data == null ? string.Empty : data.Value.ToString();
				}
				set
				{
					// Empty or null clears the column; "17" becomes 17.
					if(string.IsNullOrEmpty(value))
						entity.IdDortanixInvoiceDetail = null;
					else
						entity.IdDortanixInvoiceDetail = Convert.ToInt64(value);
				}
			}
				
			public System.String IdConsignment
			{
				get
				{
					System.Int64? data = entity.IdConsignment;
					return data == null ? string.Empty : data.Value.ToString();
				}
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.IdConsignment = null;
					else
						entity.IdConsignment = Convert.ToInt64(value);
				}
			}
				
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? string.Empty : data.Value.ToString();
				}
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64(value);
				}
			}
			
			private esDortanixInvoiceDetailAuditCon entity;
		}
		#endregion
		
		#region Query Logic
		
		protected override IMetadata Meta
		{
			// Column lookups in SetProperty and GetColumnLength go through this metadata.
			get { return DortanixInvoiceDetailAuditConMetadata.Meta(); }
		}
		
        public DortanixInvoiceDetailAuditConQuery Query
            {
			get
			{
				if (query == null)
				{
					query = new DortanixInvoiceDetailAuditConQuery();
                    // The new query takes the entity's current connection name, so a later
                    // ForceDataBaseGroup does not reach this cached query.
                    query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				return query;
			}
		}

		public bool Load(DortanixInvoiceDetailAuditConQuery query)
		{
            // Timing wraps only the load, and the log records one query with the SQL text taken
            // from LastQuery.
            DateTime start = DateTime.UtcNow;
		    this.query = query;
			this.InitQuery(this.query);
			// this.Query returns the query just assigned, since the field is no longer null.
			bool loadResult = this.Query.Load();
            DateTime stop = DateTime.UtcNow;
            DortanixInvoiceDetailAuditCon.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			return loadResult;
		}
		
		protected void InitQuery(DortanixInvoiceDetailAuditConQuery query)
		{
		    query.OnLoadDelegate = this.OnQueryLoaded;
            // A connection already set on the query is kept; only a query without one borrows the
            // entity's connection.
            if (!query.es2.HasConnection)
            {
                query.es2.Connection = ((IEntity)this).Connection;
            }
		}
		
		#endregion

		/// <summary>
		/// Takes a property name, not a column name, and returns the metadata's CharacterMaxLength,
		/// or 0 when no column has that property name.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			EntitySpaces.Interfaces.esColumnMetadata col = Meta.Columns.FindByPropertyName(columnName);
			if (null != col)
				return (int)col.CharacterMaxLength;
			return 0;
		}
    }
}
