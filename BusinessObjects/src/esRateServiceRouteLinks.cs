/*
 * Maps one row of the RateServiceRouteLinks table to typed properties on top of EntitySpaces'
 * esEntity, using RateServiceRouteLinksMetadata for column names and stored procedure names. The
 * connection name comes from DataAccess.SessionData, using the SQL1 setting and
 * forceDatabaseGroup; it is set in the constructor and again by ForceDataBaseGroup. Loads go
 * through a lazily created RateServiceRouteLinksQuery. Primary key loads use either a dynamic
 * query or the load-by-key stored procedure, depending on the access type, and query loads are
 * timed and logged. SetProperty passes strings through the nested esStrings wrapper, which parses
 * them, and sends other values to the typed properties.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esRateServiceRouteLinks : esEntity
	{
		public esRateServiceRouteLinks()
		{
			// The field initializer has already run here, so forceDatabaseGroup is 0 and every new
			// entity starts with group 0 until ForceDataBaseGroup is called.
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateServiceRouteLinks", "Constructor");
		}

		/// <summary>
		/// Call this before the first use of Query. The cached query copies the connection name
		/// only when it is created, so a query built earlier keeps the old name. Later dynamic
		/// LoadByPrimaryKey calls also use the new group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateServiceRouteLinks", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Passes the raw base value and the column name to GlobalMetadata.GetColumnCheck and
		/// returns whatever that yields.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		protected override IMetadata Meta
		{
			get	{ return RateServiceRouteLinksMetadata.Meta(); }
		}
		
		#region IdRateServiceRouteLinks
		public virtual System.Int64 IdRateServiceRouteLinks
		{
			get
			{
				// Reads with .Value, so reading this while the key column is null throws
				// InvalidOperationException.
				return base.GetSystemInt64(RateServiceRouteLinksMetadata.ColumnNames.IdRateServiceRouteLinks).Value;
			}

			set
			{
				// OnPropertyChanged is raised only when SetSystemInt64 returns true; every setter
				// below follows the same pattern.
				if(base.SetSystemInt64(RateServiceRouteLinksMetadata.ColumnNames.IdRateServiceRouteLinks, value))
					this.OnPropertyChanged("IdRateServiceRouteLinks");
			}
		}
		#endregion
		
		#region RateServiceRouteLinkCreatedDate
		public virtual System.DateTime RateServiceRouteLinkCreatedDate
		{
			get
			{
				// A stored SQL Server datetime minimum is reported as DateTime.MinValue, which
				// undoes the setter's clamp. A null column skips this branch, and the .Value read
				// then throws InvalidOperationException.
				if(base.GetSystemDateTime(RateServiceRouteLinksMetadata.ColumnNames.RateServiceRouteLinkCreatedDate) == SqlDateTime.MinValue.Value)
					return DateTime.MinValue;
				else
					return base.GetSystemDateTime(RateServiceRouteLinksMetadata.ColumnNames.RateServiceRouteLinkCreatedDate).Value;
			}

			set
			{
				// Dates earlier than the SQL Server datetime range are raised to its minimum. For
				// example, assigning DateTime.MinValue stores that minimum, and the getter then
				// returns DateTime.MinValue again.
				if(value < (DateTime)SqlDateTime.MinValue)
					value = (DateTime)SqlDateTime.MinValue;

				if(base.SetSystemDateTime(RateServiceRouteLinksMetadata.ColumnNames.RateServiceRouteLinkCreatedDate, value))
					this.OnPropertyChanged("RateServiceRouteLinkCreatedDate");
			}
		}
		#endregion
		
		#region RateServiceRouteLinkCreatedIdUser
		public virtual System.Int64? RateServiceRouteLinkCreatedIdUser
		{
			get
			{
				// Nullable, so assigning null clears the column; the other Int64? properties below
				// behave the same way.
				return base.GetSystemInt64(RateServiceRouteLinksMetadata.ColumnNames.RateServiceRouteLinkCreatedIdUser);
			}

			set
			{
				if(base.SetSystemInt64(RateServiceRouteLinksMetadata.ColumnNames.RateServiceRouteLinkCreatedIdUser, value))
					this.OnPropertyChanged("RateServiceRouteLinkCreatedIdUser");
			}
		}
		#endregion
		
		#region RateServiceRouteLinkStatus
		public virtual System.Int32 RateServiceRouteLinkStatus
		{
			get
			{
				// Read with .Value, so a null status column throws InvalidOperationException.
				return base.GetSystemInt32(RateServiceRouteLinksMetadata.ColumnNames.RateServiceRouteLinkStatus).Value;
			}

			set
			{
				if(base.SetSystemInt32(RateServiceRouteLinksMetadata.ColumnNames.RateServiceRouteLinkStatus, value))
					this.OnPropertyChanged("RateServiceRouteLinkStatus");
			}
		}
		#endregion
		
		#region IdRate
		public virtual System.Int64? IdRate
		{
			get
			{
				return base.GetSystemInt64(RateServiceRouteLinksMetadata.ColumnNames.IdRate);
			}

			set
			{
				if(base.SetSystemInt64(RateServiceRouteLinksMetadata.ColumnNames.IdRate, value))
					this.OnPropertyChanged("IdRate");
			}
		}
		#endregion
		
		#region FromIdZone
		public virtual System.Int64? FromIdZone
		{
			get
			{
				return base.GetSystemInt64(RateServiceRouteLinksMetadata.ColumnNames.FromIdZone);
			}

			set
			{
				if(base.SetSystemInt64(RateServiceRouteLinksMetadata.ColumnNames.FromIdZone, value))
					this.OnPropertyChanged("FromIdZone");
			}
		}
		#endregion
		
		#region ToIdZone
		public virtual System.Int64? ToIdZone
		{
			get
			{
				return base.GetSystemInt64(RateServiceRouteLinksMetadata.ColumnNames.ToIdZone);
			}

			set
			{
				if(base.SetSystemInt64(RateServiceRouteLinksMetadata.ColumnNames.ToIdZone, value))
					this.OnPropertyChanged("ToIdZone");
			}
		}
		#endregion
		
		#region RateToUseFromIdZone
		public virtual System.Int64? RateToUseFromIdZone
		{
			get
			{
				return base.GetSystemInt64(RateServiceRouteLinksMetadata.ColumnNames.RateToUseFromIdZone);
			}

			set
			{
				if(base.SetSystemInt64(RateServiceRouteLinksMetadata.ColumnNames.RateToUseFromIdZone, value))
					this.OnPropertyChanged("RateToUseFromIdZone");
			}
		}
		#endregion
		
		#region RateToUseToIdZone
		public virtual System.Int64? RateToUseToIdZone
		{
			get
			{
				return base.GetSystemInt64(RateServiceRouteLinksMetadata.ColumnNames.RateToUseToIdZone);
			}

			set
			{
				if(base.SetSystemInt64(RateServiceRouteLinksMetadata.ColumnNames.RateToUseToIdZone, value))
					this.OnPropertyChanged("RateToUseToIdZone");
			}
		}
		#endregion
		
		#region IdClient
		public virtual System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64(RateServiceRouteLinksMetadata.ColumnNames.IdClient);
			}

			set
			{
				if(base.SetSystemInt64(RateServiceRouteLinksMetadata.ColumnNames.IdClient, value))
					this.OnPropertyChanged("IdClient");
			}
		}
		#endregion
		
		[Browsable(false)]
		public esStrings str
		{
			// Created on first access and cached. The backing field is not serialized, so after
			// deserialization a fresh wrapper is created on next use.
			get
			{
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}

				return esstrings;
			}
		}
		
		#region RateServiceRouteLinksQuery
		public RateServiceRouteLinksQuery Query
		{
			get
			{
				// Built once per entity and given this entity's connection name. The field is
				// assigned before InitQuery runs because InitQuery reads this.query rather than
				// its argument.
				if(this.query == null)
				{
					this.query = new RateServiceRouteLinksQuery();
					this.query.es2.Connection.Name = es.Connection.Name;
					this.InitQuery(this.query);
				}
							
				return this.query;		
			}
		}
		#endregion

		#region InitQuery
		protected void InitQuery(RateServiceRouteLinksQuery query)
		{
			// Points the query's load callback at this entity's OnQueryLoaded, and gives the query
			// this entity's connection object if it has none yet. The connection check reads
			// this.query, so callers must store the query in that field first, as Query and Load
			// do.
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!this.query.es2.HasConnection)
			{
				this.query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		#endregion

		#region GetColumnLength

		public int GetColumnLength(string columnName)
		{
			// Looks up the column by property name; an unknown name returns 0 instead of throwing.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			
			if(col != null)
			{
				return (int)col.CharacterMaxLength;
			}
			
			return 0;
		}

		#endregion
		
		#region Load methods

		/// <summary>
		/// Replaces the cached query, so Query returns this one afterwards. Times are taken in UTC.
		/// The log entry, with a count argument of 1 and the last query text, is written only if
		/// the load returns without throwing.
		/// </summary>
		public bool Load(RateServiceRouteLinksQuery query)
		{
			DateTime start = DateTime.UtcNow;
			this.query = query;
			this.InitQuery(this.query);
			bool result = this.Query.Load();

			DateTime finish = DateTime.UtcNow;
			RateServiceRouteLinks.LogDatabasePerformance(start, finish, DataAccess.QueryTypes.Load, 1, 
				 ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			return result;
		}

		#region LoadByPrimaryKey

		public virtual bool LoadByPrimaryKey(System.Int64 idRateServiceRouteLinks)
		{
			// Picks dynamic SQL or the stored procedure from the connection's configured access
			// type; the overload below lets the caller choose instead.
			if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idRateServiceRouteLinks);
			else
				return LoadByPrimaryKeyStoredProcedure(idRateServiceRouteLinks);
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idRateServiceRouteLinks)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idRateServiceRouteLinks);
			else
				return LoadByPrimaryKeyStoredProcedure(idRateServiceRouteLinks);
		}

		private bool LoadByPrimaryKeyDynamic(System.Int64 idRateServiceRouteLinks)
		{
            // Builds a fresh query instead of using the cached one; Load then stores it as the
            // cache. The database group is forced before ReadWriteDb runs, and the entity then
            // takes the query's connection name, so both use the same connection name.
            RateServiceRouteLinksQuery query = new RateServiceRouteLinksQuery();
            query.ForceDataBaseGroup(forceDatabaseGroup);
            query.ReadWriteDb();
            base.es.Connection.Name = query.es2.Connection.Name;
            query.Where(query.IdRateServiceRouteLinks == idRateServiceRouteLinks);
			
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idRateServiceRouteLinks)
		{
			esParameters parms = new esParameters();
			// This parameter name must match the stored procedure's parameter. The procedure name
			// comes from es.spLoadByPrimaryKey in the metadata.
			parms.Add("IdRateServiceRouteLinks",idRateServiceRouteLinks);

			return base.Load(esQueryType.StoredProcedure, es.spLoadByPrimaryKey, parms);
		}

		#endregion
		#endregion

		/// <summary>
		/// Database group passed to SessionData. It stays 0 unless ForceDataBaseGroup sets it, and
		/// is read by the constructor and by dynamic primary key loads.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		private RateServiceRouteLinksQuery query;

		#region SetProperties
		public override void SetProperties(IDictionary values)
		{
			// The foreach casts each key to string, so a non-string key throws
			// InvalidCastException. Keys handled before the failing one stay applied.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			if(this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null also falls into this string branch. For nullable columns, null or empty
				// text clears the value. For IdRateServiceRouteLinks,
				// RateServiceRouteLinkCreatedDate and RateServiceRouteLinkStatus it leaves the
				// value unchanged. For example, SetProperty("IdRate", "") sets IdRate to null, but
				// SetProperty("RateServiceRouteLinkStatus", "") changes nothing.
				if(value == null || value is System.String)
				{
					switch (name)
					{
						case "IdRateServiceRouteLinks":
							this.str.IdRateServiceRouteLinks = (string)value;
							break;
						case "RateServiceRouteLinkCreatedDate":
							this.str.RateServiceRouteLinkCreatedDate = (string)value;
							break;
						case "RateServiceRouteLinkCreatedIdUser":
							this.str.RateServiceRouteLinkCreatedIdUser = (string)value;
							break;
						case "RateServiceRouteLinkStatus":
							this.str.RateServiceRouteLinkStatus = (string)value;
							break;
						case "IdRate":
							this.str.IdRate = (string)value;
							break;
						case "FromIdZone":
							this.str.FromIdZone = (string)value;
							break;
						case "ToIdZone":
							this.str.ToIdZone = (string)value;
							break;
						case "RateToUseFromIdZone":
							this.str.RateToUseFromIdZone = (string)value;
							break;
						case "RateToUseToIdZone":
							this.str.RateToUseToIdZone = (string)value;
							break;
						case "IdClient":
							this.str.IdClient = (string)value;
							break;
					}
				}
				else
				{
				// Values of the declared CLR type are assigned through the typed properties, so
				// the date clamp and the setters' change checks still apply.
				switch (name)
				{
                    case "IdRateServiceRouteLinks":
                        if(value == null || value is System.Int64)
							this.IdRateServiceRouteLinks = (System.Int64)value;
                        OnPropertyChanged("IdRateServiceRouteLinks");
						break;
                    case "RateServiceRouteLinkCreatedDate":
                        if(value == null || value is System.DateTime)
							this.RateServiceRouteLinkCreatedDate = (System.DateTime)value;
                        OnPropertyChanged("RateServiceRouteLinkCreatedDate");
						break;
                    case "RateServiceRouteLinkCreatedIdUser":
                        if(value == null || value is System.Int64)
							this.RateServiceRouteLinkCreatedIdUser = (System.Int64?)value;
                        OnPropertyChanged("RateServiceRouteLinkCreatedIdUser");
						break;
                    case "RateServiceRouteLinkStatus":
                        if(value == null || value is System.Int32)
							this.RateServiceRouteLinkStatus = (System.Int32)value;
                        OnPropertyChanged("RateServiceRouteLinkStatus");
						break;
                    case "IdRate":
                        if(value == null || value is System.Int64)
							this.IdRate = (System.Int64?)value;
                        OnPropertyChanged("IdRate");
						break;
                    case "FromIdZone":
                        if(value == null || value is System.Int64)
							this.FromIdZone = (System.Int64?)value;
                        OnPropertyChanged("FromIdZone");
						break;
                    case "ToIdZone":
                        if(value == null || value is System.Int64)
							this.ToIdZone = (System.Int64?)value;
                        OnPropertyChanged("ToIdZone");
						break;
                    case "RateToUseFromIdZone":
                        if(value == null || value is System.Int64)
							this.RateToUseFromIdZone = (System.Int64?)value;
                        OnPropertyChanged("RateToUseFromIdZone");
						break;
                    case "RateToUseToIdZone":
                        if(value == null || value is System.Int64)
							this.RateToUseToIdZone = (System.Int64?)value;
                        OnPropertyChanged("RateToUseToIdZone");
						break;
                    case "IdClient":
                        if(value == null || value is System.Int64)
							this.IdClient = (System.Int64?)value;
                        OnPropertyChanged("IdClient");
						break;
				}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Handles names that the metadata does not describe but the entity reports as
				// columns; the value is set as given, with no type conversion.
				base.SetColumn(name, value);
			}
			else
			{
				// Any other name throws a plain Exception naming the property.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion

		#region esStrings		
		/// <summary>
		/// Text view of the entity. Getters format the typed values with Convert.ToString. Setters
		/// parse with Convert, so non-numeric text throws FormatException and out-of-range text
		/// throws OverflowException.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esRateServiceRouteLinks entity)
			{
				this.entity = entity;
			}
			
			public System.String IdRateServiceRouteLinks
			{
				get
				{
					// Reads through the entity's typed property, so that property's null handling
					// applies here as well.
					System.Int64? data = entity.IdRateServiceRouteLinks;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
                    if(value != null && value.Length > 0) entity.IdRateServiceRouteLinks = Convert.ToInt64(value);
				}
			}
			
			public System.String RateServiceRouteLinkCreatedDate
			{
				get
				{
					System.DateTime? data = entity.RateServiceRouteLinkCreatedDate;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					// Parsed with Convert.ToDateTime in the current culture, then clamped by the
					// entity's setter if it is earlier than the SQL Server datetime minimum.
					if(value != null && value.Length > 0) entity.RateServiceRouteLinkCreatedDate = Convert.ToDateTime(value);
				}
			}
			
			public System.String RateServiceRouteLinkCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.RateServiceRouteLinkCreatedIdUser;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					// Null or empty text clears the column; other text is parsed as Int64. For
					// example, "42" stores 42 and "4x" throws FormatException.
					if(value == null || value.Length == 0) 
						entity.RateServiceRouteLinkCreatedIdUser = null;
                    
                    if(value != null && value.Length > 0) entity.RateServiceRouteLinkCreatedIdUser = Convert.ToInt64(value);
				}
			}
			
			public System.String RateServiceRouteLinkStatus
			{
				get
				{
					System.Int32? data = entity.RateServiceRouteLinkStatus;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
                    // Null or empty text is ignored here because the property is a non-nullable
                    // Int32.
                    if(value != null && value.Length > 0) entity.RateServiceRouteLinkStatus = Convert.ToInt32(value);
				}
			}
			
			public System.String IdRate
			{
				get
				{
					System.Int64? data = entity.IdRate;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0) 
						entity.IdRate = null;
                    
                    if(value != null && value.Length > 0) entity.IdRate = Convert.ToInt64(value);
				}
			}
			
			public System.String FromIdZone
			{
				get
				{
					System.Int64? data = entity.FromIdZone;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0) 
						entity.FromIdZone = null;
                    
                    if(value != null && value.Length > 0) entity.FromIdZone = Convert.ToInt64(value);
				}
			}
			
			public System.String ToIdZone
			{
				get
				{
					System.Int64? data = entity.ToIdZone;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0) 
						entity.ToIdZone = null;
                    
                    if(value != null && value.Length > 0) entity.ToIdZone = Convert.ToInt64(value);
				}
			}
			
			public System.String RateToUseFromIdZone
			{
				get
				{
					System.Int64? data = entity.RateToUseFromIdZone;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0) 
						entity.RateToUseFromIdZone = null;
                    
                    if(value != null && value.Length > 0) entity.RateToUseFromIdZone = Convert.ToInt64(value);
				}
			}
			
			public System.String RateToUseToIdZone
			{
				get
				{
					System.Int64? data = entity.RateToUseToIdZone;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0) 
						entity.RateToUseToIdZone = null;
                    
                    if(value != null && value.Length > 0) entity.RateToUseToIdZone = Convert.ToInt64(value);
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
                    
                    if(value != null && value.Length > 0) entity.IdClient = Convert.ToInt64(value);
				}
			}
			

			/// <summary>
			/// The wrapped entity; every read and write goes through its typed properties.
			/// </summary>
			private esRateServiceRouteLinks entity;
		}
		#endregion
		
		[NonSerialized]
		private esStrings esstrings = null;
	}
}
