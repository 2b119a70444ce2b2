/*
 * Maps one GpsReading table row to an EntitySpaces entity, with typed properties, a string view
 * through the nested esStrings class, name-based setters and loading by primary key. The
 * connection name comes from DataAccess.SessionData for the current database group, first in the
 * constructor and again on each ForceDataBaseGroup call. The cached Query copies that name only
 * when it is first built, and a primary-key load by dynamic query copies the query's name back
 * onto the entity. SetProperty sends strings and null through esStrings, which parses them and
 * calls the typed setters, and sends other values straight to those setters. Each typed setter
 * ends in a base SetSystem* call and raises OnPropertyChanged when that call reports a change;
 * every query load is timed and logged through GpsReading.LogDatabasePerformance.
 */
using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using BusinessObjects;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'GpsReading' table
	/// </summary>
	[Serializable]
	public abstract class esGpsReading : esEntity
	{
		
		/// <summary>
		/// Database group used to pick the connection name; it stays 0 until ForceDataBaseGroup is
		/// called, and the collection's Load pushes its own group onto each loaded entity through
		/// that method.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		/// <summary>
		/// Cached query behind the Query property; it is built on first access or replaced by
		/// whatever query is passed to Load.
		/// </summary>
		private GpsReadingQuery query;
		
		public esGpsReading()
		{
			// Field initializers run before this body, so forceDatabaseGroup is always 0 here and
			// the name is the default-group one.
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "GpsReading", "Constructor");;
		}
		
		/// <summary>
		/// Call this before the Query property is first read: Query copies the connection name only
		/// when it creates its query, so a later group change does not reach an already-cached
		/// query.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal) {
			forceDatabaseGroup = databaseGroupEnumVal;
			// Recomputes the connection name with the new group, so later loads on this entity use
			// that group's connection.
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "GpsReading", "ForceDataBaseGroup"); }
		
		public object GetColumn(string columnName)
		{
			// The raw value from the base entity is passed, with its column name, through
			// GlobalMetadata.GetColumnCheck, and that result is what callers get.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		#region LoadByPrimaryKey
		
		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>Loads using either LoadByPrimaryKeyDynamic or LoadByPrimaryKeyStoredProcedure, depending on the value of esGenerated.config SqlAccessType</remarks>
		/// <param name="idGpsReading">PK value for GpsReading</param>
		public virtual bool LoadByPrimaryKey(Int64 idGpsReading)
		{
			// The choice follows the entity's own connection setting; the overload below lets a
			// caller pick the path per call instead.
			if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idGpsReading);
			else
				return LoadByPrimaryKeyStoredProcedure(idGpsReading);
		}
		
		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>Loads using either LoadByPrimaryKeyDynamic or LoadByPrimaryKeyStoredProcedure, depending on the value of esSqlAccessType.</remarks>
		/// <param name="idGpsReading">PK value for GpsReading</param>
		/// <param name="sqlAccessType">An override of the default setting of esGenerated.config SqlAccessType</param>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, Int64 idGpsReading)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idGpsReading);
			else
				return LoadByPrimaryKeyStoredProcedure(idGpsReading);
		}
		
		/// <summary>
		/// Loads an entity by primary key using a dynamic query.
		/// </summary>
		/// <param name="idGpsReading">PK value for GpsReading</param>
		/// <returns>Returns true upon success, false upon failure. Use GetException if false.</returns>
		private bool LoadByPrimaryKeyDynamic(Int64 idGpsReading)
		{
			// A fresh query is used rather than the cached one, so filters left on Query from
			// earlier calls do not leak into the key lookup.
			GpsReadingQuery query = new GpsReadingQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			// The entity takes over whatever connection name the query settled on, so later saves
			// or loads on this entity go to the same database the row was read from.
			base.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdGpsReading.Equal(idGpsReading));
			// Load stores this query as the cached Query, so after a primary-key load the Query
			// property returns this filtered query.
			return this.Load(query);
		}
 
		/// <summary>
		/// Loads an entity by primary key using the stored procedure <c>spGpsReadingLoadByPrimaryKey</c>.
		/// </summary>
		/// <param name="idGpsReading">PK value for GpsReading</param>
		/// <returns>Returns true upon success, false upon failure. Use GetException if false.</returns>
		private bool LoadByPrimaryKeyStoredProcedure(Int64 idGpsReading)
		{
			esParameters parms = new esParameters();
			// The parameter name must match the one the stored procedure expects; the procedure
			// name comes from es.spLoadByPrimaryKey.
			parms.Add("IdGpsReading", idGpsReading);
			return base.Load(esQueryType.StoredProcedure, es.spLoadByPrimaryKey, parms);
		}
		
		#endregion		
		
		#region IEnumerable Members
		/// <summary>
		/// Keys are applied in the dictionary's enumeration order; an unknown key throws partway
		/// through, leaving the keys already applied set on the entity.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}

		public override void SetProperty(string name, object value)
		{			
			// Names are matched as property names from the metadata first; only names the metadata
			// lacks fall through to the raw column path below.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null goes down the string path, so its effect depends on the esStrings setter:
				// IdGpsReading and the date, valid and decimal fields ignore null or empty text,
				// while the nullable and text fields store null.
				if (value == null || value is System.String)
				{
					// Example: SetProperty("GpsSpeedValue", "12") goes to str.GpsSpeedValue, which
					// calls the typed setter, which truncates to the column length and stores
					// "12".
					switch (name)
					{
						
						case "IdGpsReading": this.str.IdGpsReading = (string)value; break;							
						case "IdGpsDevice": this.str.IdGpsDevice = (string)value; break;							
						case "GpsReadingDate": this.str.GpsReadingDate = (string)value; break;							
						case "GpsTimeValue": this.str.GpsTimeValue = (string)value; break;							
						case "GpsValidValue": this.str.GpsValidValue = (string)value; break;							
						case "GpsLatitudeValue": this.str.GpsLatitudeValue = (string)value; break;							
						case "GpsLongitudeValue": this.str.GpsLongitudeValue = (string)value; break;							
						case "GpsLatitudeIndicatorValue": this.str.GpsLatitudeIndicatorValue = (string)value; break;							
						case "GpsLongitudeIndicatorValue": this.str.GpsLongitudeIndicatorValue = (string)value; break;							
						case "GpsSpeedValue": this.str.GpsSpeedValue = (string)value; break;							
						case "GpsOrientationValue": this.str.GpsOrientationValue = (string)value; break;							
						case "GpsPowerOnValue": this.str.GpsPowerOnValue = (string)value; break;							
						case "GpsIgnitionOnValue": this.str.GpsIgnitionOnValue = (string)value; break;							
						case "GpsMilageValue": this.str.GpsMilageValue = (string)value; break;
					}
				}
				else
				{
					// Only a typed value reaches this switch; names missing from it, such as the
					// text fields, are left unchanged when given a non-string value.
					switch (name)
					{
							
						case "IdGpsReading": 
						
							// The type check is exact: a boxed Int32 such as 5 fails the Int64
							// test, so nothing is stored, yet the event below still fires.
							if (value == null || value is System.Int64)
								this.IdGpsReading = (System.Int64)value;
							// Raised even when the setter above made no change; when the stored
							// value did change, the setter has already raised the same event once.
							OnPropertyChanged("IdGpsReading");
							break;
							
						case "IdGpsDevice": 
						
							if (value == null || value is System.Int64)
								this.IdGpsDevice = (System.Int64?)value;
							OnPropertyChanged("IdGpsDevice");
							break;
							
						case "GpsReadingDate": 
						
							if (value == null || value is System.DateTime)
								this.GpsReadingDate = (System.DateTime)value;
							OnPropertyChanged("GpsReadingDate");
							break;
							
						case "GpsTimeValue": 
						
							if (value == null || value is System.DateTime)
								this.GpsTimeValue = (System.DateTime)value;
							OnPropertyChanged("GpsTimeValue");
							break;
							
						case "GpsValidValue": 
						
							if (value == null || value is System.Boolean)
								this.GpsValidValue = (System.Boolean)value;
							OnPropertyChanged("GpsValidValue");
							break;
							
						case "GpsLatitudeValue": 
						
							if (value == null || value is System.Decimal)
								this.GpsLatitudeValue = (System.Decimal)value;
							OnPropertyChanged("GpsLatitudeValue");
							break;
							
						case "GpsLongitudeValue": 
						
							if (value == null || value is System.Decimal)
								this.GpsLongitudeValue = (System.Decimal)value;
							OnPropertyChanged("GpsLongitudeValue");
							break;
							
						case "GpsPowerOnValue": 
						
							if (value == null || value is System.Boolean)
								this.GpsPowerOnValue = (System.Boolean?)value;
							OnPropertyChanged("GpsPowerOnValue");
							break;
							
						case "GpsIgnitionOnValue": 
						
							if (value == null || value is System.Boolean)
								this.GpsIgnitionOnValue = (System.Boolean?)value;
							OnPropertyChanged("GpsIgnitionOnValue");
							break;
					}
				}
			}
			else
			{
				// Handles columns the entity holds that are not mapped to a metadata property;
				// anything else makes the method throw with the name in the message.
				if (this.ContainsColumn(name))
					this.SetColumn(name, value);
				else
					throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion
		
		
		#region Properties

		public virtual Int64 IdGpsReading
		{
			get
			{
				// Reads through the nullable base value and unwraps it, so the property type is a
				// plain Int64 and not a nullable one.
				return base.GetSystemInt64("IdGpsReading").Value;
			}
			set
			{
				if(base.SetSystemInt64("IdGpsReading", value))
				{
					OnPropertyChanged("IdGpsReading");
				}
			}
		}
		
		/// <summary>
		/// Nullable, so a missing device id reads as null and can be cleared by assigning null.
		/// </summary>
		public virtual Int64? IdGpsDevice
		{
			get
			{
				return base.GetSystemInt64("IdGpsDevice");
			}
			set
			{
				if(base.SetSystemInt64("IdGpsDevice", value))
				{
					OnPropertyChanged("IdGpsDevice");
				}
			}
		}
		
		public virtual DateTime GpsReadingDate
		{
			get
			{
				DateTime data = base.GetSystemDateTime("GpsReadingDate").Value;
				// The SQL Server minimum date that the setter stores is turned back into
				// DateTime.MinValue, so a default date survives a save and reload unchanged.
				if (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value) { data = DateTime.MinValue; }
				return data;
			}
			set
			{
				// Dates earlier than the SqlDateTime minimum are raised to that minimum before
				// storing; for example, assigning DateTime.MinValue stores the SQL minimum, which
				// the getter above reports as DateTime.MinValue again.
				if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) { value = System.Data.SqlTypes.SqlDateTime.MinValue.Value; }
				if(base.SetSystemDateTime("GpsReadingDate", value))
				{
					OnPropertyChanged("GpsReadingDate");
				}
			}
		}
		
		public virtual DateTime GpsTimeValue
		{
			get
			{
				DateTime data = base.GetSystemDateTime("GpsTimeValue").Value;
				if (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value) { data = DateTime.MinValue; }
				return data;
			}
			set
			{
				// Same clamping as GpsReadingDate: values below the SqlDateTime minimum are stored
				// as that minimum.
				if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) { value = System.Data.SqlTypes.SqlDateTime.MinValue.Value; }
				if(base.SetSystemDateTime("GpsTimeValue", value))
				{
					OnPropertyChanged("GpsTimeValue");
				}
			}
		}
		
		public virtual Boolean GpsValidValue
		{
			get
			{
				return base.GetSystemBoolean("GpsValidValue").Value;
			}
			set
			{
				if(base.SetSystemBoolean("GpsValidValue", value))
				{
					OnPropertyChanged("GpsValidValue");
				}
			}
		}
		
		public virtual Decimal GpsLatitudeValue
		{
			get
			{
				return base.GetSystemDecimal("GpsLatitudeValue").Value;
			}
			set
			{
				if(base.SetSystemDecimal("GpsLatitudeValue", value))
				{
					OnPropertyChanged("GpsLatitudeValue");
				}
			}
		}
		
		public virtual Decimal GpsLongitudeValue
		{
			get
			{
				return base.GetSystemDecimal("GpsLongitudeValue").Value;
			}
			set
			{
				if(base.SetSystemDecimal("GpsLongitudeValue", value))
				{
					OnPropertyChanged("GpsLongitudeValue");
				}
			}
		}
		
		public virtual String GpsLatitudeIndicatorValue
		{
			get
			{
				// A null column value is reported as an empty string, so callers cannot tell null
				// from empty through this getter.
				if(base.GetSystemString("GpsLatitudeIndicatorValue") == null)
				{
					return String.Empty;
				}
				else
				{
					return base.GetSystemString("GpsLatitudeIndicatorValue");
				}
			}
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("GpsLatitudeIndicatorValue");
				if (col != null) 
				{
					// Length limit comes from the column metadata; truncation only happens when
					// the limit is positive, so a limit of zero or less stores the value whole.
					int max = (int)col.CharacterMaxLength;
					// Example: with a limit of 1, assigning "NS" stores "N"; null passes through
					// untouched.
					if(value != null && value.Length > max && max > 0)
						value = value.Substring(0, max);
				}
				if(base.SetSystemString("GpsLatitudeIndicatorValue", value))
				{
					OnPropertyChanged("GpsLatitudeIndicatorValue");
				}
			}
		}
		
		public virtual String GpsLongitudeIndicatorValue
		{
			get
			{
				if(base.GetSystemString("GpsLongitudeIndicatorValue") == null)
				{
					return String.Empty;
				}
				else
				{
					return base.GetSystemString("GpsLongitudeIndicatorValue");
				}
			}
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("GpsLongitudeIndicatorValue");
				if (col != null) 
				{
					int max = (int)col.CharacterMaxLength;
					if(value != null && value.Length > max && max > 0)
						value = value.Substring(0, max);
				}
				if(base.SetSystemString("GpsLongitudeIndicatorValue", value))
				{
					OnPropertyChanged("GpsLongitudeIndicatorValue");
				}
			}
		}
		
		public virtual String GpsSpeedValue
		{
			get
			{
				if(base.GetSystemString("GpsSpeedValue") == null)
				{
					return String.Empty;
				}
				else
				{
					return base.GetSystemString("GpsSpeedValue");
				}
			}
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("GpsSpeedValue");
				if (col != null) 
				{
					// Same rule as the other text setters: a value longer than a positive column
					// limit is cut to the first max characters before storing.
					int max = (int)col.CharacterMaxLength;
					if(value != null && value.Length > max && max > 0)
						value = value.Substring(0, max);
				}
				if(base.SetSystemString("GpsSpeedValue", value))
				{
					OnPropertyChanged("GpsSpeedValue");
				}
			}
		}
		
		public virtual String GpsOrientationValue
		{
			get
			{
				if(base.GetSystemString("GpsOrientationValue") == null)
				{
					return String.Empty;
				}
				else
				{
					return base.GetSystemString("GpsOrientationValue");
				}
			}
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("GpsOrientationValue");
				if (col != null) 
				{
					// Truncation here keeps the stored value within the column's declared length;
					// with a limit of 3, "123.5" becomes "123".
					int max = (int)col.CharacterMaxLength;
					if(value != null && value.Length > max && max > 0)
						value = value.Substring(0, max);
				}
				if(base.SetSystemString("GpsOrientationValue", value))
				{
					OnPropertyChanged("GpsOrientationValue");
				}
			}
		}
		
		public virtual Boolean? GpsPowerOnValue
		{
			get
			{
				// Nullable, so an unset power flag reads as null rather than false.
				return base.GetSystemBoolean("GpsPowerOnValue");
			}
			set
			{
				if(base.SetSystemBoolean("GpsPowerOnValue", value))
				{
					OnPropertyChanged("GpsPowerOnValue");
				}
			}
		}
		
		public virtual Boolean? GpsIgnitionOnValue
		{
			get
			{
				// Nullable like GpsPowerOnValue; null means no value is stored.
				return base.GetSystemBoolean("GpsIgnitionOnValue");
			}
			set
			{
				if(base.SetSystemBoolean("GpsIgnitionOnValue", value))
				{
					OnPropertyChanged("GpsIgnitionOnValue");
				}
			}
		}
		
		/// <summary>
		/// Returns the caller's default only when the stored value is null; an empty string that is
		/// stored is returned as empty, not replaced.
		/// </summary>
		public virtual String GpsMilageValueOrDefaultValue(String defaultValue)
		{
			if(base.GetSystemString("GpsMilageValue") == null)
			{
				return defaultValue;
			}
			else
			{
				return this.GpsMilageValue;
			}
		}
		
		/// <summary>
		/// Needed because the GpsMilageValue getter maps null to an empty string; this reports the
		/// underlying null directly.
		/// </summary>
		public virtual Boolean GpsMilageValueIsNull
		{
			get
			{
				return base.GetSystemString("GpsMilageValue") == null;
			}	
		}
		
		public virtual String GpsMilageValue
		{
			get
			{
				if(base.GetSystemString("GpsMilageValue") == null)
				{
					return String.Empty;
				}
				else
				{
					return base.GetSystemString("GpsMilageValue");
				}
			}
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("GpsMilageValue");
				if (col != null) 
				{
					// Same truncation rule as the other text properties: only a positive metadata
					// length limits the stored text.
					int max = (int)col.CharacterMaxLength;
					if(value != null && value.Length > max && max > 0)
						value = value.Substring(0, max);
				}
				if(base.SetSystemString("GpsMilageValue", value))
				{
					OnPropertyChanged("GpsMilageValue");
				}
			}
		}

		#endregion
		
		#region String Properties

		/// <summary>
		/// Hidden from designers and property grids so the string view does not appear next to the
		/// typed properties.
		/// </summary>
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Built lazily; because the backing field is not serialized, a deserialized entity
				// rebuilds this view on first access.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}

				return esstrings;
			}
		}
		#endregion
		
		#region Private Fields
		/// <summary>
		/// Column metadata shared by SetProperty, the text setters' length limits and
		/// GetColumnLength.
		/// </summary>
		protected override IMetadata Meta
		{
			get{ return GpsReadingMetadata.Meta(); }
		}

		/// <summary>
		/// Excluded from serialization; the esStrings view is rebuilt from the entity on demand
		/// instead.
		/// </summary>
		[System.NonSerialized]
		private esStrings esstrings = null;
		#endregion

		#region Query With Joins
		public GpsReadingQuery Query
		{
			get
			{
				// Built once and reused, so filters added through Query accumulate on the same
				// object until Load replaces it.
				if (query == null) 
				{
					query = new GpsReadingQuery();
					// Copies the connection name at creation only; later ForceDataBaseGroup calls
					// do not update an existing cached query.
					query.es2.Connection.Name = base.es.Connection.Name;
					InitQuery(query);
				}
				return query;
			}
		}

		/// <summary>
		/// Loads an entity from the database using a dynamic query
		/// </summary>
		/// <param name="query">An initialized GpsReadingQuery</param>
		/// <returns>Returns true upon success, false upon failure. Use GetException if false.</returns>
		public bool Load(GpsReadingQuery query)
		{	
			// UTC timestamps around the load give the duration passed to the performance log.
			DateTime before = DateTime.UtcNow;
			// The given query becomes the cached one, so the Query reads below run this same query
			// object.
			this.query = query;
			InitQuery(this.query);
			bool returnBool = Query.Load();
			DateTime after = DateTime.UtcNow;
			// Logs with a row count of 1 and the last SQL text the query recorded.
			GpsReading.LogDatabasePerformance(before, after, DataAccess.QueryTypes.Load, 1, (Query as EntitySpaces.DynamicQuery.esDynamicQuerySerializable).es.LastQuery);
			return returnBool;
		}
		
		protected void InitQuery(GpsReadingQuery query)
		{
			// The query hands loaded data back through this entity's OnQueryLoaded, which is how a
			// query load fills this entity.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// An existing connection on the query is kept, so a query already pointed at a group's
			// database is not redirected to the entity's connection.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		#endregion
		
		#region GetColumnLength
		/// <summary>
		/// Gets the maximum allowed length for an esColumnMetadata property
		/// </summary>
		/// <param name="columnName"></param>
		/// <returns></returns>
		public int GetColumnLength(string columnName)
		{
			// The lookup is by property name, not column name; an unknown name yields 0, the same
			// as a column with no length limit set.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			if (col != null) 
			{
				return (int)col.CharacterMaxLength;
			}

			return 0;
		}
		#endregion
		
		/// <summary>
		/// String view of the entity: each getter formats the typed value and each setter parses
		/// text and assigns through the typed property, so truncation and change events still
		/// apply.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			
			public esStrings(esGpsReading entity)
			{
				this.entity = entity;
			}
			
			public String IdGpsReading
			{
				get
				{
					// The non-nullable value is widened to nullable here, so the empty-string
					// branch is never taken for this field.
					System.Int64? data = entity.IdGpsReading;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					// Null or empty text is ignored rather than clearing the key; non-numeric text
					// makes Convert.ToInt64 throw a FormatException.
					if(value != null && value.Length > 0)
						entity.IdGpsReading = System.Convert.ToInt64(value);
				}
			}
			
			public String IdGpsDevice
			{
				get
				{
					System.Int64? data = entity.IdGpsDevice;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					// Unlike IdGpsReading, empty text clears the nullable device id to null.
					if (value == null || value.Length == 0) 
						entity.IdGpsDevice = null;
					else
						entity.IdGpsDevice = System.Convert.ToInt64(value);
				}
			}
			
			public String GpsReadingDate
			{
				get
				{
					System.DateTime? data = entity.GpsReadingDate;
					// Convert.ToString formats the date with the current culture, so the text
					// varies with the thread's culture settings.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					// Parsing also uses the current culture; text that does not parse as a date
					// throws a FormatException, and empty text leaves the date unchanged.
					if(value != null && value.Length > 0)
						entity.GpsReadingDate = System.Convert.ToDateTime(value);
				}
			}
			
			public String GpsTimeValue
			{
				get
				{
					System.DateTime? data = entity.GpsTimeValue;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if(value != null && value.Length > 0)
						entity.GpsTimeValue = System.Convert.ToDateTime(value);
				}
			}
			
			public String GpsValidValue
			{
				get
				{
					System.Boolean? data = entity.GpsValidValue;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					// Convert.ToBoolean accepts only "True" or "False" in any letter case, so text
					// such as "1" throws a FormatException.
					if(value != null && value.Length > 0)
						entity.GpsValidValue = System.Convert.ToBoolean(value);
				}
			}
			
			public String GpsLatitudeValue
			{
				get
				{
					System.Decimal? data = entity.GpsLatitudeValue;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					// Parsed with the current culture, so the decimal separator in the text must
					// match it; for example, "45.5" parses as 45.5 where the period is the
					// separator.
					if(value != null && value.Length > 0)
						entity.GpsLatitudeValue = System.Convert.ToDecimal(value);
				}
			}
			
			public String GpsLongitudeValue
			{
				get
				{
					System.Decimal? data = entity.GpsLongitudeValue;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if(value != null && value.Length > 0)
						entity.GpsLongitudeValue = System.Convert.ToDecimal(value);
				}
			}
			
			public String GpsLatitudeIndicatorValue
			{
				get
				{
					System.String data = entity.GpsLatitudeIndicatorValue;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					// Empty text becomes null, which the typed getter then reports back as an
					// empty string.
					if (value == null || value.Length == 0) 
						entity.GpsLatitudeIndicatorValue = null;
					else
						entity.GpsLatitudeIndicatorValue = System.Convert.ToString(value);
				}
			}
			
			public String GpsLongitudeIndicatorValue
			{
				get
				{
					System.String data = entity.GpsLongitudeIndicatorValue;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0) 
						entity.GpsLongitudeIndicatorValue = null;
					else
						entity.GpsLongitudeIndicatorValue = System.Convert.ToString(value);
				}
			}
			
			public String GpsSpeedValue
			{
				get
				{
					System.String data = entity.GpsSpeedValue;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0) 
						entity.GpsSpeedValue = null;
					else
						entity.GpsSpeedValue = System.Convert.ToString(value);
				}
			}
			
			public String GpsOrientationValue
			{
				get
				{
					System.String data = entity.GpsOrientationValue;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0) 
						entity.GpsOrientationValue = null;
					else
						entity.GpsOrientationValue = System.Convert.ToString(value);
				}
			}
			
			public String GpsPowerOnValue
			{
				get
				{
					System.Boolean? data = entity.GpsPowerOnValue;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					// Empty text clears the flag to null; other text must read "True" or "False"
					// for Convert.ToBoolean.
					if (value == null || value.Length == 0) 
						entity.GpsPowerOnValue = null;
					else
						entity.GpsPowerOnValue = System.Convert.ToBoolean(value);
				}
			}
			
			public String GpsIgnitionOnValue
			{
				get
				{
					System.Boolean? data = entity.GpsIgnitionOnValue;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0) 
						entity.GpsIgnitionOnValue = null;
					else
						entity.GpsIgnitionOnValue = System.Convert.ToBoolean(value);
				}
			}
			
			public String GpsMilageValue
			{
				get
				{
					System.String data = entity.GpsMilageValue;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					// Empty text stores null, which GpsMilageValueIsNull then reports as true.
					if (value == null || value.Length == 0) 
						entity.GpsMilageValue = null;
					else
						entity.GpsMilageValue = System.Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// The entity this view reads from and writes to; every property here goes through its
			/// typed members.
			/// </summary>
			private esGpsReading entity;
		}
	}
}
