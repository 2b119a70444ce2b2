/*
 * Base entity for one VehicleHeadport row. It loads the row by primary key, exposes typed nullable
 * properties over the entity's column store, and accepts untyped or string values through
 * SetProperty and the str wrapper. It also keeps a query object that feeds loaded data back into
 * the entity. The connection name comes from SessionData, starting at SQL1 with database group 0,
 * and ForceDataBaseGroup replaces it. Changing IdVehicle or IdClient drops the cached related
 * Vehicle or Client.
 */
using System;
using System.ComponentModel;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;


namespace BusinessObjects
{

	[Serializable]
	abstract public class esVehicleHeadport : esEntity
	{
		internal int forceDatabaseGroup;
		

		/// <summary>
		/// forceDatabaseGroup is still 0 here, so a new entity always starts on the SQL1 connection
		/// for group 0.
		/// </summary>
		public esVehicleHeadport()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "VehicleHeadport", "Constructor"); 
		}
		
		/// <summary>
		/// The stored group is later applied to the query that LoadByPrimaryKeyDynamic builds.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "VehicleHeadport", "ForceDataBaseGroup");
		}

		/// <summary>
		/// 
		/// If entity was loaded with <see cref="esEntity.Query"/> or <see cref="esEntity.LoadAll"/>
		/// then the returned esVehicleHeadport object will only contain requested columns
		/// other property values will evaluate to null.
		/// Use this method before accessing property values to make sure you are not getting a null value
		/// for a field that actually contains data.
		/// </summary>
		public object GetColumn(string columnName)
		{
			// This checks if the columnName being asked for is loaded and return null if its not
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
        /// <returns>Returns true upon succes, false upon failure or no record found.</returns>
		public virtual bool LoadByPrimaryKey(System.Int64 idVehicleHeadport)
		{
            // The connection's access type decides the path; the overload below lets the caller
            // choose the path explicitly.
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
            {
                return LoadByPrimaryKeyDynamic(idVehicleHeadport);
            }
            else
            {
                return LoadByPrimaryKeyStoredProcedure(idVehicleHeadport);
            }
		}
        
		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <param name="sqlAccessType">Explicitly specify the SQL access type</param>
        /// <returns>Returns true upon succes, false upon failure or no record found.</returns>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Int64 idVehicleHeadport)
		{
            if (sqlAccessType == esSqlAccessType.DynamicSQL)
            {
                return LoadByPrimaryKeyDynamic(idVehicleHeadport);
            }
            else
            {
                return LoadByPrimaryKeyStoredProcedure(idVehicleHeadport);
            }
		}

        private bool LoadByPrimaryKeyDynamic(System.Int64 idVehicleHeadport)
        {
			// Applying the stored group and then ReadWriteDb points the query at SQL1 for that
			// group. Copying the name back keeps the entity on the same connection that performed
			// the load.
			VehicleHeadportQuery query = new VehicleHeadportQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;

            query.Where(query.IdVehicleHeadport == idVehicleHeadport);

            // Goes through Load(VehicleHeadportQuery), which wires the query to this entity and
            // logs the timing.
            return this.Load(query);
        }
        
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idVehicleHeadport)
		{
			esParameters parms = new esParameters();
            // Passes the key under the name IdVehicleHeadport to the procedure named by
            // es.spLoadByPrimaryKey.
            parms.Add("IdVehicleHeadport", idVehicleHeadport);
	
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		
		
		public override void SetProperties(System.Collections.IDictionary values)
		{
			// Values are applied one key at a time. An unknown name throws from SetProperty after
			// the earlier keys have already been set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		public override void SetProperty(string name, object value)
		{
			// Three cases: a property listed in the metadata is set through its string or typed
			// path, a column present only on the entity goes to SetColumn, and any other name
			// throws.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string values go through the str setters, which parse the text. For
				// example, "17" sets IdZone to 17, while null or "" sets it to null. For
				// IdVehicleHeadport, null or "" leaves the key unchanged.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdVehicleHeadport":	
                                                    this.str.IdVehicleHeadport = (string)value;
                                                    break;
						
						case "IdVehicle":			this.str.IdVehicle = (string)value;
                                                    break;
						
						case "IdClient":			this.str.IdClient = (string)value;
                                                    break;
						
						case "VehicleHeadportStatus":	
                                                    this.str.VehicleHeadportStatus = (string)value;
                                                    break;
						
						case "IdZone":				this.str.IdZone = (string)value;
                                                    break;
						
						// A metadata property that this switch does not name is silently ignored.
						default: break;
					}
					return;
				}
				
				switch (name)
				{
					case "IdVehicleHeadport":
						
						// The value must already be the exact boxed type. An Int32 5 passed for
						// IdVehicleHeadport is not assigned, yet the change event is still raised.
						if (value == null || value is System.Int64)
							this.IdVehicleHeadport = (System.Int64)value;
						OnPropertyChanged("IdVehicleHeadport");
						break;
					case "IdVehicle":
						
						if (value == null || value is System.Int64)
							this.IdVehicle = (System.Int64?)value;
						OnPropertyChanged("IdVehicle");
						break;
					case "IdClient":
						
						if (value == null || value is System.Int64)
							this.IdClient = (System.Int64?)value;
						OnPropertyChanged("IdClient");
						break;
					case "VehicleHeadportStatus":
						
						if (value == null || value is System.Int32)
							this.VehicleHeadportStatus = (System.Int32?)value;
						OnPropertyChanged("VehicleHeadportStatus");
						break;
					case "IdZone":
						
						if (value == null || value is System.Int64)
							this.IdZone = (System.Int64?)value;
						OnPropertyChanged("IdZone");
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

		#region Properties	
		public virtual System.Int64 IdVehicleHeadport
		{
			get
			{
				// .Value throws InvalidOperationException when the column holds no value.
				return base.GetSystemInt64(VehicleHeadportMetadata.ColumnNames.IdVehicleHeadport).Value;
			}
			
			set
			{
				if(base.SetSystemInt64(VehicleHeadportMetadata.ColumnNames.IdVehicleHeadport, value))
					this.OnPropertyChanged("IdVehicleHeadport");
			}
		}		
		
		public virtual System.Int64? IdVehicle
		{
			get
			{
				return base.GetSystemInt64(VehicleHeadportMetadata.ColumnNames.IdVehicle);
			}
			
			set
			{
                // Only when SetSystemInt64 reports a change is the cached Vehicle cleared, so the
                // cache no longer holds the vehicle for the old key.
                if(base.SetSystemInt64(VehicleHeadportMetadata.ColumnNames.IdVehicle, value))
                {
                    this._UpToVehicleByIdVehicle = null;
                    this.OnPropertyChanged("UpToVehicleByIdVehicle");
				    this.OnPropertyChanged("IdVehicle");
                }

			}
		}		
		
		public virtual System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64(VehicleHeadportMetadata.ColumnNames.IdClient);
			}
			
			set
			{
                // Same pattern as IdVehicle, applied to the cached Client.
                if(base.SetSystemInt64(VehicleHeadportMetadata.ColumnNames.IdClient, value))
                {
                    this._UpToClientByIdClient = null;
                    this.OnPropertyChanged("UpToClientByIdClient");
				    this.OnPropertyChanged("IdClient");
                }

			}
		}		
		
		public virtual System.Int32? VehicleHeadportStatus
		{
			get
			{
				return base.GetSystemInt32(VehicleHeadportMetadata.ColumnNames.VehicleHeadportStatus);
			}
			
			set
			{
				if(base.SetSystemInt32(VehicleHeadportMetadata.ColumnNames.VehicleHeadportStatus, value))
					this.OnPropertyChanged("VehicleHeadportStatus");
			}
		}		
		
		public virtual System.Int64? IdZone
		{
			get
			{
				return base.GetSystemInt64(VehicleHeadportMetadata.ColumnNames.IdZone);
			}
			
			set
			{
				if(base.SetSystemInt64(VehicleHeadportMetadata.ColumnNames.IdZone, value))
					this.OnPropertyChanged("IdZone");
			}
		}		
		
		/// <summary>
		/// Caches for the related Client and Vehicle. The IdClient and IdVehicle setters reset them
		/// to null when the key changes.
		/// </summary>
		[CLSCompliant(false)]
		internal protected Client _UpToClientByIdClient;
		[CLSCompliant(false)]
		internal protected Vehicle _UpToVehicleByIdVehicle;
		#endregion

		#region String Properties

        [BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created on first use. The backing field is NonSerialized, so after
				// deserialization it is null and gets rebuilt here.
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
			public esStrings(esVehicleHeadport entity)
			{
				this.entity = entity;
			}
			
			
			public System.String IdVehicleHeadport
			{
				get
				{
					// Reads the non-nullable entity property, which throws when the column holds
					// no value.
					System.Int64? data = entity.IdVehicleHeadport;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Empty or null text is ignored rather than clearing the key, because the key
					// property is not nullable. Any other text goes through Convert.ToInt64, which
					// throws FormatException when the text is not numeric.
					if(value != null && value.Length > 0)
						entity.IdVehicleHeadport = Convert.ToInt64(value);
				}
			}
	
		
			public System.String IdVehicle
			{
				get
				{
					System.Int64? data = entity.IdVehicle;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Empty or null text clears the column; for example, "42" sets IdVehicle to
					// 42.
					if(value == null || value.Length == 0)
						entity.IdVehicle = null;
					else
		   				entity.IdVehicle = Convert.ToInt64(value);
				}
			}
	
		
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IdClient = null;
					else
		   				entity.IdClient = Convert.ToInt64(value);
				}
			}
	
		
			public System.String VehicleHeadportStatus
			{
				get
				{
					System.Int32? data = entity.VehicleHeadportStatus;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.VehicleHeadportStatus = null;
					else
		   				entity.VehicleHeadportStatus = Convert.ToInt32(value);
				}
			}
	
		
			public System.String IdZone
			{
				get
				{
					System.Int64? data = entity.IdZone;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IdZone = null;
					else
		   				entity.IdZone = Convert.ToInt64(value);
				}
			}

			/// <summary>
			/// Back-reference to the owning entity; every read and write goes through its typed
			/// properties.
			/// </summary>
			private esVehicleHeadport entity;
		}
		
		[NonSerialized]
		private esStrings esstrings;
		#endregion
		
		override protected IMetadata Meta
		{
			get
			{
				return VehicleHeadportMetadata.Meta();
			}
		}
		
		#region Query Logic

		public VehicleHeadportQuery Query
		{
			get
			{
				// Created on first use with the entity's current connection name, then wired up by
				// InitQuery.
				if (this.query == null)
				{
					this.query = new VehicleHeadportQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(this.query);
				}

				return this.query;
			}
		}

		public bool Load(VehicleHeadportQuery query)
		{
			DateTime s = DateTime.UtcNow;
			// Replaces any stored query, so the Query getter below returns this one without
			// rebuilding it.
			this.query = query;
			InitQuery(this.query);
			bool r = this.Query.Load();
			DateTime e = DateTime.UtcNow;
			// Logs the elapsed UTC time with a record count of 1 and the query's last SQL text.
			VehicleHeadport.LogDatabasePerformance(s, e, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			return r;
		}
		
		protected void InitQuery(VehicleHeadportQuery query)
		{
			// Loaded rows reach this entity through OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// Keeps any connection the query already has, and otherwise shares the entity's
			// connection.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}			
		}

		private VehicleHeadportQuery query;

		#endregion

		#region IHavedIndexes Members

        /// <summary>
        /// If the column name provided has meta data set on it its character length will be returned, otherwise 0 will be returned.
        /// </summary>
		public int GetColumnLength(string columnName)
		{
		    // The lookup is by property name, not column name, and the metadata's
		    // CharacterMaxLength is cast to int.
		    esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(columnName);
 
		    if (colMetadata != null)
		       return (int)colMetadata.CharacterMaxLength;

		    return 0;
		}
		#endregion

   	}
}
