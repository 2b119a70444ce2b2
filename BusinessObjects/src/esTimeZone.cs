/*
 * Holds one row of the TimeZone table as typed properties backed by the framework's column
 * storage, with its layout taken from TimeZoneMetadata. The connection name comes from
 * SessionData: the SQL1 key at construction, or a forced database group later. A load by primary
 * key runs either a dynamic TimeZoneQuery moved onto the read-write database, or the primary-key
 * stored procedure. The esStrings wrapper converts values to and from text, and SetProperty uses
 * it to route values given by name. Loads made through a query are timed and logged with
 * TimeZone.LogDatabasePerformance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esTimeZone : esEntity
	{
		/// <summary>
		/// Used internally by EntitySpaces.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		public esTimeZone()
		{
			// Field initializers run before the constructor body, so the database group here is
			// always 0.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "TimeZone", "Constructor");
		}
		
		/// <summary>
		/// Call this method to force the database group for this object.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// Stored so that later dynamic loads by primary key pass the same group on to their
			// query.
			this.forceDatabaseGroup = databaseGroupEnumVal;			
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, databaseGroupEnumVal, "TimeZone", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Returns the value of the given column.
		/// </summary>
		/// <param name="columnName">The underlying db column name.</param>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		public virtual bool LoadByPrimaryKey(System.Int64 idTimeZone)
		{
			// Any access type other than DynamicSQL takes the stored-procedure path.
			if(this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
			{
				return LoadByPrimaryKeyDynamic(idTimeZone);
			}
			else
			{
				return LoadByPrimaryKeyStoredProcedure(idTimeZone);
			}
		}
		
		public virtual bool LoadByPrimaryKey(
		    EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Int64 idTimeZone)
		{
			if(sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
			{
				return LoadByPrimaryKeyDynamic(idTimeZone);			
			}
			else
			{
				return LoadByPrimaryKeyStoredProcedure(idTimeZone);			
			}
		}

		private bool LoadByPrimaryKeyDynamic(System.Int64 idTimeZone)
		{
			TimeZoneQuery query = new TimeZoneQuery();
			// The query constructor starts on the read-only key. ForceDataBaseGroup records the
			// group, and ReadWriteDb then resolves the read-write name for that group. The entity
			// then takes that name, so the entity and the query use the same database.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;

			// The == operator on the query item builds a WHERE condition; it does not compare
			// values here.
			query.Where(query.IdTimeZone == idTimeZone);
			
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idTimeZone)
		{
			esParameters parms = new esParameters();
			parms.Add("IdTimeZone", idTimeZone);

			// This path does not go through Load(TimeZoneQuery), so no performance entry is
			// logged.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
			
		/// <summary>
		/// Sets the many <see cref="esEntity"/> properties via an <see cref="System.Collections.IDictionary"/>.
		/// </summary>
		/// <param name="values">Loads values from any <see cref="System.Collections.IDictionary"/> implementor.</param>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			// Keys are applied one at a time. An unknown key throws from SetProperty, and the keys
			// applied before it stay set.
			foreach(string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
	     /// <summary>
	     /// Sets a single property on the object.
	     /// </summary>
	     /// <param name="name">The property name or column name (same thing).</param>
	     /// <param name="value">The value to set. Must be the correct data type and length.</param>
	     public override void SetProperty(string name, object value)
		 {
		    esColumnMetadata column = this.Meta.Columns.FindByPropertyName(name);
			
		    if (column != null)
		    {
				// Null and strings go through the str wrapper. For example, "42" is parsed into
				// IdTimeZone 42, an empty string leaves IdTimeZone unchanged, and an empty string
				// sets TimeZone to null.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					 // Use the strongly typed property
					 switch (name)
					{
						case "IdTimeZone": this.str.IdTimeZone = (string)value; break;
						case "TimeZone": this.str.TimeZone = (string)value; break;
					    default: break;
					}
				}
				else
				{
					// Only IdTimeZone has a case for a non-string value. A non-string value for
					// TimeZone falls to the default case and changes nothing.
					switch (name)
					{
						case "IdTimeZone":
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.IdTimeZone = (System.Int64)value;
							OnPropertyChanged(TimeZoneMetadata.PropertyNames.IdTimeZone);
							break;
						default:
							break;
					}
				}
			}
		    else if (base.ContainsColumn(name))
		    {
	            // Covers columns that exist in the loaded data but not in the metadata, which are
	            // written without conversion.
	            this.SetColumn(name, value);
		    }
		    else
		    {
				throw new Exception("SetProperty Error: '" + name + "' not found");
		    }
		}

		/// <summary>
		/// Maps to TimeZone.IdTimeZone
		/// </summary>
		virtual public System.Int64 IdTimeZone
		{
			get
			{
				return base.GetSystemInt64(TimeZoneMetadata.ColumnNames.IdTimeZone).Value;
			}
			
			set
			{
				// The change notification is raised only when the base setter returns true.
				if(base.SetSystemInt64(TimeZoneMetadata.ColumnNames.IdTimeZone, value))
				{
					OnPropertyChanged(TimeZoneMetadata.PropertyNames.IdTimeZone);
				}
			}
		}		
		
		/// <summary>
		/// Maps to TimeZone.TimeZone
		/// </summary>
		virtual public System.String TimeZone
		{
			get
			{
				// A stored null reads back as an empty string, so this getter never returns null.
				if(base.GetSystemString(TimeZoneMetadata.ColumnNames.TimeZone) == null)
					return System.String.Empty;
				return base.GetSystemString(TimeZoneMetadata.ColumnNames.TimeZone);
			}
			
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(TimeZoneMetadata.ColumnNames.TimeZone);

				if (col != null)
				{
					// With a maximum of 50, a 60-character value is stored as its first 50
					// characters. A maximum of 0 or less turns truncation off.
					Int32 maxLength = (Int32)col.CharacterMaxLength;

					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}

				if(base.SetSystemString(TimeZoneMetadata.ColumnNames.TimeZone, value))
				{
					OnPropertyChanged(TimeZoneMetadata.PropertyNames.TimeZone);
				}
			}
		}

#region String Properties

		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created on first use. The field is NonSerialized, so after deserialization the
				// wrapper is rebuilt the next time it is read.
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
			public esStrings(esTimeZone entity)
			{
				this.entity = entity;
			}

			public System.String IdTimeZone
			{
				get
				{
					System.Int64? data = entity.IdTimeZone;

					if (data == null)
						return System.String.Empty;

					return Convert.ToString(data);
				}
				
				set
				{
					// Non-numeric text such as "abc" makes Convert.ToInt64 throw a
					// FormatException.
					if (value != null && value.Length > 0)
						entity.IdTimeZone = Convert.ToInt64(value);
				}
			}

			public System.String TimeZone
			{
				get
				{
					System.String data = entity.TimeZone;

					if (data == null)
						return System.String.Empty;

					return Convert.ToString(data);
				}
				
				set
				{
					// An empty string is stored as null, and the TimeZone getter turns null back
					// into an empty string.
					if (value == null || value.Length == 0) 
						entity.TimeZone = null;
					else
						entity.TimeZone = Convert.ToString(value);
				}
			}

			private esTimeZone entity;
		}
		#endregion
		
		#region Query Logic
		protected void InitQuery(TimeZoneQuery query)
		{
			// Routes the query's results into this entity through OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A query that already has a connection keeps it, so the read-write name set for
			// primary-key loads is kept.
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		
		public bool Load(TimeZoneQuery query)
		{
			DateTime dtStart = DateTime.UtcNow;
			this.query = query;
			this.InitQuery(this.query);
			bool val = this.Query.Load();
			DateTime dtEnd = DateTime.UtcNow;
			// A single-entity load always logs a row count of 1.
			var rowsReturned = 1;
			BusinessObjects.TimeZone.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.Load,
			    rowsReturned, this.Query.es.LastQuery);
			
			return val;
		}

		public TimeZoneQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TimeZoneQuery();
					// A query created by default uses the entity's connection name instead of the
					// query's read-only default.
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}

		private TimeZoneQuery query;
		#endregion

		/// <summary>
		/// Returns the column's maximum character length.
		/// <param name="columnName">The property name of the column.</param>
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);

			// Returns 0 for a name that matches no column.
			if (col != null)
			    return (int)col.CharacterMaxLength;
			else
			    return 0;
		}

		#region Protected Properties
		protected override IMetadata Meta
		{
			get
			{
				return TimeZoneMetadata.Meta();
			}
		}
		#endregion
		
		[NonSerialized]
		private esStrings esstrings;
	}
}
