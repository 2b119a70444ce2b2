/*
 * Holds one row of the RateServiceType table as an EntitySpaces entity, with each column exposed
 * as a typed property that raises change notifications when the base setter reports a change. A
 * connection name is chosen in the constructor and chosen again whenever a database group is
 * forced. Loading by primary key either builds a dynamic query on that group or calls the stored
 * procedure on the current connection. The query is kept in a field shared by the Query property
 * and Load, which wires it to this entity before loading and then logs the timing. SetProperty
 * sends string or null values through the nested esStrings converter and other values to the typed
 * properties, and setting a foreign-key column drops the cached parent object for that column.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract, serializable base for the RateServiceType entity; the esStrings helper is not
	/// serialized and is rebuilt on the first use of str.
	/// </summary>
	[Serializable]
	abstract public class esRateServiceType : esEntity
	{
		/// <summary>
		/// Database group passed to GetSqlConnName; it stays 0 until ForceDataBaseGroup is called,
		/// so the constructor always passes 0.
		/// </summary>
		internal int forceDatabaseGroup;
		/// <summary>
		/// Cached parent objects, one per foreign-key column; each id setter below nulls its
		/// matching field when the id changes, so the cache no longer holds the object for the old
		/// id.
		/// </summary>
		[CLSCompliant(false)]
		protected internal BusinessObjects.Client _UpToClientByIdClient;
		[CLSCompliant(false)]
		protected internal BusinessObjects.Rate _UpToRateByIdRate;
		[CLSCompliant(false)]
		protected internal BusinessObjects.RateSchedule _UpToRateScheduleByIdRateSchedule;
		[CLSCompliant(false)]
		protected internal BusinessObjects.RateServiceLevel _UpToRateServiceLevelByIdRateServiceLevel;
		/// <summary>
		/// Query shared by the Query property and Load; Load replaces it, and the Query getter
		/// creates one lazily from the entity's connection name.
		/// </summary>
		private RateServiceTypeQuery query;		
		/// <summary>
		/// Created lazily by str; NonSerialized, so it is rebuilt after deserialization rather than
		/// carried with the entity.
		/// </summary>
		[NonSerialized]
		private esRateServiceType.esStrings esstrings;

		/// <summary>
		/// Picks the connection name before any load; because forceDatabaseGroup is still 0 here, a
		/// group-specific name only comes from a later ForceDataBaseGroup call.
		/// </summary>
		public esRateServiceType()
		{
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateServiceType", "Constructor");
		}
		
		/// <summary>
		/// Moves this entity to another database group by rebuilding its connection name; call it
		/// before LoadByPrimaryKey so the dynamic load passes the same group to its query.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The field must be set before the lookup below, because that lookup reads it to
			// recompute the connection name.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateServiceType" , "ForceDataBaseGroup");
		}

		public object GetColumn(string columnName)
		{
			// The raw base value goes through GlobalMetadata.GetColumnCheck together with the
			// column name before it is returned.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		/// <summary>
		/// Loads an entity according to its primary key.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idRateServiceType)
		{
			// Dispatches on the access type of the entity's connection; any type other than
			// DynamicSQL takes the stored-procedure path.
			if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idRateServiceType);
			else
				return LoadByPrimaryKeyStoredProcedure(idRateServiceType);
		}
		
		/// <summary>
		/// Loads an entity according to its primary key.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idRateServiceType)
		{
			// Same dispatch as above, but the caller's access type decides and the connection's
			// setting is ignored.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idRateServiceType);
			else
				return LoadByPrimaryKeyStoredProcedure(idRateServiceType);
		}

		private bool LoadByPrimaryKeyDynamic(System.Int64 idRateServiceType)
		{
			// A new query is built for the key lookup, and Load below stores it as this.query,
			// replacing any earlier query.
			BusinessObjects.RateServiceTypeQuery query = new BusinessObjects.RateServiceTypeQuery();
			// The query is placed on the same database group and the read-write database, and the
			// entity then takes the query's resulting connection name, so the entity and the query
			// share one name.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			base.es.Connection.Name = query.es2.Connection.Name;
			// Filters on the key alone; Load returns whether a row was loaded.
			query.Where(query.IdRateServiceType == idRateServiceType);
			return Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idRateServiceType)
		{
			esParameters parms = new esParameters();
			// The parameter name must match the key parameter of the procedure named by
			// spLoadByPrimaryKey.
			parms.Add("IdRateServiceType", idRateServiceType);

			return base.Load(esQueryType.StoredProcedure, base.es.spLoadByPrimaryKey, parms);
		}		
	
		#region IDictionary<string, object> Members

		/// <summary>
		/// Sets the values from a dictionary of proper name/value pair.	
		/// </summary>		
		/// <param name="values">Dictionary of key/values with the keys representing 
		/// database property names.</param>				
		public override void SetProperties(System.Collections.IDictionary values)
		{			
			// Each key is cast to string, so a non-string key throws InvalidCastException; the
			// pairs are applied through SetProperty in the dictionary's enumeration order.
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}

		public override void SetProperty(string name, object value)
		{
			// Names known to the metadata are handled by the switches below; any other name is
			// written as a raw column if the entity has that column, and otherwise an exception is
			// thrown.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string values go through the esStrings converters, which parse the
				// text. For example, SetProperty("IdRate", "42") sets IdRate to 42, while null or
				// "" clears a nullable column. A null for a non-nullable column such as
				// IdRateServiceType is ignored by its string setter.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdRateServiceType":
							this.str.IdRateServiceType = (string)value;
							break;
						case "IdRateServiceLevel":
							this.str.IdRateServiceLevel = (string)value;
							break;
						case "IdRateSchedule":
							this.str.IdRateSchedule = (string)value;
							break;
						case "IdRate":
							this.str.IdRate = (string)value;
							break;
						case "IdClient":
							this.str.IdClient = (string)value;
							break;
						case "RateServiceTypeCreatedDate":
							this.str.RateServiceTypeCreatedDate = (string)value;
							break;
						case "RateServiceTypeCreatedIdUser":
							this.str.RateServiceTypeCreatedIdUser = (string)value;
							break;
						case "RateServiceTypeTitle":
							this.str.RateServiceTypeTitle = (string)value;
							break;
						case "RateServiceTypeStatus":
							this.str.RateServiceTypeStatus = (string)value;
							break;
						case "RateServiceTypeDefault":
							this.str.RateServiceTypeDefault = (string)value;
							break;
						case "RateServiceTypeDefaultCubicConversion":
							this.str.RateServiceTypeDefaultCubicConversion = (string)value;
							break;
						case "RateServiceTypeDataFilter":
							this.str.RateServiceTypeDataFilter = (string)value;
							break;
						case "RateServiceOverrideIdRateServiceType":
							this.str.RateServiceOverrideIdRateServiceType = (string)value;
							break;
						case "RateServiceOverrideValueChanges":
							this.str.RateServiceOverrideValueChanges = (string)value;
							break;
						case "RateServiceTypeProRataDefault":
							this.str.RateServiceTypeProRataDefault = (string)value;
							break;
						case "RateServiceTypeProRataHeightDefault":
							this.str.RateServiceTypeProRataHeightDefault = (string)value;
							break;
						case "RateServiceTypeProRataXYDefault":
							this.str.RateServiceTypeProRataXYDefault = (string)value;
							break;
						// A metadata name with no case here is ignored.
						default:
							break;
					}
				}
				else
				{
					// A typed value is assigned only when its runtime type matches exactly, but
					// the change notification is raised either way. For example, a boxed int 42
					// for IdRate is not an Int64, so IdRate keeps its value while listeners are
					// still told it changed.
					switch (name)
					{
						case "IdRateServiceType":
							if (value == null || value is System.Int64)
								this.IdRateServiceType = (System.Int64)value;
							this.OnPropertyChanged("IdRateServiceType");
							break;
						case "IdRateServiceLevel":
							if (value == null || value is System.Int64)
								this.IdRateServiceLevel = (System.Nullable<System.Int64>)value;
							this.OnPropertyChanged("IdRateServiceLevel");
							break;
						case "IdRateSchedule":
							if (value == null || value is System.Int64)
								this.IdRateSchedule = (System.Nullable<System.Int64>)value;
							this.OnPropertyChanged("IdRateSchedule");
							break;
						case "IdRate":
							if (value == null || value is System.Int64)
								this.IdRate = (System.Nullable<System.Int64>)value;
							this.OnPropertyChanged("IdRate");
							break;
						case "IdClient":
							if (value == null || value is System.Int64)
								this.IdClient = (System.Nullable<System.Int64>)value;
							this.OnPropertyChanged("IdClient");
							break;
						case "RateServiceTypeCreatedDate":
							if (value == null || value is System.DateTime)
								this.RateServiceTypeCreatedDate = (System.DateTime)value;
							this.OnPropertyChanged("RateServiceTypeCreatedDate");
							break;
						case "RateServiceTypeCreatedIdUser":
							if (value == null || value is System.Int64)
								this.RateServiceTypeCreatedIdUser = (System.Nullable<System.Int64>)value;
							this.OnPropertyChanged("RateServiceTypeCreatedIdUser");
							break;
						case "RateServiceTypeStatus":
							if (value == null || value is System.Int32)
								this.RateServiceTypeStatus = (System.Int32)value;
							this.OnPropertyChanged("RateServiceTypeStatus");
							break;
						case "RateServiceTypeDefault":
							if (value == null || value is System.Boolean)
								this.RateServiceTypeDefault = (System.Boolean)value;
							this.OnPropertyChanged("RateServiceTypeDefault");
							break;
						case "RateServiceTypeDefaultCubicConversion":
							if (value == null || value is System.Decimal)
								this.RateServiceTypeDefaultCubicConversion = (System.Nullable<System.Decimal>)value;
							this.OnPropertyChanged("RateServiceTypeDefaultCubicConversion");
							break;
						case "RateServiceOverrideIdRateServiceType":
							if (value == null || value is System.Int64)
								this.RateServiceOverrideIdRateServiceType = (System.Nullable<System.Int64>)value;
							this.OnPropertyChanged("RateServiceOverrideIdRateServiceType");
							break;
						case "RateServiceTypeProRataDefault":
							if (value == null || value is System.Decimal)
								this.RateServiceTypeProRataDefault = (System.Nullable<System.Decimal>)value;
							this.OnPropertyChanged("RateServiceTypeProRataDefault");
							break;
						case "RateServiceTypeProRataHeightDefault":
							if (value == null || value is System.Decimal)
								this.RateServiceTypeProRataHeightDefault = (System.Nullable<System.Decimal>)value;
							this.OnPropertyChanged("RateServiceTypeProRataHeightDefault");
							break;
						case "RateServiceTypeProRataXYDefault":
							if (value == null || value is System.Decimal)
								this.RateServiceTypeProRataXYDefault = (System.Nullable<System.Decimal>)value;
							this.OnPropertyChanged("RateServiceTypeProRataXYDefault");
							break;
						// The title, data filter and override-changes columns have no case in this
						// switch, so a non-string value for any of them ends up here and is
						// dropped.
						default:
							break;
					}
				}
			}
			else if (base.ContainsColumn(name))
				base.SetColumn(name, value);
			else
				throw new Exception("SetProperty Error: '" + name + "' not found");
		}
		#endregion

		

		/// <summary>
		/// Maps to RateServiceType.IdRateServiceType
		/// </summary>
		virtual public System.Int64 IdRateServiceType
		{
			get
			{
				// Reads through .Value, so a null key column throws InvalidOperationException; the
				// status, default and created-date getters do the same.
				return base.GetSystemInt64("IdRateServiceType").Value;
			}
			
			set
			{
				// The notification is raised only when the base setter returns true.
				if(base.SetSystemInt64("IdRateServiceType", value))
					this.OnPropertyChanged("IdRateServiceType");
			}
		}
		
		/// <summary>
		/// Maps to RateServiceType.IdRateServiceLevel
		/// </summary>
		virtual public System.Nullable<System.Int64> IdRateServiceLevel
		{
			get
			{
				return base.GetSystemInt64("IdRateServiceLevel");
			}
			
			set
			{
				if(base.SetSystemInt64("IdRateServiceLevel", value))
				{
					// A new id means the cached RateServiceLevel may belong to the old id, so the
					// cache is dropped and both the navigation property and the id are announced;
					// the schedule, rate and client setters follow the same pattern.
					this._UpToRateServiceLevelByIdRateServiceLevel = null;
					this.OnPropertyChanged("UpToRateServiceLevelByIdRateServiceLevel");
					this.OnPropertyChanged("IdRateServiceLevel");
				}
			}
		}
		
		/// <summary>
		/// Maps to RateServiceType.IdRateSchedule
		/// </summary>
		virtual public System.Nullable<System.Int64> IdRateSchedule
		{
			get
			{
				return base.GetSystemInt64("IdRateSchedule");
			}
			
			set
			{
				if(base.SetSystemInt64("IdRateSchedule", value))
				{
					this._UpToRateScheduleByIdRateSchedule = null;
					this.OnPropertyChanged("UpToRateScheduleByIdRateSchedule");
					this.OnPropertyChanged("IdRateSchedule");
				}
			}
		}
		
		/// <summary>
		/// Maps to RateServiceType.IdRate
		/// </summary>
		virtual public System.Nullable<System.Int64> IdRate
		{
			get
			{
				return base.GetSystemInt64("IdRate");
			}
			
			set
			{
				if(base.SetSystemInt64("IdRate", value))
				{
					this._UpToRateByIdRate = null;
					this.OnPropertyChanged("UpToRateByIdRate");
					this.OnPropertyChanged("IdRate");
				}
			}
		}
		
		/// <summary>
		/// Maps to RateServiceType.IdClient
		/// </summary>
		virtual public System.Nullable<System.Int64> IdClient
		{
			get
			{
				return base.GetSystemInt64("IdClient");
			}
			
			set
			{
				if(base.SetSystemInt64("IdClient", value))
				{
					this._UpToClientByIdClient = null;
					this.OnPropertyChanged("UpToClientByIdClient");
					this.OnPropertyChanged("IdClient");
				}
			}
		}
		
		/// <summary>
		/// Maps to RateServiceType.RateServiceTypeCreatedDate
		/// </summary>
		virtual public System.DateTime RateServiceTypeCreatedDate
		{
			get
			{
				System.DateTime data = base.GetSystemDateTime("RateServiceTypeCreatedDate").Value;
				// The SQL Server datetime minimum is read back as DateTime.MinValue, which undoes
				// the clamp in the setter: setting DateTime.MinValue stores that minimum and then
				// reads back as DateTime.MinValue.
				return (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data;
			}
			
			set
			{
				// Dates earlier than the SQL Server datetime minimum are raised to it, because
				// that column type cannot hold earlier dates.
				if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime("RateServiceTypeCreatedDate", value))
					this.OnPropertyChanged("RateServiceTypeCreatedDate");
			}
		}
		
		/// <summary>
		/// Maps to RateServiceType.RateServiceTypeCreatedIdUser
		/// </summary>
		virtual public System.Nullable<System.Int64> RateServiceTypeCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64("RateServiceTypeCreatedIdUser");
			}
			
			set
			{
				if(base.SetSystemInt64("RateServiceTypeCreatedIdUser", value))
					this.OnPropertyChanged("RateServiceTypeCreatedIdUser");
			}
		}
		
		/// <summary>
		/// Maps to RateServiceType.RateServiceTypeTitle
		/// </summary>
		virtual public System.String RateServiceTypeTitle
		{
			get
			{
				// A null column reads as an empty string, so this getter alone cannot tell null
				// from empty.
				return base.GetSystemString("RateServiceTypeTitle") == null ? string.Empty : base.GetSystemString("RateServiceTypeTitle");
			}
			
			set
			{
				// Non-null text longer than the column's CharacterMaxLength is cut to that length;
				// for example, 60 characters into a 50-character column keeps the first 50. A
				// length of 0 or less, or a column missing from the metadata, leaves the value
				// whole.
				if(value != null)
				{
					EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("RateServiceTypeTitle");
					if(col != null)
					{
						int colSize = (int)col.CharacterMaxLength;
						if(value.Length > colSize && colSize > 0)
							value = value.Substring(0, colSize);
					}
				}
				
				if(base.SetSystemString("RateServiceTypeTitle", value))
					this.OnPropertyChanged("RateServiceTypeTitle");
			}
		}
		
		/// <summary>
		/// Maps to RateServiceType.RateServiceTypeStatus
		/// </summary>
		virtual public System.Int32 RateServiceTypeStatus
		{
			get
			{
				return base.GetSystemInt32("RateServiceTypeStatus").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("RateServiceTypeStatus", value))
					this.OnPropertyChanged("RateServiceTypeStatus");
			}
		}
		
		/// <summary>
		/// Maps to RateServiceType.RateServiceTypeDefault
		/// </summary>
		virtual public System.Boolean RateServiceTypeDefault
		{
			get
			{
				return base.GetSystemBoolean("RateServiceTypeDefault").Value;
			}
			
			set
			{
				if(base.SetSystemBoolean("RateServiceTypeDefault", value))
					this.OnPropertyChanged("RateServiceTypeDefault");
			}
		}
		
		/// <summary>
		/// Maps to RateServiceType.RateServiceTypeDefaultCubicConversion
		/// </summary>
		virtual public System.Nullable<System.Decimal> RateServiceTypeDefaultCubicConversion
		{
			get
			{
				return base.GetSystemDecimal("RateServiceTypeDefaultCubicConversion");
			}
			
			set
			{
				if(base.SetSystemDecimal("RateServiceTypeDefaultCubicConversion", value))
					this.OnPropertyChanged("RateServiceTypeDefaultCubicConversion");
			}
		}
		
		/// <summary>
		/// Maps to RateServiceType.RateServiceTypeDataFilter
		/// </summary>
		virtual public System.String RateServiceTypeDataFilter
		{
			get
			{
				return base.GetSystemString("RateServiceTypeDataFilter") == null ? string.Empty : base.GetSystemString("RateServiceTypeDataFilter");
			}
			
			set
			{
				// Uses the same truncation rule as the title setter.
				if(value != null)
				{
					EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("RateServiceTypeDataFilter");
					if(col != null)
					{
						int colSize = (int)col.CharacterMaxLength;
						if(value.Length > colSize && colSize > 0)
							value = value.Substring(0, colSize);
					}
				}
				
				if(base.SetSystemString("RateServiceTypeDataFilter", value))
					this.OnPropertyChanged("RateServiceTypeDataFilter");
			}
		}
		
		/// <summary>
		/// Maps to RateServiceType.RateServiceTypeDataFilter
		/// </summary>
		virtual public System.String RateServiceTypeDataFilterOrDefaultValue(System.String defaultValue) 
		{
			// Returns defaultValue only when the column is null; a stored empty string is returned
			// unchanged.
			return (base.GetSystemString("RateServiceTypeDataFilter") == null ? defaultValue : RateServiceTypeDataFilter);
		}
		
		virtual public System.Boolean RateServiceTypeDataFilterIsNull
		{
			get
			{
				// True only for a null column, which the property getter would show as an empty
				// string.
				return base.GetSystemString("RateServiceTypeDataFilter") == null;
			}
		}
		
		/// <summary>
		/// Maps to RateServiceType.RateServiceOverrideIdRateServiceType
		/// </summary>
		virtual public System.Nullable<System.Int64> RateServiceOverrideIdRateServiceType
		{
			get
			{
				return base.GetSystemInt64("RateServiceOverrideIdRateServiceType");
			}
			
			set
			{
				if(base.SetSystemInt64("RateServiceOverrideIdRateServiceType", value))
					this.OnPropertyChanged("RateServiceOverrideIdRateServiceType");
			}
		}
		
		/// <summary>
		/// Maps to RateServiceType.RateServiceOverrideValueChanges
		/// </summary>
		virtual public System.String RateServiceOverrideValueChanges
		{
			get
			{
				return base.GetSystemString("RateServiceOverrideValueChanges") == null ? string.Empty : base.GetSystemString("RateServiceOverrideValueChanges");
			}
			
			set
			{
				// Uses the same truncation rule as the title setter.
				if(value != null)
				{
					EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("RateServiceOverrideValueChanges");
					if(col != null)
					{
						int colSize = (int)col.CharacterMaxLength;
						if(value.Length > colSize && colSize > 0)
							value = value.Substring(0, colSize);
					}
				}
				
				if(base.SetSystemString("RateServiceOverrideValueChanges", value))
					this.OnPropertyChanged("RateServiceOverrideValueChanges");
			}
		}
		
		/// <summary>
		/// Maps to RateServiceType.RateServiceOverrideValueChanges
		/// </summary>
		virtual public System.String RateServiceOverrideValueChangesOrDefaultValue(System.String defaultValue) 
		{
			// Returns defaultValue only for a null column, unlike the property getter, which turns
			// null into an empty string.
			return (base.GetSystemString("RateServiceOverrideValueChanges") == null ? defaultValue : RateServiceOverrideValueChanges);
		}
		
		virtual public System.Boolean RateServiceOverrideValueChangesIsNull
		{
			get
			{
				// Lets callers tell a null column apart from a stored empty string.
				return base.GetSystemString("RateServiceOverrideValueChanges") == null;
			}
		}
		
		/// <summary>
		/// Maps to RateServiceType.RateServiceTypeProRataDefault
		/// </summary>
		virtual public System.Nullable<System.Decimal> RateServiceTypeProRataDefault
		{
			get
			{
				return base.GetSystemDecimal("RateServiceTypeProRataDefault");
			}
			
			set
			{
				if(base.SetSystemDecimal("RateServiceTypeProRataDefault", value))
					this.OnPropertyChanged("RateServiceTypeProRataDefault");
			}
		}
		
		/// <summary>
		/// Maps to RateServiceType.RateServiceTypeProRataHeightDefault
		/// </summary>
		virtual public System.Nullable<System.Decimal> RateServiceTypeProRataHeightDefault
		{
			get
			{
				return base.GetSystemDecimal("RateServiceTypeProRataHeightDefault");
			}
			
			set
			{
				if(base.SetSystemDecimal("RateServiceTypeProRataHeightDefault", value))
					this.OnPropertyChanged("RateServiceTypeProRataHeightDefault");
			}
		}
		
		/// <summary>
		/// Maps to RateServiceType.RateServiceTypeProRataXYDefault
		/// </summary>
		virtual public System.Nullable<System.Decimal> RateServiceTypeProRataXYDefault
		{
			get
			{
				return base.GetSystemDecimal("RateServiceTypeProRataXYDefault");
			}
			
			set
			{
				if(base.SetSystemDecimal("RateServiceTypeProRataXYDefault", value))
					this.OnPropertyChanged("RateServiceTypeProRataXYDefault");
			}
		}
		
		/// <summary>
		/// Browsable(false) hides this from designer property grids; SetProperty uses it for string
		/// and null input.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public esRateServiceType.esStrings str
		{
			get
			{
				// Created on first access and reused afterwards, so every use of str on one entity
				// shares a single wrapper.
				if (esstrings == null)
				{
					esstrings = new esRateServiceType.esStrings(this);
				}
				return esstrings;
			}
		}		

		protected override IMetadata Meta
		{
			// Metadata comes from RateServiceTypeMetadata.Meta() on each access; SetProperty, the
			// string setters and GetColumnLength all look up columns through it.
			get { return RateServiceTypeMetadata.Meta(); }
		}
		
		public RateServiceTypeQuery Query
		{
			get
			{
				// Built only when no query is stored yet; the new query takes the entity's
				// connection name before InitQuery attaches the load callback.
				if (query == null)
				{
					query = new RateServiceTypeQuery();
					query.es2.Connection.Name = base.es.Connection.Name;
					this.InitQuery(query);
				}

				return query;
			}
		}
		
		public bool Load(RateServiceTypeQuery query)
		{
			System.DateTime timingStart = System.DateTime.UtcNow;
			
			// The supplied query replaces the stored one, so later reads of Query return it, and
			// InitQuery wires it to this entity before loading.
			this.query = query;
			this.InitQuery(this.query);

			// Loads through the Query property, which now returns the query just stored.
			bool value = this.Query.Load();
			
			System.DateTime timingEnd = System.DateTime.UtcNow;
			// The elapsed UTC time, a row count of 1 and the last query text are passed to
			// LogDatabasePerformance whether or not a row was found.
			RateServiceType.LogDatabasePerformance(timingStart, timingEnd, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			
			return value;
		}

		protected void InitQuery(RateServiceTypeQuery query)
		{
			// Routes the query's load callback to this entity's OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A query that already has a connection keeps it; only a query without one gets the
			// entity's connection object.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = this.es.Connection;
			}
		}
	
		#region GetColumnLength
		
		public int GetColumnLength(string columnName)
		{
			// Returns the metadata character length, or 0 for a name the metadata does not know.
			var colNo = Meta.Columns.FindByPropertyName(columnName);
			if (colNo != null)
				return (Int32)colNo.CharacterMaxLength;
			else
				return 0;
		}
		#endregion
		
		#region esStrings
		
		/// <summary>
		/// Text view over the entity: getters format values with Convert.ToString and setters parse
		/// with Convert, so text such as "abc" for a numeric column throws FormatException.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esRateServiceType entity)
			{
				this.entity = entity;
			}
											
			public System.String IdRateServiceType
			{
				get
				{
					System.Int64? data = entity.IdRateServiceType;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty or null input is ignored because the key column is not nullable.
					if(!string.IsNullOrEmpty(value))
						entity.IdRateServiceType = System.Convert.ToInt64(value);
				}
			}

							
			public System.String IdRateServiceLevel
			{
				get
				{
					System.Int64? data = entity.IdRateServiceLevel;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty or null text clears the nullable column, and through the entity setter
					// this also drops the cached RateServiceLevel.
					if(string.IsNullOrEmpty(value))
						entity.IdRateServiceLevel = null;
					else
						entity.IdRateServiceLevel = System.Convert.ToInt64(value);
				}
			}

							
			public System.String IdRateSchedule
			{
				get
				{
					System.Int64? data = entity.IdRateSchedule;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.IdRateSchedule = null;
					else
						entity.IdRateSchedule = System.Convert.ToInt64(value);
				}
			}

							
			public System.String IdRate
			{
				get
				{
					System.Int64? data = entity.IdRate;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.IdRate = null;
					else
						entity.IdRate = System.Convert.ToInt64(value);
				}
			}

							
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.IdClient = null;
					else
						entity.IdClient = System.Convert.ToInt64(value);
				}
			}

							
			public System.String RateServiceTypeCreatedDate
			{
				get
				{
					System.DateTime? data = entity.RateServiceTypeCreatedDate;
					// Formats through the entity getter, so a stored SQL datetime minimum prints
					// as DateTime.MinValue, and the format follows the current culture.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(!string.IsNullOrEmpty(value))
						entity.RateServiceTypeCreatedDate = System.Convert.ToDateTime(value);
				}
			}

							
			public System.String RateServiceTypeCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.RateServiceTypeCreatedIdUser;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.RateServiceTypeCreatedIdUser = null;
					else
						entity.RateServiceTypeCreatedIdUser = System.Convert.ToInt64(value);
				}
			}

							
			public System.String RateServiceTypeTitle
			{
				get
				{
					System.String data = entity.RateServiceTypeTitle;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text is stored as null, and the property getter reads either one back
					// as empty.
					if(string.IsNullOrEmpty(value))
						entity.RateServiceTypeTitle = null;
					else
						entity.RateServiceTypeTitle = System.Convert.ToString(value);
				}
			}

							
			public System.String RateServiceTypeStatus
			{
				get
				{
					System.Int32? data = entity.RateServiceTypeStatus;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty input is ignored because the status column is not nullable.
					if(!string.IsNullOrEmpty(value))
						entity.RateServiceTypeStatus = System.Convert.ToInt32(value);
				}
			}

							
			public System.String RateServiceTypeDefault
			{
				get
				{
					System.Boolean? data = entity.RateServiceTypeDefault;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToBoolean accepts only "True" or "False", in any case and with
					// surrounding whitespace; any other text throws FormatException.
					if(!string.IsNullOrEmpty(value))
						entity.RateServiceTypeDefault = System.Convert.ToBoolean(value);
				}
			}

							
			public System.String RateServiceTypeDefaultCubicConversion
			{
				get
				{
					System.Decimal? data = entity.RateServiceTypeDefaultCubicConversion;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Decimal text is parsed with the current culture, so the decimal separator in
					// the input must match that culture.
					if(string.IsNullOrEmpty(value))
						entity.RateServiceTypeDefaultCubicConversion = null;
					else
						entity.RateServiceTypeDefaultCubicConversion = System.Convert.ToDecimal(value);
				}
			}

							
			public System.String RateServiceTypeDataFilter
			{
				get
				{
					System.String data = entity.RateServiceTypeDataFilter;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.RateServiceTypeDataFilter = null;
					else
						entity.RateServiceTypeDataFilter = System.Convert.ToString(value);
				}
			}

							
			public System.String RateServiceOverrideIdRateServiceType
			{
				get
				{
					System.Int64? data = entity.RateServiceOverrideIdRateServiceType;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.RateServiceOverrideIdRateServiceType = null;
					else
						entity.RateServiceOverrideIdRateServiceType = System.Convert.ToInt64(value);
				}
			}

							
			public System.String RateServiceOverrideValueChanges
			{
				get
				{
					System.String data = entity.RateServiceOverrideValueChanges;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.RateServiceOverrideValueChanges = null;
					else
						entity.RateServiceOverrideValueChanges = System.Convert.ToString(value);
				}
			}

							
			public System.String RateServiceTypeProRataDefault
			{
				get
				{
					System.Decimal? data = entity.RateServiceTypeProRataDefault;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.RateServiceTypeProRataDefault = null;
					else
						entity.RateServiceTypeProRataDefault = System.Convert.ToDecimal(value);
				}
			}

							
			public System.String RateServiceTypeProRataHeightDefault
			{
				get
				{
					System.Decimal? data = entity.RateServiceTypeProRataHeightDefault;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.RateServiceTypeProRataHeightDefault = null;
					else
						entity.RateServiceTypeProRataHeightDefault = System.Convert.ToDecimal(value);
				}
			}

							
			public System.String RateServiceTypeProRataXYDefault
			{
				get
				{
					System.Decimal? data = entity.RateServiceTypeProRataXYDefault;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.RateServiceTypeProRataXYDefault = null;
					else
						entity.RateServiceTypeProRataXYDefault = System.Convert.ToDecimal(value);
				}
			}

			
			/// <summary>
			/// The entity whose properties every member here reads and writes; it is set once by
			/// the constructor.
			/// </summary>
			private esRateServiceType entity;
		}
		#endregion
		
	}
}
