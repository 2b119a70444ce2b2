/*
 * Represents one RateLevyRate row as an EntitySpaces entity. Typed properties read and write the
 * columns through the base accessors. The nested esStrings class exposes the same columns as text,
 * and SetProperty routes values by name to one or the other. Loading runs either a dynamic query
 * built from RateLevyRateQuery or a stored procedure, chosen by the connection's access type or by
 * the caller. The entity's connection name is resolved from DataAccess.SessionData with
 * forceDatabaseGroup, and the queries it builds receive that group or name. Dynamic loads are
 * timed and logged through RateLevyRate.LogDatabasePerformance.
 */
using System;
using System.Collections;
using System.Data;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Data.SqlTypes;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{	
	/// <summary>
	/// Serializable except for the cached esStrings wrapper, which the str getter rebuilds on
	/// demand.
	/// </summary>
	[Serializable]
	abstract public class esRateLevyRate : esEntity
	{
		/// <summary>
		/// Database group passed to GetSqlConnName. It stays 0 until ForceDataBaseGroup stores
		/// another value, and it is handed to each primary-key query so the query resolves its
		/// connection in the same group.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		/// <summary>
		/// Holds the query created lazily by the Query property or the one last passed to Load,
		/// which replaces it.
		/// </summary>
		private RateLevyRateQuery query;

		/// <summary>
		/// Excluded from serialization, so it is null after deserialization until str recreates it.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

		public esRateLevyRate()
		{			
			// Field initializers run before the constructor body, so forceDatabaseGroup is still 0
			// here and the name resolves with group 0.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateLevyRate", "Constructor" );
		}

		/// <summary>
		/// Stores the group and re-resolves the entity's connection name at once. Call it before
		/// loading, because the stored value is also passed to the dynamic primary-key query.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateLevyRate", "ForceDataBaseGroup" );
		}

		public object GetColumn(string columnName)
		{
			// Passes both the raw value from base.GetColumn and the column name to
			// GlobalMetadata.GetColumnCheck and returns its result.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		/// <summary>
		/// Picks dynamic SQL or the stored procedure from the access type set on this entity's
		/// connection, and returns whatever the chosen path's load returns.
		/// </summary>
		public virtual bool LoadByPrimaryKey(long idRateLevyRate)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idRateLevyRate);
			else
				return LoadByPrimaryKeyStoredProcedure(idRateLevyRate);
		}
		
		/// <summary>
		/// Same choice as the overload above, but the caller's access type is used instead of the
		/// connection setting.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idRateLevyRate)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idRateLevyRate);
			else
				return LoadByPrimaryKeyStoredProcedure(idRateLevyRate);
		}

		private bool LoadByPrimaryKeyDynamic(long idRateLevyRate)
		{
			RateLevyRateQuery query = new RateLevyRateQuery();
			// Carries this entity's group into the query so both resolve connection names in the
			// same group.
			query.ForceDataBaseGroup(forceDatabaseGroup);

			// The query constructor starts on the read-only SQL1RO name. ReadWriteDb moves it to
			// SQL1, and copying that name back keeps the entity on the connection it was loaded
			// from.
			query.ReadWriteDb(); this.es.Connection.Name = query.es2.Connection.Name; // Safe even when no Lazy Load

			// The == on the esQueryItem from query.IdRateLevyRate builds a where condition rather
			// than a bool.
			query.Where(query.IdRateLevyRate == idRateLevyRate);
			
			// Load hooks the query to this entity, runs it and logs its timing.
			return Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(long idRateLevyRate)
		{
			esParameters parms = new esParameters();
			// Passed by name to the procedure held in es.spLoadByPrimaryKey. This path builds no
			// query and ignores forceDatabaseGroup, so no performance entry is logged.
			parms.Add("IdRateLevyRate", idRateLevyRate);

			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		override public void SetProperties(IDictionary values)
		{
			// Keys are applied one by one through SetProperty. An unknown key throws, and any keys
			// already processed stay set.
			foreach (string propertyName in values.Keys) 
				this.SetProperty(propertyName, values[propertyName]);
		}

		override public void SetProperty(string name, object value)
		{
			// Names found in the metadata are handled here. Other columns present on the row fall
			// through to SetColumn, and anything else throws.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string values go through str, which parses text. For example, "12" for
				// IdRateLevy becomes 12. Null or "" clears a nullable column but leaves a
				// non-nullable one such as RateLevyRateStatus unchanged.
				if (value == null || value is System.String)
				{
					switch(name)
					{
						case "IdRateLevyRate": this.str.IdRateLevyRate = (string)value; break;							
						case "IdRateLevy": this.str.IdRateLevy = (string)value; break;							
						case "RateLevyRateCreatedDate": this.str.RateLevyRateCreatedDate = (string)value; break;							
						case "RateLevyRateCreatedByIdUser": this.str.RateLevyRateCreatedByIdUser = (string)value; break;							
						case "RateLevyRateStatus": this.str.RateLevyRateStatus = (string)value; break;							
						case "RateLevyRate": this.str.RateLevyRate = (string)value; break;							
						case "RateLevyRateStartDate": this.str.RateLevyRateStartDate = (string)value; break;							
						case "RateLevyRateEndDate": this.str.RateLevyRateEndDate = (string)value; break;							
						case "IdClient": this.str.IdClient = (string)value; break;							
						case "RateLevyRateType": this.str.RateLevyRateType = (string)value; break;						
					}
				}
				else
				{
					// Typed values are assigned only when the runtime type matches exactly, with
					// no conversion. For example, an Int32 passed for IdRateLevyRate is skipped
					// and the column keeps its value, yet the notification below is still raised.
					switch(name)
					{
						case "IdRateLevyRate":
							if (value is System.Int64)
								this.IdRateLevyRate = (System.Int64)value;
							OnPropertyChanged(RateLevyRateMetadata.PropertyNames.IdRateLevyRate);
							break;
						case "IdRateLevy":
							if (value is System.Int64)
								this.IdRateLevy = (System.Int64?)value;
							OnPropertyChanged(RateLevyRateMetadata.PropertyNames.IdRateLevy);
							break;
						case "RateLevyRateCreatedDate":
							if (value is System.DateTime)
								this.RateLevyRateCreatedDate = (System.DateTime)value;
							OnPropertyChanged(RateLevyRateMetadata.PropertyNames.RateLevyRateCreatedDate);
							break;
						case "RateLevyRateCreatedByIdUser":
							if (value is System.Int64)
								this.RateLevyRateCreatedByIdUser = (System.Int64?)value;
							OnPropertyChanged(RateLevyRateMetadata.PropertyNames.RateLevyRateCreatedByIdUser);
							break;
						case "RateLevyRateStatus":
							if (value is System.Int32)
								this.RateLevyRateStatus = (System.Int32)value;
							OnPropertyChanged(RateLevyRateMetadata.PropertyNames.RateLevyRateStatus);
							break;
						case "RateLevyRate":
							if (value is System.Decimal)
								this.RateLevyRate = (System.Decimal?)value;
							OnPropertyChanged(RateLevyRateMetadata.PropertyNames.RateLevyRate);
							break;
						case "RateLevyRateStartDate":
							if (value is System.DateTime)
								this.RateLevyRateStartDate = (System.DateTime)value;
							OnPropertyChanged(RateLevyRateMetadata.PropertyNames.RateLevyRateStartDate);
							break;
						case "RateLevyRateEndDate":
							if (value is System.DateTime)
								this.RateLevyRateEndDate = (System.DateTime)value;
							OnPropertyChanged(RateLevyRateMetadata.PropertyNames.RateLevyRateEndDate);
							break;
						case "IdClient":
							if (value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged(RateLevyRateMetadata.PropertyNames.IdClient);
							break;
						case "RateLevyRateType":
							if (value is System.Int32)
								this.RateLevyRateType = (System.Int32?)value;
							OnPropertyChanged(RateLevyRateMetadata.PropertyNames.RateLevyRateType);
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Columns present on the row but absent from the metadata are set untyped by name.
				this.SetColumn(name, value);
			}
			else
			{
				// Reached for a name that is neither a metadata property nor a column on the row.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}


		/// <summary>
		/// Maps to RateLevyRate.IdRateLevyRate
		/// </summary>
		virtual public System.Int64 IdRateLevyRate
		{
			get
			{
				// Non-nullable property, so Nullable.Value throws InvalidOperationException when
				// the column holds null.
				return base.GetSystemInt64(RateLevyRateMetadata.ColumnNames.IdRateLevyRate).Value;
			}
			set
			{
				// The notification is raised only when SetSystemInt64 returns true, so other
				// setters follow the same pattern.
				if(base.SetSystemInt64(RateLevyRateMetadata.ColumnNames.IdRateLevyRate, value))
				{
					OnPropertyChanged(RateLevyRateMetadata.PropertyNames.IdRateLevyRate);
				}
			}
		}


		/// <summary>
		/// Maps to RateLevyRate.IdRateLevy
		/// </summary>
		virtual public System.Int64? IdRateLevy
		{
			get
			{
				// Nullable column, so a null value is returned unchanged.
				return base.GetSystemInt64(RateLevyRateMetadata.ColumnNames.IdRateLevy);
			}
			set
			{
				if(base.SetSystemInt64(RateLevyRateMetadata.ColumnNames.IdRateLevy, value))
				{
					OnPropertyChanged(RateLevyRateMetadata.PropertyNames.IdRateLevy);
				}
			}
		}


		/// <summary>
		/// Maps to RateLevyRate.RateLevyRateCreatedDate
		/// </summary>
		virtual public System.DateTime RateLevyRateCreatedDate
		{
			get
			{
				{ System.DateTime tempReturn = base.GetSystemDateTime(RateLevyRateMetadata.ColumnNames.RateLevyRateCreatedDate).Value;
					// SqlDateTime.MinValue is reported back as DateTime.MinValue so clamped values
					// round-trip. For example, setting DateTime.MinValue stores
					// SqlDateTime.MinValue, and reading it returns DateTime.MinValue again.
					if(tempReturn == SqlDateTime.MinValue.Value)
						tempReturn = DateTime.MinValue; return tempReturn; }
			}
			set
			{
				// A SQL Server datetime column cannot hold values earlier than
				// SqlDateTime.MinValue, so they are raised to that minimum before storing.
				if (value < SqlDateTime.MinValue.Value)
					value = SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(RateLevyRateMetadata.ColumnNames.RateLevyRateCreatedDate, value))
				{
					OnPropertyChanged(RateLevyRateMetadata.PropertyNames.RateLevyRateCreatedDate);
				}
			}
		}


		/// <summary>
		/// Maps to RateLevyRate.RateLevyRateCreatedByIdUser
		/// </summary>
		virtual public System.Int64? RateLevyRateCreatedByIdUser
		{
			get
			{
				return base.GetSystemInt64(RateLevyRateMetadata.ColumnNames.RateLevyRateCreatedByIdUser);
			}
			set
			{
				if(base.SetSystemInt64(RateLevyRateMetadata.ColumnNames.RateLevyRateCreatedByIdUser, value))
				{
					OnPropertyChanged(RateLevyRateMetadata.PropertyNames.RateLevyRateCreatedByIdUser);
				}
			}
		}


		/// <summary>
		/// Maps to RateLevyRate.RateLevyRateStatus
		/// </summary>
		virtual public System.Int32 RateLevyRateStatus
		{
			get
			{
				// Non-nullable like IdRateLevyRate, so a null column makes .Value throw.
				return base.GetSystemInt32(RateLevyRateMetadata.ColumnNames.RateLevyRateStatus).Value;
			}
			set
			{
				if(base.SetSystemInt32(RateLevyRateMetadata.ColumnNames.RateLevyRateStatus, value))
				{
					OnPropertyChanged(RateLevyRateMetadata.PropertyNames.RateLevyRateStatus);
				}
			}
		}


		/// <summary>
		/// Maps to RateLevyRate.RateLevyRate
		/// </summary>
		virtual public System.Decimal? RateLevyRate
		{
			get
			{
				return base.GetSystemDecimal(RateLevyRateMetadata.ColumnNames.RateLevyRate);
			}
			set
			{
				if(base.SetSystemDecimal(RateLevyRateMetadata.ColumnNames.RateLevyRate, value))
				{
					OnPropertyChanged(RateLevyRateMetadata.PropertyNames.RateLevyRate);
				}
			}
		}


		/// <summary>
		/// Maps to RateLevyRate.RateLevyRateStartDate
		/// </summary>
		virtual public System.DateTime RateLevyRateStartDate
		{
			get
			{
				{ System.DateTime tempReturn = base.GetSystemDateTime(RateLevyRateMetadata.ColumnNames.RateLevyRateStartDate).Value;
					// Same SqlDateTime.MinValue to DateTime.MinValue mapping as
					// RateLevyRateCreatedDate.
					if(tempReturn == SqlDateTime.MinValue.Value)
						tempReturn = DateTime.MinValue; return tempReturn; }
			}
			set
			{
				// Same clamping as RateLevyRateCreatedDate, for the same reason.
				if (value < SqlDateTime.MinValue.Value)
					value = SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(RateLevyRateMetadata.ColumnNames.RateLevyRateStartDate, value))
				{
					OnPropertyChanged(RateLevyRateMetadata.PropertyNames.RateLevyRateStartDate);
				}
			}
		}


		/// <summary>
		/// Maps to RateLevyRate.RateLevyRateEndDate
		/// </summary>
		virtual public System.DateTime RateLevyRateEndDate
		{
			get
			{
				{ System.DateTime tempReturn = base.GetSystemDateTime(RateLevyRateMetadata.ColumnNames.RateLevyRateEndDate).Value;
					// Same SqlDateTime.MinValue to DateTime.MinValue mapping as the other date
					// columns.
					if(tempReturn == SqlDateTime.MinValue.Value)
						tempReturn = DateTime.MinValue; return tempReturn; }
			}
			set
			{
				// Clamped to SqlDateTime.MinValue like the other date setters.
				if (value < SqlDateTime.MinValue.Value)
					value = SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(RateLevyRateMetadata.ColumnNames.RateLevyRateEndDate, value))
				{
					OnPropertyChanged(RateLevyRateMetadata.PropertyNames.RateLevyRateEndDate);
				}
			}
		}


		/// <summary>
		/// Maps to RateLevyRate.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64(RateLevyRateMetadata.ColumnNames.IdClient);
			}
			set
			{
				if(base.SetSystemInt64(RateLevyRateMetadata.ColumnNames.IdClient, value))
				{
					OnPropertyChanged(RateLevyRateMetadata.PropertyNames.IdClient);
				}
			}
		}


		/// <summary>
		/// Maps to RateLevyRate.RateLevyRateType
		/// </summary>
		virtual public System.Int32? RateLevyRateType
		{
			get
			{
				return base.GetSystemInt32(RateLevyRateMetadata.ColumnNames.RateLevyRateType);
			}
			set
			{
				if(base.SetSystemInt32(RateLevyRateMetadata.ColumnNames.RateLevyRateType, value))
				{
					OnPropertyChanged(RateLevyRateMetadata.PropertyNames.RateLevyRateType);
				}
			}
		}


		/// <summary>
		/// Return a strongly named object
		/// </summary>
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created on first use, including after deserialization, because esstrings is not
				// serialized.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}


		#region esStrings
		/// <summary>
		/// Text view of each column. Getters format with Convert.ToString, and setters parse with
		/// Convert.ToInt64, ToInt32, ToDecimal or ToDateTime using the current culture; unparsable
		/// text throws FormatException.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esRateLevyRate entity)
			{
				this.entity = entity;
			}
			
			public System.String IdRateLevyRate
			{
				get
				{
					System.Int64? data = entity.IdRateLevyRate;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// For a non-nullable column, null or empty text is ignored and the current
					// value is kept.
					if(value != null && value.Length > 0)
						entity.IdRateLevyRate = Convert.ToInt64(value);
				}
			}
			
			public System.String IdRateLevy
			{
				get
				{
					System.Int64? data = entity.IdRateLevy;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// For a nullable column, null or empty text clears the column to null.
					if(value == null || value.Length == 0)
						entity.IdRateLevy = null;
					else
						entity.IdRateLevy = Convert.ToInt64(value);
				}
			}
			
			public System.String RateLevyRateCreatedDate
			{
				get
				{
					System.DateTime? data = entity.RateLevyRateCreatedDate;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Parsing follows the current culture, so the order of day and month in the
					// text depends on it.
					if(value != null && value.Length > 0)
						entity.RateLevyRateCreatedDate = Convert.ToDateTime(value);
				}
			}
			
			public System.String RateLevyRateCreatedByIdUser
			{
				get
				{
					System.Int64? data = entity.RateLevyRateCreatedByIdUser;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.RateLevyRateCreatedByIdUser = null;
					else
						entity.RateLevyRateCreatedByIdUser = Convert.ToInt64(value);
				}
			}
			
			public System.String RateLevyRateStatus
			{
				get
				{
					System.Int32? data = entity.RateLevyRateStatus;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.RateLevyRateStatus = Convert.ToInt32(value);
				}
			}
			
			public System.String RateLevyRate
			{
				get
				{
					System.Decimal? data = entity.RateLevyRate;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.RateLevyRate = null;
					else
						entity.RateLevyRate = Convert.ToDecimal(value);
				}
			}
			
			public System.String RateLevyRateStartDate
			{
				get
				{
					System.DateTime? data = entity.RateLevyRateStartDate;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.RateLevyRateStartDate = Convert.ToDateTime(value);
				}
			}
			
			public System.String RateLevyRateEndDate
			{
				get
				{
					System.DateTime? data = entity.RateLevyRateEndDate;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.RateLevyRateEndDate = Convert.ToDateTime(value);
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
					if(value == null || value.Length == 0)
						entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64(value);
				}
			}
			
			public System.String RateLevyRateType
			{
				get
				{
					System.Int32? data = entity.RateLevyRateType;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.RateLevyRateType = null;
					else
						entity.RateLevyRateType = Convert.ToInt32(value);
				}
			}
			
			/// <summary>
			/// Entity whose typed properties every accessor in this class reads and writes.
			/// </summary>
			private esRateLevyRate entity;
		}
		#endregion
		
		/// <summary>
		/// Metadata that SetProperty and GetColumnLength search by property name.
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return RateLevyRateMetadata.Meta();
			}
		}	
		
		
		
		public RateLevyRateQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new RateLevyRateQuery();
					// A new query starts on the read-only name set by its constructor. Copying the
					// entity's name makes the lazily created query use the entity's connection
					// instead.
					this.query.es2.Connection.Name = this.es.Connection.Name; // Safe even when no Lazy Load
					InitQuery(this.query);
				}

				return this.query;
			}
		}
		
		
		public  bool Load(RateLevyRateQuery query)
		{
			DateTime start = DateTime.UtcNow;

			// The caller's query replaces any earlier one, so the Query property below returns it
			// and its LastQuery is the one logged.
			this.query = query;
			// Attaches this entity's OnQueryLoaded callback, and gives the query this entity's
			// connection only if it has none.
			InitQuery(this.query);
			bool val = Query.Load();

			DateTime end = DateTime.UtcNow;
			// The row count is logged as 1 whether or not a row was found.
			BusinessObjects.RateLevyRate.LogDatabasePerformance(start, end, DataAccess.QueryTypes.Load, 1, ((EntitySpaces.DynamicQuery.esDynamicQuerySerializable)Query).es.LastQuery);

			return val;
		}
		
		/// <summary>
		/// Use the Query object to initialize for LazyLoad addressibility.
		/// </summary>
		/// <param name="query">RateLevyRateQuery to load our Entity from.</param>
		protected void InitQuery(RateLevyRateQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			// A query that already has a connection keeps it, so a name chosen earlier on the
			// query is not overwritten.
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		
		#region Misc Functions
		
		/// <summary>
		/// Retrieves the length of the string column from the database schema.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			// Looked up by property name rather than column name. Returns 0 when nothing matches;
			// for example, GetColumnLength("Unknown") gives 0.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			if(col != null)
				return (int)col.CharacterMaxLength;
			else
				return 0;
		}
		#endregion

	}
}
