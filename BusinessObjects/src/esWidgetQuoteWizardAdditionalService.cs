/*
 * Represents one row of the WidgetQuoteWizardAdditionalService table as an EntitySpaces entity.
 * Its connection name comes from SessionData for a database group that defaults to 0. Loading by
 * primary key either builds a dynamic query forced onto the read-write connection of that group or
 * calls the stored procedure, and the dynamic path is timed and logged by Load(query). Values can
 * be set typed, as strings through str, or by name through SetProperty, which sends strings and
 * nulls to str and typed values to the properties. Each property setter raises change notification
 * only when the base SetSystem* call returns true.
 */
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esWidgetQuoteWizardAdditionalService : esEntity
	{
		
		/// <summary>
		/// Database group used when naming connections; it stays 0 unless ForceDataBaseGroup is
		/// called, and is handed to the query LoadByPrimaryKeyDynamic builds.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		/// <summary>
		/// Names the read-write (SQL1) connection for group 0, since no group can have been forced
		/// yet when the constructor runs.
		/// </summary>
		public esWidgetQuoteWizardAdditionalService()
		{
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "WidgetQuoteWizardAdditionalService", "Constructor");
		}
		
		/// <summary>
		/// Stores the group and recomputes the connection name at once, so it must be called before
		/// a load for the group to take effect.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "WidgetQuoteWizardAdditionalService", "ForceDataBaseGroup");
        }
		
		public object GetColumn(string columnName) 
		{
			// Reads the raw column value from the base entity and passes it, with the column name,
			// through GlobalMetadata.GetColumnCheck before returning it.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>
		/// Loads an entity by primary key
		/// </remarks>
		/// <param name="idWidgetQuoteWizardAdditionalService">PK value for WidgetQuoteWizardAdditionalService which is of type long</param>
		/// <returns>Returns bool</returns>
		virtual public bool LoadByPrimaryKey(long idWidgetQuoteWizardAdditionalService)
		{
			// Picks the load path from the access type set on the entity's connection; the
			// overload below takes it from the caller instead.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idWidgetQuoteWizardAdditionalService);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idWidgetQuoteWizardAdditionalService);
		}

		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>
		/// Loads an entity by primary key
		/// </remarks>
		/// <param name="sqlAccessType">An enum designating the access method to use, DynamicSQL or StoredProcedures</param>
		/// <param name="idWidgetQuoteWizardAdditionalService">PK value for WidgetQuoteWizardAdditionalService which is of type long</param>
		/// <returns>Returns bool</returns>
		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idWidgetQuoteWizardAdditionalService)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idWidgetQuoteWizardAdditionalService);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idWidgetQuoteWizardAdditionalService);
		}

		/// <summary>
		/// Loads an entity by primary key using dynamic SQL.
		/// </summary>
		/// <remarks>
		/// Loads an entity by primary key using dynamic SQL.
		/// </remarks>
		/// <param name="idWidgetQuoteWizardAdditionalService">PK value for WidgetQuoteWizardAdditionalService which is of type long</param>
		/// <returns>Returns bool</returns>
		private bool LoadByPrimaryKeyDynamic(long idWidgetQuoteWizardAdditionalService)
		{
            var queryWidgetQuoteWizardAdditionalService = new WidgetQuoteWizardAdditionalServiceQuery();
		    // The group must be forced before ReadWriteDb, because ReadWriteDb builds the
		    // connection name from the query's stored group; a new query otherwise starts on the
		    // read-only connection of group 0.
		    queryWidgetQuoteWizardAdditionalService.ForceDataBaseGroup(this.forceDatabaseGroup);
            queryWidgetQuoteWizardAdditionalService.ReadWriteDb();
		    // The entity takes the query's connection name, so the entity and its query use the
		    // same read-write connection.
		    this.es.Connection.Name = queryWidgetQuoteWizardAdditionalService.es2.Connection.Name;

		    // Filters on the key alone; Load returns false when no row matches.
		    queryWidgetQuoteWizardAdditionalService.Where(queryWidgetQuoteWizardAdditionalService.IdWidgetQuoteWizardAdditionalService == idWidgetQuoteWizardAdditionalService);
		    
            return this.Load(queryWidgetQuoteWizardAdditionalService);
		}

		/// <summary>
		/// Loads an entity by primary key using a stored procedure.
		/// </summary>
		/// <remarks>
		/// Loads an entity by primary key using a stored procedure.
		/// </remarks>
		/// <param name="idWidgetQuoteWizardAdditionalService">PK value for WidgetQuoteWizardAdditionalService which is of type long</param>
		/// <returns>Returns bool</returns>
		private bool LoadByPrimaryKeyStoredProcedure(long idWidgetQuoteWizardAdditionalService)
		{
			esParameters parms = new esParameters();
			// The parameter name must match the stored procedure's parameter; the procedure name
			// itself comes from es.spLoadByPrimaryKey.
			parms.Add("IdWidgetQuoteWizardAdditionalService",idWidgetQuoteWizardAdditionalService);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		public override void SetProperties(IDictionary values)
		{
			// Keys are cast to string, so a non-string key throws InvalidCastException; an unknown
			// name throws partway through, leaving the properties set before it changed.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		public override void SetProperty(string name, object value) 
		{
			// Names found in the metadata are set through the switches below; names not in the
			// metadata but present as a column go to SetColumn; anything else throws.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Strings and nulls go through str, which parses the text: for IdWidgetQuoteWizard
				// "17" stores 17 and null clears it, while null or "" for the key or the status
				// leaves the value unchanged.
				if (value == null || value is string)
				{
					switch (name)
					{
						case "IdWidgetQuoteWizardAdditionalService": this.str.IdWidgetQuoteWizardAdditionalService = (string)value; break;
						case "IdWidgetQuoteWizard": this.str.IdWidgetQuoteWizard = (string)value; break;
						case "IdExtraChargeTypes": this.str.IdExtraChargeTypes = (string)value; break;
						case "WidgetQuoteWizardAddditionalServiceStatus": this.str.WidgetQuoteWizardAddditionalServiceStatus = (string)value; break;	
						case "WidgetQuoteWizardAdditionalServicePrice": this.str.WidgetQuoteWizardAdditionalServicePrice = (string)value; break;	
						default: break;
					}
				}
				else
				{
					// A typed value is assigned only when its runtime type matches the column type
					// exactly, so an int passed for a long column is not stored.
					switch (name)
					{
						case "IdWidgetQuoteWizardAdditionalService": 
							if (value == null || value is long)
								this.IdWidgetQuoteWizardAdditionalService = (long)value;
							OnPropertyChanged("IdWidgetQuoteWizardAdditionalService");
							break;
						case "IdWidgetQuoteWizard": 
							if (value == null || value is long)
								this.IdWidgetQuoteWizard = (Int64?)value;
							OnPropertyChanged("IdWidgetQuoteWizard");
							break;
						case "IdExtraChargeTypes": 
							if (value == null || value is long)
								this.IdExtraChargeTypes = (Int64?)value;
							OnPropertyChanged("IdExtraChargeTypes");
							break;
						case "WidgetQuoteWizardAddditionalServiceStatus": 
							if (value == null || value is int)
								this.WidgetQuoteWizardAddditionalServiceStatus = (int)value;
							OnPropertyChanged("WidgetQuoteWizardAddditionalServiceStatus");
							break;
						case "WidgetQuoteWizardAdditionalServicePrice": 
							if (value == null || value is decimal)
								this.WidgetQuoteWizardAdditionalServicePrice = (Decimal?)value;
							OnPropertyChanged("WidgetQuoteWizardAdditionalServicePrice");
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
		/// Maps to WidgetQuoteWizardAdditionalService.IdWidgetQuoteWizardAdditionalService
		/// </summary>
		virtual public long IdWidgetQuoteWizardAdditionalService
		{
			get
			{
				// Reading .Value throws InvalidOperationException when the column holds no value.
				return base.GetSystemInt64("IdWidgetQuoteWizardAdditionalService").Value;
			}
			
			set
			{
				if(base.SetSystemInt64("IdWidgetQuoteWizardAdditionalService", value))
				{
					OnPropertyChanged("IdWidgetQuoteWizardAdditionalService");
				}
			}
		}		
		/// <summary>
		/// Maps to WidgetQuoteWizardAdditionalService.IdWidgetQuoteWizard
		/// </summary>
		virtual public System.Nullable<long> IdWidgetQuoteWizard
		{
			get
			{
				return base.GetSystemInt64("IdWidgetQuoteWizard");
			}
			
			set
			{
				if(base.SetSystemInt64("IdWidgetQuoteWizard", value))
				{
					// The cached parent WidgetQuoteWizard no longer matches the new key, so it is
					// cleared and listeners are told that both the navigation property and the key
					// changed.
					this._UpToWidgetQuoteWizardByIdWidgetQuoteWizard = null;
					OnPropertyChanged("UpToWidgetQuoteWizardByIdWidgetQuoteWizard");
					OnPropertyChanged("IdWidgetQuoteWizard");
				}
			}
		}		
		/// <summary>
		/// Maps to WidgetQuoteWizardAdditionalService.IdExtraChargeTypes
		/// </summary>
		virtual public System.Nullable<long> IdExtraChargeTypes
		{
			get
			{
				return base.GetSystemInt64("IdExtraChargeTypes");
			}
			
			set
			{
				if(base.SetSystemInt64("IdExtraChargeTypes", value))
				{
					OnPropertyChanged("IdExtraChargeTypes");
				}
			}
		}		
		/// <summary>
		/// Maps to WidgetQuoteWizardAdditionalService.WidgetQuoteWizardAddditionalServiceStatus
		/// </summary>
		virtual public int WidgetQuoteWizardAddditionalServiceStatus
		{
			get
			{
				// As with the key, .Value throws InvalidOperationException if the status column
				// holds no value.
				return base.GetSystemInt32("WidgetQuoteWizardAddditionalServiceStatus").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("WidgetQuoteWizardAddditionalServiceStatus", value))
				{
					OnPropertyChanged("WidgetQuoteWizardAddditionalServiceStatus");
				}
			}
		}		
		/// <summary>
		/// Maps to WidgetQuoteWizardAdditionalService.WidgetQuoteWizardAdditionalServicePrice
		/// </summary>
		virtual public System.Nullable<decimal> WidgetQuoteWizardAdditionalServicePrice
		{
			get
			{
				return base.GetSystemDecimal("WidgetQuoteWizardAdditionalServicePrice");
			}
			
			set
			{
				if(base.SetSystemDecimal("WidgetQuoteWizardAdditionalServicePrice", value))
				{
					OnPropertyChanged("WidgetQuoteWizardAdditionalServicePrice");
				}
			}
		}		
		
		/// <summary>
		/// Cached parent for IdWidgetQuoteWizard; the IdWidgetQuoteWizard setter clears it whenever
		/// that key changes.
		/// </summary>
		[CLSCompliant(false)]
		internal protected WidgetQuoteWizard _UpToWidgetQuoteWizardByIdWidgetQuoteWizard;
		
		#region String Properties

		[BrowsableAttribute(false)]
		public esStrings str
		{
			get
			{
				// Created on first use; because the field is not serialized it is null after
				// deserialization and is rebuilt here.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}

		/// <summary>
		/// String view over the entity: getters return "" for null, and setters parse with Convert,
		/// which throws FormatException on non-numeric text.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esWidgetQuoteWizardAdditionalService entity)
			{
				this.entity = entity;
			}
			
			public System.String IdWidgetQuoteWizardAdditionalService
			{
				get
				{
					System.Nullable<System.Int64> data = entity.IdWidgetQuoteWizardAdditionalService;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text is ignored rather than clearing the value, because the key is not
					// nullable.
					if (!System.String.IsNullOrEmpty(value))
						entity.IdWidgetQuoteWizardAdditionalService = Convert.ToInt64(value);
				}
			}
			
			public System.String IdWidgetQuoteWizard
			{
				get
				{
					System.Nullable<System.Int64> data = entity.IdWidgetQuoteWizard;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (System.String.IsNullOrEmpty(value))
						entity.IdWidgetQuoteWizard = null;
					else
						entity.IdWidgetQuoteWizard = Convert.ToInt64(value);
				}
			}
			
			public System.String IdExtraChargeTypes
			{
				get
				{
					System.Nullable<System.Int64> data = entity.IdExtraChargeTypes;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (System.String.IsNullOrEmpty(value))
						entity.IdExtraChargeTypes = null;
					else
						entity.IdExtraChargeTypes = Convert.ToInt64(value);
				}
			}
			
			public System.String WidgetQuoteWizardAddditionalServiceStatus
			{
				get
				{
					System.Nullable<System.Int32> data = entity.WidgetQuoteWizardAddditionalServiceStatus;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Status is not nullable, so empty text leaves it unchanged; "3" stores 3.
					if (!System.String.IsNullOrEmpty(value))
						entity.WidgetQuoteWizardAddditionalServiceStatus = Convert.ToInt32(value);
				}
			}
			
			public System.String WidgetQuoteWizardAdditionalServicePrice
			{
				get
				{
					System.Nullable<System.Decimal> data = entity.WidgetQuoteWizardAdditionalServicePrice;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToDecimal reads the current culture, so "12,50" means 12.5 only
					// where the comma is the decimal separator.
					if (System.String.IsNullOrEmpty(value))
						entity.WidgetQuoteWizardAdditionalServicePrice = null;
					else
						entity.WidgetQuoteWizardAdditionalServicePrice = Convert.ToDecimal(value);
				}
			}
			
			private esWidgetQuoteWizardAdditionalService entity;
		}
		#endregion
		
		#region Query Logic
		protected void InitQuery(WidgetQuoteWizardAdditionalServiceQuery query)
		{
			// Hooks the entity's OnQueryLoaded as the query's load callback, and gives the
			// entity's connection only to a query that has none.
			query.OnLoadDelegate = OnQueryLoaded;
			if (!query.es2.HasConnection)
				query.es2.Connection = this.Connection;				
		}
		#endregion
		
		[NonSerialized]
		private esWidgetQuoteWizardAdditionalService.esStrings esstrings;

		/// <summary>
		/// Cache shared by Query and Load; Load replaces it, so Query afterwards returns the last
		/// query loaded.
		/// </summary>
		private WidgetQuoteWizardAdditionalServiceQuery query;

		protected override IMetadata Meta
		{
			get
			{
			    // Column metadata that SetProperty and GetColumnLength look names up in.
			    return WidgetQuoteWizardAdditionalServiceMetadata.Meta();
			}
		}	
		
		public WidgetQuoteWizardAdditionalServiceQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new WidgetQuoteWizardAdditionalServiceQuery();
					// The new query takes the entity's connection name before InitQuery, so it
					// uses the entity's connection name rather than the read-only name a new query
					// starts with.
					this.query.es2.Connection.Name = this.es.Connection.Name;
                    InitQuery(this.query);
				}
                return this.query;
			}
		}
		
		/// <summary>
		/// Loads this entity using the given query.
		/// </summary>
		/// <param name="query">Query containing the where clause.</param>
		/// <returns>Returns true on success, false on failure or no rows loaded.</returns>
		public bool Load(WidgetQuoteWizardAdditionalServiceQuery query)
		{
		     // Times the load in UTC and logs it with a row count of 1 and the SQL last run by the
		     // query.
		     var sdt = DateTime.UtcNow;
            this.query = query;		    
		    InitQuery(this.query);
		    // Query returns the query just stored, since the field was set above.
		    var queryLoaded = Query.Load();
		    var edt = DateTime.UtcNow;
		    WidgetQuoteWizardAdditionalService.LogDatabasePerformance(sdt, edt, QueryTypes.Load, 1, Query.es.LastQuery);
            return queryLoaded;
		}
		
		public int GetColumnLength(string columnName)
        {
            EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
		    // Unknown property names give 0; for known ones CharacterMaxLength is cast to int.
		    if (col != null)
                return (int)col.CharacterMaxLength;
			return 0;
        }
		
		
		
	}
	
}
