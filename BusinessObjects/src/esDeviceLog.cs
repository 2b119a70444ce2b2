/*
 * Maps one DeviceLog row to an EntitySpaces entity with typed and text-based property access. Each
 * instance resolves its connection name through SessionData. It starts on the read-write SQL2
 * target, and ForceDataBaseGroup switches it to a chosen database group that the queries it builds
 * then inherit. Loads go through DeviceLogQuery: InitQuery wires the query's load callback back to
 * this entity and lends it the entity's connection when it has none, and Load times the call and
 * logs it. Typed setters raise change notifications when the base setter reports a change, and the
 * nested esStrings class converts text to and from those typed properties.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlTypes;
using System.Collections;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'DeviceLog' table
	/// </summary>

	[Serializable]
	public abstract class esDeviceLog : EntitySpaces.Core.esEntity
	{
		/// <summary>
		/// Field initializers run before this body, so the group passed here is always -1; a
		/// specific group takes effect only after ForceDataBaseGroup.
		/// </summary>
		public esDeviceLog()
		{	
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, this.forceDatabaseGroup, "DeviceLog", "Constructor");
			
		}
		
		/// <summary>
		/// Stores the group and recomputes the connection name against SQL2, so later primary-key
		/// loads and the Query property use that group; a collection's Load calls this on each
		/// loaded entity when its group is above zero.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, this.forceDatabaseGroup, "DeviceLog", "ForceDataBaseGroup");
		}
		/// <summary>
		/// -1 means no forced group; the value is copied into every query built by
		/// LoadByPrimaryKeyDynamic.
		/// </summary>
		internal int forceDatabaseGroup = -1;
		
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		#region LoadByPrimaryKey

		/// <summary>
		/// Picks the dynamic-SQL path or the stored-procedure path from the connection's configured
		/// access type and returns the result of that load.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idDeviceLog)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idDeviceLog);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idDeviceLog);
		}
		
		/// <summary>
		/// Same choice, but the caller names the access type instead of reading it from the
		/// connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idDeviceLog)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idDeviceLog);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idDeviceLog);
		}        
		
		private bool LoadByPrimaryKeyDynamic(System.Int64 idDeviceLog)
		{
		    DeviceLogQuery query = new DeviceLogQuery();
		    // The group is set before ReadWriteDb so the read-write connection name is resolved
		    // for the same group; the query starts on the read-only target chosen by its
		    // constructor.
		    query.ForceDataBaseGroup(this.forceDatabaseGroup);
		    query.ReadWriteDb();
			    // The entity adopts the query's read-write connection name, so it keeps pointing
			    // at the database the row was loaded from.
			    this.es.Connection.Name = query.es2.Connection.Name;
		                    query.Where(query.IdDeviceLog == idDeviceLog);
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idDeviceLog)
		{
            esParameters parms = new esParameters();
			parms.Add("IdDeviceLog", idDeviceLog);
			// The procedure name comes from the framework's spLoadByPrimaryKey setting, and the
			// key is passed as the parameter IdDeviceLog.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion

		#region SetProperties

		/// <summary>
		/// Each key must be a string because the foreach casts keys to string. Values are applied
		/// one at a time through SetProperty, so an unknown name throws part way through and leaves
		/// earlier values set.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys) 
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Null and string values go through the esStrings converters, so text can be parsed into a
		/// column and null can clear it; other values must already have the column's CLR type.
		/// Names that are columns but not mapped properties go to SetColumn, and any other name
		/// throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (Meta.Columns.FindByPropertyName(name) != null)
			{
                if (value == null || value is string)
                {
				switch (name)
				{
						// Null reaches the str setters too: IdDeviceLog and DeviceLogDate ignore
						// null or empty text, the nullable columns are cleared, and non-numeric
						// text for an Int64 column makes Convert.ToInt64 throw.
						case "IdDeviceLog":			this.str.IdDeviceLog = (string)value;			break;						
						case "IdDevice":			this.str.IdDevice = (string)value;			break;						
						case "DeviceIdUser":			this.str.DeviceIdUser = (string)value;			break;						
						case "DeviceIdClient":			this.str.DeviceIdClient = (string)value;			break;						
						case "DeviceLog":			this.str.DeviceLog = (string)value;			break;						
						case "DeviceLogDate":			this.str.DeviceLogDate = (string)value;			break;						
				}
				}
				else
				{
				switch (name)
				{
							case "IdDeviceLog":
						
							// A value of another type, such as the Int32 5, skips the assignment
							// but still raises the change notification below.
							if (value == null || value is System.Int64)
							
								this.IdDeviceLog = (System.Int64)value;

							OnPropertyChanged("IdDeviceLog");
							
							break;
													case "IdDevice":
						
							if (value == null || value is System.Int64)
								
								this.IdDevice = (System.Int64?)value;						
														OnPropertyChanged("IdDevice");
							
							break;
													case "DeviceIdUser":
						
							if (value == null || value is System.Int64)
								
								this.DeviceIdUser = (System.Int64?)value;						
														OnPropertyChanged("DeviceIdUser");
							
							break;
													case "DeviceIdClient":
						
							if (value == null || value is System.Int64)
								
								this.DeviceIdClient = (System.Int64?)value;						
														OnPropertyChanged("DeviceIdClient");
							
							break;
													case "DeviceLogDate":
						
							if (value == null || value is System.DateTime)
							
								this.DeviceLogDate = (System.DateTime)value;

							OnPropertyChanged("DeviceLogDate");
							
							break;
						// A non-string value for DeviceLog lands here and is ignored.
						default:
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
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
			
		}

		#endregion
		
		/// <summary>
		/// Cached related Device for IdDevice; the IdDevice setter clears it when the key changes.
		/// </summary>
		[CLSCompliant(false)]
		protected internal Device _UpToDeviceByIdDevice;

		#region System Object Properties
		
		public virtual System.Int64 IdDeviceLog
		{
			get
			{
				// Reading .Value throws InvalidOperationException while the key column holds null,
				// for example on a new row before a key is assigned.
				return this.GetSystemInt64(DeviceLogMetadata.ColumnNames.IdDeviceLog).Value;
			}
			
			set
			{
				if (this.SetSystemInt64(DeviceLogMetadata.ColumnNames.IdDeviceLog, value))
					this.OnPropertyChanged("IdDeviceLog");
			}
		}

		public virtual System.Int64? IdDevice
		{
			get
			{
				return this.GetSystemInt64(DeviceLogMetadata.ColumnNames.IdDevice);
			}
			
			set
			{
				// Clearing the cached Device and announcing UpToDeviceByIdDevice tells bound
				// listeners that the related row changed along with the key.
				if (this.SetSystemInt64(DeviceLogMetadata.ColumnNames.IdDevice, value))
				{
					this._UpToDeviceByIdDevice = null;
					this.OnPropertyChanged("UpToDeviceByIdDevice");
					this.OnPropertyChanged("IdDevice");
				}
			}
		}

		public virtual System.Int64? DeviceIdUser
		{
			get
			{
				return this.GetSystemInt64(DeviceLogMetadata.ColumnNames.DeviceIdUser);
			}
			
			set
			{
				if (this.SetSystemInt64(DeviceLogMetadata.ColumnNames.DeviceIdUser, value))
					this.OnPropertyChanged("DeviceIdUser");
			}
		}

		public virtual System.Int64? DeviceIdClient
		{
			get
			{
				return this.GetSystemInt64(DeviceLogMetadata.ColumnNames.DeviceIdClient);
			}
			
			set
			{
				if (this.SetSystemInt64(DeviceLogMetadata.ColumnNames.DeviceIdClient, value))
					this.OnPropertyChanged("DeviceIdClient");
			}
		}

		public virtual System.String DeviceLog
		{
			get
			{
				// A null column reads as an empty string, so callers cannot tell null from empty
				// through this getter.
				if (this.GetSystemString(DeviceLogMetadata.ColumnNames.DeviceLog) == null)
					return String.Empty;
				return this.GetSystemString(DeviceLogMetadata.ColumnNames.DeviceLog);
			}
			
			set
			{
				// Text longer than the column's maximum length is cut to fit: with a maximum of
				// 50, a 60-character value keeps its first 50 characters. A maximum of zero or
				// less, or missing column metadata, leaves the text whole.
				if(value != null)
				{
					EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("DeviceLog");
					if(col != null)
					{
						int colMaxLength = (int)col.CharacterMaxLength;
						if(value.Length > colMaxLength && colMaxLength > 0) value = value.Substring(0, colMaxLength);
					}
				}

				if (this.SetSystemString(DeviceLogMetadata.ColumnNames.DeviceLog, value))
					this.OnPropertyChanged("DeviceLog");
			}
		}

		public virtual System.DateTime DeviceLogDate
		{
			get
			{
				System.DateTime? _val = this.GetSystemDateTime(DeviceLogMetadata.ColumnNames.DeviceLogDate);
				// The SQL Server datetime minimum is mapped back to DateTime.MinValue, which pairs
				// with the setter's clamp so DateTime.MinValue round-trips; a null column still
				// makes .Value throw.
				if(_val == System.Data.SqlTypes.SqlDateTime.MinValue.Value) _val = System.DateTime.MinValue;
				return _val.Value;
			}
			
			set
			{
				// Values below the SQL Server datetime range are raised to SqlDateTime.MinValue,
				// so DateTime.MinValue is stored as that minimum.
				if(value.CompareTo(System.Data.SqlTypes.SqlDateTime.MinValue.Value) < 0)
				{
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				}

				if (this.SetSystemDateTime(DeviceLogMetadata.ColumnNames.DeviceLogDate, value))
					this.OnPropertyChanged("DeviceLogDate");
			}
		}
		#endregion
		
		#region String Properties

		[BrowsableAttribute(false)]
		public esStrings str
		{
			get
			{
				// The backing field is not serialized, so after deserialization the getter builds
				// a new esStrings on first use.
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
			public esStrings(esDeviceLog entity)
			{
				this.entity = entity;
			}
				
			public System.String IdDeviceLog
			{
				get
				{
					System.Int64? data = entity.IdDeviceLog;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// The key property is non-nullable, so null or empty text leaves it unchanged
					// instead of clearing it.
					if (value != null && value.Length > 0)
					entity.IdDeviceLog = Convert.ToInt64(value);
				}
			}
				
			public System.String IdDevice
			{
				get
				{
					System.Int64? data = entity.IdDevice;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the nullable column, and text such as "12" is stored as
					// 12.
					if (value == null || value.Length == 0)
						entity.IdDevice = null;
					else
						entity.IdDevice = Convert.ToInt64(value);
				}
			}
				
			public System.String DeviceIdUser
			{
				get
				{
					System.Int64? data = entity.DeviceIdUser;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.DeviceIdUser = null;
					else
						entity.DeviceIdUser = Convert.ToInt64(value);
				}
			}
				
			public System.String DeviceIdClient
			{
				get
				{
					System.Int64? data = entity.DeviceIdClient;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.DeviceIdClient = null;
					else
						entity.DeviceIdClient = Convert.ToInt64(value);
				}
			}
				
			public System.String DeviceLog
			{
				get
				{
					System.String data = entity.DeviceLog;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.DeviceLog = null;
					else
						entity.DeviceLog = Convert.ToString(value);
				}
			}
				
			public System.String DeviceLogDate
			{
				get
				{
					System.DateTime? data = entity.DeviceLogDate;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text leaves the date unchanged because the typed property is
					// non-nullable.
					if (value != null && value.Length > 0)
					entity.DeviceLogDate = Convert.ToDateTime(value);
				}
			}
			

			private esDeviceLog entity;
		}
		#endregion

		#region es_ Methods
		
		protected override IMetadata Meta
		{
			get
			{
				return BusinessObjects.DeviceLogMetadata.Meta();
			}
		}

		#endregion

		#region esQueryItem Methods
		
		/// <summary>
		/// Created on first use with the entity's connection name copied over, so this query
		/// targets the entity's database instead of the read-only one its constructor picked.
		/// </summary>
		public DeviceLogQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new DeviceLogQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(this.query);
				}
				
				return this.query;
			}
		}

		/// <summary>
		/// The passed query replaces the cached one, so Query returns it afterwards; the timing is
		/// logged with a row count of 1 and the SQL text the query last ran.
		/// </summary>
		public bool Load(DeviceLogQuery query)
		{
			DateTime start = DateTime.UtcNow;
			this.query = query;
			this.InitQuery(this.query);
			bool retVal = this.Query.Load();
			DateTime end = DateTime.UtcNow;
			BusinessObjects.DeviceLog.LogDatabasePerformance(start, end,  DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			return retVal;
		}

		protected void InitQuery(DeviceLogQuery query)
		{
			// Rows the query loads are handed to OnQueryLoaded, which fills this entity.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A connection already on the query is kept; the entity's connection is lent only when
			// the query has none.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		#endregion
		
		#region Power APIs
		
		#region GetColumnLength
		
		/// <summary>
		/// Looks the column up by property name and returns its maximum character length, or 0 when
		/// the name is not a mapped property.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			
			if (col != null)
				return (int)col.CharacterMaxLength;

			return 0;
		}
		#endregion

		#endregion
		DeviceLogQuery query;

		#region Protected Properties
		
		[NonSerialized]
		private esStrings esstrings;

		#endregion

	}
}
