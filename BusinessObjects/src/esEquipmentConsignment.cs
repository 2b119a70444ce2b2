/*
 * Maps one row of the EquipmentConsignment table onto an EntitySpaces entity with typed
 * properties, string views and loading logic. The connection name comes from SessionData using a
 * database group number, and ForceDataBaseGroup can change that group after construction.
 * LoadByPrimaryKey loads a row either through a filtered EquipmentConsignmentQuery or through a
 * stored procedure, depending on the access type. Load hands the query to InitQuery and reuses it
 * through the Query property, then logs timing for each load. SetProperty sends strings to the
 * nested esStrings wrapper, which parses them into the typed properties, and sends typed values
 * straight to those properties.
 */
using System;
using DataAccess;
using System.Collections.Generic;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;


namespace BusinessObjects
{
	[Serializable]
	abstract public class esEquipmentConsignment : esEntity
	{
		/// <summary>
		/// Database group passed to SessionData.GetSqlConnName; field initializers run before the
		/// constructor body, so the constructor always resolves the connection with group 0.
		/// </summary>
		internal int forceDatabaseGroup = 0;

        public esEquipmentConsignment() 
		{
            // Picks the named connection for group 0. A different group only applies after
            // ForceDataBaseGroup is called.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1 , forceDatabaseGroup , "EquipmentConsignment" ,  "Constructor");
		}

        /// <summary>
        /// Stores the group and resolves the connection name again, so loads after this call use
        /// it. LoadByPrimaryKeyDynamic also copies the group onto the query it builds.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "EquipmentConsignment", "ForceDataBaseGroup");
        }

		public object GetColumn(string columnName)
		{
			// The base column value and its name both pass through GlobalMetadata.GetColumnCheck,
			// and its result is returned.
			return GlobalMetadata.GetColumnCheck( base.GetColumn(columnName) , columnName);
		}

		#region LoadBy Methods

		/// <summary>
		/// Loads a single row of via the primary key
		/// </summary>
		/// <param name="idEquipmentConsignment">PK: EquipmentConsignment.IdEquipmentConsignment</param>
		/// <returns>Returns true on success, false on failure.</returns>
		virtual public bool LoadByPrimaryKey(System.Int64 idEquipmentConsignment)
		{
				
			// The access type comes from the entity's current connection, so calling
			// ForceDataBaseGroup first can change which branch runs.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idEquipmentConsignment);
			else
				return LoadByPrimaryKeyStoredProcedure(idEquipmentConsignment);
		}
		
		/// <summary>
		/// Loads a single row of via the primary key
		/// </summary>
		/// <param name="sqlAccessType">An enum value of either DynamicSQL or StoredProcedure</param>
		/// <param name="idEquipmentConsignment">PK: EquipmentConsignment.IdEquipmentConsignment</param>
		/// <returns>Returns true on success, false on failure.</returns>
		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idEquipmentConsignment)
		{
			
			// Same branching as the overload above, but the caller chooses the access type instead
			// of the connection.
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idEquipmentConsignment);
			else	
				return LoadByPrimaryKeyStoredProcedure(idEquipmentConsignment);
		}

		/// <summary>
		/// Loads a single row of via the primary key using dynamic SQL.
		/// </summary>
		/// <param name="idEquipmentConsignment">PK: EquipmentConsignment.IdEquipmentConsignment</param>
		/// <remarks>Loads using Dynamic SQL.</remarks>
		/// <returns>Returns true on success, false on failure.</returns>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idEquipmentConsignment)
		{

            // A fresh query is built for each call, and Load then keeps it as this entity's query.
            EquipmentConsignmentQuery obj = new EquipmentConsignmentQuery();
            // The database group has to be set before the connection name is copied below, so the
            // query and the entity point at the same database.
            obj.ForceDataBaseGroup(this.forceDatabaseGroup); 
			obj.ReadWriteDb();
            // The entity takes the query's connection name, so later saves go to the connection
            // the row was read from.
            this.es.Connection.Name = obj.es2.Connection.Name;
			obj.Where(obj.IdEquipmentConsignment == idEquipmentConsignment);
			
			// Load returns the base query result and also writes a performance log entry.
			return Load(obj);
		}
		
		/// <summary>
		/// Loads a single row of via the primary key using stored proceures.
		/// </summary>
		/// <param name="idEquipmentConsignment">PK: EquipmentConsignment.IdEquipmentConsignment</param>
		/// <remarks>Loads using Stored Procedures.</remarks>
		/// <returns>Returns true on success, false on failure.</returns>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idEquipmentConsignment)
		{
			esParameters parms = new esParameters();
			// The parameter name has to match the stored procedure's parameter, since it is bound
			// by name.
			parms.Add("IdEquipmentConsignment",idEquipmentConsignment);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		/// <summary>
		/// Applies each key in turn through SetProperty. An unknown key throws partway through, and
		/// keys applied before it stay set.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
        {
            foreach (string propertyName in values.Keys)
            {
                this.SetProperty(propertyName, values[propertyName]);
            }   
        }

        /// <summary>
        /// Chooses one of three routes: a mapped property name, an extra column in the row, or an
        /// exception. For example, "IdClient" with "42" parses to 42, and "IdClient" with "" clears
        /// it to null.
        /// </summary>
        public override void SetProperty(string name, object value)
        {
            if (Meta.Columns.FindByPropertyName(name) != null)
            {
                // Null and string values go through the str wrappers, which parse text.
                // Non-nullable fields such as EquipmentConsignmentCount keep their old value when
                // given null or "", while nullable fields are set to null.
                if (value == null || value is System.String)
                {
                    switch (name)
                    {
                        case EquipmentConsignmentMetadata.PropertyNames.IdEquipmentConsignment: this.str.IdEquipmentConsignment = (string)value; break;
                        case EquipmentConsignmentMetadata.PropertyNames.IdEquipmentType: this.str.IdEquipmentType = (string)value; break;
                        case EquipmentConsignmentMetadata.PropertyNames.EquipmentConsignmentStatus: this.str.EquipmentConsignmentStatus = (string)value; break;
                        case EquipmentConsignmentMetadata.PropertyNames.EquipmentConsignmentExportCheckType: this.str.EquipmentConsignmentExportCheckType = (string)value; break;
                        case EquipmentConsignmentMetadata.PropertyNames.EquipmentCreatedDate: this.str.EquipmentCreatedDate = (string)value; break;
                        case EquipmentConsignmentMetadata.PropertyNames.EquipmentModifiedByIdUser: this.str.EquipmentModifiedByIdUser = (string)value; break;
                        case EquipmentConsignmentMetadata.PropertyNames.EquipmentIdConsignment: this.str.EquipmentIdConsignment = (string)value; break;
                        case EquipmentConsignmentMetadata.PropertyNames.EquipmentIdConsignmentItem: this.str.EquipmentIdConsignmentItem = (string)value; break;
                        case EquipmentConsignmentMetadata.PropertyNames.EquipmentConsignmentCount: this.str.EquipmentConsignmentCount = (string)value; break;
                        case EquipmentConsignmentMetadata.PropertyNames.EquipmentConsignmentReferences: this.str.EquipmentConsignmentReferences = (string)value; break;
                        case EquipmentConsignmentMetadata.PropertyNames.EquipmentConsignmentSetDirectViaUser: this.str.EquipmentConsignmentSetDirectViaUser = (string)value; break;
                        case EquipmentConsignmentMetadata.PropertyNames.IdClient: this.str.IdClient = (string)value; break;
                    }
                }
                else
                {
                    // Typed values are used as they are. In each case the type check guards only
                    // the assignment, so OnPropertyChanged is raised even when a mismatched type
                    // leaves the field unchanged.
                    switch (name)
                    {
                        // EquipmentConsignmentReferences has no case in this switch, so a
                        // non-string value for it changes nothing.
                        case EquipmentConsignmentMetadata.PropertyNames.IdEquipmentConsignment: if (value == null || value is System.Int64) this.IdEquipmentConsignment = (System.Int64)value; OnPropertyChanged(EquipmentConsignmentMetadata.PropertyNames.IdEquipmentConsignment); break;
                        case EquipmentConsignmentMetadata.PropertyNames.IdEquipmentType: if (value == null || value is System.Int64) this.IdEquipmentType = (System.Nullable<System.Int64>)value; OnPropertyChanged(EquipmentConsignmentMetadata.PropertyNames.IdEquipmentType); break;
                        case EquipmentConsignmentMetadata.PropertyNames.EquipmentConsignmentStatus: if (value == null || value is System.Int32) this.EquipmentConsignmentStatus = (System.Int32)value; OnPropertyChanged(EquipmentConsignmentMetadata.PropertyNames.EquipmentConsignmentStatus); break;
                        case EquipmentConsignmentMetadata.PropertyNames.EquipmentConsignmentExportCheckType: if (value == null || value is System.Int32) this.EquipmentConsignmentExportCheckType = (System.Int32)value; OnPropertyChanged(EquipmentConsignmentMetadata.PropertyNames.EquipmentConsignmentExportCheckType); break;
                        case EquipmentConsignmentMetadata.PropertyNames.EquipmentCreatedDate: if (value == null || value is System.DateTime) this.EquipmentCreatedDate = (System.DateTime)value; OnPropertyChanged(EquipmentConsignmentMetadata.PropertyNames.EquipmentCreatedDate); break;
                        case EquipmentConsignmentMetadata.PropertyNames.EquipmentModifiedByIdUser: if (value == null || value is System.Int64) this.EquipmentModifiedByIdUser = (System.Nullable<System.Int64>)value; OnPropertyChanged(EquipmentConsignmentMetadata.PropertyNames.EquipmentModifiedByIdUser); break;
                        case EquipmentConsignmentMetadata.PropertyNames.EquipmentIdConsignment: if (value == null || value is System.Int64) this.EquipmentIdConsignment = (System.Nullable<System.Int64>)value; OnPropertyChanged(EquipmentConsignmentMetadata.PropertyNames.EquipmentIdConsignment); break;
                        case EquipmentConsignmentMetadata.PropertyNames.EquipmentIdConsignmentItem: if (value == null || value is System.Int64) this.EquipmentIdConsignmentItem = (System.Nullable<System.Int64>)value; OnPropertyChanged(EquipmentConsignmentMetadata.PropertyNames.EquipmentIdConsignmentItem); break;
                        case EquipmentConsignmentMetadata.PropertyNames.EquipmentConsignmentCount: if (value == null || value is System.Int32) this.EquipmentConsignmentCount = (System.Int32)value; OnPropertyChanged(EquipmentConsignmentMetadata.PropertyNames.EquipmentConsignmentCount); break;
                        case EquipmentConsignmentMetadata.PropertyNames.EquipmentConsignmentSetDirectViaUser: if (value == null || value is System.Boolean) this.EquipmentConsignmentSetDirectViaUser = (System.Nullable<System.Boolean>)value; OnPropertyChanged(EquipmentConsignmentMetadata.PropertyNames.EquipmentConsignmentSetDirectViaUser); break;
                        case EquipmentConsignmentMetadata.PropertyNames.IdClient: if (value == null || value is System.Int64) this.IdClient = (System.Nullable<System.Int64>)value; OnPropertyChanged(EquipmentConsignmentMetadata.PropertyNames.IdClient); break;
                    }
                }
            }
            else if (this.ContainsColumn(name))
            {
                // Names that are not mapped properties but exist as columns in the row, such as
                // extra columns from a joined query, are written straight to the column.
                this.SetColumn(name, value);
            }
            else
            {
                // The exception names the bad key, which makes a failing SetProperties call easy
                // to trace.
                throw new Exception("SetProperty Error: '" + name + "' not found");
            }

        }


		#region Properties		
					
		/// <summary>
		/// Primary key property. The getter calls .Value on the nullable base result, so reading it
		/// before any value is loaded or set throws InvalidOperationException.
		/// </summary>
		public virtual System.Int64 IdEquipmentConsignment
		{
			get
			{
				return base.GetSystemInt64(EquipmentConsignmentMetadata.ColumnNames.IdEquipmentConsignment).Value;
			}
			
			set
			{
				// Change notification is raised only when the base setter returns true. The other
				// typed setters in this class follow the same pattern.
				if(base.SetSystemInt64(EquipmentConsignmentMetadata.ColumnNames.IdEquipmentConsignment, value))
					OnPropertyChanged(EquipmentConsignmentMetadata.PropertyNames.IdEquipmentConsignment);
			}
		}
		
		/// <summary>
		/// Nullable column: the getter returns the base value as is, so an unset column reads as
		/// null rather than throwing.
		/// </summary>
		public virtual System.Nullable<System.Int64> IdEquipmentType
		{
			get
			{
				return base.GetSystemInt64(EquipmentConsignmentMetadata.ColumnNames.IdEquipmentType);
			}
			
			set
			{
				if(base.SetSystemInt64(EquipmentConsignmentMetadata.ColumnNames.IdEquipmentType, value))
					OnPropertyChanged(EquipmentConsignmentMetadata.PropertyNames.IdEquipmentType);
			}
		}
		
		/// <summary>
		/// Non-nullable Int32 column. Like the primary key, reading it while the column holds no
		/// value throws.
		/// </summary>
		public virtual System.Int32 EquipmentConsignmentStatus
		{
			get
			{
				return base.GetSystemInt32(EquipmentConsignmentMetadata.ColumnNames.EquipmentConsignmentStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(EquipmentConsignmentMetadata.ColumnNames.EquipmentConsignmentStatus, value))
					OnPropertyChanged(EquipmentConsignmentMetadata.PropertyNames.EquipmentConsignmentStatus);
			}
		}
		
		public virtual System.Int32 EquipmentConsignmentExportCheckType
		{
			get
			{
				return base.GetSystemInt32(EquipmentConsignmentMetadata.ColumnNames.EquipmentConsignmentExportCheckType).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(EquipmentConsignmentMetadata.ColumnNames.EquipmentConsignmentExportCheckType, value))
					OnPropertyChanged(EquipmentConsignmentMetadata.PropertyNames.EquipmentConsignmentExportCheckType);
			}
		}
		
		/// <summary>
		/// Converts between DateTime.MinValue in code and SqlDateTime.MinValue in storage, because
		/// SQL datetime cannot hold earlier values.
		/// </summary>
		public virtual System.DateTime EquipmentCreatedDate
		{
			get
			{
				System.DateTime datetime = base.GetSystemDateTime(EquipmentConsignmentMetadata.ColumnNames.EquipmentCreatedDate).Value;

				// Setting DateTime.MinValue stores SqlDateTime.MinValue, and this check turns that
				// back into DateTime.MinValue, so the value round-trips.
				if (datetime == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					datetime = System.DateTime.MinValue;
				}

				return datetime;
			}
			
			set
			{
				// Any earlier value, not only DateTime.MinValue, is raised to
				// SqlDateTime.MinValue. On read it comes back as DateTime.MinValue, not as the
				// value that was set.
				if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				}
				

				if (base.SetSystemDateTime(EquipmentConsignmentMetadata.ColumnNames.EquipmentCreatedDate, value))
					OnPropertyChanged(EquipmentConsignmentMetadata.PropertyNames.EquipmentCreatedDate);
			}
		}
		
		public virtual System.Nullable<System.Int64> EquipmentModifiedByIdUser
		{
			get
			{
				return base.GetSystemInt64(EquipmentConsignmentMetadata.ColumnNames.EquipmentModifiedByIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(EquipmentConsignmentMetadata.ColumnNames.EquipmentModifiedByIdUser, value))
					OnPropertyChanged(EquipmentConsignmentMetadata.PropertyNames.EquipmentModifiedByIdUser);
			}
		}
		
		public virtual System.Nullable<System.Int64> EquipmentIdConsignment
		{
			get
			{
				return base.GetSystemInt64(EquipmentConsignmentMetadata.ColumnNames.EquipmentIdConsignment);
			}
			
			set
			{
				if(base.SetSystemInt64(EquipmentConsignmentMetadata.ColumnNames.EquipmentIdConsignment, value))
					OnPropertyChanged(EquipmentConsignmentMetadata.PropertyNames.EquipmentIdConsignment);
			}
		}
		
		public virtual System.Nullable<System.Int64> EquipmentIdConsignmentItem
		{
			get
			{
				return base.GetSystemInt64(EquipmentConsignmentMetadata.ColumnNames.EquipmentIdConsignmentItem);
			}
			
			set
			{
				if(base.SetSystemInt64(EquipmentConsignmentMetadata.ColumnNames.EquipmentIdConsignmentItem, value))
					OnPropertyChanged(EquipmentConsignmentMetadata.PropertyNames.EquipmentIdConsignmentItem);
			}
		}
		
		public virtual System.Int32 EquipmentConsignmentCount
		{
			get
			{
				return base.GetSystemInt32(EquipmentConsignmentMetadata.ColumnNames.EquipmentConsignmentCount).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(EquipmentConsignmentMetadata.ColumnNames.EquipmentConsignmentCount, value))
					OnPropertyChanged(EquipmentConsignmentMetadata.PropertyNames.EquipmentConsignmentCount);
			}
		}
		
		/// <summary>
		/// Gets or sets the EquipmentConsignmentReferences property, and if null returns the defaultValue.
		/// </summary>
		/// <param name="defaultValue">Returns this value if the property is null.</param>
		/// <returns>Returns the property value, or defaultValue if the property is null.</returns>
		virtual public System.String EquipmentConsignmentReferencesOrDefaultValue(System.String defaultValue)
		{
			// Checks the raw column, because the EquipmentConsignmentReferences getter turns null
			// into String.Empty and would hide it.
			if (this.GetSystemString(EquipmentConsignmentMetadata.ColumnNames.EquipmentConsignmentReferences) == null)
				return defaultValue;
			else
				return this.EquipmentConsignmentReferences;
		}
		
		/// <summary>
		/// Only way besides the method above to tell a stored null from a stored empty string,
		/// since both read as "" through the property.
		/// </summary>
		virtual public bool EquipmentConsignmentReferencesIsNull
        {
			get => this.GetSystemString(EquipmentConsignmentMetadata.ColumnNames.EquipmentConsignmentReferences) == null;
        }
		
		virtual public System.String EquipmentConsignmentReferences
		{
			get
			{
				// Null is reported as String.Empty, so the getter never returns null.
				if (this.GetSystemString(EquipmentConsignmentMetadata.ColumnNames.EquipmentConsignmentReferences) == null)
					return String.Empty;
				else
					return base.GetSystemString(EquipmentConsignmentMetadata.ColumnNames.EquipmentConsignmentReferences);
			}
			
			set
			{				
				// Looks up the column by property name to find its maximum length, and skips
				// truncation if no metadata is found.
				esColumnMetadata col1 = Meta.Columns.FindByPropertyName("EquipmentConsignmentReferences");
				if(null != col1)
				{
					int len1 = (int)col1.CharacterMaxLength;							
					// Truncates silently instead of failing at save time. With a maximum of 50, a
					// 60-character value keeps its first 50 characters, and a length of zero or
					// less skips truncation.
					if(value != null && value.Length > len1 && len1 > 0)
						value = value.Substring(0, len1);
				}

				
				// Null is passed through, so the column can still be cleared even though the
				// getter reports it as "".
				if(base.SetSystemString(EquipmentConsignmentMetadata.ColumnNames.EquipmentConsignmentReferences, value))
					OnPropertyChanged(EquipmentConsignmentMetadata.PropertyNames.EquipmentConsignmentReferences);
			}
		}
		
		/// <summary>
		/// Nullable flag column. The str wrapper parses it with Convert.ToBoolean, which accepts
		/// "True" or "False" but not "1".
		/// </summary>
		public virtual System.Nullable<System.Boolean> EquipmentConsignmentSetDirectViaUser
		{
			get
			{
				return base.GetSystemBoolean(EquipmentConsignmentMetadata.ColumnNames.EquipmentConsignmentSetDirectViaUser);
			}
			
			set
			{
				if(base.SetSystemBoolean(EquipmentConsignmentMetadata.ColumnNames.EquipmentConsignmentSetDirectViaUser, value))
					OnPropertyChanged(EquipmentConsignmentMetadata.PropertyNames.EquipmentConsignmentSetDirectViaUser);
			}
		}
		
		public virtual System.Nullable<System.Int64> IdClient
		{
			get
			{
				return base.GetSystemInt64(EquipmentConsignmentMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(EquipmentConsignmentMetadata.ColumnNames.IdClient, value))
					OnPropertyChanged(EquipmentConsignmentMetadata.PropertyNames.IdClient);
			}
		}
		#endregion		

		#region String Properties

		/// <summary>
		/// Created lazily on first use. Its backing field is not serialized, so after
		/// deserialization a new wrapper is built on next access.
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
		/// Text view of every column, used by SetProperty for string input. Getters format through
		/// Convert.ToString and setters parse through Convert, which throws FormatException or
		/// OverflowException on bad text.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esEquipmentConsignment entity)
			{
				this.entity = entity;
			}
			
			public System.String IdEquipmentConsignment
			{
				get
				{
					// The entity property is non-nullable, so data is never null here, and an
					// unset key throws inside the entity getter instead.
					System.Nullable<System.Int64> data = entity.IdEquipmentConsignment;
					if (data == null)
						return String.Empty;
					
					return Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text leaves the key unchanged, because the typed property
					// cannot hold null.
					if (!(value == null || value.Length == 0))
						entity.IdEquipmentConsignment = Convert.ToInt64(value);
				}
			}

			public System.String IdEquipmentType
			{
				get
				{
					System.Nullable<System.Int64> data = entity.IdEquipmentType;
					if (data == null)
						return String.Empty;
					
					return Convert.ToString(data);
				}
				
				set
				{
					// For nullable columns, empty text clears the value to null instead of being
					// ignored.
					if (value == null || value.Length == 0)
						entity.IdEquipmentType = null;
					else
						entity.IdEquipmentType = Convert.ToInt64(value);
				}
			}

			public System.String EquipmentConsignmentStatus
			{
				get
				{
					System.Nullable<System.Int32> data = entity.EquipmentConsignmentStatus;
					if (data == null)
						return String.Empty;
					
					return Convert.ToString(data);
				}
				
				set
				{
					if (!(value == null || value.Length == 0))
						entity.EquipmentConsignmentStatus = Convert.ToInt32(value);
				}
			}

			public System.String EquipmentConsignmentExportCheckType
			{
				get
				{
					System.Nullable<System.Int32> data = entity.EquipmentConsignmentExportCheckType;
					if (data == null)
						return String.Empty;
					
					return Convert.ToString(data);
				}
				
				set
				{
					if (!(value == null || value.Length == 0))
						entity.EquipmentConsignmentExportCheckType = Convert.ToInt32(value);
				}
			}

			/// <summary>
			/// Formatting and parsing use the current culture, so a date written on one culture
			/// setting may not parse back under another.
			/// </summary>
			public System.String EquipmentCreatedDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.EquipmentCreatedDate;
					if (data == null)
						return String.Empty;
					
					return Convert.ToString(data);
				}
				
				set
				{
					// Empty text leaves the date unchanged. Otherwise the value passes through the
					// entity setter, which clamps it to SqlDateTime.MinValue.
					if (!(value == null || value.Length == 0))
						entity.EquipmentCreatedDate = Convert.ToDateTime(value);
				}
			}

			public System.String EquipmentModifiedByIdUser
			{
				get
				{
					System.Nullable<System.Int64> data = entity.EquipmentModifiedByIdUser;
					if (data == null)
						return String.Empty;
					
					return Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.EquipmentModifiedByIdUser = null;
					else
						entity.EquipmentModifiedByIdUser = Convert.ToInt64(value);
				}
			}

			public System.String EquipmentIdConsignment
			{
				get
				{
					System.Nullable<System.Int64> data = entity.EquipmentIdConsignment;
					if (data == null)
						return String.Empty;
					
					return Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.EquipmentIdConsignment = null;
					else
						entity.EquipmentIdConsignment = Convert.ToInt64(value);
				}
			}

			public System.String EquipmentIdConsignmentItem
			{
				get
				{
					System.Nullable<System.Int64> data = entity.EquipmentIdConsignmentItem;
					if (data == null)
						return String.Empty;
					
					return Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.EquipmentIdConsignmentItem = null;
					else
						entity.EquipmentIdConsignmentItem = Convert.ToInt64(value);
				}
			}

			public System.String EquipmentConsignmentCount
			{
				get
				{
					System.Nullable<System.Int32> data = entity.EquipmentConsignmentCount;
					if (data == null)
						return String.Empty;
					
					return Convert.ToString(data);
				}
				
				set
				{
					if (!(value == null || value.Length == 0))
						entity.EquipmentConsignmentCount = Convert.ToInt32(value);
				}
			}

			/// <summary>
			/// The entity getter never returns null, so a stored null and an empty string both read
			/// as "".
			/// </summary>
			public System.String EquipmentConsignmentReferences
			{
				get
				{
					System.String data = entity.EquipmentConsignmentReferences;
					if (data == null)
						return String.Empty;
					
					return Convert.ToString(data);
				}
				
				set
				{
					// Empty text is stored as null, not as an empty string, and other text is
					// still truncated by the entity setter.
					if (value == null || value.Length == 0)
						entity.EquipmentConsignmentReferences = null;
					else
						entity.EquipmentConsignmentReferences = Convert.ToString(value);
				}
			}

			public System.String EquipmentConsignmentSetDirectViaUser
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.EquipmentConsignmentSetDirectViaUser;
					if (data == null)
						return String.Empty;
					
					return Convert.ToString(data);
				}
				
				set
				{
					// Parsed by Convert.ToBoolean, so values like "yes" or "1" throw
					// FormatException.
					if (value == null || value.Length == 0)
						entity.EquipmentConsignmentSetDirectViaUser = null;
					else
						entity.EquipmentConsignmentSetDirectViaUser = Convert.ToBoolean(value);
				}
			}

			public System.String IdClient
			{
				get
				{
					System.Nullable<System.Int64> data = entity.IdClient;
					if (data == null)
						return String.Empty;
					
					return Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64(value);
				}
			}

			/// <summary>
			/// Owning entity; every wrapper property reads from it and writes to it.
			/// </summary>
			private esEquipmentConsignment entity;
		}
		#endregion
		
		#region MetaData
		
		/// <summary>
		/// Supplies the column metadata used by SetProperty, the EquipmentConsignmentReferences
		/// length check and GetColumnLength.
		/// </summary>
		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return EquipmentConsignmentMetadata.Meta();
			}
		}
		
		#endregion
	

		#region Query Logic
		protected void InitQuery(EquipmentConsignmentQuery query)
		{
			// Connects the query to this entity's OnQueryLoaded handler, so results loaded by the
			// query reach this entity.
			query.OnLoadDelegate = this.OnQueryLoaded;

            // A connection already on the query is kept, so one prepared through the query's own
            // ForceDataBaseGroup is not replaced.
            if (!query.es2.HasConnection)
            {
                query.es2.Connection = ((IEntity)this).Connection;
            }
		}
		
        /// <summary>
        /// The query passed in replaces any earlier one and stays stored, so later reads of Query
        /// return it.
        /// </summary>
        public bool Load(EquipmentConsignmentQuery query)
		{
			// Wall-clock UTC times around the load are handed to the logging call.
			var timeBegin = DateTime.UtcNow;
			this.query = query;
			InitQuery(this.query);
            // The Query getter returns the query just stored, because the field is no longer null.
            var returnResult = Query.Load();
			var timeEnd = DateTime.UtcNow;
			// Logged as a Load of one row, along with the text of the query that last ran.
			EquipmentConsignment.LogDatabasePerformance(timeBegin, timeEnd, DataAccess.QueryTypes.Load, 1, Query.es.LastQuery);
			return returnResult;
		}
		
		/// <summary>
		/// 	Used internally for retrieving EquipmentConsignmentQuery objects.
		/// </summary>
		public EquipmentConsignmentQuery Query
		{
			// Lazily builds a default query when Load has not supplied one.
			get
			{
				if (query == null)
				{
					query = new EquipmentConsignmentQuery();
					// The entity's connection name is copied before InitQuery, so the new query
					// targets the same database as the entity.
					query.es2.Connection.Name = es.Connection.Name;
                    InitQuery(query);
				}

				return query;
			}
		}
		
		#endregion

		/// <summary>
		/// Most recent query given to Load or created by Query. Other callers of Load and Query
		/// reuse it.
		/// </summary>
		private EquipmentConsignmentQuery query;
	
		/// <summary>
		/// Not serialized, so it is rebuilt by the str getter on demand.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

		#region Column Length
		/// <summary>
		/// Looks the name up as a property name, even though the parameter is called columnName.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			var meta = Meta.Columns.FindByPropertyName(columnName);
			if (meta != null)
            {
				return (int)meta.CharacterMaxLength;
			}
			// Unknown names give 0, the same value the References setter treats as no limit.
			return 0;
		}
		#endregion
	}
}
