/*
 * Abstract EntitySpaces entity over one Document row, exposing typed nullable column properties, a
 * string facade, loading by primary key and a cached query. The connection name comes from
 * SessionData using forceDatabaseGroup, once in the constructor and again in ForceDataBaseGroup,
 * and the dynamic primary-key load carries the same group into its query. SetProperty sends nulls
 * and strings through esStrings, which parses them, and sends typed values to the typed
 * properties. Those setters raise OnPropertyChanged only when the base setter returns true.
 * Load(DocumentQuery) binds the query to this entity through InitQuery and logs its timing, while
 * the stored-procedure path calls base.Load directly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esDocument : esEntity
	{
		/// <summary>
		/// Database group passed to GetSqlConnName; it is 0 when the constructor body runs, because
		/// the field initializer runs first.
		/// </summary>
		internal int forceDatabaseGroup = 0;
	
		public esDocument()
		{
			// Resolves the connection name for the default group 0; call ForceDataBaseGroup
			// afterwards to target another group.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup,"Document","Constructor");
		}
	
		/// <summary>
		/// Stores the group and resolves the connection name again, so later loads and the dynamic
		/// primary-key query use that group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup,"Document","ForceDataBaseGroup");
		}

		public object GetColumn(string columnName)
		{
            // Passes both the raw base value and the column name to GlobalMetadata.GetColumnCheck
            // and returns whatever it yields.
            return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		#region LoadByPrimaryKey
		
		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>
		/// Uses dynamic SQL or the "Load By Primary Key" stored procedure, depending on the connection's access type.
		/// </remarks>
		/// <param name="idDocument">PK: BIGINT</param>
		/// <returns>True if the entity is successfully loaded from the database.</returns>
		public virtual bool LoadByPrimaryKey(System.Int64 idDocument)
		{
			// Chooses the path by the entity's current connection access type; the overload below
			// takes the access type explicitly instead.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idDocument);
			else
				return LoadByPrimaryKeyStoredProcedure(idDocument);
		}

		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>
		/// Uses dynamic SQL or the "Load By Primary Key" stored procedure, depending on the given access type.
		/// </remarks>
		/// <param name="sqlAccessType">An enum designating the access type for this query.</param>
		/// <param name="idDocument">PK: BIGINT</param>
		/// <returns>True if the entity is successfully loaded from the database.</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idDocument)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idDocument);
			else
				return LoadByPrimaryKeyStoredProcedure(idDocument);
		}

		#region Private Functions
		
		/// <summary>
		/// Loads through a fresh DocumentQuery in the same database group and logs timing through
		/// Load(DocumentQuery).
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idDocument)
		{
			BusinessObjects.DocumentQuery query = new BusinessObjects.DocumentQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// ReadWriteDb runs before the connection name is copied, so the entity takes on the
			// name the query resolved for itself.
			query.ReadWriteDb();
			// From here on, the entity uses the query's connection name, not the one set by the
			// constructor.
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdDocument == idDocument);
			// Load replaces the cached Query with this one, so Query afterwards returns the
			// primary-key query.
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idDocument)
		{
			// The parameter name must match the stored procedure's parameter, IdDocument.
			esParameters parms = new esParameters();
			parms.Add("IdDocument", idDocument);	
	
			// Calls base.Load directly, so this path skips the timing and logging in
			// Load(DocumentQuery).
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#endregion
		
		#endregion

        #region SetProperties
        public override void SetProperties(System.Collections.IDictionary values)
        {
            // Each key is cast to string by foreach, so a key of another type throws
            // InvalidCastException.
            foreach (string propertyName in values.Keys)
            {
                this.SetProperty(propertyName, values[propertyName]);
            }
        }

        public override void SetProperty(string name, object value)
        {
            // Looks the column up by property name in DocumentMetadata; when the name is not
            // found, the ContainsColumn and exception branches below take over.
            esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);

            if (col != null)
            {
                // Null and string values both go through esStrings, which parses text. For
                // example, SetProperty("DocumentStatus", "3") calls Convert.ToInt32 and stores 3,
                // while null clears nullable columns. A name with no case here, such as a column
                // absent from the switch, is silently ignored.
                if (value == null || value is System.String)
                {
                    switch (name)
                    {
                        case "IdDocument":
                            {
                                // The esStrings setter ignores null or empty input, so this leaves
                                // IdDocument unchanged rather than clearing it.
                                this.str.IdDocument = (string)value;
                                break;
                            }
                        case "IdFileLocation":
                            {
                                this.str.IdFileLocation = (string)value;
                                break;
                            }
                        case "DocumentPK":
                            {
                                this.str.DocumentPK = (string)value;
                                break;
                            }
                        case "DocumentTable":
                            {
                                this.str.DocumentTable = (string)value;
                                break;
                            }
                        case "DocumentTag":
                            {
                                this.str.DocumentTag = (string)value;
                                break;
                            }
                        case "DocumentSecurity":
                            {
                                this.str.DocumentSecurity = (string)value;
                                break;
                            }
                        case "DocumentStatus":
                            {
                                this.str.DocumentStatus = (string)value;
                                break;
                            }
                        case "DocumentCreatedIdUser":
                            {
                                this.str.DocumentCreatedIdUser = (string)value;
                                break;
                            }
                        case "DocumentCreatedDateTime":
                            {
                                this.str.DocumentCreatedDateTime = (string)value;
                                break;
                            }
                        case "IdClient":
                            {
                                this.str.IdClient = (string)value;
                                break;
                            }
                    }
                }
                else
                {
                    // Typed values are assigned only when the boxed type matches exactly. A long
                    // passed for DocumentStatus leaves the column unchanged, but OnPropertyChanged
                    // is still raised.
                    switch (name)
                    {
                        case "IdDocument":
                            if (value == null || value is System.Int64)
                                this.IdDocument = (System.Int64)value;
                            OnPropertyChanged("IdDocument");
                            break;
                        case "IdFileLocation":
                            if (value == null || value is System.Int64)
                                this.IdFileLocation = (System.Int64?)value;
                            OnPropertyChanged("IdFileLocation");
                            break;
                        case "DocumentPK":
                            if (value == null || value is System.Int64)
                                this.DocumentPK = (System.Int64?)value;
                            OnPropertyChanged("DocumentPK");
                            break;
                        case "DocumentSecurity":
                            if (value == null || value is System.Int32)
                                this.DocumentSecurity = (System.Int32?)value;
                            OnPropertyChanged("DocumentSecurity");
                            break;
                        case "DocumentStatus":
                            if (value == null || value is System.Int32)
                                this.DocumentStatus = (System.Int32?)value;
                            OnPropertyChanged("DocumentStatus");
                            break;
                        case "DocumentCreatedIdUser":
                            if (value == null || value is System.Int64)
                                this.DocumentCreatedIdUser = (System.Int64?)value;
                            OnPropertyChanged("DocumentCreatedIdUser");
                            break;
                        case "DocumentCreatedDateTime":
                            if (value == null || value is System.DateTime)
                                this.DocumentCreatedDateTime = (System.DateTime?)value;
                            OnPropertyChanged("DocumentCreatedDateTime");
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
                // Names missing from the metadata but present on the row are written as raw
                // columns without conversion.
                this.SetColumn(name, value);
            }
            else
            {
                // Reached only when the name is neither a metadata property nor a row column.
                throw new Exception("SetProperty Error: '" + name + "' not found");
            }
        }
        #endregion

		/// <summary>
		/// Maps to dbo.Document.IdDocument
		/// </summary>
		virtual public System.Int64 IdDocument
		{
		  get
		  {
			// Unwraps the nullable value, so reading it while the column is null throws
			// InvalidOperationException.
			return base.GetSystemInt64(DocumentMetadata.ColumnNames.IdDocument).Value;
		  }
		  
		  set
		  {
			// OnPropertyChanged fires only when the base setter returns true; the same pattern
			// applies to every typed setter below.
			if( base.SetSystemInt64(DocumentMetadata.ColumnNames.IdDocument, value) )
					OnPropertyChanged(DocumentMetadata.PropertyNames.IdDocument);
		  }
		}		
		
		/// <summary>
		/// Maps to dbo.Document.IdFileLocation
		/// </summary>
		virtual public System.Int64? IdFileLocation
		{
		  get
		  {
			return base.GetSystemInt64(DocumentMetadata.ColumnNames.IdFileLocation);
		  }
		  
		  set
		  {
			if( base.SetSystemInt64(DocumentMetadata.ColumnNames.IdFileLocation, value) )
					OnPropertyChanged(DocumentMetadata.PropertyNames.IdFileLocation);
		  }
		}		
		
		/// <summary>
		/// Maps to dbo.Document.DocumentPK
		/// </summary>
		virtual public System.Int64? DocumentPK
		{
		  get
		  {
			return base.GetSystemInt64(DocumentMetadata.ColumnNames.DocumentPK);
		  }
		  
		  set
		  {
			if( base.SetSystemInt64(DocumentMetadata.ColumnNames.DocumentPK, value) )
					OnPropertyChanged(DocumentMetadata.PropertyNames.DocumentPK);
		  }
		}	
		/// <summary>
		/// Returns dbo.Document.DocumentTable, or defaultValue if it is null.
		/// </summary>
		virtual public System.String DocumentTableOrDefaultValue(string defaultValue)
		{
		    // Only a null column yields defaultValue; a stored empty string is returned as empty.
		    if(this.GetSystemString(DocumentMetadata.ColumnNames.DocumentTable) == null)
		        return defaultValue;
		        
			return this.DocumentTable; 
		} 
		
		/// <summary>
		/// True if dbo.Document.DocumentTable is null.
		/// </summary>
		virtual public bool DocumentTableIsNull
		{
		  get
		  {
		     // Tells a null column apart from an empty one, which the DocumentTable getter cannot,
		     // because it maps null to String.Empty.
		     return this.GetSystemString(DocumentMetadata.ColumnNames.DocumentTable) == null;
		  }
		}
		
		/// <summary>
		/// Maps to dbo.Document.DocumentTable
		/// </summary>
		virtual public System.String DocumentTable
		{
		  get
		  {
			if(this.GetSystemString(DocumentMetadata.ColumnNames.DocumentTable) == null)
				return System.String.Empty ;
			else
				return this.GetSystemString(DocumentMetadata.ColumnNames.DocumentTable);
		  }
		  
		  set
		  {
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(DocumentMetadata.PropertyNames.DocumentTable);
			if(col != null)
			{
				// CharacterMaxLength from the column metadata is the truncation limit.
				int max = (int)col.CharacterMaxLength;

				// Truncates only when the limit is positive. For example, with a limit of 50, a
				// 60-character value keeps its first 50 characters, and with a limit of 0 it is
				// stored whole.
				if (value != null && value.Length > max && max > 0)
				{
					value = value.Substring(0, max);
				}
			}
			
			if( base.SetSystemString(DocumentMetadata.ColumnNames.DocumentTable, value) )
					OnPropertyChanged(DocumentMetadata.PropertyNames.DocumentTable);
		  }
		}	
		/// <summary>
		/// Returns dbo.Document.DocumentTag, or defaultValue if it is null.
		/// </summary>
		virtual public System.String DocumentTagOrDefaultValue(string defaultValue)
		{
		    // Same rule as DocumentTableOrDefaultValue: null gives defaultValue, empty stays
		    // empty.
		    if(this.GetSystemString(DocumentMetadata.ColumnNames.DocumentTag) == null)
		        return defaultValue;
		        
			return this.DocumentTag; 
		} 
		
		/// <summary>
		/// True if dbo.Document.DocumentTag is null.
		/// </summary>
		virtual public bool DocumentTagIsNull
		{
		  get
		  {
		     return this.GetSystemString(DocumentMetadata.ColumnNames.DocumentTag) == null;
		  }
		}
		
		/// <summary>
		/// Maps to dbo.Document.DocumentTag
		/// </summary>
		virtual public System.String DocumentTag
		{
		  get
		  {
			if(this.GetSystemString(DocumentMetadata.ColumnNames.DocumentTag) == null)
				return System.String.Empty ;
			else
				return this.GetSystemString(DocumentMetadata.ColumnNames.DocumentTag);
		  }
		  
		  set
		  {
			// Same truncation rule as DocumentTable, using the DocumentTag column's maximum
			// length.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(DocumentMetadata.PropertyNames.DocumentTag);
			if(col != null)
			{
				int max = (int)col.CharacterMaxLength;

				if (value != null && value.Length > max && max > 0)
				{
					value = value.Substring(0, max);
				}
			}
			
			if( base.SetSystemString(DocumentMetadata.ColumnNames.DocumentTag, value) )
					OnPropertyChanged(DocumentMetadata.PropertyNames.DocumentTag);
		  }
		}		
		
		/// <summary>
		/// Maps to dbo.Document.DocumentSecurity
		/// </summary>
		virtual public System.Int32? DocumentSecurity
		{
		  get
		  {
			return base.GetSystemInt32(DocumentMetadata.ColumnNames.DocumentSecurity);
		  }
		  
		  set
		  {
			if( base.SetSystemInt32(DocumentMetadata.ColumnNames.DocumentSecurity, value) )
					OnPropertyChanged(DocumentMetadata.PropertyNames.DocumentSecurity);
		  }
		}		
		
		/// <summary>
		/// Maps to dbo.Document.DocumentStatus
		/// </summary>
		virtual public System.Int32? DocumentStatus
		{
		  get
		  {
			return base.GetSystemInt32(DocumentMetadata.ColumnNames.DocumentStatus);
		  }
		  
		  set
		  {
			if( base.SetSystemInt32(DocumentMetadata.ColumnNames.DocumentStatus, value) )
					OnPropertyChanged(DocumentMetadata.PropertyNames.DocumentStatus);
		  }
		}		
		
		/// <summary>
		/// Maps to dbo.Document.DocumentCreatedIdUser
		/// </summary>
		virtual public System.Int64? DocumentCreatedIdUser
		{
		  get
		  {
			return base.GetSystemInt64(DocumentMetadata.ColumnNames.DocumentCreatedIdUser);
		  }
		  
		  set
		  {
			if( base.SetSystemInt64(DocumentMetadata.ColumnNames.DocumentCreatedIdUser, value) )
					OnPropertyChanged(DocumentMetadata.PropertyNames.DocumentCreatedIdUser);
		  }
		}		
		
		/// <summary>
		/// Maps to dbo.Document.DocumentCreatedDateTime
		/// </summary>
		virtual public System.DateTime? DocumentCreatedDateTime
		{
		  get
		  {
            // Reads the raw nullable value; null passes through unchanged.
            System.DateTime? data = base.GetSystemDateTime(DocumentMetadata.ColumnNames.DocumentCreatedDateTime);
            if (data != null)
            {
                DateTime dt1 = data.Value;
                DateTime dt2 = (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue;

                // Turns SqlDateTime.MinValue back into DateTime.MinValue, so a value clamped by
                // the setter reads back as DateTime.MinValue.
                if (dt1 == dt2)
                {
                    data = DateTime.MinValue;
                }
            }
            return data;
		  }
		  
		  set
		  {
             // Null is stored as null without the range check.
             if (value != null)
             {
                 DateTime dt1 = value.Value;
                 DateTime dt2 = (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue;

                 // Dates earlier than SqlDateTime.MinValue are raised to it. For example,
                 // DateTime.MinValue is stored as SqlDateTime.MinValue and then returned as
                 // DateTime.MinValue by the getter.
                 if (dt1 < dt2)
                 {
                     dt2 = (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue;
                     value = dt2;
                 }
             }
			if( base.SetSystemDateTime(DocumentMetadata.ColumnNames.DocumentCreatedDateTime, value) )
					OnPropertyChanged(DocumentMetadata.PropertyNames.DocumentCreatedDateTime);
		  }
		}		
		
		/// <summary>
		/// Maps to dbo.Document.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
		  get
		  {
			return base.GetSystemInt64(DocumentMetadata.ColumnNames.IdClient);
		  }
		  
		  set
		  {
			if( base.SetSystemInt64(DocumentMetadata.ColumnNames.IdClient, value) )
					OnPropertyChanged(DocumentMetadata.PropertyNames.IdClient);
		  }
		}		
		
		/// <summary>
		/// Hidden from designers and property grids; the instance is created on first access and
		/// reused after that.
		/// </summary>
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// The backing field is NonSerialized, so after deserialization it is null and gets
				// rebuilt here on first use.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				
				return esstrings;
			}
		}
		
		/// <summary>
		/// String view of the entity. Getters return String.Empty for null, setters turn null or
		/// empty into null, and non-empty text is parsed with Convert. Invalid text throws
		/// FormatException, and out-of-range numbers throw OverflowException.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esDocument entity)
			{
				this.entity = entity;
			}
			
				
			public System.String IdDocument
			{
				get
				{
					// Reads the nullable raw value rather than entity.IdDocument, so a null key
					// gives String.Empty instead of throwing.
					System.Int64? data = entity.GetSystemInt64(DocumentMetadata.ColumnNames.IdDocument);
					return data == null ? System.String.Empty : data.ToString();
				}
			
				set
				{
					// The key property is not nullable, so null or empty input is ignored rather
					// than cleared.
					if (value != null && value.Length > 0)
						entity.IdDocument = System.Convert.ToInt64(value);
				}
			}
				
			public System.String IdFileLocation
			{
				get
				{
					System.Int64? data = entity.IdFileLocation;
					return data == null ? System.String.Empty : data.ToString();
				}
			
				set
				{
					if (value == null || value.Length == 0)
						entity.IdFileLocation = null;
					else
						entity.IdFileLocation = System.Convert.ToInt64(value);
				}
			}
				
			public System.String DocumentPK
			{
				get
				{
					System.Int64? data = entity.DocumentPK;
					return data == null ? System.String.Empty : data.ToString();
				}
			
				set
				{
					if (value == null || value.Length == 0)
						entity.DocumentPK = null;
					else
						entity.DocumentPK = System.Convert.ToInt64(value);
				}
			}
				
			public System.String DocumentTable
			{
				get
				{
					System.String data = entity.DocumentTable;
					return data == null ? System.String.Empty : data;
				}
			
				set
				{
					// An empty string is stored as null, unlike assigning "" to
					// entity.DocumentTable directly.
					if (value == null || value.Length == 0)
						entity.DocumentTable = null;
					else
						entity.DocumentTable = (System.String)value;
				}
			}
				
			public System.String DocumentTag
			{
				get
				{
					System.String data = entity.DocumentTag;
					return data == null ? System.String.Empty : data;
				}
			
				set
				{
					if (value == null || value.Length == 0)
						entity.DocumentTag = null;
					else
						entity.DocumentTag = (System.String)value;
				}
			}
				
			public System.String DocumentSecurity
			{
				get
				{
					System.Int32? data = entity.DocumentSecurity;
					return data == null ? System.String.Empty : data.ToString();
				}
			
				set
				{
					if (value == null || value.Length == 0)
						entity.DocumentSecurity = null;
					else
						entity.DocumentSecurity = System.Convert.ToInt32(value);
				}
			}
				
			public System.String DocumentStatus
			{
				get
				{
					System.Int32? data = entity.DocumentStatus;
					return data == null ? System.String.Empty : data.ToString();
				}
			
				set
				{
					if (value == null || value.Length == 0)
						entity.DocumentStatus = null;
					else
						entity.DocumentStatus = System.Convert.ToInt32(value);
				}
			}
				
			public System.String DocumentCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.DocumentCreatedIdUser;
					return data == null ? System.String.Empty : data.ToString();
				}
			
				set
				{
					if (value == null || value.Length == 0)
						entity.DocumentCreatedIdUser = null;
					else
						entity.DocumentCreatedIdUser = System.Convert.ToInt64(value);
				}
			}
				
			public System.String DocumentCreatedDateTime
			{
				get
				{
					System.DateTime? data = entity.DocumentCreatedDateTime;
					// DateTime.ToString uses the current culture, and the setter parses with
					// Convert.ToDateTime, also culture-sensitive, so both must run under the same
					// culture to round-trip.
					return data == null ? System.String.Empty : data.ToString();
				}
			
				set
				{
					if (value == null || value.Length == 0)
						entity.DocumentCreatedDateTime = null;
					else
						entity.DocumentCreatedDateTime = System.Convert.ToDateTime(value);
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
						entity.IdClient = System.Convert.ToInt64(value);
				}
			}	
			
			/// <summary>
			/// The owning entity, fixed at construction; every property reads and writes through
			/// it.
			/// </summary>
			private esDocument entity;
		}

		[NonSerialized]
		private esStrings esstrings;

		/// <summary>
		/// Column lookups such as FindByPropertyName and the truncation limits use the shared
		/// DocumentMetadata instance.
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return DocumentMetadata.Meta();
			}
		}
		
		#region Query Logic
		protected void InitQuery(DocumentQuery query)
		{
			// Routes loaded rows back into this entity through OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// Keeps a connection the query already has, and gives it the entity's connection only
			// when it has none.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}	
		}

        private DocumentQuery query;
		
		/// <summary>
		/// Created lazily with the entity's connection name copied in before InitQuery runs;
		/// Load(DocumentQuery) can replace it.
		/// </summary>
		public DocumentQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new DocumentQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(this.query);
				}
				
				return this.query;
			}
		}
		
		/// <summary>
		/// Loads the the entity using a "where clause" specified in the DynamicQuery struct parameter.
		/// </summary>
		/// <param name="query">Specifies the "where clause" to load.</param>
		/// <returns>True if the entity is successfully loaded from the database.</returns>
		public bool Load(DocumentQuery query)
		{
            DateTime s1 = System.DateTime.UtcNow;
            
            // Caches the given query as Query, so this.Query below refers to it.
            this.query = query;
			this.InitQuery(this.query);
			// Runs the query through Query, which now returns the query cached above.
			bool retVal = this.Query.Load();

            DateTime e1 = System.DateTime.UtcNow;
            // Logs start and end times with a count of 1 and the last SQL text the query executed.
            Document.LogDatabasePerformance(s1, e1, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
            
		    return retVal;
		}		
		#endregion

		#region Length Properties
		/// <summary>
		/// Looks up by property name, not column name, and returns 0 when no such property exists.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
		    esColumnMetadata col;
		    
			col = this.Meta.Columns.FindByPropertyName(columnName);

			if (col != null)
		    {
			    return (int)col.CharacterMaxLength;
			}
			
			return 0;
		}
		#endregion
	}
	
}
