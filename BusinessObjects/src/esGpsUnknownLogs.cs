/*
 * Abstract entity base for GpsUnknownLogs rows. It picks its SQL connection through
 * DataAccess.SessionData and loads a row by primary key with either dynamic SQL or a stored
 * procedure. It exposes typed properties along with an esStrings text view of them. Dynamic loads
 * build a GpsUnknownLogsQuery, copy its connection name onto the entity and go through Load, which
 * logs timing. SetProperty sends null and string values through the esStrings converters and other
 * values through the typed properties; both paths end in the base column setters and raise
 * OnPropertyChanged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Data.SqlTypes;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

using BusinessObjects;
namespace BusinessObjects
{
	[Serializable]
	abstract public class esGpsUnknownLogs : esEntity
	{
		/// <summary>
		/// This flag is primarily for testing in our test harness and should not be used
		/// unless your also using the test harness.
		/// </summary>
		internal int forceDatabaseGroup = 0;
	
		/// <summary>
		/// forceDatabaseGroup is still 0 here because field initializers run before the body, so
		/// every new entity starts on the read-write SQL2 connection of the default group.
		/// </summary>
		public esGpsUnknownLogs()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, this.forceDatabaseGroup, "GpsUnknownLogs", "Constructor");
		}
		

        /// <summary>
        /// The stored group is also handed to the query that LoadByPrimaryKeyDynamic builds.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, this.forceDatabaseGroup, "GpsUnknownLogs", "ForceDataBaseGroup");
        }


		
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		#region LoadByPrimaryKey
		
		/// <summary>
		/// Follows the connection's SqlAccessType; any value other than DynamicSQL takes the
		/// stored-procedure path.
		/// </summary>
		public virtual bool LoadByPrimaryKey(Int64 idGpsUnknownLogs)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idGpsUnknownLogs);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idGpsUnknownLogs);
		}
		
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, Int64 idGpsUnknownLogs)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idGpsUnknownLogs);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idGpsUnknownLogs);
		}
		
		private bool LoadByPrimaryKeyDynamic(Int64 idGpsUnknownLogs)
		{
			GpsUnknownLogsQuery query = new GpsUnknownLogsQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			// Afterwards the entity and the query carry the same connection name.
			this.es.Connection.Name = query.es2.Connection.Name;
			
			query.Where(query.IdGpsUnknownLogs == idGpsUnknownLogs);
			
			return this.Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(Int64 idGpsUnknownLogs)
		{
			esParameters parms = new esParameters();
			parms.Add("IdGpsUnknownLogs",idGpsUnknownLogs);
			
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region SetProperty/GetProperty
		public override void SetProperties(IDictionary values)
		{
			foreach(string propertyName in values.Keys) 
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string values go through the esStrings setters, which parse text into
				// the typed properties; other values are cast directly in the switch below.
				if (value == null || value is string)
				{
					switch (name)
					{
						case "IdGpsUnknownLogs": this.str.IdGpsUnknownLogs = (string)value; break;
						case "GpsUnknownLogDate": this.str.GpsUnknownLogDate = (string)value; break;
						case "GpsUknownData": this.str.GpsUknownData = (string)value; break;
						case "IdGpsDevice": this.str.IdGpsDevice = (string)value; break;
						default: break;
					}
				}
				else switch (name)
				{
					case "IdGpsUnknownLogs": if (value == null || value is Int64)
					this.IdGpsUnknownLogs = (Int64)value;
					OnPropertyChanged("IdGpsUnknownLogs");
					break;
					case "GpsUnknownLogDate": if (value == null || value is DateTime)
					this.GpsUnknownLogDate = (DateTime)value;
					OnPropertyChanged("GpsUnknownLogDate");
					break;
					case "IdGpsDevice": if (value == null || value is Int64)
					this.IdGpsDevice = (Int64?)value;
					OnPropertyChanged("IdGpsDevice");
					break;
					default:
						break;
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
		
		#region Query Logic



        protected void InitQuery(GpsUnknownLogsQuery query)
        {
            // Routes loaded data back into this entity through OnQueryLoaded; the entity's
            // connection is given only to a query that has none.
            query.OnLoadDelegate = this.OnQueryLoaded;

            if (!query.es2.HasConnection)
            {
				query.es2.Connection = ((IEntity)this).Connection;
            }
        }
		
		#endregion
		



				
		/// <summary>
		/// Maps to GpsUnknownLogs.IdGpsUnknownLogs
		/// </summary>
		virtual public Int64 IdGpsUnknownLogs
		{
			get
			{
				// .Value throws InvalidOperationException when GetSystemInt64 returns null, so
				// this getter needs a loaded or assigned key.
				return base.GetSystemInt64(GpsUnknownLogsMetadata.ColumnNames.IdGpsUnknownLogs).Value;
			}
			
			set
			{
				if(base.SetSystemInt64(GpsUnknownLogsMetadata.ColumnNames.IdGpsUnknownLogs, value))
					OnPropertyChanged(GpsUnknownLogsMetadata.PropertyNames.IdGpsUnknownLogs);
			}
		}		
		
		/// <summary>
		/// Maps to GpsUnknownLogs.GpsUnknownLogDate
		/// </summary>
		virtual public DateTime GpsUnknownLogDate
		{
			get
			{
				DateTime dt = base.GetSystemDateTime(GpsUnknownLogsMetadata.ColumnNames.GpsUnknownLogDate).Value;
			    // A stored SqlDateTime.MinValue reads back as DateTime.MinValue. Together with the
			    // setter's clamp, setting DateTime.MinValue stores SqlDateTime.MinValue and reads
			    // back as DateTime.MinValue.
			    return dt == System.Data.SqlTypes.SqlDateTime.MinValue.Value ? DateTime.MinValue : dt;
			}
			
			set
			{
				// Dates earlier than SqlDateTime.MinValue are raised to that minimum before
				// storing.
				if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				    value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;

				if(base.SetSystemDateTime(GpsUnknownLogsMetadata.ColumnNames.GpsUnknownLogDate, value))
					OnPropertyChanged(GpsUnknownLogsMetadata.PropertyNames.GpsUnknownLogDate);
			}
		}		
		
		/// <summary>
		/// Maps to GpsUnknownLogs.GpsUknownData
		/// </summary>
		virtual public System.String GpsUknownData
		{
			get
			{
				// A null column reads as String.Empty, so this property never returns null.
				return base.GetSystemString(GpsUnknownLogsMetadata.ColumnNames.GpsUknownData)!=null? base.GetSystemString(GpsUnknownLogsMetadata.ColumnNames.GpsUknownData): String.Empty;
			}
			
			set
			{
				// Text longer than the column's CharacterMaxLength is cut. With a limit of 10, the
				// 12-character ABCDEFGHIJKL becomes ABCDEFGHIJ. A limit of 0 or less skips the
				// cut, and null passes through.
				if(GpsUnknownLogsMetadata.Meta().Columns.FindByPropertyName(GpsUnknownLogsMetadata.PropertyNames.GpsUknownData) != null)
				{
					int maxLengthValue = (int)GpsUnknownLogsMetadata.Meta().Columns.FindByPropertyName(GpsUnknownLogsMetadata.PropertyNames.GpsUknownData).CharacterMaxLength;
					
					if (value != null && value.Length > maxLengthValue && maxLengthValue > 0 )
						value = value.Substring(0 , maxLengthValue);
				}
				if(base.SetSystemString(GpsUnknownLogsMetadata.ColumnNames.GpsUknownData, value))
					OnPropertyChanged(GpsUnknownLogsMetadata.PropertyNames.GpsUknownData);
			}
		}		
		
		/// <summary>
		/// Maps to GpsUnknownLogs.IdGpsDevice
		/// </summary>
		virtual public Int64? IdGpsDevice
		{
			get
			{
				return base.GetSystemInt64(GpsUnknownLogsMetadata.ColumnNames.IdGpsDevice);
			}
			
			set
			{
				if(base.SetSystemInt64(GpsUnknownLogsMetadata.ColumnNames.IdGpsDevice, value))
					OnPropertyChanged(GpsUnknownLogsMetadata.PropertyNames.IdGpsDevice);
			}
		}		
		
		[BrowsableAttribute( false )]
		public esGpsUnknownLogs.esStrings str
		{
			get
			{
				// Built lazily and marked NonSerialized, so after deserialization it is rebuilt on
				// first access.
				if (esstrings == null)
				{
					esstrings = new esGpsUnknownLogs.esStrings(this);
				}
				return esstrings;
			}
		}
		

        /// <summary>
        /// Returns the GpsUnknownLogsMetadata.Meta() instance so that all of the
        /// esEntity base class functionality works with this entity's metadata.
        /// </summary>
		override protected IMetadata Meta
		{
			get { return GpsUnknownLogsMetadata.Meta(); }
		}
		
		public GpsUnknownLogsQuery Query
		{
			get
			{
				if(null == query)
				{
					query = new GpsUnknownLogsQuery();
					query.es2.Connection.Name = this.es.Connection.Name;


					this.InitQuery(query);       
				}
				
				return query;
			}
		}
		
		public bool Load(GpsUnknownLogsQuery query)
		{
			DateTime start = DateTime.UtcNow;
	
			// Replacing the cached query makes later reads of Query return this caller's query,
			// not a lazily built one.
			this.query = query;
			this.InitQuery(this.query);       
			bool result = this.Query.Load();
			
			DateTime finished = DateTime.UtcNow;
			// Passes a fixed count of 1 along with the load duration and the query's LastQuery
			// text.
			GpsUnknownLogs.LogDatabasePerformance(start, finished, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			return result;
		}
		
		[NonSerialized]
		private esGpsUnknownLogs.esStrings esstrings;
		private GpsUnknownLogsQuery query;

		/// <summary>
		/// Looks the name up as a property name and returns 0 when nothing matches.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata columnMeta = Meta.Columns.FindByPropertyName(columnName);
			return columnMeta != null ? (int)columnMeta.CharacterMaxLength : 0;
		}

		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esGpsUnknownLogs entity)
			{
				this.entity = entity;
			}
			
			public System.String IdGpsUnknownLogs
			{
				get
				{
					System.Int64? data = entity.IdGpsUnknownLogs;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text leaves the key unchanged, whereas IdGpsDevice below
					// becomes null on empty text. Convert.ToInt64 throws FormatException on
					// non-numeric text.
					if(value != null && value.Length > 0)
					entity.IdGpsUnknownLogs = System.Convert.ToInt64(value);
				}
			}
					
			public System.String GpsUnknownLogDate
			{
				get
				{
					// GpsUnknownLogDate is non-nullable, so data is never null here; formatting
					// and Convert.ToDateTime parsing follow the current culture.
					System.DateTime? data = entity.GpsUnknownLogDate;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
					entity.GpsUnknownLogDate = System.Convert.ToDateTime(value);
				}
			}
					
			public System.String GpsUknownData
			{
				get
				{
					System.String data = entity.GpsUknownData;
					return (String)(data == null ? (object)string.Empty : System.Convert.ToString(data));
				}
				
				set
				{
					// Empty text stores null, which the entity getter reads back as String.Empty.
					if(value == null || value.Length == 0)
						entity.GpsUknownData = null;
					else
						entity.GpsUknownData = System.Convert.ToString(value);
				}
			}
					
			public System.String IdGpsDevice
			{
				get
				{
					System.Int64? data = entity.IdGpsDevice;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IdGpsDevice = null;
					else
						entity.IdGpsDevice = System.Convert.ToInt64(value);
				}
			}
			

			private esGpsUnknownLogs entity;
		}
	}
}
