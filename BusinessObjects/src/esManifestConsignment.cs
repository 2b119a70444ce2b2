/*
 * Defines the abstract EntitySpaces entity for one ManifestConsignment row, with typed column
 * properties, string conversion, loading by key and per-query timing logs. The constructor, and
 * later ForceDataBaseGroup, pick the connection name through SessionData.GetSqlConnName using the
 * forceDatabaseGroup field. LoadByPrimaryKey uses either a dynamic ManifestConsignmentQuery or the
 * stored procedure, depending on the SQL access type. The dynamic path ends in Load(query), which
 * caches the query, binds it to this entity and logs its duration. SetProperty routes string or
 * null values through the esStrings wrapper, which parses them into the typed properties, and
 * routes other values straight to those properties.
 */
#region Using directives


using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.ComponentModel;

using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;


#endregion

namespace BusinessObjects
{
	[Serializable]
	abstract public class esManifestConsignment : esEntity
	{
		/// <summary>
		/// Database group passed to GetSqlConnName and to queries built by LoadByPrimaryKeyDynamic;
		/// it stays 0 until ForceDataBaseGroup is called.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		public esManifestConsignment()
		{
			// Field initializers run before this body, so the name is always resolved here for
			// group 0.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ManifestConsignment",
					 "Constructor");	
		}

		/// <summary>
		/// Selects the database group used for the connection.
		/// </summary>
		/// <param name="databaseGroupEnumVal">
		/// Numeric value of the database group.
		/// </param>
		////////////////////////////////////////////////////////////////
	  	public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The group is stored before the name is recomputed so that later dynamic loads pass
			// the same group to their query. Call this before Query is first read, because Query
			// copies the connection name only when it creates its cached query.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ManifestConsignment",
					 "ForceDataBaseGroup");
    	}

		/// <summary>
		/// Gets the value of the specified column value as an Object instance.
		/// </summary>
        public object GetColumn(string columnName)
        {
		   // Passes the base column value and the column name to GlobalMetadata.GetColumnCheck and
		   // returns whatever that gives back.
		   return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
        }

		////////////////////////////////////////////////////////////////
		#region LoadByPrimaryKey Methods
	    ////////////////////////////////////////////////////////////////

		/// <summary>
		/// 
		/// </summary>
		/// <param name="idManifestConsignment"></param>
		/// <returns></returns>
		virtual public bool LoadByPrimaryKey(Int64 idManifestConsignment)
		{
			// Use the sqlAccessType to switch code paths
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idManifestConsignment);
			else
				return LoadByPrimaryKeyStoredProcedure(idManifestConsignment);
		}
		
		/// <summary>
		/// 
		/// </summary>
		/// <param name="sqlAccessType"></param>
		/// <param name="idManifestConsignment"></param>
		/// <returns></returns>
		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, Int64 idManifestConsignment)
		{
			// This overload ignores the connection's own access type; any value other than
			// DynamicSQL takes the stored procedure path.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idManifestConsignment);
			else
				return LoadByPrimaryKeyStoredProcedure(idManifestConsignment);
		}

		/// <summary>
		/// Loads an entity instance by primary key. Loads the entity using esDynamicQuerySerializable.
		/// </summary>
		/// <remarks>PRIVATE USE ONLY</remarks>
		/// <param name="idManifestConsignment"></param>
		/// <returns>bool - true on success, false on failure</returns>
		private bool LoadByPrimaryKeyDynamic(Int64 idManifestConsignment)
		{
			// A fresh query is built so the load does not reuse any filter left on the cached
			// Query.
			ManifestConsignmentQuery query = new ManifestConsignmentQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
      		query.ReadWriteDb();
      		// Copies the name the query resolved after its group and ReadWriteDb settings, so the
      		// entity's connection matches the one used for the load. The order matters: copying
      		// before those calls would take a name that was not yet final.
      		this.es.Connection.Name = query.es2.Connection.Name;

			query.Where(query.IdManifestConsignment == idManifestConsignment);

			// Load(query) replaces the cached query with this one and logs the timing.
			return this.Load(query);
		}
		
		/// <summary>
		/// Loads an entity instance by primary key using the stored procedure LoadByPrimaryKey.
		/// </summary>
		/// <remarks>PRIVATE USE ONLY</remarks>
		/// <param name="idManifestConsignment"></param>
		/// <returns>bool - true on success, false on failure</returns>
		private bool LoadByPrimaryKeyStoredProcedure(Int64 idManifestConsignment)
		{
			esParameters parms = new esParameters();
			// The parameter name must match the stored procedure's parameter name.
			parms.Add("IdManifestConsignment",idManifestConsignment);
			return this.Load(esQueryType.StoredProcedure, es.spLoadByPrimaryKey, parms);
		}

		#endregion
		

        #region System.Object Overloads
        ////////////////////////////////////////////////////////////////

		/// <summary>
		/// Sets each property named in the dictionary to its value.
		/// </summary>
    	override public void SetProperties(IDictionary values)
    	{
      		// Each key must be a string, or the foreach cast throws. Because each key goes through
      		// SetProperty, an unknown name throws partway through, and the properties set before
      		// it keep their new values.
      		foreach (string propertyName in values.Keys)
      		{
        		this.SetProperty(propertyName, values[propertyName]);
      		}
    	}

		/// <summary>
		/// Override of SetProperty method to support Datagrid
		/// </summary>
        override public void SetProperty(string name, object value)
        {
			// There are three outcomes: a metadata property is set through the switches, an extra
			// column that exists only in the row data is stored raw, and any other name throws.
			if (Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and strings are parsed by the str wrapper; for example,
				// SetProperty("ManifestConsignmentStatus", "3") ends as Int32.Parse("3"), which
				// gives 3. With null, IdManifestConsignment and ManifestConsignmentStatus stay
				// unchanged, while the nullable columns become null.
				if (value == null || value is String)
				{
					// Use the strongly typed property
					switch (name)
					{
					
						case "IdManifestConsignment":
							this.str.IdManifestConsignment = (string)value;
							break;
						case "IdConsignment":
							this.str.IdConsignment = (string)value;
							break;
						case "IdManifest":
							this.str.IdManifest = (string)value;
							break;
						case "ManifestConsignmentStatus":
							this.str.ManifestConsignmentStatus = (string)value;
							break;
						case "ManifestConsignmentRowSort":
							this.str.ManifestConsignmentRowSort = (string)value;
							break;
						case "ManifestConsignmentIsPickup":
							this.str.ManifestConsignmentIsPickup = (string)value;
							break;
						case "ManifestRowComment":
							this.str.ManifestRowComment = (string)value;
							break;
					}
				}
				else
				{
					// Use the strongly typed property
					switch (name)
					{
						case "IdManifestConsignment": 
							// A value is assigned only when its boxed type matches exactly. For
							// example, a boxed Int32 of 5 for this Int64 key is skipped, but
							// OnPropertyChanged is still raised.
							if (value == null || value is Int64)
								this.IdManifestConsignment = (Int64)value;
							OnPropertyChanged("IdManifestConsignment");
							break;
						case "IdConsignment": 
							if (value == null || value is Int64)
								this.IdConsignment = (Int64?)value;
							OnPropertyChanged("IdConsignment");
							break;
						case "IdManifest": 
							if (value == null || value is Int64)
								this.IdManifest = (Int64?)value;
							OnPropertyChanged("IdManifest");
							break;
						case "ManifestConsignmentStatus": 
							if (value == null || value is Int32)
								this.ManifestConsignmentStatus = (Int32)value;
							OnPropertyChanged("ManifestConsignmentStatus");
							break;
						case "ManifestConsignmentRowSort": 
							if (value == null || value is Int32)
								this.ManifestConsignmentRowSort = (Int32?)value;
							OnPropertyChanged("ManifestConsignmentRowSort");
							break;
						case "ManifestConsignmentIsPickup": 
							if (value == null || value is Boolean)
								this.ManifestConsignmentIsPickup = (Boolean?)value;
							OnPropertyChanged("ManifestConsignmentIsPickup");
							break;
						// Names with no typed case, such as ManifestRowComment with a non-string
						// value, are silently ignored.
						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				 base.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
        }
	
		#endregion

  		#region Properties
		////////////////////////////////////////////////////////////////

		virtual public System.Int64 IdManifestConsignment
		{
			get
			{
				// Reading .Value on the nullable result throws InvalidOperationException when the
				// column holds null.
				return base.GetSystemInt64(ManifestConsignmentMetadata.ColumnNames.IdManifestConsignment).Value;
			}
		
			set
			{
				// A change is raised only when the base setter returns true.
				if (base.SetSystemInt64(ManifestConsignmentMetadata.ColumnNames.IdManifestConsignment, value))
					this.OnPropertyChanged("IdManifestConsignment");
			}
		}
		
		virtual public System.Int64? IdConsignment
		{
			get
			{
				return base.GetSystemInt64(ManifestConsignmentMetadata.ColumnNames.IdConsignment);
			}
		
			set
			{
				if (base.SetSystemInt64(ManifestConsignmentMetadata.ColumnNames.IdConsignment, value))
				{
					// Drops the cached Consignment so it no longer pairs with the old key, then
					// notifies listeners about both the reference and the key.
					this._UpToConsignmentByIdConsignment = null;
					this.OnPropertyChanged("UpToConsignmentByIdConsignment");
					this.OnPropertyChanged("IdConsignment");
				}
			}
		}
		
		[CLSCompliant(false)]
		internal protected Consignment _UpToConsignmentByIdConsignment;
		virtual public System.Int64? IdManifest
		{
			get
			{
				return base.GetSystemInt64(ManifestConsignmentMetadata.ColumnNames.IdManifest);
			}
		
			set
			{
				if (base.SetSystemInt64(ManifestConsignmentMetadata.ColumnNames.IdManifest, value))
				{
					// Same reset as for IdConsignment, applied to the cached Manifest.
					this._UpToManifestByIdManifest = null;
					this.OnPropertyChanged("UpToManifestByIdManifest");
					this.OnPropertyChanged("IdManifest");
				}
			}
		}
		
		[CLSCompliant(false)]
		internal protected Manifest _UpToManifestByIdManifest;
		virtual public System.Int32 ManifestConsignmentStatus
		{
			get
			{
				// Throws like IdManifestConsignment when the column is null.
				return base.GetSystemInt32(ManifestConsignmentMetadata.ColumnNames.ManifestConsignmentStatus).Value;
			}
		
			set
			{
				if (base.SetSystemInt32(ManifestConsignmentMetadata.ColumnNames.ManifestConsignmentStatus, value))
					this.OnPropertyChanged("ManifestConsignmentStatus");
			}
		}
		
		virtual public System.Int32? ManifestConsignmentRowSort
		{
			get
			{
				return base.GetSystemInt32(ManifestConsignmentMetadata.ColumnNames.ManifestConsignmentRowSort);
			}
		
			set
			{
				if (base.SetSystemInt32(ManifestConsignmentMetadata.ColumnNames.ManifestConsignmentRowSort, value))
					this.OnPropertyChanged("ManifestConsignmentRowSort");
			}
		}
		
		virtual public System.Boolean? ManifestConsignmentIsPickup
		{
			get
			{
				return base.GetSystemBoolean(ManifestConsignmentMetadata.ColumnNames.ManifestConsignmentIsPickup);
			}
		
			set
			{
				if (base.SetSystemBoolean(ManifestConsignmentMetadata.ColumnNames.ManifestConsignmentIsPickup, value))
					this.OnPropertyChanged("ManifestConsignmentIsPickup");
			}
		}
		
		virtual public System.String ManifestRowComment
		{
			get
			{
				// A null column reads as an empty string, so this getter cannot tell null from
				// empty; use ManifestRowCommentIsNull or ManifestRowCommentOrDefaultValue for
				// that.
				return base.GetSystemString(ManifestConsignmentMetadata.ColumnNames.ManifestRowComment) == null ? string.Empty : base.GetSystemString(ManifestConsignmentMetadata.ColumnNames.ManifestRowComment);
			}
		
			set
			{
				// Truncates to the column's CharacterMaxLength. For example, with a maximum of 50,
				// a 60-character value keeps its first 50 characters. A maximum of 0 or less, or a
				// column missing from the metadata, applies no limit.
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ManifestConsignmentMetadata.PropertyNames.ManifestRowComment);
				if( col != null )
				{
					int maxLength = (int)col.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if (base.SetSystemString(ManifestConsignmentMetadata.ColumnNames.ManifestRowComment, value))
					this.OnPropertyChanged("ManifestRowComment");
			}
		}
		
		virtual public System.String ManifestRowCommentOrDefaultValue(string defaultValue)
		{
			// Checks the raw column rather than the property, because the property already maps
			// null to empty.
			if (base.GetSystemString(ManifestConsignmentMetadata.ColumnNames.ManifestRowComment) == null)
				return defaultValue;
			else
				return this.ManifestRowComment;
		}
		
		/// <summary>
		/// True when the ManifestRowComment column holds no value.
		/// </summary>
        public virtual System.Boolean ManifestRowCommentIsNull
        { 
			get { return base.GetSystemString(ManifestConsignmentMetadata.ColumnNames.ManifestRowComment) == null; }
		}
		
		#endregion
		
		#region String Properties

		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created on first use; since esstrings is not serialized, a deserialized entity
				// recreates it here.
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
			public esStrings(esManifestConsignment entity)
			{
				this.entity = entity;
			}
			
	
			public System.String IdManifestConsignment
			{
				get
				{
					System.Int64? data = entity.IdManifestConsignment;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
				    // Null or empty input leaves the non-nullable key unchanged. Parse throws
				    // FormatException for input like "abc" and OverflowException for values
				    // outside the Int64 range.
				    if(value != null && value.Length > 0)
					{
					    entity.IdManifestConsignment = System.Int64.Parse(value);
					}
				}
			}
			
	
			public System.String IdConsignment
			{
				get
				{
					System.Int64? data = entity.IdConsignment;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
				   // For nullable columns, null or empty input clears the value to null.
				   if(value == null || value.Length == 0) entity.IdConsignment = null;
					else
					{
						entity.IdConsignment = System.Int64.Parse(value);
					}
				}
			}
			
	
			public System.String IdManifest
			{
				get
				{
					System.Int64? data = entity.IdManifest;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
				   if(value == null || value.Length == 0) entity.IdManifest = null;
					else
					{
						entity.IdManifest = System.Int64.Parse(value);
					}
				}
			}
			
	
			public System.String ManifestConsignmentStatus
			{
				get
				{
					System.Int32? data = entity.ManifestConsignmentStatus;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
				    // As with the key, null or empty input is ignored because the column is not
				    // nullable.
				    if(value != null && value.Length > 0)
					{
					    entity.ManifestConsignmentStatus = System.Int32.Parse(value);
					}
				}
			}
			
	
			public System.String ManifestConsignmentRowSort
			{
				get
				{
					System.Int32? data = entity.ManifestConsignmentRowSort;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
				   if(value == null || value.Length == 0) entity.ManifestConsignmentRowSort = null;
					else
					{
						entity.ManifestConsignmentRowSort = System.Int32.Parse(value);
					}
				}
			}
			
	
			public System.String ManifestConsignmentIsPickup
			{
				get
				{
					System.Boolean? data = entity.ManifestConsignmentIsPickup;
					// Boolean text is "True" or "False", and Boolean.Parse accepts those in any
					// letter case.
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
				   if(value == null || value.Length == 0) entity.ManifestConsignmentIsPickup = null;
					else
					{
						entity.ManifestConsignmentIsPickup = System.Boolean.Parse(value);
					}
				}
			}
			
	
			public System.String ManifestRowComment
			{
				get
				{
					System.String data = entity.ManifestRowComment;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
				   // An empty string is stored as null, and the getter turns null back into an
				   // empty string. The entity's setter still truncates long text.
				   if(value == null || value.Length == 0) entity.ManifestRowComment = null;
					else
					{
						entity.ManifestRowComment = value;
					}
				}
			}
			

			/// <summary>
			/// Every read and write goes through this entity's typed properties.
			/// </summary>
			private esManifestConsignment entity;
		}

		#endregion

   		#region Query Logic
		////////////////////////////////////////////////////////////////
		
		protected void InitQuery(ManifestConsignmentQuery query)
		{
			// The load delegate makes the query fill this entity. A connection is assigned only
			// when the query has none, so a query with its own connection keeps it.
			query.OnLoadDelegate = OnQueryLoaded;
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}

		/// <summary>
		/// Lazily created by Query and replaced by Load(query).
		/// </summary>
		private ManifestConsignmentQuery query;		
		
		/// <summary>
		/// 
		/// </summary>
		/// <returns>ManifestConsignmentQuery</returns>
		public ManifestConsignmentQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new ManifestConsignmentQuery();
					// The connection name is copied once here; later group changes do not reach
					// the cached query.
					query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(query);
				}
				return query; 
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		/// <param name="query"></param>
		/// <returns>bool - true on success, false on failure</returns>
		public bool Load(ManifestConsignmentQuery query)
		{
			DateTime start = DateTime.UtcNow;
			
			// Assigned first so that this.Query returns the caller's query instead of creating a
			// new one.
			this.query = query;

			InitQuery(this.query);
			bool ret = this.Query.Load();
			
			DateTime end = DateTime.UtcNow;
			// Always logs a row count of 1, whether or not a row was found, together with the SQL
			// text from LastQuery.
			ManifestConsignment.LogDatabasePerformance(start, end, DataAccess.QueryTypes.Load, 1, (this.Query as esDynamicQuerySerializable).es.LastQuery);
			
			return ret;
		}

		#endregion
		
		#region esMetadata Members
		////////////////////////////////////////////////////////////////
		override protected EntitySpaces.Interfaces.IMetadata Meta	
		{ 
			// Shared metadata used by SetProperty, the comment truncation and GetColumnLength.
			get	{ return ManifestConsignmentMetadata.Meta();}
		}

        /// <summary>
        /// Utility function that returns the length of a specified column.
        /// </summary>
        /// <param name="columnName">name of the column.</param>
        /// <returns></returns>
        public int GetColumnLength(string columnName)
        {
            // Looks up by property name and returns 0 when no match is found.
            EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
            if (col != null)
                return (int)col.CharacterMaxLength;
            else
                return 0;
        }

		#endregion	
		
		/// <summary>
		/// Excluded from serialization; str rebuilds it on demand.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
    }
}
