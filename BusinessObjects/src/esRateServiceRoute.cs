using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
namespace BusinessObjects
{
	/// <summary>
	/// Base entity for the RateServiceRoute table. It chooses its connection by database group,
	/// loads rows by key, turns string and typed input into column values, and logs how long each
	/// load takes.
	/// </summary>
	[Serializable]
	abstract public class esRateServiceRoute : esEntity
	{
		public esRateServiceRoute()
		{
			// Field initializers run before this body, so forceDatabaseGroup is still 0 here. The
			// default group decides the connection until ForceDataBaseGroup is called.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateServiceRoute", "Constructor");

		}
		internal int forceDatabaseGroup = 0;
		
	    /// <summary>
	    /// Forces query accesses of this entity to be executed using the specified database group enum value.
	    /// </summary>
	    /// <param name="databaseGroupEnumVal">The database group enum value</param>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The field is stored before the connection name is worked out again. Later key loads
			// also pass it on to their query objects.
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateServiceRoute", "ForceDataBaseGroup");
		}

		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}


		#region LoadByPrimaryKey

		public virtual bool LoadByPrimaryKey(System.Int64 idRateServiceRoute)
		{
			// The connection's access type chooses between a dynamic query and the stored
			// procedure named in the metadata.
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idRateServiceRoute);
			else
				return LoadByPrimaryKeyStoredProcedure(idRateServiceRoute);
		}

		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Int64 idRateServiceRoute)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idRateServiceRoute);
			else
				return LoadByPrimaryKeyStoredProcedure(idRateServiceRoute);
		}

		private bool LoadByPrimaryKeyDynamic(System.Int64 idRateServiceRoute)
		{
			RateServiceRouteQuery query = new RateServiceRouteQuery();
			// The query is given the same database group as the entity and is sent to the
			// read-write database. Its resulting connection name is then copied back to the
			// entity, so later work on this entity uses that same connection.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdRateServiceRoute == idRateServiceRoute);
			return Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idRateServiceRoute)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			parms.Add("IdRateServiceRoute",idRateServiceRoute);
			// The parameter name must match the argument of the stored procedure for loading by
			// primary key.
			return base.Load(EntitySpaces.DynamicQuery.esQueryType.StoredProcedure, es.spLoadByPrimaryKey, parms);
		}

		#endregion
		
		#region SetProperties

		/// <summary>
		/// Each key is applied through SetProperty, so an unknown name throws partway through. Keys
		/// handled before that point stay set.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			if (Meta.Columns.FindByPropertyName(name) != null)
			{
				// A null or string value goes through the str setters, which parse the text. For
				// example, "42" sets IdClient to 42. A null or empty value makes a nullable column
				// null but leaves a non-nullable column unchanged. Text that does not parse
				// throws.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdRateServiceRoute": this.str.IdRateServiceRoute = (string)value; break;
						case "IdRateServiceType": this.str.IdRateServiceType = (string)value; break;
						case "FromIdZone": this.str.FromIdZone = (string)value; break;
						case "ToIdZone": this.str.ToIdZone = (string)value; break;
						case "RateServiceRouteStatus": this.str.RateServiceRouteStatus = (string)value; break;
						case "RateServiceRouteCreatedDate": this.str.RateServiceRouteCreatedDate = (string)value; break;
						case "RateServiceRouteCreatedIdUser": this.str.RateServiceRouteCreatedIdUser = (string)value; break;
						case "IdClient": this.str.IdClient = (string)value; break;
						case "IdRate": this.str.IdRate = (string)value; break;
						case "IdRateSchedule": this.str.IdRateSchedule = (string)value; break;
						case "RateServiceRouteLinkedName": this.str.RateServiceRouteLinkedName = (string)value; break;
					}
				}
				else
				{
					switch (name)
					{
						case "IdRateServiceRoute":
							// A value of the wrong type is skipped without any error, but
							// OnPropertyChanged is still raised for that name.
							if (value is System.Int64)
								this.IdRateServiceRoute = (System.Int64)value;
							OnPropertyChanged("IdRateServiceRoute");
							break;
						case "IdRateServiceType":
							if (value is System.Int64)
								this.IdRateServiceType = (System.Int64?)value;
							OnPropertyChanged("IdRateServiceType");
							break;
						case "FromIdZone":
							if (value is System.Int64)
								this.FromIdZone = (System.Int64?)value;
							OnPropertyChanged("FromIdZone");
							break;
						case "ToIdZone":
							if (value is System.Int64)
								this.ToIdZone = (System.Int64?)value;
							OnPropertyChanged("ToIdZone");
							break;
						case "RateServiceRouteStatus":
							if (value is System.Int32)
								this.RateServiceRouteStatus = (System.Int32)value;
							OnPropertyChanged("RateServiceRouteStatus");
							break;
						case "RateServiceRouteCreatedDate":
							if (value is System.DateTime)
								this.RateServiceRouteCreatedDate = (System.DateTime)value;
							OnPropertyChanged("RateServiceRouteCreatedDate");
							break;
						case "RateServiceRouteCreatedIdUser":
							if (value is System.Int64)
								this.RateServiceRouteCreatedIdUser = (System.Int64?)value;
							OnPropertyChanged("RateServiceRouteCreatedIdUser");
							break;
						case "IdClient":
							if (value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break;
						case "IdRate":
							if (value is System.Int64)
								this.IdRate = (System.Int64?)value;
							OnPropertyChanged("IdRate");
							break;
						case "IdRateSchedule":
							if (value is System.Int64)
								this.IdRateSchedule = (System.Int64?)value;
							OnPropertyChanged("IdRateSchedule");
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

		#region Data Properties
		
		/// <summary>
		/// This column is physically mapped and can be set and retrieved.
		/// </summary>
		/// <value>This property maps to the database column: RateServiceRoute.IdRateServiceRoute</value>
		virtual public System.Int64 IdRateServiceRoute
		{
			get
			{
				// Calling .Value throws if the key column is null, as it is on a new entity before
				// a row is loaded.
				return base.GetSystemInt64(RateServiceRouteMetadata.ColumnNames.IdRateServiceRoute).Value;
			}
			
			set
			{
				if(base.SetSystemInt64(RateServiceRouteMetadata.ColumnNames.IdRateServiceRoute, value))
				{ this.OnPropertyChanged("IdRateServiceRoute"); }
			}
		}

		/// <summary>
		/// This column is physically mapped and can be set and retrieved.
		/// This column can have a Null or DBNull.Value value and still return a value instead
		/// of an exception.
		/// </summary>
		/// <value>This property maps to the database column: RateServiceRoute.IdRateServiceType</value>
		virtual public System.Int64? IdRateServiceType
		{
			get
			{
				return base.GetSystemInt64(RateServiceRouteMetadata.ColumnNames.IdRateServiceType);
			}
			
			set
			{
				if(base.SetSystemInt64(RateServiceRouteMetadata.ColumnNames.IdRateServiceType, value))
				{ this.OnPropertyChanged("IdRateServiceType"); }
			}
		}

		/// <summary>
		/// This column is physically mapped and can be set and retrieved.
		/// This column can have a Null or DBNull.Value value and still return a value instead
		/// of an exception.
		/// </summary>
		/// <value>This property maps to the database column: RateServiceRoute.FromIdZone</value>
		virtual public System.Int64? FromIdZone
		{
			get
			{
				return base.GetSystemInt64(RateServiceRouteMetadata.ColumnNames.FromIdZone);
			}
			
			set
			{
				if(base.SetSystemInt64(RateServiceRouteMetadata.ColumnNames.FromIdZone, value))
				{ this.OnPropertyChanged("FromIdZone"); }
			}
		}

		/// <summary>
		/// This column is physically mapped and can be set and retrieved.
		/// This column can have a Null or DBNull.Value value and still return a value instead
		/// of an exception.
		/// </summary>
		/// <value>This property maps to the database column: RateServiceRoute.ToIdZone</value>
		virtual public System.Int64? ToIdZone
		{
			get
			{
				return base.GetSystemInt64(RateServiceRouteMetadata.ColumnNames.ToIdZone);
			}
			
			set
			{
				if(base.SetSystemInt64(RateServiceRouteMetadata.ColumnNames.ToIdZone, value))
				{ this.OnPropertyChanged("ToIdZone"); }
			}
		}

		/// <summary>
		/// This column is physically mapped and can be set and retrieved.
		/// </summary>
		/// <value>This property maps to the database column: RateServiceRoute.RateServiceRouteStatus</value>
		virtual public System.Int32 RateServiceRouteStatus
		{
			get
			{
				return base.GetSystemInt32(RateServiceRouteMetadata.ColumnNames.RateServiceRouteStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(RateServiceRouteMetadata.ColumnNames.RateServiceRouteStatus, value))
				{ this.OnPropertyChanged("RateServiceRouteStatus"); }
			}
		}

		/// <summary>
		/// This column is physically mapped and can be set and retrieved.
		/// </summary>
		/// <value>This property maps to the database column: RateServiceRoute.RateServiceRouteCreatedDate</value>
		virtual public System.DateTime RateServiceRouteCreatedDate
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime(RateServiceRouteMetadata.ColumnNames.RateServiceRouteCreatedDate);

				// SqlDateTime.MinValue is 1753-01-01, the earliest value SQL datetime can hold.
				// The setter raises earlier values to that date, and this line maps that date
				// back. So a value of DateTime.MinValue written and then read comes back as
				// DateTime.MinValue.
				if(data == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					return System.DateTime.MinValue;
				else
					return data.Value;
			}
			
			set
			{
				if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;

				if(base.SetSystemDateTime(RateServiceRouteMetadata.ColumnNames.RateServiceRouteCreatedDate, value))
				{ this.OnPropertyChanged("RateServiceRouteCreatedDate"); }
			}
		}

		/// <summary>
		/// This column is physically mapped and can be set and retrieved.
		/// This column can have a Null or DBNull.Value value and still return a value instead
		/// of an exception.
		/// </summary>
		/// <value>This property maps to the database column: RateServiceRoute.RateServiceRouteCreatedIdUser</value>
		virtual public System.Int64? RateServiceRouteCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64(RateServiceRouteMetadata.ColumnNames.RateServiceRouteCreatedIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(RateServiceRouteMetadata.ColumnNames.RateServiceRouteCreatedIdUser, value))
				{ this.OnPropertyChanged("RateServiceRouteCreatedIdUser"); }
			}
		}

		/// <summary>
		/// This column is physically mapped and can be set and retrieved.
		/// This column can have a Null or DBNull.Value value and still return a value instead
		/// of an exception.
		/// </summary>
		/// <value>This property maps to the database column: RateServiceRoute.IdClient</value>
		virtual public System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64(RateServiceRouteMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(RateServiceRouteMetadata.ColumnNames.IdClient, value))
				{ this.OnPropertyChanged("IdClient"); }
			}
		}

		/// <summary>
		/// This column is physically mapped and can be set and retrieved.
		/// This column can have a Null or DBNull.Value value and still return a value instead
		/// of an exception.
		/// </summary>
		/// <value>This property maps to the database column: RateServiceRoute.IdRate</value>
		virtual public System.Int64? IdRate
		{
			get
			{
				return base.GetSystemInt64(RateServiceRouteMetadata.ColumnNames.IdRate);
			}
			
			set
			{
				if(base.SetSystemInt64(RateServiceRouteMetadata.ColumnNames.IdRate, value))
				{ this.OnPropertyChanged("IdRate"); }
			}
		}

		/// <summary>
		/// This column is physically mapped and can be set and retrieved.
		/// This column can have a Null or DBNull.Value value and still return a value instead
		/// of an exception.
		/// </summary>
		/// <value>This property maps to the database column: RateServiceRoute.IdRateSchedule</value>
		virtual public System.Int64? IdRateSchedule
		{
			get
			{
				return base.GetSystemInt64(RateServiceRouteMetadata.ColumnNames.IdRateSchedule);
			}
			
			set
			{
				if(base.SetSystemInt64(RateServiceRouteMetadata.ColumnNames.IdRateSchedule, value))
				{ this.OnPropertyChanged("IdRateSchedule"); }
			}
		}

		/// <summary>
		/// This column is physically mapped and can be set and retrieved.
		/// This column can have a Null or DBNull.Value value and still return a value instead
		/// of an exception.
		/// </summary>
		/// <value>This property maps to the database column: RateServiceRoute.RateServiceRouteLinkedName</value>
		virtual public System.String RateServiceRouteLinkedNameOrDefaultValue(System.String defaultValue)
		{
			// This returns defaultValue only when the stored value is null. An empty string that
			// is actually stored is returned as it is.
			if(this.GetSystemString(RateServiceRouteMetadata.ColumnNames.RateServiceRouteLinkedName) == null)
			    return defaultValue;
			else
			    return RateServiceRouteLinkedName;
		}
		virtual public bool RateServiceRouteLinkedNameIsNull
		{
			get
			{
				return this.GetSystemString(RateServiceRouteMetadata.ColumnNames.RateServiceRouteLinkedName) == null;
			}
		}
		/// <summary>
		/// This column is physically mapped and can be set and retrieved.
		/// This column can have a Null or DBNull.Value value and still return a value instead
		/// of an exception.
		/// </summary>
		/// <value>This property maps to the database column: RateServiceRoute.RateServiceRouteLinkedName</value>
		virtual public System.String RateServiceRouteLinkedName
		{
			get
			{
				// Null reads as String.Empty. Use RateServiceRouteLinkedNameIsNull to tell null
				// apart from an empty string.
				if(this.GetSystemString(RateServiceRouteMetadata.ColumnNames.RateServiceRouteLinkedName) == null)
					return String.Empty;
				else
					return base.GetSystemString(RateServiceRouteMetadata.ColumnNames.RateServiceRouteLinkedName).ToString();
			}
			
			set
			{
				{
					esColumnMetadata mda = Meta.Columns.FindByPropertyName(RateServiceRouteMetadata.PropertyNames.RateServiceRouteLinkedName);
					if (mda != null)
					{
						// Values longer than the column are cut to fit. For example, with a
						// maximum length of 50, a 60-character value keeps its first 50
						// characters. A length of 0 or none turns the cut off.
						int? len = (int?)mda.CharacterMaxLength;
						if (value != null && value.Length > len && len > 0)
							value = value.Substring(0, (int)len);
					}
				}
				
				if(base.SetSystemString(RateServiceRouteMetadata.ColumnNames.RateServiceRouteLinkedName, value))
				{ this.OnPropertyChanged("RateServiceRouteLinkedName"); }
			}
		}
		#endregion

		#region String Properties


		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// The helper is created on first use. The backing field is not serialized, so the
				// helper is created again after deserialization.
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
			public esStrings(esRateServiceRoute entity)
			{
				this.entity = entity;
			}

			public System.String IdRateServiceRoute
			{
				get
				{
					System.Int64? data = entity.IdRateServiceRoute;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{	
					// The key and status columns cannot be null, so null or empty text leaves them
					// unchanged instead of clearing them.
					if (value != null && value.Length > 0)
						entity.IdRateServiceRoute = Convert.ToInt64(value);
				}
			}
			
			public System.String IdRateServiceType
			{
				get
				{
					System.Int64? data = entity.IdRateServiceType;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{	
					entity.IdRateServiceType = (value == null || value.Length == 0) ? (Int64?)null : Convert.ToInt64(value);
				}
			}
			
			public System.String FromIdZone
			{
				get
				{
					System.Int64? data = entity.FromIdZone;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{	
					entity.FromIdZone = (value == null || value.Length == 0) ? (Int64?)null : Convert.ToInt64(value);
				}
			}
			
			public System.String ToIdZone
			{
				get
				{
					System.Int64? data = entity.ToIdZone;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{	
					entity.ToIdZone = (value == null || value.Length == 0) ? (Int64?)null : Convert.ToInt64(value);
				}
			}
			
			public System.String RateServiceRouteStatus
			{
				get
				{
					System.Int32? data = entity.RateServiceRouteStatus;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{	
					if (value != null && value.Length > 0)
						entity.RateServiceRouteStatus = Convert.ToInt32(value);
				}
			}
			
			public System.String RateServiceRouteCreatedDate
			{
				get
				{
					System.DateTime? data = entity.RateServiceRouteCreatedDate;
					// The date is formatted with the current culture, and the setter parses it the
					// same way. Text that goes from one culture to another may not parse back.
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{	
					if (value != null && value.Length > 0)
						entity.RateServiceRouteCreatedDate = Convert.ToDateTime(value);
				}
			}
			
			public System.String RateServiceRouteCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.RateServiceRouteCreatedIdUser;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{	
					entity.RateServiceRouteCreatedIdUser = (value == null || value.Length == 0) ? (Int64?)null : Convert.ToInt64(value);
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
					entity.IdClient = (value == null || value.Length == 0) ? (Int64?)null : Convert.ToInt64(value);
				}
			}
			
			public System.String IdRate
			{
				get
				{
					System.Int64? data = entity.IdRate;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{	
					entity.IdRate = (value == null || value.Length == 0) ? (Int64?)null : Convert.ToInt64(value);
				}
			}
			
			public System.String IdRateSchedule
			{
				get
				{
					System.Int64? data = entity.IdRateSchedule;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{	
					entity.IdRateSchedule = (value == null || value.Length == 0) ? (Int64?)null : Convert.ToInt64(value);
				}
			}
			
			public System.String RateServiceRouteLinkedName
			{
				get
				{
					System.String data = entity.RateServiceRouteLinkedName;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{	
					entity.RateServiceRouteLinkedName = (value == null || value.Length == 0) ? (String)null : Convert.ToString(value);
				}
			}
			private esRateServiceRoute entity;
		}
		#endregion
		
		#region Query Logic
		protected void InitQuery(RateServiceRouteQuery query)
		{
			// Loaded rows are passed to this entity. A connection the query already has is kept,
			// and only a query without one takes the entity's connection.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		#endregion

		protected override IMetadata Meta
		{
			get
			{
				return RateServiceRouteMetadata.Meta();
			}
		}

		#region Query System
		public bool Load(RateServiceRouteQuery query)
		{
			// The time is measured even when the load finds no row. If the load throws, nothing is
			// logged.
			DateTime dt1 = System.DateTime.UtcNow;
			// The given query replaces any query the entity held before. Later calls to Query
			// return this one.
			this.query = query;
			InitQuery(this.query);
			bool success = Query.Load();
			DateTime dt2 = System.DateTime.UtcNow;
			RateServiceRoute.LogDatabasePerformance(dt1, dt2, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);			
			return success;
		}
		#endregion
		
		#region Query Logic
		private RateServiceRouteQuery query;
		
		public RateServiceRouteQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new RateServiceRouteQuery();
					// A query created here starts on the entity's current connection name, so it
					// follows any forced database group.
					query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(query);
				}
				
				return query;
			}
		}
		
		#endregion
		
		/// <summary>
		/// Returns 0 for a column that is not in the metadata.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata mda = RateServiceRouteMetadata.Meta().Columns.FindByPropertyName(columnName);
			if (mda != null)
				return (int)mda.CharacterMaxLength;
			else
				return 0;
		}
		
		#region Private Members
		[NonSerializedAttribute]
		private esStrings esstrings;
		#endregion
	}
}
