/*
 * Base entity for one ScheduleEventTriggerData row. Each typed property reads and writes a column
 * through the EntitySpaces base getters and setters, and raises a change notification only when
 * the base setter reports a change. SetProperty and the nested esStrings class let callers assign
 * values by name or as text. LoadByPrimaryKey fills the entity either through a dynamic query or
 * through the stored procedure named in metadata. The connection name is resolved through
 * SessionData from a database group; ForceDataBaseGroup changes the group and the dynamic key load
 * passes it on to its query. Parent ScheduleEvent and ScheduleEventTrigger objects are cached in
 * fields that are cleared when the matching foreign key changes.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esScheduleEventTriggerData : esEntity
	{
		public esScheduleEventTriggerData()
		{
			// Field initializers run first, so the connection is resolved with group 0.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ScheduleEventTriggerData", "Constructor");
		}

		#region Private Methods, Properties
		
        internal int forceDatabaseGroup = 0;
		
        // This is used by esDataSource
		protected override IMetadata Meta
		{
			get { return ScheduleEventTriggerDataMetadata.Meta(); }
		}
		
		#endregion

      	#region Properties
	
		#region IdScheduleEventTriggerData
		/// <summary>
		/// .Value on the nullable result throws InvalidOperationException when the column holds no
		/// value. The same holds for ScheduleEventTable and ScheduleEventFkId.
		/// </summary>
		virtual public Int64 IdScheduleEventTriggerData
		{
            get
            {
                return base.GetSystemInt64(ScheduleEventTriggerDataMetadata.ColumnNames.IdScheduleEventTriggerData).Value;
            }
			
            set
            {
                if (base.SetSystemInt64(ScheduleEventTriggerDataMetadata.ColumnNames.IdScheduleEventTriggerData, value))
                    OnPropertyChanged("IdScheduleEventTriggerData");
            }			
		}
		#endregion	

		#region IdScheduleEventTrigger
		virtual public Int64? IdScheduleEventTrigger
		{
            get
            {
                return base.GetSystemInt64(ScheduleEventTriggerDataMetadata.ColumnNames.IdScheduleEventTrigger);
            }
			
            set
            {
                // Changing the foreign key drops the cached parent trigger so it is not served for
                // the old key. Listeners are notified of both the navigation property and the key.
                if (base.SetSystemInt64(ScheduleEventTriggerDataMetadata.ColumnNames.IdScheduleEventTrigger, value))
                {
                    this._UpToScheduleEventTriggerByIdScheduleEventTrigger = null;
                    OnPropertyChanged("UpToScheduleEventTriggerByIdScheduleEventTrigger");
                    OnPropertyChanged("IdScheduleEventTrigger");
                }
            }			
		}
		#endregion	
  		

		#region ScheduleEventTable
		virtual public Int32 ScheduleEventTable
		{
            get
            {
                return base.GetSystemInt32(ScheduleEventTriggerDataMetadata.ColumnNames.ScheduleEventTable).Value;
            }
			
            set
            {
                if (base.SetSystemInt32(ScheduleEventTriggerDataMetadata.ColumnNames.ScheduleEventTable, value))
                    OnPropertyChanged("ScheduleEventTable");
            }			
		}
		#endregion	
			
		#region ScheduleEventFkId
		virtual public Int64 ScheduleEventFkId
		{
            get
            {
                return base.GetSystemInt64(ScheduleEventTriggerDataMetadata.ColumnNames.ScheduleEventFkId).Value;
            }
			
            set
            {
                if (base.SetSystemInt64(ScheduleEventTriggerDataMetadata.ColumnNames.ScheduleEventFkId, value))
                    OnPropertyChanged("ScheduleEventFkId");
            }			
		}
		#endregion	
  		

		#region IdScheduleEvent
		virtual public Int64? IdScheduleEvent
		{
            get
            {
                return base.GetSystemInt64(ScheduleEventTriggerDataMetadata.ColumnNames.IdScheduleEvent);
            }
			
            set
            {
                // Same pattern for the parent ScheduleEvent: the cached object is cleared and both
                // property names are raised.
                if (base.SetSystemInt64(ScheduleEventTriggerDataMetadata.ColumnNames.IdScheduleEvent, value))
                {
                    this._UpToScheduleEventByIdScheduleEvent = null;
                    OnPropertyChanged("UpToScheduleEventByIdScheduleEvent");
                    OnPropertyChanged("IdScheduleEvent");
                }
            }			
		}
		#endregion	
		
		#region IdClient
		/// <summary>
		/// Metadata: Defaults to System.Data.SqlDbType.BigInt / Nullable
		/// Data Source: IdClient(bigint,-5,19)
		/// </summary>
		virtual public Int64? IdClient
		{
            get
            {
                return base.GetSystemInt64(ScheduleEventTriggerDataMetadata.ColumnNames.IdClient);
            }
			
            set
            {
                if (base.SetSystemInt64(ScheduleEventTriggerDataMetadata.ColumnNames.IdClient, value))
                    OnPropertyChanged("IdClient");
            }			
		}
		#endregion
		
		public ScheduleEventTriggerDataQuery Query
		{
			get
			{
				// Created on first read with the entity's current connection name copied in, then
				// hooked by InitQuery.
				if(this.query == null)
				{
					this.query = new ScheduleEventTriggerDataQuery();
					this.query.es2.Connection.Name = es.Connection.Name;
					this.InitQuery(query);
				}

				return this.query;
			}
		}

        /// <summary>
        /// Stores and hooks the caller's query before loading so the row reaches this entity
        /// through OnQueryLoaded. The performance log always records 1 as the row count.
        /// </summary>
        public bool Load(ScheduleEventTriggerDataQuery query)
        {
			DateTime dt1 = DateTime.UtcNow;  //Logging Peformance - Start

			this.query = query;
			this.InitQuery(this.query);
			bool bRes = Query.Load();

			DateTime dt2 = DateTime.UtcNow;  //Logging Peformance - Done
			ScheduleEventTriggerData.LogDatabasePerformance(dt1, dt2,
				QueryTypes.Load, 1, this.Query.es.LastQuery); //Logging Peformance - Record
			
            return bRes;
        }	

		protected void InitQuery(ScheduleEventTriggerDataQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			// The connection is copied from the entity only when the query has none.
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		#endregion
		
		#region Protected/Private Methods
		public object GetColumn(string columnName)
		{
			// Passes the base value together with the column name through
			// GlobalMetadata.GetColumnCheck before returning it.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		public int GetColumnLength(string columnName)
		{
			// Looks the column up by property name and returns its CharacterMaxLength; an unknown
			// name returns 0.
			esColumnMetadata column = this.Meta.Columns.FindByPropertyName(columnName);
			if (column != null)
				return (int)column.CharacterMaxLength;
			return 0;
		}
		#endregion

		#region Override Methods
		
		/// <summary>
		/// Assigns each key through SetProperty in dictionary order, so an unknown key throws
		/// partway through and the keys before it stay assigned.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// There are three routes. A name that is not a metadata property goes to SetColumn if the
		/// entity holds such a column, and otherwise throws. A null or string value goes through
		/// the esStrings setters, which parse the text. Any other value is assigned only when its
		/// runtime type matches exactly.
		/// </summary>
		public override void SetProperty(string name, object value)
		{		
			if (this.Meta.Columns.FindByPropertyName(name) == null)
			{
				if (this.ContainsColumn(name))
				{
					this.SetColumn(name, value);
				}
				else
				{
				
					throw new Exception("SetProperty Error: '" + name + "' not found");
				}
			}
			else if (value == null || value is string)
			{
				switch (name)
				{
					// Through esStrings, null or "" sets IdScheduleEventTrigger, IdScheduleEvent
					// and IdClient to null but leaves IdScheduleEventTriggerData,
					// ScheduleEventTable and ScheduleEventFkId unchanged. Other text is parsed
					// with Convert, so "42" becomes 42L and non-numeric text throws
					// FormatException.
					case "IdScheduleEventTriggerData" : this.str.IdScheduleEventTriggerData = (string)value; break;
					case "IdScheduleEventTrigger" : this.str.IdScheduleEventTrigger = (string)value; break;
					case "ScheduleEventTable" : this.str.ScheduleEventTable = (string)value; break;
					case "ScheduleEventFkId" : this.str.ScheduleEventFkId = (string)value; break;
					case "IdScheduleEvent" : this.str.IdScheduleEvent = (string)value; break;
					case "IdClient" : this.str.IdClient = (string)value; break;
				}
			
			}
			else
			{
				switch (name)
				{
					// The type test needs an exact boxed match: for example, a boxed int 5 for
					// IdScheduleEventTriggerData is not assigned. OnPropertyChanged runs after the
					// test either way.
					case "IdScheduleEventTriggerData" : if (value is long) this.IdScheduleEventTriggerData = (long)value; OnPropertyChanged("IdScheduleEventTriggerData"); break;
					case "IdScheduleEventTrigger" : if (value is long) this.IdScheduleEventTrigger = (Int64?)value; OnPropertyChanged("IdScheduleEventTrigger"); break;
					case "ScheduleEventTable" : if (value is int) this.ScheduleEventTable = (int)value; OnPropertyChanged("ScheduleEventTable"); break;
					case "ScheduleEventFkId" : if (value is long) this.ScheduleEventFkId = (long)value; OnPropertyChanged("ScheduleEventFkId"); break;
					case "IdScheduleEvent" : if (value is long) this.IdScheduleEvent = (Int64?)value; OnPropertyChanged("IdScheduleEvent"); break;
					case "IdClient" : if (value is long) this.IdClient = (Int64?)value; OnPropertyChanged("IdClient"); break;
				}
			
			}
		}
		
		#endregion	

		#region Querying

        /// <summary>
        /// Stores the group and re-resolves the entity's connection name with SQL1.
        /// LoadByPrimaryKeyDynamic passes this group on to its query.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
        	forceDatabaseGroup = databaseGroupEnumVal;

        	this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ScheduleEventTriggerData", "ForceDataBaseGroup");
        }
		#endregion
					
		#region Load(...) ThroughPrimary Keys and Unique Indexes

		#region By Primary Keys

		/// <summary>
		/// Loads the entity by its primary key, using the connection's access type.
		/// </summary>
		/// <returns>Returns true if the load succeeds, false if it fails.</returns>
		virtual public bool LoadByPrimaryKey(long idScheduleEventTriggerData)
		{
		    // Chooses the load path from the connection's own access type; the overload below
		    // takes the access type from the caller instead.
		    if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idScheduleEventTriggerData);
            else
				return this.LoadByPrimaryKeyStoredProcedure(idScheduleEventTriggerData);
		}

		/// <summary>
		/// Loads the entity by its primary key, using the given access type.
		/// </summary>
		/// <returns>Returns true if the load succeeds, false if it fails.</returns>
		virtual public bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, long idScheduleEventTriggerData)
		{
		    if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idScheduleEventTriggerData);
            else
				return LoadByPrimaryKeyStoredProcedure(idScheduleEventTriggerData);
		}
		
		private bool LoadByPrimaryKeyDynamic(long idScheduleEventTriggerData)
		{
			// Order matters. The group is applied to the query first, then ReadWriteDb, and only
			// then is the resulting connection name copied to the entity, so entity and query name
			// the same connection.
			ScheduleEventTriggerDataQuery query = new ScheduleEventTriggerDataQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);  // Global Database Switch

			query.ReadWriteDb(); // Default Behavior - assures NO stale data
			this.es.Connection.Name = query.es2.Connection.Name;

			query.Where(query.IdScheduleEventTriggerData == idScheduleEventTriggerData);

		    return Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(long idScheduleEventTriggerData)
		{
            // The parameter name must match the stored procedure's parameter. The procedure name
            // comes from metadata through es.spLoadByPrimaryKey.
            esParameters parms = new esParameters();
            parms.Add("IdScheduleEventTriggerData", idScheduleEventTriggerData);
		    return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		

		#endregion

		#region String Properties

		
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created on first use. The backing field is NonSerialized, so it is null after
				// deserialization and is rebuilt here.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
		
		/// <summary>
		/// This class is intended to be used for when
		/// the data value is null and you don't want to
		/// throw an exception.  Instead it returns
		/// string.Empty.
		///
		/// Useful for data-bound controls.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			/// <summary>
			/// Keeps the entity and reads or writes its typed properties, converting values to and
			/// from text.
			/// </summary>
			public esStrings(esScheduleEventTriggerData entity)
			{
				this.entity = entity;
			}

				
			public string IdScheduleEventTriggerData
			{
				get
				{
					Int64? data = entity.IdScheduleEventTriggerData;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text is ignored for this non-nullable property, so the
					// existing value stays.
					if (value != null && value.Length > 0)
						entity.IdScheduleEventTriggerData = System.Convert.ToInt64(value);
				}
			}
				
			public string IdScheduleEventTrigger
			{
				get
				{
					// A null key gives string.Empty; otherwise the number is converted with
					// Convert.ToString.
					Int64? data = entity.IdScheduleEventTrigger;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text clears the nullable key, which through the property
					// setter also drops the cached parent.
					if (value == null || value.Length == 0)
						entity.IdScheduleEventTrigger = null;
					else
						entity.IdScheduleEventTrigger = System.Convert.ToInt64(value);
				}
			}
				
			public string ScheduleEventTable
			{
				get
				{
					Int32? data = entity.ScheduleEventTable;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value != null && value.Length > 0)
						entity.ScheduleEventTable = System.Convert.ToInt32(value);
				}
			}
				
			public string ScheduleEventFkId
			{
				get
				{
					Int64? data = entity.ScheduleEventFkId;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value != null && value.Length > 0)
						entity.ScheduleEventFkId = System.Convert.ToInt64(value);
				}
			}
				
			public string IdScheduleEvent
			{
				get
				{
					Int64? data = entity.IdScheduleEvent;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.IdScheduleEvent = null;
					else
						entity.IdScheduleEvent = System.Convert.ToInt64(value);
				}
			}
				
			public string IdClient
			{
				get
				{
					Int64? data = entity.IdClient;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.IdClient = null;
					else
						entity.IdClient = System.Convert.ToInt64(value);
				}
			}
			

			private esScheduleEventTriggerData entity;
		}

		[NonSerialized]
		private esStrings esstrings;
		#endregion
		
		#region Related Entities
		
		/// <summary>
		/// Marked CLSCompliant(false) because protected members whose names start with an
		/// underscore are not CLS-compliant.
		/// </summary>
		[CLSCompliant(false)]
		protected internal ScheduleEvent _UpToScheduleEventByIdScheduleEvent;

		[CLSCompliant(false)]
		protected internal ScheduleEventTrigger _UpToScheduleEventTriggerByIdScheduleEventTrigger;

		#endregion

		/// <summary>
		/// Backing field for Query; each Load call replaces it.
		/// </summary>
		private ScheduleEventTriggerDataQuery query;	
    }
}
