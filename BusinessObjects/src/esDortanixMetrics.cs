/*
 * Holds one DortanixMetrics row with four typed columns and chooses its connection through
 * SessionData.GetSqlConnName. A primary key load goes either through a DortanixMetricsQuery
 * filtered on IdDortanixMetrics or through the metadata's load-by-key stored procedure, depending
 * on the SQL access type. SetProperty and the nested esStrings class let callers set columns from
 * text or boxed values, parsing text into each column's type. Query and Load share one stored
 * query, which InitQuery wires to this entity's load callback and connection, and every Load is
 * timed and logged.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Base entity for one DortanixMetrics row. It is always routed to the SQL2 connection, and a
	/// group can optionally be forced.
	/// </summary>
	[Serializable]
	abstract public class esDortanixMetrics : esEntity
	{
		/// <summary>
		/// Stays 0 until ForceDataBaseGroup sets it; the dynamic key load hands it to the query it
		/// builds.
		/// </summary>
		internal int forceDatabaseGroup;

		public esDortanixMetrics()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, 
			    forceDatabaseGroup, "DortanixMetrics", "Constructor");
		}

		/// <summary>
		/// Keeps the SQL2 role and changes only the group. The stored value is also reused by later
		/// dynamic key loads.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, 
			    forceDatabaseGroup, "DortanixMetrics", "ForceDataBaseGroup");
		}

		#region LoadByPrimaryKey
		
		/// <summary>
		/// The path follows the access type of this entity's current connection, and the result is
		/// whatever the chosen load returns.
		/// </summary>
		public virtual bool LoadByPrimaryKey(long idDortanixMetrics)
		{
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idDortanixMetrics);	
			else
				return LoadByPrimaryKeyStoredProcedure(idDortanixMetrics);
		}
		
		/// <summary>
		/// Same choice as above, but the caller picks the path regardless of the connection's own
		/// access type.
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, long idDortanixMetrics)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idDortanixMetrics);
			else
				return LoadByPrimaryKeyStoredProcedure(idDortanixMetrics);
		}
		
		/// <summary>
		/// The query receives this entity's group before ReadWriteDb. The entity then copies the
		/// query's connection name, so the entity and the query end up on the same connection. The
		/// filter is equality on IdDortanixMetrics.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(long idDortanixMetrics)
		{
			DortanixMetricsQuery query = new DortanixMetricsQuery();			
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();			
			    
			
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdDortanixMetrics.Equal(idDortanixMetrics));
			
			return Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(long idDortanixMetrics)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			
			
			// This parameter name must match the key parameter of the procedure named by
			// spLoadByPrimaryKey.
			parms.Add("IdDortanixMetrics", idDortanixMetrics);
			
			// spLoadByPrimaryKey is executed with esQueryType.StoredProcedure, as a StoredProcedure
			// command type.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion



		/// <summary>
		/// foreach casts each key to string, so a non-string key throws InvalidCastException.
		/// Values are applied in the dictionary's enumeration order.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Names found in the metadata take one of the two switches below. A name present only as a
		/// column is written unchanged through SetColumn, and any other name throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			
			if (col != null)
			{
				// Null and text go through the esStrings setters, which ignore null or empty text,
				// so both leave the column unchanged. For example, ("DortanixMetricType", "7")
				// becomes Convert.ToInt32("7") = 7.
				if (value == null || value is System.String)
				{
					// Use the strongly typed property
					switch (name)
					{				
						case "IdDortanixMetrics":
							this.str.IdDortanixMetrics = (string)value;
							break;
							
						case "DortanixMetricDate":
							this.str.DortanixMetricDate = (string)value;
							break;
						
						case "DortanixMetricType":
							this.str.DortanixMetricType = (string)value;
							break;
						
						case "DortanixMetricValueDec":
							this.str.DortanixMetricValueDec = (string)value;
							break;
						
						default:
							break;
					}
				}
				else
				{
					// Here value is neither null nor a string. It is assigned only when its
					// runtime type is exactly the column type, so a boxed Int32 5 for
					// IdDortanixMetrics is not assigned; OnPropertyChanged is raised either way.
					switch (name)
					{
						case "IdDortanixMetrics":
							
								if (value == null || value is System.Int64)
									this.IdDortanixMetrics = (System.Int64)value;
								OnPropertyChanged("IdDortanixMetrics");
							break;
							
						case "DortanixMetricDate":
							
								if (value == null || value is System.DateTime)
									this.DortanixMetricDate = (System.DateTime)value;
								OnPropertyChanged("DortanixMetricDate");
							break;
							
						case "DortanixMetricType":
							
								if (value == null || value is System.Int32)
									this.DortanixMetricType = (System.Int32)value;
								OnPropertyChanged("DortanixMetricType");
							break;
							
						case "DortanixMetricValueDec":
							
								if (value == null || value is System.Decimal)
									this.DortanixMetricValueDec = (System.Decimal)value;
								OnPropertyChanged("DortanixMetricValueDec");
							break;
						
						default:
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
		/// Maps to DortanixMetrics.IdDortanixMetrics
		/// </summary>
		virtual public System.Int64 IdDortanixMetrics
		{
			get
			{
				// Reading .Value throws InvalidOperationException when the column holds null.
				return base.GetSystemInt64(DortanixMetricsMetadata.ColumnNames.IdDortanixMetrics).Value;
			}
			
			set
			{
				// OnPropertyChanged fires only when the base setter returns true.
				if(base.SetSystemInt64(DortanixMetricsMetadata.ColumnNames.IdDortanixMetrics, value))
					OnPropertyChanged("IdDortanixMetrics");
			}
		}
		
		/// <summary>
		/// Maps to DortanixMetrics.DortanixMetricDate
		/// </summary>
		virtual public System.DateTime DortanixMetricDate
		{
			get
			{
				// The SQL datetime floor reads back as DateTime.MinValue, which pairs with the
				// clamp in the setter.
				System.DateTime data = base.GetSystemDateTime(DortanixMetricsMetadata.ColumnNames.DortanixMetricDate).Value;
				if(data == SqlDateTime.MinValue.Value)
					data = DateTime.MinValue;
				return data;
			}

			set
			{
				// Values below SqlDateTime.MinValue, DateTime.MinValue included, are raised to it
				// before storing. For example, setting DateTime.MinValue stores
				// SqlDateTime.MinValue, and the getter then returns DateTime.MinValue.
				if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				}

				if (base.SetSystemDateTime(DortanixMetricsMetadata.ColumnNames.DortanixMetricDate, value))
					OnPropertyChanged("DortanixMetricDate");
			}
		}
		
		/// <summary>
		/// Maps to DortanixMetrics.DortanixMetricType
		/// </summary>
		virtual public System.Int32 DortanixMetricType
		{
			get
			{
				return base.GetSystemInt32(DortanixMetricsMetadata.ColumnNames.DortanixMetricType).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(DortanixMetricsMetadata.ColumnNames.DortanixMetricType, value))
					OnPropertyChanged("DortanixMetricType");
			}
		}
		
		/// <summary>
		/// Maps to DortanixMetrics.DortanixMetricValueDec
		/// </summary>
		virtual public System.Decimal DortanixMetricValueDec
		{
			get
			{
				return base.GetSystemDecimal(DortanixMetricsMetadata.ColumnNames.DortanixMetricValueDec).Value;
			}
			
			set
			{
				if(base.SetSystemDecimal(DortanixMetricsMetadata.ColumnNames.DortanixMetricValueDec, value))
					OnPropertyChanged("DortanixMetricValueDec");
			}
		}
		
		/// <summary>
		/// Created on first access and cached in esstrings. That field is NonSerialized, so after
		/// deserialization a new instance is built on demand.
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

		[Serializable]
		public sealed class esStrings
		{			
			public esStrings(esDortanixMetrics entity)
			{
				this.entity = entity;
			}		

			public System.String IdDortanixMetrics
			{
				get 
				{
					System.Int64? data = entity.IdDortanixMetrics;
					// Formats with ToString in the current culture; a null column makes the typed
					// getter throw before this point.
					return data == null ? string.Empty : data.ToString().ToString();
				}
				
				set
				{
					#region == Conversion ==
					// Null or empty text leaves the column unchanged. Other text is parsed by
					// Convert.ToInt64 with the current culture, which throws FormatException or
					// OverflowException on bad input.
					if (value != null && value.Length > 0)
						entity.IdDortanixMetrics = Convert.ToInt64(value);
					#endregion
				}
			}
			
			public System.String DortanixMetricDate
			{
				get 
				{
					System.DateTime? data = entity.DortanixMetricDate;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					#region == Conversion ==
					// Parsed with the current culture; the typed setter then raises values below
					// SqlDateTime.MinValue.
					if (value != null && value.Length > 0)
						entity.DortanixMetricDate = Convert.ToDateTime(value);
					#endregion
				}
			}
			
			public System.String DortanixMetricType
			{
				get 
				{
					System.Int32? data = entity.DortanixMetricType;
					return data == null ? string.Empty : data.ToString().ToString();
				}
				
				set
				{
					#region == Conversion ==
					if (value != null && value.Length > 0)
						entity.DortanixMetricType = Convert.ToInt32(value);
					#endregion
				}
			}
			
			public System.String DortanixMetricValueDec
			{
				get 
				{
					System.Decimal? data = entity.DortanixMetricValueDec;
					return data == null ? string.Empty : data.ToString().ToString();
				}
				
				set
				{
					#region == Conversion ==
					if (value != null && value.Length > 0)
						entity.DortanixMetricValueDec = Convert.ToDecimal(value);
					#endregion
				}
			}

			private esDortanixMetrics entity;
		}

		[NonSerialized]
		private esStrings esstrings = null;

		#region Query Logic
		protected override IMetadata Meta
		{
			get { return DortanixMetricsMetadata.Meta(); }
		}
		
		public DortanixMetricsQuery Query
		{
			get
			{
				// Built once per entity and given this entity's connection name so that it is
				// routed the same way, then wired by InitQuery.
				if (this.query == null)
				{
					this.query = new DortanixMetricsQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);	
				}

				return this.query;
			}
		}

		private DortanixMetricsQuery query;

		/// <summary>
		/// The caller's query replaces any stored one, so Query returns it from now on. InitQuery
		/// runs here because this query never passed through the Query getter. The log always
		/// records 1 as the row figure.
		/// </summary>
		public bool Load(DortanixMetricsQuery query)
		{
			DateTime queryStart = DateTime.UtcNow;
			this.query = query;
			
			this.InitQuery(this.query);

			bool ret = this.Query.Load();
			DateTime queryStop = DateTime.UtcNow;
			
			DortanixMetrics.LogDatabasePerformance(queryStart, queryStop, DataAccess.QueryTypes.Load, 1, Query.es.LastQuery);
			
			return ret;
		}
		
		protected void InitQuery(DortanixMetricsQuery query)
		{
			// OnLoadDelegate sends loaded data to this entity's OnQueryLoaded. The entity's
			// connection is assigned only when the query has none, so a query that is already
			// routed keeps its own.
			query.OnLoadDelegate = this.OnQueryLoaded;

			if(!query.es2.HasConnection)
				query.es2.Connection = this.Connection;
		}
		#endregion
		

		public int GetColumnLength(string columnName)
		{
			// Looks up the column by property name and returns 0 when no column matches.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			if (col != null)
			{
				return (int)col.CharacterMaxLength;
			}
			
			return 0;
		}

		public object GetColumn(string columnName)
		{
			object obj = base.GetColumn(columnName);
			return GlobalMetadata.GetColumnCheck(obj, columnName);
		}
	}
}
