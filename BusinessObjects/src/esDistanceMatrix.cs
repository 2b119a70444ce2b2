/*
 * Abstract entity for one DistanceMatrix row: a source and destination latitude/longitude pair
 * with a distance and a time in minutes, keyed by a 64-bit id. The entity gets its connection name
 * from SessionData for a database group. That group is carried into the queries it builds, so a
 * load and the entity's later work share one connection. Values are read and written by column
 * name through the esEntity base in three ways: typed properties, the esStrings wrapper that
 * formats and parses text, or SetProperty, which routes by name and value type. Loads run as a
 * dynamic query or a stored procedure depending on the connection's access type, and dynamic loads
 * are timed and logged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using BusinessObjects;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esDistanceMatrix : esEntity
	{
		public esDistanceMatrix()
		{
			// Field initializers run before this body, so forceDatabaseGroup is still 0 here; call
			// ForceDataBaseGroup afterwards to move the entity to another group.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DistanceMatrix", "Constructor");
		}
		
		/// <summary>
		/// Database group passed to GetSqlConnName, 0 by default; it is copied into each
		/// primary-key query so the lookup runs on this group's connection.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The group is stored before the name is rebuilt because GetSqlConnName reads it here
			// and LoadByPrimaryKeyDynamic reuses it later.
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DistanceMatrix", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Reads through the base esEntity, then passes the raw value and the column name to
		/// GlobalMetadata.GetColumnCheck and returns its result.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		#region LoadByPrimaryKey

		/// <summary>
		/// The load path comes from the entity's own connection: DynamicSQL builds a query, and any
		/// other access type calls the procedure named by es.spLoadByPrimaryKey.
		/// </summary>
		public virtual bool LoadByPrimaryKey(long idDistanceMatrix)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idDistanceMatrix);
			else
				return LoadByPrimaryKeyStoredProcedure(idDistanceMatrix);
		}

		/// <summary>
		/// Same as the other overload, except the caller picks the access type instead of the
		/// connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idDistanceMatrix)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idDistanceMatrix);
			else
				return LoadByPrimaryKeyStoredProcedure(idDistanceMatrix);
		}


		private bool LoadByPrimaryKeyDynamic(long idDistanceMatrix)
		{
			DistanceMatrixQuery query = new DistanceMatrixQuery();
			// ReadWriteDb reads the group the query already holds, so the group must be forced
			// first for the read-write name to match this entity's group.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			// Copying the query's connection name back means later operations on this entity use
			// the same connection name as the load.
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdDistanceMatrix == idDistanceMatrix);
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(long idDistanceMatrix)
		{
			esParameters parms = new esParameters();
			parms.Add("IdDistanceMatrix",idDistanceMatrix);
			// Runs on the entity's current connection name, which already reflects any group set
			// through ForceDataBaseGroup.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion
		
		#region Properties
	
		public override void SetProperties(IDictionary values)
		{
			// Keys are applied one by one through SetProperty, so an unknown key throws part way
			// through and leaves the earlier keys already set.
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}

		public override void SetProperty(string name, object value)
		{
			// Mapped properties are matched by metadata property name. Null and string values go
			// through the str wrapper, which ignores null or empty text and parses the rest with
			// Convert. Any other value must already be the exact CLR type of the column.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				if (value == null || value is System.String)
				{
					// Use the strongly typed property
					switch (name)
					{
						case "IdDistanceMatrix": this.str.IdDistanceMatrix = (string)value; break;						
						case "DistanceMatrixSrcLat": this.str.DistanceMatrixSrcLat = (string)value; break;						
						case "DistanceMatrixSrcLng": this.str.DistanceMatrixSrcLng = (string)value; break;						
						case "DistanceMatrixDstLat": this.str.DistanceMatrixDstLat = (string)value; break;						
						case "DistanceMatrixDstLng": this.str.DistanceMatrixDstLng = (string)value; break;						
						case "DistanceMatrixDistance": this.str.DistanceMatrixDistance = (string)value; break;						
						case "DistanceMatrixTimeMins": this.str.DistanceMatrixTimeMins = (string)value; break;						
					}
				}
				else
				{
					// Use the strongly typed property
					switch (name)
					{
						// A value of another type, such as an int for this long column, is not
						// assigned, but OnPropertyChanged is still raised.
						case "IdDistanceMatrix":
						
							if (value == null || value is System.Int64)
								this.IdDistanceMatrix = (long)value;
							OnPropertyChanged("IdDistanceMatrix");							
							break;
						
						case "DistanceMatrixSrcLat":
						
							if (value == null || value is System.Decimal)
								this.DistanceMatrixSrcLat = (decimal)value;
							OnPropertyChanged("DistanceMatrixSrcLat");							
							break;
						
						case "DistanceMatrixSrcLng":
						
							if (value == null || value is System.Decimal)
								this.DistanceMatrixSrcLng = (decimal)value;
							OnPropertyChanged("DistanceMatrixSrcLng");							
							break;
						
						case "DistanceMatrixDstLat":
						
							if (value == null || value is System.Decimal)
								this.DistanceMatrixDstLat = (decimal)value;
							OnPropertyChanged("DistanceMatrixDstLat");							
							break;
						
						case "DistanceMatrixDstLng":
						
							if (value == null || value is System.Decimal)
								this.DistanceMatrixDstLng = (decimal)value;
							OnPropertyChanged("DistanceMatrixDstLng");							
							break;
						
						case "DistanceMatrixDistance":
						
							if (value == null || value is System.Decimal)
								this.DistanceMatrixDistance = (decimal)value;
							OnPropertyChanged("DistanceMatrixDistance");							
							break;
						
						case "DistanceMatrixTimeMins":
						
							if (value == null || value is System.Decimal)
								this.DistanceMatrixTimeMins = (decimal)value;
							OnPropertyChanged("DistanceMatrixTimeMins");							
							break;
						
						// Names present in the metadata but absent from both switches are ignored
						// without error.
						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Names outside the metadata that the loaded row still holds as columns are
				// written raw through SetColumn.
				this.SetColumn(name, value);
			}
			else
			{
				// Any other name throws a plain Exception that includes the name.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
	
		/// <summary>
		/// Maps to DistanceMatrix.IdDistanceMatrix
		/// </summary>
		virtual public long IdDistanceMatrix
		{
			get
			{
				// Takes .Value of what the base accessor returns, so the getter yields a plain
				// long; the six decimal getters below follow the same pattern.
				return base.GetSystemInt64("IdDistanceMatrix").Value;
			}
			
			set
			{
				// Change notification fires only when SetSystemInt64 returns true; the decimal
				// setters below work the same way.
				if(base.SetSystemInt64("IdDistanceMatrix", value))
					OnPropertyChanged("IdDistanceMatrix");
			}
		}
		
		/// <summary>
		/// Maps to DistanceMatrix.DistanceMatrixSrcLat
		/// </summary>
		virtual public decimal DistanceMatrixSrcLat
		{
			get
			{
				return base.GetSystemDecimal("DistanceMatrixSrcLat").Value;
			}
			
			set
			{
				if(base.SetSystemDecimal("DistanceMatrixSrcLat", value))
					OnPropertyChanged("DistanceMatrixSrcLat");
			}
		}
		
		/// <summary>
		/// Maps to DistanceMatrix.DistanceMatrixSrcLng
		/// </summary>
		virtual public decimal DistanceMatrixSrcLng
		{
			get
			{
				return base.GetSystemDecimal("DistanceMatrixSrcLng").Value;
			}
			
			set
			{
				if(base.SetSystemDecimal("DistanceMatrixSrcLng", value))
					OnPropertyChanged("DistanceMatrixSrcLng");
			}
		}
		
		/// <summary>
		/// Maps to DistanceMatrix.DistanceMatrixDstLat
		/// </summary>
		virtual public decimal DistanceMatrixDstLat
		{
			get
			{
				return base.GetSystemDecimal("DistanceMatrixDstLat").Value;
			}
			
			set
			{
				if(base.SetSystemDecimal("DistanceMatrixDstLat", value))
					OnPropertyChanged("DistanceMatrixDstLat");
			}
		}
		
		/// <summary>
		/// Maps to DistanceMatrix.DistanceMatrixDstLng
		/// </summary>
		virtual public decimal DistanceMatrixDstLng
		{
			get
			{
				return base.GetSystemDecimal("DistanceMatrixDstLng").Value;
			}
			
			set
			{
				if(base.SetSystemDecimal("DistanceMatrixDstLng", value))
					OnPropertyChanged("DistanceMatrixDstLng");
			}
		}
		
		/// <summary>
		/// Maps to DistanceMatrix.DistanceMatrixDistance
		/// </summary>
		virtual public decimal DistanceMatrixDistance
		{
			get
			{
				return base.GetSystemDecimal("DistanceMatrixDistance").Value;
			}
			
			set
			{
				if(base.SetSystemDecimal("DistanceMatrixDistance", value))
					OnPropertyChanged("DistanceMatrixDistance");
			}
		}
		
		/// <summary>
		/// Maps to DistanceMatrix.DistanceMatrixTimeMins
		/// </summary>
		virtual public decimal DistanceMatrixTimeMins
		{
			get
			{
				return base.GetSystemDecimal("DistanceMatrixTimeMins").Value;
			}
			
			set
			{
				if(base.SetSystemDecimal("DistanceMatrixTimeMins", value))
					OnPropertyChanged("DistanceMatrixTimeMins");
			}
		}
		#endregion
		
		#region String Properties

		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created on first use; esstrings is NonSerialized, so after deserialization it is
				// null and a fresh wrapper is built here.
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
			public esStrings(esDistanceMatrix entity)
			{
				this.entity = entity;
			}
			
	
			public System.String IdDistanceMatrix
			{
				get
				{
					System.Int64? data = entity.IdDistanceMatrix;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text is skipped rather than clearing the column, so this view
					// can set a value but never remove one.
					if(value != null && value.Length > 0)
						entity.IdDistanceMatrix = Convert.ToInt64(value);
				}
			}
			
			public System.String DistanceMatrixSrcLat
			{
				get
				{
					System.Decimal? data = entity.DistanceMatrixSrcLat;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.DistanceMatrixSrcLat = Convert.ToDecimal(value);
				}
			}
			
			public System.String DistanceMatrixSrcLng
			{
				get
				{
					System.Decimal? data = entity.DistanceMatrixSrcLng;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.DistanceMatrixSrcLng = Convert.ToDecimal(value);
				}
			}
			
			public System.String DistanceMatrixDstLat
			{
				get
				{
					System.Decimal? data = entity.DistanceMatrixDstLat;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.DistanceMatrixDstLat = Convert.ToDecimal(value);
				}
			}
			
			public System.String DistanceMatrixDstLng
			{
				get
				{
					System.Decimal? data = entity.DistanceMatrixDstLng;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.DistanceMatrixDstLng = Convert.ToDecimal(value);
				}
			}
			
			public System.String DistanceMatrixDistance
			{
				get
				{
					System.Decimal? data = entity.DistanceMatrixDistance;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.DistanceMatrixDistance = Convert.ToDecimal(value);
				}
			}
			
			public System.String DistanceMatrixTimeMins
			{
				get
				{
					System.Decimal? data = entity.DistanceMatrixTimeMins;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.DistanceMatrixTimeMins = Convert.ToDecimal(value);
				}
			}
			

			/// <summary>
			/// All reads and writes pass through this reference, so the wrapper keeps no values of
			/// its own.
			/// </summary>
			private esDistanceMatrix entity;
		}
		
		[NonSerialized]
		private esStrings esstrings;
		#endregion
	
		#region Query Logic
		protected void InitQuery(DistanceMatrixQuery query)
		{
			// OnQueryLoaded is wired as the load callback so the query's results fill this entity;
			// the entity's connection is lent only when the query has none, so a query that
			// already carries a connection keeps it.
			query.OnLoadDelegate = OnQueryLoaded;
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		#endregion
				
		public DistanceMatrixQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new DistanceMatrixQuery();
					// The new query starts on its constructor's connection name, so the entity's
					// name is copied in before InitQuery to keep queries on the entity's
					// connection.
					this.query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(query);
				}
				
				return this.query; 
			}
		}
		
		#region Dynamic Query
		public bool Load(DistanceMatrixQuery query)
		{
			// The timing covers the whole load, and the log records a row count of 1 for an entity
			// whatever was found.
			System.DateTime startTime = System.DateTime.UtcNow;
			// Storing the query first makes the Query property return it, so Query.Load runs this
			// query rather than a lazily built one.
			this.query = query;
						
			InitQuery(this.query);
			
			// Execute Dynamic Query
			bool success = this.Query.Load();
			
			// Post Load
			System.DateTime endTime = System.DateTime.UtcNow;
			DistanceMatrix.LogDatabasePerformance(startTime, endTime, QueryTypes.Load, 1, this.Query.es.LastQuery);
			
			return success;
		}
		#endregion
		
		#region Properties

		protected override IMetadata Meta
		{
			get
			{
				// Shared table metadata, used by SetProperty and GetColumnLength to find columns
				// by property name.
				return DistanceMatrixMetadata.Meta();
			}
		}
		#endregion
		
		public int GetColumnLength(string columnName)
		{
			// Returns the column's CharacterMaxLength cast to int, or 0 when the name is not a
			// mapped property.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			if (col != null)
			{
				return (int)col.CharacterMaxLength;
			}
			
			return 0;
		}
			
		#region Query Logic
		/// <summary>
		/// Backing field for Query, replaced by each Load(query) call.
		/// </summary>
		private DistanceMatrixQuery query;
		#endregion
	}
}
