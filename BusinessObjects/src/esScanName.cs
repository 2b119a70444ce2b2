/*
 * Wraps one row of the ScanName table as an EntitySpaces entity, with typed properties that read
 * and write columns through the base class's column getters and setters. Each instance takes a
 * named SQL connection from the session data for a database group when it is constructed, and
 * ForceDataBaseGroup takes a new one for another group. The primary-key loaders and the Query
 * getter carry that connection into the ScanNameQuery they build. Loading goes through Load, which
 * wires the query to this entity with InitQuery, runs it and logs its timing. Text values can also
 * be read and written through the nested esStrings view, which SetProperty uses for null and
 * string input.
 */
using System;
using EntitySpaces;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esScanName : esEntity
	{

		/// <summary>
		/// Database group passed to the connection-name lookup. It stays zero until
		/// ForceDataBaseGroup sets it, and LoadByPrimaryKeyDynamic passes it on to the query it
		/// builds.
		/// </summary>
		internal int forceDatabaseGroup;

		/// <summary>
		/// Holds the Client related through IdClient. The IdClient setter sets it back to null
		/// whenever the key changes.
		/// </summary>
		[System.CLSCompliant(false)]
		protected internal Client _UpToClientByIdClient;

		/// <summary>
		/// Built lazily by the Query getter, or replaced by the query passed to Load.
		/// </summary>
		private ScanNameQuery query;

		public esScanName()
		{
			// The group field has not been assigned yet, so it is zero and every new instance
			// starts on the connection name for group zero until ForceDataBaseGroup is called.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ScanName", "Constructor");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The group is stored so that LoadByPrimaryKeyDynamic can give the same group to its
			// query. The connection name is looked up again because the name taken in the
			// constructor used group zero.
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ScanName", "ForceDataBaseGroup");
		}

		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		virtual public bool LoadByPrimaryKey(System.Int64 idScanName)
		{
			// The load path follows the current connection's access type, and the overload below
			// lets the caller choose it instead. Both return what the chosen load reports.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idScanName);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idScanName);
		}

		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idScanName)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idScanName);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idScanName);
		}

		private bool LoadByPrimaryKeyDynamic(System.Int64 idScanName)
		{
			ScanNameQuery query = new ScanNameQuery();
			// The query gets this entity's group, so its connection name is picked the same way as
			// the entity's.
			query.ForceDataBaseGroup(forceDatabaseGroup);

			// The entity copies whatever connection name the query has after ReadWriteDb, so the
			// entity and the query it loads from use the same name.
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdScanName == idScanName);
			// Load also makes this query the entity's Query and times the round trip.
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idScanName)
		{
			esParameters parms = new esParameters();
			// The key is passed under the name IdScanName to the procedure named by
			// es.spLoadByPrimaryKey.
			parms.Add("IdScanName", idScanName);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		override public void SetProperties(System.Collections.IDictionary values)
		{
			// Each key is applied through SetProperty in the dictionary's order, so an unknown key
			// throws partway through and leaves the earlier keys already set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		override public void SetProperty(string name, object value)
		{
			// Known properties are routed by the type of the value. Names that are not properties
			// in the metadata fall back to raw column access below.
			if(this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string values go through the str view, which parses the text into the
				// column's type and turns an empty string into null for nullable columns. For
				// IdScanName and ScanNameEnabled, null or empty text leaves the value unchanged.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdScanName": this.str.IdScanName = (string)value; break;
						case "IdClient": this.str.IdClient = (string)value; break;
						case "ScanSystemName": this.str.ScanSystemName = (string)value; break;
						case "ScanOverrideName": this.str.ScanOverrideName = (string)value; break;
						case "ScanNameEnabled": this.str.ScanNameEnabled = (string)value; break;
						case "ScanNameCrc": this.str.ScanNameCrc = (string)value; break;
						case "ScanNameAka": this.str.ScanNameAka = (string)value; break;
						case "ScanTagLimited": this.str.ScanTagLimited = (string)value; break;
						case "ScanHide3rdParties": this.str.ScanHide3rdParties = (string)value; break;
						case "ScanAllowBulkActStaff": this.str.ScanAllowBulkActStaff = (string)value; break;
						case "ScanAllowBulkActCustomer": this.str.ScanAllowBulkActCustomer = (string)value; break;
						case "ScanAllowBulkActAgent": this.str.ScanAllowBulkActAgent = (string)value; break;
						case "ScanNamePublicName": this.str.ScanNamePublicName = (string)value; break;
					}
				}
				else
				{
					// Non-string values are assigned directly only when their runtime type is
					// exactly the column's type. For example, an Int32 5 given for IdClient is not
					// an Int64, so it is not assigned.
					switch (name)
					{
						case "IdScanName":
							if (value == null || value is System.Int64)
								this.IdScanName = (System.Int64)value;
							OnPropertyChanged("IdScanName");
							break;
							
						case "IdClient":
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break;
							
						case "ScanNameEnabled":
							if (value == null || value is System.Boolean)
								this.ScanNameEnabled = (System.Boolean)value;
							OnPropertyChanged("ScanNameEnabled");
							break;
							
						case "ScanHide3rdParties":
							if (value == null || value is System.Boolean)
								this.ScanHide3rdParties = (System.Boolean?)value;
							OnPropertyChanged("ScanHide3rdParties");
							break;
							
						case "ScanAllowBulkActStaff":
							if (value == null || value is System.Boolean)
								this.ScanAllowBulkActStaff = (System.Boolean?)value;
							OnPropertyChanged("ScanAllowBulkActStaff");
							break;
							
						case "ScanAllowBulkActCustomer":
							if (value == null || value is System.Boolean)
								this.ScanAllowBulkActCustomer = (System.Boolean?)value;
							OnPropertyChanged("ScanAllowBulkActCustomer");
							break;
							
						case "ScanAllowBulkActAgent":
							if (value == null || value is System.Boolean)
								this.ScanAllowBulkActAgent = (System.Boolean?)value;
							OnPropertyChanged("ScanAllowBulkActAgent");
							break;
					}
				}
			}
			else
			{
				// Names that are columns but not mapped properties are written as raw column
				// values. Any other name throws, with the name in the message.
				if(this.ContainsColumn(name))
 					this.SetColumn(name, value);
				else
					throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		/// <summary>
		/// Maps to ScanName.IdScanName
		/// </summary>
		virtual public System.Int64 IdScanName
		{
			get
			{
				// Calling .Value on the nullable result throws InvalidOperationException when the
				// column holds no value.
				return base.GetSystemInt64(ScanNameMetadata.ColumnNames.IdScanName).Value;
			}
			set
			{
				// OnPropertyChanged fires only when the base setter returns true, and the same
				// holds for every setter below.
				if(base.SetSystemInt64(ScanNameMetadata.ColumnNames.IdScanName, value))
					this.OnPropertyChanged("IdScanName");
			}
		}
		
		/// <summary>
		/// Maps to ScanName.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				// The value is returned as nullable, so a missing client key reads as null instead
				// of throwing.
				return base.GetSystemInt64(ScanNameMetadata.ColumnNames.IdClient);
			}
			set
			{
				if(base.SetSystemInt64(ScanNameMetadata.ColumnNames.IdClient, value))
				{
					// The related Client is dropped and both names are announced, so bindings on
					// the related object and on the key refresh together.
					this._UpToClientByIdClient = null;
					this.OnPropertyChanged("UpToClientByIdClient");
					this.OnPropertyChanged("IdClient");
				}
			}
		}
		
		/// <summary>
		/// Maps to ScanName.ScanSystemName
		/// </summary>
		virtual public System.String ScanSystemName
		{
			get
			{
				System.String data = base.GetSystemString(ScanNameMetadata.ColumnNames.ScanSystemName);
				// Null is reported as an empty string. Where a column has IsNull or OrDefaultValue
				// members, use them to tell null apart from empty.
				return (data == null) ? String.Empty : data;
			}
			set
			{
				// The value is cut to the column's length from the metadata before it is stored,
				// and no error is raised when it is shortened.
				value = this.LimitToColumnLength("ScanSystemName", value);
				if(base.SetSystemString(ScanNameMetadata.ColumnNames.ScanSystemName, value))
					this.OnPropertyChanged("ScanSystemName");
			}
		}
		
		/// <summary>
		/// Maps to ScanName.ScanOverrideName
		/// </summary>
		virtual public System.String ScanOverrideName
		{
			get
			{
				System.String data = base.GetSystemString(ScanNameMetadata.ColumnNames.ScanOverrideName);
				return (data == null) ? String.Empty : data;
			}
			set
			{
				value = this.LimitToColumnLength("ScanOverrideName", value);
				if(base.SetSystemString(ScanNameMetadata.ColumnNames.ScanOverrideName, value))
					this.OnPropertyChanged("ScanOverrideName");
			}
		}
		
		/// <summary>
		/// Maps to ScanName.ScanNameEnabled
		/// </summary>
		virtual public System.Boolean ScanNameEnabled
		{
			get
			{
				// Like IdScanName, this throws when the column is null, because it reads .Value.
				return base.GetSystemBoolean(ScanNameMetadata.ColumnNames.ScanNameEnabled).Value;
			}
			set
			{
				if(base.SetSystemBoolean(ScanNameMetadata.ColumnNames.ScanNameEnabled, value))
					this.OnPropertyChanged("ScanNameEnabled");
			}
		}
		
		/// <summary>
		/// Maps to ScanName.ScanNameCrc
		/// </summary>
		virtual public System.String ScanNameCrc
		{
			get
			{
				System.String data = base.GetSystemString(ScanNameMetadata.ColumnNames.ScanNameCrc);
				return (data == null) ? String.Empty : data;
			}
			set
			{
				value = this.LimitToColumnLength("ScanNameCrc", value);
				if(base.SetSystemString(ScanNameMetadata.ColumnNames.ScanNameCrc, value))
					this.OnPropertyChanged("ScanNameCrc");
			}
		}
		
		virtual public System.String ScanNameAkaOrDefaultValue(System.String defaultValue)
		{
			// This checks the raw column rather than ScanNameAka, whose getter turns null into an
			// empty string. An empty stored string is therefore returned as it is, not replaced by
			// defaultValue.
			if(base.GetSystemString(ScanNameMetadata.ColumnNames.ScanNameAka) == null)
				return defaultValue;
			return this.ScanNameAka;
		}
		
		virtual public bool ScanNameAkaIsNull
		{
			get
			{
				// This reads the raw column, because the ScanNameAka getter never returns null.
				return base.GetSystemString(ScanNameMetadata.ColumnNames.ScanNameAka) == null;
			}
		}
		
		/// <summary>
		/// Maps to ScanName.ScanNameAka
		/// </summary>
		virtual public System.String ScanNameAka
		{
			get
			{
				System.String data = base.GetSystemString(ScanNameMetadata.ColumnNames.ScanNameAka);
				return (data == null) ? String.Empty : data;
			}
			set
			{
				value = this.LimitToColumnLength("ScanNameAka", value);
				if(base.SetSystemString(ScanNameMetadata.ColumnNames.ScanNameAka, value))
					this.OnPropertyChanged("ScanNameAka");
			}
		}
		
		virtual public System.String ScanTagLimitedOrDefaultValue(System.String defaultValue)
		{
			// As with ScanNameAka, only a null column returns defaultValue.
			if(base.GetSystemString(ScanNameMetadata.ColumnNames.ScanTagLimited) == null)
				return defaultValue;
			return this.ScanTagLimited;
		}
		
		virtual public bool ScanTagLimitedIsNull
		{
			get
			{
				return base.GetSystemString(ScanNameMetadata.ColumnNames.ScanTagLimited) == null;
			}
		}
		
		/// <summary>
		/// Maps to ScanName.ScanTagLimited
		/// </summary>
		virtual public System.String ScanTagLimited
		{
			get
			{
				System.String data = base.GetSystemString(ScanNameMetadata.ColumnNames.ScanTagLimited);
				return (data == null) ? String.Empty : data;
			}
			set
			{
				value = this.LimitToColumnLength("ScanTagLimited", value);
				if(base.SetSystemString(ScanNameMetadata.ColumnNames.ScanTagLimited, value))
					this.OnPropertyChanged("ScanTagLimited");
			}
		}
		
		/// <summary>
		/// Maps to ScanName.ScanHide3rdParties
		/// </summary>
		virtual public System.Boolean? ScanHide3rdParties
		{
			get
			{
				// The value is nullable, so null is a third state alongside true and false.
				return base.GetSystemBoolean(ScanNameMetadata.ColumnNames.ScanHide3rdParties);
			}
			set
			{
				if(base.SetSystemBoolean(ScanNameMetadata.ColumnNames.ScanHide3rdParties, value))
					this.OnPropertyChanged("ScanHide3rdParties");
			}
		}
		
		/// <summary>
		/// Maps to ScanName.ScanAllowBulkActStaff
		/// </summary>
		virtual public System.Boolean? ScanAllowBulkActStaff
		{
			get
			{
				return base.GetSystemBoolean(ScanNameMetadata.ColumnNames.ScanAllowBulkActStaff);
			}
			set
			{
				if(base.SetSystemBoolean(ScanNameMetadata.ColumnNames.ScanAllowBulkActStaff, value))
					this.OnPropertyChanged("ScanAllowBulkActStaff");
			}
		}
		
		/// <summary>
		/// Maps to ScanName.ScanAllowBulkActCustomer
		/// </summary>
		virtual public System.Boolean? ScanAllowBulkActCustomer
		{
			get
			{
				return base.GetSystemBoolean(ScanNameMetadata.ColumnNames.ScanAllowBulkActCustomer);
			}
			set
			{
				if(base.SetSystemBoolean(ScanNameMetadata.ColumnNames.ScanAllowBulkActCustomer, value))
					this.OnPropertyChanged("ScanAllowBulkActCustomer");
			}
		}
		
		/// <summary>
		/// Maps to ScanName.ScanAllowBulkActAgent
		/// </summary>
		virtual public System.Boolean? ScanAllowBulkActAgent
		{
			get
			{
				return base.GetSystemBoolean(ScanNameMetadata.ColumnNames.ScanAllowBulkActAgent);
			}
			set
			{
				if(base.SetSystemBoolean(ScanNameMetadata.ColumnNames.ScanAllowBulkActAgent, value))
					this.OnPropertyChanged("ScanAllowBulkActAgent");
			}
		}
		
		virtual public System.String ScanNamePublicNameOrDefaultValue(System.String defaultValue)
		{
			if(base.GetSystemString(ScanNameMetadata.ColumnNames.ScanNamePublicName) == null)
				return defaultValue;
			return this.ScanNamePublicName;
		}
		
		virtual public bool ScanNamePublicNameIsNull
		{
			get
			{
				return base.GetSystemString(ScanNameMetadata.ColumnNames.ScanNamePublicName) == null;
			}
		}
		
		/// <summary>
		/// Maps to ScanName.ScanNamePublicName
		/// </summary>
		virtual public System.String ScanNamePublicName
		{
			get
			{
				System.String data = base.GetSystemString(ScanNameMetadata.ColumnNames.ScanNamePublicName);
				return (data == null) ? String.Empty : data;
			}
			set
			{
				value = this.LimitToColumnLength("ScanNamePublicName", value);
				if(base.SetSystemString(ScanNameMetadata.ColumnNames.ScanNamePublicName, value))
					this.OnPropertyChanged("ScanNamePublicName");
			}
		}
		
		private System.String LimitToColumnLength(string propertyName, System.String value)
		{
			// The property is looked up by name, and an unknown name skips truncation.
			esColumnMetadata meta = this.Meta.Columns.FindByPropertyName(propertyName);
			if(meta != null)
			{
				// For example, with a maximum of 10, a 12-character value keeps its first 10
				// characters. A maximum of zero or less, or a null value, leaves the value
				// untouched.
				int maxLength = (int)meta.CharacterMaxLength;
				if(value != null && value.Length > maxLength && maxLength > 0)
					value = value.Substring(0, maxLength);
			}
			return value;
		}
		
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				// The table's metadata, used here for property lookups and column lengths.
				return ScanNameMetadata.Meta();
			}
		}
		
		public ScanNameQuery Query
		{
			get
			{
				// The query is created on first access with this entity's current connection name
				// and wired by InitQuery. Later reads return the same instance until Load replaces
				// it.
				if(this.query == null)
				{
					this.query = new ScanNameQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}

		public bool Load(ScanNameQuery query)
		{
			// The UTC timestamps bracket only the query execution, for the performance log.
			DateTime timeBeginQuery = DateTime.UtcNow;
			// The query passed in replaces any existing one, so the Query property returns it
			// afterwards.
			this.query = query;
			this.InitQuery(this.query);
			bool result = this.Query.Load();
			DateTime timeEndQuery = DateTime.UtcNow;
			// A row count of 1 is logged for a single-entity load whatever the result, and the SQL
			// text comes from the query's LastQuery.
			ScanName.LogDatabasePerformance(timeBeginQuery, timeEndQuery, DataAccess.QueryTypes.Load, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			return result;
		}

		protected void InitQuery(ScanNameQuery query)
		{
			// This lets the query hand loaded data back to this entity through OnQueryLoaded.
			query.OnLoadDelegate = OnQueryLoaded;

			// A connection already on the query is left alone. Only a query without one borrows
			// this entity's connection.
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection; 			
		}

		#region Custom Properties

		public int GetColumnLength(string columnName)
		{
			// Returns the column's maximum length from the metadata, or 0 for an unknown property
			// name. LimitToColumnLength reads the same value.
			esColumnMetadata meta = this.Meta.Columns.FindByPropertyName(columnName);	
			
			if(meta != null)
			{
				return (int)meta.CharacterMaxLength; 
			}
			
			return 0;
		}
		#endregion

		[ System.ComponentModel.Browsable(false) ]
		public esStrings str
		{
			get
			{
				// The view is created on first use. Its backing field is NonSerialized, so after
				// deserialization it is null and is rebuilt here.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
		[NonSerialized] private esStrings esstrings;
		
		#region String Properties
		/// <summary>
		/// A text view over the entity. The getters format the typed values with ToString, and the
		/// setters parse with System.Convert, which throws FormatException for text that is not a
		/// number or a boolean.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esScanName entity)
			{
                this.entity = entity;
			}
			
			public System.String IdScanName
			{
				get
				{
					System.Int64? data = entity.IdScanName;
					return (data == null) ? String.Empty : data.ToString();
				}
				set
				{
					// Null or empty text is ignored, because the typed property is not nullable.
					// For example, "42" stores 42.
					if (value != null && value.Length > 0)
						entity.IdScanName = System.Convert.ToInt64(value);
				}
			}
			
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return (data == null) ? String.Empty : data.ToString();
				}
				set
				{
					// Empty text sets the key to null, which also drops the related Client through
					// the IdClient setter.
					if (value == null || value.Length == 0)
						entity.IdClient = null;
					else
						entity.IdClient = System.Convert.ToInt64(value);
				}
			}
			
			public System.String ScanSystemName
			{
				get
				{
					System.String data = entity.ScanSystemName;
					return (data == null) ? String.Empty : data;
				}
				set
				{
					// Empty text is stored as null, but the typed getter still reads it back as an
					// empty string.
					if (value == null || value.Length == 0)
						entity.ScanSystemName = null;
					else
						entity.ScanSystemName = value;
				}
			}
			
			public System.String ScanOverrideName
			{
				get
				{
					System.String data = entity.ScanOverrideName;
					return (data == null) ? String.Empty : data;
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.ScanOverrideName = null;
					else
						entity.ScanOverrideName = value;
				}
			}
			
			public System.String ScanNameEnabled
			{
				get
				{
					System.Boolean? data = entity.ScanNameEnabled;
					// The value is formatted as "True" or "False", which Convert.ToBoolean in the
					// setter accepts back.
					return (data == null) ? String.Empty : data.ToString();
				}
				set
				{
					// Null or empty text is ignored, because the typed property is not nullable.
					if (value != null && value.Length > 0)
						entity.ScanNameEnabled = System.Convert.ToBoolean(value);
				}
			}
			
			public System.String ScanNameCrc
			{
				get
				{
					System.String data = entity.ScanNameCrc;
					return (data == null) ? String.Empty : data;
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.ScanNameCrc = null;
					else
						entity.ScanNameCrc = value;
				}
			}
			
			public System.String ScanNameAka
			{
				get
				{
					System.String data = entity.ScanNameAka;
					return (data == null) ? String.Empty : data;
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.ScanNameAka = null;
					else
						entity.ScanNameAka = value;
				}
			}
			
			public System.String ScanTagLimited
			{
				get
				{
					System.String data = entity.ScanTagLimited;
					return (data == null) ? String.Empty : data;
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.ScanTagLimited = null;
					else
						entity.ScanTagLimited = value;
				}
			}
			
			public System.String ScanHide3rdParties
			{
				get
				{
					System.Boolean? data = entity.ScanHide3rdParties;
					return (data == null) ? String.Empty : data.ToString();
				}
				set
				{
					// Empty text becomes null, and any other text must parse as a boolean, such as
					// "true" or "False".
					if (value == null || value.Length == 0)
						entity.ScanHide3rdParties = null;
					else
						entity.ScanHide3rdParties = System.Convert.ToBoolean(value);
				}
			}
			
			public System.String ScanAllowBulkActStaff
			{
				get
				{
					System.Boolean? data = entity.ScanAllowBulkActStaff;
					return (data == null) ? String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.ScanAllowBulkActStaff = null;
					else
						entity.ScanAllowBulkActStaff = System.Convert.ToBoolean(value);
				}
			}
			
			public System.String ScanAllowBulkActCustomer
			{
				get
				{
					System.Boolean? data = entity.ScanAllowBulkActCustomer;
					return (data == null) ? String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.ScanAllowBulkActCustomer = null;
					else
						entity.ScanAllowBulkActCustomer = System.Convert.ToBoolean(value);
				}
			}
			
			public System.String ScanAllowBulkActAgent
			{
				get
				{
					System.Boolean? data = entity.ScanAllowBulkActAgent;
					return (data == null) ? String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.ScanAllowBulkActAgent = null;
					else
						entity.ScanAllowBulkActAgent = System.Convert.ToBoolean(value);
				}
			}
			
			public System.String ScanNamePublicName
			{
				get
				{
					System.String data = entity.ScanNamePublicName;
					return (data == null) ? String.Empty : data;
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.ScanNamePublicName = null;
					else
						entity.ScanNamePublicName = value;
				}
			}
			

			/// <summary>
			/// The entity this view reads and writes, set once in the constructor.
			/// </summary>
			private esScanName entity;
		}
		#endregion
	}
}
