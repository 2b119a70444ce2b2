/*
 * Abstract base for a single GpsDailyBandwidth row, giving typed properties over the EntitySpaces
 * column store, string views of them, and load methods. Each instance picks a named SQL connection
 * from DataAccess.SessionData, first for database group 0 and again whenever ForceDataBaseGroup is
 * called. A primary-key load goes either through a dynamic GpsDailyBandwidthQuery or through the
 * stored procedure named in the metadata. Query-based loads are timed and logged through
 * GpsDailyBandwidth.LogDatabasePerformance. Metadata comes from the shared
 * GpsDailyBandwidthMetadata instance, which SetProperty and GetColumnLength consult by property
 * name.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esGpsDailyBandwidth : esEntity
	{		
		/// <summary>
		/// Database group used to choose the connection name. It stays 0 unless ForceDataBaseGroup
		/// sets it, and it is passed to the queries built for primary-key loads.
		/// </summary>
		internal int forceDatabaseGroup;
		private GpsDailyBandwidthQuery query;
		/// <summary>
		/// Not serialized, so after deserialization the field is null and the str getter builds a
		/// new wrapper.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

		public esGpsDailyBandwidth()
		{			
			// forceDatabaseGroup is still 0 here, so a new entity starts on the SQL1 connection
			// for the default group.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "GpsDailyBandwidth", "Constructor");
		}
        
		
		public void ForceDataBaseGroup( int databaseGroupEnumVal )
		{
			this.forceDatabaseGroup = databaseGroupEnumVal; 
			// The connection name depends on the group, so it must be recomputed here; setting the
			// field alone would leave the old connection name in place.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "GpsDailyBandwidth", "ForceDataBaseGroup");
		}
		
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}		

		#region LoadBy... Methods
		/// <summary>
		/// Picks the load path from the entity's current access type; the overload below lets the
		/// caller pick it instead.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idGpsDailyBandwidth)
		{			
			if (es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idGpsDailyBandwidth);
			else
				return LoadByPrimaryKeyStoredProcedure(idGpsDailyBandwidth);
		}

		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Int64 idGpsDailyBandwidth)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idGpsDailyBandwidth);
			else
				return LoadByPrimaryKeyStoredProcedure(idGpsDailyBandwidth);
		}
        
		private bool LoadByPrimaryKeyDynamic(System.Int64 idGpsDailyBandwidth)
		{
			GpsDailyBandwidthQuery query = new GpsDailyBandwidthQuery();
			// The query constructor starts on the read-only SQL1RO connection. After these two
			// calls the query uses SQL1 for the entity's group, so the key lookup reads from the
			// read-write connection.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			// Copying the name back keeps the entity on the same connection the row was read from.
			this.es.Connection.Name = query.es2.Connection.Name; // any ONE query object is fine to set session for all (per table) classes
			query.Where(query.IdGpsDailyBandwidth == idGpsDailyBandwidth);
			return Load(query);
		}
        
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idGpsDailyBandwidth)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			parms.Add("IdGpsDailyBandwidth",idGpsDailyBandwidth);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion

		#region SetProperties
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Names known to the metadata are routed through the typed properties. Null or string
		/// values go through the str wrapper, which parses them. Other values are assigned only
		/// when their boxed type matches exactly; for example, an Int32 passed for
		/// IdGpsDailyBandwidth is skipped but OnPropertyChanged is still raised. Names outside the
		/// metadata that exist as columns are written raw, and any other name throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (Meta.Columns.FindByPropertyName(name) != null)
			{
				// A null value takes this branch. For IdGpsDevice it clears the value, while the
				// other str setters ignore it.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdGpsDailyBandwidth": this.str.IdGpsDailyBandwidth = (string)value; break; 
						case "IdGpsDevice": this.str.IdGpsDevice = (string)value; break; 
						case "GpsDailyDate": this.str.GpsDailyDate = (string)value; break; 
						case "GpsDailyData": this.str.GpsDailyData = (string)value; break; 
						case "GpsDailyRecordCount": this.str.GpsDailyRecordCount = (string)value; break; 
					}
				}
				else
				{
					switch (name)
					{						
						case "IdGpsDailyBandwidth":
						
							if (value == null || value is System.Int64)
								this.IdGpsDailyBandwidth = (System.Int64)value;							
							OnPropertyChanged("IdGpsDailyBandwidth");
							break;
						
						case "IdGpsDevice":
						
							if (value == null || value is System.Int64)
								this.IdGpsDevice = (System.Nullable<System.Int64>)value;							
							OnPropertyChanged("IdGpsDevice");
							break;
						
						case "GpsDailyDate":
						
							if (value == null || value is System.DateTime)
								this.GpsDailyDate = (System.DateTime)value;							
							OnPropertyChanged("GpsDailyDate");
							break;
						
						case "GpsDailyData":
						
							if (value == null || value is System.Int32)
								this.GpsDailyData = (System.Int32)value;							
							OnPropertyChanged("GpsDailyData");
							break;
						
						case "GpsDailyRecordCount":
						
							if (value == null || value is System.Int32)
								this.GpsDailyRecordCount = (System.Int32)value;							
							OnPropertyChanged("GpsDailyRecordCount");
							break;
						
						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// A column that is present in the data but absent from the metadata is stored as
				// given, without type checks.
				base.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}	

		#endregion
		
		
		#region Properties


        public virtual System.Int64 IdGpsDailyBandwidth
        {
            get
            {
                // GetSystemInt64 returns a nullable, so .Value throws InvalidOperationException
                // when the column holds no value.
                return base.GetSystemInt64("IdGpsDailyBandwidth").Value;
            }

            set
            {
                // OnPropertyChanged fires only when SetSystemInt64 returns true.
                if ( base.SetSystemInt64("IdGpsDailyBandwidth", value) )
                {
                    OnPropertyChanged("IdGpsDailyBandwidth");					
                }
            }
        }	
        
        /// <summary>
		/// Maps to GpsDailyBandwidth.IdGpsDevice
		/// </summary>
		virtual public System.Nullable<System.Int64> IdGpsDevice
		{
			get
			{
				return base.GetSystemInt64("IdGpsDevice");
			}			
			set
			{
				if ( base.SetSystemInt64("IdGpsDevice", value) )
				{
					OnPropertyChanged("IdGpsDevice");
				}
			}
		}
        
        /// <summary>
		/// Maps to GpsDailyBandwidth.GpsDailyDate
		/// </summary>
		virtual public System.DateTime GpsDailyDate
		{
			get
			{
				// Reads the stored date back with SqlDateTime.MinValue (1753-01-01) mapped to
				// DateTime.MinValue, which undoes the clamp in the setter.
				DateTime dt = (DateTime)base.GetSystemDateTime("GpsDailyDate");
				return (((DateTime)dt) == SqlDateTime.MinValue.Value) ? DateTime.MinValue : dt;
			}			
			set
			{
				// Dates earlier than SqlDateTime.MinValue are raised to it before storing. For
				// example, setting DateTime.MinValue stores 1753-01-01, which the getter then
				// returns as DateTime.MinValue.
				DateTime min = (DateTime)value;
				DateTime sqlMin = (DateTime)SqlDateTime.MinValue;
				if(min < sqlMin)
				{
					min = (DateTime)SqlDateTime.MinValue;
					value = (DateTime)min;
				}
				if ( base.SetSystemDateTime("GpsDailyDate", value) )
				{
					OnPropertyChanged("GpsDailyDate");
				}
			}
		}
        
        /// <summary>
		/// Maps to GpsDailyBandwidth.GpsDailyData
		/// </summary>
		virtual public System.Int32 GpsDailyData
		{
			get
			{
				// As with IdGpsDailyBandwidth, .Value throws when the column holds no value;
				// GpsDailyRecordCount behaves the same way.
				return base.GetSystemInt32("GpsDailyData").Value;
			}			
			set
			{
				if ( base.SetSystemInt32("GpsDailyData", value) )
				{
					OnPropertyChanged("GpsDailyData");
				}
			}
		}
        
        /// <summary>
		/// Maps to GpsDailyBandwidth.GpsDailyRecordCount
		/// </summary>
		virtual public System.Int32 GpsDailyRecordCount
		{
			get
			{
				return base.GetSystemInt32("GpsDailyRecordCount").Value;
			}			
			set
			{
				if ( base.SetSystemInt32("GpsDailyRecordCount", value) )
				{
					OnPropertyChanged("GpsDailyRecordCount");
				}
			}
		}
        
		#endregion	

		#region String Properties

		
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
		sealed public class esStrings
		{
			public esStrings(esGpsDailyBandwidth entity)
			{

				this.entity = entity;
			
			}
			
			
			public System.String IdGpsDailyBandwidth
			{
				get
				{
					// IdGpsDailyBandwidth is a non-nullable Int64, so data here always has a value
					// and the String.Empty branch is not taken.
					System.Int64? data = entity.IdGpsDailyBandwidth;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Null or empty strings are ignored rather than clearing the value, and
					// non-numeric text makes Convert.ToInt64 throw FormatException.
					if (value != null && value.Length > 0)
						entity.IdGpsDailyBandwidth = Convert.ToInt64(value);
				}
			}
			
			public System.String IdGpsDevice
			{
				get
				{
					System.Int64? data = entity.IdGpsDevice;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// IdGpsDevice is the only nullable column, so here a null or empty string
					// clears the value instead of being ignored.
					if(value == null || value.Length == 0) { entity.IdGpsDevice = null; return; }
					
					entity.IdGpsDevice = Convert.ToInt64(value);
				}
			}
			
			public System.String GpsDailyDate
			{
				get
				{
					System.DateTime? data = entity.GpsDailyDate;
					// Convert.ToString formats the date with the current culture, and the setter's
					// Convert.ToDateTime parses it with the current culture too.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value != null && value.Length > 0)
						entity.GpsDailyDate = Convert.ToDateTime(value);
				}
			}
			
			public System.String GpsDailyData
			{
				get
				{
					System.Int32? data = entity.GpsDailyData;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value != null && value.Length > 0)
						entity.GpsDailyData = Convert.ToInt32(value);
				}
			}
			
			public System.String GpsDailyRecordCount
			{
				get
				{
					System.Int32? data = entity.GpsDailyRecordCount;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value != null && value.Length > 0)
						entity.GpsDailyRecordCount = Convert.ToInt32(value);
				}
			}
			

			private esGpsDailyBandwidth entity;
		}
		#endregion
		
		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				// Returns the shared instance built by GpsDailyBandwidthMetadata's static
				// initializer.
				return GpsDailyBandwidthMetadata.Meta();
			}
		}	
		

		
		public GpsDailyBandwidthQuery Query
		{
			get
			{
				// The query is created on first access with the entity's connection name at that
				// moment. A later ForceDataBaseGroup on the entity does not rename a query that
				// already exists.
				if(null == query)
				{
					query = new GpsDailyBandwidthQuery();
					query.es2.Connection.Name = es.Connection.Name;
					InitQuery(query);
				}

				return query;
			}
		}
		
		
		
		
		
		/// <summary>
		/// Stores the query as this entity's Query and hooks it up, then loads it and logs the
		/// elapsed UTC time with a count of 1 and the last SQL text.
		/// </summary>
		public bool Load(GpsDailyBandwidthQuery query)
		{
            DateTime before = DateTime.UtcNow;
			this.query = query; 
			InitQuery(this.query);
			
			bool result = this.Query.Load();
            DateTime after = DateTime.UtcNow;
            GpsDailyBandwidth.LogDatabasePerformance(before, after, DataAccess.QueryTypes.Load, (int) 1, this.Query.es.LastQuery);
	
			return result;
		}
		
		protected void InitQuery(GpsDailyBandwidthQuery query)	
		{
			// Loaded data is passed to OnQueryLoaded. A query that already has a connection keeps
			// it; otherwise it shares the entity's connection.
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection)
			{			
				query.es2.Connection = ((IEntity)this).Connection;
			}		
		}
		

		#region GetColumnLength
		/// <summary>
		/// Finds the column by property name and returns its CharacterMaxLength, or 0 for an
		/// unknown name; GpsDailyDate gives 10.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			EntitySpaces.Interfaces.esColumnMetadata columnMetadata = Meta.Columns.FindByPropertyName(columnName);

			if(columnMetadata != null)
			{
				return (int)columnMetadata.CharacterMaxLength;
			}
			
			return 0;
		}
		#endregion

	}
}
