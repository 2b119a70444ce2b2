/*
 * An abstract EntitySpaces entity for one photo row tied to an equipment transaction, exposing
 * twelve columns as typed properties and as a string view. The connection name comes from the
 * session's SQL1 lookup for the current database group. ForceDataBaseGroup changes that group and
 * should run before loading, since later queries copy the name. LoadByPrimaryKey fetches one row
 * by its Int64 key, either through a dynamic query or a stored procedure. Dynamic loads pass
 * through Load, which times the query and logs it. SetProperty routes strings through esStrings
 * for parsing and assigns other values only when their runtime type matches the column.
 */
using System;
using System.Data;
using System.Collections;
using System.ComponentModel;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esEquipmentTransactionPhoto : esEntity
	{
		/// <summary>
		/// Database group passed to the connection-name lookup; field initializers run before the
		/// constructor body, so construction always uses group 0.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		public esEquipmentTransactionPhoto()
		{
			// Picks the connection name for group 0; the caller labels itself "Constructor" in the
			// lookup arguments.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "EquipmentTransactionPhoto", "Constructor");
		}

		/// <summary>
		/// Stores the group and recomputes the connection name, so later dynamic loads and a Query
		/// created afterwards use it; a Query built before this call keeps its old name.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "EquipmentTransactionPhoto", "ForceDataBaseGroup");
		}

		public object GetColumn(string columnName)
		{
			// The raw base value is passed through GlobalMetadata.GetColumnCheck together with the
			// column name before it is returned.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		/// <summary>
		/// Chooses the load path from the access type already configured on this entity's
		/// connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(Int64 idEquipmentTransactionPhoto)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idEquipmentTransactionPhoto);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idEquipmentTransactionPhoto);
		}

		/// <summary>
		/// Same as the other overload, but the caller picks the access type instead of the
		/// connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, Int64 idEquipmentTransactionPhoto)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idEquipmentTransactionPhoto);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idEquipmentTransactionPhoto);
		}

		private bool LoadByPrimaryKeyDynamic(Int64 idEquipmentTransactionPhoto)
		{
			EquipmentTransactionPhotoQuery query = new EquipmentTransactionPhotoQuery();
			// The new query gets this entity's forced group; ReadWriteDb is then applied, which
			// may change the query's connection name.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			// Copies the query's connection name back onto the entity, so later work on this
			// entity uses the same connection as the load.
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdEquipmentTransactionPhoto == idEquipmentTransactionPhoto);
			// Goes through Load, which also wires the query to this entity and logs timing.
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(Int64 idEquipmentTransactionPhoto)
		{
			esParameters parms = new esParameters();
			// The parameter name matches the property name; the procedure comes from
			// es.spLoadByPrimaryKey. This path is not timed or logged.
			parms.Add("IdEquipmentTransactionPhoto", idEquipmentTransactionPhoto);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		public override void SetProperties(IDictionary values)
		{
			// Each key must be a string; the foreach cast throws InvalidCastException for any
			// other key type. Keys are applied in the dictionary's enumeration order.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// Names are matched to property names in the metadata first; other names fall through
			// to the raw-column branch at the end.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string values go through the esStrings setters, which parse the text.
				// Null or empty text clears nullable columns. Columns IdEquipmentTransactionPhoto,
				// EquipmentTransactionPhotoCreatedDate, EquipmentTransactionPhotoStatus and
				// EquipmentTransactionPhotoCreatedDateIdTimeZone keep their old value.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdEquipmentTransactionPhoto":
							this.str.IdEquipmentTransactionPhoto = (string)value;
							break;
						case "IdEquipmentTransaction":
							this.str.IdEquipmentTransaction = (string)value;
							break;
						case "IdFileLocation":
							this.str.IdFileLocation = (string)value;
							break;
						case "EquipmentTransactionPhotoCreatedDate":
							this.str.EquipmentTransactionPhotoCreatedDate = (string)value;
							break;
						case "EquipmentTransactionPhotoCreatedBy":
							this.str.EquipmentTransactionPhotoCreatedBy = (string)value;
							break;
						case "IdUser":
							this.str.IdUser = (string)value;
							break;
						case "EquipmentTransactionPhotoStatus":
							this.str.EquipmentTransactionPhotoStatus = (string)value;
							break;
						case "EquipmentTransactionPhotoLat":
							this.str.EquipmentTransactionPhotoLat = (string)value;
							break;
						case "EquipmentTransactionPhotoLong":
							this.str.EquipmentTransactionPhotoLong = (string)value;
							break;
						case "EquipmentTransactionPhotoLatLongReadTime":
							this.str.EquipmentTransactionPhotoLatLongReadTime = (string)value;
							break;
						case "IdDevice":
							this.str.IdDevice = (string)value;
							break;
						case "EquipmentTransactionPhotoCreatedDateIdTimeZone":
							this.str.EquipmentTransactionPhotoCreatedDateIdTimeZone = (string)value;
							break;
						default:
							break;
					}
				}
				else
				{
					// Typed values are assigned only on an exact runtime-type match. For example,
					// a boxed Int32 of 5 for IdUser is not Int64, so nothing is stored, but
					// OnPropertyChanged still fires. Non-string values for the three string
					// columns match no case and are ignored.
					switch (name)
					{
						case "IdEquipmentTransactionPhoto":
							if (value is System.Int64)
								this.IdEquipmentTransactionPhoto = (System.Int64)value;
							this.OnPropertyChanged("IdEquipmentTransactionPhoto");
							break;
						case "IdEquipmentTransaction":
							if (value is System.Int64)
								this.IdEquipmentTransaction = (System.Int64?)value;
							this.OnPropertyChanged("IdEquipmentTransaction");
							break;
						case "IdFileLocation":
							if (value is System.Int64)
								this.IdFileLocation = (System.Int64?)value;
							this.OnPropertyChanged("IdFileLocation");
							break;
						case "EquipmentTransactionPhotoCreatedDate":
							if (value is System.DateTime)
								this.EquipmentTransactionPhotoCreatedDate = (System.DateTime)value;
							this.OnPropertyChanged("EquipmentTransactionPhotoCreatedDate");
							break;
						case "IdUser":
							if (value is System.Int64)
								this.IdUser = (System.Int64?)value;
							this.OnPropertyChanged("IdUser");
							break;
						case "EquipmentTransactionPhotoStatus":
							if (value is System.Int32)
								this.EquipmentTransactionPhotoStatus = (System.Int32)value;
							this.OnPropertyChanged("EquipmentTransactionPhotoStatus");
							break;
						case "EquipmentTransactionPhotoLatLongReadTime":
							if (value is System.DateTime)
								this.EquipmentTransactionPhotoLatLongReadTime = (System.DateTime?)value;
							this.OnPropertyChanged("EquipmentTransactionPhotoLatLongReadTime");
							break;
						case "IdDevice":
							if (value is System.Int64)
								this.IdDevice = (System.Int64?)value;
							this.OnPropertyChanged("IdDevice");
							break;
						case "EquipmentTransactionPhotoCreatedDateIdTimeZone":
							if (value is System.Int64)
								this.EquipmentTransactionPhotoCreatedDateIdTimeZone = (System.Int64)value;
							this.OnPropertyChanged("EquipmentTransactionPhotoCreatedDateIdTimeZone");
							break;
						default:
							break;
					}
				}
			}
			else
				if (base.ContainsColumn(name))
					base.SetColumn(name, value);
				else
					throw new Exception("SetProperty Error: '" + name + "' not found");					
		}

		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created lazily on first access. The backing field is NonSerialized, so after
				// deserialization a fresh wrapper is built here.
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
				public esStrings(esEquipmentTransactionPhoto entity)
				{
					this.entity = entity;
				}
				
			public System.String IdEquipmentTransactionPhoto
			{
				get
				{
					System.Int64? data = entity.IdEquipmentTransactionPhoto;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					// The key is non-nullable, so null or empty text leaves it unchanged rather
					// than clearing it. "42" stores 42.
					if (value != null && value.Length > 0)
						entity.IdEquipmentTransactionPhoto = System.Convert.ToInt64(value);
				}
			}
			
			public System.String IdEquipmentTransaction
			{
				get
				{
					System.Int64? data = entity.IdEquipmentTransaction;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Nullable foreign key: empty text clears it to null; otherwise the text is
					// parsed as Int64.
					if(value == null || value.Length == 0)
						entity.IdEquipmentTransaction = null;
					else
						entity.IdEquipmentTransaction = System.Convert.ToInt64(value);
				}
			}
			
			public System.String IdFileLocation
			{
				get
				{
					System.Int64? data = entity.IdFileLocation;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.IdFileLocation = null;
					else
						entity.IdFileLocation = System.Convert.ToInt64(value);
				}
			}
			
			public System.String EquipmentTransactionPhotoCreatedDate
			{
				get
				{
					System.DateTime? data = entity.EquipmentTransactionPhotoCreatedDate;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Empty text is ignored because the typed date property is non-nullable;
					// parsing uses Convert.ToDateTime with the current culture.
					if (value != null && value.Length > 0)
						entity.EquipmentTransactionPhotoCreatedDate = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String EquipmentTransactionPhotoCreatedBy
			{
				get
				{
					System.String data = entity.EquipmentTransactionPhotoCreatedBy;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Empty text is stored as null, not as an empty string. The typed setter then
					// applies the column's length limit.
					if(value == null || value.Length == 0)
						entity.EquipmentTransactionPhotoCreatedBy = null;
					else
						entity.EquipmentTransactionPhotoCreatedBy = System.Convert.ToString(value);
				}
			}
			
			public System.String IdUser
			{
				get
				{
					System.Int64? data = entity.IdUser;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.IdUser = null;
					else
						entity.IdUser = System.Convert.ToInt64(value);
				}
			}
			
			public System.String EquipmentTransactionPhotoStatus
			{
				get
				{
					System.Int32? data = entity.EquipmentTransactionPhotoStatus;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					// The status is non-nullable, so empty text leaves it unchanged; "3" stores 3.
					if (value != null && value.Length > 0)
						entity.EquipmentTransactionPhotoStatus = System.Convert.ToInt32(value);
				}
			}
			
			public System.String EquipmentTransactionPhotoLat
			{
				get
				{
					System.String data = entity.EquipmentTransactionPhotoLat;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Empty text stores null, which EquipmentTransactionPhotoLatIsNull then
					// reports as true.
					if(value == null || value.Length == 0)
						entity.EquipmentTransactionPhotoLat = null;
					else
						entity.EquipmentTransactionPhotoLat = System.Convert.ToString(value);
				}
			}
			
			public System.String EquipmentTransactionPhotoLong
			{
				get
				{
					System.String data = entity.EquipmentTransactionPhotoLong;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.EquipmentTransactionPhotoLong = null;
					else
						entity.EquipmentTransactionPhotoLong = System.Convert.ToString(value);
				}
			}
			
			public System.String EquipmentTransactionPhotoLatLongReadTime
			{
				get
				{
					System.DateTime? data = entity.EquipmentTransactionPhotoLatLongReadTime;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Empty text clears the nullable read time; other text is parsed with
					// Convert.ToDateTime.
					if(value == null || value.Length == 0)
						entity.EquipmentTransactionPhotoLatLongReadTime = null;
					else
						entity.EquipmentTransactionPhotoLatLongReadTime = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String IdDevice
			{
				get
				{
					System.Int64? data = entity.IdDevice;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.IdDevice = null;
					else
						entity.IdDevice = System.Convert.ToInt64(value);
				}
			}
			
			public System.String EquipmentTransactionPhotoCreatedDateIdTimeZone
			{
				get
				{
					System.Int64? data = entity.EquipmentTransactionPhotoCreatedDateIdTimeZone;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Non-nullable, so empty text is ignored.
					if (value != null && value.Length > 0)
						entity.EquipmentTransactionPhotoCreatedDateIdTimeZone = System.Convert.ToInt64(value);
				}
			}
			private esEquipmentTransactionPhoto entity;
		}

		#region UpTo Members
		
		/// <summary>
		/// Cached related objects for each foreign key. The matching key setters reset them to null
		/// when the key changes, so a stale related object is not reused.
		/// </summary>
		[CLSCompliant(false)]
		protected internal EquipmentTransaction _UpToEquipmentTransactionByIdEquipmentTransaction;
		[CLSCompliant(false)]
		protected internal FileLocation _UpToFileLocationByIdFileLocation;
		[CLSCompliant(false)]
		protected internal User _UpToUserByIdUser;
		
		#endregion
		
		#region Query Logic
		
		protected void InitQuery(EquipmentTransactionPhotoQuery query)
		{
			// Routes load notifications for the query back to this entity through OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;
			// Keeps any connection the query already has; only a query without one borrows this
			// entity's connection.
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}

		public EquipmentTransactionPhotoQuery Query
		{
			get
			{
				// Built once and reused. The connection name is copied at creation only, so a
				// later ForceDataBaseGroup does not reach an existing query.
				if(this.query == null)
				{
					this.query = new EquipmentTransactionPhotoQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				return this.query;
			}
		}

		public bool Load(EquipmentTransactionPhotoQuery query)
		{
			DateTime dt1 = DateTime.UtcNow;
			// Replaces the cached query, so Query returns the passed query after this call.
			this.query = query;
			this.InitQuery(this.query);

			bool success = this.Query.Load();

			DateTime dt2 = DateTime.UtcNow;
			// Logs the elapsed UTC interval with a row count of 1 and the query's last SQL text,
			// whether or not a row was found.
			EquipmentTransactionPhoto.LogDatabasePerformance(dt1, dt2, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			return success;
		}

		private EquipmentTransactionPhotoQuery query;

		#endregion

		#region esDataMetaData

		protected override IMetadata Meta
		{
			get
			{
				// Metadata is obtained from EquipmentTransactionPhotoMetadata.Meta() on each
				// access.
				return EquipmentTransactionPhotoMetadata.Meta();
			}
		}

		/// <summary>
		/// Looks up by property name. Unknown names return 0; otherwise the metadata's
		/// CharacterMaxLength is returned as int.
		/// </summary>
		public int GetColumnLength(string columnName) 
		{
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);

			if (col != null)
				return (int)col.CharacterMaxLength;
				
			return 0;
		}

		#endregion

		#region Properties	
	
		public virtual Int64 IdEquipmentTransactionPhoto
		{
			get
			{
				// Reads the nullable column and takes .Value, so a null key throws
				// InvalidOperationException.
				return base.GetSystemInt64("IdEquipmentTransactionPhoto").Value;
			}
			
			set
			{
				if(base.SetSystemInt64("IdEquipmentTransactionPhoto", value))
				{
					this.OnPropertyChanged("IdEquipmentTransactionPhoto");
				}
			}
		}
		
		public virtual System.Int64? IdEquipmentTransaction
		{
			get
			{
				return base.GetSystemInt64("IdEquipmentTransaction");
			}
			
			set
			{
				// The base setter returns true only when the stored value changes; only then are
				// the cached related object and change notifications updated.
				if(base.SetSystemInt64("IdEquipmentTransaction", value))
				{
					this._UpToEquipmentTransactionByIdEquipmentTransaction = null;
					this.OnPropertyChanged("UpToEquipmentTransactionByIdEquipmentTransaction");
					this.OnPropertyChanged("IdEquipmentTransaction");
				}
			}
		}
		
		public virtual System.Int64? IdFileLocation
		{
			get
			{
				return base.GetSystemInt64("IdFileLocation");
			}
			
			set
			{
				if(base.SetSystemInt64("IdFileLocation", value))
				{
					this._UpToFileLocationByIdFileLocation = null;
					this.OnPropertyChanged("UpToFileLocationByIdFileLocation");
					this.OnPropertyChanged("IdFileLocation");
				}
			}
		}
		
		public virtual System.DateTime EquipmentTransactionPhotoCreatedDate
		{
			get
			{
				// A stored SqlDateTime.MinValue (1753-01-01) is reported as DateTime.MinValue.
				// Reading a null column throws, because .Value is taken.
				System.DateTime _data = base.GetSystemDateTime("EquipmentTransactionPhotoCreatedDate").Value;
				if (_data == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					_data = System.DateTime.MinValue;
				return _data;
			}
			
			set
			{
				// Dates earlier than SqlDateTime.MinValue are raised to it. For example, setting
				// DateTime.MinValue stores 1753-01-01, and the getter turns that back into
				// DateTime.MinValue.
				System.DateTime? _dataMin = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if (value < _dataMin)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime("EquipmentTransactionPhotoCreatedDate", value))
				{
					this.OnPropertyChanged("EquipmentTransactionPhotoCreatedDate");
				}
			}
		}
		
		public virtual System.String EquipmentTransactionPhotoCreatedBy
		{
			get
			{
				// Null in the column reads as an empty string, so this getter cannot tell null
				// from empty.
				return base.GetSystemString("EquipmentTransactionPhotoCreatedBy") ?? string.Empty;
			}
			
			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("EquipmentTransactionPhotoCreatedBy");
				if (colmeta != null)
				{
					// Text longer than a positive column length is cut. With a limit of 20, a
					// 25-character value keeps its first 20 characters. A length of zero or less
					// skips the cut.
					System.Int32 maxLInt = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > maxLInt && maxLInt > 0)
						value = value.Substring(0, maxLInt); // Trim
				}
				if(base.SetSystemString("EquipmentTransactionPhotoCreatedBy", value))
				{
					this.OnPropertyChanged("EquipmentTransactionPhotoCreatedBy");
				}
			}
		}
		
		public virtual System.Int64? IdUser
		{
			get
			{
				return base.GetSystemInt64("IdUser");
			}
			
			set
			{
				if(base.SetSystemInt64("IdUser", value))
				{
					this._UpToUserByIdUser = null;
					this.OnPropertyChanged("UpToUserByIdUser");
					this.OnPropertyChanged("IdUser");
				}
			}
		}
		
		public virtual System.Int32 EquipmentTransactionPhotoStatus
		{
			get
			{
				return base.GetSystemInt32("EquipmentTransactionPhotoStatus").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("EquipmentTransactionPhotoStatus", value))
				{
					this.OnPropertyChanged("EquipmentTransactionPhotoStatus");
				}
			}
		}
		
		/// <summary>
		/// Unlike the property getter, this can tell a null column apart: it returns the caller's
		/// default for null and the stored text otherwise.
		/// </summary>
		public virtual System.String EquipmentTransactionPhotoLatOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString("EquipmentTransactionPhotoLat") == null)
				return defaultValue;
			return this.EquipmentTransactionPhotoLat;
		}
		
		public virtual bool EquipmentTransactionPhotoLatIsNull
		{
			get
			{
				return base.GetSystemString("EquipmentTransactionPhotoLat") == null;
			}
		}
		
		public virtual System.String EquipmentTransactionPhotoLat
		{
			get
			{
				return base.GetSystemString("EquipmentTransactionPhotoLat") ?? string.Empty;
			}
			
			set
			{
				// Same truncation rule as EquipmentTransactionPhotoCreatedBy, using this column's
				// own length from the metadata.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("EquipmentTransactionPhotoLat");
				if (colmeta != null)
				{
					System.Int32 maxLInt = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > maxLInt && maxLInt > 0)
						value = value.Substring(0, maxLInt); // Trim
				}
				if(base.SetSystemString("EquipmentTransactionPhotoLat", value))
				{
					this.OnPropertyChanged("EquipmentTransactionPhotoLat");
				}
			}
		}
		
		public virtual System.String EquipmentTransactionPhotoLongOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString("EquipmentTransactionPhotoLong") == null)
				return defaultValue;
			return this.EquipmentTransactionPhotoLong;
		}
		
		public virtual bool EquipmentTransactionPhotoLongIsNull
		{
			get
			{
				return base.GetSystemString("EquipmentTransactionPhotoLong") == null;
			}
		}
		
		public virtual System.String EquipmentTransactionPhotoLong
		{
			get
			{
				return base.GetSystemString("EquipmentTransactionPhotoLong") ?? string.Empty;
			}
			
			set
			{
				// Truncated to the column's positive maximum length before storing; a null value
				// passes through unchanged.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("EquipmentTransactionPhotoLong");
				if (colmeta != null)
				{
					System.Int32 maxLInt = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > maxLInt && maxLInt > 0)
						value = value.Substring(0, maxLInt); // Trim
				}
				if(base.SetSystemString("EquipmentTransactionPhotoLong", value))
				{
					this.OnPropertyChanged("EquipmentTransactionPhotoLong");
				}
			}
		}
		
		public virtual System.DateTime? EquipmentTransactionPhotoLatLongReadTime
		{
			get
			{
				System.DateTime? _data = base.GetSystemDateTime("EquipmentTransactionPhotoLatLongReadTime");
				// Only a stored SqlDateTime.MinValue is mapped to DateTime.MinValue; a null column
				// stays null.
				if (_data.HasValue && _data.Value == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					_data = System.DateTime.MinValue;
				return _data;
			}
			
			set
			{
				System.DateTime? _dataMin = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				// A lifted comparison with null is false, so assigning null skips the clamp and
				// clears the column.
				if (value < _dataMin)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime("EquipmentTransactionPhotoLatLongReadTime", value))
				{
					this.OnPropertyChanged("EquipmentTransactionPhotoLatLongReadTime");
				}
			}
		}
		
		public virtual System.Int64? IdDevice
		{
			get
			{
				return base.GetSystemInt64("IdDevice");
			}
			
			set
			{
				// Unlike the other foreign-key setters, this one clears no cached related object.
				if(base.SetSystemInt64("IdDevice", value))
				{
					this.OnPropertyChanged("IdDevice");
				}
			}
		}
		
		public virtual System.Int64 EquipmentTransactionPhotoCreatedDateIdTimeZone
		{
			get
			{
				// Non-nullable read: .Value throws InvalidOperationException if the column holds
				// null, for example on a new unsaved entity.
				return base.GetSystemInt64("EquipmentTransactionPhotoCreatedDateIdTimeZone").Value;
			}
			
			set
			{
				if(base.SetSystemInt64("EquipmentTransactionPhotoCreatedDateIdTimeZone", value))
				{
					this.OnPropertyChanged("EquipmentTransactionPhotoCreatedDateIdTimeZone");
				}
			}
		}
		
		#endregion
		
		/// <summary>
		/// Excluded from serialization; the str getter rebuilds it when needed.
		/// </summary>
		[NonSerialized]
		esStrings esstrings = null;
	}
}
