/*
 * Maps one EmailAccount row onto typed properties of an EntitySpaces entity. The constructor and
 * ForceDataBaseGroup pick a connection name through SessionData. Primary-key loads run either
 * through an EmailAccountQuery or through a stored procedure, depending on the access type. The
 * typed properties read and write column values through the esEntity base, cutting strings to the
 * column length and keeping dates within the SQL date range. The nested esStrings view converts
 * the same values to and from text for data binding, and SetProperty sends untyped input through
 * it. Load caches the query, wires it to this entity through InitQuery and logs how long the load
 * took.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esEmailAccount : esEntity
	{
		/// <summary>
		/// Database group passed to SessionData when the connection name is resolved. It stays 0
		/// until ForceDataBaseGroup is called, and the dynamic primary-key load hands it to every
		/// query it builds.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		public esEmailAccount()
		{
			// Field initializers run before this body, so the name is always resolved here with
			// group 0. A different group takes effect only when ForceDataBaseGroup is called
			// afterwards.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "EmailAccount", "Constructor");
		}

        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            // The group is stored and the connection name is resolved again at once. Call this
            // before any load that is meant to use the group.
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "EmailAccount", "ForceDataBaseGroup");
        }

		public object GetColumn(string columnName)
		{
			// Reads the column by name from the base entity, then passes the value and the name
			// through GlobalMetadata.GetColumnCheck before returning it.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		/// <summary>
		///
		/// 	Loads an <see cref="esEmailAccount"/> object using the pk columns.
		/// 
		/// </summary>
		/// <param name="idEmailAccount"></param>
		/// <returns>Returns true if success</returns>
		public virtual bool LoadByPrimaryKey(Int64 idEmailAccount) {   
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByPrimaryKeyDynamic(idEmailAccount);
			}
			else
			{
				return LoadByPrimaryKeyStoredProcedure(idEmailAccount);
			}
		}

		/// <summary>
		/// Same choice as the overload above, but the caller picks the access type for this call
		/// instead of taking it from the entity's connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, Int64 idEmailAccount)
		{  
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByPrimaryKeyDynamic(idEmailAccount); 
			}
			else
			{
				return LoadByPrimaryKeyStoredProcedure(idEmailAccount); 
			}
		}
	
		private bool LoadByPrimaryKeyDynamic(Int64 idEmailAccount)
		{
			EmailAccountQuery query = new EmailAccountQuery();
			// The group is forced before ReadWriteDb, so both resolve the SQL1 name with this
			// entity's group. The next line copies that name onto the entity, so the entity and
			// the query share one connection name.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdEmailAccount == idEmailAccount);
			return this.Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(Int64 idEmailAccount)
		{
			esParameters parms = new esParameters();
			// The parameter is named IdEmailAccount for the procedure that es.spLoadByPrimaryKey
			// names.
			parms.Add("IdEmailAccount",idEmailAccount);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		public override void SetProperties(System.Collections.IDictionary values)
		{
			// Each key goes through SetProperty in turn. An unknown key throws partway through and
			// leaves the keys already applied in place, and a key that is not a string fails the
			// foreach cast.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		public override void SetProperty(string name, object value)
		{
			// Three cases. A property in the metadata is set through the typed or string
			// accessors, a column the row holds outside the metadata goes to SetColumn, and any
			// other name throws.
			if (Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string values go through the esStrings accessors. These parse text such
				// as "42" into 42L and turn null or empty text into null for nullable columns.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdEmailAccount": this.str.IdEmailAccount = (string)value; break;
						case "IdClient": this.str.IdClient = (string)value; break;
						case "EmailAccountAddress": this.str.EmailAccountAddress = (string)value; break;
						case "EmailAccountAction": this.str.EmailAccountAction = (string)value; break;
						case "EmailAccountValue": this.str.EmailAccountValue = (string)value; break;
						case "EmailAccountCreatedDate": this.str.EmailAccountCreatedDate = (string)value; break;
						case "EmailAccountCreatedIdUser": this.str.EmailAccountCreatedIdUser = (string)value; break;
						case "EmailAccountStatus": this.str.EmailAccountStatus = (string)value; break;
						case "EmailAccountPreviousAddress": this.str.EmailAccountPreviousAddress = (string)value; break;
					}
				}
				else
				{
					// Other values are assigned only when their runtime type matches the column,
					// such as a boxed Int64 for IdClient. EmailAccountAddress, EmailAccountAction
					// and EmailAccountPreviousAddress have no case here, so a non-string value for
					// them changes nothing.
					switch (name)
					{
						case "IdEmailAccount": if (value == null || value is System.Int64) this.IdEmailAccount = (Int64)value; OnPropertyChanged("IdEmailAccount"); break;
						case "IdClient": if (value == null || value is System.Int64) this.IdClient = (Int64?)value; OnPropertyChanged("IdClient"); break;
						case "EmailAccountValue": if (value == null || value is System.Int64) this.EmailAccountValue = (Int64?)value; OnPropertyChanged("EmailAccountValue"); break;
						case "EmailAccountCreatedDate": if (value == null || value is System.DateTime) this.EmailAccountCreatedDate = (DateTime)value; OnPropertyChanged("EmailAccountCreatedDate"); break;
						case "EmailAccountCreatedIdUser": if (value == null || value is System.Int64) this.EmailAccountCreatedIdUser = (Int64?)value; OnPropertyChanged("EmailAccountCreatedIdUser"); break;
						case "EmailAccountStatus": if (value == null || value is System.Int32) this.EmailAccountStatus = (Int32?)value; OnPropertyChanged("EmailAccountStatus"); break;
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
		
		/// <summary>
		/// Maps to EmailAccount.IdEmailAccount
		/// </summary>
		virtual public Int64 IdEmailAccount
		{
			get
			{
				// Nullable.Value throws InvalidOperationException if the key column holds no value
				// yet.
				return base.GetSystemInt64(EmailAccountMetadata.ColumnNames.IdEmailAccount).Value;
			}

            set
			{
                // OnPropertyChanged is raised only when the base setter returns true. Every typed
                // setter below follows the same pattern.
                if (base.SetSystemInt64(EmailAccountMetadata.ColumnNames.IdEmailAccount, value))
                {
					OnPropertyChanged("IdEmailAccount");
				}
			}
		}		
		
		/// <summary>
		/// Maps to EmailAccount.IdClient
		/// </summary>
		virtual public Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64(EmailAccountMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(EmailAccountMetadata.ColumnNames.IdClient, value))
				{
					OnPropertyChanged("IdClient");
				}
			}
		}		
		
		/// <summary>
		/// Maps to EmailAccount.EmailAccountAddress
		/// </summary>
		virtual public System.String EmailAccountAddress
		{
			get
			{
				// A database null comes back as String.Empty. To tell null from empty, check
				// GetSystemString directly, as EmailAccountPreviousAddressIsNull does.
				return base.GetSystemString(EmailAccountMetadata.ColumnNames.EmailAccountAddress) == null ? String.Empty : base.GetSystemString(EmailAccountMetadata.ColumnNames.EmailAccountAddress);
			}
			
			set
			{
				esColumnMetadata meta = Meta.Columns.FindByPropertyName(EmailAccountMetadata.PropertyNames.EmailAccountAddress);
				
				if (meta != null)
				{
					int max = (int)meta.CharacterMaxLength;
					
					// Text longer than the column's CharacterMaxLength is cut to that length. For
					// example, 300 characters with a maximum of 255 keeps the first 255. A maximum
					// of 0 or less, or no metadata at all, leaves the value whole.
					if (value != null && value.Length > max && max > 0)
					{
						value = value.Substring(0, max); 
					}
				}
			
				if(base.SetSystemString(EmailAccountMetadata.ColumnNames.EmailAccountAddress, value))
				{
					OnPropertyChanged("EmailAccountAddress");
				}
			}
		}		
		
		/// <summary>
		/// Maps to EmailAccount.EmailAccountAction
		/// </summary>
		virtual public System.String EmailAccountAction
		{
			get
			{
				return base.GetSystemString(EmailAccountMetadata.ColumnNames.EmailAccountAction) == null ? String.Empty : base.GetSystemString(EmailAccountMetadata.ColumnNames.EmailAccountAction);
			}
			
			set
			{
				// Follows the same truncation rule as EmailAccountAddress, using this column's own
				// maximum length.
				esColumnMetadata meta = Meta.Columns.FindByPropertyName(EmailAccountMetadata.PropertyNames.EmailAccountAction);
				
				if (meta != null)
				{
					int max = (int)meta.CharacterMaxLength;
					
					if (value != null && value.Length > max && max > 0)
					{
						value = value.Substring(0, max); 
					}
				}
			
				if(base.SetSystemString(EmailAccountMetadata.ColumnNames.EmailAccountAction, value))
				{
					OnPropertyChanged("EmailAccountAction");
				}
			}
		}		
		
		/// <summary>
		/// Maps to EmailAccount.EmailAccountValue
		/// </summary>
		virtual public Int64? EmailAccountValue
		{
			get
			{
				return base.GetSystemInt64(EmailAccountMetadata.ColumnNames.EmailAccountValue);
			}
			
			set
			{
				if(base.SetSystemInt64(EmailAccountMetadata.ColumnNames.EmailAccountValue, value))
				{
					OnPropertyChanged("EmailAccountValue");
				}
			}
		}		
		
		/// <summary>
		/// Maps to EmailAccount.EmailAccountCreatedDate
		/// </summary>
		virtual public System.DateTime EmailAccountCreatedDate
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime(EmailAccountMetadata.ColumnNames.EmailAccountCreatedDate);
				// SqlDateTime.MinValue (1753-01-01) is reported as DateTime.MinValue, which undoes
				// the setter's clamp. When the column is null the comparison is false, so
				// data.Value throws.
				return data == SqlDateTime.MinValue.Value ? DateTime.MinValue : data.Value;
			}
			
			set
			{
			    // Dates before 1753-01-01 cannot be held in SqlDateTime, so they are raised to
			    // that minimum. With the getter, DateTime.MinValue round-trips: it is stored as
			    // 1753-01-01 and read back as MinValue.
			    if (value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(EmailAccountMetadata.ColumnNames.EmailAccountCreatedDate, value))
				{
					OnPropertyChanged("EmailAccountCreatedDate");
				}
			}
		}		
		
		/// <summary>
		/// Maps to EmailAccount.EmailAccountCreatedIdUser
		/// </summary>
		virtual public Int64? EmailAccountCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64(EmailAccountMetadata.ColumnNames.EmailAccountCreatedIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(EmailAccountMetadata.ColumnNames.EmailAccountCreatedIdUser, value))
				{
					OnPropertyChanged("EmailAccountCreatedIdUser");
				}
			}
		}		
		
		/// <summary>
		/// Maps to EmailAccount.EmailAccountStatus
		/// </summary>
		virtual public Int32? EmailAccountStatus
		{
			get
			{
				return base.GetSystemInt32(EmailAccountMetadata.ColumnNames.EmailAccountStatus);
			}
			
			set
			{
				if(base.SetSystemInt32(EmailAccountMetadata.ColumnNames.EmailAccountStatus, value))
				{
					OnPropertyChanged("EmailAccountStatus");
				}
			}
		}		
		
		/// <summary>
		/// Maps to EmailAccount.EmailAccountPreviousAddress
		/// </summary>
		virtual public System.String EmailAccountPreviousAddress
		{
			get
			{
				return base.GetSystemString(EmailAccountMetadata.ColumnNames.EmailAccountPreviousAddress) == null ? String.Empty : base.GetSystemString(EmailAccountMetadata.ColumnNames.EmailAccountPreviousAddress);
			}

			set
			{
				// The same truncation rule as EmailAccountAddress applies here too.
				esColumnMetadata meta = Meta.Columns.FindByPropertyName(EmailAccountMetadata.PropertyNames.EmailAccountPreviousAddress);
				
				if (meta != null)
				{
					int max = (int)meta.CharacterMaxLength;
					
					if (value != null && value.Length > max && max > 0)
					{
						value = value.Substring(0, max); 
					}
				}
			
				if(base.SetSystemString(EmailAccountMetadata.ColumnNames.EmailAccountPreviousAddress, value))
				{
					OnPropertyChanged("EmailAccountPreviousAddress");
				}
			}
		}
		
		/// <summary>
		/// Maps to EmailAccount.EmailAccountPreviousAddress
		/// </summary>
		public virtual System.String EmailAccountPreviousAddressOrDefaultValue(System.String defaultValue)
		{
			// defaultValue is returned only for a database null. An empty string stored in the
			// column still comes back empty.
			return base.GetSystemString(EmailAccountMetadata.ColumnNames.EmailAccountPreviousAddress)==null ? defaultValue : EmailAccountPreviousAddress;
		}

		/// <summary>
		/// Gets a value indiciated if the value is null in the database.
		/// </summary>
		/// <returns>
		///		<c>true</c> if the EmailAccountPreviousAddress value is null in the database; otherwise, <c>false</c>.
		/// </returns>
		public virtual bool EmailAccountPreviousAddressIsNull
		{    
			get { return base.GetSystemString(EmailAccountMetadata.ColumnNames.EmailAccountPreviousAddress)==null; }
		}

				
		///////////////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// String Property Accessors useful for Databinding
		/// </summary>
		[Browsable(false)]
		public esStrings str
		{
			get
			{
				// Built on first use. The backing field is not serialized, so after
				// deserialization a new wrapper is built here when it is first needed.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				
				return esstrings;
			}
		}


		/// <summary>
		/// Used internally by esDataSource and esDataRepeater for Databinding
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
   
		/// <summary>
		/// Text view over one entity's columns. Getters turn null into String.Empty. Setters parse
		/// text with Convert, which uses the current culture and throws FormatException on text
		/// that does not parse.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esEmailAccount entity)
			{
				this.entity = entity;
			}
			

			public System.String IdEmailAccount
			{
				get
				{
					// Reads the raw nullable value, because the typed IdEmailAccount getter would
					// throw on null.
					System.Int64? data = entity.GetSystemInt64(EmailAccountMetadata.ColumnNames.IdEmailAccount);
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text is ignored rather than cleared, because the key property
					// is not nullable. EmailAccountCreatedDate is handled the same way.
					if(value != null && value.Length > 0) 
						this.entity.IdEmailAccount = Convert.ToInt64(value);
				}
			}
				
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the column to null. Any other text must parse as Int64, so
					// "17" becomes 17.
					if(value == null || value.Length == 0) 
						this.entity.IdClient = null;
					else
						this.entity.IdClient = Convert.ToInt64(value);
				}
			}
				
			public System.String EmailAccountAddress
			{
				get
				{
					System.String data = entity.EmailAccountAddress;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text stores null, not an empty string. The typed setter still
					// truncates text that is too long.
					if(value == null || value.Length == 0) 
						this.entity.EmailAccountAddress = null;
					else
						this.entity.EmailAccountAddress = Convert.ToString(value);
				}
			}
				
			public System.String EmailAccountAction
			{
				get
				{
					System.String data = entity.EmailAccountAction;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.EmailAccountAction = null;
					else
						this.entity.EmailAccountAction = Convert.ToString(value);
				}
			}
				
			public System.String EmailAccountValue
			{
				get
				{
					System.Int64? data = entity.EmailAccountValue;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.EmailAccountValue = null;
					else
						this.entity.EmailAccountValue = Convert.ToInt64(value);
				}
			}
				
			public System.String EmailAccountCreatedDate
			{
				get
				{
					System.DateTime? data = entity.GetSystemDateTime(EmailAccountMetadata.ColumnNames.EmailAccountCreatedDate);
					// Checks the raw value for null first, because the typed getter throws on
					// null. It then formats the typed value, so a stored 1753-01-01 prints as
					// DateTime.MinValue.
					return data == null ? String.Empty : Convert.ToString(entity.EmailAccountCreatedDate);
				}
				
				set
				{
					// Text is parsed by Convert.ToDateTime and then clamped by the typed setter.
					if(value != null && value.Length > 0) 
						this.entity.EmailAccountCreatedDate = Convert.ToDateTime(value);
				}
			}
				
			public System.String EmailAccountCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.EmailAccountCreatedIdUser;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.EmailAccountCreatedIdUser = null;
					else
						this.entity.EmailAccountCreatedIdUser = Convert.ToInt64(value);
				}
			}
				
			public System.String EmailAccountStatus
			{
				get
				{
					System.Int32? data = entity.EmailAccountStatus;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Parses as Int32, so text outside the Int32 range throws OverflowException.
					if(value == null || value.Length == 0) 
						this.entity.EmailAccountStatus = null;
					else
						this.entity.EmailAccountStatus = Convert.ToInt32(value);
				}
			}
				
			public System.String EmailAccountPreviousAddress
			{
				get
				{
					System.String data = entity.EmailAccountPreviousAddress;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.EmailAccountPreviousAddress = null;
					else
						this.entity.EmailAccountPreviousAddress = Convert.ToString(value);
				}
			}
			

			/// <summary>
			/// The entity this wrapper reads and writes, set once in the constructor.
			/// </summary>
			private esEmailAccount entity;
		}
		///////////////////////////////////////////////////////////////////////////////////////////////////////


		
		///////////////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Query Property Accessors useful for 2.0 Typed Collections Support
		/// </summary>
		public EmailAccountQuery Query
		{
			get
			{
				if(query == null)
				{
					query = new EmailAccountQuery();
					// Copies the connection name the entity has at this moment. A name changed
					// later by ForceDataBaseGroup does not reach a query already built here.
					query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				
				return query;
			}
		}
				
		/// <summary>
		/// Convenience method attaches the specified query to this entity.
		/// <para/>This method differs from the Query property in that the query is passed as a parameter
		/// <para/>and returns true if successfully loaded.
		/// </summary>
		public bool Load(EmailAccountQuery query)
		{
			DateTime before = DateTime.UtcNow;
			
			// Replaces any cached query, so Query returns this one from now on and Query.Load on
			// the next lines runs it.
			this.query = query;
			this.InitQuery(this.query);
			bool retVal = Query.Load();

			DateTime after = DateTime.UtcNow;
			// Logs the elapsed UTC time together with a row count of 1 and the SQL text the query
			// last ran.
			EmailAccount.LogDatabasePerformance(before, after, DataAccess.QueryTypes.Load, 1, Query.es.LastQuery);
			
			return retVal;

		}
		
		protected void InitQuery(EmailAccountQuery query)
		{
			// The delegate lets the loaded data reach this entity through OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A query that already has a connection keeps it. Only a query without one is given
			// this entity's connection.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = this.Connection;
			}
		}
				
		override protected IMetadata Meta
		{
			get
			{
				return EmailAccountMetadata.Meta();
			}
		}	

        public int GetColumnLength(string columnName)
        {
            // Looks the name up as a property name and returns 0 when nothing matches.
            // GetColumnLength("EmailAccountAddress") gives that column's CharacterMaxLength.
            esColumnMetadata meta = Meta.Columns.FindByPropertyName(columnName);
            if (meta != null)
                return (int)meta.CharacterMaxLength;
            else
                return 0;
        }

		
		/// <summary>
		/// Query last attached by Load or built by the Query property. Both share this field.
		/// </summary>
		private EmailAccountQuery query;
		
	}
}
