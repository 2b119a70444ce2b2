/*
 * Maps one row of the WarehouseStockSnapShots table onto typed properties, on top of the
 * EntitySpaces esEntity base. The connection name is picked through SessionData from a database
 * group number that ForceDataBaseGroup can change after construction. Loading by primary key goes
 * either through a dynamic query on the read-write connection or through a stored procedure. Loose
 * values, such as strings from a form or a dictionary, enter through SetProperty. String values
 * pass through the nested esStrings converter before they reach the typed setters. Every load
 * through Load(query) is timed and logged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using BusinessObjects;
using BusinessObjects;
using EntitySpaces.Core;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esWarehouseStockSnapShots : esEntity
	{
		/// <summary>
		/// Starts at the int default of zero, so the constructor always asks for the connection
		/// name with group 0; only ForceDataBaseGroup changes it, and dynamic primary-key loads
		/// pass it on to their query.
		/// </summary>
		internal int forceDatabaseGroup;
		/// <summary>
		/// Cached query shared by the Query property and Load; Load replaces it with whatever query
		/// it is given.
		/// </summary>
		private WarehouseStockSnapShotsQuery query;

		public esWarehouseStockSnapShots()
		{
			// Runs before any caller could set forceDatabaseGroup, so the name comes from the SQL1
			// setting with group 0.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "WarehouseStockSnapShots", "Constructor");
		}

			/// <summary>
			/// Stores the group first, because the connection name lookup on the next line reads
			/// the field.
			/// </summary>
			public void ForceDataBaseGroup(int databaseGroupEnumVal)
			{
				forceDatabaseGroup = databaseGroupEnumVal;
				this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "WarehouseStockSnapShots", "ForceDataBaseGroup");
			}
		
		public object GetColumn(string columnName)
		{
			// Passes the base lookup through GlobalMetadata.GetColumnCheck together with the
			// requested name.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		/// <summary>
		/// Loads the current object from the database based on its Primary Key.
		/// </summary>
		/// <param name="idWarehouseStockSnapShots">PK: Id Warehouse Stock Snap Shots.</param>
		/// <returns>Returns true on success or false upon a query failure.</returns>
		public virtual bool LoadByPrimaryKey(System.Int64 idWarehouseStockSnapShots)
		{
			// Chooses the path from the access type already set on this entity's connection; the
			// overload below lets the caller choose instead.
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idWarehouseStockSnapShots);
			else
				return LoadByPrimaryKeyStoredProcedure(idWarehouseStockSnapShots);
		}

		/// <summary>
		/// Loads the current object from the database based on its Primary Key.
		/// </summary>
		/// <param name="sqlAccessType">An enum that is either:
		///		DynamicSQL or StoredProcedure
		/// </param>
		/// <param name="idWarehouseStockSnapShots">PK: Id Warehouse Stock Snap Shots.</param>
		/// <returns>Returns true on success or false upon a query failure.</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idWarehouseStockSnapShots)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idWarehouseStockSnapShots);
			else
				return LoadByPrimaryKeyStoredProcedure(idWarehouseStockSnapShots);
		}


		/// <summary>
		/// Builds a fresh query rather than reusing the cached one, then hands it to Load, which
		/// stores it as the cached query.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idWarehouseStockSnapShots)
		{
			WarehouseStockSnapShotsQuery query = new WarehouseStockSnapShotsQuery();
			// The group must be set before ReadWriteDb, because ReadWriteDb looks up the name with
			// the query's current group.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			// Copies the query's read-write connection name back onto the entity, so later work on
			// this entity uses the same database the row came from.
			this.es.Connection.Name = query.es2.Connection.Name;

			query.Where(query.IdWarehouseStockSnapShots.Equal(idWarehouseStockSnapShots));
		
			return this.Load(query);
		}

		/// <summary>
		/// Passes the key as the parameter IdWarehouseStockSnapShots to the procedure named by
		/// es.spLoadByPrimaryKey; the forced database group plays no part here.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idWarehouseStockSnapShots)
		{
			esParameters parms = new esParameters();
			parms.Add("IdWarehouseStockSnapShots", idWarehouseStockSnapShots);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}


		public override void SetProperties(IDictionary values)
		{
			// Applies keys in dictionary order; an unknown key throws from SetProperty and leaves
			// the keys set before it in place.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// Names found in the metadata are set through the typed properties; other names fall
			// through to the raw column check.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// A null value also takes this branch, so null reaches the esStrings setters. For
				// example, SetProperty("IdClient", "42") ends as IdClient = 42, and
				// SetProperty("IdClient", null) clears it.
				if(value == null || value is System.String)
				{
					switch (name)
					{
						case "IdWarehouseStockSnapShots":
							this.str.IdWarehouseStockSnapShots = (string)value;
							break;
						case "IdWarehouseStock":
							this.str.IdWarehouseStock = (string)value;
							break;
						case "IdClient":
							this.str.IdClient = (string)value;
							break;
						case "WarehouseStockSnapShotDate":
							this.str.WarehouseStockSnapShotDate = (string)value;
							break;
						case "WarehouseStockSnapShotStatus":
							this.str.WarehouseStockSnapShotStatus = (string)value;
							break;
						case "IdStockServiceItem":
							this.str.IdStockServiceItem = (string)value;
							break;
						case "WarehouseStockSnapShotLevelFullLocations":
							this.str.WarehouseStockSnapShotLevelFullLocations = (string)value;
							break;
						case "WarehouseStockSnapShotLevelFullItems":
							this.str.WarehouseStockSnapShotLevelFullItems = (string)value;
							break;
						case "WarehouseStockSnapShotLevelOpenUnits":
							this.str.WarehouseStockSnapShotLevelOpenUnits = (string)value;
							break;
					}
				}
				else
				{
					// Values that are not strings are cast directly. Each case raises
					// OnPropertyChanged itself, even when the typed setter already raised it.
					switch (name)
					{
						case "IdWarehouseStockSnapShots":

							if (value == null || value is System.Int64)
									this.IdWarehouseStockSnapShots = (System.Int64)value;
							OnPropertyChanged("IdWarehouseStockSnapShots");
							break;
						case "IdWarehouseStock":

							if (value == null || value is System.Int64)
									this.IdWarehouseStock = (System.Int64?)value;
							OnPropertyChanged("IdWarehouseStock");
							break;
						case "IdClient":

							if (value == null || value is System.Int64)
									this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break;
						case "WarehouseStockSnapShotDate":

							if (value == null || value is System.DateTime)
									this.WarehouseStockSnapShotDate = (System.DateTime)value;
							OnPropertyChanged("WarehouseStockSnapShotDate");
							break;
						case "WarehouseStockSnapShotStatus":

							if (value == null || value is System.Int32)
									this.WarehouseStockSnapShotStatus = (System.Int32)value;
							OnPropertyChanged("WarehouseStockSnapShotStatus");
							break;
						case "IdStockServiceItem":

							if (value == null || value is System.Int64)
									this.IdStockServiceItem = (System.Int64?)value;
							OnPropertyChanged("IdStockServiceItem");
							break;
						case "WarehouseStockSnapShotLevelFullLocations":

							if (value == null || value is System.Int32)
									this.WarehouseStockSnapShotLevelFullLocations = (System.Int32?)value;
							OnPropertyChanged("WarehouseStockSnapShotLevelFullLocations");
							break;
						case "WarehouseStockSnapShotLevelFullItems":

							if (value == null || value is System.Decimal)
									this.WarehouseStockSnapShotLevelFullItems = (System.Decimal?)value;
							OnPropertyChanged("WarehouseStockSnapShotLevelFullItems");
							break;
						case "WarehouseStockSnapShotLevelOpenUnits":

							if (value == null || value is System.Decimal)
									this.WarehouseStockSnapShotLevelOpenUnits = (System.Decimal?)value;
							OnPropertyChanged("WarehouseStockSnapShotLevelOpenUnits");
							break;

						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Covers columns the entity holds that have no mapped property, such as extra
				// columns returned by a query.
				this.SetColumn(name, value);
			}
			else
			{
				// Neither the metadata nor the row knows the name, so the call fails instead of
				// ignoring it.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}	

		/// <summary>
		/// Maps to WarehouseStockSnapShots.IdWarehouseStockSnapShots
		/// </summary>
		virtual public System.Int64 IdWarehouseStockSnapShots
		{
			get
			{
				// Not nullable, so reading it while the column holds no value throws through
				// .Value.
				return this.GetSystemInt64("IdWarehouseStockSnapShots").Value;
			}

			set
			{
				if (this.SetSystemInt64("IdWarehouseStockSnapShots", value))
					this.OnPropertyChanged("IdWarehouseStockSnapShots");
			}
		}		
		
		/// <summary>
		/// Maps to WarehouseStockSnapShots.IdWarehouseStock
		/// </summary>
		virtual public System.Int64? IdWarehouseStock
		{
			get
			{
				return this.GetSystemInt64("IdWarehouseStock");
			}
			
			set
			{
				if (this.SetSystemInt64("IdWarehouseStock", value))
					this.OnPropertyChanged("IdWarehouseStock");
			}
		}
		
		/// <summary>
		/// Maps to WarehouseStockSnapShots.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				return this.GetSystemInt64("IdClient");
			}
			
			set
			{
				if (this.SetSystemInt64("IdClient", value))
					this.OnPropertyChanged("IdClient");
			}
		}
		
		/// <summary>
		/// Maps to WarehouseStockSnapShots.WarehouseStockSnapShotDate
		/// </summary>
		virtual public System.DateTime WarehouseStockSnapShotDate
		{
			get
			{
				// A stored value equal to SQL Server's smallest datetime is shown as
				// DateTime.MinValue, which undoes the clamp in the setter.
				System.DateTime data = this.GetSystemDateTime("WarehouseStockSnapShotDate").Value;
				if (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					return System.DateTime.MinValue;
				return data;
			}
			
			set
			{
				// Values below SQL Server's smallest datetime are raised to it so they can be
				// stored. Setting DateTime.MinValue therefore stores that floor, and the getter
				// turns it back into DateTime.MinValue.
				if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if (this.SetSystemDateTime("WarehouseStockSnapShotDate", value))
					this.OnPropertyChanged("WarehouseStockSnapShotDate");
			}
		}
		
		/// <summary>
		/// Maps to WarehouseStockSnapShots.WarehouseStockSnapShotStatus
		/// </summary>
		virtual public System.Int32 WarehouseStockSnapShotStatus
		{
			get
			{
				// Like the key, this column is not nullable, so an empty value throws when read.
				return this.GetSystemInt32("WarehouseStockSnapShotStatus").Value;
			}

			set
			{
				if (this.SetSystemInt32("WarehouseStockSnapShotStatus", value))
					this.OnPropertyChanged("WarehouseStockSnapShotStatus");
			}
		}		
		
		/// <summary>
		/// Maps to WarehouseStockSnapShots.IdStockServiceItem
		/// </summary>
		virtual public System.Int64? IdStockServiceItem
		{
			get
			{
				return this.GetSystemInt64("IdStockServiceItem");
			}
			
			set
			{
				if (this.SetSystemInt64("IdStockServiceItem", value))
					this.OnPropertyChanged("IdStockServiceItem");
			}
		}
		
		/// <summary>
		/// Maps to WarehouseStockSnapShots.WarehouseStockSnapShotLevelFullLocations
		/// </summary>
		virtual public System.Int32? WarehouseStockSnapShotLevelFullLocations
		{
			get
			{
				return this.GetSystemInt32("WarehouseStockSnapShotLevelFullLocations");
			}
			
			set
			{
				if (this.SetSystemInt32("WarehouseStockSnapShotLevelFullLocations", value))
					this.OnPropertyChanged("WarehouseStockSnapShotLevelFullLocations");
			}
		}
		
		/// <summary>
		/// Maps to WarehouseStockSnapShots.WarehouseStockSnapShotLevelFullItems
		/// </summary>
		virtual public System.Decimal? WarehouseStockSnapShotLevelFullItems
		{
			get
			{
				return this.GetSystemDecimal("WarehouseStockSnapShotLevelFullItems");
			}
			
			set
			{
				if (this.SetSystemDecimal("WarehouseStockSnapShotLevelFullItems", value))
					this.OnPropertyChanged("WarehouseStockSnapShotLevelFullItems");
			}
		}
		
		/// <summary>
		/// Maps to WarehouseStockSnapShots.WarehouseStockSnapShotLevelOpenUnits
		/// </summary>
		virtual public System.Decimal? WarehouseStockSnapShotLevelOpenUnits
		{
			get
			{
				return this.GetSystemDecimal("WarehouseStockSnapShotLevelOpenUnits");
			}
			
			set
			{
				if (this.SetSystemDecimal("WarehouseStockSnapShotLevelOpenUnits", value))
					this.OnPropertyChanged("WarehouseStockSnapShotLevelOpenUnits");
			}
		}

		/// <summary>
		/// Created on first use and kept in a field that is not serialized, so after
		/// deserialization it is rebuilt on the next access.
		/// </summary>
		[Browsable(false)]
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

		/// <summary>
		/// Gives every column a string view. Getters return an empty string for null and otherwise
		/// the value's ToString text. Setters parse with Convert, so text that does not parse
		/// throws a FormatException.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esWarehouseStockSnapShots entity)
			{
				this.entity = entity;
			}
			public System.String IdWarehouseStockSnapShots
			{
				get
				{
					System.Int64? data = entity.IdWarehouseStockSnapShots;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					
						// The key column cannot be null, so a null or empty string is ignored and
						// leaves the current key unchanged.
						if (value != null && value.Length > 0) entity.IdWarehouseStockSnapShots = Convert.ToInt64(value);
				}
			}
				
			public System.String IdWarehouseStock
			{
				get
				{
					System.Int64? data = entity.IdWarehouseStock;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Nullable columns do the opposite: a null or empty string clears the value to
					// null.
					if (value == null || value.Length == 0) entity.IdWarehouseStock = null;
					else entity.IdWarehouseStock = Convert.ToInt64(value);
				}
			}
				
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0) entity.IdClient = null;
					else entity.IdClient = Convert.ToInt64(value);
				}
			}
				
			public System.String WarehouseStockSnapShotDate
			{
				get
				{
					System.DateTime? data = entity.WarehouseStockSnapShotDate;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					
						// Parsing uses Convert.ToDateTime with the current culture. The parsed
						// value still goes through the entity setter, so dates below the SQL floor
						// are raised to it.
						if (value != null && value.Length > 0) entity.WarehouseStockSnapShotDate = Convert.ToDateTime(value);
				}
			}
				
			public System.String WarehouseStockSnapShotStatus
			{
				get
				{
					System.Int32? data = entity.WarehouseStockSnapShotStatus;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					
						// Like the key and the date, the status is not nullable, so empty text
						// leaves it unchanged.
						if (value != null && value.Length > 0) entity.WarehouseStockSnapShotStatus = Convert.ToInt32(value);
				}
			}
				
			public System.String IdStockServiceItem
			{
				get
				{
					System.Int64? data = entity.IdStockServiceItem;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0) entity.IdStockServiceItem = null;
					else entity.IdStockServiceItem = Convert.ToInt64(value);
				}
			}
				
			public System.String WarehouseStockSnapShotLevelFullLocations
			{
				get
				{
					System.Int32? data = entity.WarehouseStockSnapShotLevelFullLocations;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0) entity.WarehouseStockSnapShotLevelFullLocations = null;
					else entity.WarehouseStockSnapShotLevelFullLocations = Convert.ToInt32(value);
				}
			}
				
			public System.String WarehouseStockSnapShotLevelFullItems
			{
				get
				{
					System.Decimal? data = entity.WarehouseStockSnapShotLevelFullItems;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0) entity.WarehouseStockSnapShotLevelFullItems = null;
					else entity.WarehouseStockSnapShotLevelFullItems = Convert.ToDecimal(value);
				}
			}
				
			public System.String WarehouseStockSnapShotLevelOpenUnits
			{
				get
				{
					System.Decimal? data = entity.WarehouseStockSnapShotLevelOpenUnits;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0) entity.WarehouseStockSnapShotLevelOpenUnits = null;
					else entity.WarehouseStockSnapShotLevelOpenUnits = Convert.ToDecimal(value);
				}
			}
			

			private esWarehouseStockSnapShots entity;
		}

		[NonSerialized]
		private esStrings esstrings;

		/// <summary>
		/// Every property lookup in this class, including SetProperty and GetColumnLength, reads
		/// column information from this shared metadata.
		/// </summary>
		override protected IMetadata Meta
		{
			get
			{
				return WarehouseStockSnapShotsMetadata.Meta();
			}
		}
		
		
		
		/// <summary>
		/// The lazily created query takes the entity's current connection name; calling
		/// ForceDataBaseGroup after the first access does not rename it.
		/// </summary>
		public WarehouseStockSnapShotsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new WarehouseStockSnapShotsQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}

				return this.query;
			}
		}
		
		
		public bool Load(WarehouseStockSnapShotsQuery query)
		{
			DateTime dtStart = DateTime.UtcNow;
			
			// The query must be stored before Query is read below; otherwise the getter would
			// return the older cached query.
			this.query = query;
			
			// Attaches OnQueryLoaded so the loaded row fills this entity, and gives the query the
			// entity's connection only when it has none of its own.
			this.InitQuery(this.query);
			bool retVal = this.Query.Load();
			
			DateTime dtEnd = DateTime.UtcNow;
			// Logs a record count of 1 whatever the outcome, together with the last SQL text the
			// query ran.
			WarehouseStockSnapShots.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			
			return retVal;
		}
		
		
		/// <summary>
		/// Shared by Query and Load, so every query this entity runs reports back through the same
		/// load callback.
		/// </summary>
		protected void InitQuery(WarehouseStockSnapShotsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		
		#region GetColumnLength
		/// <summary>
		/// Returns 0 for names that are not mapped; otherwise the column's CharacterMaxLength cast
		/// to int.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			if (col != null)
			{
				return (int)col.CharacterMaxLength;
			}
			return 0;
		}
		#endregion
	}
}
