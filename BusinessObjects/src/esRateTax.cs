/*
 * Abstract EntitySpaces base types for the RateTax table: an entity with typed and string-form
 * column accessors, a collection that loads pages and counts rows, and a dynamic query exposing
 * one query item per column. Each instance picks its connection name through
 * SessionData.GetSqlConnName, passing a connection kind, a database group (0 unless forced), the
 * table name and a caller label. Entities and collections start on SQL1, and queries start on
 * SQL1RO. Loading goes through a RateTaxQuery: Load stores it, InitQuery wires OnQueryLoaded and a
 * fallback connection, the query runs, and the elapsed time is logged through
 * RateTax.LogDatabasePerformance. The collection copies the query's forced group back into itself
 * and pushes it onto each loaded entity.
 */
using DataAccess;
using System;
using System.Collections;
using System.Collections.Generic;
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
	/// Encapsulates the 'RateTax' table
	/// </summary>
	
	[Serializable]
	public abstract class esRateTax : esEntity
	{		
		#region DatabaseGroup
		
		/// <summary>
		/// Database group passed to every GetSqlConnName call on this entity; 0 until
		/// ForceDataBaseGroup runs, and LoadByPrimaryKeyDynamic hands it on to its query.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		/// <summary>
		///	  Sets the current ConnectionName for this instance to the specified DatabaseGroupEnum type
		/// </summary>
		/// <param name="databaseGroupEnumVal">The DatabaseGroupEnum type value you want this instance to use</param>
        /// <returns>None</returns>	
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// Stored before the name is recomputed because the next line reads this field, so the
			// new connection name reflects the new group.
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName( DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateTax", "ForceDataBaseGroup");
		}

		#endregion
		
		#region esRateTax()  Method	
		
							
		public esRateTax()
		{			
			// Field initializers run before this body, so forceDatabaseGroup is still 0 here and a
			// new entity always starts on the group-0 SQL1 connection.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName( DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateTax", "Constructor");	
		}
		#endregion

		#region GetColumn() Method
		/// <summary>
		/// Gets the value of an entity column by using either the schema column name or property name.  
		/// It will check by property name first then schema column name.
		/// </summary>
		/// <param name="columnName">
		/// Either the schema column name or the property name of the column.
		/// </param>
		public object GetColumn(string columnName)
		{			
			// The base value is looked up by property name first, then by schema column name, and
			// the result goes through GlobalMetadata.GetColumnCheck together with the requested
			// name.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		#endregion
		
		#region LoadByPrimaryKey

		public virtual bool LoadByPrimaryKey(Int64 idRateTax)
		{
        // The access type comes from this entity's connection, so a connection configured for
        // stored procedures never builds a dynamic WHERE query here.
        if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
        {
            return LoadByPrimaryKeyDynamic(idRateTax);
        }
        else
        {
            return LoadByPrimaryKeyStoredProcedure(idRateTax);
        }
		}
				
		/// <summary>
		/// Same as the overload above, but the caller picks dynamic SQL or stored procedure
		/// regardless of the connection setting.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, Int64 idRateTax)
        {
            if (sqlAccessType == esSqlAccessType.DynamicSQL)
            {
                return LoadByPrimaryKeyDynamic(idRateTax);
            }
            else
            {
                return LoadByPrimaryKeyStoredProcedure(idRateTax);
            }
        }

        private bool LoadByPrimaryKeyDynamic(Int64 idRateTax)
        {
            // A new query starts on SQL1RO; the next two calls move it to SQL1 for this entity's
            // group, even when the group is 0.
            RateTaxQuery query = new RateTaxQuery();
            query.ForceDataBaseGroup( forceDatabaseGroup);
            query.ReadWriteDb();
            // The entity takes the query's connection name so that it ends up on the same SQL1
            // connection and group it was loaded from.
            this.es.Connection.Name = query.es2.Connection.Name;
            query.Where(query.IdRateTax.Equal(idRateTax));
            
			// Returns what Load(RateTaxQuery) returns, which is what the query's own Load reports.
			return Load(query);
        }

        private bool LoadByPrimaryKeyStoredProcedure(Int64 idRateTax)
        {
            esParameters parms = new esParameters();
			// The parameter name must match the stored procedure's parameter, and
			// es.spLoadByPrimaryKey supplies the procedure name.
			parms.Add("IdRateTax", idRateTax);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }

		#endregion
		
		#region SetPropertiesFromDictionary
		// SetPropertiesFromDictionary
		public override void SetProperties(IDictionary values)
		{
			// Each key is cast to string and passed to SetProperty in enumeration order. An
			// unknown name throws partway through, leaving the keys before it already applied.
			foreach (string propertyName in values.Keys)
			{SetProperty(propertyName, values[propertyName]);}
		}
		#endregion

		#region SetProperty Method
		/// <summary>
		/// Routes a value by name. Null or string values go through the str parser, other values
		/// must match the column's exact CLR type, and names that are not properties fall back to
		/// SetColumn when the column exists. Anything else throws.
		/// </summary>
		public override  void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// String route: "42" for IdRateTax becomes Convert.ToInt64("42") = 42. A null for
				// IdRateTax leaves it unchanged, because that str setter ignores null and empty,
				// while a null for IdClient clears it.
				if (value == null || value is System.String)
				{
					switch (name)
					{
    
						case "IdRateTax":
							this.str.IdRateTax = (string)value; 
							break;
						case "IdClient":
							this.str.IdClient = (string)value; 
							break;
						case "RateTaxStatus":
							this.str.RateTaxStatus = (string)value; 
							break;
						case "RateTaxCreatedDate":
							this.str.RateTaxCreatedDate = (string)value; 
							break;
						case "RateTaxCreatedByIdUser":
							this.str.RateTaxCreatedByIdUser = (string)value; 
							break;
						case "RateTaxTitle":
							this.str.RateTaxTitle = (string)value; 
							break;
						case "RateTaxValue":
							this.str.RateTaxValue = (string)value; 
							break;		
						case "RateTaxStartDate":
							this.str.RateTaxStartDate = (string)value; 
							break;
						case "RateTaxEndDate":
							this.str.RateTaxEndDate = (string)value; 
							break;
						case "RateTaxLogicFilter":
							this.str.RateTaxLogicFilter = (string)value; 
							break;
					}
				}
				else
				{
					// Typed route: the value is assigned only when its runtime type matches
					// exactly, but OnPropertyChanged is raised either way. For example, a boxed
					// Int32 for IdRateTax changes nothing, yet still raises the event.
					// RateTaxTitle and RateTaxLogicFilter have no case here, so a non-string value
					// for them does nothing.
					switch (name)
					{
						case "IdRateTax":
							if (value is System.Int64)
								this.IdRateTax = (System.Int64)value;
							OnPropertyChanged("IdRateTax");
							break;
						case "IdClient":
							if (value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break;
						case "RateTaxStatus":
							if (value is System.Int32)
								this.RateTaxStatus = (System.Int32)value;
							OnPropertyChanged("RateTaxStatus");
							break;
						case "RateTaxCreatedDate":
							if (value is System.DateTime)
								this.RateTaxCreatedDate = (System.DateTime)value;
							OnPropertyChanged("RateTaxCreatedDate");
							break;
						case "RateTaxCreatedByIdUser":
							if (value is System.Int64)
								this.RateTaxCreatedByIdUser = (System.Int64?)value;
							OnPropertyChanged("RateTaxCreatedByIdUser");
							break;
						case "RateTaxValue":
							if (value is System.Decimal)
								this.RateTaxValue = (System.Decimal)value;
							OnPropertyChanged("RateTaxValue");
							break;
						case "RateTaxStartDate":
							if (value is System.DateTime)
								this.RateTaxStartDate = (System.DateTime)value;
							OnPropertyChanged("RateTaxStartDate");
							break;
						case "RateTaxEndDate":
							if (value is System.DateTime)
								this.RateTaxEndDate = (System.DateTime)value;
							OnPropertyChanged("RateTaxEndDate");
							break;
					}
				}
			}
			else if( this.ContainsColumn(name))
				this.SetColumn(name, value);
			else
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		#endregion
		

				#region IdRateTax

		/// <summary>
		/// Maps to RateTax.IdRateTax
		/// </summary>
		virtual public Int64 IdRateTax
		{
			get
			{
				// Nullable.Value throws InvalidOperationException when the column holds null, such
				// as on a new entity before IdRateTax is set.
				return base.GetSystemInt64("IdRateTax").Value;
			}
			set
			{
				// The event is raised only when SetSystemInt64 reports true, so assigning the
				// current value again raises nothing.
				if(this.SetSystemInt64("IdRateTax", value))
					this.OnPropertyChanged("IdRateTax");
			}
		}

	
		#endregion
						
				#region IdClient

		/// <summary>
		/// Maps to RateTax.IdClient
		/// </summary>
		virtual public Int64? IdClient
		{
			get
			{
				// The nullable result is returned as is, so a database null shows up as null
				// rather than throwing.
				return base.GetSystemInt64("IdClient");
			}
			set
			{
				if(this.SetSystemInt64("IdClient", value))
					this.OnPropertyChanged("IdClient");
			}
		}

	
		#endregion
						
				#region RateTaxStatus

		/// <summary>
		/// Maps to RateTax.RateTaxStatus
		/// </summary>
		virtual public Int32 RateTaxStatus
		{
			get
			{
				// Like IdRateTax, this throws when the column is null, because the property type
				// is not nullable.
				return base.GetSystemInt32("RateTaxStatus").Value;
			}
			set
			{
				if(this.SetSystemInt32("RateTaxStatus", value))
					this.OnPropertyChanged("RateTaxStatus");
			}
		}

	
		#endregion
						
				#region RateTaxCreatedDate

		/// <summary>
		/// Maps to RateTax.RateTaxCreatedDate
		/// </summary>
		virtual public DateTime RateTaxCreatedDate
		{
			get
			{
				
				// The SqlDateTime minimum, the earliest date a SQL Server datetime can hold, is
				// read back as DateTime.MinValue, undoing the clamp in the setter.
				DateTime data = base.GetSystemDateTime("RateTaxCreatedDate").Value;
				if(data == ((DateTime)SqlDateTime.MinValue))
					data = System.DateTime.MinValue;
				return data;
				
			}
			set
			{
				DateTime dataCheck = value;
				
				// Any date earlier than SqlDateTime.MinValue is raised to it before storing. For
				// example, DateTime.MinValue is stored as the SqlDateTime minimum and then reads
				// back as DateTime.MinValue.
				if(dataCheck < ((DateTime)SqlDateTime.MinValue))
				{
					value = ((DateTime)SqlDateTime.MinValue);
				}
				
				if(this.SetSystemDateTime("RateTaxCreatedDate", value))
					this.OnPropertyChanged("RateTaxCreatedDate");
			}
		}

	
		#endregion
						
				#region RateTaxCreatedByIdUser

		/// <summary>
		/// Maps to RateTax.RateTaxCreatedByIdUser
		/// </summary>
		virtual public Int64? RateTaxCreatedByIdUser
		{
			get
			{
				return base.GetSystemInt64("RateTaxCreatedByIdUser");
			}
			set
			{
				if(this.SetSystemInt64("RateTaxCreatedByIdUser", value))
					this.OnPropertyChanged("RateTaxCreatedByIdUser");
			}
		}

	
		#endregion		
				
				#region RateTaxTitle

		/// <summary>
		/// Maps to RateTax.RateTaxTitle
		/// </summary>
		virtual public string RateTaxTitle
		{
			get
			{
				string data = base.GetSystemString("RateTaxTitle");
				// A database null reads as an empty string, so callers cannot tell null from empty
				// through this getter.
				return data == null ? string.Empty : data;
			}
			set
			{
				// When metadata for the column is found, values longer than CharacterMaxLength are
				// cut. With a max of 50, a 60-character title keeps its first 50 characters, and a
				// max of 0 or less disables cutting.
				esColumnMetadata column = this.Meta.Columns.FindByPropertyName("RateTaxTitle");
				if (column != null)
				{
					System.Int32 maxLengthVal = (System.Int32)column.CharacterMaxLength;
					if(value != null)
					{
						if (value.Length > maxLengthVal && maxLengthVal > 0)
							value = value.Substring(0, maxLengthVal);
					}
				}
			
				if(this.SetSystemString("RateTaxTitle", value))
					this.OnPropertyChanged("RateTaxTitle");
			}
		}
				
		#endregion
		
				#region RateTaxValue

		/// <summary>
		/// Maps to RateTax.RateTaxValue
		/// </summary>
		virtual public decimal RateTaxValue
		{
			get
			{
				// Throws when the column is null, since GetSystemDecimal's nullable result is
				// unwrapped.
				return base.GetSystemDecimal("RateTaxValue").Value;
			}
			set
			{
				if(this.SetSystemDecimal("RateTaxValue", value))
					this.OnPropertyChanged("RateTaxValue");
			}
		}

	
		#endregion
				
				#region RateTaxStartDate

		/// <summary>
		/// Maps to RateTax.RateTaxStartDate
		/// </summary>
		virtual public DateTime RateTaxStartDate
		{
			get
			{
				
				// Same SqlDateTime-minimum-to-DateTime.MinValue mapping as RateTaxCreatedDate.
				DateTime data = base.GetSystemDateTime("RateTaxStartDate").Value;
				if(data == ((DateTime)SqlDateTime.MinValue))
					data = System.DateTime.MinValue;
				return data;
				
			}
			set
			{
				DateTime dataCheck = value;
				
				// Same clamp as RateTaxCreatedDate: earlier dates are stored as the SqlDateTime
				// minimum.
				if(dataCheck < ((DateTime)SqlDateTime.MinValue))
				{
					value = ((DateTime)SqlDateTime.MinValue);
				}
				
				if(this.SetSystemDateTime("RateTaxStartDate", value))
					this.OnPropertyChanged("RateTaxStartDate");
			}
		}

	
		#endregion
						
				#region RateTaxEndDate

		/// <summary>
		/// Maps to RateTax.RateTaxEndDate
		/// </summary>
		virtual public DateTime RateTaxEndDate
		{
			get
			{
				
				// Same SqlDateTime-minimum mapping as the other date getters.
				DateTime data = base.GetSystemDateTime("RateTaxEndDate").Value;
				if(data == ((DateTime)SqlDateTime.MinValue))
					data = System.DateTime.MinValue;
				return data;
				
			}
			set
			{
				DateTime dataCheck = value;
				
				// Same clamp as the other date setters.
				if(dataCheck < ((DateTime)SqlDateTime.MinValue))
				{
					value = ((DateTime)SqlDateTime.MinValue);
				}
				
				if(this.SetSystemDateTime("RateTaxEndDate", value))
					this.OnPropertyChanged("RateTaxEndDate");
			}
		}

	
		#endregion		
		
		/// <summary>
		/// Maps to RateTax.RateTaxLogicFilter
		/// </summary>
		virtual public string RateTaxLogicFilterOrDefaultValue(string defaultValue)
		{
			// Checks the raw column instead of the property, because the property turns null into
			// an empty string. Null returns defaultValue, while an empty string is returned as
			// empty.
			if(base.GetSystemString("RateTaxLogicFilter") == null)
				return defaultValue;			
			return RateTaxLogicFilter;
		}	
			
		virtual public bool RateTaxLogicFilterIsNull
		{
			get
			{
				// True only for a database null; an empty string counts as not null.
				return base.GetSystemString("RateTaxLogicFilter") == null;
			}
		}

		#region RateTaxLogicFilter

		/// <summary>
		/// Maps to RateTax.RateTaxLogicFilter
		/// </summary>
		virtual public string RateTaxLogicFilter
		{
			get
			{
				string data = base.GetSystemString("RateTaxLogicFilter");
				return data == null ? string.Empty : data;
			}
			set
			{
				// Same truncation rule as RateTaxTitle: cut to CharacterMaxLength only when that
				// length is positive.
				esColumnMetadata column = this.Meta.Columns.FindByPropertyName("RateTaxLogicFilter");
				if (column != null)
				{
					System.Int32 maxLengthVal = (System.Int32)column.CharacterMaxLength;
					if(value != null)
					{
						if (value.Length > maxLengthVal && maxLengthVal > 0)
							value = value.Substring(0, maxLengthVal);
					}
				}
			
				if(this.SetSystemString("RateTaxLogicFilter", value))
					this.OnPropertyChanged("RateTaxLogicFilter");
			}
		}
				
		#endregion
		



		#region String Properties

		/// <summary>
		/// Hidden from designers; created on first access and then reused for the life of the
		/// entity.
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
		/// Not serialized, so after deserialization the field is null and the str getter builds a
		/// new wrapper on demand.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

		#endregion
		
		#region esStrings Class (Public)

		[Serializable]
		public sealed class esStrings
		{
			/// <summary>
			/// String view over one entity. Every read and write goes through the entity's typed
			/// properties, so truncation, date clamping and change events still apply.
			/// </summary>
			public esStrings(esRateTax entity)
			{
				this.entity = entity;
			}
			private esRateTax entity;
			public string IdRateTax
			{
				get
				{
					Int64? data = entity.IdRateTax;
					// data is never null because IdRateTax is not nullable; a null column throws
					// inside the entity getter instead. Convert.ToString formats using the current
					// culture.
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					// Null or empty input is ignored, so the key cannot be cleared this way, and
					// non-numeric text makes Convert.ToInt64 throw FormatException.
					if(value != null && value.Length > 0)
						entity.IdRateTax = Convert.ToInt64(value);
				}
			}
				
			public string IdClient
			{
				get
				{
					Int64? data = entity.IdClient;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					// Unlike IdRateTax, an empty string clears the nullable IdClient to null.
					if(String.IsNullOrEmpty(value))
						entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64(value);
				}
			}
				
			public string RateTaxStatus
			{
				get
				{
					Int32? data = entity.RateTaxStatus;
					// Reading throws if the status column is null, since the entity property
					// unwraps it.
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					if(value != null && value.Length > 0)
						entity.RateTaxStatus = Convert.ToInt32(value);
				}
			}
				
			public string RateTaxCreatedDate
			{
				get
				{
					DateTime? data = entity.RateTaxCreatedDate;
					// The date is formatted in the current culture, and a stored SqlDateTime
					// minimum comes out as the text of DateTime.MinValue.
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					// Parsed with Convert.ToDateTime in the current culture; earlier dates are
					// then clamped by the entity setter.
					if(value != null && value.Length > 0)
						entity.RateTaxCreatedDate = Convert.ToDateTime(value);
				}
			}
				
			public string RateTaxCreatedByIdUser
			{
				get
				{
					Int64? data = entity.RateTaxCreatedByIdUser;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					// Empty input clears the nullable user id, as with IdClient.
					if(String.IsNullOrEmpty(value))
						entity.RateTaxCreatedByIdUser = null;
					else
						entity.RateTaxCreatedByIdUser = Convert.ToInt64(value);
				}
			}
				
			public string RateTaxTitle
			{
				get
				{
					System.String data = entity.RateTaxTitle;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					// An empty string is stored as null, and the getter turns that null back into
					// an empty string.
					if(value == null || value.Length == 0)
						entity.RateTaxTitle = null;
					else
						entity.RateTaxTitle = Convert.ToString(value);
				}
			}
				
			public string RateTaxValue
			{
				get
				{
					Decimal? data = entity.RateTaxValue;
					// Decimal text follows the current culture, so the decimal separator it uses
					// depends on the thread culture.
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					// Parsing also follows the current culture: "1.5" and "1,5" are read
					// differently depending on the thread culture, and empty input is ignored.
					if(value != null && value.Length > 0)
						entity.RateTaxValue = Convert.ToDecimal(value);
				}
			}
				
			public string RateTaxStartDate
			{
				get
				{
					DateTime? data = entity.RateTaxStartDate;
					// Current-culture date text, with the DateTime.MinValue mapping from the
					// entity getter.
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					if(value != null && value.Length > 0)
						entity.RateTaxStartDate = Convert.ToDateTime(value);
				}
			}
				
			public string RateTaxEndDate
			{
				get
				{
					DateTime? data = entity.RateTaxEndDate;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					// Empty input leaves the end date unchanged, so it cannot be cleared through
					// this setter.
					if(value != null && value.Length > 0)
						entity.RateTaxEndDate = Convert.ToDateTime(value);
				}
			}
				
			public string RateTaxLogicFilter
			{
				get
				{
					System.String data = entity.RateTaxLogicFilter;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					// Empty text is stored as null, which RateTaxLogicFilterIsNull then reports as
					// true.
					if(value == null || value.Length == 0)
						entity.RateTaxLogicFilter = null;
					else
						entity.RateTaxLogicFilter = Convert.ToString(value);
				}
			}

		}
		#endregion
		
		#region Query Logic
		protected void InitQuery(RateTaxQuery query)
		{
			// Hooks the entity's OnQueryLoaded so the rows the query loads populate this entity.
			query.OnLoadDelegate = this.OnQueryLoaded;
			// Only a query without a connection gets the entity's connection, so a query that was
			// given its own connection keeps it.
			if(!query.es2.HasConnection) 
				query.es2.Connection = ((IEntity)this).Connection;
		}
		#endregion
		
		#region GetQuery
		/// <summary>
		/// Gets or sets the associated RateTaxQuery object
		/// </summary>
		public RateTaxQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new RateTaxQuery();
					// Overrides the SQL1RO name the query constructor chose, so the lazily built
					// query uses the entity's current connection.
					this.query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(this.query);
				}
				return this.query;
			}
		}
		#endregion

		#region Load
		/// <summary>
		/// Loads an entity from the database.
		/// </summary>
		/// <param name="query">A query that has enough information to load a single entity</param>
		/// <returns>Returns true on success, false on failure.</returns>
		public bool Load(RateTaxQuery query)
		{
			DateTime then = DateTime.UtcNow;
			// Replaces any earlier query; later reads of Query return this one.
			this.query = query;
			InitQuery(this.query);
			// Despite its name, rowCount holds the bool returned by the query's Load.
			bool rowCount = this.Query.Load();
			DateTime now = DateTime.UtcNow;
			// The record count is always logged as 1, since a single entity is loaded.
			RateTax.LogDatabasePerformance(then, now, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			return rowCount;
		}
		#endregion

		#region GetColumnMaxLength
		public int GetColumnLength(string columnName)
		{
			var metadataColumn = this.Meta.Columns.FindByPropertyName(columnName);
			// Returns 0 when no property has that name; otherwise returns the metadata's
			// CharacterMaxLength.
			return metadataColumn == null ? 0 : (int)metadataColumn.CharacterMaxLength;
		}
		#endregion

		protected override IMetadata Meta
		{
			// Metadata comes from RateTaxMetadata.Meta() on each access rather than being stored
			// in the instance.
			get{ return RateTaxMetadata.Meta();}
		}
	
		
		#region Private Properties
		private RateTaxQuery query;
		#endregion
	}



	[Serializable]
	public abstract class esRateTaxCollection : esEntityCollection<RateTax>
	{		
		#region DatabaseGroup
		
		/// <summary>
		/// Group used for this collection's connection and for the queries it builds; Load
		/// overwrites it with the forced group of the query it is given.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		/// <summary>
		///	  Sets the current ConnectionName for this instance to the specified DatabaseGroupEnum type
		/// </summary>
		/// <param name="databaseGroupEnumVal">The DatabaseGroupEnum type value you want this instance to use</param>
        /// <returns>None</returns>	
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName( DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateTax", "ForceDataBaseGroup");
		}
		#endregion
				
		#region esRateTaxCollection()  Method			
		public esRateTaxCollection()
		{
			// forceDatabaseGroup is still 0 here, so a new collection starts on the group-0 SQL1
			// connection.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName( DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateTax", "Constructor");	
		}
		#endregion

		protected override IMetadata Meta
		{
			get{ return RateTaxMetadata.Meta();}
		}
		
		protected override string GetCollectionName()
		{
			return "RateTaxCollection";
		}

		#region Load
		/// <summary>
		/// Loads the collection from the database based on pagination parameters.
		/// </summary>
		/// <param name="pageSize">The maximum number of records to retrieve.</param>
		/// <param name="pageNumber">The zero based page number to retrieve. IE, use 0 for the first page, 
		/// 1 for the second page, etc.</param>
		/// <param name="orderByItem">An array of string column names, each optionally followed by " ASC" or " DESC"</param>
		/// <returns>Returns true on success, false on failure.</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			RateTaxQuery query = new RateTaxQuery();
			// The group is forced only when positive; otherwise the query keeps the SQL1RO
			// connection set by its constructor.
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// Ordering is added only when at least one item is given, so an empty params array
			// loads pages in the database's default order.
			if(orderByItem.Length > 0)
				query.OrderBy(orderByItem);

			return this.Load(query);
		}
		
		/// <summary>
		/// Loads this collection based on pagination parameters.  Over-rides esEntityCollection.LoadPageBy to use column enum.
		/// </summary>
		/// <param name="pageSize">The maximum number of records to retrieve.</param>
		/// <param name="pageNumber">The zero based page number to retrieve. IE, use 0 for the first page, 
		/// 1 for the second page, etc.</param>
		/// <param name="columnName">The RateTax.esColumnMetadata to sort on.  Note it has to be part of the _columnCollection because it collects the string value from there.</param>
		/// <param name="direction">The esOrderByDirection to use</param>
		/// <returns>Returns true on success, false on failure.</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			RateTaxQuery query = new RateTaxQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// Only string.Empty skips ordering; a null column name is passed on to OrderBy.
			if(columnName != string.Empty)
				query.OrderBy(columnName, direction);
			
			return this.Load(query);
		}
		#endregion
		
		
		#region GetRecordCount()
		/// <summary>
		/// Gets the record count from the database for the collection
		/// </summary>
		/// <returns>
		/// The record count (without paging).
		/// </returns>
		public virtual int GetRecordCount()
		{
			DateTime then = DateTime.UtcNow;
			RateTaxQuery query = new RateTaxQuery();
			// The group is forced even when it is 0, which moves this count from SQL1RO to SQL1.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
      
			// CountAll makes ExecuteScalar return the total row count, ignoring any paging.
			int count = (int)query.ExecuteScalar();
			DateTime now = DateTime.UtcNow;
			RateTax.LogDatabasePerformance(then, now, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}
		#endregion
		
		#region Query Logic
		protected void InitQuery(RateTaxQuery query)
		{
			// Same wiring as the entity's InitQuery, but the fallback connection comes from the
			// collection.
			query.OnLoadDelegate = this.OnQueryLoaded;
			if(!query.es2.HasConnection) 
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}
		#endregion
            
		#region GetQuery
		[BrowsableAttribute( false )]
		public RateTaxQuery Query
		{
			get
			{
				// Unlike the entity's Query, this does not copy the collection's connection name,
				// so a new query keeps the SQL1RO name from its constructor.
				if (this.query == null)
				{
					this.query = new RateTaxQuery();
					InitQuery(this.query);
				}
				
				return this.query;
			}
		}
		#endregion
		
		#region Load
		/// <summary>
		/// Loads the collection based on the supplied query.
		/// </summary>
		/// <param name="query">The query to base the load from.</param>
		/// <returns>Returns true on success, false on failure.</returns>
		public bool Load(RateTaxQuery query)
		{
			DateTime then = DateTime.UtcNow;
			this.query = query;
 			// Copies the query's group into the collection, which resets it to 0 when the query
 			// was never forced.
 			forceDatabaseGroup = this.query.forceDatabaseGroup;
			InitQuery(this.query);
			bool rowCount = this.Query.Load();			
			DateTime now = DateTime.UtcNow;
			RateTax.LogDatabasePerformance(then, now, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);
 			// Only a positive group is pushed onto each loaded entity, giving each one a matching
 			// SQL1 connection name.
 			if(forceDatabaseGroup > 0)
			foreach (RateTax entity in this)
                entity.ForceDataBaseGroup(forceDatabaseGroup);
								
 			return rowCount;
		}
		#endregion
		
		#region GetDynamicQuery; Internal Use Only
		protected override esDynamicQuery GetDynamicQuery()
		{
			// Called by the base collection; it shares the lazily created query with the Query
			// property.
			if (this.query == null)
			{
				this.query = new RateTaxQuery();
				InitQuery(this.query);
			}
      return query;
		}
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException if the base passes any query other than a
			// RateTaxQuery.
			InitQuery((RateTaxQuery)query);
		}
		#endregion
		
		#region Private Properties
		private RateTaxQuery query;
		#endregion
	}


	[Serializable]
	abstract public class esRateTaxQuery : esDynamicQuery
	{		
		#region DatabaseGroup
		
		/// <summary>
		/// Group used when a connection name is chosen; the constructor always sees 0 here.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		/// <summary>
		///	  Sets the current ConnectionName for this instance to the specified DatabaseGroupEnum type
        /// </summary>
        /// <returns>None</returns>		
		
		public void ReadWriteDb()
		{
			// Switches to the SQL1 connection kind for the current group without changing the
			// group.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName( DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateTax", "ReadWriteDb");
		}
	
		/// <summary>
		///	  Sets the current ConnectionName for this instance to the specified DatabaseGroupEnum type
        /// </summary>
        /// <returns>None</returns>		
		
		public void ReadOnlyForceDb()
		{
			// Switches to the SQL1RO_Force kind for the current group.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName( DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "RateTax", "ReadOnlyForceDb");
		}
		
		/// <summary>
		///	  Sets the current ConnectionName for this instance to the specified DatabaseGroupEnum type
		/// </summary>
		/// <param name="databaseGroupEnumVal">The DatabaseGroupEnum type value you want this instance to use</param>
        /// <returns>None</returns>	
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The group must be stored first because the connection-name call on the next line
			// reads it.
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName( DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateTax", "ForceDataBaseGroup");
		}

		public void ForceSQL1CAREWHENUSED()
		{
			// Passes group 0 regardless of forceDatabaseGroup and leaves that field unchanged.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName( DataAccess.SessionData.SQL1RO_Force, 0, "RateTax", "ForceSQL1CAREWHENUSED");  // This should always use Database 0
		}

		#endregion
		
		#region esRateTaxQuery()  Method
						
		public esRateTaxQuery()
		{
			// Queries default to the SQL1RO kind; callers use the methods above to switch kinds.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName( DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "RateTax", "Constructor");	
		}
		#endregion

		protected override IMetadata Meta
		{
			get{ return RateTaxMetadata.Meta();}			
		}
		
		#region GetRecordCount
		/// <summary>
		/// Gets the record count from the database for the query
		/// </summary>
		/// <returns>
		/// The record count (without paging).
		/// </returns>
		public int GetRecordCount()
		{
			DateTime then = DateTime.UtcNow;
			// CountAll is turned on only for this call and turned off again after ExecuteScalar,
			// so later loads through this query return rows.
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			this.es.CountAll = false;
			DateTime now = DateTime.UtcNow;
			RateTax.LogDatabasePerformance(then, now, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);
			return count;
		}
		#endregion
			
		
		public esQueryItem IdRateTax
		{
			// Each access builds a new esQueryItem bound to this query, ready for use in Where or
			// OrderBy expressions.
			get { return new esQueryItem(this, "IdRateTax", esSystemType.Int64);}
		} 
		
		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, "IdClient", esSystemType.Int64);}
		} 
		
		public esQueryItem RateTaxStatus
		{
			get { return new esQueryItem(this, "RateTaxStatus", esSystemType.Int32);}
		} 
		
		public esQueryItem RateTaxCreatedDate
		{
			get { return new esQueryItem(this, "RateTaxCreatedDate", esSystemType.DateTime);}
		} 
		
		public esQueryItem RateTaxCreatedByIdUser
		{
			get { return new esQueryItem(this, "RateTaxCreatedByIdUser", esSystemType.Int64);}
		} 
		
		public esQueryItem RateTaxTitle
		{
			get { return new esQueryItem(this, "RateTaxTitle", esSystemType.String);}
		} 
		
		public esQueryItem RateTaxValue
		{
			get { return new esQueryItem(this, "RateTaxValue", esSystemType.Double);}
		} 
		
		public esQueryItem RateTaxStartDate
		{
			get { return new esQueryItem(this, "RateTaxStartDate", esSystemType.DateTime);}
		} 
		
		public esQueryItem RateTaxEndDate
		{
			get { return new esQueryItem(this, "RateTaxEndDate", esSystemType.DateTime);}
		} 
		
		public esQueryItem RateTaxLogicFilter
		{
			get { return new esQueryItem(this, "RateTaxLogicFilter", esSystemType.String);}
		} 
		
	}



}
