/*
 * Holds one GpsDevice row and loads it by its Int64 key, using either a dynamic query or a stored
 * procedure. It exposes each column as a typed property stored in the base entity's column store.
 * Its named SQL connection comes from SessionData.GetSqlConnName, using SQL1 and a database group
 * that is 0 until ForceDataBaseGroup changes it. String setters trim to the column's metadata
 * length, and the date setter clamps to the SQL Server minimum. The nested esStrings wrapper
 * converts each column to and from text. Every load goes through a GpsDeviceQuery that is hooked
 * to this entity's connection and load callback, then timed and logged.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using EntitySpaces.Interfaces;
using DataAccess;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;
namespace BusinessObjects
{

	[Serializable]
	abstract public class esGpsDevice : esEntity
	{
		/// <summary>
		/// Field initialisers have run but nothing has set forceDatabaseGroup yet, so the name is
		/// always resolved for group 0 here; ForceDataBaseGroup resolves it again.
		/// </summary>
		public esGpsDevice()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "GpsDevice", "Constructor");
		}
	
		/// <summary>
		/// Database group passed to GetSqlConnName; it is also handed to the query built in
		/// LoadByPrimaryKeyDynamic, and the collection pushes its own group in through
		/// ForceDataBaseGroup.
		/// </summary>
		internal int forceDatabaseGroup;
		/// <summary>
		/// Cached query, created on first use of Query or replaced by each Load call.
		/// </summary>
		private GpsDeviceQuery query;
	
		/// <summary>
		/// The connection name is recomputed at once; a query already cached in the query field
		/// keeps the name it copied earlier.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "GpsDevice", "ForceDataBaseGroup");   
		}
		
		/// <summary>
		/// The raw value from the base entity is passed, with its column name, to
		/// GlobalMetadata.GetColumnCheck, and that result is returned.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName) , columnName );
		}
		
		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
	    /// <remarks>
	    /// For best performance, set <see cref="SqlAccessType"/> to <ref>SqlAccessType.StoredProcedure</ref>,
	    /// and ensure stored procedures exist in the database for all sql access types, load, add, update or delete 
		/// </remarks>
		/// <example>
		/// 
		///     BusinessObjects.GpsDevice obj = new BusinessObjects.GpsDevice();
		///     obj.LoadByPrimaryKey(
		///		   1
		///     );
		///     
		/// </example>	
	    /// <returns>true if the entity is successfully loaded from the database.</returns>
		/// <param name="idGpsDevice"></param>
		virtual public bool LoadByPrimaryKey( System.Int64 idGpsDevice)
		{
			// The access type comes from the entity's connection settings; anything other than
			// DynamicSQL uses the stored procedure.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic( idGpsDevice);
			else
				return LoadByPrimaryKeyStoredProcedure( idGpsDevice);
		}

		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
	    /// <remarks>
	    /// For best performance, set <see cref="SqlAccessType"/> to <ref>SqlAccessType.StoredProcedure</ref>,
	    /// and ensure stored procedures exist for load/add/update/delete in the database  
		/// </remarks>
	    /// <returns>true if the entity is successfully loaded from the database.</returns>
		/// <param name="sqlAccessType">An overriding <see cref="SqlAccessType"/> instance</param> 
		/// <param name="idGpsDevice"></param>
		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idGpsDevice)
		{
			// Same routing, but the caller's access type replaces the connection setting for this
			// one call.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic( idGpsDevice);
			else
				return LoadByPrimaryKeyStoredProcedure( idGpsDevice);
		}
		
		private bool LoadByPrimaryKeyDynamic(System.Int64 idGpsDevice)
		{
			// A new query starts on SQL1RO; ForceDataBaseGroup and ReadWriteDb move it to SQL1
			// with this entity's group.
			GpsDeviceQuery query = new GpsDeviceQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			// Copying the query's connection name back keeps the entity's later work on the same
			// connection as the load.
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdGpsDevice == idGpsDevice);
			// Goes through Load(GpsDeviceQuery), so the query is cached, hooked and logged.
			return this.Load(query);
		}		
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idGpsDevice)
		{
			// The parameter name must match what es.spLoadByPrimaryKey expects; this path leaves
			// the connection name unchanged.
			esParameters parms = new esParameters();
			parms.Add("IdGpsDevice",idGpsDevice);		
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#region SetProperties from IDictionary
		/// <summary>
		/// Each key is cast to string, and a non-string key throws; an unknown name throws from
		/// SetProperty partway through, leaving the earlier keys already applied.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Known columns take either text, which is parsed by the esStrings wrapper, or a typed
		/// value. For example, "42" for IdClient becomes 42L, and 42L itself is assigned directly.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null also takes this branch, so esStrings decides how null is handled for each
				// column.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdGpsDevice": this.str.IdGpsDevice = (string)value; break;							
						case "GpsDeviceImei": this.str.GpsDeviceImei = (string)value; break;							
						case "GpsDeviceId": this.str.GpsDeviceId = (string)value; break;							
						case "GpsDeviceSimNumber": this.str.GpsDeviceSimNumber = (string)value; break;							
						case "GpsDeviceMobileNumber": this.str.GpsDeviceMobileNumber = (string)value; break;							
						case "GpsCreatedDate": this.str.GpsCreatedDate = (string)value; break;							
						case "GpsCreatedBy": this.str.GpsCreatedBy = (string)value; break;							
						case "IdClient": this.str.IdClient = (string)value; break;							
						case "GpsDeviceName": this.str.GpsDeviceName = (string)value; break;	
					}
				}
				else
				{
					// Only the three non-string columns are handled here. A value of another CLR
					// type, such as an Int32 for IdGpsDevice, fails the type test and is not
					// assigned, but OnPropertyChanged is still raised.
					switch (name)
					{
						case "IdGpsDevice":
						
							if (value == null || value is System.Int64)
								this.IdGpsDevice = (System.Int64)value;
							OnPropertyChanged("IdGpsDevice");
							break;
						
						case "GpsCreatedDate":
						
							if (value == null || value is System.DateTime)
								this.GpsCreatedDate = (System.DateTime)value;
							OnPropertyChanged("GpsCreatedDate");
							break;
						
						case "IdClient":
						
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break;
					
						// Non-string values for string columns end up here and are ignored without
						// an error.
						default:
							break;
					}
				}
			}
			else
			{
				// Custom added column?
				if (this.ContainsColumn(name))
				{
					// The name is not in the metadata but exists as a column on this entity, so it
					// is written untyped.
					this.SetColumn(name, value);
				}
				else
				{
					// A name found neither in the metadata nor among the entity's columns is
					// rejected.
					throw new Exception("SetProperty Error: '" + name + "' not found");						
				}
			}
		}
		#endregion
		
		
		/// <summary>
		/// Maps to GpsDevice.IdGpsDevice
		/// </summary>
		virtual public System.Int64 IdGpsDevice
		{
			get
			{
				// Uses .Value on the nullable result, so reading a null key column throws
				// InvalidOperationException.
				return base.GetSystemInt64("IdGpsDevice").Value;
			}
			
			set
			{
				// Change notification fires only when the base setter reports that the stored
				// value changed.
				if(base.SetSystemInt64("IdGpsDevice", value))
					this.OnPropertyChanged("IdGpsDevice");
			}
		}
		
		/// <summary>
		/// Maps to GpsDevice.GpsDeviceImei
		/// </summary>
		virtual public System.String GpsDeviceImei
		{
			get
			{
				// Null is read as an empty string; use GpsDeviceImeiIsNull to tell a null column
				// from an empty one.
				return base.GetSystemString("GpsDeviceImei") == null ? String.Empty : base.GetSystemString("GpsDeviceImei");
			}
			
			set
			{
				// If the metadata length is positive the value is cut to fit. For example, with a
				// length of 15 a 20-character value keeps its first 15 characters. A length of 0
				// or less means no cut.
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("GpsDeviceImei");
				if (col != null)
				{
					Int32 maxLength = (int)col.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}

				if(base.SetSystemString("GpsDeviceImei", value))
					this.OnPropertyChanged("GpsDeviceImei");
			}
		}

		/// <summary>
		/// Falls back to the caller's default only when the stored column is null, not when it is
		/// empty.
		/// </summary>
		public virtual System.String GpsDeviceImeiOrDefaultValue(System.String defaultValue) { return this.GpsDeviceImeiIsNull ? defaultValue : this.GpsDeviceImei; }
		
		/// <summary>
		/// Reads the raw column rather than the property, because the property never returns null.
		/// </summary>
		virtual public bool GpsDeviceImeiIsNull
		{
			get
			{
				return base.GetSystemString("GpsDeviceImei") == null;
			}		
		}
		
		/// <summary>
		/// Maps to GpsDevice.GpsDeviceId
		/// </summary>
		virtual public System.String GpsDeviceId
		{
			get
			{
				return base.GetSystemString("GpsDeviceId") == null ? String.Empty : base.GetSystemString("GpsDeviceId");
			}
			
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("GpsDeviceId");
				if (col != null)
				{
					// Same length rule as GpsDeviceImei: a positive metadata length truncates and
					// 0 disables the limit.
					Int32 maxLength = (int)col.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}

				if(base.SetSystemString("GpsDeviceId", value))
					this.OnPropertyChanged("GpsDeviceId");
			}
		}
		
		/// <summary>
		/// Maps to GpsDevice.GpsDeviceSimNumber
		/// </summary>
		virtual public System.String GpsDeviceSimNumber
		{
			get
			{
				return base.GetSystemString("GpsDeviceSimNumber") == null ? String.Empty : base.GetSystemString("GpsDeviceSimNumber");
			}
			
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("GpsDeviceSimNumber");
				if (col != null)
				{
					Int32 maxLength = (int)col.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}

				if(base.SetSystemString("GpsDeviceSimNumber", value))
					this.OnPropertyChanged("GpsDeviceSimNumber");
			}
		}

		public virtual System.String GpsDeviceSimNumberOrDefaultValue(System.String defaultValue) { return this.GpsDeviceSimNumberIsNull ? defaultValue : this.GpsDeviceSimNumber; }
		
		virtual public bool GpsDeviceSimNumberIsNull
		{
			get
			{
				return base.GetSystemString("GpsDeviceSimNumber") == null;
			}		
		}
		
		/// <summary>
		/// Maps to GpsDevice.GpsDeviceMobileNumber
		/// </summary>
		virtual public System.String GpsDeviceMobileNumber
		{
			get
			{
				return base.GetSystemString("GpsDeviceMobileNumber") == null ? String.Empty : base.GetSystemString("GpsDeviceMobileNumber");
			}
			
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("GpsDeviceMobileNumber");
				if (col != null)
				{
					Int32 maxLength = (int)col.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}

				if(base.SetSystemString("GpsDeviceMobileNumber", value))
					this.OnPropertyChanged("GpsDeviceMobileNumber");
			}
		}

		public virtual System.String GpsDeviceMobileNumberOrDefaultValue(System.String defaultValue) { return this.GpsDeviceMobileNumberIsNull ? defaultValue : this.GpsDeviceMobileNumber; }
		
		virtual public bool GpsDeviceMobileNumberIsNull
		{
			get
			{
				return base.GetSystemString("GpsDeviceMobileNumber") == null;
			}		
		}
		
		/// <summary>
		/// Maps to GpsDevice.GpsCreatedDate
		/// </summary>
		virtual public System.DateTime GpsCreatedDate
		{
			get
			{
				// Uses data.Value, so a null column throws. A stored SqlDateTime.MinValue is
				// turned back into DateTime.MinValue.
				System.DateTime? data = base.GetSystemDateTime("GpsCreatedDate");
				if (data != null && data == SqlDateTime.MinValue.Value)
					return DateTime.MinValue;
				return data.Value;
			}
			
			set
			{
				// Dates before 1753-01-01 are raised to SqlDateTime.MinValue. For example,
				// DateTime.MinValue is stored as 1753-01-01 and the getter returns
				// DateTime.MinValue again, so the value round-trips.
				if (value < SqlDateTime.MinValue.Value)
					value = SqlDateTime.MinValue.Value;

				if(base.SetSystemDateTime("GpsCreatedDate", value))
					this.OnPropertyChanged("GpsCreatedDate");
			}
		}

		/// <summary>
		/// Maps to GpsDevice.GpsCreatedBy
		/// </summary>
		virtual public System.String GpsCreatedBy
		{
			get
			{
				return base.GetSystemString("GpsCreatedBy") == null ? String.Empty : base.GetSystemString("GpsCreatedBy");
			}
			
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("GpsCreatedBy");
				if (col != null)
				{
					Int32 maxLength = (int)col.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}

				if(base.SetSystemString("GpsCreatedBy", value))
					this.OnPropertyChanged("GpsCreatedBy");
			}
		}

		/// <summary>
		/// Maps to GpsDevice.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				// Nullable, so a null column is passed through as null instead of throwing.
				return base.GetSystemInt64("IdClient");
			}
			
			set
			{
				if(base.SetSystemInt64("IdClient", value))
					this.OnPropertyChanged("IdClient");
			}
		}
		
		/// <summary>
		/// Maps to GpsDevice.GpsDeviceName
		/// </summary>
		virtual public System.String GpsDeviceName
		{
			get
			{
				return base.GetSystemString("GpsDeviceName") == null ? String.Empty : base.GetSystemString("GpsDeviceName");
			}
			
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("GpsDeviceName");
				if (col != null)
				{
					Int32 maxLength = (int)col.CharacterMaxLength;
					// Same truncation as the other string setters, driven by this column's
					// CharacterMaxLength.
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}

				if(base.SetSystemString("GpsDeviceName", value))
					this.OnPropertyChanged("GpsDeviceName");
			}
		}

		public virtual System.String GpsDeviceNameOrDefaultValue(System.String defaultValue) { return this.GpsDeviceNameIsNull ? defaultValue : this.GpsDeviceName; }
		
		virtual public bool GpsDeviceNameIsNull
		{
			get
			{
				return base.GetSystemString("GpsDeviceName") == null;
			}		
		}
		
		/// <summary>
		/// Not serialized; after deserialization the str getter finds it null and builds a new
		/// wrapper.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		
		[System.ComponentModel.Browsable(false)]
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
		/// Text view used by SetProperty for string and null input. IdGpsDevice and GpsCreatedDate
		/// ignore null or empty text and keep their value, while the other columns store null for
		/// it. Convert.ToInt64 and Convert.ToDateTime throw on text they cannot parse.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esGpsDevice entity)
			{
				this.entity = entity;
			}
			
			public System.String IdGpsDevice
			{
				get
				{
					// Reads through the typed property, so a null key column throws there before
					// any conversion.
					System.Int64? data = entity.IdGpsDevice;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// For example, "" leaves the key as it was, and "17" sets it to 17L.
					if (value != null && value.Length > 0)
						entity.IdGpsDevice = Convert.ToInt64( value );
				}
			}
			
			public System.String GpsDeviceImei
			{
				get
				{
					// The entity getter already maps null to an empty string, so a null column is
					// shown as "".
					System.String data = entity.GpsDeviceImei;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if( value == null || value.Length == 0)
						entity.GpsDeviceImei = null;
					else
						entity.GpsDeviceImei = Convert.ToString(value);
				}
			}
			
			public System.String GpsDeviceId
			{
				get
				{
					System.String data = entity.GpsDeviceId;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if( value == null || value.Length == 0)
						entity.GpsDeviceId = null;
					else
						entity.GpsDeviceId = Convert.ToString(value);
				}
			}
			
			public System.String GpsDeviceSimNumber
			{
				get
				{
					System.String data = entity.GpsDeviceSimNumber;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if( value == null || value.Length == 0)
						entity.GpsDeviceSimNumber = null;
					else
						entity.GpsDeviceSimNumber = Convert.ToString(value);
				}
			}
			
			public System.String GpsDeviceMobileNumber
			{
				get
				{
					System.String data = entity.GpsDeviceMobileNumber;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if( value == null || value.Length == 0)
						entity.GpsDeviceMobileNumber = null;
					else
						entity.GpsDeviceMobileNumber = Convert.ToString(value);
				}
			}
			
			public System.String GpsCreatedDate
			{
				get
				{
					System.DateTime? data = entity.GpsCreatedDate;
					// The boxed date is formatted with the current culture, and the setter parses
					// text with the current culture too.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value != null && value.Length > 0)
						entity.GpsCreatedDate = Convert.ToDateTime( value );
				}
			}
			
			public System.String GpsCreatedBy
			{
				get
				{
					System.String data = entity.GpsCreatedBy;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if( value == null || value.Length == 0)
						entity.GpsCreatedBy = null;
					else
						entity.GpsCreatedBy = Convert.ToString(value);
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
					// Empty text clears IdClient to null; otherwise the text must parse as a
					// 64-bit integer.
					if( value == null || value.Length == 0)
						entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64( value );
				}
			}
			
			public System.String GpsDeviceName
			{
				get
				{
					System.String data = entity.GpsDeviceName;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if( value == null || value.Length == 0)
						entity.GpsDeviceName = null;
					else
						entity.GpsDeviceName = Convert.ToString(value);
				}
			}
			
			
			/// <summary>
			/// Back-reference that every getter and setter works through.
			/// </summary>
			private esGpsDevice entity;
		}
		
		/// <summary>
		/// Column metadata, including CharacterMaxLength for truncation, is read from
		/// GpsDeviceMetadata.
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return GpsDeviceMetadata.Meta();
			}
		}

		public GpsDeviceQuery Query
		{
			get
			{
				// Built once. The copied connection name replaces the SQL1RO name chosen by the
				// query's constructor.
				if (query == null)
				{
					query = new GpsDeviceQuery();
					query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(query);
				}
				return query;
			}
		}
		
		/// <summary>
		/// Replaces the cached query, so Query returns this one from now on. The query is hooked
		/// and loaded, then the elapsed UTC time is logged with a row count of 1 whether or not a
		/// row was found.
		/// </summary>
		public bool Load(GpsDeviceQuery query)
		{
			DateTime t1 = DateTime.UtcNow;
			this.query = query;
			this.InitQuery(this.query); 
			bool success = Query.Load();
			DateTime t2 = DateTime.UtcNow;
						
			GpsDevice.LogDatabasePerformance(t1, t2, QueryTypes.Load, 1, Query.es.LastQuery);
			
			return success;
		}

		/// <summary>
		/// Sends the query's loaded data to OnQueryLoaded. The entity's connection is assigned only
		/// when the query has none, so a connection set beforehand is kept.
		/// </summary>
		protected void InitQuery(GpsDeviceQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		#region GetColumnLength Methods
		/// <summary>
		/// Returns 0 for names missing from the metadata; otherwise it returns the metadata's
		/// CharacterMaxLength as an int.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			if (col != null)
			{
				return (int)col.CharacterMaxLength;
			}

			return 0;
		}
		#endregion
	}
}
