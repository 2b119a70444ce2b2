/*
 * Abstract EntitySpaces entity for the ZoneAka table. It takes its SQL connection name from the
 * session data and loads a row by its Int64 key, either through a dynamic query or through a
 * stored procedure. Its typed column properties raise change notifications. Text reaches those
 * properties through the nested esStrings wrapper, which parses strings and turns empty text into
 * null for nullable columns, and SetProperty dispatches by property name to either path. Dynamic
 * loads go through Load(ZoneAkaQuery), which wires the query to this entity and its connection,
 * runs it and logs the timing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Collections;

namespace BusinessObjects
{
	/// <summary>
	/// Column metadata comes from the shared ZoneAkaMetadata instance through Meta; the class is
	/// abstract, so only a derived type can be created.
	/// </summary>
	[Serializable]
	abstract public class esZoneAka : esEntity
	{
		/// <summary>
		/// This database group is passed to GetSqlConnName. It stays 0 until ForceDataBaseGroup
		/// changes it, and LoadByPrimaryKeyDynamic forces it onto its own query.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		/// <summary>
		/// Cached query returned by Query; Load replaces it with the query it is given.
		/// </summary>
		private ZoneAkaQuery query;
		
		public esZoneAka()
		{
			// Field initializers run before this body, so the group passed here is always 0. The
			// last two strings identify this entity and this call site to GetSqlConnName.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ZoneAka", "Constructor");
		}
		
	
		// Forcing a database group here may override what a user is trying to force at another level.
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// Recomputes the connection name at once, so later loads and saves use the new group.
			// A Query that was already cached keeps the connection name it was created with.
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ZoneAka", "ForceDataBaseGroup");
		}			
		
		/// <summary>
		/// Declared without override or new, so it hides the base GetColumn for calls made through
		/// esZoneAka. The raw value and the column name go to GlobalMetadata.GetColumnCheck, and
		/// its result is returned.
		/// </summary>
		public object GetColumn(string columnName)
		{
			object o = base.GetColumn(columnName);
			return GlobalMetadata.GetColumnCheck(o, columnName);
		}

		#region LoadByPrimaryKey

		/// <summary>
		/// Chooses the path from the entity's current connection: DynamicSQL builds a query, and
		/// any other access type calls the stored procedure. Returns the result of that load.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idZoneAka)
		{
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idZoneAka);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idZoneAka);
		}

		/// <summary>
		/// Same dispatch, but the caller picks the access type instead of the connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Int64 idZoneAka)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idZoneAka);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idZoneAka);
		}

		/// <summary>
		/// Uses a fresh query rather than the cached Query and forces this entity's database group
		/// on it. After ReadWriteDb, the query's connection name is copied onto the entity so both
		/// share one connection. Load then makes this query the cached one.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idZoneAka)
		{
            ZoneAkaQuery query = new ZoneAkaQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);

			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;

			query.Where(query.IdZoneAka.Equal(idZoneAka));
			
			return this.Load(query);
		}

		/// <summary>
		/// Passes the key as parameter IdZoneAka to the procedure named by es.spLoadByPrimaryKey.
		/// This path bypasses Load(ZoneAkaQuery), so no performance entry is logged.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idZoneAka)
		{
			esParameters parms = new esParameters();
			parms.Add("IdZoneAka", idZoneAka);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
	
		#region SetProperty
	
		/// <summary>
		/// Each key is cast to string, so a dictionary with a non-string key throws
		/// InvalidCastException. Properties are set in the dictionary's enumeration order.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// There are three outcomes. A property found in the metadata is converted and set; a name
		/// the entity holds as a column but the metadata lacks is stored unchanged through
		/// SetColumn; anything else throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			
			if (col != null)
			{
				// Null and string values go through the esStrings setters. For example, "42" for
				// IdZone becomes 42L, while "" or null clears IdZone and ZoneAkaName but leaves
				// IdZoneAka, ZoneAkaCreatedDate and ZoneAkaStatus unchanged.
				if (value == null || value is System.String)
				{
					// Use the strong type property
					switch (name)
					{
						case "IdZoneAka": this.str.IdZoneAka = (string)value; break; 
						case "IdZone": this.str.IdZone = (string)value; break; 
						case "IdClient": this.str.IdClient = (string)value; break; 
						case "ZoneAkaName": this.str.ZoneAkaName = (string)value; break; 
						case "ZoneAkaCreatedDate": this.str.ZoneAkaCreatedDate = (string)value; break; 
						case "ZoneAkaCreatedIdUser": this.str.ZoneAkaCreatedIdUser = (string)value; break; 
						case "ZoneAkaStatus": this.str.ZoneAkaStatus = (string)value; break; 
					}
				}
				else
				{
					// Other values are assigned only when their boxed type matches exactly. An
					// Int32 passed for IdZone fails the Int64 test and is not stored, though
					// OnPropertyChanged is still raised. ZoneAkaName has no case here, so a
					// non-string value for it is ignored.
					switch (name)
					{
						case "IdZoneAka":
							if (value == null || value is System.Int64)
								this.IdZoneAka = (System.Int64)value;
							OnPropertyChanged("IdZoneAka");
							break;
						case "IdZone":
							if (value == null || value is System.Int64)
								this.IdZone = (System.Int64?)value;
							OnPropertyChanged("IdZone");
							break;
						case "IdClient":
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break;
						case "ZoneAkaCreatedDate":
							if (value == null || value is System.DateTime)
								this.ZoneAkaCreatedDate = (System.DateTime)value;
							OnPropertyChanged("ZoneAkaCreatedDate");
							break;
						case "ZoneAkaCreatedIdUser":
							if (value == null || value is System.Int64)
								this.ZoneAkaCreatedIdUser = (System.Int64?)value;
							OnPropertyChanged("ZoneAkaCreatedIdUser");
							break;
						case "ZoneAkaStatus":
							if (value == null || value is System.Int32)
								this.ZoneAkaStatus = (System.Int32)value;
							OnPropertyChanged("ZoneAkaStatus");
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// No conversion just set the value using the base class
				this.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		#endregion		
	
		#region SqlParameterRefs
		#endregion

		#region Properties

 		/// <summary>
 		/// The getter reads through .Value, so it throws InvalidOperationException whenever
 		/// GetSystemInt64 returns null. Like the other setters, it raises the notification only
 		/// when the base setter reports true.
 		/// </summary>
 		public virtual System.Int64 IdZoneAka
		{
			get
			{
				return base.GetSystemInt64(ZoneAkaMetadata.ColumnNames.IdZoneAka).Value;
			}
			
			set
			{
				if(base.SetSystemInt64(ZoneAkaMetadata.ColumnNames.IdZoneAka, value))
				{
					OnPropertyChanged("IdZoneAka");
				}
			}
		}		
		
 		public virtual System.Int64? IdZone
		{
			get
			{
				return base.GetSystemInt64(ZoneAkaMetadata.ColumnNames.IdZone);
			}
			
			set
			{
				if(base.SetSystemInt64(ZoneAkaMetadata.ColumnNames.IdZone, value))
				{
					OnPropertyChanged("IdZone");
				}
			}
		}		
		
 		public virtual System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64(ZoneAkaMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(ZoneAkaMetadata.ColumnNames.IdClient, value))
				{
					OnPropertyChanged("IdClient");
				}
			}
		}		
		
 		/// <summary>
 		/// The getter turns null into an empty string. The setter truncates to the column's
 		/// CharacterMaxLength when that limit is above 0: with a limit of 50, a 60-character value
 		/// keeps its first 50 characters. A missing column or a limit of 0 leaves the value whole,
 		/// and null is stored as null.
 		/// </summary>
 		public virtual System.String ZoneAkaName
		{
			get
			{
				return base.GetSystemString(ZoneAkaMetadata.ColumnNames.ZoneAkaName) ?? string.Empty;
			}
			
			set
			{
				if (value != null)
				{
					EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ZoneAkaMetadata.PropertyNames.ZoneAkaName);
					int maxLengthCharacters = col == null ? 0 : (int)col.CharacterMaxLength;
					if(value.Length > maxLengthCharacters && maxLengthCharacters > 0) 
					{
						value = value.Substring(0, maxLengthCharacters);
					}
				}
			
				if(base.SetSystemString(ZoneAkaMetadata.ColumnNames.ZoneAkaName, value))
				{
					OnPropertyChanged("ZoneAkaName");
				}
			}
		}		
		
 		public virtual System.DateTime ZoneAkaCreatedDate
		{
			get
			{
				// Reading through .Value throws when the column is null. SqlDateTime.MinValue, the
				// earliest value a SQL Server datetime holds, is reported as DateTime.MinValue.
				System.DateTime data = base.GetSystemDateTime(ZoneAkaMetadata.ColumnNames.ZoneAkaCreatedDate).Value;
				if (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					data = System.DateTime.MinValue;
				return data;
			}

			set
			{
				// Values earlier than SqlDateTime.MinValue are raised to it before storing. So
				// setting DateTime.MinValue stores SqlDateTime.MinValue, and the getter maps it
				// back to DateTime.MinValue.
				System.DateTime? val = (System.DateTime)value;

				if(val.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					val = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
					value = (System.DateTime)val;
				}

				if(base.SetSystemDateTime(ZoneAkaMetadata.ColumnNames.ZoneAkaCreatedDate, value))
				{
					OnPropertyChanged("ZoneAkaCreatedDate");
				}
			}
		}		
		
 		public virtual System.Int64? ZoneAkaCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64(ZoneAkaMetadata.ColumnNames.ZoneAkaCreatedIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(ZoneAkaMetadata.ColumnNames.ZoneAkaCreatedIdUser, value))
				{
					OnPropertyChanged("ZoneAkaCreatedIdUser");
				}
			}
		}		
		
 		public virtual System.Int32 ZoneAkaStatus
		{
			get
			{
				// Reading through .Value throws when the column is null.
				return base.GetSystemInt32(ZoneAkaMetadata.ColumnNames.ZoneAkaStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(ZoneAkaMetadata.ColumnNames.ZoneAkaStatus, value))
				{
					OnPropertyChanged("ZoneAkaStatus");
				}
			}
		}		
		
		#endregion
		
		#region String Properties

		/// <summary>
		/// Creates the string wrapper on first use and reuses it afterwards; Browsable(false) hides
		/// it from property grids.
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
		/// Parsing uses Convert, so text that is not a valid number or date throws FormatException,
		/// and dates are read with the current culture. Getters return the typed value as text,
		/// with null shown as an empty string.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esZoneAka entity)
			{
				this.entity = entity;
			}
			
	
			public System.String IdZoneAka
			{
				get
				{
					System.Int64? data = entity.IdZoneAka;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    // Null or empty input is ignored here because IdZoneAka is not nullable; the
                    // same holds for ZoneAkaCreatedDate and ZoneAkaStatus.
                    if(value != null && value.Length > 0)
                        entity.IdZoneAka = System.Convert.ToInt64(value);
				}
			}
				
	
			public System.String IdZone
			{
				get
				{
					System.Int64? data = entity.IdZone;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// For nullable columns, empty text clears the value instead of being ignored.
					if(value == null || value.Length == 0) 
						entity.IdZone = null;
					else
						entity.IdZone = System.Convert.ToInt64(value);
				}
			}
				
	
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.IdClient = null;
					else
						entity.IdClient = System.Convert.ToInt64(value);
				}
			}
				
	
			public System.String ZoneAkaName
			{
				get
				{
					System.String data = entity.ZoneAkaName;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.ZoneAkaName = null;
					else
						entity.ZoneAkaName = System.Convert.ToString(value);
				}
			}
				
	
			public System.String ZoneAkaCreatedDate
			{
				get
				{
					System.DateTime? data = entity.ZoneAkaCreatedDate;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value != null && value.Length > 0)
                        entity.ZoneAkaCreatedDate = System.Convert.ToDateTime(value);
				}
			}
				
	
			public System.String ZoneAkaCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.ZoneAkaCreatedIdUser;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.ZoneAkaCreatedIdUser = null;
					else
						entity.ZoneAkaCreatedIdUser = System.Convert.ToInt64(value);
				}
			}
				
	
			public System.String ZoneAkaStatus
			{
				get
				{
					System.Int32? data = entity.ZoneAkaStatus;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value != null && value.Length > 0)
                        entity.ZoneAkaStatus = System.Convert.ToInt32(value);
				}
			}
			

			private esZoneAka entity;
		}
		#endregion
		
		#region IEsEntity Members

		/// <summary>
		/// Returns the shared ZoneAkaMetadata instance that SetProperty, ZoneAkaName and
		/// GetColumnLength use for column lookups.
		/// </summary>
		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return BusinessObjects.ZoneAkaMetadata.Meta();
			}
		}
		
		/// <summary>
		/// Created on first use with the entity's connection name as it stands at that moment.
		/// </summary>
		public ZoneAkaQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ZoneAkaQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}
		
		/// <summary>
		/// Stores and wires the given query before running it, so Query returns that same query
		/// during and after the load. The UTC elapsed time, a count of 1 and the query's LastQuery
		/// go to ZoneAka.LogDatabasePerformance, whether or not a row was found.
		/// </summary>
		public bool Load(ZoneAkaQuery query)
		{
			System.DateTime startTime = System.DateTime.UtcNow;
			this.query = query;
			this.InitQuery(this.query);
			bool result = this.Query.Load();
			System.DateTime EndTime = System.DateTime.UtcNow;
			ZoneAka.LogDatabasePerformance(startTime, EndTime, DataAccess.QueryTypes.Load, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			return result;
		}
		
		/// <summary>
		/// OnLoadDelegate routes loaded data to OnQueryLoaded on this entity. A query without a
		/// connection borrows the entity's, while one that already has a connection keeps it.
		/// </summary>
		protected void InitQuery(ZoneAkaQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((EntitySpaces.Core.IEntity)this).Connection;
			}	
		}

		#endregion
		
		/// <summary>
		/// NonSerialized, so after deserialization it is null and str builds a new wrapper.
		/// </summary>
		[NonSerialized]
		private esZoneAka.esStrings esstrings;
		
		#region Common Column Implementations 

		#endregion

		/// <summary>
		/// Looks the column up by property name; returns 0 for an unknown name and the
		/// CharacterMaxLength cast to int otherwise, the same limit the ZoneAkaName setter applies.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			return col == null ? 0 : (int)col.CharacterMaxLength;			
		}
	}
}
