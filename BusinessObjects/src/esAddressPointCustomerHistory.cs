using System;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using BusinessObjects;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'AddressPointCustomerHistory' table
	/// </summary>

	[Serializable]
	public abstract class esAddressPointCustomerHistory : esEntity
	{
		/// <summary>
		/// 
		/// This force the DB connection to be one of the Data Base Group Connection as Specified in the database group enum class and the table access declaration attribute.
		/// 
		///</summary>
		internal int forceDatabaseGroup = 0;
		
		public esAddressPointCustomerHistory()
		{
			
				         
	           // The field initialiser has already run, so the connection name is always chosen
	           // for group 0 here; ForceDataBaseGroup must be called to pick another group.
	           this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "AddressPointCustomerHistory", "Constructor" );
		}
	
        /// <summary>
        /// Call this before Query is first read, because Query copies the connection name only
        /// once, when it creates its cached query.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
           this.forceDatabaseGroup = databaseGroupEnumVal;
           // The name is recomputed from the new group, so a later call replaces the connection
           // chosen by the constructor or by an earlier call.
           this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup,"AddressPointCustomerHistory","ForceDataBaseGroup" );
        }
	
		public object GetColumn(string columnName)
		{
			// The raw value goes through GlobalMetadata.GetColumnCheck before it is returned, so
			// callers may not get back exactly what the base entity holds.
			object obj = base.GetColumn(columnName);
			return GlobalMetadata.GetColumnCheck(obj, columnName);
		}
		
		/// <summary>
		/// Loads an entity from the data source using the PK as selection criteria.
		/// </summary>
        /// <remarks>
        /// If Connection.SqlAccessType = DynamicSQL then this method calls LoadByPrimaryKeyDynamic
        /// Else it calls LoadByPrimaryKeyStoredProcedure
        /// </remarks>
        /// <param name="idAddressPointCustomerHistory">The primary key value.</param>
        /// <returns>Returns true on Success, false on failure or no row found.</returns>
		public virtual bool LoadByPrimaryKey(long idAddressPointCustomerHistory)
		{
			// Determines the type of Sql statements to use
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				// The choice follows the entity's own connection setting; use the overload below
				// to override it for a single call.
				return this.LoadByPrimaryKeyDynamic(idAddressPointCustomerHistory);
			}
			else
			{
				return this.LoadByPrimaryKeyStoredProcedure(idAddressPointCustomerHistory);
			}
		}

		/// <summary>
		/// Loads an entity from the data source using the PK as selection criteria.
		/// </summary>
        /// <remarks>
        /// Depends on the passed sqlAccessType, if sqlAccessType == esSqlAccessType.DynamicSQL
        /// then this method calls LoadByPrimaryKeyDynamic, 
        /// else it calls LoadByPrimaryKeyStoredProcedure
        /// </remarks>
        /// <param name="sqlAccessType">Useful if you need to override the global or classwide Sql
        ///     Access type you are using for this particular call.
        ///     This is an enum that is in EntitySpaces.Interfaces
        /// </param>       
		/// <param name="idAddressPointCustomerHistory">The primary key value.</param>
        /// <returns>Returns true on Success, false on failure or no row found.</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idAddressPointCustomerHistory)
		{
			// Determines the type of Sql statements to use
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return this.LoadByPrimaryKeyDynamic(idAddressPointCustomerHistory);
			}
			else
			{
				return this.LoadByPrimaryKeyStoredProcedure(idAddressPointCustomerHistory);
			}
		}				
		
		/// <summary>
		/// Loads an entity from the data source using the PK as selection criteria.
		///
		/// If the entity does not exist in the database an empty
		/// object will be returned. It will not return null.
		/// </summary>
		/// <param name="idAddressPointCustomerHistory">The primary key value.</param>
		/// <returns>Returns true on Success, false on failure or no row found.</returns>
		private bool LoadByPrimaryKeyDynamic(long idAddressPointCustomerHistory)
		{
			// A fresh query is built on every call, so it does not share state with the cached one
			// returned by Query until Load stores it.
			AddressPointCustomerHistoryQuery query = new AddressPointCustomerHistoryQuery();
			// The group is applied before ReadWriteDb so the query's final connection name
			// reflects both settings.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			 query.ReadWriteDb();
			 // The entity takes the query's connection name so that later saves from this entity
			 // go through the same connection the row was read from.
			 this.es.Connection.Name = query.es2.Connection.Name;

				query.Where(query.IdAddressPointCustomerHistory == idAddressPointCustomerHistory);
			// Load replaces the entity's cached query with this one, so a later read of Query
			// returns the primary key query rather than a new empty query.
			return this.Load(query);
		}
		
		/// <summary>
		/// Loads an entity from the data source using the PK as selection criteria.
		///
		/// If the entity does not exist in the database an empty
		/// object will be returned. It will not return null.
		/// </summary>
		/// <param name="idAddressPointCustomerHistory">The primary key value.</param>
		private bool LoadByPrimaryKeyStoredProcedure(long idAddressPointCustomerHistory)
		{
			esParameters parms = new esParameters();
			// The parameter name must match the stored procedure's parameter, otherwise the call
			// will not bind the key.
			parms.Add("IdAddressPointCustomerHistory",idAddressPointCustomerHistory);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		/// <summary>
		/// Keys are applied one at a time in dictionary order, and the first unknown name throws,
		/// leaving earlier keys already set.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty( propertyName, values[propertyName]);
			}
		}
		
		public override void SetProperty(string name, object value)
		{
			
			// Known properties are matched by property name; other names that are still columns
			// are written raw through SetColumn, and anything else throws.
			if (Meta.Columns.FindByPropertyName(name) != null)
			{
				
				// Null and text values are routed through str, which parses the text. An empty or
				// null string sets the nullable columns to null but leaves
				// IdAddressPointCustomerHistory, CustomerIdClient and AddressPointStatus
				// unchanged.
				if(value == null || value is System.String)
				{
					switch(name)
					{

						case "IdAddressPointCustomerHistory": this.str.IdAddressPointCustomerHistory = (string)value; break;							
						case "IdAddressPoint": this.str.IdAddressPoint = (string)value; break;							
						case "CustomerIdClient": this.str.CustomerIdClient = (string)value; break;							
						case "AddressPointStatus": this.str.AddressPointStatus = (string)value; break;							
						case "AddressPointCustomerHistoryLastUsed": this.str.AddressPointCustomerHistoryLastUsed = (string)value; break;							
						case "AddressPointCustomerUsedCount": this.str.AddressPointCustomerUsedCount = (string)value; break;							
						case "AddressPointLookupCodeCustomer": this.str.AddressPointLookupCodeCustomer = (string)value; break;							
						case "AddressPointLastSpecialInstructionsDeliveryCustomer": this.str.AddressPointLastSpecialInstructionsDeliveryCustomer = (string)value; break;							
						case "AddressPointLastSpecialInstructionsPickupCustomer": this.str.AddressPointLastSpecialInstructionsPickupCustomer = (string)value; break;							
						case "AddressPointLastContactEmailCustomer": this.str.AddressPointLastContactEmailCustomer = (string)value; break;							
						case "AddressPointLastContactNameCustomer": this.str.AddressPointLastContactNameCustomer = (string)value; break;							
						case "AddressPointLastContactPhoneCustomer": this.str.AddressPointLastContactPhoneCustomer = (string)value; break;							
					}
				}
				else
				{
					// Only non-null, non-string values reach this branch. A value of the wrong
					// type skips the assignment, yet OnPropertyChanged is still raised, and the
					// text columns are not handled here at all.
					switch (name)
					{
						case "IdAddressPointCustomerHistory":
						
							// A boxed int here does not match Int64, so for example 5 passed as an
							// int leaves the key unchanged; it must arrive as a long.
							if (value == null || value is System.Int64)
								this.IdAddressPointCustomerHistory = (long)value;
							OnPropertyChanged("IdAddressPointCustomerHistory");						
							break;
						case "IdAddressPoint":
						
							if (value == null || value is System.Int64)
								this.IdAddressPoint = (System.Int64?)value;
							OnPropertyChanged("IdAddressPoint");						
							break;
						case "CustomerIdClient":
						
							if (value == null || value is System.Int64)
								this.CustomerIdClient = (long)value;
							OnPropertyChanged("CustomerIdClient");						
							break;
						case "AddressPointStatus":
						
							// The same rule holds for Int32 columns: a long value such as 5L does
							// not match and leaves the column unchanged.
							if (value == null || value is System.Int32)
								this.AddressPointStatus = (int)value;
							OnPropertyChanged("AddressPointStatus");						
							break;
						case "AddressPointCustomerHistoryLastUsed":
						
							if (value == null || value is System.DateTime)
								this.AddressPointCustomerHistoryLastUsed = (System.DateTime?)value;
							OnPropertyChanged("AddressPointCustomerHistoryLastUsed");						
							break;
						case "AddressPointCustomerUsedCount":
						
							if (value == null || value is System.Int32)
								this.AddressPointCustomerUsedCount = (System.Int32?)value;
							OnPropertyChanged("AddressPointCustomerUsedCount");						
							break;
						default:
							break;
					}
				}				
			}
			else if (this.ContainsColumn(name))
			{
				this.SetColumn(name, value);
			}
			else
			{
				// An unknown name stops the whole SetProperties loop at this key.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

				
		/// <summary>
		/// Maps to AddressPointCustomerHistory.IdAddressPointCustomerHistory
		/// </summary>
		virtual public Int64 IdAddressPointCustomerHistory
		{
			get
			{
				System.Int64? data = base.GetSystemInt64(AddressPointCustomerHistoryMetadata.ColumnNames.IdAddressPointCustomerHistory);
				// The column is read as nullable, and .Value throws InvalidOperationException when
				// no key is loaded, for example on a new entity before its key is set.
				return data.Value;
			}
			
			set
			{
				// The change event is raised only when the base setter reports that the stored
				// value actually changed.
				if( base.SetSystemInt64(AddressPointCustomerHistoryMetadata.ColumnNames.IdAddressPointCustomerHistory, value))
				{
					this.OnPropertyChanged("IdAddressPointCustomerHistory");
				}
			}
		}		
		
		/// <summary>
		/// Maps to AddressPointCustomerHistory.IdAddressPoint
		/// </summary>
		virtual public System.Int64? IdAddressPoint
		{
			get
			{
				return base.GetSystemInt64(AddressPointCustomerHistoryMetadata.ColumnNames.IdAddressPoint);
			}
			
			set
			{
				if( base.SetSystemInt64(AddressPointCustomerHistoryMetadata.ColumnNames.IdAddressPoint, value))
				{
					this.OnPropertyChanged("IdAddressPoint");
				}
			}
		}		
		
		/// <summary>
		/// Maps to AddressPointCustomerHistory.CustomerIdClient
		/// </summary>
		virtual public Int64 CustomerIdClient
		{
			get
			{
				System.Int64? data = base.GetSystemInt64(AddressPointCustomerHistoryMetadata.ColumnNames.CustomerIdClient);
				// This column is non-nullable here, so reading it before it is set or loaded
				// throws instead of returning null.
				return data.Value;
			}
			
			set
			{
				if( base.SetSystemInt64(AddressPointCustomerHistoryMetadata.ColumnNames.CustomerIdClient, value))
				{
					this.OnPropertyChanged("CustomerIdClient");
				}
			}
		}		
		
		/// <summary>
		/// Maps to AddressPointCustomerHistory.AddressPointStatus
		/// </summary>
		virtual public Int32 AddressPointStatus
		{
			get
			{
				System.Int32? data = base.GetSystemInt32(AddressPointCustomerHistoryMetadata.ColumnNames.AddressPointStatus);
				// A null status column throws on read for the same reason.
				return data.Value;
			}
			
			set
			{
				if( base.SetSystemInt32(AddressPointCustomerHistoryMetadata.ColumnNames.AddressPointStatus, value))
				{
					this.OnPropertyChanged("AddressPointStatus");
				}
			}
		}		
		
		/// <summary>
		/// Maps to AddressPointCustomerHistory.AddressPointCustomerHistoryLastUsed
		/// </summary>
		virtual public System.DateTime? AddressPointCustomerHistoryLastUsed
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime(AddressPointCustomerHistoryMetadata.ColumnNames.AddressPointCustomerHistoryLastUsed);
				
				if (data.HasValue)
				{
					// SqlDateTime.MinValue is the value the setter stores for dates below SQL
					// Server's range, so it is mapped back to DateTime.MinValue. As a result,
					// DateTime.MinValue written and then read returns DateTime.MinValue again.
					if(data == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					{
						return System.DateTime.MinValue;
					}
				}
				return data;
			}
			set
			{
				if (value.HasValue)
				{
					// Values earlier than SqlDateTime.MinValue cannot be stored in a SQL datetime
					// column, so they are raised to that minimum; null is passed through
					// untouched.
					if(value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					{
						value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
					}
				}
					
				if (base.SetSystemDateTime(AddressPointCustomerHistoryMetadata.ColumnNames.AddressPointCustomerHistoryLastUsed, value))
				{
					OnPropertyChanged("AddressPointCustomerHistoryLastUsed");
				}
			}
		}		
		
		/// <summary>
		/// Maps to AddressPointCustomerHistory.AddressPointCustomerUsedCount
		/// </summary>
		virtual public System.Int32? AddressPointCustomerUsedCount
		{
			get
			{
				return base.GetSystemInt32(AddressPointCustomerHistoryMetadata.ColumnNames.AddressPointCustomerUsedCount);
			}
			
			set
			{
				if( base.SetSystemInt32(AddressPointCustomerHistoryMetadata.ColumnNames.AddressPointCustomerUsedCount, value))
				{
					this.OnPropertyChanged("AddressPointCustomerUsedCount");
				}
			}
		}		
		
		/// <summary>
		/// Maps to AddressPointCustomerHistory.AddressPointLookupCodeCustomer
		/// </summary>
		virtual public System.String AddressPointLookupCodeCustomer
		{
			get
			{
				// A database null reads back as an empty string; use the IsNull property or the
				// OrDefaultValue method to tell null apart from an empty value.
				if (base.GetSystemString(AddressPointCustomerHistoryMetadata.ColumnNames.AddressPointLookupCodeCustomer) == null)
					return System.String.Empty;
				return (System.String)base.GetSystemString(AddressPointCustomerHistoryMetadata.ColumnNames.AddressPointLookupCodeCustomer);
			}
			set
			{
				// Text longer than the column's CharacterMaxLength is cut to fit. With a limit of
				// 10, "ABCDEFGHIJKL" is stored as "ABCDEFGHIJ". When the limit is 0 or less, or
				// the column is not found, the value is stored as given.
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(AddressPointCustomerHistoryMetadata.PropertyNames.AddressPointLookupCodeCustomer);
				if (col != null)
				{
					int CharacterMaxLength = col.CharacterMaxLength;					
					if (value != null && value.Length > CharacterMaxLength)
					{
						if (CharacterMaxLength > 0)
						{
							value = value.Substring(0, CharacterMaxLength);
						}
					}
				}

				if( base.SetSystemString(AddressPointCustomerHistoryMetadata.ColumnNames.AddressPointLookupCodeCustomer, value))
				{
					this.OnPropertyChanged("AddressPointLookupCodeCustomer");
				}
			}
		}
		
		/// <summary>
		/// Maps to AddressPointCustomerHistory.AddressPointLastSpecialInstructionsDeliveryCustomer
		/// </summary>
		virtual public System.String AddressPointLastSpecialInstructionsDeliveryCustomer
		{
			get
			{
				if (base.GetSystemString(AddressPointCustomerHistoryMetadata.ColumnNames.AddressPointLastSpecialInstructionsDeliveryCustomer) == null)
					return System.String.Empty;
				return (System.String)base.GetSystemString(AddressPointCustomerHistoryMetadata.ColumnNames.AddressPointLastSpecialInstructionsDeliveryCustomer);
			}
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(AddressPointCustomerHistoryMetadata.PropertyNames.AddressPointLastSpecialInstructionsDeliveryCustomer);
				if (col != null)
				{
					int CharacterMaxLength = col.CharacterMaxLength;					
					if (value != null && value.Length > CharacterMaxLength)
					{
						if (CharacterMaxLength > 0)
						{
							value = value.Substring(0, CharacterMaxLength);
						}
					}
				}

				if( base.SetSystemString(AddressPointCustomerHistoryMetadata.ColumnNames.AddressPointLastSpecialInstructionsDeliveryCustomer, value))
				{
					this.OnPropertyChanged("AddressPointLastSpecialInstructionsDeliveryCustomer");
				}
			}
		}
		
		/// <summary>
		/// Maps to AddressPointCustomerHistory.AddressPointLastSpecialInstructionsPickupCustomer
		/// </summary>
		virtual public System.String AddressPointLastSpecialInstructionsPickupCustomer
		{
			get
			{
				if (base.GetSystemString(AddressPointCustomerHistoryMetadata.ColumnNames.AddressPointLastSpecialInstructionsPickupCustomer) == null)
					return System.String.Empty;
				return (System.String)base.GetSystemString(AddressPointCustomerHistoryMetadata.ColumnNames.AddressPointLastSpecialInstructionsPickupCustomer);
			}
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(AddressPointCustomerHistoryMetadata.PropertyNames.AddressPointLastSpecialInstructionsPickupCustomer);
				if (col != null)
				{
					int CharacterMaxLength = col.CharacterMaxLength;					
					if (value != null && value.Length > CharacterMaxLength)
					{
						if (CharacterMaxLength > 0)
						{
							value = value.Substring(0, CharacterMaxLength);
						}
					}
				}

				if( base.SetSystemString(AddressPointCustomerHistoryMetadata.ColumnNames.AddressPointLastSpecialInstructionsPickupCustomer, value))
				{
					this.OnPropertyChanged("AddressPointLastSpecialInstructionsPickupCustomer");
				}
			}
		}
		
		/// <summary>
		/// Maps to AddressPointCustomerHistory.AddressPointLastContactEmailCustomer
		/// </summary>
		virtual public System.String AddressPointLastContactEmailCustomer
		{
			get
			{
				if (base.GetSystemString(AddressPointCustomerHistoryMetadata.ColumnNames.AddressPointLastContactEmailCustomer) == null)
					return System.String.Empty;
				return (System.String)base.GetSystemString(AddressPointCustomerHistoryMetadata.ColumnNames.AddressPointLastContactEmailCustomer);
			}
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(AddressPointCustomerHistoryMetadata.PropertyNames.AddressPointLastContactEmailCustomer);
				if (col != null)
				{
					int CharacterMaxLength = col.CharacterMaxLength;					
					if (value != null && value.Length > CharacterMaxLength)
					{
						if (CharacterMaxLength > 0)
						{
							value = value.Substring(0, CharacterMaxLength);
						}
					}
				}

				if( base.SetSystemString(AddressPointCustomerHistoryMetadata.ColumnNames.AddressPointLastContactEmailCustomer, value))
				{
					this.OnPropertyChanged("AddressPointLastContactEmailCustomer");
				}
			}
		}
		
		/// <summary>
		/// Maps to AddressPointCustomerHistory.AddressPointLastContactNameCustomer
		/// </summary>
		virtual public System.String AddressPointLastContactNameCustomer
		{
			get
			{
				if (base.GetSystemString(AddressPointCustomerHistoryMetadata.ColumnNames.AddressPointLastContactNameCustomer) == null)
					return System.String.Empty;
				return (System.String)base.GetSystemString(AddressPointCustomerHistoryMetadata.ColumnNames.AddressPointLastContactNameCustomer);
			}
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(AddressPointCustomerHistoryMetadata.PropertyNames.AddressPointLastContactNameCustomer);
				if (col != null)
				{
					int CharacterMaxLength = col.CharacterMaxLength;					
					if (value != null && value.Length > CharacterMaxLength)
					{
						if (CharacterMaxLength > 0)
						{
							value = value.Substring(0, CharacterMaxLength);
						}
					}
				}

				if( base.SetSystemString(AddressPointCustomerHistoryMetadata.ColumnNames.AddressPointLastContactNameCustomer, value))
				{
					this.OnPropertyChanged("AddressPointLastContactNameCustomer");
				}
			}
		}
		
		/// <summary>
		/// Maps to AddressPointCustomerHistory.AddressPointLastContactPhoneCustomer
		/// </summary>
		virtual public System.String AddressPointLastContactPhoneCustomer
		{
			get
			{
				if (base.GetSystemString(AddressPointCustomerHistoryMetadata.ColumnNames.AddressPointLastContactPhoneCustomer) == null)
					return System.String.Empty;
				return (System.String)base.GetSystemString(AddressPointCustomerHistoryMetadata.ColumnNames.AddressPointLastContactPhoneCustomer);
			}
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(AddressPointCustomerHistoryMetadata.PropertyNames.AddressPointLastContactPhoneCustomer);
				if (col != null)
				{
					int CharacterMaxLength = col.CharacterMaxLength;					
					if (value != null && value.Length > CharacterMaxLength)
					{
						if (CharacterMaxLength > 0)
						{
							value = value.Substring(0, CharacterMaxLength);
						}
					}
				}

				if( base.SetSystemString(AddressPointCustomerHistoryMetadata.ColumnNames.AddressPointLastContactPhoneCustomer, value))
				{
					this.OnPropertyChanged("AddressPointLastContactPhoneCustomer");
				}
			}
		}

		/// <summary>
		/// Returns the column null value. Useful for writing dynamic code.
		/// </summary>
		/// <returns>
		/// System.String AddressPointLookupCodeCustomer,System.String
        /// default value if the column is null
		/// </returns>
		public virtual string AddressPointLookupCodeCustomerOrDefaultValue(System.String defaultValue)
		{
			// The default is returned only for a database null; a stored empty string is returned
			// as empty, not replaced.
			if (base.GetSystemString(AddressPointCustomerHistoryMetadata.ColumnNames.AddressPointLookupCodeCustomer) == null)
			{
				return defaultValue; // user wants to return something other than a hard coded default
			}
			else
			{
					return this.AddressPointLookupCodeCustomer;
			}
		}	
		
		/// <summary>
		/// Returns whether or not the AddressPointLookupCodeCustomer
		/// column in the AddressPointCustomerHistory table is currently
		/// set to <see cref="System.DBNull.Value"/>.
		/// </summary>
		/// <returns>
		/// Returns true if the column is set to null, false if it contains a value
		/// </returns>
		public virtual bool AddressPointLookupCodeCustomerIsNull
		{
			get
			{
				// This tests the stored value directly, because the property getter never returns
				// null.
				return (base.GetSystemString(AddressPointCustomerHistoryMetadata.ColumnNames.AddressPointLookupCodeCustomer) == null);
			}
		}
			
		
		/// <summary>
		/// Returns the column null value. Useful for writing dynamic code.
		/// </summary>
		/// <returns>
		/// System.String AddressPointLastSpecialInstructionsDeliveryCustomer,System.String
        /// default value if the column is null
		/// </returns>
		public virtual string AddressPointLastSpecialInstructionsDeliveryCustomerOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(AddressPointCustomerHistoryMetadata.ColumnNames.AddressPointLastSpecialInstructionsDeliveryCustomer) == null)
			{
				return defaultValue; // user wants to return something other than a hard coded default
			}
			else
			{
					return this.AddressPointLastSpecialInstructionsDeliveryCustomer;
			}
		}	
		
		/// <summary>
		/// Returns whether or not the AddressPointLastSpecialInstructionsDeliveryCustomer
		/// column in the AddressPointCustomerHistory table is currently
		/// set to <see cref="System.DBNull.Value"/>.
		/// </summary>
		/// <returns>
		/// Returns true if the column is set to null, false if it contains a value
		/// </returns>
		public virtual bool AddressPointLastSpecialInstructionsDeliveryCustomerIsNull
		{
			get
			{
				return (base.GetSystemString(AddressPointCustomerHistoryMetadata.ColumnNames.AddressPointLastSpecialInstructionsDeliveryCustomer) == null);
			}
		}
			
		
		/// <summary>
		/// Returns the column null value. Useful for writing dynamic code.
		/// </summary>
		/// <returns>
		/// System.String AddressPointLastSpecialInstructionsPickupCustomer,System.String
        /// default value if the column is null
		/// </returns>
		public virtual string AddressPointLastSpecialInstructionsPickupCustomerOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(AddressPointCustomerHistoryMetadata.ColumnNames.AddressPointLastSpecialInstructionsPickupCustomer) == null)
			{
				return defaultValue; // user wants to return something other than a hard coded default
			}
			else
			{
					return this.AddressPointLastSpecialInstructionsPickupCustomer;
			}
		}	
		
		/// <summary>
		/// Returns whether or not the AddressPointLastSpecialInstructionsPickupCustomer
		/// column in the AddressPointCustomerHistory table is currently
		/// set to <see cref="System.DBNull.Value"/>.
		/// </summary>
		/// <returns>
		/// Returns true if the column is set to null, false if it contains a value
		/// </returns>
		public virtual bool AddressPointLastSpecialInstructionsPickupCustomerIsNull
		{
			get
			{
				return (base.GetSystemString(AddressPointCustomerHistoryMetadata.ColumnNames.AddressPointLastSpecialInstructionsPickupCustomer) == null);
			}
		}
			
		
		/// <summary>
		/// Returns the column null value. Useful for writing dynamic code.
		/// </summary>
		/// <returns>
		/// System.String AddressPointLastContactEmailCustomer,System.String
        /// default value if the column is null
		/// </returns>
		public virtual string AddressPointLastContactEmailCustomerOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(AddressPointCustomerHistoryMetadata.ColumnNames.AddressPointLastContactEmailCustomer) == null)
			{
				return defaultValue; // user wants to return something other than a hard coded default
			}
			else
			{
					return this.AddressPointLastContactEmailCustomer;
			}
		}	
		
		/// <summary>
		/// Returns whether or not the AddressPointLastContactEmailCustomer
		/// column in the AddressPointCustomerHistory table is currently
		/// set to <see cref="System.DBNull.Value"/>.
		/// </summary>
		/// <returns>
		/// Returns true if the column is set to null, false if it contains a value
		/// </returns>
		public virtual bool AddressPointLastContactEmailCustomerIsNull
		{
			get
			{
				return (base.GetSystemString(AddressPointCustomerHistoryMetadata.ColumnNames.AddressPointLastContactEmailCustomer) == null);
			}
		}
			
		
		/// <summary>
		/// Returns the column null value. Useful for writing dynamic code.
		/// </summary>
		/// <returns>
		/// System.String AddressPointLastContactNameCustomer,System.String
        /// default value if the column is null
		/// </returns>
		public virtual string AddressPointLastContactNameCustomerOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(AddressPointCustomerHistoryMetadata.ColumnNames.AddressPointLastContactNameCustomer) == null)
			{
				return defaultValue; // user wants to return something other than a hard coded default
			}
			else
			{
					return this.AddressPointLastContactNameCustomer;
			}
		}	
		
		/// <summary>
		/// Returns whether or not the AddressPointLastContactNameCustomer
		/// column in the AddressPointCustomerHistory table is currently
		/// set to <see cref="System.DBNull.Value"/>.
		/// </summary>
		/// <returns>
		/// Returns true if the column is set to null, false if it contains a value
		/// </returns>
		public virtual bool AddressPointLastContactNameCustomerIsNull
		{
			get
			{
				return (base.GetSystemString(AddressPointCustomerHistoryMetadata.ColumnNames.AddressPointLastContactNameCustomer) == null);
			}
		}
			
		
		/// <summary>
		/// Returns the column null value. Useful for writing dynamic code.
		/// </summary>
		/// <returns>
		/// System.String AddressPointLastContactPhoneCustomer,System.String
        /// default value if the column is null
		/// </returns>
		public virtual string AddressPointLastContactPhoneCustomerOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(AddressPointCustomerHistoryMetadata.ColumnNames.AddressPointLastContactPhoneCustomer) == null)
			{
				return defaultValue; // user wants to return something other than a hard coded default
			}
			else
			{
					return this.AddressPointLastContactPhoneCustomer;
			}
		}	
		
		/// <summary>
		/// Returns whether or not the AddressPointLastContactPhoneCustomer
		/// column in the AddressPointCustomerHistory table is currently
		/// set to <see cref="System.DBNull.Value"/>.
		/// </summary>
		/// <returns>
		/// Returns true if the column is set to null, false if it contains a value
		/// </returns>
		public virtual bool AddressPointLastContactPhoneCustomerIsNull
		{
			get
			{
				return (base.GetSystemString(AddressPointCustomerHistoryMetadata.ColumnNames.AddressPointLastContactPhoneCustomer) == null);
			}
		}

		#region Properties	
			
		/// <summary>
		/// Represents the "str" property.  This is used to access values that have been modified.
		/// </summary>
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// The field is not serialised, so after deserialisation it is null and gets
				// rebuilt here on first use.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}			
				return esstrings;
			}
		}
		#endregion
		
				
		#region QueryItem

		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get {					
				return AddressPointCustomerHistoryMetadata.Meta();
			}
		}
		
		
		public AddressPointCustomerHistoryQuery Query
		{
			get
			{
				// The query is created once and cached; its connection name is copied from the
				// entity only at that moment, so later ForceDataBaseGroup calls do not reach it.
				if (this.query == null)
				{
					this.query = new AddressPointCustomerHistoryQuery();
					// The name is set before InitQuery, which fills in the whole connection only
					// when the query has none of its own.
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(this.query);
				}			
				return this.query;
			}
		}
		
		/// <summary>
		/// The supplied query becomes the cached Query, so later reads of Query return it.
		/// </summary>
		public bool Load(AddressPointCustomerHistoryQuery query)
		{	
			// UTC is used for both timestamps so the measured duration is not affected by local
			// clock changes.
			System.DateTime dtStart = DateTime.UtcNow;
			this.query = query;
		    this.InitQuery(this.query);
			// Query now returns the query just stored, since the field is non-null; no new query
			// is created here.
			bool success = this.Query.Load();			
			System.DateTime dtEnd = DateTime.UtcNow;
	        // The load is logged as one row together with the SQL that was last run, whether or
	        // not a row was found.
	        AddressPointCustomerHistory.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			return success;
		}

		protected void InitQuery(AddressPointCustomerHistoryQuery query)
		{
			// The load delegate is always rebound to this entity, so a query shared between
			// entities fills only the last one it was initialised with.
			query.OnLoadDelegate = this.OnQueryLoaded;
			// An existing connection on the query is kept, so the connection chosen by
			// ForceDataBaseGroup or ReadWriteDb is not overwritten.
			if (!query.es2.HasConnection)
				query.es2.Connection = this.es.Connection;				
		}

		#endregion	
		
		#region Utility Functions
		/// <summary>
		/// Utility function to quickly get a handle on the related table meta data Column scheme.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			// The lookup is by property name, not column name, despite the parameter's name.
			EntitySpaces.Interfaces.esColumnMetadata columnMetadata = this.Meta.Columns.FindByPropertyName(columnName);
			if(columnMetadata != null)
			{
				return columnMetadata.CharacterMaxLength;
			}

			// A return of 0 means either an unknown name or a column with no length, the same
			// value the setters treat as no limit on length.
			return 0;
		}	
		#endregion
	
		#region esStrings
		[Serializable]
        public sealed class esStrings
        {
            #region Private Methods

            /// <summary>
            /// The wrapper holds its entity and reads and writes through its public properties, so
            /// truncation, date clamping and change events all still apply.
            /// </summary>
            private esAddressPointCustomerHistory entity;
            public esStrings(esAddressPointCustomerHistory entity)
            {
                this.entity = entity;
            }

            #endregion

            #region Public Methods

            public System.String IdAddressPointCustomerHistory
            {
                get
                {
                    System.Int64? data = entity.IdAddressPointCustomerHistory;
                    // Reading a non-nullable key before it is set throws in the entity getter,
                    // before this null check is reached.
                    return (data == null) ? System.String.Empty : System.Convert.ToString(data);
                }
                set
                {
                    // Empty text leaves the key unchanged instead of clearing it. Non-numeric text
                    // throws FormatException from Convert.ToInt64.
                    if (!System.String.IsNullOrEmpty((string)value))
                        entity.IdAddressPointCustomerHistory = Convert.ToInt64(value);
                }
            }

            public System.String IdAddressPoint
            {
                get
                {
                    System.Int64? data = entity.IdAddressPoint;
                    return (data == null) ? System.String.Empty : System.Convert.ToString(data);
                }
                set
                {
                    // For this nullable column, empty text clears the value to null.
                    if (System.String.IsNullOrEmpty((string)value))
                        entity.IdAddressPoint = null;
                    else
                        entity.IdAddressPoint = Convert.ToInt64(value);
                }
            }
            			
            public System.String CustomerIdClient
            {
                get
                {
                    System.Int64? data = entity.CustomerIdClient;
                    return (data == null) ? System.String.Empty : System.Convert.ToString(data);
                }
                set
                {
                    if (!System.String.IsNullOrEmpty((string)value))
                        entity.CustomerIdClient = Convert.ToInt64(value);
                }
            }
            			
            public System.String AddressPointStatus
            {
                get
                {
                    System.Int32? data = entity.AddressPointStatus;
                    return (data == null) ? System.String.Empty : System.Convert.ToString(data);
                }
                set
                {
                    // Empty text leaves the status unchanged. Text outside the Int32 range throws
                    // OverflowException.
                    if (!System.String.IsNullOrEmpty((string)value))
                        entity.AddressPointStatus = Convert.ToInt32(value);
                }
            }
            			
            public System.String AddressPointCustomerHistoryLastUsed
            {
                get
                {
                    System.DateTime? data = entity.AddressPointCustomerHistoryLastUsed;
                    // The text form uses the current culture's date format, and the date setter
                    // below also parses with the current culture, so the two agree only under the
                    // same culture.
                    return (data == null) ? System.String.Empty : System.Convert.ToString(data);
                }
                set
                {
                    if (System.String.IsNullOrEmpty((string)value))
                        entity.AddressPointCustomerHistoryLastUsed = null;
                    else
                        entity.AddressPointCustomerHistoryLastUsed = Convert.ToDateTime(value);
                }
            }
            			
            public System.String AddressPointCustomerUsedCount
            {
                get
                {
                    System.Int32? data = entity.AddressPointCustomerUsedCount;
                    return (data == null) ? System.String.Empty : System.Convert.ToString(data);
                }
                set
                {
                    if (System.String.IsNullOrEmpty((string)value))
                        entity.AddressPointCustomerUsedCount = null;
                    else
                        entity.AddressPointCustomerUsedCount = Convert.ToInt32(value);
                }
            }
            			
            public System.String AddressPointLookupCodeCustomer
            {
                get
                {
                    System.String data = entity.AddressPointLookupCodeCustomer;
                    return (data == null) ? System.String.Empty : System.Convert.ToString(data);
                }
                set
                {
                    // Empty text is stored as null, not as an empty string, so IsNull then reports
                    // true.
                    if (System.String.IsNullOrEmpty((string)value))
                        entity.AddressPointLookupCodeCustomer = null;
                    else
                        entity.AddressPointLookupCodeCustomer = Convert.ToString(value);
                }
            }
            			
            public System.String AddressPointLastSpecialInstructionsDeliveryCustomer
            {
                get
                {
                    System.String data = entity.AddressPointLastSpecialInstructionsDeliveryCustomer;
                    return (data == null) ? System.String.Empty : System.Convert.ToString(data);
                }
                set
                {
                    if (System.String.IsNullOrEmpty((string)value))
                        entity.AddressPointLastSpecialInstructionsDeliveryCustomer = null;
                    else
                        entity.AddressPointLastSpecialInstructionsDeliveryCustomer = Convert.ToString(value);
                }
            }
            			
            public System.String AddressPointLastSpecialInstructionsPickupCustomer
            {
                get
                {
                    System.String data = entity.AddressPointLastSpecialInstructionsPickupCustomer;
                    return (data == null) ? System.String.Empty : System.Convert.ToString(data);
                }
                set
                {
                    if (System.String.IsNullOrEmpty((string)value))
                        entity.AddressPointLastSpecialInstructionsPickupCustomer = null;
                    else
                        entity.AddressPointLastSpecialInstructionsPickupCustomer = Convert.ToString(value);
                }
            }
            			
            public System.String AddressPointLastContactEmailCustomer
            {
                get
                {
                    System.String data = entity.AddressPointLastContactEmailCustomer;
                    return (data == null) ? System.String.Empty : System.Convert.ToString(data);
                }
                set
                {
                    if (System.String.IsNullOrEmpty((string)value))
                        entity.AddressPointLastContactEmailCustomer = null;
                    else
                        entity.AddressPointLastContactEmailCustomer = Convert.ToString(value);
                }
            }
            			
            public System.String AddressPointLastContactNameCustomer
            {
                get
                {
                    System.String data = entity.AddressPointLastContactNameCustomer;
                    return (data == null) ? System.String.Empty : System.Convert.ToString(data);
                }
                set
                {
                    if (System.String.IsNullOrEmpty((string)value))
                        entity.AddressPointLastContactNameCustomer = null;
                    else
                        entity.AddressPointLastContactNameCustomer = Convert.ToString(value);
                }
            }
            			
            public System.String AddressPointLastContactPhoneCustomer
            {
                get
                {
                    System.String data = entity.AddressPointLastContactPhoneCustomer;
                    return (data == null) ? System.String.Empty : System.Convert.ToString(data);
                }
                set
                {
                    if (System.String.IsNullOrEmpty((string)value))
                        entity.AddressPointLastContactPhoneCustomer = null;
                    else
                        entity.AddressPointLastContactPhoneCustomer = Convert.ToString(value);
                }
            }
            			

			#endregion

		}
		#endregion

	
		#region Protected Properties
		
		/// <summary>
		/// The wrapper holds a reference back to the entity and is recreated on demand, so it is
		/// left out of serialisation.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

		#endregion
	
		/// <summary>
		/// Load replaces this field with the query it was given.
		/// </summary>
		private AddressPointCustomerHistoryQuery query;		
	}
}
