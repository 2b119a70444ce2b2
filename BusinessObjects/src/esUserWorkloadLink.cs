/*
 * Abstract EntitySpaces entity for a UserWorkloadLink row: typed properties read and write columns
 * through the esEntity getters and setters, and raise OnPropertyChanged when the base setter
 * reports a change. The connection name comes from SessionData using forceDatabaseGroup, first in
 * the constructor and again in ForceDataBaseGroup. Primary-key loads use either a dynamic query or
 * a stored procedure. Both Load paths store the query in the shared query field and wire it to
 * this entity through InitQuery. The nested esStrings class gives a text view of every column, and
 * SetProperty sends untyped values either there or to the typed properties.
 */
using BusinessObjects;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using DataAccess;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esUserWorkloadLink : esEntity
	{
		/// <summary>
		/// Database group passed to SessionData when choosing the connection name; it is 0 until
		/// ForceDataBaseGroup assigns it.
		/// </summary>
		internal int forceDatabaseGroup;
		/// <summary>
		/// Query shared by the Query property and both Load paths; it is created lazily or replaced
		/// by Load.
		/// </summary>
		UserWorkloadLinkQuery query;
		/// <summary>
		/// Not serialized; the str getter rebuilds it on first use after deserialization.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

		/// <summary>
		/// forceDatabaseGroup is still 0 here, so the first connection name is always chosen for
		/// group 0.
		/// </summary>
		public esUserWorkloadLink()
		{ this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "UserWorkloadLink", "Constructor"); }

		/// <summary>
		/// Force forceDatabaseGroup for all of UserWorkloadLinks.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// Must be assigned before the lookup below, because GetSqlConnName reads this field.
			// The Query getter copies the connection name only when it first creates the query, so
			// a query it has already cached keeps its earlier name.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "UserWorkloadLink", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Gets the value of the specified column, checked by the global metadata.
		/// </summary>
		/// <param name="columnName">The name of the column.</param>
		/// <returns>The checked column value.</returns>
		public object GetColumn(string columnName)
		{
			object value = base.GetColumn(columnName);
			// The raw column value is passed through GlobalMetadata.GetColumnCheck with its column
			// name, and that result is returned instead of the raw value.
			return GlobalMetadata.GetColumnCheck(value, columnName);
		}

		#region LoadByPrimaryKey
		/// <summary>
		/// Loads an entity by primary key
		/// Loads the default SqlAccessType as specified in your DynamicQuery.config
		/// </summary>
		/// <param name="idUserWorkloadLink">idUserWorkloadLink</param>
		/// <returns>Returns true on success, false on failure.</returns>
		public virtual bool LoadByPrimaryKey(System.Int64 idUserWorkloadLink)
		{
			// Any access type other than DynamicSQL, including the default, goes to the
			// stored-procedure path.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL) 
            	return this.LoadByPrimaryKeyDynamic(idUserWorkloadLink);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idUserWorkloadLink);
		}

		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <param name="sqlAccessType">An enum - overrides the default specified in the DynamicQuery.config</param>
		/// <param name="idUserWorkloadLink">idUserWorkloadLink</param>
		/// <returns>Returns true on success, false on failure.</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idUserWorkloadLink)
		{
			// Same dispatch, but it uses the caller's access type instead of the connection's.
			if(sqlAccessType == esSqlAccessType.DynamicSQL) 
            	return this.LoadByPrimaryKeyDynamic(idUserWorkloadLink);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idUserWorkloadLink);
		}

		/// <summary>
		/// Loads an entity by primary key using dynamic SQL
		/// </summary>
		/// <param name="idUserWorkloadLink">idUserWorkloadLink</param>
		/// <returns>Returns true on success, false on failure.</returns>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idUserWorkloadLink)
		{
			// A fresh query is used, not the cached one, so earlier filters on Query don't leak
			// into the key lookup.
			UserWorkloadLinkQuery query = new UserWorkloadLinkQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			
			// The entity takes the query's connection name, so both use the same database group.
			this.es.Connection.Name = query.es2.Connection.Name;
			
			query.Where(query.IdUserWorkloadLink == idUserWorkloadLink);
			
			// Load replaces this.query with this key query and logs its timing.
			return this.Load(query);
		}

		/// <summary>
		/// Loads an entity by primary key using the stored procedure spLoadByPrimaryKey.
		/// </summary>
		/// <param name="idUserWorkloadLink">idUserWorkloadLink</param>
		/// <returns>Returns true on success, false on failure.</returns>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idUserWorkloadLink)
		{
			esParameters parms = new esParameters();

			// The parameter name must match the stored procedure's parameter.
			parms.Add("IdUserWorkloadLink", idUserWorkloadLink);

			// Calls base.Load directly, so no performance logging and no change to the cached
			// query.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		/// <summary>
		/// Keys are applied in dictionary order; an unknown key throws partway through and leaves
		/// earlier keys already set. Every key must be a string, or the foreach cast throws
		/// InvalidCastException.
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
			// Three routes: a metadata property name, some other column the entity holds, or an
			// exception.
			if(this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null goes through the string route too. For example, SetProperty("IdClient",
				// null) clears IdClient, but SetProperty("IdUserWorkloadLink", null) changes
				// nothing, because that str setter ignores null and empty values.
				if(value == null || value is string)
				{
					// A metadata property not listed here is silently ignored.
					switch(name)
					{
						case "IdUserWorkloadLink": this.str.IdUserWorkloadLink = (string)value; break;
						case "IdClient": this.str.IdClient = (string)value; break;
						case "IdUser": this.str.IdUser = (string)value; break;
						case "GiveToIdUser": this.str.GiveToIdUser = (string)value; break;
						case "UserWorkLoadLinkStatus": this.str.UserWorkLoadLinkStatus = (string)value; break;
						case "UserWorkLoadCreatedDate": this.str.UserWorkLoadCreatedDate = (string)value; break;
						case "UserWorkLoadCreatedIdUser": this.str.UserWorkLoadCreatedIdUser = (string)value; break;
						case "UserWorkLoadLinkEndDate": this.str.UserWorkLoadLinkEndDate = (string)value; break;
						case "UserWorkLoadLinkType": this.str.UserWorkLoadLinkType = (string)value; break;
						case "UserWorkLoadEffectiveDate": this.str.UserWorkLoadEffectiveDate = (string)value; break;
						case "UserWorkLoadExpireDate": this.str.UserWorkLoadExpireDate = (string)value; break;
					}
				}
				else
				{
					// A value is assigned only if its boxed type matches exactly.
					// SetProperty("IdClient", 5) passes a boxed Int32, so IdClient is left
					// unchanged, but the event below still fires.
					switch (name)
					{
						case "IdUserWorkloadLink":
							if (value == null || value is System.Int64)
								this.IdUserWorkloadLink = (System.Int64)value;
							// Raised even when nothing was assigned. When the setter did assign a
							// value, the setter may already have raised it, so listeners can see
							// it twice.
							OnPropertyChanged("IdUserWorkloadLink");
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
						case "GiveToIdUser":
							if (value == null || value is System.Int64)
								this.GiveToIdUser = (System.Int64?)value;
							OnPropertyChanged("GiveToIdUser");
							break;
						case "UserWorkLoadLinkStatus":
							if (value == null || value is System.Int32)
								this.UserWorkLoadLinkStatus = (System.Int32)value;
							OnPropertyChanged("UserWorkLoadLinkStatus");
							break;
						case "UserWorkLoadCreatedDate":
							if (value == null || value is System.DateTime)
								this.UserWorkLoadCreatedDate = (System.DateTime)value;
							OnPropertyChanged("UserWorkLoadCreatedDate");
							break;
						case "UserWorkLoadCreatedIdUser":
							if (value == null || value is System.Int64)
								this.UserWorkLoadCreatedIdUser = (System.Int64?)value;
							OnPropertyChanged("UserWorkLoadCreatedIdUser");
							break;
						case "UserWorkLoadLinkEndDate":
							if (value == null || value is System.DateTime)
								this.UserWorkLoadLinkEndDate = (System.DateTime?)value;
							OnPropertyChanged("UserWorkLoadLinkEndDate");
							break;
						case "UserWorkLoadLinkType":
							if (value == null || value is System.Int32)
								this.UserWorkLoadLinkType = (System.Int32)value;
							OnPropertyChanged("UserWorkLoadLinkType");
							break;
						case "UserWorkLoadEffectiveDate":
							if (value == null || value is System.DateTime)
								this.UserWorkLoadEffectiveDate = (System.DateTime?)value;
							OnPropertyChanged("UserWorkLoadEffectiveDate");
							break;
						case "UserWorkLoadExpireDate":
							if (value == null || value is System.DateTime)
								this.UserWorkLoadExpireDate = (System.DateTime?)value;
							OnPropertyChanged("UserWorkLoadExpireDate");
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Covers columns the entity holds that have no generated property.
				this.SetColumn(name, value);
			}
			else
			{
				// Names that are neither a metadata property nor a held column are rejected.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		/// <summary>
		/// Maps to UserWorkloadLink.IdUserWorkloadLink
		/// </summary>
		virtual public System.Int64 IdUserWorkloadLink
		{
			get
			{
				// .Value throws InvalidOperationException when the column holds no value.
				return base.GetSystemInt64(UserWorkloadLinkMetadata.ColumnNames.IdUserWorkloadLink).Value; 
			}
			
			set 
			{ 
				// The event fires only when SetSystemInt64 returns true.
				if(base.SetSystemInt64(UserWorkloadLinkMetadata.ColumnNames.IdUserWorkloadLink, value))
				{
					OnPropertyChanged("IdUserWorkloadLink");
				}
			}  
		}
		/// <summary>
		/// Maps to UserWorkloadLink.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				// Nullable, so an empty column reads as null.
				return base.GetSystemInt64(UserWorkloadLinkMetadata.ColumnNames.IdClient); 
			}
			
			set 
			{ 
				if(base.SetSystemInt64(UserWorkloadLinkMetadata.ColumnNames.IdClient, value))
				{
					OnPropertyChanged("IdClient");
				}
			}  
		}
		/// <summary>
		/// Maps to UserWorkloadLink.IdUser
		/// </summary>
		virtual public System.Int64? IdUser
		{
			get
			{
				return base.GetSystemInt64(UserWorkloadLinkMetadata.ColumnNames.IdUser); 
			}
			
			set 
			{ 
				if(base.SetSystemInt64(UserWorkloadLinkMetadata.ColumnNames.IdUser, value))
				{
					OnPropertyChanged("IdUser");
				}
			}  
		}
		/// <summary>
		/// Maps to UserWorkloadLink.GiveToIdUser
		/// </summary>
		virtual public System.Int64? GiveToIdUser
		{
			get
			{
				return base.GetSystemInt64(UserWorkloadLinkMetadata.ColumnNames.GiveToIdUser); 
			}
			
			set 
			{ 
				if(base.SetSystemInt64(UserWorkloadLinkMetadata.ColumnNames.GiveToIdUser, value))
				{
					OnPropertyChanged("GiveToIdUser");
				}
			}  
		}
		/// <summary>
		/// Maps to UserWorkloadLink.UserWorkLoadLinkStatus
		/// </summary>
		virtual public System.Int32 UserWorkLoadLinkStatus
		{
			get
			{
				// Throws like IdUserWorkloadLink when the column holds no value.
				return base.GetSystemInt32(UserWorkloadLinkMetadata.ColumnNames.UserWorkLoadLinkStatus).Value; 
			}
			
			set 
			{ 
				if(base.SetSystemInt32(UserWorkloadLinkMetadata.ColumnNames.UserWorkLoadLinkStatus, value))
				{
					OnPropertyChanged("UserWorkLoadLinkStatus");
				}
			}  
		}
		/// <summary>
		/// Maps to UserWorkloadLink.UserWorkLoadCreatedDate
		/// </summary>
		virtual public System.DateTime UserWorkLoadCreatedDate
		{
			get
			{
				// Reads the SQL minimum date back as DateTime.MinValue, so DateTime.MinValue
				// round-trips through the setter below.
				System.DateTime data = base.GetSystemDateTime(UserWorkloadLinkMetadata.ColumnNames.UserWorkLoadCreatedDate).Value;
				if (data == SqlDateTime.MinValue.Value) data = System.DateTime.MinValue;
				return data;
			}
			
			set
			{
				// Dates earlier than SqlDateTime.MinValue are raised to it. Any such date, such as
				// DateTime.MinValue, later reads back as DateTime.MinValue, not as the value that
				// was set.
				if (value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(UserWorkloadLinkMetadata.ColumnNames.UserWorkLoadCreatedDate, value))
				{
					OnPropertyChanged("UserWorkLoadCreatedDate");
				}
			}  
		}
		/// <summary>
		/// Maps to UserWorkloadLink.UserWorkLoadCreatedIdUser
		/// </summary>
		virtual public System.Int64? UserWorkLoadCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64(UserWorkloadLinkMetadata.ColumnNames.UserWorkLoadCreatedIdUser); 
			}
			
			set 
			{ 
				if(base.SetSystemInt64(UserWorkloadLinkMetadata.ColumnNames.UserWorkLoadCreatedIdUser, value))
				{
					OnPropertyChanged("UserWorkLoadCreatedIdUser");
				}
			}  
		}
		/// <summary>
		/// Maps to UserWorkloadLink.UserWorkLoadLinkEndDate
		/// </summary>
		virtual public System.DateTime? UserWorkLoadLinkEndDate
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime(UserWorkloadLinkMetadata.ColumnNames.UserWorkLoadLinkEndDate);
				// Null passes through unchanged; only the SQL minimum date is mapped back.
				if (data.HasValue && data.Value == SqlDateTime.MinValue.Value) data = System.DateTime.MinValue;
				return data;
			}
			
			set
			{
				// The clamp applies only when a value is present, so null still clears the column.
				if (value.HasValue && value.Value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(UserWorkloadLinkMetadata.ColumnNames.UserWorkLoadLinkEndDate, value))
				{
					OnPropertyChanged("UserWorkLoadLinkEndDate");
				}
			}  
		}
		/// <summary>
		/// Maps to UserWorkloadLink.UserWorkLoadLinkType
		/// </summary>
		virtual public System.Int32 UserWorkLoadLinkType
		{
			get
			{
				// .Value throws when the column holds no value.
				return base.GetSystemInt32(UserWorkloadLinkMetadata.ColumnNames.UserWorkLoadLinkType).Value; 
			}
			
			set 
			{ 
				if(base.SetSystemInt32(UserWorkloadLinkMetadata.ColumnNames.UserWorkLoadLinkType, value))
				{
					OnPropertyChanged("UserWorkLoadLinkType");
				}
			}  
		}
		/// <summary>
		/// Maps to UserWorkloadLink.UserWorkLoadEffectiveDate
		/// </summary>
		virtual public System.DateTime? UserWorkLoadEffectiveDate
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime(UserWorkloadLinkMetadata.ColumnNames.UserWorkLoadEffectiveDate);
				// Same minimum-date mapping as UserWorkLoadLinkEndDate.
				if (data.HasValue && data.Value == SqlDateTime.MinValue.Value) data = System.DateTime.MinValue;
				return data;
			}
			
			set
			{
				// Clamps to the SQL minimum; null stays null.
				if (value.HasValue && value.Value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(UserWorkloadLinkMetadata.ColumnNames.UserWorkLoadEffectiveDate, value))
				{
					OnPropertyChanged("UserWorkLoadEffectiveDate");
				}
			}  
		}
		/// <summary>
		/// Maps to UserWorkloadLink.UserWorkLoadExpireDate
		/// </summary>
		virtual public System.DateTime? UserWorkLoadExpireDate
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime(UserWorkloadLinkMetadata.ColumnNames.UserWorkLoadExpireDate);
				// Same minimum-date mapping; null passes through.
				if (data.HasValue && data.Value == SqlDateTime.MinValue.Value) data = System.DateTime.MinValue;
				return data;
			}
			
			set
			{
				// Clamps to the SQL minimum; null stays null.
				if (value.HasValue && value.Value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(UserWorkloadLinkMetadata.ColumnNames.UserWorkLoadExpireDate, value))
				{
					OnPropertyChanged("UserWorkLoadExpireDate");
				}
			}  
		}
		#region String Properties

		/// <summary>
		/// Hidden from property browsers. The wrapper is created once per entity and reused.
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
		/// Getters turn null into String.Empty and other values into text with Convert.ToString,
		/// using the current culture. Setters for non-nullable columns ignore null or empty input,
		/// while nullable ones set null. Text that Convert cannot parse throws FormatException.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esUserWorkloadLink entity)
			{
				this.entity = entity;
			}
			public System.String IdUserWorkloadLink
			{
				get
				{
					// The entity property is non-nullable, so an empty key column throws in the
					// entity getter rather than producing an empty string.
					System.Int64? data = entity.IdUserWorkloadLink;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Null or empty input leaves the key unchanged.
					if(value != null && value.Length > 0) 
					{
						entity.IdUserWorkloadLink = Convert.ToInt64(value);
					}
				}
			}
			
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Null or empty input clears the column.
					if(value == null || value.Length == 0) 
					{
						entity.IdClient = null;
					}
					else
					{
						entity.IdClient = Convert.ToInt64(value);
					}						
				}
			}
			
			public System.String IdUser
			{
				get
				{
					System.Int64? data = entity.IdUser;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
					{
						entity.IdUser = null;
					}
					else
					{
						entity.IdUser = Convert.ToInt64(value);
					}						
				}
			}
			
			public System.String GiveToIdUser
			{
				get
				{
					System.Int64? data = entity.GiveToIdUser;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
					{
						entity.GiveToIdUser = null;
					}
					else
					{
						entity.GiveToIdUser = Convert.ToInt64(value);
					}						
				}
			}
			
			public System.String UserWorkLoadLinkStatus
			{
				get
				{
					System.Int32? data = entity.UserWorkLoadLinkStatus;
					// The value is widened from a non-nullable Int32, so an empty column throws in
					// the entity getter first.
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0) 
					{
						entity.UserWorkLoadLinkStatus = Convert.ToInt32(value);
					}
				}
			}
			
			public System.String UserWorkLoadCreatedDate
			{
				get
				{
					System.DateTime? data = entity.UserWorkLoadCreatedDate;
					// The SQL minimum date is already shown as DateTime.MinValue by the entity
					// getter.
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0) 
					{
						// Parsed with the current culture, then clamped by the entity setter.
						entity.UserWorkLoadCreatedDate = Convert.ToDateTime(value);
					}
				}
			}
			
			public System.String UserWorkLoadCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.UserWorkLoadCreatedIdUser;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
					{
						entity.UserWorkLoadCreatedIdUser = null;
					}
					else
					{
						entity.UserWorkLoadCreatedIdUser = Convert.ToInt64(value);
					}						
				}
			}
			
			public System.String UserWorkLoadLinkEndDate
			{
				get
				{
					System.DateTime? data = entity.UserWorkLoadLinkEndDate;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
					{
						entity.UserWorkLoadLinkEndDate = null;
					}
					else
					{
						// Parsed with the current culture; the entity setter clamps very early
						// dates.
						entity.UserWorkLoadLinkEndDate = Convert.ToDateTime(value);
					}						
				}
			}
			
			public System.String UserWorkLoadLinkType
			{
				get
				{
					System.Int32? data = entity.UserWorkLoadLinkType;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0) 
					{
						// Null or empty input keeps the current type.
						entity.UserWorkLoadLinkType = Convert.ToInt32(value);
					}
				}
			}
			
			public System.String UserWorkLoadEffectiveDate
			{
				get
				{
					System.DateTime? data = entity.UserWorkLoadEffectiveDate;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
					{
						entity.UserWorkLoadEffectiveDate = null;
					}
					else
					{
						entity.UserWorkLoadEffectiveDate = Convert.ToDateTime(value);
					}						
				}
			}
			
			public System.String UserWorkLoadExpireDate
			{
				get
				{
					System.DateTime? data = entity.UserWorkLoadExpireDate;
					// Null gives String.Empty; a stored SQL minimum date is shown as
					// DateTime.MinValue.
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
					{
						entity.UserWorkLoadExpireDate = null;
					}
					else
					{
						entity.UserWorkLoadExpireDate = Convert.ToDateTime(value);
					}						
				}
			}
			

			/// <summary>
			/// Every getter and setter reads and writes through this entity.
			/// </summary>
			private esUserWorkloadLink entity;
		}
		#endregion
		
		#region Query Logic
		protected void InitQuery(UserWorkloadLinkQuery query)
		{
			// Query results are loaded into this entity.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// The connection is copied only if the query has none, so a connection already set on
			// the query, such as the one LoadByPrimaryKeyDynamic configures, is kept.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		
		protected override IMetadata Meta
		{
			// Used by SetProperty and GetColumnLength to look up columns by property name.
			get { return UserWorkloadLinkMetadata.Meta(); }
		}	
		
		public UserWorkloadLinkQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new UserWorkloadLinkQuery();
					// The entity's current connection name is copied before InitQuery.
					this.query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(this.query);
				}

				return this.query;
			}
		}

		/// <summary>
		/// Loads data to the current object using a DynamicQuery object.
		/// </summary>
		/// <param name="query">a DynamicQuery object used to get your data.</param>
		/// <returns>Returns true on success, false on failure.</returns>
		public bool Load(UserWorkloadLinkQuery query)
		{
			DateTime beginTime = DateTime.UtcNow;
			// The caller's query becomes the cached one, so the Query getter below returns it.
			this.query = query;
			InitQuery(this.query);

			bool retVal = this.Query.Load();

			DateTime endTime = DateTime.UtcNow;
			// Logs one load with its UTC start and end times and the last SQL text. If Load
			// throws, nothing is logged.
			UserWorkloadLink.LogDatabasePerformance(beginTime, endTime, 
									QueryTypes.Load, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);

            return retVal;
		}		
		#endregion
		
		#region Metadata and Error info
		/// <summary>
		/// Gets the length of the passed column.
		/// </summary>
		/// <param name="columnName">UserWorkloadLink.ColumnName</param>
		/// <returns>Returns an integer. Returns 0 if not found.</returns>	
		public int GetColumnLength(string columnName)
		{	
			// The lookup is by property name, not database column name.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			// Returns the metadata's maximum character length as an int; an unknown name gives 0.
			if(col != null) return (int)col.CharacterMaxLength;
			return 0;
		}

		#endregion
	}
}
