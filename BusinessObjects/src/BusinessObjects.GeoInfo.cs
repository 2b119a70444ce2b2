using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using DataAccess;


	
namespace BusinessObjects
{
	/// <summary>
	/// Base entity for one GeoInfo row. Connection names come from SessionData and are recomputed
	/// whenever the database group changes, so the group field must be set before any query is
	/// built.
	/// </summary>
	[Serializable]
	abstract public class esGeoInfo : esEntity
	{
		/// <summary>
		/// Zero is the default database group. A nonzero value pins this entity and its queries to
		/// that group's connections.
		/// </summary>
		internal int forceDatabaseGroup = 0; 
        
		public esGeoInfo()
		{
			// Hookup the Connection property for this entity
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "GeoInfo", "Constructor");
		}
		
		/// <summary>
		/// Stores the group first, because GetSqlConnName reads it. The connection is then renamed
		/// to the read-write connection for that group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// Hookup the Connection property for this entity
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "GeoInfo", "ForceDataBaseGroup");
		}
		
		/// <summary>
		/// 	Returns a Column object using the database name
		/// </summary>
		/// <param name="columnName"></param>
		/// <returns>
		/// 	Unlike the Row object, this method checks for valid column names.
		///		If an invalid column is requested an exception is thrown.
		/// </returns>
		public object GetColumn(string columnName)
		{
			// Wraps the base lookup so that an unknown column name throws instead of returning a
			// value silently.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);			
		}

		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>
		/// 	Auto generated on: 8/5/2025 10:50:34 AM
		/// </remarks>
		/// <param name="idGeoInfo">PK: bigint</param>
		virtual public bool LoadByPrimaryKey(System.Int64 idGeoInfo)
		{
			// The connection's configured access type decides between a dynamic query and the
			// stored procedure.
			if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idGeoInfo);
			else
				return LoadByPrimaryKeyStoredProcedure(idGeoInfo);
		}
		
		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>
		/// 	Auto generated on: 8/5/2025 10:50:34 AM
		/// </remarks>
		/// <param name="sqlAccessType">An enum designating the access method to use, DynamicSQL or StoredProcedure</param>
		/// <param name="idGeoInfo">PK: bigint</param>
		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idGeoInfo)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idGeoInfo);
			else
				return LoadByPrimaryKeyStoredProcedure(idGeoInfo);
		}

		private bool LoadByPrimaryKeyDynamic(System.Int64 idGeoInfo)
		{
			GeoInfoQuery query = new GeoInfoQuery();
				// The group is forced before ReadWriteDb, because both read the forced group when
				// naming the connection. A primary-key load goes to the read-write connection, not
				// to the read-only default of a new query.
				query.ForceDataBaseGroup(this.forceDatabaseGroup);
				query.ReadWriteDb();
			// The entity adopts the query's connection name, so later saves use the same group and
			// read-write connection as this load.
			this.es.Connection.Name = query.es2.Connection.Name;
			
			query.Where(query.IdGeoInfo == idGeoInfo);
			
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idGeoInfo)
		{
			esParameters parms = new esParameters();
			parms.Add("IdGeoInfo",idGeoInfo);
			// The parameter name must match the stored procedure's parameter name.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		

		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				// Each key is applied through SetProperty, so one unknown name throws partway
				// through and leaves the earlier values already set.
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// Property names are tried first. Names that are only columns fall through to
			// SetColumn, and anything else throws.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// if the value is null or already the correct type just set it
				if (value == null || value is string)
				{
					// Strings go through the str converters. An empty string clears the nullable
					// columns but leaves IdGeoInfo unchanged.
					switch (name)
					{
						case "IdGeoInfo": this.str.IdGeoInfo = (string)value; break;
						case "IdCountry": this.str.IdCountry = (string)value; break;
						case "IdTimeZone": this.str.IdTimeZone = (string)value; break;
						case "IdSuburb": this.str.IdSuburb = (string)value; break;
						case "GeoInfoMaxMindId": this.str.GeoInfoMaxMindId = (string)value; break;
					}
				}
				else
				{
					switch (name)
					{
						case "IdGeoInfo":

							// A non-null value of the wrong CLR type is skipped without error, yet
							// OnPropertyChanged still fires. A null here cannot reach this branch,
							// because nulls take the string path above.
							if (value == null || value is System.Int64)
								this.IdGeoInfo = (System.Int64)value;
							this.OnPropertyChanged("IdGeoInfo");
							break;
						case "IdCountry":

							if (value == null || value is System.Int64)
								this.IdCountry = (System.Int64?)value;
							this.OnPropertyChanged("IdCountry");
							break;
						case "IdTimeZone":

							if (value == null || value is System.Int64)
								this.IdTimeZone = (System.Int64?)value;
							this.OnPropertyChanged("IdTimeZone");
							break;
						case "IdSuburb":

							if (value == null || value is System.Int64)
								this.IdSuburb = (System.Int64?)value;
							this.OnPropertyChanged("IdSuburb");
							break;
						case "GeoInfoMaxMindId":

							if (value == null || value is System.Int32)
								this.GeoInfoMaxMindId = (System.Int32?)value;
							this.OnPropertyChanged("GeoInfoMaxMindId");
							break;
					}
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

		/// <summary>
		/// Maps to GeoInfo.IdGeoInfo
		/// </summary>
		virtual public System.Int64 IdGeoInfo
		{
			get
			{
				// Calling .Value throws when the key is unset, for example on a new entity before
				// insert.
				return base.GetSystemInt64(GeoInfoMetadata.ColumnNames.IdGeoInfo).Value;
			}
			
			set
			{
				// The change notification fires only when the base setter reports the stored value
				// actually changed.
				if(base.SetSystemInt64(GeoInfoMetadata.ColumnNames.IdGeoInfo, value))
					this.OnPropertyChanged(GeoInfoMetadata.PropertyNames.IdGeoInfo);
			}
		}
		/// <summary>
		/// Maps to GeoInfo.IdCountry
		/// </summary>
		virtual public System.Int64? IdCountry
		{
			get
			{
				return base.GetSystemInt64(GeoInfoMetadata.ColumnNames.IdCountry);
			}
			
			set
			{
				if(base.SetSystemInt64(GeoInfoMetadata.ColumnNames.IdCountry, value))
					this.OnPropertyChanged(GeoInfoMetadata.PropertyNames.IdCountry);
			}
		}
		/// <summary>
		/// Maps to GeoInfo.IdTimeZone
		/// </summary>
		virtual public System.Int64? IdTimeZone
		{
			get
			{
				return base.GetSystemInt64(GeoInfoMetadata.ColumnNames.IdTimeZone);
			}
			
			set
			{
				if(base.SetSystemInt64(GeoInfoMetadata.ColumnNames.IdTimeZone, value))
					this.OnPropertyChanged(GeoInfoMetadata.PropertyNames.IdTimeZone);
			}
		}
		/// <summary>
		/// Maps to GeoInfo.IdSuburb
		/// </summary>
		virtual public System.Int64? IdSuburb
		{
			get
			{
				return base.GetSystemInt64(GeoInfoMetadata.ColumnNames.IdSuburb);
			}
			
			set
			{
				if(base.SetSystemInt64(GeoInfoMetadata.ColumnNames.IdSuburb, value))
					this.OnPropertyChanged(GeoInfoMetadata.PropertyNames.IdSuburb);
			}
		}
		/// <summary>
		/// Maps to GeoInfo.GeoInfoMaxMindId
		/// </summary>
		virtual public System.Int32? GeoInfoMaxMindId
		{
			get
			{
				return base.GetSystemInt32(GeoInfoMetadata.ColumnNames.GeoInfoMaxMindId);
			}
			
			set
			{
				if(base.SetSystemInt32(GeoInfoMetadata.ColumnNames.GeoInfoMaxMindId, value))
					this.OnPropertyChanged(GeoInfoMetadata.PropertyNames.GeoInfoMaxMindId);
			}
		}

		/// <summary>
		/// Access to the strongly typed string values. This allows you
		///	to set properties in this object by using strings for Load(),
		///	Query.Where(), Sort, etc.
		/// </summary>
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created lazily and never serialized; it is rebuilt on first use after
				// deserialization.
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
			public esStrings(esGeoInfo entity)
			{
				this.entity = entity;
			}
			public System.String IdGeoInfo
			{
				get
				{
					System.Int64? data = entity.IdGeoInfo;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// A null or empty string is ignored here, because the primary key is not
					// nullable. Other text is parsed with Convert.ToInt64 and throws on bad format
					// or overflow.
					if(value != null && value.Length > 0)
						entity.IdGeoInfo = System.Convert.ToInt64(value);
				}
			}
				
			public System.String IdCountry
			{
				get
				{
					System.Int64? data = entity.IdCountry;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// A null or empty string maps to a database null; for example "" clears the
					// country and "42" sets it to 42.
					if(value == null || value.Length == 0)
						entity.IdCountry = null;
					else
						entity.IdCountry = System.Convert.ToInt64(value);
				}
			}
				
			public System.String IdTimeZone
			{
				get
				{
					System.Int64? data = entity.IdTimeZone;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IdTimeZone = null;
					else
						entity.IdTimeZone = System.Convert.ToInt64(value);
				}
			}
				
			public System.String IdSuburb
			{
				get
				{
					System.Int64? data = entity.IdSuburb;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IdSuburb = null;
					else
						entity.IdSuburb = System.Convert.ToInt64(value);
				}
			}
				
			public System.String GeoInfoMaxMindId
			{
				get
				{
					System.Int32? data = entity.GeoInfoMaxMindId;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToInt32 throws OverflowException for values outside the Int32 range,
					// for example "3000000000".
					if(value == null || value.Length == 0)
						entity.GeoInfoMaxMindId = null;
					else
						entity.GeoInfoMaxMindId = System.Convert.ToInt32(value);
				}
			}
			
			private esGeoInfo entity;
		}

		protected override IMetadata Meta
		{
			get
			{
				return GeoInfoMetadata.Meta();
			}
		}

		private GeoInfoQuery query;	
		
		/// <summary>
		/// esGeoInfo Dynamic Query Interface
		/// </summary>
		public GeoInfoQuery Query
		{
			get
			{
				// Built once with this entity's current connection name. Later group changes do
				// not rename an existing query.
				if (query == null)
				{
					query = new GeoInfoQuery();
					query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				return this.query;
			}
		}
		/// <summary>
		/// esGeoInfo Dynamic Query Interface
		/// </summary>
		/// <param name="query"></param>
		/// <returns></returns>
		public bool Load(GeoInfoQuery query)
		{
			// Timing covers InitQuery and the load together; the row count is logged as 1 whatever
			// was loaded.
			DateTime t1= DateTime.UtcNow;
			// The supplied query replaces any cached one, so the Query property afterwards returns
			// this query.
			this.query = query;
			this.InitQuery(this.query);
			bool ret = this.Query.Load();
			DateTime t2 = DateTime.UtcNow;
			GeoInfo.LogDatabasePerformance(t1,t2, QueryTypes.Load, 1, this.Query.es.LastQuery);
			return ret;
		}	
		
		protected void InitQuery(GeoInfoQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			// A connection already set on the query, for example by ReadWriteDb, is kept. Only a
			// bare query inherits the entity's connection.
			if (!query.es2.HasConnection)
			{ 
				query.es2.Connection = ((IEntity)this).Connection; 
			}
		}
		

		/// <summary>
		/// Gets the maximum Character Length for the specified entity property
		/// </summary>
		/// <returns>Returns 0 if the metadata value for the property is unavailable</returns>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata col = Meta.Columns.FindByPropertyName(columnName);
			
			if (col != null)
				return (int)col.CharacterMaxLength;
			
			return 0;
		}
		[NonSerialized]
		private esStrings esstrings;
	}
}
