using System;
using System.Data;
using System.Collections;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.ComponentModel;

namespace BusinessObjects
{ 
	[Serializable]
	abstract public class esSuburbs : esEntity
	{		
		/// <summary>
		/// Database group used when choosing the connection name; it is 0 until ForceDataBaseGroup
		/// sets it.
		/// </summary>
		internal int forceDatabaseGroup = 0;
	
		public esSuburbs()
		{
			// The entity starts on the read-write kind SQL1, unlike esSuburbOverrideQuery, which
			// starts on SQL1RO. The group is 0 because the field initializer runs first.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName( DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Suburbs","Constructor");;
		}
		
		/// <summary>
		/// Rewrites the connection name at once; LoadByPrimaryKeyDynamic also passes this group to
		/// the query it builds.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName( DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Suburbs","ForceDataBaseGroup");
	}
	
		override protected IMetadata Meta
		{
			get
			{
				return SuburbsMetadata.Meta();
			}
		}

		/// <summary>
		/// Hides the base GetColumn: it passes the base result and the column name to
		/// GlobalMetadata.GetColumnCheck and returns what that gives back.
		/// </summary>
		public object GetColumn( string columnName )
		{
			return GlobalMetadata.GetColumnCheck( base.GetColumn(columnName), columnName );
		}
		
		#region LoadByPrimaryKey
		
		/// <summary>
		/// Picks the load path from the connection's current access type: dynamic SQL builds a
		/// query, and any other type calls the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey( System.Int64 idSuburb)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idSuburb); 
			else
				return this.LoadByPrimaryKeyStoredProcedure(idSuburb);
		}
		
		/// <summary>
		/// Works like the overload above, but the caller chooses the access type instead of the
		/// connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idSuburb)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idSuburb); 
			else
				return this.LoadByPrimaryKeyStoredProcedure(idSuburb);
		}		

		/// <summary>
		/// The query gets this entity's group and is switched to read-write. Its connection name is
		/// then copied back onto the entity, so both name the same connection before Load attaches
		/// the query and runs it with an IdSuburb equality filter.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idSuburb)
		{
		    BusinessObjects.SuburbsQuery query = new SuburbsQuery();
		    query.ForceDataBaseGroup(this.forceDatabaseGroup);
		    query.ReadWriteDb();
		    this.es.Connection.Name = query.es2.Connection.Name;
		    query.Where(query.IdSuburb == idSuburb);
		    return Load(query);
		}
		
		/// <summary>
		/// Passes the key as parameter IdSuburb to the procedure named in es.spLoadByPrimaryKey.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idSuburb)
		{
			esParameters parms = new esParameters();
			parms.Add("IdSuburb",idSuburb);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion

		#region IParsable
		
		/// <summary>
		/// Applies the keys of values through SetProperty in the dictionary's enumeration order. An
		/// unknown key throws partway through, and keys applied before it stay applied.
		/// </summary>
		override public void SetProperties( IDictionary values)
		{
			foreach(string propertyName in values.Keys)
			{
				this.SetProperty( propertyName, values[propertyName] );
			}
		}
		
		/// <summary>
		/// Resolves name in three steps. A metadata column is set through str when value is null or
		/// a string, or else through the typed property. A name known only to the row
		/// (ContainsColumn) goes to SetColumn, and any other name throws. In the typed branch a
		/// value is stored only when its runtime type matches exactly, so an Int32 given for
		/// IdSuburb is not assigned.
		/// </summary>
		override public void SetProperty( string name, object value )
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null also takes this branch, so a null clears nullable columns through str,
				// while the str setter for IdSuburb ignores it and keeps the old key.
				if (value == null || value is System.String)
				{
					switch (name)
					{ 
						case "IdSuburb": this.str.IdSuburb = (string)value; break;
						case "Suburb": this.str.Suburb = (string)value; break;
						case "Postcode": this.str.Postcode = (string)value; break;
						case "State": this.str.State = (string)value; break;
						case "IdCountry": this.str.IdCountry = (string)value; break;
						case "LimitIdClient": this.str.LimitIdClient = (string)value; break;
						case "SuburbLat": this.str.SuburbLat = (string)value; break;
						case "SuburbLong": this.str.SuburbLong = (string)value; break;
						case "SuburbLatLongSet": this.str.SuburbLatLongSet = (string)value; break;
						case "SuburbActive": this.str.SuburbActive = (string)value; break;
					}
				}
				else
				{
					// Setting the property with the correct type
					switch (name)
					{					
						case "IdSuburb":
							if (value == null || value is System.Int64)
								this.IdSuburb = (System.Int64)value;
							OnPropertyChanged("IdSuburb");
							break;					
						case "IdCountry":
							if (value == null || value is System.Int64)
								this.IdCountry = (System.Int64?)value;
							OnPropertyChanged("IdCountry");
							break;					
						case "LimitIdClient":
							if (value == null || value is System.Int64)
								this.LimitIdClient = (System.Int64?)value;
							OnPropertyChanged("LimitIdClient");
							break;					
						case "SuburbLatLongSet":
							if (value == null || value is System.Boolean)
								this.SuburbLatLongSet = (System.Boolean?)value;
							OnPropertyChanged("SuburbLatLongSet");
							break;					
						case "SuburbActive":
							if (value == null || value is System.Boolean)
								this.SuburbActive = (System.Boolean?)value;
							OnPropertyChanged("SuburbActive");
							break;						
						default: break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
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
		/// Reads .Value of the nullable result, so reading before the column holds a value throws
		/// InvalidOperationException.
		/// </summary>
		public virtual System.Int64 IdSuburb
		{
			get
			{
				return base.GetSystemInt64(SuburbsMetadata.ColumnNames.IdSuburb).Value;
			}
			
			set
			{
				if(base.SetSystemInt64(SuburbsMetadata.ColumnNames.IdSuburb, value))
					this.OnPropertyChanged("IdSuburb");
			}
		}
		
		public virtual System.String Suburb
		{
			get
			{
				// A null column comes back as the empty string, so callers can't tell null from
				// empty here; SuburbLatIsNull and SuburbLongIsNull make that check for those two
				// columns.
				return base.GetSystemString(SuburbsMetadata.ColumnNames.Suburb) == null ? System.String.Empty : base.GetSystemString(SuburbsMetadata.ColumnNames.Suburb);
			}
			
			set
			{
				// The limit comes from GetColumnLength. A value over the limit is cut, e.g. a
				// limit of 40 keeps the first 40 of 55 characters. A limit of 0 means no trimming.
				System.Int32 maxLengthval = GetColumnLength(SuburbsMetadata.ColumnNames.Suburb);
				if (value != null && value.Length > maxLengthval && maxLengthval > 0)
				{
					value = value.Substring(0, maxLengthval);
				}
				
				if(base.SetSystemString(SuburbsMetadata.ColumnNames.Suburb, value))
					this.OnPropertyChanged("Suburb");
			}
		}
		
		public virtual System.String Postcode
		{
			get
			{
				return base.GetSystemString(SuburbsMetadata.ColumnNames.Postcode) == null ? System.String.Empty : base.GetSystemString(SuburbsMetadata.ColumnNames.Postcode);
			}
			
			set
			{
				System.Int32 maxLengthval = GetColumnLength(SuburbsMetadata.ColumnNames.Postcode);
				if (value != null && value.Length > maxLengthval && maxLengthval > 0)
				{
					value = value.Substring(0, maxLengthval);
				}
				
				if(base.SetSystemString(SuburbsMetadata.ColumnNames.Postcode, value))
					this.OnPropertyChanged("Postcode");
			}
		}
		
		public virtual System.String State
		{
			get
			{
				return base.GetSystemString(SuburbsMetadata.ColumnNames.State) == null ? System.String.Empty : base.GetSystemString(SuburbsMetadata.ColumnNames.State);
			}
			
			set
			{
				System.Int32 maxLengthval = GetColumnLength(SuburbsMetadata.ColumnNames.State);
				if (value != null && value.Length > maxLengthval && maxLengthval > 0)
				{
					value = value.Substring(0, maxLengthval);
				}
				
				if(base.SetSystemString(SuburbsMetadata.ColumnNames.State, value))
					this.OnPropertyChanged("State");
			}
		}
		
		public virtual System.Int64? IdCountry
		{
			get
			{
				return base.GetSystemInt64(SuburbsMetadata.ColumnNames.IdCountry);
			}
			
			set
			{
				if(base.SetSystemInt64(SuburbsMetadata.ColumnNames.IdCountry, value))
				{
					// Drops the cached Country because it belonged to the old key, then raises
					// change events for both the reference and the key.
					this._UpToCountryByIdCountry = null;
					this.OnPropertyChanged("UpToCountryByIdCountry");
					this.OnPropertyChanged("IdCountry");
				}
			}
		}
		
		public virtual System.Int64? LimitIdClient
		{
			get
			{
				return base.GetSystemInt64(SuburbsMetadata.ColumnNames.LimitIdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(SuburbsMetadata.ColumnNames.LimitIdClient, value))
					this.OnPropertyChanged("LimitIdClient");
			}
		}
		
	/// <summary>
	/// Returns defaultValue only when the stored column is null; a stored empty string is returned
	/// as is.
	/// </summary>
	public virtual System.String SuburbLatOrDefaultValue(System.String defaultValue)
	{
		return base.GetSystemString(SuburbsMetadata.ColumnNames.SuburbLat) == null ? defaultValue : (String)this.SuburbLat;
	}
	
	public virtual System.Boolean SuburbLatIsNull
	{
		get
		{
			return base.GetSystemString(SuburbsMetadata.ColumnNames.SuburbLat) == null;
		}
	}
	
		public virtual System.String SuburbLat
		{
			get
			{
				return base.GetSystemString(SuburbsMetadata.ColumnNames.SuburbLat) == null ? System.String.Empty : base.GetSystemString(SuburbsMetadata.ColumnNames.SuburbLat);
			}
			
			set
			{
				System.Int32 maxLengthval = GetColumnLength(SuburbsMetadata.ColumnNames.SuburbLat);
				if (value != null && value.Length > maxLengthval && maxLengthval > 0)
				{
					value = value.Substring(0, maxLengthval);
				}
				
				if(base.SetSystemString(SuburbsMetadata.ColumnNames.SuburbLat, value))
					this.OnPropertyChanged("SuburbLat");
			}
		}
		
	public virtual System.String SuburbLongOrDefaultValue(System.String defaultValue)
	{
		return base.GetSystemString(SuburbsMetadata.ColumnNames.SuburbLong) == null ? defaultValue : (String)this.SuburbLong;
	}
	
	public virtual System.Boolean SuburbLongIsNull
	{
		get
		{
			return base.GetSystemString(SuburbsMetadata.ColumnNames.SuburbLong) == null;
		}
	}
	
		public virtual System.String SuburbLong
		{
			get
			{
				return base.GetSystemString(SuburbsMetadata.ColumnNames.SuburbLong) == null ? System.String.Empty : base.GetSystemString(SuburbsMetadata.ColumnNames.SuburbLong);
			}
			
			set
			{
				System.Int32 maxLengthval = GetColumnLength(SuburbsMetadata.PropertyNames.SuburbLong);
				if (value != null && value.Length > maxLengthval && maxLengthval > 0)
				{
					value = value.Substring(0, maxLengthval);
				}
				
				if(base.SetSystemString(SuburbsMetadata.ColumnNames.SuburbLong, value))
					this.OnPropertyChanged("SuburbLong");
			}
		}
		
		public virtual System.Boolean? SuburbLatLongSet
		{
			get
			{
				return base.GetSystemBoolean(SuburbsMetadata.ColumnNames.SuburbLatLongSet);
			}
			
			set
			{
				if(base.SetSystemBoolean(SuburbsMetadata.ColumnNames.SuburbLatLongSet, value))
					this.OnPropertyChanged("SuburbLatLongSet");
			}
		}
		
		public virtual System.Boolean? SuburbActive
		{
			get
			{
				return base.GetSystemBoolean(SuburbsMetadata.ColumnNames.SuburbActive);
			}
			
			set
			{
				if(base.SetSystemBoolean(SuburbsMetadata.ColumnNames.SuburbActive, value))
					this.OnPropertyChanged("SuburbActive");
			}
		}
		#endregion

		#region String Properties

		/// <summary>
		/// Hidden from property grids; the view is created on first access and then reused.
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
		/// Text view over the entity. Getters turn values into strings, giving the empty string for
		/// null. Setters parse text with System.Convert, which throws FormatException on text it
		/// can't parse.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esSuburbs entity)
			{
				this.entity = entity;
			}
			
	
			public System.String IdSuburb
			{
				get
				{
					System.Int64? data = entity.IdSuburb;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				// IdSuburb is not nullable, so null or empty text leaves the current key unchanged
				// instead of clearing it: "17" sets 17, while "" does nothing.
				set
				{
					if (value != null && value != System.String.Empty)
						entity.IdSuburb = System.Convert.ToInt64(value);
				}
			}
			
			public System.String Suburb
			{
				get
				{
					System.String data = entity.Suburb;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.Suburb = (value == null || value == System.String.Empty) ? (System.String)null : System.Convert.ToString(value);
				}
			}
			
			public System.String Postcode
			{
				get
				{
					System.String data = entity.Postcode;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.Postcode = (value == null || value == System.String.Empty) ? (System.String)null : System.Convert.ToString(value);
				}
			}
			
			public System.String State
			{
				get
				{
					System.String data = entity.State;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.State = (value == null || value == System.String.Empty) ? (System.String)null : System.Convert.ToString(value);
				}
			}
			
			public System.String IdCountry
			{
				get
				{
					System.Int64? data = entity.IdCountry;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text clears the column; any other text is parsed, e.g. "42"
					// becomes 42L.
					entity.IdCountry = (value == null || value == System.String.Empty) ? (System.Int64?)null : System.Convert.ToInt64(value);
				}
			}
			
			public System.String LimitIdClient
			{
				get
				{
					System.Int64? data = entity.LimitIdClient;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.LimitIdClient = (value == null || value == System.String.Empty) ? (System.Int64?)null : System.Convert.ToInt64(value);
				}
			}
			
			public System.String SuburbLat
			{
				get
				{
					System.String data = entity.SuburbLat;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.SuburbLat = (value == null || value == System.String.Empty) ? (System.String)null : System.Convert.ToString(value);
				}
			}
			
			public System.String SuburbLong
			{
				get
				{
					System.String data = entity.SuburbLong;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.SuburbLong = (value == null || value == System.String.Empty) ? (System.String)null : System.Convert.ToString(value);
				}
			}
			
			public System.String SuburbLatLongSet
			{
				get
				{
					System.Boolean? data = entity.SuburbLatLongSet;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToBoolean accepts only "True" or "False", in any letter case: "true"
					// sets true, while "1" throws FormatException.
					entity.SuburbLatLongSet = (value == null || value == System.String.Empty) ? (System.Boolean?)null : System.Convert.ToBoolean(value);
				}
			}
			
			public System.String SuburbActive
			{
				get
				{
					System.Boolean? data = entity.SuburbActive;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.SuburbActive = (value == null || value == System.String.Empty) ? (System.Boolean?)null : System.Convert.ToBoolean(value);
				}
			}
			
			private esSuburbs entity;
		}
		#endregion

		#region Query Logic
		/// <summary>
		/// Created on first access using the entity's current connection name; a query passed to
		/// Load replaces it.
		/// </summary>
		public SuburbsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new SuburbsQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(this.query);
				}

				return this.query;
			}
		}

		/// <summary>
		/// Sends the query's loaded results to OnQueryLoaded and, only when the query has no
		/// connection yet, gives it the entity's connection object.
		/// </summary>
		protected void InitQuery(SuburbsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		
		/// <summary>
		/// Stores the query first so that this.Query returns it rather than building a new one,
		/// then runs Load. The log call gets the elapsed time, the last SQL text and the constant 1
		/// as its count, whatever the number of rows.
		/// </summary>
		public bool Load(SuburbsQuery query)
		{
			System.DateTime timerStart = System.DateTime.UtcNow;
			
			this.query = query;
			this.InitQuery(this.query);
			
			bool val = this.Query.Load();			
			
			System.DateTime timerStop = System.DateTime.UtcNow;
			BusinessObjects.Suburbs.LogDatabasePerformance(timerStart, timerStop, DataAccess.QueryTypes.Load,(1), this.Query.es.LastQuery);			
			
			return val;
		}

		#endregion

		#region GetColumnLength
		/// <summary>
		/// Finds the name with FindByPropertyName and returns its CharacterMaxLength, or 0 when
		/// nothing matches, which the setters treat as no limit.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			
			if (col != null)
				return (int)col.CharacterMaxLength;
			else
				return 0;
		}
		#endregion
		
		private SuburbsQuery query;
		/// <summary>
		/// Not serialized; after deserialization, str creates a new view on first access.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

		#region Protected Members
		
		/// <summary>
		/// Cached related Country, cleared whenever IdCountry changes.
		/// </summary>
		[CLSCompliant(false)]
		protected internal Country _UpToCountryByIdCountry;
		#endregion		
	}
}
