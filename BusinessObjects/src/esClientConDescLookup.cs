/*
 * Represents one ClientConDescLookup row. Typed properties read and write columns through the
 * esEntity getters and setters, a nested esStrings view converts each column to and from text, and
 * SetProperty routes name/value pairs to one or the other. Loads go through a
 * ClientConDescLookupQuery that Load caches and wires to the entity with InitQuery, timing each
 * load for LogDatabasePerformance. The connection name is derived from forceDatabaseGroup, so
 * ForceDataBaseGroup must run before a load for the group to reach the query built in
 * LoadByPrimaryKeyDynamic. A query already cached by Query keeps the name it copied when it was
 * created.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public abstract class esClientConDescLookup : EntitySpaces.Core.esEntity
	{	
		/// <summary>
		/// Column metadata for this table; SetProperty and GetColumnLength look property names up
		/// in it.
		/// </summary>
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return BusinessObjects.ClientConDescLookupMetadata.Meta();
			}
		}
				
		#region Convenience Methods
		
		/// <summary>
		/// Field initializers run before this body, so forceDatabaseGroup is still 0 here and the
		/// entity starts on the SQL1 connection name for group 0.
		/// </summary>
		public esClientConDescLookup()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ClientConDescLookup", "Constructor");
		}
		
		/// <summary>
		/// Stores the group and recomputes the connection name from it; LoadByPrimaryKeyDynamic
		/// reads the stored value, so call this before loading.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ClientConDescLookup", "ForceDataBaseGroup");
		}
		
		internal int forceDatabaseGroup = 0;
		
		/// <summary>
		/// Fetches the raw value from the base entity and returns whatever
		/// GlobalMetadata.GetColumnCheck makes of it and the name.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		/// <summary>
		/// Loads an entity using its Primary Key.
		/// </summary>
		/// <param name="idClientConDescLookup">idClientConDescLookup</param>
		public virtual bool LoadByPrimaryKey(System.Int64 idClientConDescLookup)
		{ 
			// Chooses the load path from the access type configured on this entity's connection:
			// dynamic SQL builds a query, any other type calls the stored procedure.
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idClientConDescLookup);
			else
				return LoadByPrimaryKeyStoredProcedure(idClientConDescLookup);
		}

		/// <summary>
		/// Same dispatch, except that the caller's access type decides instead of the connection's
		/// setting.
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Int64 idClientConDescLookup)
		{ 
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idClientConDescLookup);
			else
				return LoadByPrimaryKeyStoredProcedure(idClientConDescLookup);
		}
		
		/// <summary>
		/// Builds a fresh query so that the forced group and the read-write connection apply to
		/// this load; Load then makes it the cached query.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idClientConDescLookup)
		{
			BusinessObjects.ClientConDescLookupQuery query = new BusinessObjects.ClientConDescLookupQuery();
			// The query constructor chose the read-only SQL1RO name; these calls move it to the
			// SQL1 name for this entity's group, and the entity then takes the same name so that
			// both use one connection.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdClientConDescLookup == idClientConDescLookup);
			return this.Load(query);
		}
		
		/// <summary>
		/// Passes the key as parameter IdClientConDescLookup to the procedure named by
		/// es.spLoadByPrimaryKey; this path bypasses the Load(query) overload and its timing log.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idClientConDescLookup)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			parms.Add("IdClientConDescLookup", idClientConDescLookup);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
	
		#endregion

		#region Utility functions
		
		/// <summary>
		/// Each key goes through SetProperty in dictionary order. The foreach casts every key to
		/// string, so a non-string key throws InvalidCastException, and an unknown name throws
		/// partway through, leaving earlier keys already set.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// Three outcomes: a name found in the column metadata is set through the switch, a name
		/// absent from the metadata but reported by ContainsColumn goes to SetColumn, and any other
		/// name throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (Meta.Columns.FindByPropertyName(name) != null)
			{			
				// Null and text go through the str view, which parses the text. For example "42"
				// for IdClient becomes 42L, while null or empty text leaves the three non-nullable
				// columns unchanged and sets the nullable ones to null.
				if (value == null || value is string)
				{
					switch (name)
					{					
						case "IdClientConDescLookup": this.str.IdClientConDescLookup = (string)value; break; 					
						case "ClientConDescLookupStatus": this.str.ClientConDescLookupStatus = (string)value; break; 					
						case "ClientConDescCreatedDate": this.str.ClientConDescCreatedDate = (string)value; break; 					
						case "ClientConDescCreatedIdUser": this.str.ClientConDescCreatedIdUser = (string)value; break; 					
						case "IdClient": this.str.IdClient = (string)value; break; 					
						case "CustomerIdClient": this.str.CustomerIdClient = (string)value; break; 					
					}
				}
				else
				{
					// A typed value is assigned only when its runtime type matches exactly, so an
					// Int32 passed for an Int64 column is not assigned, yet OnPropertyChanged is
					// still raised. When the setter does change the value, the setter raises the
					// notification as well.
					switch(name)
					{						
						case "IdClientConDescLookup":
							if (value == null || value is System.Int64)
								this.IdClientConDescLookup = (System.Int64)value;
							OnPropertyChanged("IdClientConDescLookup");
							break;						
						case "ClientConDescLookupStatus":
							if (value == null || value is System.Int32)
								this.ClientConDescLookupStatus = (System.Int32)value;
							OnPropertyChanged("ClientConDescLookupStatus");
							break;						
						case "ClientConDescCreatedDate":
							if (value == null || value is System.DateTime)
								this.ClientConDescCreatedDate = (System.DateTime)value;
							OnPropertyChanged("ClientConDescCreatedDate");
							break;						
						case "ClientConDescCreatedIdUser":
							if (value == null || value is System.Int64)
								this.ClientConDescCreatedIdUser = (System.Nullable<System.Int64>)value;
							OnPropertyChanged("ClientConDescCreatedIdUser");
							break;						
						case "IdClient":
							if (value == null || value is System.Int64)
								this.IdClient = (System.Nullable<System.Int64>)value;
							OnPropertyChanged("IdClient");
							break;						
						case "CustomerIdClient":
							if (value == null || value is System.Int64)
								this.CustomerIdClient = (System.Nullable<System.Int64>)value;
							OnPropertyChanged("CustomerIdClient");
							break;		
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Columns outside the metadata are written untyped.
				this.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}		
				
		#endregion
		

		#region Query Logic
		
		/// <summary>
		/// Points the query's load callback at this entity so that loaded rows populate it, and
		/// lends the entity's connection only when the query has none of its own.
		/// </summary>
		protected void InitQuery(ClientConDescLookupQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}		
		}
		
		/// <summary>
		/// Created on first use with the entity's current connection name; later ForceDataBaseGroup
		/// calls do not update this cached query.
		/// </summary>
		public ClientConDescLookupQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ClientConDescLookupQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}
		
		/// <summary>
		/// Replaces the cached query with the caller's, so later reads of Query return it. The log
		/// call gets start and stop times in UTC taken around the load, 1 as the count, and the SQL
		/// text from es.LastQuery.
		/// </summary>
		public bool Load(ClientConDescLookupQuery query)
		{
            DateTime start = DateTime.UtcNow;

			this.query = query;
			this.InitQuery(this.query);
			bool success = this.Query.Load();

            DateTime stop = DateTime.UtcNow;
            BusinessObjects.ClientConDescLookup.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);

			return success;
		}

		/// <summary>
		/// Backing field shared by Query and Load.
		/// </summary>
		ClientConDescLookupQuery query = null;
		#endregion	
		
		#region Esoteric
		/// <summary>
		/// Returns the metadata CharacterMaxLength for a property name, or 0 when the name is not a
		/// column.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			EntitySpaces.Interfaces.esColumnMetadata columnMetadata = Meta.Columns.FindByPropertyName(columnName);
			if(columnMetadata != null) return (int)columnMetadata.CharacterMaxLength; else return 0;
		}
		#endregion
			
		#region Properties
		
		/// <summary>
		/// Reading .Value throws InvalidOperationException while the column holds no value, for
		/// example on a new entity before the key is set or loaded.
		/// </summary>
		public virtual System.Int64 IdClientConDescLookup
		{
			get
			{
				return base.GetSystemInt64(ClientConDescLookupMetadata.ColumnNames.IdClientConDescLookup).Value;
			}
			
			set
			{
				if(base.SetSystemInt64(ClientConDescLookupMetadata.ColumnNames.IdClientConDescLookup, value))
					OnPropertyChanged("IdClientConDescLookup");
			}
		}
		
		/// <summary>
		/// Same rule as for the key: .Value throws while the column is empty.
		/// </summary>
		public virtual System.Int32 ClientConDescLookupStatus
		{
			get
			{
				return base.GetSystemInt32(ClientConDescLookupMetadata.ColumnNames.ClientConDescLookupStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(ClientConDescLookupMetadata.ColumnNames.ClientConDescLookupStatus, value))
					OnPropertyChanged("ClientConDescLookupStatus");
			}
		}
		
		/// <summary>
		/// Maps between SqlDateTime.MinValue and DateTime.MinValue. The setter raises any earlier
		/// date to the SqlDateTime floor, and the getter turns that floor back into
		/// DateTime.MinValue, so writing DateTime.MinValue reads back as DateTime.MinValue.
		/// </summary>
		public virtual System.DateTime ClientConDescCreatedDate
		{
			get
			{
				System.DateTime data_ = base.GetSystemDateTime(ClientConDescLookupMetadata.ColumnNames.ClientConDescCreatedDate).Value; 
				return (data_ == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data_;
			}
			
			set
			{
				if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(ClientConDescLookupMetadata.ColumnNames.ClientConDescCreatedDate, value))
					OnPropertyChanged("ClientConDescCreatedDate");
			}
		}
		
		/// <summary>
		/// Nullable columns return the base value as it is, so null means the column is empty; the
		/// setter accepts null.
		/// </summary>
		public virtual System.Nullable<System.Int64> ClientConDescCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64(ClientConDescLookupMetadata.ColumnNames.ClientConDescCreatedIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(ClientConDescLookupMetadata.ColumnNames.ClientConDescCreatedIdUser, value))
					OnPropertyChanged("ClientConDescCreatedIdUser");
			}
		}
		
		public virtual System.Nullable<System.Int64> IdClient
		{
			get
			{
				return base.GetSystemInt64(ClientConDescLookupMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(ClientConDescLookupMetadata.ColumnNames.IdClient, value))
					OnPropertyChanged("IdClient");
			}
		}
		
		public virtual System.Nullable<System.Int64> CustomerIdClient
		{
			get
			{
				return base.GetSystemInt64(ClientConDescLookupMetadata.ColumnNames.CustomerIdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(ClientConDescLookupMetadata.ColumnNames.CustomerIdClient, value))
					OnPropertyChanged("CustomerIdClient");
			}
		}	
		
		/// <summary>
		/// Creates the string view on first access; it is hidden from property browsers.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public esClientConDescLookup.esStrings str
		{
			get
			{
				if (esstrings == null)
				{
					esstrings = new esClientConDescLookup.esStrings(this);
				}

				return esstrings;
			}
		}
		
		/// <summary>
		/// Not serialized, so after deserialization the str getter rebuilds it on first access.
		/// </summary>
		[System.NonSerialized]
		private esClientConDescLookup.esStrings esstrings = null;
		
		/// <summary>
		/// Text view over the owning entity. Getters format the current value, and setters parse
		/// text with Convert, which throws FormatException for text such as "abc" and
		/// OverflowException for numbers out of range.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esClientConDescLookup entity)
			{
				this.entity = entity;
			}
			
			public string IdClientConDescLookup
			{
				get
				{
					// The non-nullable property is widened to nullable, so the empty-string branch
					// is not reached; an unset value throws in the property getter instead.
					System.Nullable<System.Int64> data = entity.IdClientConDescLookup;
					return (data == null) ? String.Empty : data.ToString();
				}
				set
				{
					// Null or empty text is ignored here because this column cannot hold null.
					if(!System.String.IsNullOrEmpty(value))
					{
						System.Int64 temp = Convert.ToInt64(value);
						entity.IdClientConDescLookup = temp;
					}
				}
			}
			public string ClientConDescLookupStatus
			{
				get
				{
					System.Nullable<System.Int32> data = entity.ClientConDescLookupStatus;
					return (data == null) ? String.Empty : data.ToString();
				}
				set
				{
					if(!System.String.IsNullOrEmpty(value))
					{
						System.Int32 temp = Convert.ToInt32(value);
						entity.ClientConDescLookupStatus = temp;
					}
				}
			}
			public string ClientConDescCreatedDate
			{
				get
				{
					// Formatting here and Convert.ToDateTime below both follow the current
					// culture.
					System.Nullable<System.DateTime> data = entity.ClientConDescCreatedDate;
					return (data == null) ? String.Empty : data.ToString();
				}
				set
				{
					if(!System.String.IsNullOrEmpty(value))
					{
						System.DateTime temp = Convert.ToDateTime(value);
						entity.ClientConDescCreatedDate = temp;
					}
				}
			}
			public string ClientConDescCreatedIdUser
			{
				get
				{
					System.Nullable<System.Int64> data = entity.ClientConDescCreatedIdUser;
					return (data == null) ? String.Empty : data.ToString();
				}
				set
				{
					// For nullable columns, empty text clears the value to null instead of being
					// ignored.
					if(System.String.IsNullOrEmpty(value))
						entity.ClientConDescCreatedIdUser = null;
					else
					{
						System.Int64 temp = Convert.ToInt64(value);
						entity.ClientConDescCreatedIdUser = temp;
					}
				}
			}
			public string IdClient
			{
				get
				{
					System.Nullable<System.Int64> data = entity.IdClient;
					return (data == null) ? String.Empty : data.ToString();
				}
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.IdClient = null;
					else
					{
						System.Int64 temp = Convert.ToInt64(value);
						entity.IdClient = temp;
					}
				}
			}
			public string CustomerIdClient
			{
				get
				{
					System.Nullable<System.Int64> data = entity.CustomerIdClient;
					return (data == null) ? String.Empty : data.ToString();
				}
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.CustomerIdClient = null;
					else
					{
						System.Int64 temp = Convert.ToInt64(value);
						entity.CustomerIdClient = temp;
					}
				}
			}
			

			/// <summary>
			/// The entity this view reads and writes, set once in the constructor.
			/// </summary>
			private esClientConDescLookup entity;
		}
		#endregion
	}
}
