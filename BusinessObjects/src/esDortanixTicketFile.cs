/*
 * Holds one DortanixTicketFile row as typed properties over the EntitySpaces column store. It also
 * offers a string facade (str) for text input and a name-based SetProperty for bulk assignment.
 * The connection name is picked through DataAccess.SessionData from the read-write setting and a
 * database group, both at construction and whenever ForceDataBaseGroup is called. Loading goes
 * either through a DortanixTicketFileQuery, which InitQuery gives this entity's connection and
 * load callback and which is timed for the performance log, or through the stored procedure named
 * in DortanixTicketFileMetadata.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Entity for one DortanixTicketFile row; the connection name is chosen per database group,
	/// read-write by default.
	/// </summary>
	[Serializable]
	public abstract class esDortanixTicketFile : esEntity
	{
    	/// <summary>
    	/// Database group used in every connection-name lookup. It is 0 at construction because
    	/// field initializers run before the constructor body.
    	/// </summary>
    	internal int forceDatabaseGroup = 0;

		public esDortanixTicketFile()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DortanixTicketFile", "Constructor");
		}

    	public void ForceDataBaseGroup(int databaseGroupEnumVal)
    	{
        	forceDatabaseGroup = databaseGroupEnumVal;
        	this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DortanixTicketFile", "ForceDataBaseGroup");
    	}


    	/// <summary>
    	/// Reads the raw column, passes it with its name through GlobalMetadata.GetColumnCheck, and
    	/// returns that result.
    	/// </summary>
    	public object GetColumn(string columnName)
    	{
        	return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
    	}

    	
    	// <summary>
    	// Maps to DortanixTicketFile.IdDortanixTicketFile
    	// </summary>
    	virtual public System.Int64 IdDortanixTicketFile
    	{
			get
			{
				// Reads the nullable column and unwraps it, so reading before a value is loaded or
				// set throws InvalidOperationException.
				return base.GetSystemInt64(DortanixTicketFileMetadata.ColumnNames.IdDortanixTicketFile).Value;
				
			}
			
			set
			{
				// The change event fires only when SetSystemInt64 reports true; the other
				// properties follow the same pattern.
				if( base.SetSystemInt64(DortanixTicketFileMetadata.ColumnNames.IdDortanixTicketFile, value) )
				{
					OnPropertyChanged("IdDortanixTicketFile");
				}
			}
		}
    	
    	// <summary>
    	// Maps to DortanixTicketFile.IdFileLocation
    	// </summary>
    	virtual public System.Int64? IdFileLocation
    	{
			get
			{
				// Nullable column; null passes through to the caller unchanged.
				return base.GetSystemInt64(DortanixTicketFileMetadata.ColumnNames.IdFileLocation);
				
			}
			
			set
			{
				if( base.SetSystemInt64(DortanixTicketFileMetadata.ColumnNames.IdFileLocation, value) )
				{
					OnPropertyChanged("IdFileLocation");
				}
			}
		}
    	
    	// <summary>
    	// Maps to DortanixTicketFile.IdDortanixTicket
    	// </summary>
    	virtual public System.Int64? IdDortanixTicket
    	{
			get
			{
				return base.GetSystemInt64(DortanixTicketFileMetadata.ColumnNames.IdDortanixTicket);
				
			}
			
			set
			{
				if( base.SetSystemInt64(DortanixTicketFileMetadata.ColumnNames.IdDortanixTicket, value) )
				{
					OnPropertyChanged("IdDortanixTicket");
				}
			}
		}
    	
    	// <summary>
    	// Maps to DortanixTicketFile.MelnodexTicketFileCreatedDate
    	// </summary>
    	virtual public System.DateTime MelnodexTicketFileCreatedDate
    	{
			get
			{
				// SQL Server's smallest datetime is mapped back to DateTime.MinValue, so a
				// DateTime.MinValue written through the setter reads back unchanged even though a
				// different value is stored.
				DateTime dateTime = base.GetSystemDateTime(DortanixTicketFileMetadata.ColumnNames.MelnodexTicketFileCreatedDate).Value;
				if(dateTime == SqlDateTime.MinValue.Value) 
				{
					dateTime = System.DateTime.MinValue;
				}
				return dateTime;
			}
			
			set
			{
				 // Values below SqlDateTime.MinValue cannot be stored in a SQL datetime column, so
				 // they are raised to it. For example, DateTime.MinValue is stored as that
				 // minimum, and the getter turns it back.
				 if (value < SqlDateTime.MinValue.Value) 
				 {
					value = SqlDateTime.MinValue.Value;
				 }
				
				if( base.SetSystemDateTime(DortanixTicketFileMetadata.ColumnNames.MelnodexTicketFileCreatedDate, value) )
				{
					OnPropertyChanged("MelnodexTicketFileCreatedDate");
				}
			}
		}
    	
    	// <summary>
    	// Maps to DortanixTicketFile.DortanixTicketFileCreatedIdUser
    	// </summary>
    	virtual public System.Int64? DortanixTicketFileCreatedIdUser
    	{
			get
			{
				return base.GetSystemInt64(DortanixTicketFileMetadata.ColumnNames.DortanixTicketFileCreatedIdUser);
				
			}
			
			set
			{
				if( base.SetSystemInt64(DortanixTicketFileMetadata.ColumnNames.DortanixTicketFileCreatedIdUser, value) )
				{
					OnPropertyChanged("DortanixTicketFileCreatedIdUser");
				}
			}
		}

		/// <summary>
		/// Created on first access. The backing field is NonSerialized, so after deserialization a
		/// new wrapper is built on the next read.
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
		/// Text view of the entity: getters give an empty string for null, and setters parse with
		/// Convert, which throws FormatException on text that is not a number or date.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esDortanixTicketFile entity)
			{
				this.entity = entity;
			}


			public System.String IdDortanixTicketFile
			{
				get
				{
					System.Int64? data = entity.IdDortanixTicketFile;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// Empty or null text leaves the non-nullable key untouched; "42" sets it to
					// 42.
					if(!string.IsNullOrEmpty(value))
						entity.IdDortanixTicketFile = Convert.ToInt64( value );
				}
			}
				
			public System.String IdFileLocation
			{
				get
				{
					System.Int64? data = entity.IdFileLocation;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// For nullable columns, empty text clears the value instead of being ignored.
					if(string.IsNullOrEmpty(value))
						entity.IdFileLocation = null;
					else
						entity.IdFileLocation = Convert.ToInt64( value );
				}
			}
				
			public System.String IdDortanixTicket
			{
				get
				{
					System.Int64? data = entity.IdDortanixTicket;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.IdDortanixTicket = null;
					else
						entity.IdDortanixTicket = Convert.ToInt64( value );
				}
			}
				
			public System.String MelnodexTicketFileCreatedDate
			{
				get
				{
					System.DateTime? data = entity.MelnodexTicketFileCreatedDate;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// Empty text leaves the date unchanged. Non-empty text is parsed with the
					// current culture by Convert.ToDateTime, then clamped by the entity setter.
					if(!string.IsNullOrEmpty(value))
						entity.MelnodexTicketFileCreatedDate = Convert.ToDateTime( value );
				}
			}
				
			public System.String DortanixTicketFileCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.DortanixTicketFileCreatedIdUser;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.DortanixTicketFileCreatedIdUser = null;
					else
						entity.DortanixTicketFileCreatedIdUser = Convert.ToInt64( value );
				}
			}
			

			private esDortanixTicketFile entity;
		}

		[NonSerialized]
		private esStrings esstrings;

		/// <summary>
		/// Applies each key in turn. A name that is neither a property nor a column throws, leaving
		/// the earlier keys already applied.
		/// </summary>
		public override void SetProperties( IDictionary values )
		{
			foreach ( string propertyName in values.Keys )
			{
				this.SetProperty( propertyName, values[ propertyName ] );
			}
		}

		public override void SetProperty( string name, object value )
		{
			// Three tiers: declared properties are set typed, other columns present in the row are
			// set raw, and anything else raises an exception.
			if ( this.Meta.Columns.FindByPropertyName( name ) != null )
			{
				// Null and string values go through the str converters, so "" clears a nullable
				// column and "17" becomes 17L.
				if(value == null || value is string)
				{
					switch(name)
					{
						case DortanixTicketFileMetadata.PropertyNames.IdDortanixTicketFile:
							this.str.IdDortanixTicketFile = (string) value; break;
							
						case DortanixTicketFileMetadata.PropertyNames.IdFileLocation:
							this.str.IdFileLocation = (string) value; break;
							
						case DortanixTicketFileMetadata.PropertyNames.IdDortanixTicket:
							this.str.IdDortanixTicket = (string) value; break;
							
						case DortanixTicketFileMetadata.PropertyNames.MelnodexTicketFileCreatedDate:
							this.str.MelnodexTicketFileCreatedDate = (string) value; break;
							
						case DortanixTicketFileMetadata.PropertyNames.DortanixTicketFileCreatedIdUser:
							this.str.DortanixTicketFileCreatedIdUser = (string) value; break;
							
						default:
							break;
					}
				}
				else
				{
					switch(name)
					{
						case DortanixTicketFileMetadata.PropertyNames.IdDortanixTicketFile:
							// Non-string values are assigned only when their runtime type matches
							// exactly. A boxed int 5 is not an Int64, so it is skipped, yet the
							// change event below is still raised.
							if (value == null || value is System.Int64)
								this.IdDortanixTicketFile = (System.Int64)value;
							OnPropertyChanged("IdDortanixTicketFile");
							break;
						
						case DortanixTicketFileMetadata.PropertyNames.IdFileLocation:
							if (value == null || value is System.Int64)
								this.IdFileLocation = (System.Int64?)value;
							OnPropertyChanged("IdFileLocation");
							break;
						
						case DortanixTicketFileMetadata.PropertyNames.IdDortanixTicket:
							if (value == null || value is System.Int64)
								this.IdDortanixTicket = (System.Int64?)value;
							OnPropertyChanged("IdDortanixTicket");
							break;
						
						case DortanixTicketFileMetadata.PropertyNames.MelnodexTicketFileCreatedDate:
							if (value == null || value is System.DateTime)
								this.MelnodexTicketFileCreatedDate = (System.DateTime)value;
							OnPropertyChanged("MelnodexTicketFileCreatedDate");
							break;
						
						case DortanixTicketFileMetadata.PropertyNames.DortanixTicketFileCreatedIdUser:
							if (value == null || value is System.Int64)
								this.DortanixTicketFileCreatedIdUser = (System.Int64?)value;
							OnPropertyChanged("DortanixTicketFileCreatedIdUser");
							break;
						
						default:
							break;
					}
				}
			}
			else if ( base.ContainsColumn(name) )
			{
				// Columns without a declared property are stored untyped.
				base.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		protected override IMetadata Meta
		{
			get
			{
				return DortanixTicketFileMetadata.Meta();
			}
		}	
		

		/// <summary>
		/// Created lazily, with this entity's connection name copied in. That replaces the
		/// read-only name the query constructor picks, so queries built here run on the entity's
		/// connection.
		/// </summary>
		public DortanixTicketFileQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new DortanixTicketFileQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}

				return this.query;
			}
		}

		/// <summary>
		/// Makes query the cached Query, hooks it up and loads it. It then logs the elapsed UTC
		/// time with a row count of 1 and the SQL text the query last ran.
		/// </summary>
		public bool Load(DortanixTicketFileQuery query)
		{
			DateTime dt1 = DateTime.UtcNow;
			
			this.query = query;
			this.InitQuery(this.query);
			bool retVal = this.Query.Load();

			DateTime dt2 = DateTime.UtcNow;
			DortanixTicketFile.LogDatabasePerformance(dt1, dt2, DataAccess.QueryTypes.Load, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			return retVal;
		}			
						
		/// <summary>
		/// Routes loaded data back to this entity through OnQueryLoaded; a query that already has a
		/// connection keeps it.
		/// </summary>
		protected void InitQuery(DortanixTicketFileQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		
		#region Static Quick Access Methods
				
		/// <summary>
		/// Chooses dynamic SQL or the stored procedure by the connection's access type; the
		/// overload below takes the choice explicitly.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idDortanixTicketFile)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idDortanixTicketFile);
			else
				return LoadByPrimaryKeyStoredProcedure(idDortanixTicketFile);
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idDortanixTicketFile)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idDortanixTicketFile);
			else
				return LoadByPrimaryKeyStoredProcedure(idDortanixTicketFile);
		}

		private bool LoadByPrimaryKeyDynamic(System.Int64 idDortanixTicketFile)
		{
			DortanixTicketFileQuery query = new DortanixTicketFileQuery();
        	// The group is applied before ReadWriteDb so the read-write lookup uses it. The entity
        	// then takes the query's connection name, so the entity and query share one name.
        	query.ForceDataBaseGroup(this.forceDatabaseGroup);
        	query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;
			
			query.Where(query.IdDortanixTicketFile == idDortanixTicketFile);
			
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idDortanixTicketFile)
		{
			esParameters parms = new esParameters();
			parms.Add("IdDortanixTicketFile",idDortanixTicketFile);

			// Uses the procedure name from the esDefault map,
			// proc_DortanixTicketFileLoadByPrimaryKey, with a parameter named after the key
			// column.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion

		#region protected fields

		private DortanixTicketFileQuery query;
        /// <summary>
        /// Looks up the column by property name and returns its CharacterMaxLength, or 0 when no
        /// column has that name.
        /// </summary>
        public int GetColumnLength(string columnName)
        {
            esColumnMetadata columnInfo = Meta.Columns.FindByPropertyName(columnName);
            if (columnInfo != null)
            {
                return (int)columnInfo.CharacterMaxLength;
            }
            else
            {
                return 0;
            }
        }
        #endregion
	}
}
