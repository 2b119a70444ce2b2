/*
 * Abstract entity base for one row of the EmailAddressLookup table, built on EntitySpaces
 * esEntity. Its connection name comes from DataAccess.SessionData for the SQL1 server and a
 * database group, which ForceDataBaseGroup can override. Loads go either through a dynamic
 * EmailAddressLookupQuery or through the load-by-key stored procedure, depending on the access
 * type. Typed properties read and write columns through the esEntity get and set helpers, and they
 * raise OnPropertyChanged when the set helper returns true. The nested esStrings view converts
 * each column to and from text, and SetProperty routes untyped values through one of the two. Load
 * times each query and reports it to EmailAddressLookup.LogDatabasePerformance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;


namespace BusinessObjects
{
	[Serializable]
	public abstract class esEmailAddressLookup : esEntity
	{
		/// <summary>
		/// Used internally. For advanced users only.
		/// </summary>
		public esEmailAddressLookup()
		{
			// forceDatabaseGroup is still 0 here, so the first connection name uses the default
			// group; the last two arguments are the table name and the calling member's name,
			// passed as strings.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,this.forceDatabaseGroup, "EmailAddressLookup", "Constructor");
			

		}

		/// <summary>
		/// Database group passed to GetSqlConnName and to each query built in
		/// LoadByPrimaryKeyDynamic; it stays 0 unless ForceDataBaseGroup is called.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		/// <summary>
		/// Used internally. For advanced users only.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;

			// Recomputes the connection name at once, so call this before loading for the new
			// group to apply; a query already held in the query field keeps the connection name it
			// was given.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "EmailAddressLookup", "ForceDataBaseGroup");
		}
		
		#region GetColumn
		/// <summary>
		/// Reads the raw column value and passes it, with its name, through
		/// GlobalMetadata.GetColumnCheck, which decides what the caller receives.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		#endregion
	
		#region LoadByPrimaryKey
		
		/// <summary>
		/// Chooses by the entity connection's access type: DynamicSQL builds a query, and any other
		/// value calls the procedure named by es.spLoadByPrimaryKey.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idEmailAddressLookup)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idEmailAddressLookup);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idEmailAddressLookup);
		}

		/// <summary>
		/// Same dispatch, but the caller picks the access type for this call only, and the
		/// connection's own setting is left untouched.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idEmailAddressLookup)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idEmailAddressLookup);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idEmailAddressLookup);
		}

		private bool LoadByPrimaryKeyDynamic(System.Int64 idEmailAddressLookup)
		{
			var query = new EmailAddressLookupQuery();
			// The query gets the entity's database group first; ReadWriteDb is then called before
			// the query's connection name is read.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			// Copies the query's resolved connection name onto the entity, so later work on this
			// entity uses the same connection as the load.
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdEmailAddressLookup == idEmailAddressLookup);
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idEmailAddressLookup)
		{
			esParameters parms = new esParameters();
			// The parameter name must match the stored procedure's parameter name.
			parms.Add("IdEmailAddressLookup",idEmailAddressLookup);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region Properties

		/// <summary>
		/// Each key is cast to string, so a non-string key throws InvalidCastException; values are
		/// applied one by one through SetProperty in the dictionary's enumeration order.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
        
		/// <param name="name">Name of the Property (ie. Server._ipMachine, the Property name is "_ipMachine")</param>
		/// <param name="value">Sets an object, uses the metadata to figure out what to do with it.</param>
		public override void SetProperty(string name, object value)
		{                
      		// There are three routes. A name known to the metadata is set through str when the
      		// value is null or a string, and through the typed property otherwise. A name not in
      		// the metadata but found by base.ContainsColumn goes to SetColumn, and any other name
      		// throws.
      		if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				if (value == null || value is System.String)
				{
					// Strings are parsed by the esStrings setters, so "42" for IdClient becomes
					// 42L; null or "" clears the nullable columns but is ignored for
					// IdEmailAddressLookup, EmailAddressLookupStatus and
					// EmailAddressLookupLastUsed.
					switch (name)
					{
						case "IdEmailAddressLookup": this.str.IdEmailAddressLookup = (string)value; break;
						case "IdClient": this.str.IdClient = (string)value; break;
						case "IdUser": this.str.IdUser = (string)value; break;
						case "EmailAddress": this.str.EmailAddress = (string)value; break;
						case "EmailAddressLookupStatus": this.str.EmailAddressLookupStatus = (string)value; break;
						case "EmailAddressLookupLastUsed": this.str.EmailAddressLookupLastUsed = (string)value; break;
						case "EmailAddressLookupContactName": this.str.EmailAddressLookupContactName = (string)value; break;
						case "EmailAddressLookupContactPhone": this.str.EmailAddressLookupContactPhone = (string)value; break;
						case "EmailAddressLookupMeta": this.str.EmailAddressLookupMeta = (string)value; break;
					}
				}
				else
				{
					// Only five columns have cases here, so a non-string value for a string column
					// such as EmailAddress matches no case and changes nothing. The type test must
					// match exactly: a boxed Int32 5 for IdClient fails the Int64 test and leaves
					// the value unchanged, yet OnPropertyChanged still fires.
					switch (name)
					{
						case "IdEmailAddressLookup":
							if (value == null || value is System.Int64)
								this.IdEmailAddressLookup = (System.Int64)value;
							OnPropertyChanged("IdEmailAddressLookup");
							break;
						case "IdClient":
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break;
						case "IdUser":
							if (value == null || value is System.Int64)
								this.IdUser = (System.Int64?)value;
							OnPropertyChanged("IdUser");
							break;
						case "EmailAddressLookupStatus":
							if (value == null || value is System.Int32)
								this.EmailAddressLookupStatus = (System.Int32)value;
							OnPropertyChanged("EmailAddressLookupStatus");
							break;
						case "EmailAddressLookupLastUsed":
							if (value == null || value is System.DateTime)
								this.EmailAddressLookupLastUsed = (System.DateTime)value;
							OnPropertyChanged("EmailAddressLookupLastUsed");
							break;
					}
				}
			}
			else if  (base.ContainsColumn(name) )
            {
				
				base.SetColumn(name, value); 
				
				
            }
            else
                throw new Exception("SetProperty Error: '" + name + "' not found");
		}

		/// <summary>
		/// Maps to EmailAddressLookup.IdEmailAddressLookup
		/// </summary>
		public virtual System.Int64 IdEmailAddressLookup
		{
			get
			{
				// .Value throws InvalidOperationException when the column is null, for example on
				// a new entity whose key has not been set or loaded.
				return base.GetSystemInt64(EmailAddressLookupMetadata.ColumnNames.IdEmailAddressLookup).Value; 
			}
			
			set
			{
				// The change notification fires only when SetSystemInt64 returns true.
				if(base.SetSystemInt64(EmailAddressLookupMetadata.ColumnNames.IdEmailAddressLookup, value))
					OnPropertyChanged("IdEmailAddressLookup");
			}
		}
		
		/// <summary>
		/// Maps to EmailAddressLookup.IdClient
		/// </summary>
		public virtual System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64(EmailAddressLookupMetadata.ColumnNames.IdClient); 
			}
			
			set
			{
				if(base.SetSystemInt64(EmailAddressLookupMetadata.ColumnNames.IdClient, value))
					OnPropertyChanged("IdClient");
			}
		}
		
		/// <summary>
		/// Maps to EmailAddressLookup.IdUser
		/// </summary>
		public virtual System.Int64? IdUser
		{
			get
			{
				return base.GetSystemInt64(EmailAddressLookupMetadata.ColumnNames.IdUser); 
			}
			
			set
			{
				if(base.SetSystemInt64(EmailAddressLookupMetadata.ColumnNames.IdUser, value))
					OnPropertyChanged("IdUser");
			}
		}
		
		/// <summary>
		/// Maps to EmailAddressLookup.EmailAddress
		/// </summary>
		public virtual System.String EmailAddress
		{
			get
			{
				// Null comes back as String.Empty, so an empty result cannot tell a null column
				// from an empty string.
				return base.GetSystemString(EmailAddressLookupMetadata.ColumnNames.EmailAddress) == null ? String.Empty : base.GetSystemString(EmailAddressLookupMetadata.ColumnNames.EmailAddress);
			}
			
			set
			{
				if (value != null)
				{
				   // Longer values are cut to the column's CharacterMaxLength before storing: with
				   // a limit of 100, a 120-character address keeps its first 100 characters. A
				   // limit of 0 or less turns the cut off, and a column missing from the metadata
				   // is stored untrimmed.
				   esColumnMetadata columnCharLength = Meta.Columns.FindByPropertyName(EmailAddressLookupMetadata.PropertyNames.EmailAddress);
				   if (columnCharLength != null)
				   {
					  int maxLength = (int)columnCharLength.CharacterMaxLength;
					  if (value.Length > maxLength  && maxLength > 0)
						 value = value.Substring(0, maxLength);
				   }
				}
        
				if (base.SetSystemString(EmailAddressLookupMetadata.ColumnNames.EmailAddress, value))
					OnPropertyChanged(EmailAddressLookupMetadata.PropertyNames.EmailAddress);
			}
		}
		
		/// <summary>
		/// Maps to EmailAddressLookup.EmailAddressLookupStatus
		/// </summary>
		public virtual System.Int32 EmailAddressLookupStatus
		{
			get
			{
				// Like the key, reading a null status throws through .Value.
				return base.GetSystemInt32(EmailAddressLookupMetadata.ColumnNames.EmailAddressLookupStatus).Value; 
			}
			
			set
			{
				if(base.SetSystemInt32(EmailAddressLookupMetadata.ColumnNames.EmailAddressLookupStatus, value))
					OnPropertyChanged("EmailAddressLookupStatus");
			}
		}
		
		/// <summary>
		/// Maps to EmailAddressLookup.EmailAddressLookupLastUsed
		/// </summary>
		public virtual System.DateTime EmailAddressLookupLastUsed
		{
			get
			{
				// A null column throws here through .Value; SqlDateTime.MinValue is mapped back to
				// DateTime.MinValue so the setter's clamp round-trips.
				DateTime dt = base.GetSystemDateTime(EmailAddressLookupMetadata.ColumnNames.EmailAddressLookupLastUsed).Value;
				DateTime minDt = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				return (dt == minDt) ? System.DateTime.MinValue : dt;
			}
			
			set
			{
				DateTime compareDt = value;
				DateTime minDt = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				// SQL datetime cannot hold values earlier than SqlDateTime.MinValue, so earlier
				// values such as DateTime.MinValue are raised to it; the getter then returns
				// DateTime.MinValue again.
				if (compareDt < minDt) value = minDt;
				if(base.SetSystemDateTime(EmailAddressLookupMetadata.ColumnNames.EmailAddressLookupLastUsed, value))
					OnPropertyChanged("EmailAddressLookupLastUsed");
			}
		}
		
		/// <summary>
		/// Maps to EmailAddressLookup.EmailAddressLookupContactName and returns defaultValue when the value is DBNull
		/// </summary>
		/// <param name="defaultValue">The value to return when the value is DBNull.</param>
		public virtual System.String EmailAddressLookupContactNameOrDefaultValue(System.String defaultValue)
		{	
			// A non-null column comes back unchanged through the property, and a null one yields
			// defaultValue, which may itself be null.
			return base.GetSystemString(EmailAddressLookupMetadata.ColumnNames.EmailAddressLookupContactName) == null ? defaultValue : EmailAddressLookupContactName;
		}
		
		/// <summary>
		/// This is the only way to tell null from empty, since the property getter turns null into
		/// String.Empty.
		/// </summary>
		public virtual bool EmailAddressLookupContactNameIsNull
		{
			get { return base.GetSystemString(EmailAddressLookupMetadata.ColumnNames.EmailAddressLookupContactName) == null; }
		}
		
		public virtual System.String EmailAddressLookupContactName
		{
			get
			{
				return base.GetSystemString(EmailAddressLookupMetadata.ColumnNames.EmailAddressLookupContactName) == null ? String.Empty : base.GetSystemString(EmailAddressLookupMetadata.ColumnNames.EmailAddressLookupContactName);
			}
			
			set
			{
				// Same truncation as EmailAddress, using this column's own CharacterMaxLength;
				// null skips the length check and is passed to SetSystemString as is.
				if (value != null)
				{
				   esColumnMetadata columnCharLength = Meta.Columns.FindByPropertyName(EmailAddressLookupMetadata.PropertyNames.EmailAddressLookupContactName);
				   if (columnCharLength != null)
				   {
					  int maxLength = (int)columnCharLength.CharacterMaxLength;
					  if (value.Length > maxLength  && maxLength > 0)
						 value = value.Substring(0, maxLength);
				   }
				}
        
				if (base.SetSystemString(EmailAddressLookupMetadata.ColumnNames.EmailAddressLookupContactName, value))
					OnPropertyChanged(EmailAddressLookupMetadata.PropertyNames.EmailAddressLookupContactName);
			}
		}
		
		/// <summary>
		/// Maps to EmailAddressLookup.EmailAddressLookupContactPhone and returns defaultValue when the value is DBNull
		/// </summary>
		/// <param name="defaultValue">The value to return when the value is DBNull.</param>
		public virtual System.String EmailAddressLookupContactPhoneOrDefaultValue(System.String defaultValue)
		{	
			// Same pattern as the contact name: defaultValue only when the column is null.
			return base.GetSystemString(EmailAddressLookupMetadata.ColumnNames.EmailAddressLookupContactPhone) == null ? defaultValue : EmailAddressLookupContactPhone;
		}
		
		public virtual bool EmailAddressLookupContactPhoneIsNull
		{
			get { return base.GetSystemString(EmailAddressLookupMetadata.ColumnNames.EmailAddressLookupContactPhone) == null; }
		}
		
		public virtual System.String EmailAddressLookupContactPhone
		{
			get
			{
				return base.GetSystemString(EmailAddressLookupMetadata.ColumnNames.EmailAddressLookupContactPhone) == null ? String.Empty : base.GetSystemString(EmailAddressLookupMetadata.ColumnNames.EmailAddressLookupContactPhone);
			}
			
			set
			{
				// Truncated to this column's CharacterMaxLength, like the other string setters.
				if (value != null)
				{
				   esColumnMetadata columnCharLength = Meta.Columns.FindByPropertyName(EmailAddressLookupMetadata.PropertyNames.EmailAddressLookupContactPhone);
				   if (columnCharLength != null)
				   {
					  int maxLength = (int)columnCharLength.CharacterMaxLength;
					  if (value.Length > maxLength  && maxLength > 0)
						 value = value.Substring(0, maxLength);
				   }
				}
        
				if (base.SetSystemString(EmailAddressLookupMetadata.ColumnNames.EmailAddressLookupContactPhone, value))
					OnPropertyChanged(EmailAddressLookupMetadata.PropertyNames.EmailAddressLookupContactPhone);
			}
		}
		
		/// <summary>
		/// Maps to EmailAddressLookup.EmailAddressLookupMeta and returns defaultValue when the value is DBNull
		/// </summary>
		/// <param name="defaultValue">The value to return when the value is DBNull.</param>
		public virtual System.String EmailAddressLookupMetaOrDefaultValue(System.String defaultValue)
		{	
			return base.GetSystemString(EmailAddressLookupMetadata.ColumnNames.EmailAddressLookupMeta) == null ? defaultValue : EmailAddressLookupMeta;
		}
		
		public virtual bool EmailAddressLookupMetaIsNull
		{
			get { return base.GetSystemString(EmailAddressLookupMetadata.ColumnNames.EmailAddressLookupMeta) == null; }
		}
		
		public virtual System.String EmailAddressLookupMeta
		{
			get
			{
				return base.GetSystemString(EmailAddressLookupMetadata.ColumnNames.EmailAddressLookupMeta) == null ? String.Empty : base.GetSystemString(EmailAddressLookupMetadata.ColumnNames.EmailAddressLookupMeta);
			}
			
			set
			{
				// Same truncation rule, applied with this column's CharacterMaxLength.
				if (value != null)
				{
				   esColumnMetadata columnCharLength = Meta.Columns.FindByPropertyName(EmailAddressLookupMetadata.PropertyNames.EmailAddressLookupMeta);
				   if (columnCharLength != null)
				   {
					  int maxLength = (int)columnCharLength.CharacterMaxLength;
					  if (value.Length > maxLength  && maxLength > 0)
						 value = value.Substring(0, maxLength);
				   }
				}
        
				if (base.SetSystemString(EmailAddressLookupMetadata.ColumnNames.EmailAddressLookupMeta, value))
					OnPropertyChanged(EmailAddressLookupMetadata.PropertyNames.EmailAddressLookupMeta);
			}
		}
		
		#endregion		
		
		#region String Properties

        /// <summary>
        /// Use the Strings property when you need to return a Property as a string.  When the value is null
        /// an empty string "" is returned.  Very handy for databinding to ASP.NET controls.  It will also
        /// trim strings to the maximum length of the field as defined in the database.  Should you set
        /// a string that is too long it is silently truncated before be sent to the database.  
        /// </summary>
		[System.ComponentModel.Browsable(false)]
		public esStrings str
		{
			get
			{
				// Created lazily; the field is NonSerialized, so after deserialization it is null
				// and is rebuilt here on first use.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				
				return esstrings;
			}
		}

		[NonSerialized]
		private esStrings esstrings;
		
		/// <summary>
		/// Text view over one entity. Getters turn null into "", and setters parse with
		/// System.Convert, which uses the current culture and throws FormatException on text such
		/// as "abc".
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esEmailAddressLookup entity)
			{
				this.entity = entity;
			}
			
			public System.String IdEmailAddressLookup
			{
				get
				{
					// Wrapping the value in Int64? means data is never null here; a null column
					// throws inside the entity getter instead.
					System.Int64? data = entity.IdEmailAddressLookup;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// The key is not nullable, so null or "" leaves it unchanged instead of
					// clearing it.
					if(value != null && value.Length > 0)
						entity.IdEmailAddressLookup = System.Convert.ToInt64(value);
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
					// Nullable column: null or "" clears it, and any other text must parse as
					// Int64.
					if (value == null || value.Length == 0)
						entity.IdClient = null;
					else
						entity.IdClient = System.Convert.ToInt64(value);
				}
			}
			
			public System.String IdUser
			{
				get
				{
					System.Int64? data = entity.IdUser;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.IdUser = null;
					else
						entity.IdUser = System.Convert.ToInt64(value);
				}
			}
			
			public System.String EmailAddress
			{
				get
				{
					System.String data = entity.EmailAddress;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// "" is stored as null, and reading back through the entity still yields "".
					if (value == null || value.Length == 0)
						entity.EmailAddress = null;
					else
						entity.EmailAddress = System.Convert.ToString(value);
				}
			}
			
			public System.String EmailAddressLookupStatus
			{
				get
				{
					System.Int32? data = entity.EmailAddressLookupStatus;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Not nullable: empty input is ignored, while "7" sets the status to 7.
					if(value != null && value.Length > 0)
						entity.EmailAddressLookupStatus = System.Convert.ToInt32(value);
				}
			}
			
			public System.String EmailAddressLookupLastUsed
			{
				get
				{
					// Formatted with the current culture; the setter parses with
					// Convert.ToDateTime, so the text round-trips only under the same culture.
					System.DateTime? data = entity.EmailAddressLookupLastUsed;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.EmailAddressLookupLastUsed = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String EmailAddressLookupContactName
			{
				get
				{
					System.String data = entity.EmailAddressLookupContactName;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.EmailAddressLookupContactName = null;
					else
						entity.EmailAddressLookupContactName = System.Convert.ToString(value);
				}
			}
			
			public System.String EmailAddressLookupContactPhone
			{
				get
				{
					System.String data = entity.EmailAddressLookupContactPhone;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.EmailAddressLookupContactPhone = null;
					else
						entity.EmailAddressLookupContactPhone = System.Convert.ToString(value);
				}
			}
			
			public System.String EmailAddressLookupMeta
			{
				get
				{
					System.String data = entity.EmailAddressLookupMeta;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.EmailAddressLookupMeta = null;
					else
						entity.EmailAddressLookupMeta = System.Convert.ToString(value);
				}
			}
			
			private esEmailAddressLookup entity;
		}
		#endregion
		
		#region IMetadata Members

		/// <summary>
		/// Every instance shares the object returned by EmailAddressLookupMetadata.Meta(), whose
		/// column list drives SetProperty, the string truncation and GetColumnLength.
		/// </summary>
		override protected IMetadata Meta
		{
			get { return EmailAddressLookupMetadata.Meta(); }
		}
		

		#endregion

		#region Query Logic
		/// <summary>
		/// Points the query's load callback at this entity's OnQueryLoaded and, when the query has
		/// no connection of its own, lends it the entity's connection.
		/// </summary>
		protected void InitQuery(EmailAddressLookupQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
		
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}		

		#endregion
		
		#region Quick Access methods

		/// <summary>
		/// Allows you to query the results without loading the 
		/// Entity, instance members are populated, but the collection on the Entity
		/// is never filled, making it a bit more efficient for load operations.
		/// </summary>
		/// <param name="query">Query to load the results.</param>
		/// <returns>Loaded query.</returns>
		public bool Load(EmailAddressLookupQuery query)
		{
		    // UTC timestamps taken around the load feed the performance log, and the count passed
		    // is 1 because one entity is loaded.
		    var startTime = DateTime.UtcNow;
		    
			// Stored before loading, so the Query property afterwards returns the query that
			// produced this row.
			this.query = query;

			InitQuery(this.query);
			bool retVal = this.Query.Load();

			var endTime = DateTime.UtcNow;

			// LastQuery is read after Load, so it holds the statement that just ran.
			EmailAddressLookup.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);

			return retVal;
		}

		/// <summary>
		/// Access the query used to load this instance, needed for advanced scenarios.
		/// If the query was accessed by the ByPrimaryKey methods a default query will be 
		/// be instanciated.
		/// </summary>
		public EmailAddressLookupQuery Query
		{
			get
			{
				if (this.query == null)
				{
					// Default query for callers that never passed one; it copies the entity's
					// current connection name, so a later ForceDataBaseGroup does not change it.
					this.query = new EmailAddressLookupQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(this.query);
				}
				
				return this.query;
			}
		}
		private EmailAddressLookupQuery query;
		#endregion
		
		#region Utility
		#region GetColumnLength
		/// <summary>
		/// Despite the parameter name, the lookup is by property name, and a name the metadata does
		/// not know returns 0.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata c = Meta.Columns.FindByPropertyName(columnName);
			if (c != null)
				return (int)c.CharacterMaxLength;
			else
				return 0;
		}
		#endregion
		#endregion
	}
}
