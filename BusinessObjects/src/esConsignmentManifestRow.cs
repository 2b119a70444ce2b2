/*
 * Entity for one ConsignmentManifestRow record, read and written through EntitySpaces with its
 * connection named by SessionData. Loading goes through the primary key, by dynamic query or
 * stored procedure, and each load via a query is timed and logged. Typed properties read and write
 * column values and raise change notifications. The nested esStrings class converts between
 * strings and those typed properties, and SetProperty routes values by name to one or the other.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.Linq;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esConsignmentManifestRow : esEntity
	{

		/// <summary>
		/// Database group used for connection naming; 0 in the constructor, changed only by
		/// ForceDataBaseGroup.
		/// </summary>
		internal int forceDatabaseGroup;
		public esConsignmentManifestRow()
		{
			// The entity starts on the read-write connection kind.
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentManifestRow", "Constructor");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentManifestRow", "ForceDataBaseGroup");
		}

		/// <summary>
		/// The value from the base entity is passed through GlobalMetadata.GetColumnCheck before
		/// being returned.
		/// </summary>
		public object GetColumn(string columnName)
		{
			object o = base.GetColumn(columnName);
			return GlobalMetadata.GetColumnCheck(o, columnName);
		}

		/// <summary>
		/// Picks the path from the current connection's access type; the overload below lets the
		/// caller choose it instead.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idConsignmentManifestRow)
		{
			if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idConsignmentManifestRow);
			else
				return LoadByPrimaryKeyStoredProcedure(idConsignmentManifestRow);
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idConsignmentManifestRow)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idConsignmentManifestRow);
			else
				return LoadByPrimaryKeyStoredProcedure(idConsignmentManifestRow);
		}

		/// <summary>
		/// ReadWriteDb runs after ForceDataBaseGroup so the stored group applies. The entity then
		/// takes the query's connection name, so later operations on this entity use the same
		/// database.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idConsignmentManifestRow)
		{
			ConsignmentManifestRowQuery query = new ConsignmentManifestRowQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdConsignmentManifestRow.Equal(idConsignmentManifestRow));
			return Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idConsignmentManifestRow)
		{
			esParameters parms = new esParameters();
			// The parameter name must match the one expected by the procedure named in
			// es.spLoadByPrimaryKey.
			parms.Add("IdConsignmentManifestRow", idConsignmentManifestRow);
			return base.Load(esQueryType.StoredProcedure, es.spLoadByPrimaryKey, parms);
		}
		
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Known property names go either to the string wrapper or to the typed setter. Other names
		/// that are still loaded columns are written raw, and anything else throws. A name found in
		/// the metadata but not listed in the switch is ignored.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null takes this branch, so it reaches the esStrings setters: nullable properties
				// become null and non-nullable ones stay unchanged.
				if(value == null || value is string)
				{
					switch(name)
					{
						case "IdConsignmentManifestRow":
							this.str.IdConsignmentManifestRow = (string)value; break;							
						case "IdConsignment":
							this.str.IdConsignment = (string)value; break;							
						case "ConsignmentManifestRowCreatedDate":
							this.str.ConsignmentManifestRowCreatedDate = (string)value; break;							
						case "ConsignmentManifestRowStatus":
							this.str.ConsignmentManifestRowStatus = (string)value; break;							
						case "ConsignmentManifestRowCreatdIdUser":
							this.str.ConsignmentManifestRowCreatdIdUser = (string)value; break;							
						case "IdConsignmentManifest":
							this.str.IdConsignmentManifest = (string)value; break;
					}
				}
				else
				{
					switch(name)
					{
						case "IdConsignmentManifestRow":
							// Only non-null values get here. A value of the wrong type skips the
							// assignment, but OnPropertyChanged is still raised. The setter itself
							// also raises it when the value changed, so the event can fire twice.
							if (value == null || value is System.Int64)
								this.IdConsignmentManifestRow = (System.Int64)value; 
							OnPropertyChanged("IdConsignmentManifestRow");
							break; 
						case "IdConsignment":
							if (value == null || value is System.Int64)
								this.IdConsignment = (System.Int64?)value; 
							OnPropertyChanged("IdConsignment");
							break; 
						case "ConsignmentManifestRowCreatedDate":
							if (value == null || value is System.DateTime)
								this.ConsignmentManifestRowCreatedDate = (System.DateTime)value; 
							OnPropertyChanged("ConsignmentManifestRowCreatedDate");
							break; 
						case "ConsignmentManifestRowStatus":
							if (value == null || value is System.Int32)
								this.ConsignmentManifestRowStatus = (System.Int32)value; 
							OnPropertyChanged("ConsignmentManifestRowStatus");
							break; 
						case "ConsignmentManifestRowCreatdIdUser":
							if (value == null || value is System.Int64)
								this.ConsignmentManifestRowCreatdIdUser = (System.Int64?)value; 
							OnPropertyChanged("ConsignmentManifestRowCreatdIdUser");
							break; 
						case "IdConsignmentManifest":
							if (value == null || value is System.Int64)
								this.IdConsignmentManifest = (System.Int64?)value; 
							OnPropertyChanged("IdConsignmentManifest");
							break;
					}
				}
			}
			else if (base.ContainsColumn(name))
			{
				base.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		virtual public System.Int64 IdConsignmentManifestRow
		{
			get
			{
				// .Value throws InvalidOperationException when the column holds null.
				return base.GetSystemInt64(ConsignmentManifestRowMetadata.ColumnNames.IdConsignmentManifestRow).Value;
			}
			
			set
			{
				if(base.SetSystemInt64(ConsignmentManifestRowMetadata.ColumnNames.IdConsignmentManifestRow, value))
					this.OnPropertyChanged("IdConsignmentManifestRow");
			}
		}
		
		virtual public System.Int64? IdConsignment
		{
			get
			{
				return base.GetSystemInt64(ConsignmentManifestRowMetadata.ColumnNames.IdConsignment);
			}
			
			set
			{
				if(base.SetSystemInt64(ConsignmentManifestRowMetadata.ColumnNames.IdConsignment, value))
					this.OnPropertyChanged("IdConsignment");
			}
		}
		
		virtual public System.DateTime ConsignmentManifestRowCreatedDate
		{
			get
			{
				System.DateTime data = base.GetSystemDateTime(ConsignmentManifestRowMetadata.ColumnNames.ConsignmentManifestRowCreatedDate).Value;

				// Example: setting DateTime.MinValue stores SqlDateTime.MinValue through the
				// setter below, and this getter maps it back, so the value round-trips.
				if (data == SqlDateTime.MinValue.Value)
					data = System.DateTime.MinValue;

				return data;
			}
			
			set
			{
				// Earlier dates are raised to SqlDateTime.MinValue, the lowest value SQL Server
				// datetime accepts.
				if (value < SqlDateTime.MinValue.Value) 	
					value = SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(ConsignmentManifestRowMetadata.ColumnNames.ConsignmentManifestRowCreatedDate, value))
					this.OnPropertyChanged("ConsignmentManifestRowCreatedDate");
			}
		}
		
		virtual public System.Int32 ConsignmentManifestRowStatus
		{
			get
			{
				return base.GetSystemInt32(ConsignmentManifestRowMetadata.ColumnNames.ConsignmentManifestRowStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(ConsignmentManifestRowMetadata.ColumnNames.ConsignmentManifestRowStatus, value))
					this.OnPropertyChanged("ConsignmentManifestRowStatus");
			}
		}
		
		virtual public System.Int64? ConsignmentManifestRowCreatdIdUser
		{
			get
			{
				return base.GetSystemInt64(ConsignmentManifestRowMetadata.ColumnNames.ConsignmentManifestRowCreatdIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(ConsignmentManifestRowMetadata.ColumnNames.ConsignmentManifestRowCreatdIdUser, value))
					this.OnPropertyChanged("ConsignmentManifestRowCreatdIdUser");
			}
		}
		
		virtual public System.Int64? IdConsignmentManifest
		{
			get
			{
				return base.GetSystemInt64(ConsignmentManifestRowMetadata.ColumnNames.IdConsignmentManifest);
			}
			
			set
			{
				if(base.SetSystemInt64(ConsignmentManifestRowMetadata.ColumnNames.IdConsignmentManifest, value))
				{
					// The cached related manifest no longer matches the new key, so it is cleared
					// and listeners are told that both properties changed.
					this._UpToConsignmentManifestByIdConsignmentManifest = null;
					this.OnPropertyChanged("UpToConsignmentManifestByIdConsignmentManifest");
					this.OnPropertyChanged("IdConsignmentManifest");
				}
			}
		}
		
		[CLSCompliant(false)]
		internal protected ConsignmentManifest _UpToConsignmentManifestByIdConsignmentManifest;
		#region String Properties

		[BrowsableAttribute( false )]
		public esStrings str
		{
			// Created on first use. esstrings is not serialized, so after deserialization a new
			// wrapper is built on the next access.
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
		sealed public class esStrings
		{		
			public esStrings(esConsignmentManifestRow entity)
			{
				this.entity = entity;
			}
			
	
			public System.String IdConsignmentManifestRow
			{
				get
				{
					// Non-nullable values are promoted to nullable here, so the empty-string
					// result only appears for the nullable properties.
					System.Int64? data = entity.IdConsignmentManifestRow;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty or null text leaves a non-nullable property unchanged. Convert.ToInt64
					// throws FormatException for text that is not a number.
					if(value != null && value.Length > 0) 
					{
						entity.IdConsignmentManifestRow = System.Convert.ToInt64(value);
					}
				}
			}
				
			public System.String IdConsignment
			{
				get
				{
					System.Int64? data = entity.IdConsignment;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// For nullable properties, empty or null text clears the value to null.
					if(value == null || value.Length == 0) 
						entity.IdConsignment = null;
					else
					{
						entity.IdConsignment = System.Convert.ToInt64(value);
					}
				}
			}
				
			public System.String ConsignmentManifestRowCreatedDate
			{
				get
				{
					System.DateTime? data = entity.ConsignmentManifestRowCreatedDate;
					// Convert.ToString and Convert.ToDateTime both use the current culture, so the
					// text format depends on the thread's culture.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0) 
					{
						entity.ConsignmentManifestRowCreatedDate = System.Convert.ToDateTime(value);
					}
				}
			}
				
			public System.String ConsignmentManifestRowStatus
			{
				get
				{
					System.Int32? data = entity.ConsignmentManifestRowStatus;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0) 
					{
						entity.ConsignmentManifestRowStatus = System.Convert.ToInt32(value);
					}
				}
			}
				
			public System.String ConsignmentManifestRowCreatdIdUser
			{
				get
				{
					System.Int64? data = entity.ConsignmentManifestRowCreatdIdUser;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.ConsignmentManifestRowCreatdIdUser = null;
					else
					{
						entity.ConsignmentManifestRowCreatdIdUser = System.Convert.ToInt64(value);
					}
				}
			}
				
			public System.String IdConsignmentManifest
			{
				get
				{
					System.Int64? data = entity.IdConsignmentManifest;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.IdConsignmentManifest = null;
					else
					{
						entity.IdConsignmentManifest = System.Convert.ToInt64(value);
					}
				}
			}
			

			private esConsignmentManifestRow entity;
		}
		#endregion

		
		protected override IMetadata Meta
		{
			get
			{
				return ConsignmentManifestRowMetadata.Meta();
			}
		}	
		
		[NonSerialized]
		private esStrings esstrings = null;
		
		
		
		/// <summary>
		/// Cached query; Query creates it lazily and Load replaces it.
		/// </summary>
		ConsignmentManifestRowQuery query;
		public ConsignmentManifestRowQuery Query
		{
			get
			{
				// A new query takes this entity's connection name before InitQuery, so it runs
				// against the same database.
				if(query == null)
				{
					query = new ConsignmentManifestRowQuery();
					query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				return query;
			}
		}
        
		public bool Load(ConsignmentManifestRowQuery query)
		{
		    var globalStopWatchStart = DateTime.UtcNow;
			// The stored query is replaced first, so Query below returns this one. The logged row
			// count is always 1, whatever Load returns.
			this.query = query;
			this.InitQuery(this.query);
			bool result = Query.Load();
		    var globalStopWatchStop = DateTime.UtcNow;
            BusinessObjects.ConsignmentManifestRow.LogDatabasePerformance(globalStopWatchStart, globalStopWatchStop, QueryTypes.Load, 1, Query.es.LastQuery);
		    return result;
		}	

		protected void InitQuery(ConsignmentManifestRowQuery query)
		{
			// OnQueryLoaded receives the loaded data for this entity. The entity's connection is
			// used only when the query has none of its own.
			query.OnLoadDelegate = this.OnQueryLoaded;
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		
        
		public int GetColumnLength(string columnName)
		{
			// Looks the name up as a property name; unknown names give 0. The maximum length is
			// set only for string columns in the metadata.
			esColumnMetadata col = Meta.Columns.FindByPropertyName(columnName);
			return col != null ? (int)col.CharacterMaxLength : 0;			
		}		
		

	}
}
