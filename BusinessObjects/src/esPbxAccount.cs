/*
 * Abstract entity base for one PbxAccount row. It picks a named SQL connection from the session
 * data and loads a row by key through either a generated dynamic query or a stored procedure. Each
 * column is exposed as a typed property. Typed setters truncate strings to the column length and
 * raise change notifications only when the base setter reports true. String getters turn a
 * database null into an empty string, and IsNull and OrDefaultValue members tell null apart. A
 * nested esStrings view converts each typed property to and from text, and SetProperty routes
 * name/value pairs either to that view or to the typed properties. Query loads time themselves and
 * report to PbxAccount.LogDatabasePerformance.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'PbxAccount' table
	/// </summary>

	[Serializable]
	public abstract class esPbxAccount : EntitySpaces.Core.esEntity
	{
		public esPbxAccount()
		{
			// forceDatabaseGroup is still 0 here, so the connection name comes from the default
			// group. ForceDataBaseGroup recomputes it for a chosen group.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName (
				DataAccess.SessionData.SQL1, this.forceDatabaseGroup, 
				"PbxAccount", "Constructor");
		}
		
		/// <summary>
		/// Database group chosen through ForceDataBaseGroup. It is 0 unless set, and the by-key
		/// dynamic load passes it on to the query it builds.
		/// </summary>
		internal int forceDatabaseGroup;

		/// <summary>
		/// Stores the group and immediately replaces the connection name. A query that Query
		/// created earlier keeps the name it copied at creation.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			
			this.forceDatabaseGroup = databaseGroupEnumVal;

			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName (
				DataAccess.SessionData.SQL1, this.forceDatabaseGroup, 
				"PbxAccount", "ForceDataBaseGroup");
		}

		public object GetColumn(string columnName)
		{
			// The raw value from the base entity is passed, together with its name, through
			// GlobalMetadata.GetColumnCheck, and that result is returned.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName),columnName);
		}

		/// <summary>
		/// Loads a single row from the database by its primary key
		/// and populates this instance.
		/// </summary>
		/// <returns>True if successful; False otherwise.</returns>
		virtual public bool LoadByPrimaryKey(System.Int64 idPbxAccount)
		{
			// Dispatches on the connection's configured access type; the overload below lets the
			// caller choose the access type instead.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idPbxAccount);
			else
				return LoadByPrimaryKeyStoredProcedure(idPbxAccount);
		}

		/// <summary>
		/// Loads a single row from the database by its primary key
		/// and populates this instance.
		/// </summary>
		/// <returns>True if successful; False otherwise.</returns>
		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idPbxAccount)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idPbxAccount);
			else
				return LoadByPrimaryKeyStoredProcedure(idPbxAccount);
		}

		/// <summary>
		/// Loads a single row from the database by its primary key
		/// using dynamic SQL and populates this instance.
		/// </summary>
		/// <returns>True if successful; False otherwise.</returns>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idPbxAccount)
		{
			// A fresh query is built on every call rather than reusing Query. It is forced to this
			// entity's group and switched by ReadWriteDb. Copying its connection name back keeps
			// the entity on the same connection the query uses.
			PbxAccountQuery query = new PbxAccountQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;

			query.Where(query.IdPbxAccount == idPbxAccount);

			// Load stores this query as the entity's current query, so Query returns it
			// afterwards.
			return Load(query);
		}


		
		/// <summary>
		/// Loads a single row from the database by its primary key
		/// using a stored procedure and populates this instance.
		/// </summary>
		/// <returns>True if successful; False otherwise.</returns>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idPbxAccount)
		{
			// The stored procedure name comes from the provider metadata through
			// es.spLoadByPrimaryKey, and the key is passed as the single named parameter.
			esParameters parms = new esParameters();
			parms.Add("IdPbxAccount", idPbxAccount);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
	
		#region Properties


		/// <summary>
		/// Keys are applied one at a time in dictionary order. An unknown key therefore throws
		/// partway through, leaving the earlier keys already set.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				SetProperty(propertyName, values[propertyName]); 
			}
		}

		public override void SetProperty(string name, object value)
		{
			// Three paths. A known property is set through esStrings when the value is null or a
			// string, and through the typed property otherwise. A name that is only a base column
			// goes to SetColumn. Anything else throws.
			if(this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null always takes this text path, so the typed branch below never sees null. For
				// example, ("IdClient", "42") sets IdClient to 42 via Convert.ToInt64 and
				// ("IdClient", null) clears it, while ("IdPbxAccount", null) changes nothing
				// because that text setter ignores empty input.
				if(value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						case "IdPbxAccount": 				
						
								 this.str.IdPbxAccount = (string)value; 
							break;
							
						case "PbxAccountNumber": 				
						
								 this.str.PbxAccountNumber = (string)value; 
							break;
							
						case "IdClient": 				
						
								 this.str.IdClient = (string)value; 
							break;
							
						case "PbxAccountStatus": 				
						
								 this.str.PbxAccountStatus = (string)value; 
							break;
							
						case "PbxAuthId": 				
						
								 this.str.PbxAuthId = (string)value; 
							break;
							
						case "PbxAuthToken": 				
						
								 this.str.PbxAuthToken = (string)value; 
							break;
							
						case "PbxDialOutNumber": 				
						
								 this.str.PbxDialOutNumber = (string)value; 
							break;
							
						default:
							break;
					}
				}
				else
				{
					// Only the three numeric columns are handled here. A non-string value for a
					// string column falls through unchanged. For a numeric column given a value of
					// the wrong type, the type check skips the assignment but the change
					// notification is still raised.
					switch (name)
					{
						case "IdPbxAccount":
							if (value == null || value is System.Int64)
								this.IdPbxAccount = (System.Int64)value;
							OnPropertyChanged("IdPbxAccount");
							break;
						
						case "IdClient":
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break;
						
						case "PbxAccountStatus":
							if (value == null || value is System.Int32)
								this.PbxAccountStatus = (System.Int32)value;
							OnPropertyChanged("PbxAccountStatus");
							break;
						
						default:
							break;
					}
				}
			}
			else if(base.ContainsColumn(name))
			{
				base.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		/// <summary>
		/// Looks up the column by property name; a missing column or a max length of 0 leaves the
		/// value as is. For example, with a limit of 20 a 25-character value keeps its first 20
		/// characters, and null passes through untouched.
		/// </summary>
		private System.String TruncateToColumnLength(string propertyName, System.String value)
		{
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(propertyName);
			if (col != null)
			{
				int maxLength = (int)col.CharacterMaxLength;
				if (value != null && value.Length > maxLength && maxLength > 0)
					value = value.Substring(0, maxLength);
			}
			return value;
		}

		/// <summary>
		/// Maps to 'PbxAccount.IdPbxAccount'
		/// </summary>
		virtual public System.Int64 IdPbxAccount
		{
			get
			{
				// Value on the nullable result throws InvalidOperationException when the column
				// holds no value.
				return base.GetSystemInt64(PbxAccountMetadata.ColumnNames.IdPbxAccount).Value;
			}
			
			set
			{
				// The notification is raised only when SetSystemInt64 returns true.
				if(base.SetSystemInt64(PbxAccountMetadata.ColumnNames.IdPbxAccount, value))
					OnPropertyChanged(PbxAccountMetadata.PropertyNames.IdPbxAccount);
			}
		}
		
		/// <summary>
		/// Tests the raw column, so a stored null yields defaultValue, while a stored empty string
		/// is returned as empty.
		/// </summary>
		virtual public System.String PbxAccountNumberOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(PbxAccountMetadata.ColumnNames.PbxAccountNumber) == null)
				return defaultValue;
			return this.PbxAccountNumber;
		}
		
		virtual public bool PbxAccountNumberIsNull
		{
			get { return base.GetSystemString(PbxAccountMetadata.ColumnNames.PbxAccountNumber) == null; }
		}
		
		/// <summary>
		/// Maps to 'PbxAccount.PbxAccountNumber'
		/// </summary>
		virtual public System.String PbxAccountNumber
		{
			get
			{
				System.String data = base.GetSystemString(PbxAccountMetadata.ColumnNames.PbxAccountNumber);
				// A database null reads as String.Empty, so this getter alone cannot tell null
				// from empty; PbxAccountNumberIsNull makes that distinction.
				return data == null ? String.Empty : data;
			}
			
			set
			{
				// Truncation happens before the value is handed to SetSystemString, so the
				// shortened text is what gets stored.
				value = TruncateToColumnLength(PbxAccountMetadata.PropertyNames.PbxAccountNumber, value);
				if(base.SetSystemString(PbxAccountMetadata.ColumnNames.PbxAccountNumber, value))
					OnPropertyChanged(PbxAccountMetadata.PropertyNames.PbxAccountNumber);
			}
		}
		
		/// <summary>
		/// Maps to 'PbxAccount.IdClient'
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				// Returns the nullable directly, so a database null comes back as null rather than
				// throwing.
				return base.GetSystemInt64(PbxAccountMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(PbxAccountMetadata.ColumnNames.IdClient, value))
					OnPropertyChanged(PbxAccountMetadata.PropertyNames.IdClient);
			}
		}
		
		/// <summary>
		/// Maps to 'PbxAccount.PbxAccountStatus'
		/// </summary>
		virtual public System.Int32 PbxAccountStatus
		{
			get
			{
				// As with IdPbxAccount, Value throws InvalidOperationException if the status
				// column holds no value.
				return base.GetSystemInt32(PbxAccountMetadata.ColumnNames.PbxAccountStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(PbxAccountMetadata.ColumnNames.PbxAccountStatus, value))
					OnPropertyChanged(PbxAccountMetadata.PropertyNames.PbxAccountStatus);
			}
		}
		
		virtual public System.String PbxAuthIdOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(PbxAccountMetadata.ColumnNames.PbxAuthId) == null)
				return defaultValue;
			return this.PbxAuthId;
		}
		
		virtual public bool PbxAuthIdIsNull
		{
			get { return base.GetSystemString(PbxAccountMetadata.ColumnNames.PbxAuthId) == null; }
		}
		
		/// <summary>
		/// Maps to 'PbxAccount.PbxAuthId'
		/// </summary>
		virtual public System.String PbxAuthId
		{
			get
			{
				System.String data = base.GetSystemString(PbxAccountMetadata.ColumnNames.PbxAuthId);
				return data == null ? String.Empty : data;
			}
			
			set
			{
				value = TruncateToColumnLength(PbxAccountMetadata.PropertyNames.PbxAuthId, value);
				if(base.SetSystemString(PbxAccountMetadata.ColumnNames.PbxAuthId, value))
					OnPropertyChanged(PbxAccountMetadata.PropertyNames.PbxAuthId);
			}
		}
		
		virtual public System.String PbxAuthTokenOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(PbxAccountMetadata.ColumnNames.PbxAuthToken) == null)
				return defaultValue;
			return this.PbxAuthToken;
		}
		
		virtual public bool PbxAuthTokenIsNull
		{
			get { return base.GetSystemString(PbxAccountMetadata.ColumnNames.PbxAuthToken) == null; }
		}
		
		/// <summary>
		/// Maps to 'PbxAccount.PbxAuthToken'
		/// </summary>
		virtual public System.String PbxAuthToken
		{
			get
			{
				System.String data = base.GetSystemString(PbxAccountMetadata.ColumnNames.PbxAuthToken);
				return data == null ? String.Empty : data;
			}
			
			set
			{
				value = TruncateToColumnLength(PbxAccountMetadata.PropertyNames.PbxAuthToken, value);
				if(base.SetSystemString(PbxAccountMetadata.ColumnNames.PbxAuthToken, value))
					OnPropertyChanged(PbxAccountMetadata.PropertyNames.PbxAuthToken);
			}
		}
		
		virtual public System.String PbxDialOutNumberOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(PbxAccountMetadata.ColumnNames.PbxDialOutNumber) == null)
				return defaultValue;
			return this.PbxDialOutNumber;
		}
		
		virtual public bool PbxDialOutNumberIsNull
		{
			get { return base.GetSystemString(PbxAccountMetadata.ColumnNames.PbxDialOutNumber) == null; }
		}
		
		/// <summary>
		/// Maps to 'PbxAccount.PbxDialOutNumber'
		/// </summary>
		virtual public System.String PbxDialOutNumber
		{
			get
			{
				System.String data = base.GetSystemString(PbxAccountMetadata.ColumnNames.PbxDialOutNumber);
				return data == null ? String.Empty : data;
			}
			
			set
			{
				value = TruncateToColumnLength(PbxAccountMetadata.PropertyNames.PbxDialOutNumber, value);
				if(base.SetSystemString(PbxAccountMetadata.ColumnNames.PbxDialOutNumber, value))
					OnPropertyChanged(PbxAccountMetadata.PropertyNames.PbxDialOutNumber);
			}
		}
		#endregion
		
		#region String Properties
		
		/// <summary>
		/// Created on first access and then reused. The backing field is NonSerialized, so after
		/// deserialization a new view is built on the next access.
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
		
		[Serializable]
		sealed public class esStrings
		{
			/// <summary>
			/// Holds the entity it converts for. Every property reads and writes through that
			/// entity, so this view stores no text of its own.
			/// </summary>
			public esStrings(esPbxAccount entity)
			{
				this.entity = entity;
			}
			
			public System.String IdPbxAccount
			{
				get
				{
					System.Int64? data = entity.IdPbxAccount;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					// Null or empty text is ignored because the key property is not nullable. Any
					// other text must parse as a number, or Convert.ToInt64 throws
					// FormatException.
					if (value != null && value.Length > 0)
						entity.IdPbxAccount = Convert.ToInt64(value);
				}
			}
				
			public System.String PbxAccountNumber
			{
				get
				{
					System.String data = entity.PbxAccountNumber;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					// Empty text clears the column to null, so "" and null are stored alike.
					if (value == null || value.Length == 0)
						entity.PbxAccountNumber = null;
					else
						entity.PbxAccountNumber = Convert.ToString(value);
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
					// Empty text clears the nullable client id, while "17" sets it to 17.
					if (value == null || value.Length == 0)
						entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64(value);
				}
			}
				
			public System.String PbxAccountStatus
			{
				get
				{
					System.Int32? data = entity.PbxAccountStatus;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					// As with the key, empty text leaves the non-nullable status unchanged, while
					// "3" sets it to 3.
					if (value != null && value.Length > 0)
						entity.PbxAccountStatus = Convert.ToInt32(value);
				}
			}
				
			public System.String PbxAuthId
			{
				get
				{
					System.String data = entity.PbxAuthId;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.PbxAuthId = null;
					else
						entity.PbxAuthId = Convert.ToString(value);
				}
			}
				
			public System.String PbxAuthToken
			{
				get
				{
					System.String data = entity.PbxAuthToken;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.PbxAuthToken = null;
					else
						entity.PbxAuthToken = Convert.ToString(value);
				}
			}
				
			public System.String PbxDialOutNumber
			{
				get
				{
					System.String data = entity.PbxDialOutNumber;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.PbxDialOutNumber = null;
					else
						entity.PbxDialOutNumber = Convert.ToString(value);
				}
			}
			

			private esPbxAccount entity;
		}
		
		[NonSerialized]
		private esStrings esstrings;
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Column metadata comes from the shared PbxAccountMetadata instance. SetProperty,
		/// TruncateToColumnLength and GetColumnLength all read it.
		/// </summary>
		override protected IMetadata Meta
		{
			get { return PbxAccountMetadata.Meta(); }
		}
		
		/// <summary>
		/// Created lazily with the entity's current connection name. Load replaces it with the
		/// query it is given.
		/// </summary>
		public PbxAccountQuery Query
		{
			get
			{
				if (null == query)
				{
					query = new PbxAccountQuery();
					query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(query);
				}
				return query;
			}
		}
		
		/// <summary>
		/// Routes load results back through OnQueryLoaded, and lends the entity's connection to a
		/// query that has none.
		/// </summary>
		protected void InitQuery(PbxAccountQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			
            if (!query.es2.HasConnection)
            {
                query.es2.Connection = this.es.Connection;
            }
		}
		
		#region esLoad
		
		/// <summary>
		/// Loads an entity from the database using the passed query.
		/// </summary>
		/// <returns>
		/// Returns true on success, false on failure.
		/// </returns>
		public bool Load(PbxAccountQuery query)
		{
		    // Timing brackets only the query load, and the row count logged is the constant 1.
		    DateTime startTime = System.DateTime.UtcNow;
			this.query = query;
            InitQuery(this.query);
			// After the assignment above, Query returns the passed query, so this runs that query.
			bool retVal = this.Query.Load();

		    DateTime stopTime = System.DateTime.UtcNow;
		
		    PbxAccount.LogDatabasePerformance(startTime, 
		        stopTime, DataAccess.QueryTypes.Load, 1,
		        this.Query.es.LastQuery); 	
			return retVal; 
		}

	    #endregion
		
        /// <summary>
        /// Returns the maximum text length of the column found by property name, or 0 when no
        /// column matches.
        /// </summary>
        public int GetColumnLength(string columnName)
        {
            // Get the metadata
            esColumnMetadata meta = this.Meta.Columns.FindByPropertyName(columnName);
            if (meta != null)
            {
                return (int)meta.CharacterMaxLength;
            }

            return 0;
        }

		private PbxAccountQuery query;
		#endregion
		
				
	}
}
