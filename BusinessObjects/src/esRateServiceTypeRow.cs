/*
 * Holds one RateServiceTypeRow record as an EntitySpaces entity, exposing its four columns as
 * typed properties and, through the nested esStrings helper, as strings. The connection name comes
 * from SessionData and is recomputed whenever ForceDataBaseGroup changes the group. Loading by
 * primary key either builds a dynamic query on that group's SQL1 connection or calls the stored
 * procedure, depending on the access type. Every dynamic load goes through Load, which caches the
 * query, wires it to this entity's load callback and connection, and logs the elapsed time with
 * the last SQL. SetProperty routes untyped values to the string or typed setters.
 */
using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'RateServiceTypeRow' table
	/// </summary>

	[Serializable]
	abstract public class esRateServiceTypeRow : esEntity
	{
		/// <summary>
		/// Database group used when naming connections. It is 0 until ForceDataBaseGroup sets it,
		/// and LoadByPrimaryKeyDynamic passes it on to the query it builds.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		/// <summary>
		/// Cached related RateServiceType. The IdRateServiceType setter sets it to null whenever
		/// that id changes, so it does not keep pointing at the object for the old id.
		/// </summary>
		[CLSCompliant(false)]
		protected internal RateServiceType _UpToRateServiceTypeByIdRateServiceType;

		/// <summary>
		/// Query shared by the Query property and Load. Load replaces it with the caller's query.
		/// </summary>
		private RateServiceTypeRowQuery query;

		/// <summary>
		/// Lazily built string view. It is not serialized, so after deserialization str creates a
		/// new one on first use.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

		#region Default Constructor

		public esRateServiceTypeRow()
		{
			// forceDatabaseGroup is still 0 here, so a new entity names the SQL1 connection of
			// group 0.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "RateServiceTypeRow", "Constructor");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The group must be stored before the name is recomputed, because both this call and
			// later LoadByPrimaryKeyDynamic queries read it.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1,this.forceDatabaseGroup, "RateServiceTypeRow", "ForceDataBaseGroup");
		}

		#endregion	

		/// <summary>
		/// Returns the value of a column, checked against the global metadata.
		/// </summary>
		/// <param name="columnName">Name of the column.</param>
		public object GetColumn(string columnName)
		{
			// Reads the raw value from the base entity and returns whatever
			// GlobalMetadata.GetColumnCheck gives back for that value and column name.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

 		#region esLoadByPrimaryKey

		/// <summary>
		/// Loads an entity by primary key.
		/// </summary>
		/// <param name="idRateServiceTypeRow">PK: IdRateServiceTypeRow of RateServiceTypeRow.</param>
		public virtual bool LoadByPrimaryKey(System.Int64 idRateServiceTypeRow)
		{
			// The choice follows the connection's configured access type. Any value other than
			// DynamicSQL goes to the stored procedure.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idRateServiceTypeRow);
			else
				return LoadByPrimaryKeyStoredProcedure(idRateServiceTypeRow);
		}

		/// <summary>
		/// Loads an entity by primary key, using the provided EntitySpaces.Interfaces.esSqlAccessType
		/// </summary>
		/// <param name="sqlAccessType">EntitySpaces.Interfaces.esSqlAccessType - DynamicSQL or StoredProcedure.</param>
		/// <param name="idRateServiceTypeRow">PK: IdRateServiceTypeRow of RateServiceTypeRow.</param>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idRateServiceTypeRow)
		{
			// Same dispatch as the overload above, except the caller picks the access type instead
			// of the connection.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idRateServiceTypeRow);
			else
				return LoadByPrimaryKeyStoredProcedure(idRateServiceTypeRow);
		}

		private bool LoadByPrimaryKeyDynamic(System.Int64 idRateServiceTypeRow)
		{
			// The query constructor names the SQL1RO connection. ForceDataBaseGroup and
			// ReadWriteDb then both switch it to the SQL1 connection of this entity's group, so
			// the key lookup runs on SQL1.
			RateServiceTypeRowQuery query = new RateServiceTypeRowQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			
			// Copies the query's connection name onto the entity, so the entity and the query it
			// loaded from name the same connection afterwards.
			this.es.Connection.Name = query.es2.Connection.Name;
			
			query.Where(query.IdRateServiceTypeRow == idRateServiceTypeRow);
			
			return Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idRateServiceTypeRow)
		{
            esParameters parms = new esParameters();
            // The parameter is named after the key column and is passed to the procedure named by
            // es.spLoadByPrimaryKey.
            parms.Add("IdRateServiceTypeRow",idRateServiceTypeRow);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#endregion		
		
		#region esSetProperties and esSetProperty

		/// <summary>
		/// Sets properties from an IDictionary.
		/// </summary>
		/// <param name="values">Name Value Pair, Names match properties. Insures proper Data Type </param>
		public override void SetProperties(IDictionary values)
		{
			// The foreach casts each key to string, so a non-string key throws
			// InvalidCastException. Values are applied in the dictionary's enumeration order.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Sets a single property.
		/// String values are converted through the string properties.
		/// </summary>
		/// <param name="name">Property name - must match case for successful set</param>
		/// <param name="value">This value has not been typed, the system will attempt to convert.</param>
		public override void SetProperty(string name, object value)
		{
			// Looks up by property name. When no metadata column matches, it falls back to a raw
			// column of that name, and throws if there is none.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null and strings go through str, which parses text. For example, "15" for
				// RateServiceTypeRowStatus becomes 15, while null or "" sets the nullable ids to
				// null and leaves the two non-nullable columns unchanged.
				if (value == null || value is System.String)
				{
					// Use the strongly typed property
					switch (name)
					{
						case "IdRateServiceTypeRow": this.str.IdRateServiceTypeRow = (string)value; break;							
						case "IdRateServiceType": this.str.IdRateServiceType = (string)value; break;							
						case "RateServiceTypeRowStatus": this.str.RateServiceTypeRowStatus = (string)value; break;							
						case "IdItemType": this.str.IdItemType = (string)value; break;							
					}
				}
				else
				{
					// Use the strongly typed property
					switch (name)
					{
						// A typed value is assigned only when its boxed type matches the column
						// exactly. For example, a boxed Int32 given for this Int64 column is not
						// assigned.
						case "IdRateServiceTypeRow":
						
							if (value == null || value is System.Int64)
								this.IdRateServiceTypeRow = (System.Int64)value;
							
							this.OnPropertyChanged("IdRateServiceTypeRow");							
							break; 
						
						case "IdRateServiceType":
						
							if (value == null || value is System.Int64)
								this.IdRateServiceType = (System.Int64?)value;
							
							this.OnPropertyChanged("IdRateServiceType");							
							break; 
						
						case "RateServiceTypeRowStatus":
						
							if (value == null || value is System.Int32)
								this.RateServiceTypeRowStatus = (System.Int32)value;
							
							this.OnPropertyChanged("RateServiceTypeRowStatus");							
							break; 
						
						case "IdItemType":
						
							if (value == null || value is System.Int64)
								this.IdItemType = (System.Int64?)value;
							
							this.OnPropertyChanged("IdItemType");							
							break; 
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Handles columns that exist in the row but have no property metadata; the value
				// is stored untyped.
				this.SetColumn(name, value);
			}
			else
			{
				// Neither a property nor a column of that name exists.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		#endregion
		
		#region esProperties

		/// <summary>
		/// Maps to RateServiceTypeRow.IdRateServiceTypeRow
		/// </summary>
		virtual public System.Int64 IdRateServiceTypeRow
		{
			get
			{
				// GetSystemInt64 yields a nullable, and .Value throws InvalidOperationException
				// when the column holds null.
				return base.GetSystemInt64(RateServiceTypeRowMetadata.ColumnNames.IdRateServiceTypeRow).Value; 
			}
			
			set
			{
				// The notification is raised only when SetSystemInt64 returns true.
				if(base.SetSystemInt64(RateServiceTypeRowMetadata.ColumnNames.IdRateServiceTypeRow, value))
					this.OnPropertyChanged("IdRateServiceTypeRow");
			}
		}		
		
		/// <summary>
		/// Maps to RateServiceTypeRow.IdRateServiceType
		/// </summary>
		virtual public System.Int64? IdRateServiceType
		{
			get
			{
				// Returns null instead of throwing when the column is empty.
				return base.GetSystemInt64(RateServiceTypeRowMetadata.ColumnNames.IdRateServiceType); 
			}
			
			set
			{
				if(base.SetSystemInt64(RateServiceTypeRowMetadata.ColumnNames.IdRateServiceType, value))
				{
					// Drops the cached related object and notifies both the relation and the id,
					// so bindings on either one refresh.
					this._UpToRateServiceTypeByIdRateServiceType = null;
					this.OnPropertyChanged("UpToRateServiceTypeByIdRateServiceType");
					this.OnPropertyChanged("IdRateServiceType");
				}			
			}
		}		
		
		/// <summary>
		/// Maps to RateServiceTypeRow.RateServiceTypeRowStatus
		/// </summary>
		virtual public System.Int32 RateServiceTypeRowStatus
		{
			get
			{
				// Like IdRateServiceTypeRow, .Value throws InvalidOperationException when the
				// column is null.
				return base.GetSystemInt32(RateServiceTypeRowMetadata.ColumnNames.RateServiceTypeRowStatus).Value; 
			}
			
			set
			{
				if(base.SetSystemInt32(RateServiceTypeRowMetadata.ColumnNames.RateServiceTypeRowStatus, value))
					this.OnPropertyChanged("RateServiceTypeRowStatus");
			}
		}		
		
		/// <summary>
		/// Maps to RateServiceTypeRow.IdItemType
		/// </summary>
		virtual public System.Int64? IdItemType
		{
			get
			{
				return base.GetSystemInt64(RateServiceTypeRowMetadata.ColumnNames.IdItemType); 
			}
			
			set
			{
				// Unlike IdRateServiceType, no related object is cleared here.
				if(base.SetSystemInt64(RateServiceTypeRowMetadata.ColumnNames.IdItemType, value))
					this.OnPropertyChanged("IdItemType");
			}
		}		
		
		#endregion

		/// <summary>
		/// Quick access to the properties as strings.
		/// </summary>
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created on first access and then reused.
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
			/// Keeps only a reference to the entity and reads and writes through its typed
			/// properties. It stores no values of its own.
			/// </summary>
			public esStrings(esRateServiceTypeRow entity)
			{
				this.entity = entity;
			}
			
			public System.String IdRateServiceTypeRow
			{
				get
				{
				    System.Int64? data = entity.IdRateServiceTypeRow;
				    return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{		
                    // Empty or null text leaves the key unchanged because the property is not
                    // nullable. Otherwise Int64.Parse throws FormatException or OverflowException
                    // on bad text.
                    if (!string.IsNullOrEmpty(value))
                        entity.IdRateServiceTypeRow = System.Int64.Parse(value);
				}
			}
			
			public System.String IdRateServiceType
			{
				get
				{
				    System.Int64? data = entity.IdRateServiceType;
				    return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{		
                    // Empty text clears the nullable id. For example, "" gives null and "42" gives
                    // 42.
                    if (string.IsNullOrEmpty(value))
                        entity.IdRateServiceType = null;
                    else
                        entity.IdRateServiceType = System.Int64.Parse(value);
				}
			}
			
			public System.String RateServiceTypeRowStatus
			{
				get
				{
				    System.Int32? data = entity.RateServiceTypeRowStatus;
				    return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{		
                    // Same rule as the key: empty text is ignored. Out-of-range text such as
                    // "3000000000" overflows Int32.Parse and throws.
                    if (!string.IsNullOrEmpty(value))
                        entity.RateServiceTypeRowStatus = System.Int32.Parse(value);
				}
			}
			
			public System.String IdItemType
			{
				get
				{
				    System.Int64? data = entity.IdItemType;
				    return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{		
                    // Empty text sets null; other text must parse as Int64.
                    if (string.IsNullOrEmpty(value))
                        entity.IdItemType = null;
                    else
                        entity.IdItemType = System.Int64.Parse(value);
				}
			}
			
		
			private esRateServiceTypeRow entity;
		}

		override protected IMetadata Meta
		{
			get
			{
				// This metadata drives the FindByPropertyName lookups in SetProperty and
				// GetColumnLength.
				return RateServiceTypeRowMetadata.Meta();
			}
		}

		/// <summary>
		/// Query object bound to this entity's connection.
		/// </summary>
		public RateServiceTypeRowQuery Query
		{
			get
			{
				// Created once with the entity's connection name at that moment. A later
				// ForceDataBaseGroup does not rename an already created query.
				if (this.query == null)
				{
					this.query = new RateServiceTypeRowQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
			
				return this.query;
			}
		}

        #region Query Logic

		/// <summary>
		/// Loads the entity with the given query and logs the database performance.
		/// </summary>
		public bool Load(RateServiceTypeRowQuery query)
		{
        	// UTC timestamps bracket only the load itself.
        	DateTime start = DateTime.UtcNow;
			
			// The caller's query becomes the cached one, so the Query property returns it
			// afterwards, which is how LastQuery is read below.
			this.query = query;
			this.InitQuery(this.query);

			bool retVal = Query.Load();
			
        	DateTime end = DateTime.UtcNow;
            // Logs a row count of 1 whatever the load returned.
            RateServiceTypeRow.LogDatabasePerformance(start, end, QueryTypes.Load, 1, ((esDynamicQuerySerializable)(Query)).es.LastQuery);
        	
            return retVal;
		}

		protected void InitQuery(RateServiceTypeRowQuery query)
		{
			// Routes the query's load results to this entity. Any connection the query already has
			// is kept; otherwise it shares the entity's connection object.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = this.es.Connection;
			}
		}

		#endregion

        #region Delegate/Callback methods

        public int GetColumnLength(string columnName)
        {
            // Looks up by property name, not column name. An unknown name returns 0.
            esColumnMetadata column = this.Meta.Columns.FindByPropertyName(columnName);
            if (column != null)
            {
                return column.CharacterMaxLength;
            }
            
            return 0;
        }

        #endregion
	}
}
