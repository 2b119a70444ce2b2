/*
 * Wraps one ClientEmailSmtp row, holding a client's SMTP server settings, as an EntitySpaces
 * entity with typed properties, a string view and primary-key loading. The constructor and
 * ForceDataBaseGroup pick the connection name through SessionData. The loaders read the row either
 * by dynamic query or by stored procedure, depending on the connection's access type. Typed
 * setters trim text to column length, encrypt the password and raise change notifications. The
 * nested esStrings class turns every column into text and back. SetProperty routes values by name
 * and type into one of those two paths.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;

using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esClientEmailSmtp : esEntity
	{
		/// <summary>
		/// Database group passed to SessionData when choosing the connection name; it stays 0 until
		/// ForceDataBaseGroup sets it, and LoadByPrimaryKeyDynamic hands it on to each query it
		/// builds.
		/// </summary>
		internal Int32 forceDatabaseGroup;

		#region Constructor
		public esClientEmailSmtp()
		{
			esConnection connection = (esConnection)this.es.Connection;
			// Field initializers have run but no caller can have set forceDatabaseGroup yet, so
			// the name is always resolved here with group 0.
			connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ClientEmailSmtp", "Constructor");			
		}
		#endregion

		#region ForceDataBaseGroup
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The field must be stored before the name is recomputed, because both this call and
			// later dynamic loads read it.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			esConnection connection = (esConnection)this.es.Connection;
			connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ClientEmailSmtp", "ForceDataBaseGroup");
		}
		#endregion
		
		#region GetColumn
		/// <summary>
		/// Returns the value of the given column, passed through the global column check.
		/// </summary>
		/// <param name="columnName">Name of the table's column that will be read</param>
		/// <returns>The checked value of the column</returns>	
		public object GetColumn(string columnName)
		{
			// The raw base value goes through GlobalMetadata.GetColumnCheck together with the
			// column name, so callers get the checked value rather than the stored one.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		#endregion

		#region LoadByPrimaryKey

		/// <summary>
		/// A Zero based (First Row = 0) Load Method.
		/// <para>Loads a single row of from the ClientEmailSmtp view/table by a primary key or unique key.</para>
		/// </summary>
		/// <remarks>A Primary Key or Unique Key is just an optimization and does not have to be in your actual design.</remarks>
		/// <param name="idClientEmailSmtp"></param>
		/// <returns>True on success, false on failure</returns>
		public virtual bool LoadByPrimaryKey(  System.Int64 idClientEmailSmtp) 
		{	
			// The connection's configured access type decides the path, so the same call can run a
			// dynamic query on one connection and a stored procedure on another.
			if(((esConnection)this.es.Connection).SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idClientEmailSmtp);
			else
				return LoadByPrimaryKeyStoredProcedure(idClientEmailSmtp);
		}
		
		/// <summary>
		/// A Zero based (First Row = 0) Load Method.
		/// <para>Loads a single row of from the ClientEmailSmtp view/table by a primary key or unique key.</para>
		/// </summary>
		/// <remarks>A Primary Key or Unique Key is just an optimization and does not have to be in your actual design.</remarks>
		/// <returns>True on success, false on failure</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idClientEmailSmtp) 
		{	
			// Lets the caller override the connection's access type for this one load.
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idClientEmailSmtp);
			else
				return LoadByPrimaryKeyStoredProcedure(idClientEmailSmtp);
		}

		/// <summary>
		/// Builds a fresh query scoped to this entity's database group, so a group forced after
		/// construction still takes effect here.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idClientEmailSmtp) 
		{
			ClientEmailSmtpQuery query = new ClientEmailSmtpQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			// The name is copied only after the query's ForceDataBaseGroup and ReadWriteDb calls,
			// so the entity takes on whatever connection those calls settled on.
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdClientEmailSmtp == idClientEmailSmtp);
			// Goes through Load(ClientEmailSmtpQuery), so the query becomes this entity's cached
			// Query and the load is timed and logged.
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idClientEmailSmtp) 
		{
			esParameters parms = new esParameters();
			// The parameter name must match the stored procedure's parameter that
			// es.spLoadByPrimaryKey points to.
			parms.Add("IdClientEmailSmtp", idClientEmailSmtp);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region Properties


		public override void SetProperties(IDictionary values)
		{
			// Each key is cast to string as it is read, so a dictionary with a non-string key
			// throws InvalidCastException partway through, after the earlier keys were already
			// applied.
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}

		public override void SetProperty(string name, object value)
		{
			// Mapped properties are tried first; unmapped names fall back to ContainsColumn and
			// otherwise throw.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
                
				// A null value always lands here, whatever the column's type, and goes through the
				// string setters. For example, SetProperty("IdClient", null) clears IdClient
				// through str.IdClient, while SetProperty("ClientEmailSmtpPort", null) leaves the
				// port unchanged.
				if(value == null || value is System.String)
				{
					switch (name)
					{
						case "IdClientEmailSmtp": this.str.IdClientEmailSmtp = (string)value; break;							
						case "ClientEmailSmtpServer": this.str.ClientEmailSmtpServer = (string)value; break;							
						case "ClientEmailSmtpReqAuth": this.str.ClientEmailSmtpReqAuth = (string)value; break;							
						case "ClientEmailSmtpUsername": this.str.ClientEmailSmtpUsername = (string)value; break;							
						case "ClientEmailSmtpPassword": this.str.ClientEmailSmtpPassword = (string)value; break;							
						case "ClientEmailSmtpDefaultFromAddress": this.str.ClientEmailSmtpDefaultFromAddress = (string)value; break;							
						case "ClientEmailSmtpStatus": this.str.ClientEmailSmtpStatus = (string)value; break;							
						case "ClientEmailSmtpTitle": this.str.ClientEmailSmtpTitle = (string)value; break;							
						case "IdClient": this.str.IdClient = (string)value; break;							
						case "ClientEmailSmtpCreatedIdUser": this.str.ClientEmailSmtpCreatedIdUser = (string)value; break;							
						case "ClientEmailSmtpCreatedDate": this.str.ClientEmailSmtpCreatedDate = (string)value; break;							
						case "ClientEmailSmtpPort": this.str.ClientEmailSmtpPort = (string)value; break;							
						case "ClientEmailSmtpDefaultFromDisplayName": this.str.ClientEmailSmtpDefaultFromDisplayName = (string)value; break;							
						case "ClientEmailSmtpSsl": this.str.ClientEmailSmtpSsl = (string)value; break;	
					}
				}
				else
				{
					// Only non-string values reach this switch, and only the eight non-text
					// columns are listed. A non-string value for a text column such as
					// ClientEmailSmtpServer matches no case and is ignored.
					switch (name)
					{
						case "IdClientEmailSmtp":
						
							// If the value has another type, for example an Int32 for this Int64
							// column, the assignment is skipped but OnPropertyChanged still fires.
							if (value == null || value is System.Int64)
								this.IdClientEmailSmtp = (System.Int64)value;
							// This notification fires whether or not the value was stored, so a
							// successful set raises IdClientEmailSmtp twice: once from the
							// property setter and once here.
							OnPropertyChanged("IdClientEmailSmtp");
							break;
						
						case "ClientEmailSmtpReqAuth":
						
							if (value == null || value is System.Boolean)
								this.ClientEmailSmtpReqAuth = (System.Boolean)value;
							OnPropertyChanged("ClientEmailSmtpReqAuth");
							break;
						
						case "ClientEmailSmtpStatus":
						
							if (value == null || value is System.Int32)
								this.ClientEmailSmtpStatus = (System.Int32)value;
							OnPropertyChanged("ClientEmailSmtpStatus");
							break;
						
						case "IdClient":
						
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break;
						
						case "ClientEmailSmtpCreatedIdUser":
						
							if (value == null || value is System.Int64)
								this.ClientEmailSmtpCreatedIdUser = (System.Int64?)value;
							OnPropertyChanged("ClientEmailSmtpCreatedIdUser");
							break;
						
						case "ClientEmailSmtpCreatedDate":
						
							if (value == null || value is System.DateTime)
								this.ClientEmailSmtpCreatedDate = (System.DateTime)value;
							OnPropertyChanged("ClientEmailSmtpCreatedDate");
							break;
						
						case "ClientEmailSmtpPort":
						
							if (value == null || value is System.Int32)
								this.ClientEmailSmtpPort = (System.Int32)value;
							OnPropertyChanged("ClientEmailSmtpPort");
							break;
						
						case "ClientEmailSmtpSsl":
						
							if (value == null || value is System.Boolean)
								this.ClientEmailSmtpSsl = (System.Boolean?)value;
							OnPropertyChanged("ClientEmailSmtpSsl");
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Extra columns that exist on the row but not in the metadata are written raw,
				// with no type check, trimming or notification.
				this.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			} 			
		} 

		/// <summary>
		/// Trims text to the column's CharacterMaxLength taken from the metadata. With a limit of
		/// 50, a 60-character value keeps its first 50 characters. A limit of 0 or less, null text
		/// or a name not found in the metadata leaves the value unchanged.
		/// </summary>
		private string TruncateToColumnLength(string propertyName, string value)
		{
			esColumnMetadata column = Meta.Columns.FindByPropertyName(propertyName);
			if (column != null)
			{
				int maxLength = (int)column.CharacterMaxLength;
				if (value != null && value.Length > maxLength && maxLength > 0)
					value = value.Substring(0, maxLength);
			}
			return value;
		}
		
		/// <summary>
		/// Maps to ClientEmailSmtp.IdClientEmailSmtp
		/// </summary>
		virtual public System.Int64 IdClientEmailSmtp
		{
			get
			{
				// Calling .Value requires the column to hold a value; on a null column this getter
				// throws InvalidOperationException.
				return base.GetSystemInt64("IdClientEmailSmtp").Value;
			}
			
			set
			{
				if(base.SetSystemInt64("IdClientEmailSmtp", value))
					this.OnPropertyChanged("IdClientEmailSmtp");			
			}
		}
		
		/// <summary>
		/// Maps to ClientEmailSmtp.ClientEmailSmtpServer
		/// </summary>
		virtual public System.String ClientEmailSmtpServer
		{
			get
			{
				string data = base.GetSystemString("ClientEmailSmtpServer");
				// A null column reads as an empty string, so callers can't tell null from empty
				// here; ClientEmailSmtpDefaultFromDisplayNameIsNull exists for that on the display
				// name.
				return data == null ? string.Empty : data;
			}
			
			set
			{
				// Trimming comes before SetSystemString, so the stored value never exceeds the
				// column's declared length, and change detection compares the trimmed text.
				value = TruncateToColumnLength("ClientEmailSmtpServer", value);
				if(base.SetSystemString("ClientEmailSmtpServer", value))
					this.OnPropertyChanged("ClientEmailSmtpServer");			
			}
		}
		
		/// <summary>
		/// Maps to ClientEmailSmtp.ClientEmailSmtpReqAuth
		/// </summary>
		virtual public System.Boolean ClientEmailSmtpReqAuth
		{
			get
			{
				return base.GetSystemBoolean("ClientEmailSmtpReqAuth").Value;
			}
			
			set
			{
				if(base.SetSystemBoolean("ClientEmailSmtpReqAuth", value))
					this.OnPropertyChanged("ClientEmailSmtpReqAuth");			
			}
		}
		
		/// <summary>
		/// Maps to ClientEmailSmtp.ClientEmailSmtpUsername
		/// </summary>
		virtual public System.String ClientEmailSmtpUsername
		{
			get
			{
				string data = base.GetSystemString("ClientEmailSmtpUsername");
				return data == null ? string.Empty : data;
			}
			
			set
			{
				value = TruncateToColumnLength("ClientEmailSmtpUsername", value);
				if(base.SetSystemString("ClientEmailSmtpUsername", value))
					this.OnPropertyChanged("ClientEmailSmtpUsername");			
			}
		}
		
		/// <summary>
		/// Maps to ClientEmailSmtp.ClientEmailSmtpPassword
		/// </summary>
		virtual public System.String ClientEmailSmtpPassword
		{
			get
			{
				string data = base.GetSystemString("ClientEmailSmtpPassword");
				// Only non-null stored text is decrypted; a null column reads as an empty string
				// without calling DecryptString.
				return data == null ? string.Empty : DataAccess.Helpers.DecryptString(data);
			}
			
			set
			{
				// The length limit is applied to the plain text, and only then is the value
				// encrypted, so the column holds the encrypted form and SetSystemString compares
				// encrypted values.
				value = TruncateToColumnLength("ClientEmailSmtpPassword", value);
				value = DataAccess.Helpers.EncryptString(value);
				if(base.SetSystemString("ClientEmailSmtpPassword", value))
					this.OnPropertyChanged("ClientEmailSmtpPassword");			
			}
		}
		
		/// <summary>
		/// Maps to ClientEmailSmtp.ClientEmailSmtpDefaultFromAddress
		/// </summary>
		virtual public System.String ClientEmailSmtpDefaultFromAddress
		{
			get
			{
				string data = base.GetSystemString("ClientEmailSmtpDefaultFromAddress");
				return data == null ? string.Empty : data;
			}
			
			set
			{
				value = TruncateToColumnLength("ClientEmailSmtpDefaultFromAddress", value);
				if(base.SetSystemString("ClientEmailSmtpDefaultFromAddress", value))
					this.OnPropertyChanged("ClientEmailSmtpDefaultFromAddress");			
			}
		}
		
		/// <summary>
		/// Maps to ClientEmailSmtp.ClientEmailSmtpStatus
		/// </summary>
		virtual public System.Int32 ClientEmailSmtpStatus
		{
			get
			{
				return base.GetSystemInt32("ClientEmailSmtpStatus").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("ClientEmailSmtpStatus", value))
					this.OnPropertyChanged("ClientEmailSmtpStatus");			
			}
		}
		
		/// <summary>
		/// Maps to ClientEmailSmtp.ClientEmailSmtpTitle
		/// </summary>
		virtual public System.String ClientEmailSmtpTitle
		{
			get
			{
				string data = base.GetSystemString("ClientEmailSmtpTitle");
				return data == null ? string.Empty : data;
			}
			
			set
			{
				value = TruncateToColumnLength("ClientEmailSmtpTitle", value);
				if(base.SetSystemString("ClientEmailSmtpTitle", value))
					this.OnPropertyChanged("ClientEmailSmtpTitle");			
			}
		}
		
		/// <summary>
		/// Maps to ClientEmailSmtp.IdClient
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
					// The cached parent Client belongs to the old key, so it is dropped and both
					// the navigation property and the key announce a change, but only when the key
					// really changed.
					this._UpToClientByIdClient = null;
					this.OnPropertyChanged("UpToClientByIdClient");
					this.OnPropertyChanged("IdClient");
				}			
			}
		}
		
		/// <summary>
		/// Maps to ClientEmailSmtp.ClientEmailSmtpCreatedIdUser
		/// </summary>
		virtual public System.Int64? ClientEmailSmtpCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64("ClientEmailSmtpCreatedIdUser");
			}
			
			set
			{
				if(base.SetSystemInt64("ClientEmailSmtpCreatedIdUser", value))
					this.OnPropertyChanged("ClientEmailSmtpCreatedIdUser");			
			}
		}
		
		/// <summary>
		/// Maps to ClientEmailSmtp.ClientEmailSmtpCreatedDate
		/// </summary>
		virtual public System.DateTime ClientEmailSmtpCreatedDate
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime("ClientEmailSmtpCreatedDate");
				// A stored SqlDateTime.MinValue (1 January 1753) reads back as DateTime.MinValue.
				// For example, setting DateTime.MinValue stores 1753-01-01 through the clamp
				// below, and reading returns DateTime.MinValue again.
				return (data == System.DateTime.MinValue || data == SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data.Value;
			}
			
			set
			{
				// SQL Server datetime can't hold dates before 1753, so earlier values are raised
				// to SqlDateTime.MinValue before storing.
				if (value < SqlDateTime.MinValue.Value)
					value = SqlDateTime.MinValue.Value;
					
				if(base.SetSystemDateTime("ClientEmailSmtpCreatedDate", value))
					this.OnPropertyChanged("ClientEmailSmtpCreatedDate");			
			}
		}
		
		/// <summary>
		/// Maps to ClientEmailSmtp.ClientEmailSmtpPort
		/// </summary>
		virtual public System.Int32 ClientEmailSmtpPort
		{
			get
			{
				return base.GetSystemInt32("ClientEmailSmtpPort").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("ClientEmailSmtpPort", value))
					this.OnPropertyChanged("ClientEmailSmtpPort");			
			}
		}

		/// <summary>
		/// Returns ClientEmailSmtp.ClientEmailSmtpDefaultFromDisplayName, or the given default when the column is null
		/// </summary>
		virtual public System.String ClientEmailSmtpDefaultFromDisplayNameOrDefaultValue(string defaultValue)
		{
			// Checks the raw column so that a null value yields defaultValue while a stored empty
			// string is returned as empty.
			if (base.GetSystemString("ClientEmailSmtpDefaultFromDisplayName") == null)
				return defaultValue;
			return this.ClientEmailSmtpDefaultFromDisplayName;
		}

		/// <summary>
		/// True when ClientEmailSmtp.ClientEmailSmtpDefaultFromDisplayName is null
		/// </summary>
		virtual public System.Boolean ClientEmailSmtpDefaultFromDisplayNameIsNull
		{
			get
			{
				return base.GetSystemString("ClientEmailSmtpDefaultFromDisplayName") == null;
			}
		}
		
		/// <summary>
		/// Maps to ClientEmailSmtp.ClientEmailSmtpDefaultFromDisplayName
		/// </summary>
		virtual public System.String ClientEmailSmtpDefaultFromDisplayName
		{
			get
			{
				string data = base.GetSystemString("ClientEmailSmtpDefaultFromDisplayName");
				return data == null ? string.Empty : data;
			}
			
			set
			{
				value = TruncateToColumnLength("ClientEmailSmtpDefaultFromDisplayName", value);
				if(base.SetSystemString("ClientEmailSmtpDefaultFromDisplayName", value))
					this.OnPropertyChanged("ClientEmailSmtpDefaultFromDisplayName");			
			}
		}
		
		/// <summary>
		/// Maps to ClientEmailSmtp.ClientEmailSmtpSsl
		/// </summary>
		virtual public System.Boolean? ClientEmailSmtpSsl
		{
			get
			{
				// Nullable, so a null column is returned as null rather than throwing, unlike
				// ClientEmailSmtpReqAuth.
				return base.GetSystemBoolean("ClientEmailSmtpSsl");
			}
			
			set
			{
				if(base.SetSystemBoolean("ClientEmailSmtpSsl", value))
					this.OnPropertyChanged("ClientEmailSmtpSsl");			
			}
		}
		#endregion

		#region String Properties

		#region esStrings
		/// <summary>
		/// Hidden from property grids; this text view is created on first use and bound to this
		/// entity.
		/// </summary>
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// The backing field is NonSerialized, so after deserialization it is null and gets
				// rebuilt here.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}	
				return esstrings;
			}
		}
		#endregion	

		#region esStrings
		[Serializable]
		public sealed class esStrings
		{
			/// <summary>
			/// Holds only a reference to the entity, so every read and write goes straight through
			/// to the entity's typed properties.
			/// </summary>
			public esStrings(esClientEmailSmtp entity)
			{
				this.entity = entity;
			}
			#region IdClientEmailSmtp
			public System.String IdClientEmailSmtp
			{
				get
				{
					System.Int64? _data = entity.IdClientEmailSmtp;
					// The typed property is not nullable, so _data is never null here and the
					// getter always returns ToString, for example "42".
					return _data == null ? string.Empty : _data.ToString();
				}
				set
				{
					// An empty or null string leaves the key unchanged, because the Int64 column
					// has no null to store; text that isn't numeric makes Convert.ToInt64 throw
					// FormatException.
					if(value != null && value.Length > 0)
						entity.IdClientEmailSmtp = Convert.ToInt64(value);
				}
			}			
			#endregion
			
			#region ClientEmailSmtpServer
			public System.String ClientEmailSmtpServer
			{
				get
				{
					System.String _data = entity.ClientEmailSmtpServer;
					return _data == null ? string.Empty : _data;
				}
				set
				{
					// An empty string is stored as null, and the entity then reads that null back
					// as an empty string.
					entity.ClientEmailSmtpServer = value == null || value == string.Empty ? null : value;
				}
			}			
			#endregion
			
			#region ClientEmailSmtpReqAuth
			public System.String ClientEmailSmtpReqAuth
			{
				get
				{
					System.Boolean? _data = entity.ClientEmailSmtpReqAuth;
					// Returns "True" or "False"; Convert.ToBoolean in the setter accepts those
					// same words, so the text round-trips.
					return _data == null ? string.Empty : _data.ToString();
				}
				set
				{
					if(value != null && value.Length > 0)
						entity.ClientEmailSmtpReqAuth = Convert.ToBoolean(value);
				}
			}			
			#endregion
			
			#region ClientEmailSmtpUsername
			public System.String ClientEmailSmtpUsername
			{
				get
				{
					System.String _data = entity.ClientEmailSmtpUsername;
					return _data == null ? string.Empty : _data;
				}
				set
				{
					entity.ClientEmailSmtpUsername = value == null || value == string.Empty ? null : value;
				}
			}			
			#endregion
			
			#region ClientEmailSmtpPassword
			public System.String ClientEmailSmtpPassword
			{
				get
				{
					System.String _data = entity.ClientEmailSmtpPassword;
					return _data == null ? string.Empty : _data;
				}
				set
				{
					// Goes through the entity's password setter, so text set here is trimmed and
					// encrypted, and the getter above returns the decrypted text.
					entity.ClientEmailSmtpPassword = value == null || value == string.Empty ? null : value;
				}
			}			
			#endregion
			
			#region ClientEmailSmtpDefaultFromAddress
			public System.String ClientEmailSmtpDefaultFromAddress
			{
				get
				{
					System.String _data = entity.ClientEmailSmtpDefaultFromAddress;
					return _data == null ? string.Empty : _data;
				}
				set
				{
					entity.ClientEmailSmtpDefaultFromAddress = value == null || value == string.Empty ? null : value;
				}
			}			
			#endregion
			
			#region ClientEmailSmtpStatus
			public System.String ClientEmailSmtpStatus
			{
				get
				{
					System.Int32? _data = entity.ClientEmailSmtpStatus;
					return _data == null ? string.Empty : _data.ToString();
				}
				set
				{
					if(value != null && value.Length > 0)
						entity.ClientEmailSmtpStatus = Convert.ToInt32(value);
				}
			}			
			#endregion
			
			#region ClientEmailSmtpTitle
			public System.String ClientEmailSmtpTitle
			{
				get
				{
					System.String _data = entity.ClientEmailSmtpTitle;
					return _data == null ? string.Empty : _data;
				}
				set
				{
					entity.ClientEmailSmtpTitle = value == null || value == string.Empty ? null : value;
				}
			}			
			#endregion
			
			#region IdClient
			public System.String IdClient
			{
				get
				{
					System.Int64? _data = entity.IdClient;
					return _data == null ? string.Empty : _data.ToString();
				}
				set
				{
					// Because IdClient is nullable, an empty string clears it, whereas the
					// non-nullable columns such as ClientEmailSmtpStatus ignore an empty string.
					entity.IdClient = value == null || value == string.Empty ? null : (System.Int64?)Convert.ToInt64(value);
				}
			}			
			#endregion
			
			#region ClientEmailSmtpCreatedIdUser
			public System.String ClientEmailSmtpCreatedIdUser
			{
				get
				{
					System.Int64? _data = entity.ClientEmailSmtpCreatedIdUser;
					return _data == null ? string.Empty : _data.ToString();
				}
				set
				{
					entity.ClientEmailSmtpCreatedIdUser = value == null || value == string.Empty ? null : (System.Int64?)Convert.ToInt64(value);
				}
			}			
			#endregion
			
			#region ClientEmailSmtpCreatedDate
			public System.String ClientEmailSmtpCreatedDate
			{
				get
				{
					System.DateTime? _data = entity.ClientEmailSmtpCreatedDate;
					// Formats with the current culture, and the setter parses with
					// Convert.ToDateTime in that same culture, so the text round-trips only under
					// the same culture settings.
					return _data == null ? string.Empty : _data.ToString();
				}
				set
				{
					if(value != null && value.Length > 0)
						entity.ClientEmailSmtpCreatedDate = Convert.ToDateTime(value);
				}
			}			
			#endregion
			
			#region ClientEmailSmtpPort
			public System.String ClientEmailSmtpPort
			{
				get
				{
					System.Int32? _data = entity.ClientEmailSmtpPort;
					return _data == null ? string.Empty : _data.ToString();
				}
				set
				{
					// A port of 587 reads as "587"; an empty string leaves the stored port as it
					// is.
					if(value != null && value.Length > 0)
						entity.ClientEmailSmtpPort = Convert.ToInt32(value);
				}
			}			
			#endregion
			
			#region ClientEmailSmtpDefaultFromDisplayName
			public System.String ClientEmailSmtpDefaultFromDisplayName
			{
				get
				{
					System.String _data = entity.ClientEmailSmtpDefaultFromDisplayName;
					return _data == null ? string.Empty : _data;
				}
				set
				{
					entity.ClientEmailSmtpDefaultFromDisplayName = value == null || value == string.Empty ? null : value;
				}
			}			
			#endregion
			
			#region ClientEmailSmtpSsl
			public System.String ClientEmailSmtpSsl
			{
				get
				{
					System.Boolean? _data = entity.ClientEmailSmtpSsl;
					return _data == null ? string.Empty : _data.ToString();
				}
				set
				{
					// An empty string clears the SSL flag to null; "true" or "false" in any letter
					// case sets it.
					entity.ClientEmailSmtpSsl = value == null || value == string.Empty ? null : (System.Boolean?)Convert.ToBoolean(value);
				}
			}			
			#endregion
			

			private esClientEmailSmtp entity;
		}
		#endregion
		
		#endregion	
		
		#region IMetadata Members
		
		override protected IMetadata Meta
		{
			// The metadata comes from ClientEmailSmtpMetadata on every access;
			// TruncateToColumnLength, SetProperty and GetColumnLength all read column facts from
			// it.
			get { return ClientEmailSmtpMetadata.Meta();}
		}
		
		#endregion
		
		#region Query Logic
		protected void InitQuery(ClientEmailSmtpQuery query)
		{
			// Hooks the query's load callback to this entity so results fill this row. A
			// connection is assigned only if the query has none, so a connection chosen earlier,
			// as in LoadByPrimaryKeyDynamic, is kept.
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		
		#region esIQueryable Members

		public ClientEmailSmtpQuery Query
		{
			get
			{
				// Created once and cached, and its connection name is copied before InitQuery so
				// it targets the same database as the entity.
				if (query == null)
				{
					query = new ClientEmailSmtpQuery();
					query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				
				return query;
			}
		}
		
		public bool Load(ClientEmailSmtpQuery query)
		{
			DateTime startTime = System.DateTime.UtcNow;
						
			// The passed query replaces any cached one, so the Query getter below returns it
			// rather than building a new one.
			this.query = query;
			this.InitQuery(this.query);

			bool success = this.Query.Load();

			DateTime stopTime = System.DateTime.UtcNow;

			// Logs the UTC start and end times with a count of 1 and the SQL text the query last
			// ran, so each entity load produces one performance record.
			ClientEmailSmtp.LogDatabasePerformance(startTime, stopTime, DataAccess.QueryTypes.Load, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);				

			return success;
		}			
		#endregion
	
		#endregion

		#region GetColumnLength
		
		public int GetColumnLength(string columnName)
		{
			// The lookup is by property name, and 0 is returned when no such property exists, the
			// same value a column with no length limit gives TruncateToColumnLength.
			esColumnMetadata column = Meta.Columns.FindByPropertyName(columnName);
			if (column != null)
				return (int)column.CharacterMaxLength;

			return 0;
		}
		
		#endregion

		#region Private SqlGenerated Fields

		[CLSCompliant(false)]
		protected internal Client _UpToClientByIdClient;
		/// <summary>
		/// Backing field for Query, set either by the Query getter or by Load.
		/// </summary>
		private ClientEmailSmtpQuery query;
		[NonSerialized]
		private esStrings esstrings;

		#endregion
	}
}
