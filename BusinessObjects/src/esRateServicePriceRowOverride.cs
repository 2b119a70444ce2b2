/*
 * Maps one row of the RateServicePriceRowOverride table onto typed properties for the EntitySpaces
 * entity base, and routes its database access through connection names that SessionData picks. The
 * constructor and ForceDataBaseGroup set the entity's connection name from the SQL1 category and
 * the current database group. LoadByPrimaryKey then loads either through a
 * RateServicePriceRowOverrideQuery or through the framework's primary-key stored procedure. The
 * query is cached in a private field, and InitQuery wires it to this entity so its results fill
 * this object. SetProperty takes loosely typed input and sends text through the nested esStrings
 * wrapper, which parses it into the typed properties.
 */
using System;
using DataAccess;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esRateServicePriceRowOverride : esEntity
	{
		/// <summary>
		/// Database group passed to GetSqlConnName. It stays 0 until ForceDataBaseGroup changes it,
		/// and LoadByPrimaryKeyDynamic copies it into the query it builds.
		/// </summary>
		internal int forceDatabaseGroup = 0;

        public esRateServicePriceRowOverride()
		{
            // Field initializers run before this body, so the name here is always chosen for group
            // 0; a later ForceDataBaseGroup call recomputes it.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1,this.forceDatabaseGroup, "RateServicePriceRowOverride", "Constructor");

		}

        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            // Only the entity's connection name changes here; a query already cached in the query
            // field keeps the name it was given when it was created.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1,this.forceDatabaseGroup, "RateServicePriceRowOverride", "ForceDataBaseGroup");
        }



        public object GetColumn(string columnName)
        {
            return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
        }

        public virtual bool LoadByPrimaryKey(System.Int64 idRateServicePriceRowOverride)
        {
            // The path comes from the connection's configured access type: DynamicSQL builds a
            // query, and any other value calls the stored procedure.
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(idRateServicePriceRowOverride);
            else
                return LoadByPrimaryKeyStoredProcedure(idRateServicePriceRowOverride);

        }
        /// <summary>
        /// Same dispatch, but the caller picks the access type instead of the connection setting.
        /// </summary>
        public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idRateServicePriceRowOverride)
        {
            if (sqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(idRateServicePriceRowOverride);
            else
                return LoadByPrimaryKeyStoredProcedure(idRateServicePriceRowOverride);
        }

        private bool LoadByPrimaryKeyDynamic(System.Int64 idRateServicePriceRowOverride)
        {
            RateServicePriceRowOverrideQuery query = new RateServicePriceRowOverrideQuery();
            // The group must be set before ReadWriteDb, because ReadWriteDb builds the connection
            // name from the query's current group; in the reverse order the name would be built
            // for group 0.
            query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.ReadWriteDb();
            // Keeps the entity's connection name equal to the query's, so both use the same SQL1
            // name for this group.
            this.es.Connection.Name = query.es2.Connection.Name;
            query.Where(query.IdRateServicePriceRowOverride == idRateServicePriceRowOverride);
            // Load replaces any cached query with this one and returns its load result.
            return Load(query);
        }

        private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idRateServicePriceRowOverride)
        {
            esParameters parms = new esParameters();
            // The parameter name must match the stored procedure's parameter; the procedure name
            // comes from the framework's spLoadByPrimaryKey.
            parms.Add("IdRateServicePriceRowOverride", idRateServicePriceRowOverride);
            return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }

        public override void SetProperties(System.Collections.IDictionary values)
        {
            // Keys are applied in the dictionary's enumeration order, so an unknown name throws
            // after the earlier keys have already been set.
            foreach (string propertyName in values.Keys)
            {
				this.SetProperty(propertyName, values[propertyName]);
            }
        }

        public override void SetProperty(string name, object value)
        {
            // Names are looked up as property names first. Names known only as columns go to
            // SetColumn unchanged, and any other name throws.
            if (Meta.Columns.FindByPropertyName(name) != null)
            {
				// Null also takes this string branch. The two decimal columns become null, while
				// the Id, Guid and status columns ignore null or empty text and keep their value.
				// For example, SetProperty("IdClient", "42") is parsed to 42 through esStrings.
				if (value == null || value is System.String) { 
					switch (name) {
						case "IdRateServicePriceRowOverride": this.str.IdRateServicePriceRowOverride = (string)value; break;
						case "RateServicePriceRowUniqueOverride": this.str.RateServicePriceRowUniqueOverride = (string)value; break;
						case "RateServicePriceRowOverrideRate": this.str.RateServicePriceRowOverrideRate = (string)value; break;
						case "RateServicePriceRowOverrideStatus": this.str.RateServicePriceRowOverrideStatus = (string)value; break;
						case "IdClient": this.str.IdClient = (string)value; break;
						case "IdRateSchedule": this.str.IdRateSchedule = (string)value; break;
						case "RateServicePriceRowOverrideMinCharge": this.str.RateServicePriceRowOverrideMinCharge = (string)value; break;
					}					
				}
				else {
					switch (name) {
						// A value of another type, such as an int for this Int64 column, skips the
						// assignment but still raises the change notification.
						case "IdRateServicePriceRowOverride": 
							if (value == null || value is System.Int64)
								this.IdRateServicePriceRowOverride = (System.Int64)value;
							this.OnPropertyChanged("IdRateServicePriceRowOverride");
							break; 
						case "RateServicePriceRowUniqueOverride": 
							if (value == null || value is System.Guid)
								this.RateServicePriceRowUniqueOverride = (System.Guid)value;
							this.OnPropertyChanged("RateServicePriceRowUniqueOverride");
							break; 
						case "RateServicePriceRowOverrideRate": 
							if (value == null || value is System.Decimal)
								this.RateServicePriceRowOverrideRate = (System.Decimal?)value;
							this.OnPropertyChanged("RateServicePriceRowOverrideRate");
							break; 
						case "RateServicePriceRowOverrideStatus": 
							if (value == null || value is System.Int32)
								this.RateServicePriceRowOverrideStatus = (System.Int32)value;
							this.OnPropertyChanged("RateServicePriceRowOverrideStatus");
							break; 
						case "IdClient": 
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64)value;
							this.OnPropertyChanged("IdClient");
							break; 
						case "IdRateSchedule": 
							if (value == null || value is System.Int64)
								this.IdRateSchedule = (System.Int64)value;
							this.OnPropertyChanged("IdRateSchedule");
							break; 
						case "RateServicePriceRowOverrideMinCharge": 
							if (value == null || value is System.Decimal)
								this.RateServicePriceRowOverrideMinCharge = (System.Decimal?)value;
							this.OnPropertyChanged("RateServicePriceRowOverrideMinCharge");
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
		/// Maps to RateServicePriceRowOverride.IdRateServicePriceRowOverride
		/// </summary>
		virtual public System.Int64 IdRateServicePriceRowOverride
		{
			get
			{
				// Reading throws InvalidOperationException if the base returns an empty nullable,
				// for example before the column is loaded or set.
				return base.GetSystemInt64(RateServicePriceRowOverrideMetadata.ColumnNames.IdRateServicePriceRowOverride).Value;
			}
			
			set
			{
				// The change event is raised only when the base setter returns true.
				if( base.SetSystemInt64(RateServicePriceRowOverrideMetadata.ColumnNames.IdRateServicePriceRowOverride, value) )
				{
					this.OnPropertyChanged("IdRateServicePriceRowOverride");
				}
			}
		}
		
		/// <summary>
		/// Maps to RateServicePriceRowOverride.RateServicePriceRowUniqueOverride
		/// </summary>
		virtual public System.Guid RateServicePriceRowUniqueOverride
		{
			get
			{
				return base.GetSystemGuid(RateServicePriceRowOverrideMetadata.ColumnNames.RateServicePriceRowUniqueOverride).Value;
			}
			
			set
			{
				if( base.SetSystemGuid(RateServicePriceRowOverrideMetadata.ColumnNames.RateServicePriceRowUniqueOverride, value) )
				{
					this.OnPropertyChanged("RateServicePriceRowUniqueOverride");
				}
			}
		}
		
		/// <summary>
		/// Maps to RateServicePriceRowOverride.RateServicePriceRowOverrideRate
		/// </summary>
		virtual public System.Decimal? RateServicePriceRowOverrideRate
		{
			get
			{
				// This is a nullable column, so unlike the Int64, Int32 and Guid properties this
				// getter returns null instead of throwing when no value is held.
				return base.GetSystemDecimal(RateServicePriceRowOverrideMetadata.ColumnNames.RateServicePriceRowOverrideRate);
			}
			
			set
			{
				if( base.SetSystemDecimal(RateServicePriceRowOverrideMetadata.ColumnNames.RateServicePriceRowOverrideRate, value) )
				{
					this.OnPropertyChanged("RateServicePriceRowOverrideRate");
				}
			}
		}
		
		/// <summary>
		/// Maps to RateServicePriceRowOverride.RateServicePriceRowOverrideStatus
		/// </summary>
		virtual public System.Int32 RateServicePriceRowOverrideStatus
		{
			get
			{
				return base.GetSystemInt32(RateServicePriceRowOverrideMetadata.ColumnNames.RateServicePriceRowOverrideStatus).Value;
			}
			
			set
			{
				if( base.SetSystemInt32(RateServicePriceRowOverrideMetadata.ColumnNames.RateServicePriceRowOverrideStatus, value) )
				{
					this.OnPropertyChanged("RateServicePriceRowOverrideStatus");
				}
			}
		}
		
		/// <summary>
		/// Maps to RateServicePriceRowOverride.IdClient
		/// </summary>
		virtual public System.Int64 IdClient
		{
			get
			{
				return base.GetSystemInt64(RateServicePriceRowOverrideMetadata.ColumnNames.IdClient).Value;
			}
			
			set
			{
				if( base.SetSystemInt64(RateServicePriceRowOverrideMetadata.ColumnNames.IdClient, value) )
				{
					this.OnPropertyChanged("IdClient");
				}
			}
		}
		
		/// <summary>
		/// Maps to RateServicePriceRowOverride.IdRateSchedule
		/// </summary>
		virtual public System.Int64 IdRateSchedule
		{
			get
			{
				return base.GetSystemInt64(RateServicePriceRowOverrideMetadata.ColumnNames.IdRateSchedule).Value;
			}
			
			set
			{
				if( base.SetSystemInt64(RateServicePriceRowOverrideMetadata.ColumnNames.IdRateSchedule, value) )
				{
					this.OnPropertyChanged("IdRateSchedule");
				}
			}
		}
		
		/// <summary>
		/// Maps to RateServicePriceRowOverride.RateServicePriceRowOverrideMinCharge
		/// </summary>
		virtual public System.Decimal? RateServicePriceRowOverrideMinCharge
		{
			get
			{
				return base.GetSystemDecimal(RateServicePriceRowOverrideMetadata.ColumnNames.RateServicePriceRowOverrideMinCharge);
			}
			
			set
			{
				if( base.SetSystemDecimal(RateServicePriceRowOverrideMetadata.ColumnNames.RateServicePriceRowOverrideMinCharge, value) )
				{
					this.OnPropertyChanged("RateServicePriceRowOverrideMinCharge");
				}
			}
		}
		
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created on first use and then cached. The backing field is NonSerialized, so
				// after deserialization a new wrapper is built on the next access.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
		
		#region Query Logic
		protected void InitQuery(RateServicePriceRowOverrideQuery query)
		{
			// Pointing OnLoadDelegate at this entity makes the rows the query loads populate this
			// object.
			query.OnLoadDelegate = this.OnQueryLoaded;
			// A query that already has a connection keeps it; only a query without one takes the
			// entity's connection.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}

	    protected override IMetadata Meta
	    {
	        get
	        {
	            return RateServicePriceRowOverrideMetadata.Meta();
	        }
	    }	
		
		
		
		public RateServicePriceRowOverrideQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new RateServicePriceRowOverrideQuery();
					// The name is copied before InitQuery so the new query uses the same
					// connection name as the entity.
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}
		
		
		public bool Load(RateServicePriceRowOverrideQuery query)
		{
            DateTime timeStart = System.DateTime.UtcNow;
			// The given query replaces the cached one, so later Query reads return it.
			this.query = query;
			this.InitQuery(this.query);
			bool r = this.Query.Load();
            DateTime timeEnd = System.DateTime.UtcNow;
            // Logged with a row count of 1 whatever the result, together with the SQL text the
            // query last ran.
            RateServicePriceRowOverride.LogDatabasePerformance(timeStart, timeEnd, QueryTypes.Load, 1, Query.es.LastQuery);
            return r;
		}
		
		private RateServicePriceRowOverrideQuery query;		
		#endregion
		
    	#region MaxLengthByPropertyName...
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata cm = Meta.Columns.FindByPropertyName(columnName);
			if (cm != null)
			{
				// The metadata's CharacterMaxLength is cast to int. Unknown property names give 0,
				// so GetColumnLength("NoSuchName") returns 0.
				return (int)cm.CharacterMaxLength;
			}
			else
			{
				return 0;
			}
		}
    	#endregion
		
    	#region String Properties
    	
    	/// <summary>
    	/// Text view of the entity's columns. Each property converts between a string and the
    	/// entity's typed value, reading and writing through the stored entity.
    	/// </summary>
    	[Serializable]
    	public sealed class esStrings
    	{
    		public esStrings(esRateServicePriceRowOverride entity) 
			{
				this.entity = entity;
			}
			
			public System.String IdRateServicePriceRowOverride
			{
				get
				{
					System.Int64? data = entity.IdRateServicePriceRowOverride;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					// Null or empty text leaves the Id unchanged. Any other text goes to
					// Convert.ToInt64, which throws FormatException for non-numeric input such as
					// "abc".
					if(value != null && value.Length > 0)
					{
						entity.IdRateServicePriceRowOverride = Convert.ToInt64(value);
					}
				}			
			}
			
			public System.String RateServicePriceRowUniqueOverride
			{
				get
				{
					System.Guid? data = entity.RateServicePriceRowUniqueOverride;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value != null && value.Length > 0)
					{
						// new Guid throws FormatException when the text is not in a GUID format.
						entity.RateServicePriceRowUniqueOverride = new System.Guid(value);
					}
				}			
			}
			
			public System.String RateServicePriceRowOverrideRate
			{
				get
				{
					System.Decimal? data = entity.RateServicePriceRowOverrideRate;
					// Decimal text follows the current culture, so 12.5 reads as "12,5" under a
					// culture that uses a decimal comma.
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					// Unlike the Id and status columns, empty text clears the rate to null.
					if(value == null || value.Length == 0)
						entity.RateServicePriceRowOverrideRate = null;
					else
					{
						// Convert.ToDecimal parses with the current culture, matching the format
						// the getter produces.
						entity.RateServicePriceRowOverrideRate = Convert.ToDecimal(value);
					}
				}			
			}
			
			public System.String RateServicePriceRowOverrideStatus
			{
				get
				{
					System.Int32? data = entity.RateServicePriceRowOverrideStatus;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value != null && value.Length > 0)
					{
						entity.RateServicePriceRowOverrideStatus = Convert.ToInt32(value);
					}
				}			
			}
			
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value != null && value.Length > 0)
					{
						entity.IdClient = Convert.ToInt64(value);
					}
				}			
			}
			
			public System.String IdRateSchedule
			{
				get
				{
					System.Int64? data = entity.IdRateSchedule;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value != null && value.Length > 0)
					{
						entity.IdRateSchedule = Convert.ToInt64(value);
					}
				}			
			}
			
			public System.String RateServicePriceRowOverrideMinCharge
			{
				get
				{
					System.Decimal? data = entity.RateServicePriceRowOverrideMinCharge;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					// Empty or null text clears the minimum charge, the same as the rate column.
					if(value == null || value.Length == 0)
						entity.RateServicePriceRowOverrideMinCharge = null;
					else
					{
						entity.RateServicePriceRowOverrideMinCharge = Convert.ToDecimal(value);
					}
				}			
			}
			

			/// <summary>
			/// Back-reference set once by the constructor; every property read and write goes
			/// through it.
			/// </summary>
			private esRateServicePriceRowOverride entity;
		}
		#endregion
		
		[NonSerialized]
		private esStrings esstrings = null;
	}
}
