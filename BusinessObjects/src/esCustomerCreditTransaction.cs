/*
 * Defines an abstract EntitySpaces entity for one CustomerCreditTransaction row, with typed
 * properties over its columns, string views of them, and loading by primary key. The connection
 * name comes from DataAccess.SessionData and depends on forceDatabaseGroup, so ForceDataBaseGroup
 * must be called before a load if a group other than 0 is wanted. A primary-key load takes one of
 * two paths. The dynamic path builds a CustomerCreditTransactionQuery and sends it through
 * Load(query), which caches it as Query, times it and logs it. The other path runs the stored
 * procedure with the entity's current connection. SetProperty sends string or null values through
 * the esStrings wrapper, which parses them, and sends typed values straight to the typed
 * properties.
 */
using System;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esCustomerCreditTransaction : esEntity
	{
		/// <summary>
		/// The database group used to resolve connection names. It stays 0 until ForceDataBaseGroup
		/// sets it, and dynamic primary-key loads pass it on to their query.
		/// </summary>
		internal int forceDatabaseGroup;
		/// <summary>
		/// The field has no initializer and nothing sets it earlier, so forceDatabaseGroup is still
		/// 0 here and the first connection name is always resolved for group 0.
		/// </summary>
		public esCustomerCreditTransaction()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "CustomerCreditTransaction", "Constructor");
		}

		/// <summary>
		/// Stores the group and resolves the connection name again for it. A Query that the Query
		/// getter already built keeps the name it copied when it was created, so call this before
		/// Query is first used.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "CustomerCreditTransaction", "ForceDataBaseGroup");
		}	
	
		/// <summary>
		/// Allows you to fetch a column that matches the provide column name as a string. This
		/// method is used when it is not known until runtime the exact name of the underlying
		/// database column.
		/// </summary>
		/// <param name="columnName">The provided column name as a string.</param>
		/// <returns></returns>
		public object GetColumn(string columnName)
		{
			// Reads the raw value from the base entity, then returns whatever
			// GlobalMetadata.GetColumnCheck makes of that value and the column name.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		/// <summary>
		/// Loads an <see cref="BusinessObjects.CustomerCreditTransaction"/> object.
		/// </summary>
		/// <param name="idCustomerCreditTransaction"> id customer credit transaction</param>
		/// <returns><see langword="true"/> if a row was returned; otherwise <see langword="false"/>.</returns>
		virtual public bool LoadByPrimaryKey( System.Int64 idCustomerCreditTransaction)
		{
			// Any access type other than DynamicSQL, including the default, takes the
			// stored-procedure path.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idCustomerCreditTransaction);
			else
				return LoadByPrimaryKeyStoredProcedure(idCustomerCreditTransaction);
		}
		
		/// <summary>
		/// Loads an <see cref="BusinessObjects.CustomerCreditTransaction"/> object.
		/// </summary>
		/// <param name="sqlAccessType"><see cref="EntitySpaces.Interfaces.esSqlAccessType"/>E
		/// numeration which defines how the EntitySpaces go against the database.</param>
		/// <returns><see langword="true"/> if a row was returned; otherwise <see langword="false"/>.</returns>
		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idCustomerCreditTransaction)
		{
			// The caller's access type overrides the connection's setting, for this call only.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idCustomerCreditTransaction);
			else
				return LoadByPrimaryKeyStoredProcedure(idCustomerCreditTransaction);
		}
			
		/// <summary>
		/// Loads an <see cref="BusinessObjects.CustomerCreditTransaction"/> object from the database.
		///	This version of load uses DynamicSQL.
		/// </summary>
		/// <param name="idCustomerCreditTransaction"> id customer credit transaction</param>		
		/// <returns><see langword="true"/> if a row was returned; otherwise <see langword="false"/>.</returns>
		private bool  LoadByPrimaryKeyDynamic(System.Int64 idCustomerCreditTransaction)
		{
			// A fresh query is built for each call, so filters from an earlier cached Query do not
			// carry over.
			CustomerCreditTransactionQuery query = new CustomerCreditTransactionQuery();
			// The group is forced before ReadWriteDb so that the query's connection name is
			// resolved for the same group as the entity.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();

			// After this line the entity's connection name is whatever the query resolved, which
			// can differ from the one set in the constructor or in ForceDataBaseGroup.
			this.es.Connection.Name = query.es2.Connection.Name; // Maintain the connection

			query.Where(query.IdCustomerCreditTransaction == idCustomerCreditTransaction);
			
			// Load(query) replaces the cached Query with this filtered query, so Query afterwards
			// refers to the primary-key lookup.
			return Load(query);
		}

		/// <summary>
		/// Uses the entity's current connection and does not read forceDatabaseGroup. The parameter
		/// name must match the one the procedure named by es.spLoadByPrimaryKey expects.
		/// </summary>
		private bool  LoadByPrimaryKeyStoredProcedure(System.Int64 idCustomerCreditTransaction)
		{
			esParameters parms = new esParameters();
			parms.Add("IdCustomerCreditTransaction",idCustomerCreditTransaction);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
				
		/// <summary>
        /// Sets the values for the current instance based on the IDictionary.
        /// </summary>
        /// <param name="values"></param>
		public override void SetProperties(IDictionary values)
		{
			// Each key is cast to string, so a non-string key throws InvalidCastException. If one
			// SetProperty call throws, the properties set before it stay set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
        /// Sets the property information for the current instance based on the 
        /// requested property name. If the property does not exist it throws an
        /// exception.
        /// </summary>
        /// <param name="name">The name of the property to set.</param>
        /// <param name="value">The value to set the property to.</param>
		public override void SetProperty(string name, object value)
		{
			// A name with no mapped property can still be written as an extra column if the base
			// entity has one; otherwise the method throws.
			if (this.Meta.Columns.FindByPropertyName(name) == null)
			{
				if (base.ContainsColumn(name))
					base.SetColumn(name, value);
				else
					throw new Exception("SetProperty Error: '" + name + "' not found");
			}
			else
			{
				// Nulls also take this branch. For example, null for "IdClient" clears it through
				// str.IdClient, but null for "IdCustomerCreditTransaction" or
				// "CustomerCreditTransactionType" is ignored, because those string setters skip
				// null or empty input.
				if (value == null || value is System.String)
				{
					// The str setters parse text with Int64.Parse, Int32.Parse, Decimal.Parse or
					// DateTime.Parse, so text that does not parse throws FormatException, and text
					// outside the type's range throws OverflowException.
					switch (name)
					{
						case "IdCustomerCreditTransaction": this.str.IdCustomerCreditTransaction = (string)value; break;						
						case "IdClient": this.str.IdClient = (string)value; break;						
						case "IdConsignment": this.str.IdConsignment = (string)value; break;						
						case "IdCustomerCreditBalance": this.str.IdCustomerCreditBalance = (string)value; break;						
						case "CustomerCreditTransactionType": this.str.CustomerCreditTransactionType = (string)value; break;						
						case "CustomerCreditTransactionStatus": this.str.CustomerCreditTransactionStatus = (string)value; break;						
						case "CustomerCreditTransactionGrandTotal": this.str.CustomerCreditTransactionGrandTotal = (string)value; break;						
						case "CustomerCreditTransactionCreatedDate": this.str.CustomerCreditTransactionCreatedDate = (string)value; break;						
						case "IdPrice": this.str.IdPrice = (string)value; break;						
						case "CustomerCreditTransactionCreatedByIdUser": this.str.CustomerCreditTransactionCreatedByIdUser = (string)value; break;						
						case "CustomerCreditTransactionNote": this.str.CustomerCreditTransactionNote = (string)value; break;	
						default: break;
					}
				}
				else
				{
					// Null never reaches this switch, so each case assigns only when the boxed
					// type matches exactly. For example, an int 5 for "IdClient" is not a boxed
					// Int64, so it is skipped, yet OnPropertyChanged still fires because it sits
					// outside the if. A non-string value for CustomerCreditTransactionNote falls
					// to default and is ignored.
					switch (name)
					{
						// When the assignment changes the value, the property setter raises
						// OnPropertyChanged and this line raises it a second time.
						case "IdCustomerCreditTransaction": if (value == null || value is System.Int64) this.IdCustomerCreditTransaction = (System.Int64)value; OnPropertyChanged("IdCustomerCreditTransaction"); break;
						case "IdClient": if (value == null || value is System.Int64) this.IdClient = (System.Int64?)value; OnPropertyChanged("IdClient"); break;
						case "IdConsignment": if (value == null || value is System.Int64) this.IdConsignment = (System.Int64?)value; OnPropertyChanged("IdConsignment"); break;
						case "IdCustomerCreditBalance": if (value == null || value is System.Int64) this.IdCustomerCreditBalance = (System.Int64?)value; OnPropertyChanged("IdCustomerCreditBalance"); break;
						case "CustomerCreditTransactionType": if (value == null || value is System.Int32) this.CustomerCreditTransactionType = (System.Int32)value; OnPropertyChanged("CustomerCreditTransactionType"); break;
						case "CustomerCreditTransactionStatus": if (value == null || value is System.Int32) this.CustomerCreditTransactionStatus = (System.Int32)value; OnPropertyChanged("CustomerCreditTransactionStatus"); break;
						case "CustomerCreditTransactionGrandTotal": if (value == null || value is System.Decimal) this.CustomerCreditTransactionGrandTotal = (System.Decimal)value; OnPropertyChanged("CustomerCreditTransactionGrandTotal"); break;
						case "CustomerCreditTransactionCreatedDate": if (value == null || value is System.DateTime) this.CustomerCreditTransactionCreatedDate = (System.DateTime)value; OnPropertyChanged("CustomerCreditTransactionCreatedDate"); break;
						case "IdPrice": if (value == null || value is System.Int64) this.IdPrice = (System.Int64?)value; OnPropertyChanged("IdPrice"); break;
						case "CustomerCreditTransactionCreatedByIdUser": if (value == null || value is System.Int64) this.CustomerCreditTransactionCreatedByIdUser = (System.Int64?)value; OnPropertyChanged("CustomerCreditTransactionCreatedByIdUser"); break;
						
						default:
							break;
					}
				}
			}
		}
		
		/// <summary>
		/// Maps to CustomerCreditTransaction.IdCustomerCreditTransaction
		/// </summary>
		virtual public System.Int64 IdCustomerCreditTransaction
		{
			get
			{
				// The column is not nullable here. .Value throws InvalidOperationException if the
				// column holds null, for example on a new row not yet assigned.
				return base.GetSystemInt64(CustomerCreditTransactionMetadata.ColumnNames.IdCustomerCreditTransaction).Value;
			}
			
			set
			{
				// OnPropertyChanged fires only when SetSystemInt64 returns true. The same pattern
				// is used by every typed setter below.
				if(base.SetSystemInt64(CustomerCreditTransactionMetadata.ColumnNames.IdCustomerCreditTransaction, value))
				{
					OnPropertyChanged("IdCustomerCreditTransaction");
				}
			}
		}
		
		/// <summary>
		/// Maps to CustomerCreditTransaction.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				// Nullable columns return the base value as it is, so null reaches the caller.
				return base.GetSystemInt64(CustomerCreditTransactionMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(CustomerCreditTransactionMetadata.ColumnNames.IdClient, value))
				{
					OnPropertyChanged("IdClient");
				}
			}
		}
		
		/// <summary>
		/// Maps to CustomerCreditTransaction.IdConsignment
		/// </summary>
		virtual public System.Int64? IdConsignment
		{
			get
			{
				return base.GetSystemInt64(CustomerCreditTransactionMetadata.ColumnNames.IdConsignment);
			}
			
			set
			{
				if(base.SetSystemInt64(CustomerCreditTransactionMetadata.ColumnNames.IdConsignment, value))
				{
					OnPropertyChanged("IdConsignment");
				}
			}
		}
		
		/// <summary>
		/// Maps to CustomerCreditTransaction.IdCustomerCreditBalance
		/// </summary>
		virtual public System.Int64? IdCustomerCreditBalance
		{
			get
			{
				return base.GetSystemInt64(CustomerCreditTransactionMetadata.ColumnNames.IdCustomerCreditBalance);
			}
			
			set
			{
				if(base.SetSystemInt64(CustomerCreditTransactionMetadata.ColumnNames.IdCustomerCreditBalance, value))
				{
					OnPropertyChanged("IdCustomerCreditBalance");
				}
			}
		}
		
		/// <summary>
		/// Maps to CustomerCreditTransaction.CustomerCreditTransactionType
		/// </summary>
		virtual public System.Int32 CustomerCreditTransactionType
		{
			get
			{
				// Like IdCustomerCreditTransaction, this throws if the column is null.
				return base.GetSystemInt32(CustomerCreditTransactionMetadata.ColumnNames.CustomerCreditTransactionType).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(CustomerCreditTransactionMetadata.ColumnNames.CustomerCreditTransactionType, value))
				{
					OnPropertyChanged("CustomerCreditTransactionType");
				}
			}
		}
		
		/// <summary>
		/// Maps to CustomerCreditTransaction.CustomerCreditTransactionStatus
		/// </summary>
		virtual public System.Int32 CustomerCreditTransactionStatus
		{
			get
			{
				return base.GetSystemInt32(CustomerCreditTransactionMetadata.ColumnNames.CustomerCreditTransactionStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(CustomerCreditTransactionMetadata.ColumnNames.CustomerCreditTransactionStatus, value))
				{
					OnPropertyChanged("CustomerCreditTransactionStatus");
				}
			}
		}
		
		/// <summary>
		/// Maps to CustomerCreditTransaction.CustomerCreditTransactionGrandTotal
		/// </summary>
		virtual public System.Decimal CustomerCreditTransactionGrandTotal
		{
			get
			{
				// Throws through .Value if the column is null.
				return base.GetSystemDecimal(CustomerCreditTransactionMetadata.ColumnNames.CustomerCreditTransactionGrandTotal).Value;
			}
			
			set
			{
				if(base.SetSystemDecimal(CustomerCreditTransactionMetadata.ColumnNames.CustomerCreditTransactionGrandTotal, value))
				{
					OnPropertyChanged("CustomerCreditTransactionGrandTotal");
				}
			}
		}
		
		/// <summary>
		/// Maps to CustomerCreditTransaction.CustomerCreditTransactionCreatedDate
		/// </summary>
		virtual public System.DateTime CustomerCreditTransactionCreatedDate
		{
			get
			{
				// Throws through .Value if the column is null.
				System.DateTime data = base.GetSystemDateTime(CustomerCreditTransactionMetadata.ColumnNames.CustomerCreditTransactionCreatedDate).Value;
				// The stored SQL minimum is mapped back to DateTime.MinValue. Together with the
				// clamp in the setter, this means writing DateTime.MinValue stores the SQL minimum
				// and reads back as DateTime.MinValue.
				if(data == SqlDateTime.MinValue.Value) data = System.DateTime.MinValue;
				return data;
			}
			
			set
			{
				// Use the Value property to make sure DateTime.MinValue doesn't sneak through.  SQL doesn't support it.
				if(value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;
				// The value passed on here is never earlier than SqlDateTime.MinValue.
				if(base.SetSystemDateTime(CustomerCreditTransactionMetadata.ColumnNames.CustomerCreditTransactionCreatedDate, value))
				{
					OnPropertyChanged("CustomerCreditTransactionCreatedDate");
				}
			}
		}
		
		/// <summary>
		/// Maps to CustomerCreditTransaction.IdPrice
		/// </summary>
		virtual public System.Int64? IdPrice
		{
			get
			{
				return base.GetSystemInt64(CustomerCreditTransactionMetadata.ColumnNames.IdPrice);
			}
			
			set
			{
				if(base.SetSystemInt64(CustomerCreditTransactionMetadata.ColumnNames.IdPrice, value))
				{
					OnPropertyChanged("IdPrice");
				}
			}
		}
		
		/// <summary>
		/// Maps to CustomerCreditTransaction.CustomerCreditTransactionCreatedByIdUser
		/// </summary>
		virtual public System.Int64? CustomerCreditTransactionCreatedByIdUser
		{
			get
			{
				return base.GetSystemInt64(CustomerCreditTransactionMetadata.ColumnNames.CustomerCreditTransactionCreatedByIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(CustomerCreditTransactionMetadata.ColumnNames.CustomerCreditTransactionCreatedByIdUser, value))
				{
					OnPropertyChanged("CustomerCreditTransactionCreatedByIdUser");
				}
			}
		}


        /// <summary>
        /// Retrieves the column's value. If the value is null returns defaultValue.
        /// </summary>
        virtual public string CustomerCreditTransactionNoteOrDefaultValue(string defaultValue)
        {
            // Checks the raw column, not the property. The property turns null into String.Empty,
            // so a null column returns defaultValue while a stored empty string returns "".
            if (base.GetSystemString(CustomerCreditTransactionMetadata.ColumnNames.CustomerCreditTransactionNote) == null)
                return defaultValue;
                
            return this.CustomerCreditTransactionNote;
        }

        /// <summary>
        /// Returns true if the column's value is null.
        /// </summary>
        virtual public bool CustomerCreditTransactionNoteIsNull
        {
            get
            {
                // Use this to tell null from empty, since the CustomerCreditTransactionNote getter
                // returns String.Empty for both.
                return base.GetSystemString(CustomerCreditTransactionMetadata.ColumnNames.CustomerCreditTransactionNote) == null;
            }
        }
        
		/// <summary>
		/// Maps to CustomerCreditTransaction.CustomerCreditTransactionNote
		/// </summary>
		virtual public System.String CustomerCreditTransactionNote
		{
			get
			{
				// Null is mapped to String.Empty, so callers of this getter never get null.
				if(base.GetSystemString(CustomerCreditTransactionMetadata.ColumnNames.CustomerCreditTransactionNote) == null)
					return String.Empty;
				return base.GetSystemString(CustomerCreditTransactionMetadata.ColumnNames.CustomerCreditTransactionNote);
			}
			
			set
			{
			    // Null skips truncation and is stored as null.
			    if (value != null)
				{
				    // Make sure it will fit in the database field, truncate as needed
					EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(CustomerCreditTransactionMetadata.ColumnNames.CustomerCreditTransactionNote);

                    if (col != null)
                    {
                        // CharacterMaxLength comes from the column metadata returned by Meta.
                        int colMaxLen = (int)col.CharacterMaxLength;

                        // A length of 0 or less means no limit. For example, with a maximum of 50,
                        // a 60-character note is cut to its first 50 characters, while a
                        // 40-character note is left as it is.
                        if (value.Length > colMaxLen && colMaxLen > 0)
                        {
                            value = value.Substring(0, colMaxLen);
                        }
                    }
				}
                
				if(base.SetSystemString(CustomerCreditTransactionMetadata.ColumnNames.CustomerCreditTransactionNote, value))
				{
					OnPropertyChanged("CustomerCreditTransactionNote");
				}
			}
		}
		
		/// <summary>
		/// Hidden from property browsers. The wrapper is created on first access.
		/// </summary>
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// esstrings is not serialized, so after deserialization it is null and is rebuilt
				// here.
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
			/// The wrapper holds no values of its own; every read and write goes through the
			/// entity's typed properties.
			/// </summary>
			public esStrings(esCustomerCreditTransaction entity)
			{
				this.entity = entity;
			}
			
		
			public System.String IdCustomerCreditTransaction
			{
				get
				{
					// The value comes from a non-nullable property, so data is never null here. A
					// null column makes the entity getter throw instead of returning an empty
					// string.
					System.Int64? data = entity.IdCustomerCreditTransaction;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					// Null or empty input is ignored and the column keeps its value. Other input
					// is parsed and can throw.
					if(value != null && value.Length > 0)  entity.IdCustomerCreditTransaction = System.Int64.Parse(value);
				}
			}				
			
		
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					// Empty input clears the nullable column to null instead of being ignored.
					if(value == null || value.Length == 0) 
						entity.IdClient = null; 
					else
						entity.IdClient = System.Int64.Parse(value); 
				}
			}				
			
		
			public System.String IdConsignment
			{
				get
				{
					System.Int64? data = entity.IdConsignment;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0) 
						entity.IdConsignment = null; 
					else
						entity.IdConsignment = System.Int64.Parse(value); 
				}
			}				
			
		
			public System.String IdCustomerCreditBalance
			{
				get
				{
					System.Int64? data = entity.IdCustomerCreditBalance;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0) 
						entity.IdCustomerCreditBalance = null; 
					else
						entity.IdCustomerCreditBalance = System.Int64.Parse(value); 
				}
			}				
			
		
			public System.String CustomerCreditTransactionType
			{
				get
				{
					System.Int32? data = entity.CustomerCreditTransactionType;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if(value != null && value.Length > 0)  entity.CustomerCreditTransactionType = System.Int32.Parse(value);
				}
			}				
			
		
			public System.String CustomerCreditTransactionStatus
			{
				get
				{
					System.Int32? data = entity.CustomerCreditTransactionStatus;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if(value != null && value.Length > 0)  entity.CustomerCreditTransactionStatus = System.Int32.Parse(value);
				}
			}				
			
		
			public System.String CustomerCreditTransactionGrandTotal
			{
				get
				{
					System.Decimal? data = entity.CustomerCreditTransactionGrandTotal;
					// Decimal.ToString and Decimal.Parse use the current culture, so "12.50" can
					// parse differently under a culture that uses a comma as the decimal
					// separator.
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if(value != null && value.Length > 0)  entity.CustomerCreditTransactionGrandTotal = System.Decimal.Parse(value);
				}
			}				
			
		
			public System.String CustomerCreditTransactionCreatedDate
			{
				get
				{
					System.DateTime? data = entity.CustomerCreditTransactionCreatedDate;
					// Formatting and parsing use the current culture. The entity setter then
					// raises any parsed date earlier than the SQL minimum up to that minimum.
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if(value != null && value.Length > 0)  entity.CustomerCreditTransactionCreatedDate = System.DateTime.Parse(value);
				}
			}				
			
		
			public System.String IdPrice
			{
				get
				{
					System.Int64? data = entity.IdPrice;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0) 
						entity.IdPrice = null; 
					else
						entity.IdPrice = System.Int64.Parse(value); 
				}
			}				
			
		
			public System.String CustomerCreditTransactionCreatedByIdUser
			{
				get
				{
					System.Int64? data = entity.CustomerCreditTransactionCreatedByIdUser;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0) 
						entity.CustomerCreditTransactionCreatedByIdUser = null; 
					else
						entity.CustomerCreditTransactionCreatedByIdUser = System.Int64.Parse(value); 
				}
			}				
			
		
			public System.String CustomerCreditTransactionNote
			{
				get
				{
					// The entity getter never returns null, so the empty-string fallback is never
					// used, and a null column reads as "".
					System.String data = entity.CustomerCreditTransactionNote;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					// Writing "" stores null, not an empty string.
					if(value == null || value.Length == 0) 
						entity.CustomerCreditTransactionNote = null; 
					else
						entity.CustomerCreditTransactionNote = System.Convert.ToString(value); 
				}
			}			

			/// <summary>
			/// The entity that every property in the wrapper reads and writes.
			/// </summary>
			private esCustomerCreditTransaction entity;
		}
		#region Query Logic
		
		/// <summary>
        /// Used internally by the entity's hierarchical properties.
		/// </summary>
		protected override IMetadata Meta
		{
			// Supplies the column metadata that SetProperty, the note setter and GetColumnLength
			// search with FindByPropertyName.
			get { return CustomerCreditTransactionMetadata.Meta(); }
		}

		
		/// <summary>
		/// The cached query. It is set lazily by Query or replaced by Load(query).
		/// </summary>
		private CustomerCreditTransactionQuery query;
		public CustomerCreditTransactionQuery Query
		{
			get
			{
				// Built once. It copies the entity's connection name as it is at that moment and
				// is then wired up by InitQuery.
				if (this.query == null)
				{
					this.query = new CustomerCreditTransactionQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(this.query);
				}
			
				return this.query;
			}
		}
		
		/// <summary>
		/// Called by any overloaded Load() whenever an esQueryItem is provided as a parameter.
		/// </summary>
		/// <param name="query">CustomerCreditTransactionQuery</param>
		/// <returns>bool</returns>
		public bool Load(CustomerCreditTransactionQuery query)
		{
			// The timing covers InitQuery, the load and the reads of Query. If the load throws,
			// nothing is logged.
			System.DateTime dt1 = System.DateTime.UtcNow;
			// The caller's query replaces the cached one, so this.Query below returns the same
			// object.
			this.query = query;
			this.InitQuery(this.query);
			bool retVal = this.Query.Load();
			System.DateTime dt2 = System.DateTime.UtcNow;
			// The performance log entry is written whether or not a row was found, with a count of
			// 1 and the last SQL text the query ran.
			CustomerCreditTransaction.LogDatabasePerformance(dt1, dt2, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			
			return retVal;
		}

		protected void InitQuery(CustomerCreditTransactionQuery query)
		{
			// The load callback is hooked to this entity. The entity's connection is used only
			// when the query has none, so a query built with its own group keeps its own
			// connection.
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection)
				query.es2.Connection = this.es.Connection;
		}
			
		#endregion
        
        /// <summary>
        /// Gets the DataLength in characters of the provided columnName. If there
        /// is an error or the length cannot be determined 0 is returned.
        /// </summary>
        /// <param name="columnName">Name of the column to return the length information</param>
        /// <returns></returns>
        public int GetColumnLength(String columnName)
        {
            // Returns 0 when no property of that name exists. For a non-string column the result
            // is whatever CharacterMaxLength holds in the metadata.
            EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
            return col == null ? 0 : (int)col.CharacterMaxLength;
        }        	
		
		/// <summary>
		/// Marked NonSerialized so that only the entity's data is serialized. The str getter
		/// rebuilds the wrapper on demand.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
	}
}
