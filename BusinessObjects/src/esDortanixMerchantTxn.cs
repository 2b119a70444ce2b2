using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'DortanixMerchantTxn' table
	/// </summary>

	[Serializable]
	public abstract class esDortanixMerchantTxn : esEntity
	{
		#region [ Database Group Enum - MasterDbGroups ]
		/// <summary>
		/// Database group used when choosing the connection name. It is zero until
		/// ForceDataBaseGroup is called, so the constructor always resolves the connection with
		/// group 0.
		/// </summary>
		internal int forceDatabaseGroup;
		#endregion [ Database Group Enum - MasterDbGroups ]
		
		public esDortanixMerchantTxn()
		{
			// The connection name is resolved once here. Loads then use this name unless
			// ForceDataBaseGroup or LoadByPrimaryKeyDynamic replaces it.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "DortanixMerchantTxn", "Constructor");
		}
		
		/// <summary>
		/// This method makes the entity use the specified database connection.
		/// It will override the entity method used to manage how connections
		/// are obtained when an esDortanixMerchantTxn object is instantiated. Typically this is done
		/// immediately after instantiation. This function must be called before
		/// any LoadByXX() methods are used.
		/// </summary>
		/// <param name="databaseGroupEnumVal">MasterDbGroups</param>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The group must be stored before the name is resolved, because the dynamic load and
			// the query objects read forceDatabaseGroup later, not the connection name.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "DortanixMerchantTxn", "ForceDataBaseGroup");
		}

		#region GetColumn

			/// <summary>
			/// Gets a column value whose property name is 'columnName'. NOTE - This method is included for legacy support,
			/// it is recommended that you use the Getter properties instead.
			/// </summary>
			/// <param name="columnName">Name of the column to return, e.g. Employees.EmployeeID</param>
			/// <returns>The value of the column</returns>
			public object GetColumn(string columnName)
			{
				// The raw value from the base lookup is passed through
				// GlobalMetadata.GetColumnCheck together with the requested name, so that check
				// decides what callers get for unknown or virtual columns.
				return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
			}
			
		#endregion GetColumn

		/// <summary>
		/// 
		/// The 'SqlAccessType' Query property determines whether
		/// or not this object is populated via a StoredProcedure or QueryText.
		/// 
		/// This method populates the object with data from the database.
		/// If an error occurs or no records found, the method returns False.
		/// If multiple records are found, the method raises an error.
		/// </summary>
		/// <returns>
		/// Returns True if exactly one record is found,
		/// returns False if no records are found or whenever an error occurs.
		/// </returns>
		/// <param name = "idDortanixMerchantTxn">SQL data type: BigInt. </param>
		public virtual bool LoadByPrimaryKey(long idDortanixMerchantTxn)
		{
			// Chooses the load path from the entity's configured access type. Any value other than
			// DynamicSQL falls through to the stored procedure path.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idDortanixMerchantTxn);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idDortanixMerchantTxn);
		}
		
		/// <summary>
		/// 
		/// The 'sqlAccessType' parameter determines whether
		/// or not this object is populated via a StoredProcedure or QueryText.
		/// 
		/// This method populates the object with data from the database.
		/// If an error occurs or no records found, the method returns False.
		/// If multiple records are found, the method raises an error.
		/// </summary>
		/// <param name="sqlAccessType">An object of the "esSqlAccessType" enumeration.Useful if the entity could be queried either StoredProc or SqlText dynamic query formation</param>
		/// <returns>
		/// Returns True if exactly one record is found,
		/// returns False if no records are found or whenever an error occurs.
		/// </returns>
		/// <param name = "idDortanixMerchantTxn">SQL data type: BigInt. </param>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idDortanixMerchantTxn)
		{
			// Same split as the overload above, but the caller picks the path. Only DynamicSQL
			// selects the query path.
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idDortanixMerchantTxn);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idDortanixMerchantTxn);
		}

		/// <summary>
		/// Loads an entity by primary key using dynamic SQL.
		/// </summary>
		/// <param name="idDortanixMerchantTxn">SQL data type: BigInt</param>
		/// <returns>
		/// Returns true on success, false on failure. Determine failure from es.LastException
		/// </returns>
		private bool LoadByPrimaryKeyDynamic(long idDortanixMerchantTxn)
		{
			DortanixMerchantTxnQuery query = new DortanixMerchantTxnQuery();
			// The query gets this entity's forced group so the lookup runs against the same
			// database group the entity was pinned to.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// The lookup by key is sent to the read-write database rather than whatever the query
			// would default to.
			query.ReadWriteDb();
			
			// The entity adopts the query's connection name. Later saves or reloads on this entity
			// then go to the same database the row was read from.
			this.es.Connection.Name = query.es2.Connection.Name;
			
			query.Where(query.IdDortanixMerchantTxn == idDortanixMerchantTxn);
			
			return this.Load(query);
		}
		
		/// <summary>
		/// Loads an entity by primary key using a stored procedure.
		/// </summary>
		/// <param name="idDortanixMerchantTxn">SQL data type: BigInt</param>
		/// <returns>
		/// Returns true on success, false on failure. Determine failure from es.LastException
		/// </returns>
		private bool LoadByPrimaryKeyStoredProcedure(long idDortanixMerchantTxn)
		{
			esParameters parms = new esParameters();
			parms.Add("IdDortanixMerchantTxn", idDortanixMerchantTxn);		
			// Only the key is sent. The procedure name comes from es.spLoadByPrimaryKey and the
			// connection stays as resolved in the constructor.
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#region IDictionary<string, KeyValuePair<string, object>> Members
		
		/// <summary>
		/// Sets the specified properties
		/// </summary>
		/// <param name="values">A dictionary containing property names and their corresponding values</param>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			// Each key must be a string property name, or the foreach cast throws. Properties are
			// applied in the dictionary's enumeration order, and the first unknown name throws,
			// leaving earlier ones already set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// Sets the value for the specified property
		/// </summary>
		/// <param name="name">Name of the property</param>
		/// <param name="value">Value to be set</param>
		public override void SetProperty(string name, object value)
		{
			if(this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string values go through the str wrapper, which parses text into the
				// typed column. A null therefore reaches the str setters, not the typed branch
				// below.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdDortanixMerchantTxn":
							this.str.IdDortanixMerchantTxn = (System.String)value;
							break;
						case "IdClient":
							this.str.IdClient = (System.String)value;
							break;
						case "DortanixMerchantTxnIdUser":
							this.str.DortanixMerchantTxnIdUser = (System.String)value;
							break;
						case "DortanixMerchantTxnCreatedDate":
							this.str.DortanixMerchantTxnCreatedDate = (System.String)value;
							break;
						case "DortanixMerchantStatus":
							this.str.DortanixMerchantStatus = (System.String)value;
							break;
						case "DortanixMerchantAmount":
							this.str.DortanixMerchantAmount = (System.String)value;
							break;
						case "IdDortanixCard":
							this.str.IdDortanixCard = (System.String)value;
							break;
						case "MelnodexMerchantCurrency":
							this.str.MelnodexMerchantCurrency = (System.String)value;
							break;
						case "DortanixMerchantResultTxnId":
							this.str.DortanixMerchantResultTxnId = (System.String)value;
							break;
						case "DortanixMerchantPreAuthID":
							this.str.DortanixMerchantPreAuthID = (System.String)value;
							break;
						case "DortanixMerchantResultNote":
							this.str.DortanixMerchantResultNote = (System.String)value;
							break;
						case "DortanixMerchantCommunicationStatus":
							this.str.DortanixMerchantCommunicationStatus = (System.String)value;
							break;
						case "IdDortanixInvoice":
							this.str.IdDortanixInvoice = (System.String)value;
							break;
					}
				}
				else
				{
					// Non-string values are assigned only when their runtime type matches the
					// column exactly; for example, an Int32 given for an Int64 column is ignored.
					// OnPropertyChanged is still raised either way.
					switch (name)
					{
						case "IdDortanixMerchantTxn":
							if (value == null || value is System.Int64)
								this.IdDortanixMerchantTxn = (System.Int64)value;
							OnPropertyChanged("IdDortanixMerchantTxn");
							break;
						case "IdClient":
							if (value == null || value is System.Int64)
								this.IdClient = (System.Nullable<System.Int64>)value;
							OnPropertyChanged("IdClient");
							break;
						case "DortanixMerchantTxnIdUser":
							if (value == null || value is System.Int64)
								this.DortanixMerchantTxnIdUser = (System.Nullable<System.Int64>)value;
							OnPropertyChanged("DortanixMerchantTxnIdUser");
							break;
						case "DortanixMerchantTxnCreatedDate":
							if (value == null || value is System.DateTime)
								this.DortanixMerchantTxnCreatedDate = (System.DateTime)value;
							OnPropertyChanged("DortanixMerchantTxnCreatedDate");
							break;
						case "DortanixMerchantStatus":
							if (value == null || value is System.Int32)
								this.DortanixMerchantStatus = (System.Int32)value;
							OnPropertyChanged("DortanixMerchantStatus");
							break;
						case "DortanixMerchantAmount":
							if (value == null || value is System.Decimal)
								this.DortanixMerchantAmount = (System.Decimal)value;
							OnPropertyChanged("DortanixMerchantAmount");
							break;
						case "IdDortanixCard":
							if (value == null || value is System.Int64)
								this.IdDortanixCard = (System.Nullable<System.Int64>)value;
							OnPropertyChanged("IdDortanixCard");
							break;
						case "MelnodexMerchantCurrency":
							if (value == null || value is System.Int32)
								this.MelnodexMerchantCurrency = (System.Int32)value;
							OnPropertyChanged("MelnodexMerchantCurrency");
							break;
						// The three string columns have no case here. A non-string value for them
						// is silently dropped.
						case "DortanixMerchantCommunicationStatus":
							if (value == null || value is System.Int32)
								this.DortanixMerchantCommunicationStatus = (System.Int32)value;
							OnPropertyChanged("DortanixMerchantCommunicationStatus");
							break;
						case "IdDortanixInvoice":
							if (value == null || value is System.Int64)
								this.IdDortanixInvoice = (System.Nullable<System.Int64>)value;
							OnPropertyChanged("IdDortanixInvoice");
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
				// Anything unknown to both the metadata and the row is rejected rather than
				// ignored.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		#endregion
		
		/// <summary>
		/// Maps to DortanixMerchantTxn.IdDortanixMerchantTxn
		/// </summary>
		virtual public System.Int64 IdDortanixMerchantTxn
		{
			get
			{
				// .Value throws when the column is null, for example on a new entity before the
				// key is assigned.
				return base.GetSystemInt64(DortanixMerchantTxnMetadata.ColumnNames.IdDortanixMerchantTxn).Value;
			}
			
			set
			{
				// The change notification fires only when the base setter reports that the stored
				// value actually changed.
				if(base.SetSystemInt64(DortanixMerchantTxnMetadata.ColumnNames.IdDortanixMerchantTxn, value))
					this.OnPropertyChanged("IdDortanixMerchantTxn");
			}
		}
		
		/// <summary>
		/// Maps to DortanixMerchantTxn.IdClient
		/// </summary>
		virtual public System.Nullable<System.Int64> IdClient
		{
			get
			{
				return base.GetSystemInt64(DortanixMerchantTxnMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(DortanixMerchantTxnMetadata.ColumnNames.IdClient, value))
					this.OnPropertyChanged("IdClient");
			}
		}
		
		/// <summary>
		/// Maps to DortanixMerchantTxn.DortanixMerchantTxnIdUser
		/// </summary>
		virtual public System.Nullable<System.Int64> DortanixMerchantTxnIdUser
		{
			get
			{
				return base.GetSystemInt64(DortanixMerchantTxnMetadata.ColumnNames.DortanixMerchantTxnIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(DortanixMerchantTxnMetadata.ColumnNames.DortanixMerchantTxnIdUser, value))
					this.OnPropertyChanged("DortanixMerchantTxnIdUser");
			}
		}
		
		/// <summary>
		/// Maps to DortanixMerchantTxn.DortanixMerchantTxnCreatedDate
		/// </summary>
		virtual public System.DateTime DortanixMerchantTxnCreatedDate
		{
			get
			{
				System.DateTime data = base.GetSystemDateTime(DortanixMerchantTxnMetadata.ColumnNames.DortanixMerchantTxnCreatedDate).Value;
				// SqlDateTime.MinValue is used as a stored placeholder for "no date" and is mapped
				// back to DateTime.MinValue for callers. A null column still throws on .Value.
				return (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data;
			}
			
			set
			{
				// SQL Server datetime cannot hold values before 1753-01-01. Anything at or below
				// that limit, including DateTime.MinValue, is clamped to SqlDateTime.MinValue so
				// the save does not fail.
				if(value <= (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue)
					value = (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue;
				
				if(base.SetSystemDateTime(DortanixMerchantTxnMetadata.ColumnNames.DortanixMerchantTxnCreatedDate, value))
					this.OnPropertyChanged("DortanixMerchantTxnCreatedDate");
			}
		}
		
		/// <summary>
		/// Maps to DortanixMerchantTxn.DortanixMerchantStatus
		/// </summary>
		virtual public System.Int32 DortanixMerchantStatus
		{
			get
			{
				// Non-nullable view of the column. Reading it while the column is null throws.
				return base.GetSystemInt32(DortanixMerchantTxnMetadata.ColumnNames.DortanixMerchantStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(DortanixMerchantTxnMetadata.ColumnNames.DortanixMerchantStatus, value))
					this.OnPropertyChanged("DortanixMerchantStatus");
			}
		}
		
		/// <summary>
		/// Maps to DortanixMerchantTxn.DortanixMerchantAmount
		/// </summary>
		virtual public System.Decimal DortanixMerchantAmount
		{
			get
			{
				// Non-nullable view of the column. Reading it while the column is null throws.
				return base.GetSystemDecimal(DortanixMerchantTxnMetadata.ColumnNames.DortanixMerchantAmount).Value;
			}
			
			set
			{
				if(base.SetSystemDecimal(DortanixMerchantTxnMetadata.ColumnNames.DortanixMerchantAmount, value))
					this.OnPropertyChanged("DortanixMerchantAmount");
			}
		}
		
		/// <summary>
		/// Maps to DortanixMerchantTxn.IdDortanixCard
		/// </summary>
		virtual public System.Nullable<System.Int64> IdDortanixCard
		{
			get
			{
				return base.GetSystemInt64(DortanixMerchantTxnMetadata.ColumnNames.IdDortanixCard);
			}
			
			set
			{
				if(base.SetSystemInt64(DortanixMerchantTxnMetadata.ColumnNames.IdDortanixCard, value))
					this.OnPropertyChanged("IdDortanixCard");
			}
		}
		
		/// <summary>
		/// Maps to DortanixMerchantTxn.MelnodexMerchantCurrency
		/// </summary>
		virtual public System.Int32 MelnodexMerchantCurrency
		{
			get
			{
				// Non-nullable view of the column. Reading it while the column is null throws.
				return base.GetSystemInt32(DortanixMerchantTxnMetadata.ColumnNames.MelnodexMerchantCurrency).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(DortanixMerchantTxnMetadata.ColumnNames.MelnodexMerchantCurrency, value))
					this.OnPropertyChanged("MelnodexMerchantCurrency");
			}
		}

		/// <summary>
		/// Returns DortanixMerchantTxn.DortanixMerchantResultTxnId, or defaultValue when it is null
		/// </summary>
		virtual public System.String DortanixMerchantResultTxnIdOrDefaultValue(System.String defaultValue)
		{
			// The raw value is checked here because the property getter turns null into an empty
			// string and would hide the null.
			if(base.GetSystemString(DortanixMerchantTxnMetadata.ColumnNames.DortanixMerchantResultTxnId) == null)
				return defaultValue;
			return this.DortanixMerchantResultTxnId;
		}
		
		/// <summary>
		/// True when DortanixMerchantTxn.DortanixMerchantResultTxnId is null
		/// </summary>
		virtual public bool DortanixMerchantResultTxnIdIsNull
		{
			get
			{
				return base.GetSystemString(DortanixMerchantTxnMetadata.ColumnNames.DortanixMerchantResultTxnId) == null;
			}
		}

		/// <summary>
		/// Maps to DortanixMerchantTxn.DortanixMerchantResultTxnId
		/// </summary>
		virtual public System.String DortanixMerchantResultTxnId
		{
			get
			{
				// A database null is reported as an empty string. Use
				// DortanixMerchantResultTxnIdIsNull to tell the two apart.
				if(base.GetSystemString(DortanixMerchantTxnMetadata.ColumnNames.DortanixMerchantResultTxnId) == null)
					return System.String.Empty;
				return base.GetSystemString(DortanixMerchantTxnMetadata.ColumnNames.DortanixMerchantResultTxnId);
			}
			
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("DortanixMerchantResultTxnId");
				if(col != null)
				{
					// Values longer than the column's metadata length are cut to fit, for example
					// 60 characters into a 50-character column keeps the first 50. A length of 0
					// or less disables the cut.
					int maxLength = (int)col.CharacterMaxLength;
					if(value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString(DortanixMerchantTxnMetadata.ColumnNames.DortanixMerchantResultTxnId, value))
					this.OnPropertyChanged("DortanixMerchantResultTxnId");
			}
		}
		
		/// <summary>
		/// Returns DortanixMerchantTxn.DortanixMerchantPreAuthID, or defaultValue when it is null
		/// </summary>
		virtual public System.String DortanixMerchantPreAuthIDOrDefaultValue(System.String defaultValue)
		{
			if(base.GetSystemString(DortanixMerchantTxnMetadata.ColumnNames.DortanixMerchantPreAuthID) == null)
				return defaultValue;
			return this.DortanixMerchantPreAuthID;
		}
		
		/// <summary>
		/// True when DortanixMerchantTxn.DortanixMerchantPreAuthID is null
		/// </summary>
		virtual public bool DortanixMerchantPreAuthIDIsNull
		{
			get
			{
				return base.GetSystemString(DortanixMerchantTxnMetadata.ColumnNames.DortanixMerchantPreAuthID) == null;
			}
		}
		
		/// <summary>
		/// Maps to DortanixMerchantTxn.DortanixMerchantPreAuthID
		/// </summary>
		virtual public System.String DortanixMerchantPreAuthID
		{
			get
			{
				if(base.GetSystemString(DortanixMerchantTxnMetadata.ColumnNames.DortanixMerchantPreAuthID) == null)
					return System.String.Empty;
				return base.GetSystemString(DortanixMerchantTxnMetadata.ColumnNames.DortanixMerchantPreAuthID);
			}
			
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("DortanixMerchantPreAuthID");
				if(col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					// Same truncation rule as DortanixMerchantResultTxnId: only applied when the
					// metadata length is positive.
					if(value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString(DortanixMerchantTxnMetadata.ColumnNames.DortanixMerchantPreAuthID, value))
					this.OnPropertyChanged("DortanixMerchantPreAuthID");
			}
		}
		
		/// <summary>
		/// Returns DortanixMerchantTxn.DortanixMerchantResultNote, or defaultValue when it is null
		/// </summary>
		virtual public System.String DortanixMerchantResultNoteOrDefaultValue(System.String defaultValue)
		{
			if(base.GetSystemString(DortanixMerchantTxnMetadata.ColumnNames.DortanixMerchantResultNote) == null)
				return defaultValue;
			return this.DortanixMerchantResultNote;
		}
		
		/// <summary>
		/// True when DortanixMerchantTxn.DortanixMerchantResultNote is null
		/// </summary>
		virtual public bool DortanixMerchantResultNoteIsNull
		{
			get
			{
				return base.GetSystemString(DortanixMerchantTxnMetadata.ColumnNames.DortanixMerchantResultNote) == null;
			}
		}
		
		/// <summary>
		/// Maps to DortanixMerchantTxn.DortanixMerchantResultNote
		/// </summary>
		virtual public System.String DortanixMerchantResultNote
		{
			get
			{
				if(base.GetSystemString(DortanixMerchantTxnMetadata.ColumnNames.DortanixMerchantResultNote) == null)
					return System.String.Empty;
				return base.GetSystemString(DortanixMerchantTxnMetadata.ColumnNames.DortanixMerchantResultNote);
			}
			
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("DortanixMerchantResultNote");
				if(col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					// Same truncation rule: text longer than a positive column length is cut to
					// that length before it is stored.
					if(value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString(DortanixMerchantTxnMetadata.ColumnNames.DortanixMerchantResultNote, value))
					this.OnPropertyChanged("DortanixMerchantResultNote");
			}
		}
		
		/// <summary>
		/// Maps to DortanixMerchantTxn.DortanixMerchantCommunicationStatus
		/// </summary>
		virtual public System.Int32 DortanixMerchantCommunicationStatus
		{
			get
			{
				// Non-nullable view of the column. Reading it while the column is null throws.
				return base.GetSystemInt32(DortanixMerchantTxnMetadata.ColumnNames.DortanixMerchantCommunicationStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(DortanixMerchantTxnMetadata.ColumnNames.DortanixMerchantCommunicationStatus, value))
					this.OnPropertyChanged("DortanixMerchantCommunicationStatus");
			}
		}
		
		/// <summary>
		/// Maps to DortanixMerchantTxn.IdDortanixInvoice
		/// </summary>
		virtual public System.Nullable<System.Int64> IdDortanixInvoice
		{
			get
			{
				return base.GetSystemInt64(DortanixMerchantTxnMetadata.ColumnNames.IdDortanixInvoice);
			}
			
			set
			{
				if(base.SetSystemInt64(DortanixMerchantTxnMetadata.ColumnNames.IdDortanixInvoice, value))
					this.OnPropertyChanged("IdDortanixInvoice");
			}
		}

		#region String Properties

		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created lazily and not serialized, so it is rebuilt on first use after
				// deserialization.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
			
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esDortanixMerchantTxn entity)
			{
				this.entity = entity;
			}

			public System.String IdDortanixMerchantTxn
			{
				get
				{
					System.Int64? data = entity.IdDortanixMerchantTxn;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Empty or null text leaves the key unchanged instead of clearing it, since
					// the column is not nullable. Unparsable text throws from Convert.
					if(value != null && value.Length > 0)
						entity.IdDortanixMerchantTxn = Convert.ToInt64(value);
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
					// For nullable columns, empty text clears the value to null.
					if(value == null || value.Length == 0)
						entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64(value);
				}
			}
			
			public System.String DortanixMerchantTxnIdUser
			{
				get
				{
					System.Int64? data = entity.DortanixMerchantTxnIdUser;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DortanixMerchantTxnIdUser = null;
					else
						entity.DortanixMerchantTxnIdUser = Convert.ToInt64(value);
				}
			}
			
			public System.String DortanixMerchantTxnCreatedDate
			{
				get
				{
					// The entity getter throws on a null column, so this null check never applies.
					// The text uses the current culture's date format.
					System.DateTime? data = entity.DortanixMerchantTxnCreatedDate;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Parsing follows the current culture, so the same text can give different
					// dates on differently configured machines.
					if(value != null && value.Length > 0)
						entity.DortanixMerchantTxnCreatedDate = Convert.ToDateTime(value);
				}
			}
			
			public System.String DortanixMerchantStatus
			{
				get
				{
					System.Int32? data = entity.DortanixMerchantStatus;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.DortanixMerchantStatus = Convert.ToInt32(value);
				}
			}
			
			public System.String DortanixMerchantAmount
			{
				get
				{
					System.Decimal? data = entity.DortanixMerchantAmount;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Parsing uses the current culture's decimal separator.
					if(value != null && value.Length > 0)
						entity.DortanixMerchantAmount = Convert.ToDecimal(value);
				}
			}
			
			public System.String IdDortanixCard
			{
				get
				{
					System.Int64? data = entity.IdDortanixCard;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IdDortanixCard = null;
					else
						entity.IdDortanixCard = Convert.ToInt64(value);
				}
			}
			
			public System.String MelnodexMerchantCurrency
			{
				get
				{
					System.Int32? data = entity.MelnodexMerchantCurrency;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.MelnodexMerchantCurrency = Convert.ToInt32(value);
				}
			}
			
			public System.String DortanixMerchantResultTxnId
			{
				get
				{
					System.String data = entity.DortanixMerchantResultTxnId;
					return data == null ? System.String.Empty : data;
				}
				
				set
				{
					// An empty string is stored as null, not as an empty column value.
					if(value == null || value.Length == 0)
						entity.DortanixMerchantResultTxnId = null;
					else
						entity.DortanixMerchantResultTxnId = Convert.ToString(value);
				}
			}
			
			public System.String DortanixMerchantPreAuthID
			{
				get
				{
					System.String data = entity.DortanixMerchantPreAuthID;
					return data == null ? System.String.Empty : data;
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DortanixMerchantPreAuthID = null;
					else
						entity.DortanixMerchantPreAuthID = Convert.ToString(value);
				}
			}
			
			public System.String DortanixMerchantResultNote
			{
				get
				{
					System.String data = entity.DortanixMerchantResultNote;
					return data == null ? System.String.Empty : data;
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DortanixMerchantResultNote = null;
					else
						entity.DortanixMerchantResultNote = Convert.ToString(value);
				}
			}
			
			public System.String DortanixMerchantCommunicationStatus
			{
				get
				{
					System.Int32? data = entity.DortanixMerchantCommunicationStatus;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.DortanixMerchantCommunicationStatus = Convert.ToInt32(value);
				}
			}
			
			public System.String IdDortanixInvoice
			{
				get
				{
					System.Int64? data = entity.IdDortanixInvoice;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IdDortanixInvoice = null;
					else
						entity.IdDortanixInvoice = Convert.ToInt64(value);
				}
			}
			
			private esDortanixMerchantTxn entity;
		}
		
		[NonSerialized]
		private esStrings esstrings;
		#endregion
		
		#region Query Logic
		
		protected void InitQuery(DortanixMerchantTxnQuery query)
		{
			query.OnLoadDelegate = base.OnQueryLoaded;
			// An explicitly set connection on the query wins. Otherwise the query borrows this
			// entity's connection.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		
		protected override IMetadata Meta
		{
			get
			{
				return DortanixMerchantTxnMetadata.Meta();
			}
		}
		
		public DortanixMerchantTxnQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new DortanixMerchantTxnQuery();
					// The lazily created query starts on the entity's current connection name
					// before it is initialised.
					query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				
				return query;
			}
		}
		
		public bool Load(DortanixMerchantTxnQuery query)
		{
			DateTime queryStart = DateTime.UtcNow;		
			// The given query replaces any earlier one, so Query afterwards returns this query,
			// and its LastQuery is what gets logged.
			this.query = query;
			this.InitQuery(this.query);
			bool success = this.Query.Load();

			DateTime queryStop = DateTime.UtcNow;
			// The row count is logged as 1 regardless of whether a row was found.
			BusinessObjects.DortanixMerchantTxn.LogDatabasePerformance( queryStart, queryStop, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery );
		
			return success;
		}
		
		private DortanixMerchantTxnQuery query;
		#endregion

		#region Getter/Setter Methods

		/// <summary>
		/// Shortcut for determining the size of columns based on metadata.
		/// </summary>
		/// <param name="columnName">Case sensetive column name. Should match property name.</param>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			if (col != null)
			{
				// Column length is taken from metadata. It is 0 for names not found; non-character
				// columns give whatever the metadata holds.
				return (int)col.CharacterMaxLength;
			}
			else
			{
				return 0;
			}	
		}
			
		#endregion
	}
}
