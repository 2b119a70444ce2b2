/*
 * Base entity for one ScheduleEvent row. It exposes each column as a typed property over
 * EntitySpaces column storage, converts values to and from strings through the nested esStrings
 * class, and picks the connection name from a database group. It loads a row by primary key,
 * either with a dynamic query or with a stored procedure, depending on the connection's access
 * type. Both paths end in Load, which attaches the query to this entity through InitQuery, runs
 * it, and logs its timing. A group chosen with ForceDataBaseGroup reaches later dynamic loads
 * because LoadByPrimaryKeyDynamic copies forceDatabaseGroup into each new query.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

using DataAccess;
using BusinessObjects;

namespace BusinessObjects
{
    [Serializable]
    abstract public class esScheduleEvent : esEntity
    {
        /// <summary>
        /// Database group passed to GetSqlConnName and to each query built by
        /// LoadByPrimaryKeyDynamic. Field initializers run before the constructor body, so the
        /// constructor always passes 0 here.
        /// </summary>
        internal int forceDatabaseGroup = 0;
    
		public esScheduleEvent()
		{
		
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ScheduleEvent", "Constructor");
		}
		
		/// <summary>
		/// Switches the connection to the given database group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The field must be set before the next line, because that line reads it to build the
			// name. Only the entity's connection name changes here; a query already cached in the
			// query field keeps the connection it was given.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ScheduleEvent", "ForceDataBaseGroup");
		}		
		
        
		/// <summary>
		/// This hides the base GetColumn rather than overriding it. A call made through an esEntity
		/// reference still reaches the base method and skips GlobalMetadata.GetColumnCheck.
		/// </summary>
		public new object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		#region LoadByPrimaryKey
		
		/// <summary>
		/// Loads an entity by primary key
		/// using the stored procedure specified in MyGeneration > Preferences > CodeGen Tab
		/// by default the stored procs are named:
		/// 'proc_LoadBy[PrimaryKeyColNames]'
		/// You can override the're defaults in MyGeneration for074 Individual Tables e.g.
		/// 'spMyDBLoadByMyPk' - overrides the LoadByPrimaryKey Stored Proc Name
		/// 'spMyDBLoadByPk' overrides just the 'MyPk' part of the default stored proc name
		/// if you don't need to load by PrimaryKey you can turn this off in MyGeneration
		/// or Override this method in your business entites.
		/// </summary>
		/// <param name="idScheduleEvent">PK: ScheduleEvent.IdScheduleEvent.</param>
		/// <returns>Success - True or False.</returns>
		/// <remarks>Auto-generated on: 12/01/2021 16:33:34, by MyGeneration.</remarks>
		public virtual bool LoadByPrimaryKey(System.Int64 idScheduleEvent)
		{
			 // Any access type other than DynamicSQL, including a default one, takes the
			 // stored-procedure path.
			 if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idScheduleEvent); 
			else
				return this.LoadByPrimaryKeyStoredProcedure(idScheduleEvent);
		}
		
		/// <summary>
		/// Loads an entity by primary key.
		/// </summary>
		/// <param name="sqlAccessType">The useful part for optimization, using SQL or StoredProcedures.</param>
		/// <param name="idScheduleEvent">PK: ScheduleEvent.IdScheduleEvent.</param>
		/// <returns>Success - True or False.</returns>
		/// <remarks>Auto-generated on: 12/01/2021 16:33:34, by MyGeneration.</remarks>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idScheduleEvent)
		{
			// Same dispatch as the overload above, but the caller's sqlAccessType decides instead
			// of the connection setting.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idScheduleEvent); 
			else
				return this.LoadByPrimaryKeyStoredProcedure(idScheduleEvent);
		}
			
		/// <summary>
		/// Loads an entity by primary key
		/// using dynamic SQL.
		/// </summary>
		/// <param name="idScheduleEvent">PK: ScheduleEvent.IdScheduleEvent.</param>
		/// <returns>Success - True or False.</returns>
		/// <remarks>Auto-generated on: 12/01/2021 16:33:34, by MyGeneration.</remarks>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idScheduleEvent)
		{
			// A fresh query gets the entity's database group and ReadWriteDb before its connection
			// name is copied back onto the entity. The entity and its query therefore share one
			// connection name for this load.
			ScheduleEventQuery query = new ScheduleEventQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();

			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdScheduleEvent == idScheduleEvent);
			
			// Goes through Load(ScheduleEventQuery) below, which caches this query, hooks it to
			// the entity and logs timing.
			return this.Load(query);
		}
		
		/// <summary>
		/// Loads an entity by primary key
		/// using a stored procedure.
		/// </summary>
		/// <param name="idScheduleEvent">PK: ScheduleEvent.IdScheduleEvent.</param>
		/// <returns>Success - True or False.</returns>
		/// <remarks>Auto-generated on: 12/01/2021 16:33:34, by MyGeneration.</remarks>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idScheduleEvent)
		{
			esParameters parms = new esParameters();
			// The parameter name has to match the one declared by the stored procedure named in
			// es.spLoadByPrimaryKey.
			parms.Add("IdScheduleEvent", idScheduleEvent);
			
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
	
		#endregion
		
		#region SetProperties
		
		public override void SetProperties(IDictionary values)
		{
			// foreach casts each key to string, so a non-string key throws InvalidCastException.
			// Keys are applied in dictionary order, and an unknown key throws from SetProperty and
			// stops the loop part-way.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// Names that are not mapped properties fall back to a raw column by that name, for
			// example an extra column in the loaded data. If no such column exists, the method
			// throws.
			if (this.Meta.Columns.FindByPropertyName(name) == null)
			{
				if (this.ContainsColumn(name))
				    this.SetColumn(name, value);  
				else
					throw new Exception("SetProperty Error: '" + name + "' not found");
			}
			else if (value == null || value is System.String)
			{
				switch (name)
				{
					case "IdScheduleEvent": this.str.IdScheduleEvent = (System.String)value; break;
					case "IdClient": this.str.IdClient = (System.String)value; break;
					case "ScheduleEventTimetableDto": this.str.ScheduleEventTimetableDto = (System.String)value; break;
					case "ScheduleEventTable": this.str.ScheduleEventTable = (System.String)value; break;
					case "ScheduleEventFkId": this.str.ScheduleEventFkId = (System.String)value; break;
					case "ScheduleEventStatus": this.str.ScheduleEventStatus = (System.String)value; break;
					case "ScheduleEventCreatedDate": this.str.ScheduleEventCreatedDate = (System.String)value; break;
					case "ScheduleEventCreatedIdUser": this.str.ScheduleEventCreatedIdUser = (System.String)value; break;
					case "ScheduleEventNextRunTime": this.str.ScheduleEventNextRunTime = (System.String)value; break;
					case "ScheduleEventOtherInfo": this.str.ScheduleEventOtherInfo = (System.String)value; break;

					default:
						break;
				}
			}
			else
			{
				// Typed values are assigned only when the boxed type matches exactly. For example,
				// a boxed Int32 5 given for IdScheduleEvent is not an Int64, so nothing is stored,
				// yet OnPropertyChanged is still raised. ScheduleEventTimetableDto and
				// ScheduleEventOtherInfo have no case here, so non-string values for them are
				// ignored.
				switch (name)
				{
					case "IdScheduleEvent":
						if (value is System.Int64)
							this.IdScheduleEvent = (System.Int64)value;
						this.OnPropertyChanged(ScheduleEventMetadata.PropertyNames.IdScheduleEvent);
						break;
					case "IdClient":
						if (value is System.Int64)
							this.IdClient = (System.Int64?)value;
						this.OnPropertyChanged(ScheduleEventMetadata.PropertyNames.IdClient);
						break;
					case "ScheduleEventTable":
						if (value is System.Int32)
							this.ScheduleEventTable = (System.Int32)value;
						this.OnPropertyChanged(ScheduleEventMetadata.PropertyNames.ScheduleEventTable);
						break;
					case "ScheduleEventFkId":
						if (value is System.Int64)
							this.ScheduleEventFkId = (System.Int64)value;
						this.OnPropertyChanged(ScheduleEventMetadata.PropertyNames.ScheduleEventFkId);
						break;
					case "ScheduleEventStatus":
						if (value is System.Int32)
							this.ScheduleEventStatus = (System.Int32)value;
						this.OnPropertyChanged(ScheduleEventMetadata.PropertyNames.ScheduleEventStatus);
						break;
					case "ScheduleEventCreatedDate":
						if (value is System.DateTime)
							this.ScheduleEventCreatedDate = (System.DateTime)value;
						this.OnPropertyChanged(ScheduleEventMetadata.PropertyNames.ScheduleEventCreatedDate);
						break;
					case "ScheduleEventCreatedIdUser":
						if (value is System.Int64)
							this.ScheduleEventCreatedIdUser = (System.Int64?)value;
						this.OnPropertyChanged(ScheduleEventMetadata.PropertyNames.ScheduleEventCreatedIdUser);
						break;
					case "ScheduleEventNextRunTime":
						if (value is System.DateTime)
							this.ScheduleEventNextRunTime = (System.DateTime?)value;
						this.OnPropertyChanged(ScheduleEventMetadata.PropertyNames.ScheduleEventNextRunTime);
						break;

					default:
						break;
				}
			}
		}
		
		#endregion
		

				
		#region IdScheduleEvent

		/// <summary>
		/// Maps to ScheduleEvent.IdScheduleEvent
		/// </summary>
		virtual public Int64 IdScheduleEvent
		{
			get
			{
				// Nullable.Value throws InvalidOperationException when the column holds null, for
				// example on a new entity before this key is set.
				return base.GetSystemInt64(ScheduleEventMetadata.ColumnNames.IdScheduleEvent).Value;
			}
			
			set
			{ 
				if(this.SetSystemInt64(ScheduleEventMetadata.ColumnNames.IdScheduleEvent, value))
					this.OnPropertyChanged(ScheduleEventMetadata.PropertyNames.IdScheduleEvent);
			}
		}

		#endregion
		
		#region IdClient
		
		/// <summary>
		/// Maps to ScheduleEvent.IdClient
		/// </summary>
		virtual public Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64(ScheduleEventMetadata.ColumnNames.IdClient);
			}
			
			set
			{ 
				if(this.SetSystemInt64(ScheduleEventMetadata.ColumnNames.IdClient, value))
					this.OnPropertyChanged(ScheduleEventMetadata.PropertyNames.IdClient);
			}
		}
		
		#endregion

		#region ScheduleEventTimetableDto
		
		/// <summary>
		/// Maps to ScheduleEvent.ScheduleEventTimetableDto
		/// </summary>
		virtual public String ScheduleEventTimetableDto
		{
			get
			{
				// A null column reads as String.Empty, so callers cannot tell null from empty
				// through this property.
				if (this.GetSystemString(ScheduleEventMetadata.ColumnNames.ScheduleEventTimetableDto) == null)
					return String.Empty;
					
				return this.GetSystemString(ScheduleEventMetadata.ColumnNames.ScheduleEventTimetableDto);
			}		
			
			set
			{
				// Truncation only happens when the metadata lists a positive maximum length.
				// Example: with a maximum of 50, an 80-character value is stored as its first 50
				// characters. A maximum of 0 or less leaves the value whole.
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ScheduleEventMetadata.PropertyNames.ScheduleEventTimetableDto);
				if (col != null)
				{
					int max = col.CharacterMaxLength;
					if (value != null && value.Length > max && max > 0)
						value = value.Substring(0, max);
				}
			
				if (this.SetSystemString(ScheduleEventMetadata.ColumnNames.ScheduleEventTimetableDto, value))
				{
					this.OnPropertyChanged(ScheduleEventMetadata.PropertyNames.ScheduleEventTimetableDto);					
				}
			}
		}

		#endregion
	
		#region ScheduleEventTable
		
		/// <summary>
		/// Maps to ScheduleEvent.ScheduleEventTable
		/// </summary>
		virtual public Int32 ScheduleEventTable
		{
			get
			{
				// Throws if the column is null, as with the other non-nullable getters.
				return base.GetSystemInt32(ScheduleEventMetadata.ColumnNames.ScheduleEventTable).Value;
			}
			
			set
			{ 
				if(this.SetSystemInt32(ScheduleEventMetadata.ColumnNames.ScheduleEventTable, value))
					this.OnPropertyChanged(ScheduleEventMetadata.PropertyNames.ScheduleEventTable);
			}
		}		
		
		#endregion

		#region ScheduleEventFkId
		
		/// <summary>
		/// Maps to ScheduleEvent.ScheduleEventFkId
		/// </summary>
		virtual public Int64 ScheduleEventFkId
		{
			get
			{
				return base.GetSystemInt64(ScheduleEventMetadata.ColumnNames.ScheduleEventFkId).Value;
			}
			
			set
			{ 
				if(this.SetSystemInt64(ScheduleEventMetadata.ColumnNames.ScheduleEventFkId, value))
					this.OnPropertyChanged(ScheduleEventMetadata.PropertyNames.ScheduleEventFkId);
			}
		}		
		
		#endregion

		#region ScheduleEventStatus
		
		/// <summary>
		/// Maps to ScheduleEvent.ScheduleEventStatus
		/// </summary>
		virtual public Int32 ScheduleEventStatus
		{
			get
			{
				return base.GetSystemInt32(ScheduleEventMetadata.ColumnNames.ScheduleEventStatus).Value;
			}
			
			set
			{ 
				if(this.SetSystemInt32(ScheduleEventMetadata.ColumnNames.ScheduleEventStatus, value))
					this.OnPropertyChanged(ScheduleEventMetadata.PropertyNames.ScheduleEventStatus);
			}
		}		
		
		#endregion
	
		#region ScheduleEventCreatedDate
		
		/// <summary>
		/// Maps to ScheduleEvent.ScheduleEventCreatedDate
		/// </summary>
		virtual public DateTime ScheduleEventCreatedDate
		{
			get
			{
			    // SqlDateTime.MinValue is 1753-01-01, the earliest value a SQL Server datetime
			    // holds. A stored floor value is handed back as DateTime.MinValue so that it
			    // round-trips with the setter.
			    DateTime val = base.GetSystemDateTime(ScheduleEventMetadata.ColumnNames.ScheduleEventCreatedDate).Value;
			    return val == SqlDateTime.MinValue.Value ? DateTime.MinValue : val;
			}
			
			set
			{ 
			    // Earlier dates are raised to the SQL floor before being stored. Example: setting
			    // DateTime.MinValue stores 1753-01-01, which reads back as DateTime.MinValue. A
			    // date in 1600, however, also reads back as DateTime.MinValue and not as 1600.
			    if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				    value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;						
						
				if(this.SetSystemDateTime(ScheduleEventMetadata.ColumnNames.ScheduleEventCreatedDate, value))
					this.OnPropertyChanged(ScheduleEventMetadata.PropertyNames.ScheduleEventCreatedDate);
			}
		}		
		
		#endregion

		#region ScheduleEventCreatedIdUser
		
		/// <summary>
		/// Maps to ScheduleEvent.ScheduleEventCreatedIdUser
		/// </summary>
		virtual public Int64? ScheduleEventCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64(ScheduleEventMetadata.ColumnNames.ScheduleEventCreatedIdUser);
			}
			
			set
			{ 
				if(this.SetSystemInt64(ScheduleEventMetadata.ColumnNames.ScheduleEventCreatedIdUser, value))
					this.OnPropertyChanged(ScheduleEventMetadata.PropertyNames.ScheduleEventCreatedIdUser);
			}
		}		
		
		#endregion

		#region ScheduleEventNextRunTime
		
		/// <summary>
		/// Maps to ScheduleEvent.ScheduleEventNextRunTime
		/// </summary>
		virtual public DateTime? ScheduleEventNextRunTime
		{
			get
			{
				// Same floor mapping as ScheduleEventCreatedDate, except that a null column stays
				// null.
				var val =  base.GetSystemDateTime(ScheduleEventMetadata.ColumnNames.ScheduleEventNextRunTime);
				
				if(val.HasValue && val.Value == SqlDateTime.MinValue.Value)
				{
				    val = DateTime.MinValue;
				}
	
				return val;
			}
			
			set
			{ 
			    // A null value skips the clamp and clears the column.
			    if (value.HasValue && value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				    value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				    
				if(this.SetSystemDateTime(ScheduleEventMetadata.ColumnNames.ScheduleEventNextRunTime, value))
					this.OnPropertyChanged(ScheduleEventMetadata.PropertyNames.ScheduleEventNextRunTime);
			}
		}		
		
		#endregion

		#region ScheduleEventOtherInfo
		
		/// <summary>
		/// Maps to ScheduleEvent.ScheduleEventOtherInfo
		/// </summary>
		virtual public String ScheduleEventOtherInfoOrDefaultValue(String defaultValue)
		{
			// The default is returned only for a stored null. A stored empty string is returned as
			// empty.
			if (this.GetSystemString(ScheduleEventMetadata.ColumnNames.ScheduleEventOtherInfo) == null)
				return defaultValue;
			else
				return ScheduleEventOtherInfo;
		}
	
		/// <summary>
		/// Evaluates ScheduleEvent.ScheduleEventOtherInfo for null.
		/// </summary>		
		virtual public Boolean ScheduleEventOtherInfoIsNull
		{
			get
			{
				// Checks the raw column, because the ScheduleEventOtherInfo property turns null
				// into an empty string.
				return this.GetSystemString(ScheduleEventMetadata.ColumnNames.ScheduleEventOtherInfo) == null;
			}
		}
			
		/// <summary>
		/// Maps to ScheduleEvent.ScheduleEventOtherInfo
		/// </summary>
		virtual public String ScheduleEventOtherInfo
		{
			get
			{
				if (this.GetSystemString(ScheduleEventMetadata.ColumnNames.ScheduleEventOtherInfo) == null)
					return String.Empty;
					
				return this.GetSystemString(ScheduleEventMetadata.ColumnNames.ScheduleEventOtherInfo);
			}		
			
			set
			{
				// Truncates to the column's positive maximum length the same way the
				// ScheduleEventTimetableDto setter does.
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ScheduleEventMetadata.PropertyNames.ScheduleEventOtherInfo);
				if (col != null)
				{
					int max = col.CharacterMaxLength;
					if (value != null && value.Length > max && max > 0)
						value = value.Substring(0, max);
				}
			
				if (this.SetSystemString(ScheduleEventMetadata.ColumnNames.ScheduleEventOtherInfo, value))
				{
					this.OnPropertyChanged(ScheduleEventMetadata.PropertyNames.ScheduleEventOtherInfo);					
				}
			}
		}

		#endregion
		
			
		/// <summary>
		/// Gives access to the data members as strings.
		/// </summary>
	    /// <returns>An esStrings object.</returns>
		[BrowsableAttribute( false )]
		public esScheduleEvent.esStrings str 
		{
			get
			{
				// Created lazily, one per entity, and bound to this entity for reads and writes.
				if(esstrings == null) 
				{
					esstrings = new esScheduleEvent.esStrings(this);				
				}			
				return esstrings;
			}		
		}
		
		/// <summary>
		/// Not serialized, so after deserialization the field is null and the getter above builds a
		/// new wrapper on first use.
		/// </summary>
		[NonSerialized]
		private esScheduleEvent.esStrings esstrings;
		
		/// <summary>
		/// Column metadata used by SetProperty and the string setters, to look up properties and
		/// their maximum lengths.
		/// </summary>
		override protected IMetadata Meta
		{
			get
			{
				return ScheduleEventMetadata.Meta();
			}
		}
		
		public int GetColumnLength(string columnName)
		{
			// The lookup is by property name even though the parameter is called columnName. It
			// returns 0 when nothing matches, and the string setters also treat 0 as no length
			// limit.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			if (col != null)
				return col.CharacterMaxLength;
			
			return 0;
		}
		
		#region esStrings Class
		/// <summary>
		/// Returns the data members converted to string representations into a separate class.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			/// <summary>
			/// Each property reads and writes through the entity's typed properties, so the
			/// truncation, date clamping and change notification there also apply to string input.
			/// </summary>
			public esStrings(esScheduleEvent entity)
			{
				this.entity = entity;
			}
			
			public System.String IdScheduleEvent
			{
				get
				{
					// The entity property is non-nullable, so data always has a value and the
					// empty branch is not taken. A null column throws in the entity getter
					// instead.
					System.Int64? data = entity.IdScheduleEvent;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					// Null or empty input leaves the key unchanged. Non-numeric text makes
					// Convert.ToInt64 throw FormatException, and parsing uses the current culture.
					if(value != null && value.Length > 0)
						entity.IdScheduleEvent = Convert.ToInt64(value);
				}
			}
				
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					// For a nullable column, empty text clears the value instead of being ignored.
					if(value == null || value.Length == 0)
						entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64(value);
				}
			}
				
			public System.String ScheduleEventTimetableDto
			{
				get
				{
					System.String data = entity.ScheduleEventTimetableDto;
					// The entity getter already turns null into empty, so this returns empty for a
					// null column. Setting empty text stores null.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ScheduleEventTimetableDto = null;
					else
						entity.ScheduleEventTimetableDto = Convert.ToString(value);
				}
			}
				
			public System.String ScheduleEventTable
			{
				get
				{
					// The property is non-nullable Int32, so data always has a value here.
					System.Int32? data = entity.ScheduleEventTable;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					// Null or empty input leaves the column unchanged, as it does for the other
					// non-nullable columns.
					if(value != null && value.Length > 0)
						entity.ScheduleEventTable = Convert.ToInt32(value);
				}
			}
				
			public System.String ScheduleEventFkId
			{
				get
				{
					System.Int64? data = entity.ScheduleEventFkId;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if(value != null && value.Length > 0)
						entity.ScheduleEventFkId = Convert.ToInt64(value);
				}
			}
				
			public System.String ScheduleEventStatus
			{
				get
				{
					System.Int32? data = entity.ScheduleEventStatus;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if(value != null && value.Length > 0)
						entity.ScheduleEventStatus = Convert.ToInt32(value);
				}
			}
				
			public System.String ScheduleEventCreatedDate
			{
				get
				{
					// Converted with the current culture's format. Parsing it back with
					// Convert.ToDateTime only gives the same value under the same culture.
					System.DateTime? data = entity.ScheduleEventCreatedDate;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if(value != null && value.Length > 0)
						entity.ScheduleEventCreatedDate = Convert.ToDateTime(value);
				}
			}
				
			public System.String ScheduleEventCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.ScheduleEventCreatedIdUser;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					// Empty text clears the user id; other text must parse as Int64.
					if(value == null || value.Length == 0)
						entity.ScheduleEventCreatedIdUser = null;
					else
						entity.ScheduleEventCreatedIdUser = Convert.ToInt64(value);
				}
			}
				
			public System.String ScheduleEventNextRunTime
			{
				get
				{
					System.DateTime? data = entity.ScheduleEventNextRunTime;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					// Empty text clears the next run time. Parsed dates still pass through the
					// entity setter's clamp to the SQL minimum.
					if(value == null || value.Length == 0)
						entity.ScheduleEventNextRunTime = null;
					else
						entity.ScheduleEventNextRunTime = Convert.ToDateTime(value);
				}
			}
				
			public System.String ScheduleEventOtherInfo
			{
				get
				{
					System.String data = entity.ScheduleEventOtherInfo;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					// Empty text is stored as null, so ScheduleEventOtherInfoIsNull is true
					// afterwards. ScheduleEventOtherInfoOrDefaultValue then returns its default.
					if(value == null || value.Length == 0)
						entity.ScheduleEventOtherInfo = null;
					else
						entity.ScheduleEventOtherInfo = Convert.ToString(value);
				}
			}
			private esScheduleEvent entity;
		}
		#endregion
		
		#region Query Logic

		public ScheduleEventQuery Query
		{
			get
			{
				// The connection name is copied from the entity only when the query is first
				// created. Later ForceDataBaseGroup calls do not reach this cached query.
				if(query == null)
				{
					query = new ScheduleEventQuery();
					query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(query);
				}
				return query;
			}
		}
		
		private ScheduleEventQuery query;
		
		public bool Load(ScheduleEventQuery query)
		{
		    // Timing uses UtcNow on both sides, so a change in local time during the load does not
		    // distort the logged duration.
		    DateTime start = DateTime.UtcNow;

			// The caller's query replaces any cached one, so later reads of Query return this same
			// query and its results.
			this.query = query;
			InitQuery(this.query);

			// Query here returns the query just stored, so the load runs on the caller's query.
			bool result = Query.Load();

		    DateTime stop = DateTime.UtcNow;
            // The row count is logged as 1 whatever the load returned, and LastQuery is read from
            // the query just run.
            ScheduleEvent.LogDatabasePerformance(start, stop, QueryTypes.Load, 1, Query.es.LastQuery);                     

		    return result;
		}

		protected void InitQuery(ScheduleEventQuery query)
		{
			// OnQueryLoaded receives the loaded data, which is how a query's result reaches this
			// entity.
			query.OnLoadDelegate = OnQueryLoaded;
			
			// A query that already has a connection keeps it; only a query without one takes the
			// entity's connection.
			if(!query.es2.HasConnection)
				query.es2.Connection = this.es.Connection;
		}
		#endregion
	}
}
