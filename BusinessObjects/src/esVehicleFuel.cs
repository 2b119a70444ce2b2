/*
 * Represents one row of vehicle fuel data as an EntitySpaces entity, with typed column properties
 * and a string view of the same columns. The constructor and ForceDataBaseGroup pick the
 * connection name through SessionData. Loading goes either through a dynamic VehicleFuelQuery or a
 * stored procedure. Query-based loads store the query on the entity, wire it to this entity's load
 * callback and log their timing. SetProperty sends null or string input through the esStrings
 * wrapper, which parses text, and sends typed input straight to the properties. Every typed setter
 * raises OnPropertyChanged only when the underlying SetSystem* call returns true.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public abstract class esVehicleFuel : esEntity
	{

		/// <summary>
		/// Database group used to resolve the connection name and passed on to primary key queries.
		/// It is still 0 while the constructor runs, so a new entity uses group 0 until
		/// ForceDataBaseGroup is called.
		/// </summary>
		internal Int32 forceDatabaseGroup;

		/// <summary>
		/// Query cached on the entity. Load replaces it and the Query getter creates it lazily, so
		/// after a load it holds the query that was last run.
		/// </summary>
		private VehicleFuelQuery query;

		/// <summary>
		/// Excluded from serialization; after deserialization it is null and str rebuilds it on
		/// first use.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

		public esVehicleFuel()
		{

			// forceDatabaseGroup has no initializer, so this resolves the name for group 0.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
				DataAccess.SessionData.SQL1, forceDatabaseGroup, 
				"VehicleFuel", "Constructor");		

		}
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// Must be assigned before the lookup below, because GetSqlConnName reads the field.
			forceDatabaseGroup = databaseGroupEnumVal;

			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
				DataAccess.SessionData.SQL1, forceDatabaseGroup, 
				"VehicleFuel", "ForceDataBaseGroup");	

		}

		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck( base.GetColumn(columnName), columnName);
		}
		
		#region LoadByPrimaryKey
		
		/// <summary>
		/// Any access type other than DynamicSQL, taken from the current connection, goes to the
		/// stored procedure path.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idVehicleFuel) {
			if ((esSqlAccessType.DynamicSQL == this.es.Connection.SqlAccessType))
			{
				return this.LoadByPrimaryKeyDynamic(idVehicleFuel);
			}
			else
			{
				return this.LoadByPrimaryKeyStoredProcedure(idVehicleFuel);
			}
		}


		/// <summary>
		/// The passed access type decides this call only; the connection's own setting is ignored.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idVehicleFuel) {
			if ((esSqlAccessType.DynamicSQL == sqlAccessType))
			{
				return this.LoadByPrimaryKeyDynamic(idVehicleFuel);
			}
			else
			{
				return this.LoadByPrimaryKeyStoredProcedure(idVehicleFuel);
			}
		}
		
		private bool LoadByPrimaryKeyDynamic(System.Int64 idVehicleFuel)
		{
			VehicleFuelQuery query = new VehicleFuelQuery();
			// The query gets this entity's database group so both resolve to the same group.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			// Copies the query's connection name back onto the entity, so later work on this
			// entity uses the connection the row was loaded from.
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdVehicleFuel == idVehicleFuel);
			// Going through Load means this primary key query becomes the entity's cached Query
			// afterwards and the load is logged.
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idVehicleFuel)
		{
			esParameters parms = new esParameters();
			// The parameter name must match the stored procedure's parameter, whose name comes
			// from es.spLoadByPrimaryKey.
			parms.Add("IdVehicleFuel",idVehicleFuel);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		public override void SetProperties(IDictionary values)
		{
			// Keys are cast to string by the foreach, so a non-string key throws
			// InvalidCastException; values are applied in the dictionary's enumeration order.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// A name with no property metadata is still accepted if the entity holds a column of
			// that name, and is then set raw; otherwise it throws.
			if (this.Meta.Columns.FindByPropertyName(name) == null)
            {
				 if(this.ContainsColumn(name))
			    {
			        this.SetColumn(name, value);
			        return;
			    }
			    else 
			    {
				    throw new Exception("SetProperty Error: '" + name + "' not found");
                }
            }
            
			// Null also takes this branch, so the type checks in the typed branch below never see
			// null. Through esStrings, null clears nullable columns but leaves IdVehicleFuel, the
			// two dates and VehicleFuelStatus unchanged.
			if (value == null || value is System.String)
			{
				switch (name)
				{
					case "IdVehicleFuel": this.str.IdVehicleFuel = (string)value; break;
					
					case "IdVehicle": this.str.IdVehicle = (string)value; break;
					
					case "VehicleFuelCreatedDate": this.str.VehicleFuelCreatedDate = (string)value; break;
					
					case "VehicleFuelCreatedIdUser": this.str.VehicleFuelCreatedIdUser = (string)value; break;
					
					case "VehicleFuelDate": this.str.VehicleFuelDate = (string)value; break;
					
					case "VehicleFuelOdometer": this.str.VehicleFuelOdometer = (string)value; break;
					
					case "VehicleFuelRate": this.str.VehicleFuelRate = (string)value; break;
					
					case "VehicleFuelCost": this.str.VehicleFuelCost = (string)value; break;
					
					case "VehicleFuelVolume": this.str.VehicleFuelVolume = (string)value; break;
					
					case "VehicleFuelStatus": this.str.VehicleFuelStatus = (string)value; break;
				}
			}
			else
			{
				// Assignment happens only on an exact type match, yet the change event is raised
				// in each case. For example, a boxed Int32 of 5 for IdVehicleFuel is not Int64, so
				// the value stays as it was.
				switch (name)
				{
					case "IdVehicleFuel":
						if (value == null || value is System.Int64)
							this.IdVehicleFuel = (System.Int64)value;
						OnPropertyChanged("IdVehicleFuel");
						break;
 			
					case "IdVehicle":
						if (value == null || value is System.Int64)
							this.IdVehicle = (System.Int64?)value;
						OnPropertyChanged("IdVehicle");
						break;
 			
					case "VehicleFuelCreatedDate":
						if (value == null || value is System.DateTime)
							this.VehicleFuelCreatedDate = (System.DateTime)value;
						OnPropertyChanged("VehicleFuelCreatedDate");
						break;
 			
					case "VehicleFuelCreatedIdUser":
						if (value == null || value is System.Int64)
							this.VehicleFuelCreatedIdUser = (System.Int64?)value;
						OnPropertyChanged("VehicleFuelCreatedIdUser");
						break;
 			
					case "VehicleFuelDate":
						if (value == null || value is System.DateTime)
							this.VehicleFuelDate = (System.DateTime)value;
						OnPropertyChanged("VehicleFuelDate");
						break;
 			
					case "VehicleFuelRate":
						if (value == null || value is System.Decimal)
							this.VehicleFuelRate = (System.Decimal?)value;
						OnPropertyChanged("VehicleFuelRate");
						break;
 			
					case "VehicleFuelCost":
						if (value == null || value is System.Decimal)
							this.VehicleFuelCost = (System.Decimal?)value;
						OnPropertyChanged("VehicleFuelCost");
						break;
 			
					case "VehicleFuelVolume":
						if (value == null || value is System.Decimal)
							this.VehicleFuelVolume = (System.Decimal?)value;
						OnPropertyChanged("VehicleFuelVolume");
						break;
 			
					case "VehicleFuelStatus":
						if (value == null || value is System.Int32)
							this.VehicleFuelStatus = (System.Int32)value;
						OnPropertyChanged("VehicleFuelStatus");
						break;
				}
			}
		}
		
		#region Properties
	
		public virtual System.Int64 IdVehicleFuel
		{
			get
			{
				return (System.Int64)this.GetSystemInt64("IdVehicleFuel");
			}

			set
			{
				 if(this.SetSystemInt64("IdVehicleFuel", value))
    			 	this.OnPropertyChanged("IdVehicleFuel");
			}
		}

		public virtual System.Int64? IdVehicle
		{
			get
			{
				return (System.Int64?)this.GetSystemInt64("IdVehicle");
			}

			set
			{
				 if(this.SetSystemInt64("IdVehicle", value))
    			 	this.OnPropertyChanged("IdVehicle");
			}
		}

		public virtual System.DateTime VehicleFuelCreatedDate
		{
			get
			{
				// Maps SqlDateTime.MinValue back to DateTime.MinValue. Together with the setter's
				// clamp, setting DateTime.MinValue reads back as DateTime.MinValue.
				return (System.DateTime)((GetSystemDateTime("VehicleFuelCreatedDate") == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : GetSystemDateTime("VehicleFuelCreatedDate"));
			}

			set
			{
				// Any date earlier than SQL Server's datetime range is raised to
				// SqlDateTime.MinValue before storing.
				if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(this.SetSystemDateTime("VehicleFuelCreatedDate", value))
					this.OnPropertyChanged("VehicleFuelCreatedDate");
			}
		}

		public virtual System.Int64? VehicleFuelCreatedIdUser
		{
			get
			{
				return (System.Int64?)this.GetSystemInt64("VehicleFuelCreatedIdUser");
			}

			set
			{
				 if(this.SetSystemInt64("VehicleFuelCreatedIdUser", value))
    			 	this.OnPropertyChanged("VehicleFuelCreatedIdUser");
			}
		}

		public virtual System.DateTime VehicleFuelDate
		{
			get
			{
				// Same SqlDateTime.MinValue to DateTime.MinValue mapping as
				// VehicleFuelCreatedDate.
				return (System.DateTime)((GetSystemDateTime("VehicleFuelDate") == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : GetSystemDateTime("VehicleFuelDate"));
			}

			set
			{
				// Same clamp as VehicleFuelCreatedDate.
				if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(this.SetSystemDateTime("VehicleFuelDate", value))
					this.OnPropertyChanged("VehicleFuelDate");
			}
		}


		/// <summary>
		/// Returns the value passed to it if VehicleFuelOdometer is null,
		/// otherwise it returns the column's value.
		/// </summary>
		public virtual string VehicleFuelOdometerOrDefaultValue(string defaultValue)
		{
			// Tests the raw value, because the property itself turns null into an empty string and
			// could not show a null.
			if (this.GetSystemString("VehicleFuelOdometer") == null) return defaultValue;
			return VehicleFuelOdometer;
		}

		public virtual bool VehicleFuelOdometerIsNull
		{
			// The only way to tell a null odometer from an empty one, since the getter returns an
			// empty string for both.
			get { return this.GetSystemString("VehicleFuelOdometer") == null; }
		}

		public virtual string VehicleFuelOdometer
		{
			get
			{
				// Don't let .NET return a null
				if(this.GetSystemString("VehicleFuelOdometer") == null)
					return System.String.Empty;
				return this.GetSystemString("VehicleFuelOdometer");
			}

			set
			{
				// Ensure value reflects the MaxLength
				esColumnMetadata m = base.Meta.Columns.FindByPropertyName("VehicleFuelOdometer");

				if (null != m)
                {
                    // A length of 0 or less skips truncation. With a max length of 10,
                    // "12345678901" is stored as "1234567890". Without metadata the value is
                    // stored as given.
                    int len = (int)m.CharacterMaxLength;

                    if (value != null && value.Length > len && len > 0)
                        value = value.Substring(0, len);
                }			
	
				if(this.SetSystemString("VehicleFuelOdometer", value))
					this.OnPropertyChanged("VehicleFuelOdometer");
			}
		}

		public virtual System.Decimal? VehicleFuelRate
		{
			get
			{
				return (System.Decimal?)this.GetSystemDecimal("VehicleFuelRate");
			}

			set
			{
				 if(this.SetSystemDecimal("VehicleFuelRate", value))
    			 	this.OnPropertyChanged("VehicleFuelRate");
			}
		}

		public virtual System.Decimal? VehicleFuelCost
		{
			get
			{
				return (System.Decimal?)this.GetSystemDecimal("VehicleFuelCost");
			}

			set
			{
				 if(this.SetSystemDecimal("VehicleFuelCost", value))
    			 	this.OnPropertyChanged("VehicleFuelCost");
			}
		}

		public virtual System.Decimal? VehicleFuelVolume
		{
			get
			{
				return (System.Decimal?)this.GetSystemDecimal("VehicleFuelVolume");
			}

			set
			{
				 if(this.SetSystemDecimal("VehicleFuelVolume", value))
    			 	this.OnPropertyChanged("VehicleFuelVolume");
			}
		}

		public virtual System.Int32 VehicleFuelStatus
		{
			get
			{
				return (System.Int32)this.GetSystemInt32("VehicleFuelStatus");
			}

			set
			{
				 if(this.SetSystemInt32("VehicleFuelStatus", value))
    			 	this.OnPropertyChanged("VehicleFuelStatus");
			}
		}

		#endregion

		#region String Properties
		
		/// <summary>
		/// Created lazily and bound to this entity; Browsable(false) keeps it out of designer
		/// property lists.
		/// </summary>
		[System.ComponentModel.Browsable(false) ]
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
		public sealed class esStrings
		{
			public esStrings(esVehicleFuel entity)
			{
				this.entity = entity;
			}
			public System.String IdVehicleFuel
			{
				get
				{
					// The property is non-nullable, so the lifted value is never null and the text
					// is always converted.
					System.Int64? data = entity.IdVehicleFuel;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Null or empty input is ignored because the column is non-nullable.
					// Non-numeric text makes Convert.ToInt64 throw FormatException, and
					// out-of-range text throws OverflowException.
					if(value != null && value.Length > 0)
						entity.IdVehicleFuel = System.Convert.ToInt64(value);
				}
			}
			
			public System.String IdVehicle
			{
				get
				{
					System.Int64? data = entity.IdVehicle;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Null or empty text clears this nullable column.
					if(value == null || value.Length == 0)
						entity.IdVehicle = null;
					else
						entity.IdVehicle = System.Convert.ToInt64(value);
				}
			}
			
			public System.String VehicleFuelCreatedDate
			{
				get
				{
					System.DateTime? data = entity.VehicleFuelCreatedDate;
					// Convert.ToString and Convert.ToDateTime use the current culture, so text
					// round-trips only under the same culture.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if(value != null && value.Length > 0)
						entity.VehicleFuelCreatedDate = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String VehicleFuelCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.VehicleFuelCreatedIdUser;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0)
						entity.VehicleFuelCreatedIdUser = null;
					else
						entity.VehicleFuelCreatedIdUser = System.Convert.ToInt64(value);
				}
			}
			
			public System.String VehicleFuelDate
			{
				get
				{
					System.DateTime? data = entity.VehicleFuelDate;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if(value != null && value.Length > 0)
						entity.VehicleFuelDate = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String VehicleFuelOdometer
			{
				get
				{
					System.String data = entity.VehicleFuelOdometer;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// An empty string is stored as null, so this getter returns an empty string in
					// both cases.
					if(value == null || value.Length == 0)
						entity.VehicleFuelOdometer = null;
					else
						entity.VehicleFuelOdometer = System.Convert.ToString(value);
				}
			}
			
			public System.String VehicleFuelRate
			{
				get
				{
					System.Decimal? data = entity.VehicleFuelRate;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0)
						entity.VehicleFuelRate = null;
					else
						entity.VehicleFuelRate = System.Convert.ToDecimal(value);
				}
			}
			
			public System.String VehicleFuelCost
			{
				get
				{
					System.Decimal? data = entity.VehicleFuelCost;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0)
						entity.VehicleFuelCost = null;
					else
						entity.VehicleFuelCost = System.Convert.ToDecimal(value);
				}
			}
			
			public System.String VehicleFuelVolume
			{
				get
				{
					System.Decimal? data = entity.VehicleFuelVolume;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0)
						entity.VehicleFuelVolume = null;
					else
						entity.VehicleFuelVolume = System.Convert.ToDecimal(value);
				}
			}
			
			public System.String VehicleFuelStatus
			{
				get
				{
					System.Int32? data = entity.VehicleFuelStatus;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Null or empty input is ignored because VehicleFuelStatus is non-nullable.
					if(value != null && value.Length > 0)
						entity.VehicleFuelStatus = System.Convert.ToInt32(value);
				}
			}
			/// <summary>
			/// Back-reference that each string property reads from and writes through.
			/// </summary>
			private esVehicleFuel entity;
		}
		#endregion
		
		#region IMetadata Members

		/// <summary>
		/// Column metadata read by SetProperty, the odometer truncation and GetColumnLength.
		/// </summary>
		protected override IMetadata Meta
		{
			get { return VehicleFuelMetadata.Meta(); }
		}
	
		#endregion
		
		#region Query Logic
		protected void InitQuery(VehicleFuelQuery query)
		{
			// Routes the query's load callback to this entity, so loaded rows fill this instance.
			query.OnLoadDelegate = this.OnQueryLoaded;

			// A query that already has a connection keeps it; only a query without one takes the
			// entity's connection.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = (this as IEntity).Connection;
			}
		}
		#endregion
		
		public bool Load(VehicleFuelQuery query)
		{
			// The timing also covers InitQuery, not just the database call.
			DateTime startTime = DateTime.UtcNow;

			this.query = query;

			InitQuery(this.query);

			// Query returns the query assigned just above, so the load runs the caller's query.
			bool retVal = Query.Load();

			DateTime endTime = DateTime.UtcNow;

			// Logs a row count of 1 whatever the result, along with the SQL text of the last
			// query.
			VehicleFuel.LogDatabasePerformance(startTime, endTime,
				DataAccess.QueryTypes.Load, 
				1,
				((esDynamicQuerySerializable)Query).es.LastQuery);
			
			return retVal;
		}
		
		public VehicleFuelQuery Query
		{
			get
			{
				if(this.query == null) 
				{
					this.query = new VehicleFuelQuery();
					// A lazily built query starts on the entity's current connection name before
					// InitQuery wires it up.
					this.query.es2.Connection.Name = this.es.Connection.Name;
			        this.InitQuery(this.query);
				}

				return this.query;
			}
		}

		#region Length Property
		/// <summary>
		/// Returns 0 for unknown property names, the same value the odometer setter treats as no
		/// length limit.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata m = base.Meta.Columns.FindByPropertyName(columnName);

			if (null != m)
            {
                return (int)m.CharacterMaxLength;
            }

			return 0;
		}
		#endregion

	}
}
