/*
 * Abstract EntitySpaces entity for one DortanixTickets row. It loads a row by its Int64 key,
 * exposes each column as a typed property, and offers a string view through esStrings for data
 * binding. The connection name comes from SessionData using forceDatabaseGroup, which is set in
 * the constructor and again by ForceDataBaseGroup. Dynamic loads copy that group onto a
 * DortanixTicketsQuery, and Load then runs that query, times it and logs it. SetProperty sends
 * string or null values to the esStrings parsers and typed values to the typed setters. Setters
 * raise change notifications only when the base class reports that the stored value changed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esDortanixTickets : esEntity
	{
		public esDortanixTickets()
		{
			// Field initializers run before the constructor body, so forceDatabaseGroup is still 0
			// here and the connection name is computed for the default group.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName((SessionData.SQL1), forceDatabaseGroup, "DortanixTickets", "Constructor");
		}

		#region DatabaseGroupEnum
		/// <summary>
		/// Database group used to pick the connection name. It stays 0 until ForceDataBaseGroup is
		/// called. LoadByPrimaryKeyDynamic passes it to the query, so the group chosen here also
		/// applies to later dynamic loads.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		/// <summary>
		///  Sets the generic Connection object to the proper database as specified by the SqlTableHints.
		///
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// Store the group before the lookup below, because the lookup reads this field and
			// would otherwise resolve the old group.
			forceDatabaseGroup = databaseGroupEnumVal;

			this.es.Connection.Name = SessionData.Instance.GetSqlConnName((SessionData.SQL1), forceDatabaseGroup, "DortanixTickets", "ForceDataBaseGroup");
		}
		#endregion

		public Object GetColumn( string columnName )
		{
			// Passes the base class's raw column value, together with the column name, through
			// GlobalMetadata.GetColumnCheck and returns whatever that check yields.
			return GlobalMetadata.GetColumnCheck( base.GetColumn( columnName ), columnName);
		}

		#region LoadByPrimaryKey

		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>Loads based on the primary key. If the entities does not exist, it will not be loading.</remarks>
		/// <param name="idDortanixTickets">IdDortanixTickets</param>
		public virtual bool LoadByPrimaryKey(System.Int64 idDortanixTickets)
		{
			// The access type is read from the entity's current connection. The overload below
			// lets a caller choose it instead.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idDortanixTickets);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idDortanixTickets);
		}

		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>Loads based on the primary key. If the entities does not exist, it will not be loading.</remarks>
		/// <param name="sqlAccessType">An esSqlAccessType enum, either DynamicSQL or StoredProcedure.</param>
		/// <param name="idDortanixTickets">IdDortanixTickets</param>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idDortanixTickets)
		{
			// A caller-supplied access type wins over the connection's setting. Any value other
			// than DynamicSQL goes to the stored-procedure path.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idDortanixTickets);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idDortanixTickets);
		}

		/// <summary>
		/// Loads an entity by primary key using Dynamic SQL
		/// </summary>
		/// <remarks>Loads based on the primary key. If the entities does not exist, it will not be loading.</remarks>
		/// <param name="idDortanixTickets">IdDortanixTickets</param>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idDortanixTickets)
		{
			DortanixTicketsQuery query = new DortanixTicketsQuery();
			// The new query gets the entity's database group so that it resolves the same database
			// as the entity.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			// The entity takes the query's connection name, so the entity and its query point at
			// one database afterwards. InitQuery inside Load only fills in a connection when the
			// query has none, so it keeps this one.
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdDortanixTickets == idDortanixTickets);
			// Returns the result of Load(query), which hands back the query's own Load result.
			return this.Load(query);
		}


		/// <summary>
		/// Loads an entity by primary key using the load-by-primary-key stored procedure.
		/// </summary>
		/// <param name="idDortanixTickets">IdDortanixTickets</param>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idDortanixTickets)
		{
			esParameters parms = new esParameters();
			// The key is "IdDortanixTickets", which must match the stored procedure's parameter
			// name. This path does not build a query, so it runs on the entity's current
			// connection without the database-group handling done in the dynamic path.
			parms.Add("IdDortanixTickets",idDortanixTickets);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion

		#region Properties


		public override void SetProperties(IDictionary values)
		{
			// Keys are applied in the dictionary's enumeration order and each key is cast to
			// string. An unknown name makes SetProperty throw part way through, and keys applied
			// before it stay applied.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// Names known to the column metadata are handled by the two switches. Any other name
			// goes to SetColumn if the entity has such a column, and otherwise raises an error.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and strings are parsed through the esStrings view. There, empty or null
				// leaves a non-nullable column unchanged and sets a nullable one to null. For
				// example, SetProperty("IdClient", "42") calls str.IdClient, which runs
				// Convert.ToInt64("42") and sets IdClient to 42. A metadata name with no case in
				// this switch is silently ignored.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdDortanixTickets": str.IdDortanixTickets = (string)value; break;						
						case "IdClient": str.IdClient = (string)value; break;						
						case "IdUser": str.IdUser = (string)value; break;						
						case "ParentIdDortanixTickets": str.ParentIdDortanixTickets = (string)value; break;						
						case "DortanixTicketCreatedDate": str.DortanixTicketCreatedDate = (string)value; break;						
						case "DortanixTicketStatus": str.DortanixTicketStatus = (string)value; break;						
						case "DortanixTicketSystemStatus": str.DortanixTicketSystemStatus = (string)value; break;						
						case "DortanixTicketComment": str.DortanixTicketComment = (string)value; break;						
						case "DortanixTicketEmailAddress": str.DortanixTicketEmailAddress = (string)value; break;						
						case "DortanixTicketCcEmailAddressList": str.DortanixTicketCcEmailAddressList = (string)value; break;						
						case "DortanixTicketSubject": str.DortanixTicketSubject = (string)value; break;						
						case "DortanixTicketPriority": str.DortanixTicketPriority = (string)value; break;						
						case "DortanixTicketAcknowledged": str.DortanixTicketAcknowledged = (string)value; break;						
						case "DortanixTicketAssignedIdUser": str.DortanixTicketAssignedIdUser = (string)value; break;	
					}
				}
				else
				{
					// A typed value is assigned only when its runtime type matches exactly. A
					// boxed Int32 passed for IdClient fails "is Int64" and is not assigned, yet
					// the notification below still fires. String columns have no case here, so a
					// non-string value for them does nothing.
					switch (name)
					{
						case "IdDortanixTickets":
							if (value == null || value is System.Int64)
								this.IdDortanixTickets = (System.Int64)value;
							// This notification is raised whether or not the assignment happened.
							// When the value did change, the setter raises its own notification as
							// well, so listeners get two.
							this.OnPropertyChanged("IdDortanixTickets");
							break;

						case "IdClient":
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							this.OnPropertyChanged("IdClient");
							break;

						case "IdUser":
							if (value == null || value is System.Int64)
								this.IdUser = (System.Int64?)value;
							this.OnPropertyChanged("IdUser");
							break;

						case "ParentIdDortanixTickets":
							if (value == null || value is System.Int64)
								this.ParentIdDortanixTickets = (System.Int64?)value;
							this.OnPropertyChanged("ParentIdDortanixTickets");
							break;

						case "DortanixTicketCreatedDate":
							if (value == null || value is System.DateTime)
								this.DortanixTicketCreatedDate = (System.DateTime)value;
							this.OnPropertyChanged("DortanixTicketCreatedDate");
							break;

						case "DortanixTicketStatus":
							if (value == null || value is System.Int32)
								this.DortanixTicketStatus = (System.Int32)value;
							this.OnPropertyChanged("DortanixTicketStatus");
							break;

						case "DortanixTicketSystemStatus":
							if (value == null || value is System.Int32)
								this.DortanixTicketSystemStatus = (System.Int32)value;
							this.OnPropertyChanged("DortanixTicketSystemStatus");
							break;

						case "DortanixTicketPriority":
							if (value == null || value is System.Int32)
								this.DortanixTicketPriority = (System.Int32?)value;
							this.OnPropertyChanged("DortanixTicketPriority");
							break;

						case "DortanixTicketAcknowledged":
							if (value == null || value is System.Boolean)
								this.DortanixTicketAcknowledged = (System.Boolean?)value;
							this.OnPropertyChanged("DortanixTicketAcknowledged");
							break;

						case "DortanixTicketAssignedIdUser":
							if (value == null || value is System.Int64)
								this.DortanixTicketAssignedIdUser = (System.Int64?)value;
							this.OnPropertyChanged("DortanixTicketAssignedIdUser");
							break;
					}
				}
			}
			else
			{
				if (this.ContainsColumn(name))
				{
					this.SetColumn(name, value);
				}
				else
				{
					throw new Exception("SetProperty Error: '" + name + "' not found");
				}
			}
		}
		
		/// <summary>
		/// Maps to DortanixTickets.IdDortanixTickets
		/// </summary>
		virtual public System.Int64 IdDortanixTickets
		{
			get
			{
				// .Value throws InvalidOperationException if the base returns null for this
				// column, for example before the key has been set.
				return base.GetSystemInt64("IdDortanixTickets").Value;
			}
			
			set
			{
				// Listeners are notified only when SetSystemInt64 reports that the stored value
				// changed.
				if(base.SetSystemInt64("IdDortanixTickets", value))
					this.OnPropertyChanged("IdDortanixTickets");
			}
		}
		
		/// <summary>
		/// Maps to DortanixTickets.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64("IdClient");
			}
			
			set
			{
				if(base.SetSystemInt64("IdClient", value))
				{
					// Clearing the cached Client keeps it from standing for the old IdClient. Both
					// the navigation property and the key are announced.
					this._UpToClientByIdClient = null;
					this.OnPropertyChanged("UpToClientByIdClient");
					this.OnPropertyChanged("IdClient");
				}
			}
		}
		
		/// <summary>
		/// Maps to DortanixTickets.IdUser
		/// </summary>
		virtual public System.Int64? IdUser
		{
			get
			{
				return base.GetSystemInt64("IdUser");
			}
			
			set
			{
				if(base.SetSystemInt64("IdUser", value))
				{
					// As with IdClient, the cached User is dropped so that it does not outlive the
					// key it was loaded for.
					this._UpToUserByIdUser = null;
					this.OnPropertyChanged("UpToUserByIdUser");
					this.OnPropertyChanged("IdUser");
				}
			}
		}
		
		/// <summary>
		/// Maps to DortanixTickets.ParentIdDortanixTickets
		/// </summary>
		virtual public System.Int64? ParentIdDortanixTickets
		{
			get
			{
				return base.GetSystemInt64("ParentIdDortanixTickets");
			}
			
			set
			{
				if(base.SetSystemInt64("ParentIdDortanixTickets", value))
					this.OnPropertyChanged("ParentIdDortanixTickets");
			}
		}
		
		/// <summary>
		/// Maps to DortanixTickets.DortanixTicketCreatedDate
		/// </summary>
		virtual public System.DateTime DortanixTicketCreatedDate
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime("DortanixTicketCreatedDate");
				// SQL Server's smallest datetime is read back as DateTime.MinValue. If the column
				// is null, the comparison is false and data.Value throws.
				return (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data.Value;
			}
			
			set
			{
				// Values below SQL Server's datetime range are clamped to its minimum. For
				// example, DateTime.MinValue is stored as that minimum, and the getter maps it
				// back to DateTime.MinValue, so the value round-trips.
				if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime("DortanixTicketCreatedDate", value))
					this.OnPropertyChanged("DortanixTicketCreatedDate");
			}
		}
		
		/// <summary>
		/// Maps to DortanixTickets.DortanixTicketStatus
		/// </summary>
		virtual public System.Int32 DortanixTicketStatus
		{
			get
			{
				// This non-nullable Int32 read throws through .Value when the column holds null.
				// DortanixTicketSystemStatus below behaves the same way.
				return base.GetSystemInt32("DortanixTicketStatus").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("DortanixTicketStatus", value))
					this.OnPropertyChanged("DortanixTicketStatus");
			}
		}
		
		/// <summary>
		/// Maps to DortanixTickets.DortanixTicketSystemStatus
		/// </summary>
		virtual public System.Int32 DortanixTicketSystemStatus
		{
			get
			{
				return base.GetSystemInt32("DortanixTicketSystemStatus").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("DortanixTicketSystemStatus", value))
					this.OnPropertyChanged("DortanixTicketSystemStatus");
			}
		}
		
		/// <summary>
		/// Maps to DortanixTickets.DortanixTicketComment
		/// </summary>
		virtual public System.String DortanixTicketComment
		{
			get
			{
				// A null column reads as String.Empty. Use DortanixTicketComment's raw base value
				// if null must be told apart from empty.
				if (base.GetSystemString("DortanixTicketComment") == null)
					return String.Empty;
				return base.GetSystemString("DortanixTicketComment");
			}
			
			set
			{
			    // Truncates the value to the column's CharacterMaxLength from metadata. With a
			    // maximum of 50, a 60-character comment keeps its first 50 characters. A maximum
			    // of 0 or less, or no metadata entry, means no truncation.
			    esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("DortanixTicketComment");
			    if (colmeta != null)
			    {
			        int max = (int)colmeta.CharacterMaxLength;
			        if (value != null && value.Length > max && max > 0)
			            value = value.Substring(0, max);
			    }
				
				// Truncation happens before SetSystemString, so the change check compares the
				// value that will actually be stored.
				if(base.SetSystemString("DortanixTicketComment", value))
					this.OnPropertyChanged("DortanixTicketComment");
			}
		}
		
		/// <summary>
		/// Tells a null column apart from an empty one, which the DortanixTicketEmailAddress getter
		/// cannot do since it returns String.Empty for both.
		/// </summary>
		virtual public System.String DortanixTicketEmailAddressOrDefaultValue(string defaultValue)
        {
            if(base.GetSystemString("DortanixTicketEmailAddress")==null)
                return defaultValue;
            return DortanixTicketEmailAddress;
        }
        
		/// <summary>
		/// Returns true if the column DortanixTicketEmailAddress is null, otherwise false.
		/// </summary>
        virtual public System.Boolean DortanixTicketEmailAddressIsNull
        {
			get
			{
				// Reads the raw base value, because the public getter turns null into
				// String.Empty.
				return (base.GetSystemString("DortanixTicketEmailAddress") == null);
			}
		}
		
		/// <summary>
		/// Maps to DortanixTickets.DortanixTicketEmailAddress
		/// </summary>
		virtual public System.String DortanixTicketEmailAddress
		{
			get
			{
				if (base.GetSystemString("DortanixTicketEmailAddress") == null)
					return String.Empty;
				return base.GetSystemString("DortanixTicketEmailAddress");
			}
			
			set
			{
			    esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("DortanixTicketEmailAddress");
			    if (colmeta != null)
			    {
			        int max = (int)colmeta.CharacterMaxLength;
			        if (value != null && value.Length > max && max > 0)
			            value = value.Substring(0, max);
			    }
				
				if(base.SetSystemString("DortanixTicketEmailAddress", value))
					this.OnPropertyChanged("DortanixTicketEmailAddress");
			}
		}
		
		/// <summary>
		/// Returns defaultValue when the column is null, and otherwise the stored list. Unlike the
		/// getter, this keeps an empty string apart from null.
		/// </summary>
		virtual public System.String DortanixTicketCcEmailAddressListOrDefaultValue(string defaultValue)
        {
            if(base.GetSystemString("DortanixTicketCcEmailAddressList")==null)
                return defaultValue;
            return DortanixTicketCcEmailAddressList;
        }
        
		/// <summary>
		/// Returns true if the column DortanixTicketCcEmailAddressList is null, otherwise false.
		/// </summary>
        virtual public System.Boolean DortanixTicketCcEmailAddressListIsNull
        {
			get
			{
				return (base.GetSystemString("DortanixTicketCcEmailAddressList") == null);
			}
		}
		
		/// <summary>
		/// Maps to DortanixTickets.DortanixTicketCcEmailAddressList
		/// </summary>
		virtual public System.String DortanixTicketCcEmailAddressList
		{
			get
			{
				if (base.GetSystemString("DortanixTicketCcEmailAddressList") == null)
					return String.Empty;
				return base.GetSystemString("DortanixTicketCcEmailAddressList");
			}
			
			set
			{
			    // Same metadata-driven truncation as for the comment column.
			    esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("DortanixTicketCcEmailAddressList");
			    if (colmeta != null)
			    {
			        int max = (int)colmeta.CharacterMaxLength;
			        if (value != null && value.Length > max && max > 0)
			            value = value.Substring(0, max);
			    }
				
				if(base.SetSystemString("DortanixTicketCcEmailAddressList", value))
					this.OnPropertyChanged("DortanixTicketCcEmailAddressList");
			}
		}
		
		/// <summary>
		/// Returns defaultValue when the subject column is null, and otherwise the stored subject,
		/// which may be an empty string.
		/// </summary>
		virtual public System.String DortanixTicketSubjectOrDefaultValue(string defaultValue)
        {
            if(base.GetSystemString("DortanixTicketSubject")==null)
                return defaultValue;
            return DortanixTicketSubject;
        }
        
		/// <summary>
		/// Returns true if the column DortanixTicketSubject is null, otherwise false.
		/// </summary>
        virtual public System.Boolean DortanixTicketSubjectIsNull
        {
			get
			{
				return (base.GetSystemString("DortanixTicketSubject") == null);
			}
		}
		
		/// <summary>
		/// Maps to DortanixTickets.DortanixTicketSubject
		/// </summary>
		virtual public System.String DortanixTicketSubject
		{
			get
			{
				if (base.GetSystemString("DortanixTicketSubject") == null)
					return String.Empty;
				return base.GetSystemString("DortanixTicketSubject");
			}
			
			set
			{
			    // Truncated to the metadata length before storing. A maximum of 0 or less leaves
			    // the value whole.
			    esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("DortanixTicketSubject");
			    if (colmeta != null)
			    {
			        int max = (int)colmeta.CharacterMaxLength;
			        if (value != null && value.Length > max && max > 0)
			            value = value.Substring(0, max);
			    }
				
				if(base.SetSystemString("DortanixTicketSubject", value))
					this.OnPropertyChanged("DortanixTicketSubject");
			}
		}
		
		/// <summary>
		/// Maps to DortanixTickets.DortanixTicketPriority
		/// </summary>
		virtual public System.Int32? DortanixTicketPriority
		{
			get
			{
				// This column is nullable, so null is returned as is instead of throwing.
				return base.GetSystemInt32("DortanixTicketPriority");
			}
			
			set
			{
				if(base.SetSystemInt32("DortanixTicketPriority", value))
					this.OnPropertyChanged("DortanixTicketPriority");
			}
		}
		
		/// <summary>
		/// Maps to DortanixTickets.DortanixTicketAcknowledged
		/// </summary>
		virtual public System.Boolean? DortanixTicketAcknowledged
		{
			get
			{
				return base.GetSystemBoolean("DortanixTicketAcknowledged");
			}
			
			set
			{
				// Accepts null, which clears the flag column.
				if(base.SetSystemBoolean("DortanixTicketAcknowledged", value))
					this.OnPropertyChanged("DortanixTicketAcknowledged");
			}
		}
		
		/// <summary>
		/// Maps to DortanixTickets.DortanixTicketAssignedIdUser
		/// </summary>
		virtual public System.Int64? DortanixTicketAssignedIdUser
		{
			get
			{
				return base.GetSystemInt64("DortanixTicketAssignedIdUser");
			}
			
			set
			{
				if(base.SetSystemInt64("DortanixTicketAssignedIdUser", value))
					this.OnPropertyChanged("DortanixTicketAssignedIdUser");
			}
		}

		/// <summary>
		/// Related Client cached for the IdClient key. The IdClient setter resets it to null
		/// whenever the key changes.
		/// </summary>
		[CLSCompliant(false)]
		internal protected Client _UpToClientByIdClient;
		/// <summary>
		/// Related User cached for the IdUser key. The IdUser setter resets it in the same way.
		/// </summary>
		[CLSCompliant(false)]
		internal protected User _UpToUserByIdUser;
		#endregion
		

		#region String Properties

		/// <summary>
		/// esStrings is used to get and set string values.
		/// </summary>
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created on first use and then reused. The field is NonSerialized, so after
				// deserialization it is null and gets rebuilt here.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
		
		/// <summary>
		/// This sub-class is used to get and set string data
		/// from the base IBusinessEntity. This is done to
		/// facilitate Databinding and difficult situations
		/// where properties data types or lengths can change.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			/// <summary>
			/// Used internally.
			/// </summary>
			public esStrings(esDortanixTickets entity)
			{
				// Every read and write goes through the entity's typed properties, so their
				// truncation, clamping and change notifications still apply.
				this.entity = entity;
			}

			public System.String IdDortanixTickets
			{
				get
				{
					// This reads the non-nullable property, which throws on a null column before
					// the null check here can help.
					System.Int64? data = entity.IdDortanixTickets;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// An empty or null string leaves this non-nullable key unchanged instead of
					// clearing it. Convert.ToInt64 throws FormatException on non-numeric text and
					// OverflowException outside the Int64 range.
					if(value == null || value.Length == 0)
				    {
					    return;
        			 }
					else
					{
						entity.IdDortanixTickets = Convert.ToInt64(value);
					}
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
					// For nullable columns, empty input means null. For example, "" clears
					// IdClient and "7" sets it to 7.
					if(value == null || value.Length == 0)
						entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64(value);
				}
			}

			public System.String IdUser
			{
				get
				{
					System.Int64? data = entity.IdUser;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IdUser = null;
					else
						entity.IdUser = Convert.ToInt64(value);
				}
			}

			public System.String ParentIdDortanixTickets
			{
				get
				{
					System.Int64? data = entity.ParentIdDortanixTickets;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ParentIdDortanixTickets = null;
					else
						entity.ParentIdDortanixTickets = Convert.ToInt64(value);
				}
			}

			public System.String DortanixTicketCreatedDate
			{
				get
				{
					System.DateTime? data = entity.DortanixTicketCreatedDate;
					// Convert.ToString and Convert.ToDateTime below both use the current culture,
					// so text written on one culture may not parse on another.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty input is ignored, so the date can never be cleared through this view.
					if(value == null || value.Length == 0)
				    {
					    return;
        			 }
					else
					{
						entity.DortanixTicketCreatedDate = Convert.ToDateTime(value);
					}
				}
			}

			public System.String DortanixTicketStatus
			{
				get
				{
					System.Int32? data = entity.DortanixTicketStatus;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty input leaves the status unchanged. Non-numeric text throws from
					// Convert.ToInt32.
					if(value == null || value.Length == 0)
				    {
					    return;
        			 }
					else
					{
						entity.DortanixTicketStatus = Convert.ToInt32(value);
					}
				}
			}

			public System.String DortanixTicketSystemStatus
			{
				get
				{
					System.Int32? data = entity.DortanixTicketSystemStatus;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
				    {
					    return;
        			 }
					else
					{
						entity.DortanixTicketSystemStatus = Convert.ToInt32(value);
					}
				}
			}

			public System.String DortanixTicketComment
			{
				get
				{
					System.String data = entity.DortanixTicketComment;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text is stored as null. Because the getter returns String.Empty for
					// null, both read back as "".
					if(value == null || value.Length == 0)
						entity.DortanixTicketComment = null;
					else
						entity.DortanixTicketComment = Convert.ToString(value);
				}
			}

			public System.String DortanixTicketEmailAddress
			{
				get
				{
					System.String data = entity.DortanixTicketEmailAddress;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DortanixTicketEmailAddress = null;
					else
						entity.DortanixTicketEmailAddress = Convert.ToString(value);
				}
			}

			public System.String DortanixTicketCcEmailAddressList
			{
				get
				{
					System.String data = entity.DortanixTicketCcEmailAddressList;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DortanixTicketCcEmailAddressList = null;
					else
						entity.DortanixTicketCcEmailAddressList = Convert.ToString(value);
				}
			}

			public System.String DortanixTicketSubject
			{
				get
				{
					System.String data = entity.DortanixTicketSubject;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DortanixTicketSubject = null;
					else
						entity.DortanixTicketSubject = Convert.ToString(value);
				}
			}

			public System.String DortanixTicketPriority
			{
				get
				{
					System.Int32? data = entity.DortanixTicketPriority;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the priority to null. Otherwise the text must parse as an
					// Int32.
					if(value == null || value.Length == 0)
						entity.DortanixTicketPriority = null;
					else
						entity.DortanixTicketPriority = Convert.ToInt32(value);
				}
			}

			public System.String DortanixTicketAcknowledged
			{
				get
				{
					System.Boolean? data = entity.DortanixTicketAcknowledged;
					// A set flag is shown as "True" or "False". Convert.ToBoolean below accepts
					// those words in any letter case and throws FormatException on other text such
					// as "1".
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DortanixTicketAcknowledged = null;
					else
						entity.DortanixTicketAcknowledged = Convert.ToBoolean(value);
				}
			}

			public System.String DortanixTicketAssignedIdUser
			{
				get
				{
					System.Int64? data = entity.DortanixTicketAssignedIdUser;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text unassigns the user by setting the column to null.
					if(value == null || value.Length == 0)
						entity.DortanixTicketAssignedIdUser = null;
					else
						entity.DortanixTicketAssignedIdUser = Convert.ToInt64(value);
				}
			}


			/// <summary>
			/// Back-reference to the owning entity, set once by the constructor.
			/// </summary>
			private esDortanixTickets entity;
		}
		#endregion
		
		#region Query Logic

		protected void InitQuery(DortanixTicketsQuery query)
		{
			// Binds the query's load callback to this entity, so rows the query loads land in this
			// entity.
			query.OnLoadDelegate = this.OnQueryLoaded;

			// The entity's connection is used only when the query has none yet. A connection the
			// query already carries, such as the one prepared by LoadByPrimaryKeyDynamic, is kept.
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		
		#region Query - Certified	- For Dynamic Query based Load/Save ONLY
		/// <remarks>
		/// This property only applied when you use esDynamicQuery associated with this
		/// business entity collection.
		/// </remarks>
		public bool Load(DortanixTicketsQuery query)
		{
			DateTime start = DateTime.UtcNow;
			// Replaces any earlier query, so the Query property returns this one from now on.
			// InitQuery must run before Query.Load so the callback is attached.
			this.query = query;
			this.InitQuery(this.query);
			bool loaded = this.Query.Load();
			DateTime end = DateTime.UtcNow;
			// Logs elapsed UTC time and the last SQL text, always with a count of 1 and whether or
			// not a row was found.
			DortanixTickets.LogDatabasePerformance(start, end, QueryTypes.Load, 1, this.Query.es.LastQuery);
			return loaded;
		}
		#endregion

		#endregion

		#region IMetadata -- and CURRENTLY UNCERTIFIED --

		/// <summary>
		/// Used internally by DataEntity's DataBinding support.
		/// </summary>
		override protected IMetadata Meta
		{
			// Column metadata comes from DortanixTicketsMetadata.Meta(). SetProperty, the string
			// setters' truncation and GetColumnLength all depend on it.
			get { return DortanixTicketsMetadata.Meta(); }
		}

		public DortanixTicketsQuery Query
		{
			get
			{
				// Built lazily. The entity's connection name is copied first, then InitQuery
				// attaches the load callback and fills in the entity's connection only if the
				// query still lacks one.
				if (null == query)
					{
					query = new DortanixTicketsQuery();
					query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
					}
				return this.query;
			}
		}

		#endregion
		
		#region GetColumnLength
		/// <summary>
		/// Maps to metadata column and returns length
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata meta = this.Meta.Columns.FindByPropertyName(columnName);
			if (meta != null)
				return (int)meta.CharacterMaxLength;

			// An unknown property name yields 0, the same value a column without a length limit
			// returns.
			return 0;
		}
		#endregion

		/// <summary>
		/// Set by Load or created on demand by the Query getter.
		/// </summary>
		private DortanixTicketsQuery query;
		
		[NonSerialized]
		private esStrings esstrings;
	
	}
}
