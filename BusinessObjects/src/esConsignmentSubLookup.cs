/*
 * Base entity for a ConsignmentSubLookup row in EntitySpaces. Typed properties read and write
 * named columns through the base class, and the nested esStrings exposes the same values as text.
 * The connection name comes from DataAccess.SessionData and is keyed by a database group that
 * ForceDataBaseGroup can change; set it before loading, because the constructor resolves the name
 * with group 0. LoadByPrimaryKey picks dynamic SQL or a stored procedure from the access type, and
 * the dynamic path builds a ConsignmentSubLookupQuery and goes through Load, which times the call
 * and logs it. SetProperty sends string and null values through esStrings for conversion and typed
 * values to the typed properties.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract, so only derived classes are instantiated; column metadata comes from the shared
	/// ConsignmentSubLookupMetadata instance through Meta.
	/// </summary>
	[Serializable]
	abstract public class esConsignmentSubLookup : esEntity
	{
		/// <summary>
		/// Database group passed to GetSqlConnName; it is 0 until ForceDataBaseGroup sets it, and
		/// it is copied into the query built by LoadByPrimaryKeyDynamic.
		/// </summary>
		internal int forceDatabaseGroup;

		public esConsignmentSubLookup()
		{
			// The base constructor body runs before any derived code can call ForceDataBaseGroup,
			// so this first connection name always uses group 0.
			es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentSubLookup", "Constructor");
		}

		/// <summary>
		/// Changes the group and recomputes the connection name at once; a query already cached by
		/// Query keeps the name it copied when it was created.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentSubLookup", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Used to get the value of the specified column 
		/// </summary>
		public object GetColumn(string columnName)
		{
			
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
			
		}

		/// <summary>
		/// Loads the entity by its primary key
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idConsignmentSubLookup)
		{
			// DynamicSQL builds a query, and every other access type takes the stored procedure
			// path.
			if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idConsignmentSubLookup); 
			else
				return LoadByPrimaryKeyStoredProcedure(idConsignmentSubLookup);
		}
		
		/// <summary>
		/// Same dispatch, but the caller's access type overrides the connection's setting.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idConsignmentSubLookup)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idConsignmentSubLookup); 
			else
				return LoadByPrimaryKeyStoredProcedure(idConsignmentSubLookup);
		}
		
		private bool LoadByPrimaryKeyDynamic(System.Int64 idConsignmentSubLookup)
		{
			// A fresh query is used instead of the cached Query, so filters added earlier to that
			// query don't apply here; it gets the entity's group so both resolve connections the
			// same way.
			ConsignmentSubLookupQuery query = new ConsignmentSubLookupQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			
			// ReadWriteDb runs before the name is copied, so after this call the entity's own
			// connection name matches the query's.
			query.ReadWriteDb();
			
			this.es.Connection.Name = query.es2.Connection.Name;
			
			query.Where(query.IdConsignmentSubLookup == idConsignmentSubLookup);
					
			// Load replaces the entity's cached query with this filtered one and logs the call's
			// timing.
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idConsignmentSubLookup)
		{		
			esParameters parms = new esParameters();
			// The parameter name must match the stored procedure's parameter; the procedure name
			// comes from es.spLoadByPrimaryKey.
			parms.Add("IdConsignmentSubLookup",idConsignmentSubLookup);
	
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		/// <summary>
		/// Sets this object's properties from the key/value pairs in the Dictionary. 
		/// </summary>
		/// <param name="values">A collection of key/value pairs that set the properties</param>
		public override void SetProperties(IDictionary values)
		{
			// foreach casts each key to string, so a non-string key throws InvalidCastException;
			// each pair goes through SetProperty in the dictionary's key order.
			foreach (string propertyName in values.Keys)
			{	 			
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// Set the value for the specifed property
		/// </summary>
		/// <param name="value">Can be a string (auto convert) of the target type or the target Type</param>
		public override void SetProperty(string name, object value)
		{
			// A name that isn't a property in the metadata can still be set raw if the entity
			// holds a column by that name; otherwise an Exception is thrown.
			if (this.Meta.Columns.FindByPropertyName(name) == null)
			{
				if (base.ContainsColumn(name))
				{
					base.SetColumn(name, value);
				}
				else
				{
					throw new Exception("SetProperty Error: '" + name + "' not found");
				}
			}
			else
			{
				#region Property string Setters, automatic type conversion
				// Null and strings go through esStrings for conversion. For example,
				// SetProperty("IdClient", "42") calls str.IdClient, which stores 42 via
				// Convert.ToInt64. A null IdClient or IdConsignment clears the column, but the
				// string setters of non-nullable properties ignore null. A name with no case here
				// does nothing.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdConsignmentSubLookup":
							this.str.IdConsignmentSubLookup = (string)value;
							break;
						
						case "IdConsignment":
							this.str.IdConsignment = (string)value;
							break;
						
						case "ConsignmentSubLookupCreatedDate":
							this.str.ConsignmentSubLookupCreatedDate = (string)value;
							break;
						
						case "ConsignmentPossibleNumber":
							this.str.ConsignmentPossibleNumber = (string)value;
							break;
						
						case "IdClient":
							this.str.IdClient = (string)value;
							break;
						
						case "ConsignmentSubLookupEnabled":
							this.str.ConsignmentSubLookupEnabled = (string)value;
							break;
					}
				}
				#endregion
				
				#region Non-Property string Setters
				else
				{
					// A typed value is assigned only when its runtime type matches exactly, so an
					// Int32 5 for IdClient is not assigned, yet OnPropertyChanged is still raised.
					// ConsignmentPossibleNumber has no case here, so this method sets it only from
					// a string or null.
					switch (name)
					{
						case "IdConsignmentSubLookup":
							if (value == null || value is System.Int64)
								this.IdConsignmentSubLookup = (System.Int64)value;
							OnPropertyChanged("IdConsignmentSubLookup");
							break;
						case "IdConsignment":
							if (value == null || value is System.Int64)
								this.IdConsignment = (System.Int64?)value;
							OnPropertyChanged("IdConsignment");
							break;
						case "ConsignmentSubLookupCreatedDate":
							if (value == null || value is System.DateTime)
								this.ConsignmentSubLookupCreatedDate = (System.DateTime)value;
							OnPropertyChanged("ConsignmentSubLookupCreatedDate");
							break;	
						case "IdClient":
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break;
						case "ConsignmentSubLookupEnabled":
							if (value == null || value is System.Boolean)
								this.ConsignmentSubLookupEnabled = (System.Boolean)value;
							OnPropertyChanged("ConsignmentSubLookupEnabled");
							break;
					}
				}
				#endregion
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentSubLookup.IdConsignmentSubLookup
		/// </summary>
		virtual public System.Int64 IdConsignmentSubLookup
		{
			get
			{
				// Value throws InvalidOperationException when the column holds null.
				return base.GetSystemInt64(ConsignmentSubLookupMetadata.ColumnNames.IdConsignmentSubLookup).Value; 
			}
			
			set
			{
				if(base.SetSystemInt64(ConsignmentSubLookupMetadata.ColumnNames.IdConsignmentSubLookup, value))
					this.OnPropertyChanged("IdConsignmentSubLookup");
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentSubLookup.IdConsignment
		/// </summary>
		virtual public System.Int64? IdConsignment
		{
			get
			{
				return base.GetSystemInt64(ConsignmentSubLookupMetadata.ColumnNames.IdConsignment); 
			}
			
			set
			{
				if(base.SetSystemInt64(ConsignmentSubLookupMetadata.ColumnNames.IdConsignment, value))
					this.OnPropertyChanged("IdConsignment");
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentSubLookup.ConsignmentSubLookupCreatedDate
		/// </summary>
		virtual public System.DateTime ConsignmentSubLookupCreatedDate
		{
			get
			{
				System.DateTime data = base.GetSystemDateTime(ConsignmentSubLookupMetadata.ColumnNames.ConsignmentSubLookupCreatedDate).Value;
				// Reading SqlDateTime.MinValue back returns DateTime.MinValue, reversing the
				// setter's clamp: setting DateTime.MinValue stores SqlDateTime.MinValue, which
				// reads back as DateTime.MinValue.
				return (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data; 
			}
			
			set
			{
				// Dates earlier than SqlDateTime.MinValue do not fit a SQL datetime column, so
				// they are raised to that minimum.
				if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(ConsignmentSubLookupMetadata.ColumnNames.ConsignmentSubLookupCreatedDate, value))
					this.OnPropertyChanged("ConsignmentSubLookupCreatedDate");
			}
		}
		
		/// <summary>
		/// Checks the raw column rather than the property, which turns null into an empty string,
		/// so only a null value returns defaultValue and an empty string is returned as is.
		/// </summary>
		virtual public System.String ConsignmentPossibleNumberOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(ConsignmentSubLookupMetadata.ColumnNames.ConsignmentPossibleNumber) == null)
				return defaultValue;
			return this.ConsignmentPossibleNumber;
		}
		
		virtual public System.Boolean ConsignmentPossibleNumberIsNull
		{
			get
			{
				return base.GetSystemString(ConsignmentSubLookupMetadata.ColumnNames.ConsignmentPossibleNumber) == null;
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentSubLookup.ConsignmentPossibleNumber
		/// </summary>
		virtual public System.String ConsignmentPossibleNumber
		{
			get
			{
				// Null is reported as String.Empty; use ConsignmentPossibleNumberIsNull to tell
				// null from empty.
				if (base.GetSystemString(ConsignmentSubLookupMetadata.ColumnNames.ConsignmentPossibleNumber) == null)
					return System.String.Empty;
				return base.GetSystemString(ConsignmentSubLookupMetadata.ColumnNames.ConsignmentPossibleNumber); 
			}
			
			set
			{
				// Non-null values longer than the column's CharacterMaxLength are cut. With a
				// limit of 10, a 12-character value keeps its first 10 characters; a limit of 0 or
				// a missing column means no cut.
				if (value != null)
				{		
					EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ConsignmentSubLookupMetadata.ColumnNames.ConsignmentPossibleNumber);
					if (colmeta != null)
					{
						int max = (int)colmeta.CharacterMaxLength;
						if (value.Length > max && max > 0)
							value = value.Substring(0, max);
					}
				}
								
				if(base.SetSystemString(ConsignmentSubLookupMetadata.ColumnNames.ConsignmentPossibleNumber, value))
					this.OnPropertyChanged("ConsignmentPossibleNumber");
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentSubLookup.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64(ConsignmentSubLookupMetadata.ColumnNames.IdClient); 
			}
			
			set
			{
				if(base.SetSystemInt64(ConsignmentSubLookupMetadata.ColumnNames.IdClient, value))
					this.OnPropertyChanged("IdClient");
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentSubLookup.ConsignmentSubLookupEnabled
		/// </summary>
		virtual public System.Boolean ConsignmentSubLookupEnabled
		{
			get
			{
				// As with IdConsignmentSubLookup, Value throws if the column is null.
				return base.GetSystemBoolean(ConsignmentSubLookupMetadata.ColumnNames.ConsignmentSubLookupEnabled).Value; 
			}
			
			set
			{
				if(base.SetSystemBoolean(ConsignmentSubLookupMetadata.ColumnNames.ConsignmentSubLookupEnabled, value))
					this.OnPropertyChanged("ConsignmentSubLookupEnabled");
			}
		}

		#region String Properties

		/// <summary>
		/// Hidden from designers by Browsable(false); the wrapper is created on first access and
		/// reused afterwards.
		/// </summary>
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

		/// <summary>
		/// Wraps one entity and converts each of its properties to and from text; the getters
		/// return String.Empty for null.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esConsignmentSubLookup entity)
			{
				this.entity = entity;
			}
			
	
			public System.String IdConsignmentSubLookup
			{
				get
				{
					System.Int64? data = entity.IdConsignmentSubLookup;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				set
				{
					// For non-nullable properties, null or empty input is ignored and the value
					// stays unchanged, while the nullable ones below clear the column instead.
					// Convert throws FormatException on text it cannot parse.
					if(value != null && value != System.String.Empty)
						entity.IdConsignmentSubLookup = Convert.ToInt64(value);
				}
			}
	
			public System.String IdConsignment
			{
				get
				{
					System.Int64? data = entity.IdConsignment;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				set
				{
					if(value == null || value == System.String.Empty)
						entity.IdConsignment = null;
					else
						entity.IdConsignment = Convert.ToInt64(value);
				}
			}
	
			public System.String ConsignmentSubLookupCreatedDate
			{
				get
				{
					System.DateTime? data = entity.ConsignmentSubLookupCreatedDate;
					// DateTime.ToString formats with the current culture, and Convert.ToDateTime
					// in the setter also parses with it, so the text depends on the culture.
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				set
				{
					if(value != null && value != System.String.Empty)
						entity.ConsignmentSubLookupCreatedDate = Convert.ToDateTime(value);
				}
			}
	
			public System.String ConsignmentPossibleNumber
			{
				get
				{
					System.String data = entity.ConsignmentPossibleNumber;
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					// Empty text becomes null rather than an empty string; any other value then
					// passes through the entity setter's length cut.
					if(value == null || value == System.String.Empty)
						entity.ConsignmentPossibleNumber = null;
					else
						entity.ConsignmentPossibleNumber = Convert.ToString(value);
				}
			}
	
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				set
				{
					if(value == null || value == System.String.Empty)
						entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64(value);
				}
			}
	
			public System.String ConsignmentSubLookupEnabled
			{
				get
				{
					System.Boolean? data = entity.ConsignmentSubLookupEnabled;
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					if(value != null && value != System.String.Empty)
						entity.ConsignmentSubLookupEnabled = Convert.ToBoolean(value);
				}
			}
			private esConsignmentSubLookup entity;
		}
		#endregion
		
		/// <summary>
		/// Not serialized, so after deserialization it is null and str builds a new wrapper on next
		/// access.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

		/// <summary>
		/// Returns the ConsignmentSubLookupMetadata
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				// Every entity shares the single metadata instance held by
				// ConsignmentSubLookupMetadata.
				return ConsignmentSubLookupMetadata.Meta();
			}
		}	
		
		#region Query Logic
		/// <summary>
		/// Created lazily, and the new query copies the entity's current connection name, so call
		/// ForceDataBaseGroup before first use if another group is wanted.
		/// </summary>
		public ConsignmentSubLookupQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ConsignmentSubLookupQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(this.query);
				}

				return this.query;
			}
		}

		protected void InitQuery(ConsignmentSubLookupQuery query)
		{
			// Loaded data is routed back to this entity through OnQueryLoaded, and the entity's
			// connection is attached only when the query has none of its own.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		#endregion
		
		private ConsignmentSubLookupQuery query;		
	
		/// <summary>
		/// Loads this entity from the database using a dynamically
		/// generated query and logs the duration of the call.
		/// </summary>
		/// <param name="query">The ConsignmentSubLookupQuery instance that holds all the query logic for this method.</param>
		public bool Load(ConsignmentSubLookupQuery query)
		{  			
		    DateTime dbCallStarted = DateTime.UtcNow;

			// The passed query replaces any cached one, so Query afterwards returns it with its
			// filters; InitQuery must run before loading so the loaded data reaches this entity.
			this.query = query;
			this.InitQuery(this.query);		
			bool val = this.Query.Load();		    
			
			DateTime dbCallCompleted = DateTime.UtcNow;		
			// The two UtcNow readings bracket only the query load, and they are logged together
			// with the last SQL that the query ran.
			ConsignmentSubLookup.LogDatabasePerformance(dbCallStarted, dbCallCompleted, QueryTypes.Load, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);

			return val;
		}
		
		/// <summary>
		/// Looks the name up as a property name and returns its CharacterMaxLength, or 0 when it
		/// isn't found; 0 is also the value the ConsignmentPossibleNumber setter treats as no
		/// limit.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(columnName);
			return colmeta != null ? (int)colmeta.CharacterMaxLength : 0;
		}

	}
}
