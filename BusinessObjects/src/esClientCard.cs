/*
 * Wraps one row of the ClientCard table on top of the EntitySpaces base entity, with typed
 * properties that read and write column values through base getters and setters and raise
 * OnPropertyChanged only when a setter returns true. The connection name comes from SessionData
 * when the entity is built and again whenever ForceDataBaseGroup is called, and the chosen group
 * is carried into primary-key queries. Loading by key runs either a dynamic ClientCardQuery or a
 * stored procedure, and Load attaches the query, runs it and logs its timing. Text-based access
 * goes through SetProperty and the nested esStrings wrapper, which parse strings into typed values
 * and format them back. Dates earlier than SqlDateTime.MinValue are raised to it on write, and
 * strings are cut to the column's metadata length.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;

namespace BusinessObjects
{
	
    [Serializable]
	abstract public class esClientCard : esEntity
	{

		public esClientCard()
		{

            // Field initializers run before the constructor body, so forceDatabaseGroup is still 0
            // here and the first connection name is always resolved for group 0.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ClientCard", "Constructor");

		}

        /// <summary>
        /// Database group passed to SessionData when resolving connection names; stays 0 until
        /// ForceDataBaseGroup is called and is also handed to the query built by
        /// LoadByPrimaryKeyDynamic.
        /// </summary>
        internal int forceDatabaseGroup = 0;
        /// <summary>
        /// Stores the group and re-resolves the entity's connection name at once. Call it before
        /// loading: a query already cached by the Query property keeps the name it copied when it
        /// was created.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ClientCard", "ForceDataBaseGroup");
        }

		public System.Object GetColumn(string columnName)
		{
			// Passes the base column value and its name through GlobalMetadata.GetColumnCheck.
			// Being declared without override, this version is used only when the call is made
			// through an esClientCard-typed reference.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		#region LoadByPrimaryKey

		/// <summary>
		/// The path depends on the connection's configured access type: only DynamicSQL takes the
		/// query path, and every other value uses the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idClientCard)
		{
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(idClientCard);
            else
                return LoadByPrimaryKeyStoredProcedure(idClientCard);
		}

        /// <summary>
        /// Same choice as the overload above, but the caller's access type decides and the
        /// connection's setting is ignored.
        /// </summary>
        public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idClientCard)
        {
            if (sqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(idClientCard);
            else
                return LoadByPrimaryKeyStoredProcedure(idClientCard);
        }
		
		private bool LoadByPrimaryKeyDynamic(System.Int64 idClientCard)
		{
            // A fresh query is built for each call rather than reusing the cached Query, so it
            // gets the current database group.
            ClientCardQuery query = new ClientCardQuery();
            query.ForceDataBaseGroup(forceDatabaseGroup);
            query.ReadWriteDb();
            // The name is read from the query after ForceDataBaseGroup and ReadWriteDb have run on
            // it, so the entity ends up on the same connection name as the query it is about to
            // load.
            this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdClientCard.Equal(idClientCard));
			// Goes through Load below, which caches this query, wires it to the entity and logs
			// the timing.
			return this.Load(query);
		}

        private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idClientCard)
        {
            // The parameter name IdClientCard must match the stored procedure's parameter. Unlike
            // the dynamic path, no database group is applied here, so the connection name is
            // whatever the entity already holds.
            esParameters parms = new esParameters();
			parms.Add("IdClientCard",idClientCard);
            return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }
		#endregion

		#region Properties

		/// <summary>
		/// Keys are applied one at a time in enumeration order; if one key throws, the keys already
		/// applied stay set. A key that is not a string fails the cast in the foreach.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		public override void SetProperty(string name, object value)
		{
			// Property names known to the metadata are handled first; anything else falls to the
			// column check at the bottom.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// A null value always takes this branch, so it is never seen by the typed switch
				// below. Strings are parsed by the str wrappers: for example "42" for IdClientCard
				// becomes 42 through Convert.ToInt64, while null for IdClientCard leaves it
				// unchanged because that wrapper ignores empty input, and null for IdClient sets
				// it to null.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdClientCard": this.str.IdClientCard = (string)value; break;
						case "IdClient": this.str.IdClient = (string)value; break;
						case "ClientCardStatus": this.str.ClientCardStatus = (string)value; break;
						case "ClientCardCreatedDate": this.str.ClientCardCreatedDate = (string)value; break;
						case "ClientCardCreatedIdUser": this.str.ClientCardCreatedIdUser = (string)value; break;
						case "ClientExpireDate": this.str.ClientExpireDate = (string)value; break;
						case "ClientCardName": this.str.ClientCardName = (string)value; break;
						case "ClientCardType": this.str.ClientCardType = (string)value; break;
						case "ClientCardNumber": this.str.ClientCardNumber = (string)value; break;
						case "ClientCardDisplayNumber": this.str.ClientCardDisplayNumber = (string)value; break;
						case "ClientCardOtherNumber": this.str.ClientCardOtherNumber = (string)value; break;
						case "CustomerIdClient": this.str.CustomerIdClient = (string)value; break;
						case "ClientCardMerchantApiLimited": this.str.ClientCardMerchantApiLimited = (string)value; break;
						case "ClientCardMerchantApiToken": this.str.ClientCardMerchantApiToken = (string)value; break;
						case "ClientCardMerchantApiOverrideCustomer": this.str.ClientCardMerchantApiOverrideCustomer = (string)value; break;
					}
				}
				else
				{
					// A value is assigned only when its runtime type matches exactly: a boxed
					// Int32 of 5 given for IdClientCard is not an Int64, so nothing is stored.
					// String-typed columns such as ClientCardName have no case here, so non-string
					// values for them are dropped without an error.
					switch (name)
					{
						case "IdClientCard":
							if (value == null || value is System.Int64)
								this.IdClientCard = (System.Int64)value;
							// Raised whether or not the assignment happened; when it did, the
							// property setter may already have raised the same event, so listeners
							// can get it twice.
							OnPropertyChanged(ClientCardMetadata.PropertyNames.IdClientCard);
							break;
						case "IdClient":
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged(ClientCardMetadata.PropertyNames.IdClient);
							break;
						case "ClientCardStatus":
							if (value == null || value is System.Int32)
								this.ClientCardStatus = (System.Int32)value;
							OnPropertyChanged(ClientCardMetadata.PropertyNames.ClientCardStatus);
							break;
						case "ClientCardCreatedDate":
							if (value == null || value is System.DateTime)
								this.ClientCardCreatedDate = (System.DateTime)value;
							OnPropertyChanged(ClientCardMetadata.PropertyNames.ClientCardCreatedDate);
							break;
						case "ClientCardCreatedIdUser":
							if (value == null || value is System.Int64)
								this.ClientCardCreatedIdUser = (System.Int64)value;
							OnPropertyChanged(ClientCardMetadata.PropertyNames.ClientCardCreatedIdUser);
							break;
						case "ClientExpireDate":
							if (value == null || value is System.DateTime)
								this.ClientExpireDate = (System.DateTime)value;
							OnPropertyChanged(ClientCardMetadata.PropertyNames.ClientExpireDate);
							break;
						case "ClientCardType":
							if (value == null || value is System.Int32)
								this.ClientCardType = (System.Int32)value;
							OnPropertyChanged(ClientCardMetadata.PropertyNames.ClientCardType);
							break;
						case "CustomerIdClient":
							if (value == null || value is System.Int64)
								this.CustomerIdClient = (System.Int64?)value;
							OnPropertyChanged(ClientCardMetadata.PropertyNames.CustomerIdClient);
							break;
						case "ClientCardMerchantApiLimited":
							if (value == null || value is System.Int32)
								this.ClientCardMerchantApiLimited = (System.Int32?)value;
							OnPropertyChanged(ClientCardMetadata.PropertyNames.ClientCardMerchantApiLimited);
							break;
					}
				}
			}
			else
			{
				// A name without a mapped property can still be set if the entity's data holds a
				// column of that name; otherwise the call throws and names the missing property.
				if (this.ContainsColumn(name))
                    this.SetColumn(name, value);
				else
					throw new Exception("SetProperty Error: '" + name + "' not found");
			}

		}
		
		/// <summary>
		/// Maps to ClientCard.IdClientCard
		/// </summary>
		virtual public System.Int64 IdClientCard
		{
			get
			{
				// The base getter returns a nullable value; if it comes back null, .Value throws
				// InvalidOperationException instead of returning a default.
				return base.GetSystemInt64(ClientCardMetadata.ColumnNames.IdClientCard).Value;
			}
			
			set
			{
				// The change event depends solely on the boolean returned by SetSystemInt64; when
				// it returns false, no event is raised.
				if(base.SetSystemInt64(ClientCardMetadata.ColumnNames.IdClientCard, value))
					OnPropertyChanged(ClientCardMetadata.PropertyNames.IdClientCard);
			}
		}
		
		/// <summary>
		/// Maps to ClientCard.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				// Nullable column, so a null from the base getter is returned as is.
				return base.GetSystemInt64(ClientCardMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(ClientCardMetadata.ColumnNames.IdClient, value))
					OnPropertyChanged(ClientCardMetadata.PropertyNames.IdClient);
			}
		}
		
		/// <summary>
		/// Maps to ClientCard.ClientCardStatus
		/// </summary>
		virtual public System.Int32 ClientCardStatus
		{
			get
			{
				return base.GetSystemInt32(ClientCardMetadata.ColumnNames.ClientCardStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(ClientCardMetadata.ColumnNames.ClientCardStatus, value))
					OnPropertyChanged(ClientCardMetadata.PropertyNames.ClientCardStatus);
			}
		}
		
		/// <summary>
		/// Maps to ClientCard.ClientCardCreatedDate
		/// </summary>
		virtual public System.DateTime ClientCardCreatedDate
		{
			get
			{
				// The raw value stays nullable so a missing value can be told apart from a stored
				// one.
				System.DateTime? data = base.GetSystemDateTime(ClientCardMetadata.ColumnNames.ClientCardCreatedDate);
				#pragma warning disable 219
				// tmpData exists only for the comparison below; when data is null it still reaches
				// data.Value.
				System.DateTime tmpData = data == null ? DateTime.MinValue : data.Value;
				// Undoes the setter's clamp: a stored SqlDateTime.MinValue is reported as
				// DateTime.MinValue, so the round trip of default(DateTime) gives back
				// default(DateTime).
				if ((tmpData == System.Data.SqlTypes.SqlDateTime.MinValue.Value))
					data = DateTime.MinValue;
				return data.Value;
				#pragma warning restore 219
			}
			
			set
			{
				// The SQL datetime type cannot hold values earlier than SqlDateTime.MinValue, so
				// anything earlier, including DateTime.MinValue, is raised to that floor before
				// storing. Example: set DateTime.MinValue, the column holds SqlDateTime.MinValue,
				// and the getter returns DateTime.MinValue.
				DateTime varDefault =  System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(value < varDefault)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(ClientCardMetadata.ColumnNames.ClientCardCreatedDate, value))
					OnPropertyChanged(ClientCardMetadata.PropertyNames.ClientCardCreatedDate);
			}
		}
		
		/// <summary>
		/// Maps to ClientCard.ClientCardCreatedIdUser
		/// </summary>
		virtual public System.Int64 ClientCardCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64(ClientCardMetadata.ColumnNames.ClientCardCreatedIdUser).Value;
			}
			
			set
			{
				if(base.SetSystemInt64(ClientCardMetadata.ColumnNames.ClientCardCreatedIdUser, value))
					OnPropertyChanged(ClientCardMetadata.PropertyNames.ClientCardCreatedIdUser);
			}
		}
		
		/// <summary>
		/// Maps to ClientCard.ClientExpireDate
		/// </summary>
		virtual public System.DateTime ClientExpireDate
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime(ClientCardMetadata.ColumnNames.ClientExpireDate);
				#pragma warning disable 219
				System.DateTime tmpData = data == null ? DateTime.MinValue : data.Value;
				if ((tmpData == System.Data.SqlTypes.SqlDateTime.MinValue.Value))
					data = DateTime.MinValue;
				return data.Value;
				#pragma warning restore 219
			}
			
			set
			{
				DateTime varDefault =  System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(value < varDefault)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(ClientCardMetadata.ColumnNames.ClientExpireDate, value))
					OnPropertyChanged(ClientCardMetadata.PropertyNames.ClientExpireDate);
			}
		}
		
		/// <summary>
		/// Maps to ClientCard.ClientCardName
		/// </summary>
		virtual public System.String ClientCardName
		{
			get
		{
                // A null column reads as an empty string, so this property cannot tell null from
                // "". The base getter is called twice.
                if (base.GetSystemString(ClientCardMetadata.ColumnNames.ClientCardName) == null)
				return string.Empty;
			
				return base.GetSystemString(ClientCardMetadata.ColumnNames.ClientCardName);
			}
			
			set
			{
				// Truncation uses the CharacterMaxLength metadata: with a limit of 50, a
				// 60-character value is stored as its first 50 characters. A limit of 0 or less, a
				// null value, or missing metadata leaves the value as given.
				var meta = this.Meta.Columns.FindByPropertyName("ClientCardName");
				if (meta != null)
				{
					var maxLength = (int)meta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString(ClientCardMetadata.ColumnNames.ClientCardName, value))
					OnPropertyChanged(ClientCardMetadata.PropertyNames.ClientCardName);
			}
		}
		
		/// <summary>
		/// Maps to ClientCard.ClientCardType
		/// </summary>
		virtual public System.Int32 ClientCardType
		{
			get
			{
				// Same rule as IdClientCard: a null from the base getter makes .Value throw.
				return base.GetSystemInt32(ClientCardMetadata.ColumnNames.ClientCardType).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(ClientCardMetadata.ColumnNames.ClientCardType, value))
					OnPropertyChanged(ClientCardMetadata.PropertyNames.ClientCardType);
			}
		}
		
		/// <summary>
		/// Maps to ClientCard.ClientCardNumber
		/// </summary>
		virtual public System.String ClientCardNumber
		{
			get
		{
                if (base.GetSystemString(ClientCardMetadata.ColumnNames.ClientCardNumber) == null)
				return string.Empty;
			
				return base.GetSystemString(ClientCardMetadata.ColumnNames.ClientCardNumber);
			}
			
			set
			{
				// Same truncation rule as ClientCardName, keyed on this column's metadata.
				var meta = this.Meta.Columns.FindByPropertyName("ClientCardNumber");
				if (meta != null)
				{
					var maxLength = (int)meta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString(ClientCardMetadata.ColumnNames.ClientCardNumber, value))
					OnPropertyChanged(ClientCardMetadata.PropertyNames.ClientCardNumber);
			}
		}
		
		/// <summary>
		/// Maps to ClientCard.ClientCardDisplayNumber
		/// </summary>
		virtual public System.String ClientCardDisplayNumber
		{
			get
		{
                if (base.GetSystemString(ClientCardMetadata.ColumnNames.ClientCardDisplayNumber) == null)
				return string.Empty;
			
				return base.GetSystemString(ClientCardMetadata.ColumnNames.ClientCardDisplayNumber);
			}
			
			set
			{
				// Same truncation rule, applied to the display number's own metadata length.
				var meta = this.Meta.Columns.FindByPropertyName("ClientCardDisplayNumber");
				if (meta != null)
				{
					var maxLength = (int)meta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString(ClientCardMetadata.ColumnNames.ClientCardDisplayNumber, value))
					OnPropertyChanged(ClientCardMetadata.PropertyNames.ClientCardDisplayNumber);
			}
		}
		
		/// <summary>
		/// Maps to ClientCard.ClientCardOtherNumber
		/// </summary>
		virtual public System.String ClientCardOtherNumber
		{
			get
		{
                if (base.GetSystemString(ClientCardMetadata.ColumnNames.ClientCardOtherNumber) == null)
				return string.Empty;
			
				return base.GetSystemString(ClientCardMetadata.ColumnNames.ClientCardOtherNumber);
			}
			
			set
			{
				// Same truncation rule, applied to this column's metadata length.
				var meta = this.Meta.Columns.FindByPropertyName("ClientCardOtherNumber");
				if (meta != null)
				{
					var maxLength = (int)meta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString(ClientCardMetadata.ColumnNames.ClientCardOtherNumber, value))
					OnPropertyChanged(ClientCardMetadata.PropertyNames.ClientCardOtherNumber);
			}
		}
		
		/// <summary>
		/// Maps to ClientCard.CustomerIdClient
		/// </summary>
		virtual public System.Int64? CustomerIdClient
		{
			get
			{
				// Nullable, so null is returned as is and may be assigned to clear the column.
				return base.GetSystemInt64(ClientCardMetadata.ColumnNames.CustomerIdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(ClientCardMetadata.ColumnNames.CustomerIdClient, value))
					OnPropertyChanged(ClientCardMetadata.PropertyNames.CustomerIdClient);
			}
		}
		
		/// <summary>
		/// Maps to ClientCard.ClientCardMerchantApiLimited
		/// </summary>
		virtual public System.Int32? ClientCardMerchantApiLimited
		{
			get
			{
				// Nullable Int32; null passes through in both directions.
				return base.GetSystemInt32(ClientCardMetadata.ColumnNames.ClientCardMerchantApiLimited);
			}
			
			set
			{
				if(base.SetSystemInt32(ClientCardMetadata.ColumnNames.ClientCardMerchantApiLimited, value))
					OnPropertyChanged(ClientCardMetadata.PropertyNames.ClientCardMerchantApiLimited);
			}
		}
		
		/// <summary>
		/// Maps to ClientCard.ClientCardMerchantApiToken
		/// </summary>
		virtual public System.String ClientCardMerchantApiToken
		{
			get
		{
                // Null reads as an empty string; use ClientCardMerchantApiTokenIsNull or the
                // OrDefaultValue method when the difference matters.
                if (base.GetSystemString(ClientCardMetadata.ColumnNames.ClientCardMerchantApiToken) == null)
					return string.Empty;
			
				return base.GetSystemString(ClientCardMetadata.ColumnNames.ClientCardMerchantApiToken);
			}
			
			set
			{
				// Same truncation rule, applied to the token column's metadata length.
				var meta = this.Meta.Columns.FindByPropertyName("ClientCardMerchantApiToken");
				if (meta != null)
				{
					var maxLength = (int)meta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString(ClientCardMetadata.ColumnNames.ClientCardMerchantApiToken, value))
					OnPropertyChanged(ClientCardMetadata.PropertyNames.ClientCardMerchantApiToken);
			}
		}
		
		/// <summary>
		/// Maps to ClientCard.ClientCardMerchantApiOverrideCustomer
		/// </summary>
		virtual public System.String ClientCardMerchantApiOverrideCustomer
		{
			get
		{
                if (base.GetSystemString(ClientCardMetadata.ColumnNames.ClientCardMerchantApiOverrideCustomer) == null)
				return string.Empty;
			
				return base.GetSystemString(ClientCardMetadata.ColumnNames.ClientCardMerchantApiOverrideCustomer);
			}
			
			set
			{
				// Same truncation rule, applied to this column's metadata length.
				var meta = this.Meta.Columns.FindByPropertyName("ClientCardMerchantApiOverrideCustomer");
				if (meta != null)
				{
					var maxLength = (int)meta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString(ClientCardMetadata.ColumnNames.ClientCardMerchantApiOverrideCustomer, value))
					OnPropertyChanged(ClientCardMetadata.PropertyNames.ClientCardMerchantApiOverrideCustomer);
			}
		}

		#endregion

		#region String Properties

        /// <summary>
        /// Assigns a default value if the Column Value is null
        /// </summary>
        /// <param name="defaultValue">the default value</param>
        /// <returns></returns>
        public virtual System.String ClientCardMerchantApiTokenOrDefaultValue(System.String defaultValue)
        {
            // Checks the raw column rather than the property, because the property turns null into
            // "". A stored empty string returns "", not defaultValue.
            if (base.GetSystemString(ClientCardMetadata.ColumnNames.ClientCardMerchantApiToken) == null)
            {
                return defaultValue;
            }
           
            return this.ClientCardMerchantApiToken;
        }

        /// <summary>
        /// True only for a null column; an empty string gives false.
        /// </summary>
        public virtual System.Boolean ClientCardMerchantApiTokenIsNull
        {
            get
            {
                return base.GetSystemString(ClientCardMetadata.ColumnNames.ClientCardMerchantApiToken) == null;
            }
        }

        /// <summary>
        /// Assigns a default value if the Column Value is null
        /// </summary>
        /// <param name="defaultValue">the default value</param>
        /// <returns></returns>
        public virtual System.String ClientCardMerchantApiOverrideCustomerOrDefaultValue(System.String defaultValue)
        {
            // Same raw-column check as the token variant, so only null yields defaultValue.
            if (base.GetSystemString(ClientCardMetadata.ColumnNames.ClientCardMerchantApiOverrideCustomer) == null)
            {
                return defaultValue;
            }
           
            return this.ClientCardMerchantApiOverrideCustomer;
        }

        /// <summary>
        /// True only when the column holds null, not an empty string.
        /// </summary>
        public virtual System.Boolean ClientCardMerchantApiOverrideCustomerIsNull
        {
            get
            {
                return base.GetSystemString(ClientCardMetadata.ColumnNames.ClientCardMerchantApiOverrideCustomer) == null;
            }
        }

        /// <summary>
        /// Created on first access and cached. The backing field is NonSerialized, so after
        /// deserialization it is null and rebuilt here on the next read.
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
        /// Text view over the entity's typed properties. Getters format values with ToString;
        /// setters parse with Convert. For non-nullable columns, null or empty text leaves the
        /// value unchanged; for nullable and string columns, it sets null.
        /// </summary>
        [Serializable]
		sealed public class esStrings
		{
			public esStrings(esClientCard entity)
			{
				this.entity = entity;
			}
			
			public System.String IdClientCard
			{
				get
				{
					// Reads through the entity property, so the entity getter's rules about null
					// hold here too.
					System.Int64? data = entity.IdClientCard;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if(value != null && value.Length > 0)
                    {
						// Convert.ToInt64 throws FormatException on non-numeric text and
						// OverflowException outside the Int64 range; "12" stores 12.
						entity.IdClientCard = Convert.ToInt64(value);
					}
				}
			}
			
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// Empty or null text clears the nullable column instead of being ignored.
					if(value == null || value.Length == 0)
						entity.IdClient = null;
					else
					{
						entity.IdClient = Convert.ToInt64(value);
					}
				}
			}
			
			public System.String ClientCardStatus
			{
				get
				{
					System.Int32? data = entity.ClientCardStatus;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if(value != null && value.Length > 0)
                    {
						entity.ClientCardStatus = Convert.ToInt32(value);
					}
				}
			}
			
			public System.String ClientCardCreatedDate
			{
				get
				{
					System.DateTime? data = entity.ClientCardCreatedDate;
					// DateTime.ToString follows the current culture, so the text and the parse in
					// the setter both depend on it.
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if(value != null && value.Length > 0)
                    {
						// Convert.ToDateTime parses with the current culture; the result then
						// passes through the entity setter, which raises dates earlier than
						// SqlDateTime.MinValue to that floor.
						entity.ClientCardCreatedDate = Convert.ToDateTime(value);
					}
				}
			}
			
			public System.String ClientCardCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.ClientCardCreatedIdUser;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if(value != null && value.Length > 0)
                    {
						// Parsed as Int64; null or empty text keeps the current value.
						entity.ClientCardCreatedIdUser = Convert.ToInt64(value);
					}
				}
			}
			
			public System.String ClientExpireDate
			{
				get
				{
					System.DateTime? data = entity.ClientExpireDate;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if(value != null && value.Length > 0)
                    {
						// Same culture-dependent parse and clamping as ClientCardCreatedDate.
						entity.ClientExpireDate = Convert.ToDateTime(value);
					}
				}
			}
			
			public System.String ClientCardName
			{
				get
				{
					System.String data = entity.ClientCardName;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// Empty text is stored as null, so this wrapper can never store an empty
					// string. Other text still goes through the entity setter's truncation.
					if(value == null || value.Length == 0)
						entity.ClientCardName = null;
					else
					{
						entity.ClientCardName = Convert.ToString(value);
					}
				}
			}
			
			public System.String ClientCardType
			{
				get
				{
					System.Int32? data = entity.ClientCardType;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if(value != null && value.Length > 0)
                    {
						// Parsed as Int32; null or empty text leaves the type unchanged.
						entity.ClientCardType = Convert.ToInt32(value);
					}
				}
			}
			
			public System.String ClientCardNumber
			{
				get
				{
					System.String data = entity.ClientCardNumber;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// Empty text becomes null; longer text is cut by the entity setter.
					if(value == null || value.Length == 0)
						entity.ClientCardNumber = null;
					else
					{
						entity.ClientCardNumber = Convert.ToString(value);
					}
				}
			}
			
			public System.String ClientCardDisplayNumber
			{
				get
				{
					System.String data = entity.ClientCardDisplayNumber;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ClientCardDisplayNumber = null;
					else
					{
						entity.ClientCardDisplayNumber = Convert.ToString(value);
					}
				}
			}
			
			public System.String ClientCardOtherNumber
			{
				get
				{
					System.String data = entity.ClientCardOtherNumber;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ClientCardOtherNumber = null;
					else
					{
						entity.ClientCardOtherNumber = Convert.ToString(value);
					}
				}
			}
			
			public System.String CustomerIdClient
			{
				get
				{
					System.Int64? data = entity.CustomerIdClient;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// Empty text clears the nullable customer id; other text must parse as Int64.
					if(value == null || value.Length == 0)
						entity.CustomerIdClient = null;
					else
					{
						entity.CustomerIdClient = Convert.ToInt64(value);
					}
				}
			}
			
			public System.String ClientCardMerchantApiLimited
			{
				get
				{
					System.Int32? data = entity.ClientCardMerchantApiLimited;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ClientCardMerchantApiLimited = null;
					else
					{
						// Empty text clears the column; otherwise Convert.ToInt32 must succeed or
						// it throws.
						entity.ClientCardMerchantApiLimited = Convert.ToInt32(value);
					}
				}
			}
			
			public System.String ClientCardMerchantApiToken
			{
				get
				{
					System.String data = entity.ClientCardMerchantApiToken;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// Empty text becomes null, which makes ClientCardMerchantApiTokenIsNull return
					// true.
					if(value == null || value.Length == 0)
						entity.ClientCardMerchantApiToken = null;
					else
					{
						entity.ClientCardMerchantApiToken = Convert.ToString(value);
					}
				}
			}
			
			public System.String ClientCardMerchantApiOverrideCustomer
			{
				get
				{
					System.String data = entity.ClientCardMerchantApiOverrideCustomer;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// Empty text becomes null, which makes
					// ClientCardMerchantApiOverrideCustomerIsNull return true.
					if(value == null || value.Length == 0)
						entity.ClientCardMerchantApiOverrideCustomer = null;
					else
					{
						entity.ClientCardMerchantApiOverrideCustomer = Convert.ToString(value);
					}
				}
			}
			/// <summary>
			/// Back reference set once by the constructor; every property reads and writes through
			/// it.
			/// </summary>
			private esClientCard entity;
		}
		#endregion
		
		#region Source
        /// <summary>
        /// Metadata from ClientCardMetadata.Meta(); SetProperty, the string setters' truncation and
        /// GetColumnLength all read column information from it.
        /// </summary>
        protected override IMetadata Meta
		{
			get
			{
				return ClientCardMetadata.Meta();
			}
		}

		/// <summary>
		/// Built lazily with the entity's connection name as it stands at that moment and wired by
		/// InitQuery. The cached query keeps that name even if ForceDataBaseGroup is called later.
		/// </summary>
		public ClientCardQuery Query
		{
			get
			{
				if(query == null)
				{
					query = new ClientCardQuery();
					query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
			
				return query;
			}
		}

		/// <summary>
		/// Replaces the cached query with the one given, so Query returns it afterwards. The UTC
		/// timestamps around the load are logged together with a count of 1 and the query's
		/// LastQuery.
		/// </summary>
		public bool Load(ClientCardQuery query)
		{
            DateTime started = DateTime.UtcNow;
			
			this.query = query;
            this.InitQuery(this.query);
			// this.query was just set, so the Query getter returns it without building a new one
			// and without overwriting its connection name.
			bool success = this.Query.Load();
			
			DateTime completed = DateTime.UtcNow;
			ClientCard.LogDatabasePerformance(started, completed, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			return success;
		}

		protected void InitQuery(ClientCardQuery query)
		{
            // Points the query's load callback at this entity. A connection is assigned only when
            // the query has none, so one it already carries is kept.
            query.OnLoadDelegate = OnQueryLoaded;
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
			
		}
		#endregion
		
		/// <summary>
		/// Returns the metadata length for a property name, or 0 when the name is unknown; 0 is
		/// also the value the string setters treat as no limit.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			var meta = Meta.Columns.FindByPropertyName(columnName);
			if (meta != null)
				return (int)meta.CharacterMaxLength;
			
			return 0;
		}

		/// <summary>
		/// Shared by Query and Load; the last query passed to Load replaces it.
		/// </summary>
		private ClientCardQuery query;

		[NonSerialized]
		private esStrings esstrings;
	}
}
