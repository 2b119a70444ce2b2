/*
 * Implements an abstract EntitySpaces entity holding one row of ten typed columns, kept in the
 * base esEntity column store and read and written through typed properties, a string-typed view
 * (esStrings), and name-based SetProperty. The database connection name is resolved through
 * SessionData when the entity is built and again whenever ForceDataBaseGroup changes the database
 * group. LoadByPrimaryKey either runs a stored procedure or builds a dynamic
 * RateServiceRouteSuburbOverrideQuery. Load then wires that query to this entity through
 * InitQuery, runs it, and logs its timing. The cached query and the lazily built string wrapper
 * are the state shared between calls, so a forced database group should be set before the first
 * load.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esRateServiceRouteSuburbOverride : EntitySpaces.Core.esEntity
	{
		public esRateServiceRouteSuburbOverride()
		{
			// Field initializers run before this body, so forceDatabaseGroup is still 0 here and
			// the connection name is resolved for the default group.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateServiceRouteSuburbOverride", "Constructor");
		}
		/// <summary>
		/// Database group handed to every dynamic primary-key query; it changes only through
		/// ForceDataBaseGroup.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		/// <summary>
		/// Stores the group and re-resolves this entity's connection name. A query already cached
		/// in the query field keeps the connection name it copied when it was created.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateServiceRouteSuburbOverride", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Routes the base column value and its name through GlobalMetadata.GetColumnCheck, so
		/// callers get whatever that check returns rather than the raw stored value.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		#region LoadByPrimaryKey

		/// <summary>
		/// Picks the load path from the access type of this entity's current connection: DynamicSQL
		/// builds a query, and any other type calls the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(long idRateServiceRouteSuburbOverride)
		{
			if (base.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idRateServiceRouteSuburbOverride);
			else
				return LoadByPrimaryKeyStoredProcedure(idRateServiceRouteSuburbOverride);
		}

		/// <summary>
		/// Same dispatch as the overload above, but the caller chooses the access type instead of
		/// the connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idRateServiceRouteSuburbOverride)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idRateServiceRouteSuburbOverride);
			else
				return LoadByPrimaryKeyStoredProcedure(idRateServiceRouteSuburbOverride);
		}

		private bool LoadByPrimaryKeyDynamic(long idRateServiceRouteSuburbOverride)
		{
			RateServiceRouteSuburbOverrideQuery query = new RateServiceRouteSuburbOverrideQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			// Copies the connection name the query resolved back onto the entity, so later work on
			// this entity uses the same database group as the load.
			this.es.Connection.Name = query.es2.Connection.Name;

			query.Where(query.IdRateServiceRouteSuburbOverride == idRateServiceRouteSuburbOverride);
			// Goes through Load(query), which attaches the query to this entity and logs the
			// elapsed time.
			return this.Load(query);
		}

		/// <summary>
		/// Calls base.Load directly, so unlike the dynamic path no performance entry is logged and
		/// no query is built or cached.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(long idRateServiceRouteSuburbOverride)
		{
			esParameters parms = new esParameters();
			parms.Add("IdRateServiceRouteSuburbOverride", idRateServiceRouteSuburbOverride);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}


		#endregion

		#region SetProperty

		public override void SetProperties(System.Collections.IDictionary values)
		{
				// Each key is cast to string, so a dictionary with a non-string key throws
				// InvalidCastException partway through, after earlier keys have already been
				// applied.
				foreach(string propertyName in values.Keys)
				{
					this.SetProperty(propertyName, values[propertyName]);
				}
		}

		public override void SetProperty(string name, object value)
		{
			// A name that is not a mapped property can still be set if the row holds a column of
			// that name; otherwise an exception naming it is thrown.
			if (this.Meta.Columns.FindByPropertyName(name) == null)
			{
				if (this.ContainsColumn(name))
				{
					base.SetColumn(name, value);
				}
				else
				{
					throw new Exception("SetProperty Error: '" + name + "' not found");
				}
			}
			else if (value == null || value is string)
			{
				// Null and string values go through the esStrings setters, which parse the text. A
				// null or empty value clears the nullable columns but leaves the identity, created
				// date and status unchanged.
				switch (name)
				{
					case "IdRateServiceRouteSuburbOverride": this.str.IdRateServiceRouteSuburbOverride = (string)value; break; 
					case "RateServiceRouteSuburbOverrideCreatedDate": this.str.RateServiceRouteSuburbOverrideCreatedDate = (string)value; break; 
					case "RateServiceRouteSuburbOverrideCreatedIdUser": this.str.RateServiceRouteSuburbOverrideCreatedIdUser = (string)value; break; 
					case "RateServiceRouteSuburbOverrideStatus": this.str.RateServiceRouteSuburbOverrideStatus = (string)value; break; 
					case "IdSuburbs": this.str.IdSuburbs = (string)value; break; 
					case "RateServiceRouteSuburbOverrideType": this.str.RateServiceRouteSuburbOverrideType = (string)value; break; 
					case "IdZone": this.str.IdZone = (string)value; break; 
					case "IdRate": this.str.IdRate = (string)value; break; 
					case "IdRateSchedule": this.str.IdRateSchedule = (string)value; break; 
					case "IdRateServiceRoute": this.str.IdRateServiceRoute = (string)value; break; 
				}
			}
			else
			{
				// The value must already have the column's exact CLR type; an Int32 passed for an
				// Int64 column is not assigned. The change event is raised after the check either
				// way, and a successful assignment also raises it from the property setter.
				switch (name)
				{
					case "IdRateServiceRouteSuburbOverride":
						if (value == null || value is System.Int64)
							this.IdRateServiceRouteSuburbOverride = (System.Int64)value;
						OnPropertyChanged("IdRateServiceRouteSuburbOverride");
						break;

					case "RateServiceRouteSuburbOverrideCreatedDate":
						if (value == null || value is System.DateTime)
							this.RateServiceRouteSuburbOverrideCreatedDate = (System.DateTime)value;
						OnPropertyChanged("RateServiceRouteSuburbOverrideCreatedDate");
						break;

					case "RateServiceRouteSuburbOverrideCreatedIdUser":
						if (value == null || value is System.Int64)
							this.RateServiceRouteSuburbOverrideCreatedIdUser = (System.Int64?)value;
						OnPropertyChanged("RateServiceRouteSuburbOverrideCreatedIdUser");
						break;

					case "RateServiceRouteSuburbOverrideStatus":
						if (value == null || value is System.Int32)
							this.RateServiceRouteSuburbOverrideStatus = (System.Int32)value;
						OnPropertyChanged("RateServiceRouteSuburbOverrideStatus");
						break;

					case "IdSuburbs":
						if (value == null || value is System.Int64)
							this.IdSuburbs = (System.Int64?)value;
						OnPropertyChanged("IdSuburbs");
						break;

					case "RateServiceRouteSuburbOverrideType":
						if (value == null || value is System.Int32)
							this.RateServiceRouteSuburbOverrideType = (System.Int32?)value;
						OnPropertyChanged("RateServiceRouteSuburbOverrideType");
						break;

					case "IdZone":
						if (value == null || value is System.Int64)
							this.IdZone = (System.Int64?)value;
						OnPropertyChanged("IdZone");
						break;

					case "IdRate":
						if (value == null || value is System.Int64)
							this.IdRate = (System.Int64?)value;
						OnPropertyChanged("IdRate");
						break;

					case "IdRateSchedule":
						if (value == null || value is System.Int64)
							this.IdRateSchedule = (System.Int64?)value;
						OnPropertyChanged("IdRateSchedule");
						break;

					case "IdRateServiceRoute":
						if (value == null || value is System.Int64)
							this.IdRateServiceRoute = (System.Int64?)value;
						OnPropertyChanged("IdRateServiceRoute");
						break;
				}
			}
		}
		#endregion
		
		#region Properties

		public virtual long IdRateServiceRouteSuburbOverride
		{
			get
			{
				System.Int64? data = base.GetSystemInt64(RateServiceRouteSuburbOverrideMetadata.ColumnNames.IdRateServiceRouteSuburbOverride);
				// Casting the nullable to long throws InvalidOperationException when the column
				// holds no value.
				return (long)data;
			}

			set
			{
				if(base.SetSystemInt64(RateServiceRouteSuburbOverrideMetadata.ColumnNames.IdRateServiceRouteSuburbOverride, value))
					this.OnPropertyChanged("IdRateServiceRouteSuburbOverride");
			}
		}
		
		public virtual System.DateTime RateServiceRouteSuburbOverrideCreatedDate
		{
			get
			{
				// Value is read without a null check, so a null column throws here.
				System.DateTime data = base.GetSystemDateTime(RateServiceRouteSuburbOverrideMetadata.ColumnNames.RateServiceRouteSuburbOverrideCreatedDate).Value;
				// SqlDateTime.MinValue, the smallest value a SQL Server datetime holds, is
				// reported back as DateTime.MinValue.
				if (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					return System.DateTime.MinValue;
				}
				else
				{
					return data;
				}
			}
			
			set
			{
				// Earlier values cannot be stored in a SQL datetime, so they are raised to
				// SqlDateTime.MinValue. Setting DateTime.MinValue therefore stores
				// SqlDateTime.MinValue, and the getter turns that back into DateTime.MinValue.
				if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				}

				if(this.SetSystemDateTime(RateServiceRouteSuburbOverrideMetadata.ColumnNames.RateServiceRouteSuburbOverrideCreatedDate, value))
					this.OnPropertyChanged("RateServiceRouteSuburbOverrideCreatedDate");
			}
		}
		
		public virtual System.Nullable<long> RateServiceRouteSuburbOverrideCreatedIdUser
		{
			get
			{
				// Nullable columns pass the stored value through, giving null when the row has
				// none.
				return base.GetSystemInt64(RateServiceRouteSuburbOverrideMetadata.ColumnNames.RateServiceRouteSuburbOverrideCreatedIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(RateServiceRouteSuburbOverrideMetadata.ColumnNames.RateServiceRouteSuburbOverrideCreatedIdUser, value))
					this.OnPropertyChanged("RateServiceRouteSuburbOverrideCreatedIdUser");
			}
		}
		
		public virtual int RateServiceRouteSuburbOverrideStatus
		{
			get
			{
				System.Int32? data = base.GetSystemInt32(RateServiceRouteSuburbOverrideMetadata.ColumnNames.RateServiceRouteSuburbOverrideStatus);
				// Like the identity getter, this cast throws when the status column is null.
				return (int)data;
			}

			set
			{
				if(base.SetSystemInt32(RateServiceRouteSuburbOverrideMetadata.ColumnNames.RateServiceRouteSuburbOverrideStatus, value))
					this.OnPropertyChanged("RateServiceRouteSuburbOverrideStatus");
			}
		}
		
		public virtual System.Nullable<long> IdSuburbs
		{
			get
			{
				return base.GetSystemInt64(RateServiceRouteSuburbOverrideMetadata.ColumnNames.IdSuburbs);
			}
			
			set
			{
				if(base.SetSystemInt64(RateServiceRouteSuburbOverrideMetadata.ColumnNames.IdSuburbs, value))
					this.OnPropertyChanged("IdSuburbs");
			}
		}
		
		public virtual System.Nullable<int> RateServiceRouteSuburbOverrideType
		{
			get
			{
				return base.GetSystemInt32(RateServiceRouteSuburbOverrideMetadata.ColumnNames.RateServiceRouteSuburbOverrideType);
			}
			
			set
			{
				if(base.SetSystemInt32(RateServiceRouteSuburbOverrideMetadata.ColumnNames.RateServiceRouteSuburbOverrideType, value))
					this.OnPropertyChanged("RateServiceRouteSuburbOverrideType");
			}
		}
		
		public virtual System.Nullable<long> IdZone
		{
			get
			{
				return base.GetSystemInt64(RateServiceRouteSuburbOverrideMetadata.ColumnNames.IdZone);
			}
			
			set
			{
				if(base.SetSystemInt64(RateServiceRouteSuburbOverrideMetadata.ColumnNames.IdZone, value))
					this.OnPropertyChanged("IdZone");
			}
		}
		
		public virtual System.Nullable<long> IdRate
		{
			get
			{
				return base.GetSystemInt64(RateServiceRouteSuburbOverrideMetadata.ColumnNames.IdRate);
			}
			
			set
			{
				if(base.SetSystemInt64(RateServiceRouteSuburbOverrideMetadata.ColumnNames.IdRate, value))
					this.OnPropertyChanged("IdRate");
			}
		}
		
		public virtual System.Nullable<long> IdRateSchedule
		{
			get
			{
				return base.GetSystemInt64(RateServiceRouteSuburbOverrideMetadata.ColumnNames.IdRateSchedule);
			}
			
			set
			{
				if(base.SetSystemInt64(RateServiceRouteSuburbOverrideMetadata.ColumnNames.IdRateSchedule, value))
					this.OnPropertyChanged("IdRateSchedule");
			}
		}
		
		public virtual System.Nullable<long> IdRateServiceRoute
		{
			get
			{
				return base.GetSystemInt64(RateServiceRouteSuburbOverrideMetadata.ColumnNames.IdRateServiceRoute);
			}
			
			set
			{
				if(base.SetSystemInt64(RateServiceRouteSuburbOverrideMetadata.ColumnNames.IdRateServiceRoute, value))
					this.OnPropertyChanged("IdRateServiceRoute");
			}
		}
		
		#endregion
		
		#region String Properties

		/// <summary>
		/// Built on first use and cached; hidden from property grids by Browsable(false).
		/// </summary>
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
		/// String view of each column for binding and text input. Getters format with ToString and
		/// setters parse with Convert, both using the current culture.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esRateServiceRouteSuburbOverride entity)
			{
				this.entity = entity;
			}
			
			public System.String IdRateServiceRouteSuburbOverride
			{
				get
				{
					// The non-nullable long is wrapped into a nullable that is never null, so this
					// always yields digits; for example, 42 becomes "42".
					System.Int64? data = entity.IdRateServiceRouteSuburbOverride;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0)
						entity.IdRateServiceRouteSuburbOverride = System.Convert.ToInt64(value);
				}
			}
			
			public System.String RateServiceRouteSuburbOverrideCreatedDate
			{
				get
				{
					System.DateTime? data = entity.RateServiceRouteSuburbOverrideCreatedDate;
					// DateTime.ToString follows the current culture, so the text can differ
					// between machines.
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// Convert.ToDateTime parses with the current culture and throws
					// FormatException on text it cannot read; null or empty text leaves the date
					// unchanged.
					if (value != null && value.Length > 0)
						entity.RateServiceRouteSuburbOverrideCreatedDate = Convert.ToDateTime(value);
				}
			}
			
			public System.String RateServiceRouteSuburbOverrideCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.RateServiceRouteSuburbOverrideCreatedIdUser;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// Non-numeric text throws FormatException, and text outside the Int64 range
					// throws OverflowException. Null or empty text clears this nullable column.
					if (value != null && value.Length > 0)
						entity.RateServiceRouteSuburbOverrideCreatedIdUser = Convert.ToInt64(value);
					else
						entity.RateServiceRouteSuburbOverrideCreatedIdUser = null;
				}
			}
			
			public System.String RateServiceRouteSuburbOverrideStatus
			{
				get
				{
					System.Int32? data = entity.RateServiceRouteSuburbOverrideStatus;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// Empty text leaves the non-nullable status unchanged instead of clearing it.
					if (value != null && value.Length > 0)
						entity.RateServiceRouteSuburbOverrideStatus = Convert.ToInt32(value);
				}
			}
			
			public System.String IdSuburbs
			{
				get
				{
					System.Int64? data = entity.IdSuburbs;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0)
						entity.IdSuburbs = Convert.ToInt64(value);
					else
						entity.IdSuburbs = null;
				}
			}
			
			public System.String RateServiceRouteSuburbOverrideType
			{
				get
				{
					System.Int32? data = entity.RateServiceRouteSuburbOverrideType;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0)
						entity.RateServiceRouteSuburbOverrideType = Convert.ToInt32(value);
					else
						entity.RateServiceRouteSuburbOverrideType = null;
				}
			}
			
			public System.String IdZone
			{
				get
				{
					System.Int64? data = entity.IdZone;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0)
						entity.IdZone = Convert.ToInt64(value);
					else
						entity.IdZone = null;
				}
			}
			
			public System.String IdRate
			{
				get
				{
					System.Int64? data = entity.IdRate;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0)
						entity.IdRate = Convert.ToInt64(value);
					else
						entity.IdRate = null;
				}
			}
			
			public System.String IdRateSchedule
			{
				get
				{
					System.Int64? data = entity.IdRateSchedule;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0)
						entity.IdRateSchedule = Convert.ToInt64(value);
					else
						entity.IdRateSchedule = null;
				}
			}
			
			public System.String IdRateServiceRoute
			{
				get
				{
					System.Int64? data = entity.IdRateServiceRoute;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0)
						entity.IdRateServiceRoute = Convert.ToInt64(value);
					else
						entity.IdRateServiceRoute = null;
				}
			}
			

			/// <summary>
			/// Every getter and setter reads and writes through this owning entity; the wrapper
			/// holds no column values of its own.
			/// </summary>
			private esRateServiceRouteSuburbOverride entity;
		}
		
		/// <summary>
		/// Not serialized, so after deserialization the field is null and the str getter builds a
		/// fresh wrapper.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		#endregion
		
		/// <summary>
		/// Column metadata used by SetProperty and GetColumnLength to resolve property names.
		/// </summary>
		protected override IMetadata Meta
		{
			get { return RateServiceRouteSuburbOverrideMetadata.Meta(); }
		}

		/// <summary>
		/// Created once on first access, taking this entity's connection name at that moment, and
		/// then reused.
		/// </summary>
		public RateServiceRouteSuburbOverrideQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new RateServiceRouteSuburbOverrideQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				return this.query;
			}
		}

		/// <summary>
		/// Replaces the cached query with the one passed in, so the Query property returns it
		/// afterward.
		/// </summary>
		public bool Load(RateServiceRouteSuburbOverrideQuery query)
		{
			DateTime StartTime = DateTime.UtcNow;
			this.query = query;
			this.InitQuery(this.query);
			// Query returns the query just stored, because the field is no longer null.
			bool retVal = Query.Load();
			DateTime StopTime = DateTime.UtcNow;
			// Logs the load with a count of 1 and the SQL text the query last ran.
			RateServiceRouteSuburbOverride.LogDatabasePerformance(StartTime, StopTime, DataAccess.QueryTypes.Load, 1, Query.es.LastQuery);
			return retVal;
		}
		
		/// <summary>
		/// Makes loaded rows flow into this entity through OnQueryLoaded.
		/// </summary>
		protected void InitQuery(RateServiceRouteSuburbOverrideQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			// A query that already has a connection keeps it, so a database group chosen on the
			// query is not overridden by the entity's connection.
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
			
		/// <summary>
		/// Returns CharacterMaxLength cast to int for a known property, and 0 for a name that is
		/// not a mapped property.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata metadata = this.Meta.Columns.FindByPropertyName(columnName);
			if (metadata != null)
			{
				return (int)metadata.CharacterMaxLength;
			}
			else
			{
				return 0;
			}
		}
		
		/// <summary>
		/// Cached query shared by the Query property and Load.
		/// </summary>
		private RateServiceRouteSuburbOverrideQuery query;
	}



}
