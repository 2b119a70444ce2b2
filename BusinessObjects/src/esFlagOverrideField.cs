/*
 * Abstract entity base for one FlagOverrideField row. It picks a named SQL connection through
 * SessionData, using either the default database group or one set by ForceDataBaseGroup. It loads
 * a row by key with either a dynamic query or a stored procedure, depending on the connection's
 * access type. Typed properties read and write columns through the base entity, truncating strings
 * to the metadata length and clamping dates to the SQL Server range. The nested esStrings class
 * exposes the same columns as text, and SetProperty routes name/value pairs to one or the other.
 * Loads run through a cached FlagOverrideFieldQuery and are timed and logged.
 */
#pragma warning disable 1591

using System;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
    [Serializable]
	abstract public class esFlagOverrideField : esEntity
	{
		/// <summary>
		/// The field initializer has already set forceDatabaseGroup to 0, so a new entity starts on
		/// the default group's connection name.
		/// </summary>
		public esFlagOverrideField()
		{
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "FlagOverrideField", "Constructor");
		}
		
		internal Int32 forceDatabaseGroup = 0;
		/// <summary>
		/// Renames the connection at once, so queries built from this entity afterwards pick up the
		/// new group and name.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "FlagOverrideField", "ForceDataBaseGroup" );
		}
		
		/// <summary>
		/// Allows DataAccess BusinessObjects to get column values via a column name
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		#region LoadByPrimaryKey
		
		/// <summary>
		/// Lets the access type configured on this entity's connection choose between the two load
		/// paths; the overload below lets the caller choose instead.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idFlagOverrideField)
		{
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idFlagOverrideField);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idFlagOverrideField);
		}
		
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Int64 idFlagOverrideField)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idFlagOverrideField);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idFlagOverrideField);
		}

		/// <summary>
		/// Builds a fresh query on this entity's database group, filters it on the key and loads
		/// through Load, which records the timing.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idFlagOverrideField)
		{
			FlagOverrideFieldQuery query = new FlagOverrideFieldQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);

			// This call comes before the name is copied on the next line, so the entity takes
			// whatever connection name ReadWriteDb leaves on the query, and both then share it.
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdFlagOverrideField == idFlagOverrideField);
			return this.Load(query);
		}
		
		/// <summary>
		/// Passes the key as the single parameter IdFlagOverrideField to the procedure named in
		/// es.spLoadByPrimaryKey; this path logs no timing.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idFlagOverrideField)
		{
			esParameters parms = new esParameters();
			parms.Add("IdFlagOverrideField",idFlagOverrideField);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#endregion

        #region IDictionary Members

        /// <summary>
        /// Applies the entries in turn through SetProperty. The first unknown name throws, leaving
        /// earlier entries already applied, and a key that is not a string fails the cast in the
        /// foreach.
        /// </summary>
        override public void SetProperties(System.Collections.IDictionary values)
        {
            foreach (string propertyName in values.Keys)
            {
                this.SetProperty(propertyName, values[propertyName]);
            }
        }

        /// <summary>
        /// Splits known property names by value: null or string values go through the esStrings
        /// wrapper, which parses text into the column type, and any other value goes to the typed
        /// branch. A name missing from the metadata but present as a column is written raw with
        /// SetColumn; any other name throws.
        /// </summary>
        override public void SetProperty(string name, object value)
        {
            if (this.Meta.Columns.FindByPropertyName(name) != null)
            {
                // Example: SetProperty("FlagOverrideId", "42") reaches str.FlagOverrideId, which
                // converts the text to 42 and assigns the typed property.
                // SetProperty("FlagOverrideId", null) reaches the same wrapper, which ignores
                // null, so the value stays unchanged. For FlagOverrideTable and FlagOverrideValue,
                // a null value clears the column.
                if (value == null || value is System.String)
                {
                    #region String values
                    if (name == FlagOverrideFieldMetadata.PropertyNames.IdFlagOverrideField)
                    {
                        this.str.IdFlagOverrideField = (string)value;
                        return;
                    }
                    else if (name == FlagOverrideFieldMetadata.PropertyNames.FlagOverrideTable)
                    {
                        this.str.FlagOverrideTable = (string)value;
                        return;
                    }
                    else if (name == FlagOverrideFieldMetadata.PropertyNames.FlagOverrideId)
                    {
                        this.str.FlagOverrideId = (string)value;
                        return;
                    }
                    else if (name == FlagOverrideFieldMetadata.PropertyNames.FlagOverrideCreatedDate)
                    {
                        this.str.FlagOverrideCreatedDate = (string)value;
                        return;
                    }
                    else if (name == FlagOverrideFieldMetadata.PropertyNames.FlagOverrideCreatedIdUser)
                    {
                        this.str.FlagOverrideCreatedIdUser = (string)value;
                        return;
                    }
                    else if (name == FlagOverrideFieldMetadata.PropertyNames.FlagOverrideValue)
                    {
                        this.str.FlagOverrideValue = (string)value;
                        return;
                    }
                    else if (name == FlagOverrideFieldMetadata.PropertyNames.FlagOverrideStatus)
                    {
                        this.str.FlagOverrideStatus = (string)value;
                        return;
                    }
                    #endregion
                }
                else
                {
                    #region Index 0 Column IdFlagOverrideField
                    // A value of the wrong type skips the assignment but still raises
                    // OnPropertyChanged. The two string columns have no branch here, so a
                    // non-string value for either of them changes nothing.
                    if(name == FlagOverrideFieldMetadata.PropertyNames.IdFlagOverrideField)
                    {
						if(value == null || value is System.Int64)
						{
							this.IdFlagOverrideField = (System.Int64)value;
						}
						OnPropertyChanged(FlagOverrideFieldMetadata.PropertyNames.IdFlagOverrideField);
						return;
					}
                    #endregion 

                    #region Index 2 Column FlagOverrideId
                    else if(name == FlagOverrideFieldMetadata.PropertyNames.FlagOverrideId)
                    {
						if(value == null || value is System.Int64)
						{
							this.FlagOverrideId = (System.Int64)value;
						}
						OnPropertyChanged(FlagOverrideFieldMetadata.PropertyNames.FlagOverrideId);
						return;
					}
                    #endregion 

                    #region Index 3 Column FlagOverrideCreatedDate
                    else if(name == FlagOverrideFieldMetadata.PropertyNames.FlagOverrideCreatedDate)
                    {
						if(value == null || value is System.DateTime)
						{
							this.FlagOverrideCreatedDate = (System.DateTime)value;
						}
						OnPropertyChanged(FlagOverrideFieldMetadata.PropertyNames.FlagOverrideCreatedDate);
						return;
					}
                    #endregion 

                    #region Index 4 Column FlagOverrideCreatedIdUser
                    else if(name == FlagOverrideFieldMetadata.PropertyNames.FlagOverrideCreatedIdUser)
                    {
						if(value == null || value is System.Int64)
						{
							this.FlagOverrideCreatedIdUser = (System.Int64)value;
						}
						OnPropertyChanged(FlagOverrideFieldMetadata.PropertyNames.FlagOverrideCreatedIdUser);
						return;
					}
                    #endregion 

                    #region Index 6 Column FlagOverrideStatus
                    else if(name == FlagOverrideFieldMetadata.PropertyNames.FlagOverrideStatus)
                    {
						if(value == null || value is System.Int32)
						{
							this.FlagOverrideStatus = (System.Int32)value;
						}
						OnPropertyChanged(FlagOverrideFieldMetadata.PropertyNames.FlagOverrideStatus);
						return;
					}
                    #endregion 
                }
            }
            else if (base.ContainsColumn(name))
            {
                // Reaches columns the entity holds that the metadata does not describe, and stores
                // the value without conversion.
                base.SetColumn(name, value);
            }
            else
            {
                throw new Exception("SetProperty Error: '" + name + "' not found");
            }

        }

        #endregion

        #region MyRegion

		/// <summary>
		/// Maps to FlagOverrideField.IdFlagOverrideField
		/// </summary>
		virtual public System.Int64 IdFlagOverrideField
		{
			get
			{
				// .Value on the nullable result throws InvalidOperationException when the column
				// holds null; the other numeric getters and the date getter follow the same rule.
				return base.GetSystemInt64(FlagOverrideFieldMetadata.ColumnNames.IdFlagOverrideField).Value;
			}

			set
			{
				if(base.SetSystemInt64(FlagOverrideFieldMetadata.ColumnNames.IdFlagOverrideField, value))
					OnPropertyChanged(FlagOverrideFieldMetadata.PropertyNames.IdFlagOverrideField);
			}
		}
		
		/// <summary>
		/// Maps to FlagOverrideField.FlagOverrideTable
		/// </summary>
		virtual public System.String FlagOverrideTable
		{
			get
			{
				System.String data = base.GetSystemString(FlagOverrideFieldMetadata.ColumnNames.FlagOverrideTable);
				// A null column reads as an empty string, so callers cannot tell null from empty
				// through this property.
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				// Truncates to the column's CharacterMaxLength when that limit is positive. With a
				// limit of 50, a 60-character value keeps its first 50 characters; a limit of 0
				// leaves the value whole, and a null value passes through to clear the column.
				esColumnMetadata column = this.Meta.Columns.FindByPropertyName(FlagOverrideFieldMetadata.PropertyNames.FlagOverrideTable);
				if (column != null)
				{
					int maxLength = (int)column.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				// The change event fires only when the base setter returns true.
				if(base.SetSystemString(FlagOverrideFieldMetadata.ColumnNames.FlagOverrideTable, value))
					OnPropertyChanged(FlagOverrideFieldMetadata.PropertyNames.FlagOverrideTable);
			}
		}
		
		/// <summary>
		/// Maps to FlagOverrideField.FlagOverrideId
		/// </summary>
		virtual public System.Int64 FlagOverrideId
		{
			get
			{
				return base.GetSystemInt64(FlagOverrideFieldMetadata.ColumnNames.FlagOverrideId).Value;
			}

			set
			{
				if(base.SetSystemInt64(FlagOverrideFieldMetadata.ColumnNames.FlagOverrideId, value))
					OnPropertyChanged(FlagOverrideFieldMetadata.PropertyNames.FlagOverrideId);
			}
		}
		
		/// <summary>
		/// Maps to FlagOverrideField.FlagOverrideCreatedDate
		/// </summary>
		virtual public System.DateTime FlagOverrideCreatedDate
		{
			get
			{
			    System.DateTime? data = base.GetSystemDateTime(FlagOverrideFieldMetadata.ColumnNames.FlagOverrideCreatedDate);
			    // A stored value equal to SqlDateTime.MinValue, which the setter writes in place
			    // of earlier dates, reads back as DateTime.MinValue, so assigning
			    // DateTime.MinValue round-trips.
			    if(data != null && data == SqlDateTime.MinValue.Value)
			        data = DateTime.MinValue;
				return data.Value;
			}
			
			set
			{
				// SQL Server datetime cannot hold dates earlier than SqlDateTime.MinValue, so any
				// value at or before it is stored as that floor.
				if(value <= (DateTime)SqlDateTime.MinValue) value = (DateTime)SqlDateTime.MinValue;
				if(base.SetSystemDateTime(FlagOverrideFieldMetadata.ColumnNames.FlagOverrideCreatedDate, value))
					OnPropertyChanged(FlagOverrideFieldMetadata.PropertyNames.FlagOverrideCreatedDate);
			}
		}
		
		/// <summary>
		/// Maps to FlagOverrideField.FlagOverrideCreatedIdUser
		/// </summary>
		virtual public System.Int64 FlagOverrideCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64(FlagOverrideFieldMetadata.ColumnNames.FlagOverrideCreatedIdUser).Value;
			}

			set
			{
				if(base.SetSystemInt64(FlagOverrideFieldMetadata.ColumnNames.FlagOverrideCreatedIdUser, value))
					OnPropertyChanged(FlagOverrideFieldMetadata.PropertyNames.FlagOverrideCreatedIdUser);
			}
		}
		
		/// <summary>
		/// Maps to FlagOverrideField.FlagOverrideValue
		/// </summary>
		virtual public System.String FlagOverrideValue
		{
			get
			{
				System.String data = base.GetSystemString(FlagOverrideFieldMetadata.ColumnNames.FlagOverrideValue);
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				// Uses the same truncation rule as FlagOverrideTable, with this column's own
				// metadata length.
				esColumnMetadata column = this.Meta.Columns.FindByPropertyName(FlagOverrideFieldMetadata.PropertyNames.FlagOverrideValue);
				if (column != null)
				{
					int maxLength = (int)column.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(FlagOverrideFieldMetadata.ColumnNames.FlagOverrideValue, value))
					OnPropertyChanged(FlagOverrideFieldMetadata.PropertyNames.FlagOverrideValue);
			}
		}
		
		/// <summary>
		/// Maps to FlagOverrideField.FlagOverrideStatus
		/// </summary>
		virtual public System.Int32 FlagOverrideStatus
		{
			get
			{
				return base.GetSystemInt32(FlagOverrideFieldMetadata.ColumnNames.FlagOverrideStatus).Value;
			}

			set
			{
				if(base.SetSystemInt32(FlagOverrideFieldMetadata.ColumnNames.FlagOverrideStatus, value))
					OnPropertyChanged(FlagOverrideFieldMetadata.PropertyNames.FlagOverrideStatus);
			}
		}
		
		#endregion
		
		#region String Properties
		
		/// <summary>
		/// Created on first use and kept for the life of the entity; Browsable(false) hides it from
		/// designers.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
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
        /// NonSerialized, so a deserialized entity starts with null here and str rebuilds the
        /// wrapper on its next access.
        /// </summary>
        [NonSerialized]
        private esStrings esstrings;

		/// <summary>
		/// Text view of the entity's columns. Getters format the typed value, and setters parse the
		/// text and assign the typed property, so truncation, date clamping and change events still
		/// apply.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esFlagOverrideField entity)
			{
				this.entity = entity;
			}
			
			public System.String IdFlagOverrideField
			{
				get
				{
					System.Int64? data = entity.IdFlagOverrideField;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				// Null or empty text is ignored rather than clearing the key; non-numeric text
				// makes Convert.ToInt64 throw FormatException.
				set
				{
					if (!System.String.IsNullOrEmpty(value))
						entity.IdFlagOverrideField = Convert.ToInt64(value);
				}
			}

			public System.String FlagOverrideTable
			{
				get
				{
					System.String data = entity.FlagOverrideTable;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// For string columns, empty text clears the column to null instead of storing
					// an empty string.
					if (System.String.IsNullOrEmpty(value))
						entity.FlagOverrideTable = null;
					else
						entity.FlagOverrideTable = Convert.ToString(value);
				}
			}
			
			public System.String FlagOverrideId
			{
				get
				{
					System.Int64? data = entity.FlagOverrideId;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (!System.String.IsNullOrEmpty(value))
						entity.FlagOverrideId = Convert.ToInt64(value);
				}
			}
			
			public System.String FlagOverrideCreatedDate
			{
				get
				{
					System.DateTime? data = entity.FlagOverrideCreatedDate;
					// Formats with DateTime.ToString, so the text depends on the current culture.
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Convert.ToDateTime parses using the current culture; null or empty text
					// leaves the date unchanged.
					if (!System.String.IsNullOrEmpty(value))
						entity.FlagOverrideCreatedDate = Convert.ToDateTime(value);
				}
			}
			
			public System.String FlagOverrideCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.FlagOverrideCreatedIdUser;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (!System.String.IsNullOrEmpty(value))
						entity.FlagOverrideCreatedIdUser = Convert.ToInt64(value);
				}
			}
			
			public System.String FlagOverrideValue
			{
				get
				{
					System.String data = entity.FlagOverrideValue;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (System.String.IsNullOrEmpty(value))
						entity.FlagOverrideValue = null;
					else
						entity.FlagOverrideValue = Convert.ToString(value);
				}
			}
			
			public System.String FlagOverrideStatus
			{
				get
				{
					System.Int32? data = entity.FlagOverrideStatus;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (!System.String.IsNullOrEmpty(value))
						entity.FlagOverrideStatus = Convert.ToInt32(value);
				}
			}
			

			private esFlagOverrideField entity;
		}
		
		#endregion

		#region esDataRequest Members

		/// <summary>
		/// Every entity shares the singleton returned by FlagOverrideFieldMetadata.Meta().
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return FlagOverrideFieldMetadata.Meta();
			}
		}
		
		/// <summary>
		/// Created lazily, with the entity's connection name at that moment. A later rename through
		/// ForceDataBaseGroup does not reach a query that already exists.
		/// </summary>
		public FlagOverrideFieldQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new FlagOverrideFieldQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		/// <summary>
		/// Replaces the cached query with the caller's, hooks it to this entity and runs it. It
		/// then logs the elapsed UTC time with a row count of 1 and the text of the last query.
		/// </summary>
		public bool Load(FlagOverrideFieldQuery query)
		{
			DateTime startTime = DateTime.UtcNow;
			this.query = query;
			this.InitQuery(this.query);
			
			bool success = this.Query.Load() ;
			DateTime endTime = DateTime.UtcNow;
			
			FlagOverrideField.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			
			return success;
		}
		
		/// <summary>
		/// Routes loaded data back through OnQueryLoaded. A query that already has a connection
		/// keeps it; otherwise it borrows the entity's connection.
		/// </summary>
		protected void InitQuery(FlagOverrideFieldQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if(!query.es2.HasConnection) query.es2.Connection = this.Connection;
		}

		private FlagOverrideFieldQuery query;
		#endregion

        /// <summary>
        /// Looks up the name as a property name and returns that column's character limit, or 0
        /// when no such property exists.
        /// </summary>
        public int GetColumnLength(string columnName)
        {
            var column = this.Meta.Columns.FindByPropertyName(columnName);
            if (column != null)
                return (int)column.CharacterMaxLength;
            else
                return 0;
        }
	}
}
