/*
 * Maps one row of the VehicleLoginHistory table onto an EntitySpaces entity, with typed properties
 * for every column, a string view of them (esStrings), and loading by primary key. The connection
 * name is chosen by SessionData from a database group, which starts at 0 and can be changed
 * through ForceDataBaseGroup before loading. Loading goes either through a stored procedure or
 * through a VehicleLoginHistoryQuery that takes on the entity's group and connection name. Each
 * dynamic load is timed and reported to VehicleLoginHistory.LogDatabasePerformance. Setters
 * truncate strings to the column length and raise OnPropertyChanged only when the base setter
 * reports a change.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esVehicleLoginHistory : esEntity
	{
		
/// <summary>
/// Database group passed to SessionData when picking the connection name. The field initializer
/// runs before the constructor body, so the constructor always resolves the name with group 0.
/// </summary>
internal int forceDatabaseGroup = 0;

		public esVehicleLoginHistory()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup,
					"VehicleLoginHistory", "Constructor");
		}

/// <summary>
/// Replaces the group and resolves the connection name again. Call it before loading:
/// LoadByPrimaryKeyDynamic passes this group on to its query, but a query that is already cached
/// keeps its old connection.
/// </summary>
public void ForceDataBaseGroup( int databaseGroupEnumVal )
{
this.forceDatabaseGroup = databaseGroupEnumVal;

this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup,
					"VehicleLoginHistory", "ForceDataBaseGroup");
}

		public object GetColumn(string columnName)
		{
			// Passes the raw base value and the column name through GlobalMetadata.GetColumnCheck,
			// so callers get that method's result rather than the bare stored value.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		#region LoadByPrimaryKey

		public virtual bool LoadByPrimaryKey(System.Int64 idVehicleLoginHistory)
		{
			// Picks the load path from the connection's configured access type. The overload below
			// lets the caller choose the path instead.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idVehicleLoginHistory);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idVehicleLoginHistory);
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idVehicleLoginHistory)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idVehicleLoginHistory);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idVehicleLoginHistory);
		}
		
		private bool LoadByPrimaryKeyDynamic(System.Int64 idVehicleLoginHistory)
		{
			// Builds a fresh query each time, so filters from any earlier query do not carry over.
			VehicleLoginHistoryQuery query = new VehicleLoginHistoryQuery();
			query.ForceDataBaseGroup( this.forceDatabaseGroup );
			query.ReadWriteDb();
			// Copies the query's resolved connection name back onto the entity, so the entity and
			// its query use the same database after the group and ReadWriteDb choices are applied.
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdVehicleLoginHistory.Equal(idVehicleLoginHistory));
			// Load stores this query as the entity's cached Query, replacing any earlier one.
			return this.Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idVehicleLoginHistory)
		{
			esParameters parms = new esParameters();
			// The parameter name must match the stored procedure's parameter named by
			// es.spLoadByPrimaryKey.
			parms.Add("IdVehicleLoginHistory",idVehicleLoginHistory);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}			

		#endregion
		
		#region SetProperty

		public override void SetProperties(System.Collections.IDictionary values)
		{
			// Each key is cast to string by the foreach, so a non-string key throws
			// InvalidCastException. Values are applied in the dictionary's enumeration order.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// Three routes: a known entity property, a raw column not mapped to a property
			// (handled through SetColumn), or an exception.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string values are handed to the esStrings view, which parses them. For
				// example, "42" for IdDevice becomes 42L, and "" sets IdDevice to null.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdVehicleLoginHistory": this.str.IdVehicleLoginHistory = (string)value; break;
						case "IdDevice": this.str.IdDevice = (string)value; break;
						case "IdUser": this.str.IdUser = (string)value; break;
						case "VehicleLoginHistoryDateTime": this.str.VehicleLoginHistoryDateTime = (string)value; break;
						case "VehicleLoginHistoryLat": this.str.VehicleLoginHistoryLat = (string)value; break;
						case "VehicleLoginHistoryLong": this.str.VehicleLoginHistoryLong = (string)value; break;
						case "VehicleLoginHistoryStatus": this.str.VehicleLoginHistoryStatus = (string)value; break;
						case "IdClient": this.str.IdClient = (string)value; break;
						case "IdVehicle": this.str.IdVehicle = (string)value; break;
					}
				}
				else
				{
					// Typed values are accepted only when their runtime type name matches exactly.
					// For example, a boxed Int32 passed for IdDevice fails the "System.Int64" test
					// and is not assigned.
					switch (name)
					{
						case "IdVehicleLoginHistory": 
							
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.IdVehicleLoginHistory = (System.Int64)value;
								OnPropertyChanged("IdVehicleLoginHistory");
							break;
						
						case "IdDevice": 
							
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.IdDevice = (System.Int64?)value;
								OnPropertyChanged("IdDevice");
							break;
						
						case "IdUser": 
							
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.IdUser = (System.Int64?)value;
								OnPropertyChanged("IdUser");
							break;
						
						case "VehicleLoginHistoryDateTime": 
							
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.VehicleLoginHistoryDateTime = (System.DateTime)value;
								OnPropertyChanged("VehicleLoginHistoryDateTime");
							break;
						
						case "VehicleLoginHistoryStatus": 
							
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.VehicleLoginHistoryStatus = (System.Int32)value;
								OnPropertyChanged("VehicleLoginHistoryStatus");
							break;
						
						case "IdClient": 
							
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.IdClient = (System.Int64?)value;
								OnPropertyChanged("IdClient");
							break;
						
						case "IdVehicle": 
							
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.IdVehicle = (System.Int64?)value;
								OnPropertyChanged("IdVehicle");
							break;
					}
				}
			}
			else if (base.ContainsColumn(name))
			{
				base.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion

		#region Properties	
		#region IdVehicleLoginHistory

		public virtual System.Int64 IdVehicleLoginHistory
		{
			get
			{
				// Calling .Value on the nullable result throws InvalidOperationException when the
				// column holds no value.
				return base.GetSystemInt64("IdVehicleLoginHistory").Value;
			}
			
			set
			{
				if(base.SetSystemInt64("IdVehicleLoginHistory", value))
					this.OnPropertyChanged("IdVehicleLoginHistory");
			}
		}
		#endregion
		
		#region IdDevice

		public virtual System.Int64? IdDevice
		{
			get
			{
				return base.GetSystemInt64("IdDevice");
			}
			
			set
			{
				if(base.SetSystemInt64("IdDevice", value))
					this.OnPropertyChanged("IdDevice");
			}
		}
		#endregion
		
		#region IdUser

		public virtual System.Int64? IdUser
		{
			get
			{
				return base.GetSystemInt64("IdUser");
			}
			
			set
			{
				if(base.SetSystemInt64("IdUser", value))
					this.OnPropertyChanged("IdUser");
			}
		}
		#endregion
		
		#region VehicleLoginHistoryDateTime

		public virtual System.DateTime VehicleLoginHistoryDateTime
		{
			get
			{
				// Storage is clamped to SqlDateTime.MinValue, 1753-01-01. Setting
				// DateTime.MinValue stores 1753-01-01, and this getter maps that back to
				// DateTime.MinValue, so the value round-trips.
				System.DateTime? data = base.GetSystemDateTime("VehicleLoginHistoryDateTime");
				return (data == SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data.Value;
			}
			
			set
			{
				// Raises any date earlier than 1753-01-01 to that date, because SQL Server
				// datetime cannot hold earlier values.
				if (value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime("VehicleLoginHistoryDateTime", value))
					this.OnPropertyChanged("VehicleLoginHistoryDateTime");
			}
		}
		#endregion
		
		#region VehicleLoginHistoryLat

		public virtual System.String VehicleLoginHistoryLatOrDefaultValue(System.String defaultValue)
		{
			// Checks the raw stored value, because the property getter turns null into
			// String.Empty and so cannot tell the caller the column is null.
			if (base.GetSystemString("VehicleLoginHistoryLat") == null)
				return defaultValue;
			return this.VehicleLoginHistoryLat;
		}

		public virtual bool VehicleLoginHistoryLatIsNull
		{
			get
			{
				return base.GetSystemString("VehicleLoginHistoryLat") == null;
			}
		}

		/// <summary>
		/// Maps to VehicleLoginHistory.VehicleLoginHistoryLat
		/// </summary>
		virtual public System.String VehicleLoginHistoryLat
		{
			get
			{
				// Returns String.Empty rather than null. Use VehicleLoginHistoryLatIsNull to
				// detect a database null.
				if (base.GetSystemString("VehicleLoginHistoryLat") == null)
					return String.Empty;
				return base.GetSystemString("VehicleLoginHistoryLat");
			}
			
			set
			{
				esColumnMetadata columnMetadata = this.Meta.Columns.FindByPropertyName("VehicleLoginHistoryLat");
				if (columnMetadata != null)
				{
					// Truncates to the column's declared length. For example, with a length of 20,
					// a 25-character value keeps its first 20 characters. A length of 0 or less
					// disables truncation.
					int maxLength = (int)columnMetadata.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString("VehicleLoginHistoryLat", value))
					this.OnPropertyChanged("VehicleLoginHistoryLat");
			}
		}
		#endregion
		
		#region VehicleLoginHistoryLong

		public virtual System.String VehicleLoginHistoryLongOrDefaultValue(System.String defaultValue)
		{
			// Same null check as the latitude variant: the fallback applies only when the stored
			// value is null, not when it is empty.
			if (base.GetSystemString("VehicleLoginHistoryLong") == null)
				return defaultValue;
			return this.VehicleLoginHistoryLong;
		}

		public virtual bool VehicleLoginHistoryLongIsNull
		{
			get
			{
				return base.GetSystemString("VehicleLoginHistoryLong") == null;
			}
		}

		/// <summary>
		/// Maps to VehicleLoginHistory.VehicleLoginHistoryLong
		/// </summary>
		virtual public System.String VehicleLoginHistoryLong
		{
			get
			{
				if (base.GetSystemString("VehicleLoginHistoryLong") == null)
					return String.Empty;
				return base.GetSystemString("VehicleLoginHistoryLong");
			}
			
			set
			{
				// Same length rule as VehicleLoginHistoryLat. If no metadata is found, the value
				// is stored uncut.
				esColumnMetadata columnMetadata = this.Meta.Columns.FindByPropertyName("VehicleLoginHistoryLong");
				if (columnMetadata != null)
				{
					int maxLength = (int)columnMetadata.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString("VehicleLoginHistoryLong", value))
					this.OnPropertyChanged("VehicleLoginHistoryLong");
			}
		}
		#endregion
		
		#region VehicleLoginHistoryStatus

		/// <summary>
		/// Maps to VehicleLoginHistory.VehicleLoginHistoryStatus
		/// </summary>
		virtual public System.Int32 VehicleLoginHistoryStatus
		{
			get
			{
				// Like IdVehicleLoginHistory, this throws when the status column is null, because
				// the non-nullable Int32 is read through .Value.
				return base.GetSystemInt32("VehicleLoginHistoryStatus").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("VehicleLoginHistoryStatus", value))
					this.OnPropertyChanged("VehicleLoginHistoryStatus");
			}
		}
		#endregion
		
		#region IdClient

		public virtual System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64("IdClient");
			}
			
			set
			{
				if(base.SetSystemInt64("IdClient", value))
					this.OnPropertyChanged("IdClient");
			}
		}
		#endregion
		
		#region IdVehicle

		public virtual System.Int64? IdVehicle
		{
			get
			{
				return base.GetSystemInt64("IdVehicle");
			}
			
			set
			{
				if(base.SetSystemInt64("IdVehicle", value))
					this.OnPropertyChanged("IdVehicle");
			}
		}
		#endregion
		
		#endregion

		#region String Properties

		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created lazily. Because the field is NonSerialized, it is null after
				// deserialization and is rebuilt here on first use.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
		#endregion

		#region Query Logic
		protected void InitQuery(VehicleLoginHistoryQuery query)
		{
			// Routes the query's loaded data back into this entity through OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;
			// Keeps a connection the query already has, such as one set by ForceDataBaseGroup or
			// ReadWriteDb, and otherwise lends it the entity's connection.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		#endregion
	
		[NonSerialized]
		private esStrings esstrings = null;

		protected override IMetadata Meta
		{
			// Metadata is fetched from VehicleLoginHistoryMetadata on every access. SetProperty,
			// the string setters and GetColumnLength depend on it to find columns by property
			// name.
			get { return VehicleLoginHistoryMetadata.Meta(); }
		}


		#region Query Properties
		public VehicleLoginHistoryQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new VehicleLoginHistoryQuery();	
					// Copies the entity's connection name onto the new query before InitQuery, so
					// a lazily created query targets the same database group as the entity.
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(this.query);
				}
				
				return this.query;
			}
		}
		#endregion
		
		private VehicleLoginHistoryQuery query = null;
		

		/// <summary>
		/// Loads an entity instance from the database using the 
		/// dynamic query API.
		/// </summary>
		/// <param name="query">VehicleLoginHistoryQuery</param>
		/// <returns>Returns true on success or false upon a query failure.</returns>
		public bool Load(VehicleLoginHistoryQuery query)
		{
			// Times the load in UTC. The interval, the row count 1 and the query's last SQL text
			// are passed to LogDatabasePerformance after the load returns, whether or not a row
			// was found.
			DateTime qsOn = DateTime.UtcNow;
			this.query = query;
			
			this.InitQuery(this.query);
			bool loadWasSuccessful = this.Query.Load();
			
			DateTime qsOff = DateTime.UtcNow;
			VehicleLoginHistory.LogDatabasePerformance(qsOn, qsOff, QueryTypes.Load, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			
			return loadWasSuccessful;
		}
		
		#region Metadata Properties
		
		/// <summary>
		/// Returns the column length given a specified property.
		/// </summary>
		/// <param name="columnName">The source columnName.</param>
		/// <returns>Returns the column length.</returns>
		public int GetColumnLength(string columnName)
		{
			// Looks up by property name, not by database column name. Unknown names and
			// non-character columns yield their CharacterMaxLength or 0, never an exception from
			// this method.
			esColumnMetadata columnMetadata = this.Meta.Columns.FindByPropertyName(columnName);
			
			if (columnMetadata != null)
				return (int)columnMetadata.CharacterMaxLength;
			else
				return 0;
		}
		#endregion
		
		#region String Property Names
		#region esStrings
		[Serializable]
		public sealed class esStrings
		{
			/// <summary>
			/// Text view over one entity. Reads format the typed values, and writes parse text and
			/// assign through the entity's typed setters, so truncation and change notification
			/// still apply.
			/// </summary>
			public esStrings(esVehicleLoginHistory entity)
			{
				this.entity = entity;
			}
			
			public String IdVehicleLoginHistory
			{
				get
				{
					System.Int64? data = entity.IdVehicleLoginHistory;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// For a non-nullable column, null or empty text leaves the current value
					// unchanged rather than clearing it. Convert.ToInt64 throws FormatException on
					// text such as "abc".
					if(value != null && value.Length > 0)
						entity.IdVehicleLoginHistory = Convert.ToInt64(value);
				}
			}
				
			public String IdDevice
			{
				get
				{
					System.Int64? data = entity.IdDevice;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// For a nullable column, null or empty text clears the value to null, unlike
					// the primary key setter above.
					if(value == null || value.Length == 0)
						entity.IdDevice = null;
					else
						entity.IdDevice = Convert.ToInt64(value);
				}
			}
				
			public String IdUser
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
				
			public String VehicleLoginHistoryDateTime
			{
				get
				{
					System.DateTime? data = entity.VehicleLoginHistoryDateTime;
					// Convert.ToString formats with the current culture, and the setter below
					// parses with Convert.ToDateTime in the same culture. A round trip is reliable
					// only when both run under the same culture.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.VehicleLoginHistoryDateTime = Convert.ToDateTime(value);
				}
			}
				
			public String VehicleLoginHistoryLat
			{
				get
				{
					System.String data = entity.VehicleLoginHistoryLat;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text is stored as null. Because the entity getter returns String.Empty
					// for null, reading it back here gives "" again.
					if(value == null || value.Length == 0)
						entity.VehicleLoginHistoryLat = null;
					else
						entity.VehicleLoginHistoryLat = Convert.ToString(value);
				}
			}
				
			public String VehicleLoginHistoryLong
			{
				get
				{
					System.String data = entity.VehicleLoginHistoryLong;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.VehicleLoginHistoryLong = null;
					else
						entity.VehicleLoginHistoryLong = Convert.ToString(value);
				}
			}
				
			public String VehicleLoginHistoryStatus
			{
				get
				{
					System.Int32? data = entity.VehicleLoginHistoryStatus;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text leaves the status unchanged, because the column is a non-nullable
					// Int32.
					if(value != null && value.Length > 0)
						entity.VehicleLoginHistoryStatus = Convert.ToInt32(value);
				}
			}
				
			public String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64(value);
				}
			}
				
			public String IdVehicle
			{
				get
				{
					System.Int64? data = entity.IdVehicle;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IdVehicle = null;
					else
						entity.IdVehicle = Convert.ToInt64(value);
				}
			}
			

			/// <summary>
			/// The entity whose typed properties every member of this view reads and writes. It is
			/// set once in the constructor.
			/// </summary>
			private esVehicleLoginHistory entity;
		}
		#endregion
		
		#endregion
	}
}
