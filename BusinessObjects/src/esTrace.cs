/*
 * Holds one row of the Trace table as typed properties for an id, a creation time, a value and a
 * stack trace, with its layout taken from TraceMetadata. The connection name comes from
 * SessionData under the SQL2 key, and ForceDataBaseGroup can re-resolve it for a given group. A
 * load by primary key either runs a dynamic TraceQuery moved onto the read-write database, or
 * calls the primary-key stored procedure. The typed setters keep the creation time within the
 * range SQL Server datetime accepts and truncate strings to the length in the metadata. The
 * esStrings wrapper and SetProperty convert values to and from text, and loads made through a
 * query are timed and logged with Trace.LogDatabasePerformance.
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
	abstract public class esTrace : esEntity
	{
		/// <summary>
		/// Used internally by EntitySpaces.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		public esTrace()
		{
			// The database group is still 0 here, because field initializers run before the
			// constructor body.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL2, this.forceDatabaseGroup, "Trace", "Constructor");
		}
		
		/// <summary>
		/// Call this method to force the database group for this object.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// Later dynamic loads by primary key copy this group onto their query.
			this.forceDatabaseGroup = databaseGroupEnumVal;			
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL2, databaseGroupEnumVal, "Trace", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Returns the value of the given column.
		/// </summary>
		/// <param name="columnName">The underlying db column name.</param>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		public virtual bool LoadByPrimaryKey(System.Int64 idTrace)
		{
			// Any access type other than DynamicSQL goes to the stored procedure.
			if(this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
			{
				return LoadByPrimaryKeyDynamic(idTrace);
			}
			else
			{
				return LoadByPrimaryKeyStoredProcedure(idTrace);
			}
		}
		
		public virtual bool LoadByPrimaryKey(
		    EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Int64 idTrace)
		{
			if(sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
			{
				return LoadByPrimaryKeyDynamic(idTrace);			
			}
			else
			{
				return LoadByPrimaryKeyStoredProcedure(idTrace);			
			}
		}

		private bool LoadByPrimaryKeyDynamic(System.Int64 idTrace)
		{
			TraceQuery query = new TraceQuery();
			// Order matters. The group is set first, so that ReadWriteDb resolves the read-write
			// name for that group. The entity then adopts the query's name, so both use the same
			// database.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;

			// The overloaded == operator builds a WHERE condition on IdTrace.
			query.Where(query.IdTrace == idTrace);
			
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idTrace)
		{
			esParameters parms = new esParameters();
			parms.Add("IdTrace", idTrace);

			// Loads outside Load(TraceQuery), so this path writes no performance log entry.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
			
		/// <summary>
		/// Sets the many <see cref="esEntity"/> properties via an <see cref="System.Collections.IDictionary"/>.
		/// </summary>
		/// <param name="values">Loads values from any <see cref="System.Collections.IDictionary"/> implementor.</param>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			// If a key fails, the keys set before it are not undone.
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
				// All four columns accept null or text through the str wrapper, which parses ids
				// and dates and maps empty text for the two string columns to null.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					 // Use the strongly typed property
					 switch (name)
					{
						case "IdTrace": this.str.IdTrace = (string)value; break;
						case "TraceCreatedDateTime": this.str.TraceCreatedDateTime = (string)value; break;
						case "TraceValue": this.str.TraceValue = (string)value; break;
						case "TraceStackTrace": this.str.TraceStackTrace = (string)value; break;
					    default: break;
					}
				}
				else
				{
					// Non-string values are handled only for IdTrace (an Int64) and
					// TraceCreatedDateTime (a DateTime). A non-string value for TraceValue or
					// TraceStackTrace matches no case and changes nothing.
					switch (name)
					{
						case "IdTrace":
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.IdTrace = (System.Int64)value;
							OnPropertyChanged(TraceMetadata.PropertyNames.IdTrace);
							break;
						case "TraceCreatedDateTime":
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.TraceCreatedDateTime = (System.DateTime)value;
							OnPropertyChanged(TraceMetadata.PropertyNames.TraceCreatedDateTime);
							break;
						default:
							break;
					}
				}
			}
		    else if (base.ContainsColumn(name))
		    {
	            // Reaches columns that exist in the entity's data but are not listed in the
	            // metadata.
	            this.SetColumn(name, value);
		    }
		    else
		    {
				// A name found in neither the metadata nor the data stops the whole SetProperty
				// call.
				throw new Exception("SetProperty Error: '" + name + "' not found");
		    }
		}

		/// <summary>
		/// Maps to Trace.IdTrace
		/// </summary>
		virtual public System.Int64 IdTrace
		{
			get
			{
				return base.GetSystemInt64(TraceMetadata.ColumnNames.IdTrace).Value;
			}
			
			set
			{
				// Listeners are notified only when the base setter reports true.
				if(base.SetSystemInt64(TraceMetadata.ColumnNames.IdTrace, value))
				{
					OnPropertyChanged(TraceMetadata.PropertyNames.IdTrace);
				}
			}
		}		
		
		/// <summary>
		/// Maps to Trace.TraceCreatedDateTime
		/// </summary>
		virtual public System.DateTime TraceCreatedDateTime
		{
			get
			{
				System.DateTime data = base.GetSystemDateTime(TraceMetadata.ColumnNames.TraceCreatedDateTime).Value;

				// Turns the SQL Server minimum back into DateTime.MinValue. A caller that stores
				// DateTime.MinValue therefore reads DateTime.MinValue back, even though the column
				// holds the SQL minimum.
				if (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					data = DateTime.MinValue;
				return data;
			}
			
			set
			{
				// SQL Server datetime cannot hold dates before SqlDateTime.MinValue, so any
				// earlier value, including DateTime.MinValue, is raised to that minimum before it
				// is stored.
				if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;

				if(base.SetSystemDateTime(TraceMetadata.ColumnNames.TraceCreatedDateTime, value))
				{
					OnPropertyChanged(TraceMetadata.PropertyNames.TraceCreatedDateTime);
				}
			}
		}
		
		/// <summary>
		/// Maps to Trace.TraceValue
		/// </summary>
		virtual public System.String TraceValue
		{
			get
			{
				// A null column reads as an empty string.
				if(base.GetSystemString(TraceMetadata.ColumnNames.TraceValue) == null)
					return System.String.Empty;
				return base.GetSystemString(TraceMetadata.ColumnNames.TraceValue);
			}
			
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(TraceMetadata.ColumnNames.TraceValue);

				if (col != null)
				{
					Int32 maxLength = (Int32)col.CharacterMaxLength;

					// Truncation applies only when the metadata gives a positive maximum length.
					// Otherwise the value is stored at full length.
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}

				if(base.SetSystemString(TraceMetadata.ColumnNames.TraceValue, value))
				{
					OnPropertyChanged(TraceMetadata.PropertyNames.TraceValue);
				}
			}
		}
		
		/// <summary>
		/// Maps to Trace.TraceStackTrace
		/// </summary>
		virtual public System.String TraceStackTrace
		{
			get
			{
				if(base.GetSystemString(TraceMetadata.ColumnNames.TraceStackTrace) == null)
					return System.String.Empty;
				return base.GetSystemString(TraceMetadata.ColumnNames.TraceStackTrace);
			}
			
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(TraceMetadata.ColumnNames.TraceStackTrace);

				if (col != null)
				{
					Int32 maxLength = (Int32)col.CharacterMaxLength;

					// Uses the same truncation rule as TraceValue, read from this column's own
					// metadata length.
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}

				if(base.SetSystemString(TraceMetadata.ColumnNames.TraceStackTrace, value))
				{
					OnPropertyChanged(TraceMetadata.PropertyNames.TraceStackTrace);
				}
			}
		}

#region String Properties

		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// The wrapper is made once per entity and recreated after deserialization, because
				// the field is NonSerialized.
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
			public esStrings(esTrace entity)
			{
				this.entity = entity;
			}

			public System.String IdTrace
			{
				get
				{
					// Reads the stored nullable value directly, so an unset id comes back as an
					// empty string.
					System.Int64? data = entity.GetSystemInt64(TraceMetadata.ColumnNames.IdTrace);

					if (data == null)
						return System.String.Empty;

					return Convert.ToString(data);
				}
				
				set
				{
					if (value != null && value.Length > 0)
						entity.IdTrace = Convert.ToInt64(value);
				}
			}

			public System.String TraceCreatedDateTime
			{
				get
				{
					// The null check uses the raw column value, while the text comes from the
					// typed property. A stored SQL minimum is therefore shown as
					// DateTime.MinValue, formatted in the current culture.
					System.DateTime? data = entity.GetSystemDateTime(TraceMetadata.ColumnNames.TraceCreatedDateTime);

					if (data == null)
						return System.String.Empty;

					return Convert.ToString(entity.TraceCreatedDateTime);
				}
				
				set
				{
					// Convert.ToDateTime parses using the current culture, so the same text can
					// give different dates on machines with different settings.
					if (value != null && value.Length > 0)
						entity.TraceCreatedDateTime = Convert.ToDateTime(value);
				}
			}

			public System.String TraceValue
			{
				get
				{
					System.String data = entity.TraceValue;

					if (data == null)
						return System.String.Empty;

					return Convert.ToString(data);
				}
				
				set
				{
					// Empty text is stored as null, which the typed getter reads back as an empty
					// string.
					if (value == null || value.Length == 0) 
						entity.TraceValue = null;
					else
						entity.TraceValue = Convert.ToString(value);
				}
			}

			public System.String TraceStackTrace
			{
				get
				{
					System.String data = entity.TraceStackTrace;

					if (data == null)
						return System.String.Empty;

					return Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.TraceStackTrace = null;
					else
						entity.TraceStackTrace = Convert.ToString(value);
				}
			}

			private esTrace entity;
		}
		#endregion
		
		#region Query Logic
		protected void InitQuery(TraceQuery query)
		{
			// The query's loaded rows fill this entity through OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A connection that is already set, such as the read-write one from a primary-key
			// load, is left as it is.
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		
		public bool Load(TraceQuery query)
		{
			DateTime dtStart = DateTime.UtcNow;
			this.query = query;
			this.InitQuery(this.query);
			bool val = this.Query.Load();
			DateTime dtEnd = DateTime.UtcNow;
			// The row count logged for an entity load is always 1.
			var rowsReturned = 1;
			Trace.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.Load,
			    rowsReturned, this.Query.es.LastQuery);
			
			return val;
		}

		public TraceQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TraceQuery();
					// The query is given the entity's SQL2-based connection name, so it reads from
					// the same database.
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}

		private TraceQuery query;
		#endregion

		/// <summary>
		/// Returns the column's maximum character length.
		/// <param name="columnName">The property name of the column.</param>
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);

			// A column that cannot be found reports a length of 0.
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
				// Every Trace entity shares the one metadata instance returned here.
				return TraceMetadata.Meta();
			}
		}
		#endregion
		
		[NonSerialized]
		private esStrings esstrings;
	}
}
