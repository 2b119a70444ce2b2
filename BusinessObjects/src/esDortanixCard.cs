/*
 * Abstract base for one DortanixCard row that chooses a named SQL connection, loads the row by
 * primary key and exposes each column as a typed property. The connection name comes from
 * SessionData using forceDatabaseGroup, and ForceDataBaseGroup must run before LoadByPrimaryKey
 * for the dynamic path to use a non-default group. Loading goes through a DortanixCardQuery that
 * is cached in the query field, wired to this entity by InitQuery and timed through
 * DortanixCard.LogDatabasePerformance. Typed setters clamp dates, truncate strings to the metadata
 * length and raise OnPropertyChanged only when the base setter reports a change. The nested
 * esStrings view and SetProperty convert text or boxed values into those same typed setters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Column values are held by the esEntity base; the members here add typed access, connection
	/// selection and the two load paths over that storage.
	/// </summary>
	[Serializable]
	abstract public class esDortanixCard : esEntity
	{
		/// <summary>
		/// Database group passed to GetSqlConnName and to every dynamic primary-key query; it stays
		/// 0 until ForceDataBaseGroup changes it.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		public esDortanixCard()
		{		
			// Field initializers run before this body, so forceDatabaseGroup is always 0 here and
			// the name is resolved for the default group.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DortanixCard", "Constructor");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The field is set before the lookup because the lookup reads it, and
			// LoadByPrimaryKeyDynamic reads it again later.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DortanixCard", "ForceDataBaseGroup");
		}
	
		#region Query Logic


		/// <summary>
		/// Gets the value of a column, checked against the global metadata.
		/// </summary>
		/// <param name="columnName">Column name.</param>
		public object GetColumn(string columnName)
		{
			// Reads the raw value from the base entity and returns whatever
			// GlobalMetadata.GetColumnCheck makes of it for that column name.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		#endregion
		
		#region Methods To Load By PrimaryKey
		
		/// <summary>
		/// Loads the current instance with a call to the stored procedure spDortanixCardLoadByPrimaryKey
		/// </summary>
		/// <param name="idDortanixCard"></param>
		/// <returns>Returns true on successful Load.</returns>
		/// <remarks>
		/// Loads the current instance with a call to the stored procedure spDortanixCardLoadByPrimaryKey, if the current
		/// SqlAccessType is set to StoredProcedure, otherwise a call to LoadByPrimaryKeyDynamic is made.
		/// </remarks>
		/// 
		public virtual bool LoadByPrimaryKey(System.Int64 idDortanixCard)
		{
	    	// Any access type other than DynamicSQL, not only StoredProcedure, takes the
	    	// stored-procedure path.
	    	if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idDortanixCard);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idDortanixCard);
		}
		
		/// <summary>
		/// Loads the current instance with a call to the stored procedure spDortanixCardLoadByPrimaryKey
		/// </summary>
		/// <param name="sqlAccessType">The esSqlAccessType override enum value of either DynamicSQL or StoredProcedure</param>
		/// <param name="idDortanixCard"></param>
		/// <returns>Returns true on successful Load.</returns>
		/// <remarks>
		/// Useful to override the esDataRequest SqlAccessType
		/// </remarks>
		/// 
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idDortanixCard)
		{
	    	// Same dispatch as the other overload, but the caller's value decides and the
	    	// connection's own setting is ignored.
	    	if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idDortanixCard);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idDortanixCard);
		}

		/// <summary>
		/// Loads the current instance with a call to the dynamic sql built from this.Query
		/// </summary>
		/// <param name="idDortanixCard"></param>
		/// <returns>Returns true on successful Load.</returns>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idDortanixCard)
		{
			// A new query is built rather than reusing the cached Query, so the forced group is
			// applied on every load.
			DortanixCardQuery query = new DortanixCardQuery();
            query.ForceDataBaseGroup(forceDatabaseGroup);
            query.ReadWriteDb();
            // After ForceDataBaseGroup and ReadWriteDb have set up the query, its connection name
            // is copied onto the entity so both use the same connection name.
            this.es.Connection.Name = query.es2.Connection.Name;

            query.Where(query.IdDortanixCard == idDortanixCard);

			// Load also replaces the entity's cached query with this one, so Query returns it
			// afterwards.
			return this.Load(query);
		}

		/// <summary>
		/// Loads the current instance with a call to the stored procedure spDortanixCardLoadByPrimaryKey
		/// </summary>
		/// <param name="idDortanixCard"></param>
		/// <returns>Returns true on successful Load.</returns>
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idDortanixCard)
		{
			esParameters parms = new esParameters();
			// The parameter name must match the stored procedure's parameter; the procedure name
			// itself comes from the base es.spLoadByPrimaryKey.
			parms.Add("IdDortanixCard", idDortanixCard);

			return base.Load(esQueryType.StoredProcedure, base.es.spLoadByPrimaryKey, parms);
		}
		
		#endregion

		
		#region Properties
		
		/// <summary>
		/// Keys are applied one by one in the dictionary's enumeration order; an unknown name
		/// throws part way through, leaving earlier keys already set.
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
			// Names known as property names are handled by the two switches; any other name falls
			// back to raw column access below.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null also takes this branch, so null goes through the esStrings setters: for
				// IdClient or a string column it stores null, while for a non-nullable column such
				// as IdDortanixCard the empty input is ignored and the value is left unchanged.
				// Example: "42" for IdClient becomes 42 through Convert.ToInt64.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdDortanixCard": this.str.IdDortanixCard = (string)value; break;
						case "IdClient": this.str.IdClient = (string)value; break;
						case "DortanixCardStatus": this.str.DortanixCardStatus = (string)value; break;
						case "DortanixCardCreatedDate": this.str.DortanixCardCreatedDate = (string)value; break;
						case "DortanixCardCreatedIdUser": this.str.DortanixCardCreatedIdUser = (string)value; break;
						case "DortanixExpireDate": this.str.DortanixExpireDate = (string)value; break;
						case "DortanixCardName": this.str.DortanixCardName = (string)value; break;
						case "DortanixCardType": this.str.DortanixCardType = (string)value; break;
						case "DortanixCardNumber": this.str.DortanixCardNumber = (string)value; break;
						case "DortanixCardDisplayNumber": this.str.DortanixCardDisplayNumber = (string)value; break;
						case "DortanixCardOtherNumber": this.str.DortanixCardOtherNumber = (string)value; break;
					}
				}
				else
				{
					// Boxed values are stored only when their runtime type matches exactly. The
					// four string columns have no case here, so a non-string value for them
					// reaches default and is not stored.
					switch (name)
					{
						// Example: a boxed Int32 42 fails the Int64 test, nothing is stored, yet
						// OnPropertyChanged is still raised.
						case "IdDortanixCard":
							
							if (value == null || value is System.Int64)
								this.IdDortanixCard = (System.Int64)value;
							OnPropertyChanged("IdDortanixCard");
							break;
						case "IdClient":
							
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break;
						case "DortanixCardStatus":
							
							if (value == null || value is System.Int32)
								this.DortanixCardStatus = (System.Int32)value;
							OnPropertyChanged("DortanixCardStatus");
							break;
						case "DortanixCardCreatedDate":
							
							// Assigning through the property applies the setter's SqlDateTime
							// floor.
							if (value == null || value is System.DateTime)
								this.DortanixCardCreatedDate = (System.DateTime)value;
							OnPropertyChanged("DortanixCardCreatedDate");
							break;
						case "DortanixCardCreatedIdUser":
							
							if (value == null || value is System.Int64)
								this.DortanixCardCreatedIdUser = (System.Int64)value;
							OnPropertyChanged("DortanixCardCreatedIdUser");
							break;
						case "DortanixExpireDate":
							
							if (value == null || value is System.DateTime)
								this.DortanixExpireDate = (System.DateTime)value;
							OnPropertyChanged("DortanixExpireDate");
							break;
						case "DortanixCardType":
							
							if (value == null || value is System.Int32)
								this.DortanixCardType = (System.Int32)value;
							OnPropertyChanged("DortanixCardType");
							break;
		
						default:
							break;
					}
				}
			}
			else
			{
				// A name missing from the property metadata may still be a column of the loaded
				// data; it is written raw through SetColumn with no type conversion.
				if (this.ContainsColumn(name))
					this.SetColumn(name, value);
				else
					throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		/// <summary>
		/// Maps to DortanixCard.IdDortanixCard
		/// </summary>
		virtual public System.Int64 IdDortanixCard
		{
			get
			{
				// Value on the nullable result throws InvalidOperationException when the column
				// holds null.
				return base.GetSystemInt64(DortanixCardMetadata.ColumnNames.IdDortanixCard).Value;
			}
			
			set
			{
				// OnPropertyChanged is raised only when SetSystemInt64 returns true.
				if(base.SetSystemInt64(DortanixCardMetadata.ColumnNames.IdDortanixCard, value))
					this.OnPropertyChanged(DortanixCardMetadata.PropertyNames.IdDortanixCard);
			}
		}
		
		/// <summary>
		/// Maps to DortanixCard.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				// Unlike the key, this column is nullable, so null is returned as is.
				return base.GetSystemInt64(DortanixCardMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(DortanixCardMetadata.ColumnNames.IdClient, value))
					this.OnPropertyChanged(DortanixCardMetadata.PropertyNames.IdClient);
			}
		}
		
		/// <summary>
		/// Maps to DortanixCard.DortanixCardStatus
		/// </summary>
		virtual public System.Int32 DortanixCardStatus
		{
			get
			{
				return base.GetSystemInt32(DortanixCardMetadata.ColumnNames.DortanixCardStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(DortanixCardMetadata.ColumnNames.DortanixCardStatus, value))
					this.OnPropertyChanged(DortanixCardMetadata.PropertyNames.DortanixCardStatus);
			}
		}
		
		/// <summary>
		/// Maps to DortanixCard.DortanixCardCreatedDate
		/// </summary>
		virtual public System.DateTime DortanixCardCreatedDate
		{
			get
			{
				System.DateTime data = base.GetSystemDateTime(DortanixCardMetadata.ColumnNames.DortanixCardCreatedDate).Value;
				// A stored SqlDateTime.MinValue, which is what the setter writes for any earlier
				// date, reads back as DateTime.MinValue; a null column still throws through Value.
				return data == SqlDateTime.MinValue.Value ? System.DateTime.MinValue : data;
			}
			
			set
			{
				// SQL Server datetime cannot hold values below SqlDateTime.MinValue, so earlier
				// values, DateTime.MinValue included, are raised to that floor; with the getter's
				// mapping, DateTime.MinValue round-trips.
				if (value < SqlDateTime.MinValue.Value)
					value = SqlDateTime.MinValue.Value;

				if(base.SetSystemDateTime(DortanixCardMetadata.ColumnNames.DortanixCardCreatedDate, value))
					this.OnPropertyChanged(DortanixCardMetadata.PropertyNames.DortanixCardCreatedDate);
			}
		}
		
		/// <summary>
		/// Maps to DortanixCard.DortanixCardCreatedIdUser
		/// </summary>
		virtual public System.Int64 DortanixCardCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64(DortanixCardMetadata.ColumnNames.DortanixCardCreatedIdUser).Value;
			}
			
			set
			{
				if(base.SetSystemInt64(DortanixCardMetadata.ColumnNames.DortanixCardCreatedIdUser, value))
					this.OnPropertyChanged(DortanixCardMetadata.PropertyNames.DortanixCardCreatedIdUser);
			}
		}
		
		/// <summary>
		/// Maps to DortanixCard.DortanixExpireDate
		/// </summary>
		virtual public System.DateTime DortanixExpireDate
		{
			get
			{
				// Same floor mapping as DortanixCardCreatedDate.
				System.DateTime data = base.GetSystemDateTime(DortanixCardMetadata.ColumnNames.DortanixExpireDate).Value;
				return data == SqlDateTime.MinValue.Value ? System.DateTime.MinValue : data;
			}
			
			set
			{
				// Same clamping as DortanixCardCreatedDate.
				if (value < SqlDateTime.MinValue.Value)
					value = SqlDateTime.MinValue.Value;

				if(base.SetSystemDateTime(DortanixCardMetadata.ColumnNames.DortanixExpireDate, value))
					this.OnPropertyChanged(DortanixCardMetadata.PropertyNames.DortanixExpireDate);
			}
		}
		
		/// <summary>
		/// Maps to DortanixCard.DortanixCardName
		/// </summary>
		virtual public System.String DortanixCardName
		{
			get
			{
				// A null column reads as an empty string; the base getter is called twice.
				return base.GetSystemString(DortanixCardMetadata.ColumnNames.DortanixCardName) == null ? string.Empty : base.GetSystemString(DortanixCardMetadata.ColumnNames.DortanixCardName);
			}
			
			set
			{
				 // Truncates to the column's CharacterMaxLength only when that length is positive.
				 // Example: with a limit of 10, "ABCDEFGHIJKL" is stored as "ABCDEFGHIJ". Null
				 // skips truncation and is stored as null.
				 esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(DortanixCardMetadata.PropertyNames.DortanixCardName);
				 if (colmeta != null)			
				 {	
					if (value != null && value.Length > colmeta.CharacterMaxLength  && colmeta.CharacterMaxLength > 0)
					{
						value = value.Substring(0, (int)colmeta.CharacterMaxLength);
					}
				 }
							 
				if(base.SetSystemString(DortanixCardMetadata.ColumnNames.DortanixCardName, value))
					this.OnPropertyChanged(DortanixCardMetadata.PropertyNames.DortanixCardName);
			}
		}
		
		/// <summary>
		/// Maps to DortanixCard.DortanixCardType
		/// </summary>
		virtual public System.Int32 DortanixCardType
		{
			get
			{
				// Like the other non-nullable getters, this throws when the column holds null.
				return base.GetSystemInt32(DortanixCardMetadata.ColumnNames.DortanixCardType).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(DortanixCardMetadata.ColumnNames.DortanixCardType, value))
					this.OnPropertyChanged(DortanixCardMetadata.PropertyNames.DortanixCardType);
			}
		}
		
		/// <summary>
		/// Maps to DortanixCard.DortanixCardNumber
		/// </summary>
		virtual public System.String DortanixCardNumber
		{
			get
			{
				return base.GetSystemString(DortanixCardMetadata.ColumnNames.DortanixCardNumber) == null ? string.Empty : base.GetSystemString(DortanixCardMetadata.ColumnNames.DortanixCardNumber);
			}
			
			set
			{
				 // Same length truncation as DortanixCardName.
				 esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(DortanixCardMetadata.PropertyNames.DortanixCardNumber);
				 if (colmeta != null)			
				 {	
					if (value != null && value.Length > colmeta.CharacterMaxLength  && colmeta.CharacterMaxLength > 0)
					{
						value = value.Substring(0, (int)colmeta.CharacterMaxLength);
					}
				 }
							 
				if(base.SetSystemString(DortanixCardMetadata.ColumnNames.DortanixCardNumber, value))
					this.OnPropertyChanged(DortanixCardMetadata.PropertyNames.DortanixCardNumber);
			}
		}
		
		/// <summary>
		/// Maps to DortanixCard.DortanixCardDisplayNumber
		/// </summary>
		virtual public System.String DortanixCardDisplayNumber
		{
			get
			{
				return base.GetSystemString(DortanixCardMetadata.ColumnNames.DortanixCardDisplayNumber) == null ? string.Empty : base.GetSystemString(DortanixCardMetadata.ColumnNames.DortanixCardDisplayNumber);
			}
			
			set
			{
				 // Same length truncation as DortanixCardName.
				 esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(DortanixCardMetadata.PropertyNames.DortanixCardDisplayNumber);
				 if (colmeta != null)			
				 {	
					if (value != null && value.Length > colmeta.CharacterMaxLength  && colmeta.CharacterMaxLength > 0)
					{
						value = value.Substring(0, (int)colmeta.CharacterMaxLength);
					}
				 }
							 
				if(base.SetSystemString(DortanixCardMetadata.ColumnNames.DortanixCardDisplayNumber, value))
					this.OnPropertyChanged(DortanixCardMetadata.PropertyNames.DortanixCardDisplayNumber);
			}
		}
		
		/// <summary>
		/// Maps to DortanixCard.DortanixCardOtherNumber
		/// </summary>
		virtual public System.String DortanixCardOtherNumber
		{
			get
			{
				return base.GetSystemString(DortanixCardMetadata.ColumnNames.DortanixCardOtherNumber) == null ? string.Empty : base.GetSystemString(DortanixCardMetadata.ColumnNames.DortanixCardOtherNumber);
			}
			
			set
			{
				 // Same length truncation as DortanixCardName.
				 esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(DortanixCardMetadata.PropertyNames.DortanixCardOtherNumber);
				 if (colmeta != null)			
				 {	
					if (value != null && value.Length > colmeta.CharacterMaxLength  && colmeta.CharacterMaxLength > 0)
					{
						value = value.Substring(0, (int)colmeta.CharacterMaxLength);
					}
				 }
							 
				if(base.SetSystemString(DortanixCardMetadata.ColumnNames.DortanixCardOtherNumber, value))
					this.OnPropertyChanged(DortanixCardMetadata.PropertyNames.DortanixCardOtherNumber);
			}
		}
		#endregion
		
		#region String Properties

		/// <summary>
		/// Created on first access; its backing field is not serialized, so after deserialization a
		/// new wrapper is built on first use.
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
		public sealed class esStrings
		{
			public esStrings(esDortanixCard entity)
			{
				this.entity = entity;
			}
			public System.String IdDortanixCard
			{
				get
				{
					System.Int64? data = entity.IdDortanixCard;
					// data always has a value because the entity property is non-nullable; a null
					// column throws in the entity getter before this check.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty input leaves the key unchanged; non-numeric text makes
					// Convert.ToInt64 throw FormatException, and out-of-range text throws
					// OverflowException.
					if(!System.String.IsNullOrEmpty(value))
						entity.IdDortanixCard = System.Convert.ToInt64(value);
				}
			}
			
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// IdClient is nullable, so empty input clears it instead of being ignored.
					if(System.String.IsNullOrEmpty(value))
						entity.IdClient = null;
					else
						entity.IdClient = System.Convert.ToInt64(value);
				}
			}
			
			public System.String DortanixCardStatus
			{
				get
				{
					System.Int32? data = entity.DortanixCardStatus;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(!System.String.IsNullOrEmpty(value))
						entity.DortanixCardStatus = System.Convert.ToInt32(value);
				}
			}
			
			public System.String DortanixCardCreatedDate
			{
				get
				{
					System.DateTime? data = entity.DortanixCardCreatedDate;
					// Formatting here and parsing with Convert.ToDateTime both follow the current
					// culture, so a text round-trip relies on the same culture on both sides.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(!System.String.IsNullOrEmpty(value))
						entity.DortanixCardCreatedDate = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String DortanixCardCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.DortanixCardCreatedIdUser;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(!System.String.IsNullOrEmpty(value))
						entity.DortanixCardCreatedIdUser = System.Convert.ToInt64(value);
				}
			}
			
			public System.String DortanixExpireDate
			{
				get
				{
					System.DateTime? data = entity.DortanixExpireDate;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(!System.String.IsNullOrEmpty(value))
						entity.DortanixExpireDate = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String DortanixCardName
			{
				get
				{
					System.String data = entity.DortanixCardName;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty input stores null, which the entity getter then reads back as an empty
					// string.
					if(System.String.IsNullOrEmpty(value))
						entity.DortanixCardName = null;
					else
						entity.DortanixCardName = System.Convert.ToString(value);
				}
			}
			
			public System.String DortanixCardType
			{
				get
				{
					System.Int32? data = entity.DortanixCardType;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(!System.String.IsNullOrEmpty(value))
						entity.DortanixCardType = System.Convert.ToInt32(value);
				}
			}
			
			public System.String DortanixCardNumber
			{
				get
				{
					System.String data = entity.DortanixCardNumber;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.DortanixCardNumber = null;
					else
						entity.DortanixCardNumber = System.Convert.ToString(value);
				}
			}
			
			public System.String DortanixCardDisplayNumber
			{
				get
				{
					System.String data = entity.DortanixCardDisplayNumber;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.DortanixCardDisplayNumber = null;
					else
						entity.DortanixCardDisplayNumber = System.Convert.ToString(value);
				}
			}
			
			public System.String DortanixCardOtherNumber
			{
				get
				{
					System.String data = entity.DortanixCardOtherNumber;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.DortanixCardOtherNumber = null;
					else
						entity.DortanixCardOtherNumber = System.Convert.ToString(value);
				}
			}

			/// <summary>
			/// Back-reference through which every getter and setter above reads and writes.
			/// </summary>
			private esDortanixCard entity;
		}

		/// <summary>
		/// Excluded from serialization; str rebuilds it on demand.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Routes the query's load callback to this entity's OnQueryLoaded, and supplies the
		/// entity's connection only when the query has none, so a query prepared with its own
		/// connection keeps it.
		/// </summary>
		protected void InitQuery(DortanixCardQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}

		public DortanixCardQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new DortanixCardQuery();
					// The name is copied before InitQuery so the lazily built query targets the
					// same named connection as the entity.
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		public bool Load(DortanixCardQuery query)
		{
			System.DateTime start = System.DateTime.UtcNow;
			
			// The passed query replaces the cached one, so Query below and later calls return it.
			this.query = query;
			this.InitQuery(this.query);
			bool result = Query.Load();
			
			System.DateTime stop = System.DateTime.UtcNow;
			// The row count is logged as 1 whatever the load returned; LastQuery supplies the
			// executed SQL for the log.
			DortanixCard.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.Load,1, Query.es.LastQuery);
			
			return result;
		}

		/// <summary>
		/// The DynamicQuery instance that was last used with the <see cref="Load(DortanixCardQuery)" /> method.
		/// This may be null if <see cref="Load(DortanixCardQuery)"/> hasn't been called.
		/// </summary>
		private DortanixCardQuery query;
		#endregion

		

		#region Protected Properties
		
		override protected IMetadata Meta
		{
			get
			{
				// This metadata drives SetProperty, the string truncation and GetColumnLength.
				return DortanixCardMetadata.Meta();
			}
		}
		
		#endregion

		
		#region IXXXableGetLength Custom Properties
		#region GetColumnLength methods
		/// <summary>
		/// Gets the character maximum length for a column
		/// Returns zero if the column type is not char, varchar, or nvarchar
		/// Returns zero if the column is not found in the IColumn Metadata
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			// The lookup is by property name despite the parameter name; an unknown name returns
			// 0.
			esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(columnName);
			if (colmeta != null)
				return (int)colmeta.CharacterMaxLength;

			return 0;
		}
		#endregion
		#endregion
	}
}
