/*
 * An abstract entity that holds one ZonePolygon row and moves its column values to and from the
 * EntitySpaces base class. It keeps typed properties, a string view (esStrings), a primary key
 * load and a cached query. The connection name comes from SessionData and depends on
 * forceDatabaseGroup. Because the constructor and ForceDataBaseGroup set that name, and the Query
 * property copies it only when it first creates the query, ForceDataBaseGroup must be called
 * before Query is first read for the group to apply there. Loads that go through
 * Load(ZonePolygonQuery) are timed and passed to ZonePolygon.LogDatabasePerformance.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esZonePolygon : esEntity
	{
	   /// <summary>
	   /// Field initializers run before this body, so forceDatabaseGroup is still 0 here. The
	   /// connection name is therefore the one SessionData returns for group 0 until
	   /// ForceDataBaseGroup is called.
	   /// </summary>
	   public esZonePolygon() 
	   {
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ZonePolygon", "Constructor");
	   }

		/// <summary>
		/// Stores the group and recomputes the entity's connection name. LoadByPrimaryKeyDynamic
		/// reads the stored group, so call this before loading. A query already cached by the Query
		/// property keeps its old connection name.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{ 
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ZonePolygon", "ForceDataBaseGroup");
		}
		
		/// <summary>
		/// This hides the base GetColumn rather than overriding it. It hands the base value and the
		/// column name to GlobalMetadata.GetColumnCheck and returns whatever that gives back.
		/// </summary>
		public object GetColumn(string columnName)
	    {
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		#region LoadByPrimaryKey
		
		/// <summary>
		/// The load path follows the connection's configured SqlAccessType. Every value other than
		/// DynamicSQL goes to the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(long idZonePolygon)
		{
            if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
                return this.LoadByPrimaryKeyDynamic(idZonePolygon);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idZonePolygon);
		}
		
        /// <summary>
        /// Same choice as the overload above, but the caller's sqlAccessType decides and the
        /// connection's own setting is ignored.
        /// </summary>
        public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, long idZonePolygon)
		{
            if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idZonePolygon);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idZonePolygon);
		}

        private bool LoadByPrimaryKeyDynamic(long idZonePolygon)
		{
			// A new query is built on every call. It does not reuse the cached one, so the forced
			// group and ReadWriteDb apply to this load only.
			ZonePolygonQuery query = new ZonePolygonQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
            // Copies the query's connection name onto the entity, so the entity and the query it
            // loads from share one connection name.
            this.es.Connection.Name = query.es2.Connection.Name;

			query.Where(query.IdZonePolygon == idZonePolygon);
			
			// Load stores this query as the cached query, times the call and returns the result of
			// Query.Load.
			return this.Load(query);
		}
		
		/// <summary>
		/// This path does not go through Load(ZonePolygonQuery), so nothing is logged for
		/// performance. It also does not reapply forceDatabaseGroup; it runs on the entity's
		/// current connection name.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(long idZonePolygon)
		{
            EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			// The single parameter is named IdZonePolygon for the procedure named in
			// es.spLoadByPrimaryKey.
			parms.Add("IdZonePolygon", idZonePolygon);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
        /// <summary>
        /// Sets the properties specified in the supplied IDictionary. Any property name that matches
        /// a column name and/or property name will be set to the provided value.
        /// </summary>
        /// <param name="values"></param>
        public override void SetProperties(IDictionary values)
        {
            // The foreach casts each key to string, so a key that is not a string throws
            // InvalidCastException. An unknown name makes SetProperty throw, and properties set
            // earlier in the loop stay set.
            foreach (string propertyName in values.Keys)
            {
                this.SetProperty(propertyName, values[propertyName]);
            }
        }

        /// <summary>
        /// Sets the specified property/column to the provided value.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        public override void SetProperty(string name, object value)
        {
            // Names found in the metadata take the typed path. Any other name falls through to a
            // raw column write further down.
            if (Meta.Columns.FindByPropertyName(name) != null)
            {
                // Null and string values go through the esStrings parsers. For example, "42" for
                // IdZone becomes 42 through Convert.ToInt64, and null clears IdZone but leaves
                // IdZonePolygon unchanged.
                if (value == null || value is System.String)
                {
                    switch (name)
                    {
					case "IdZonePolygon": this.str.IdZonePolygon = (string)value; break; 						
					case "IdZone": this.str.IdZone = (string)value; break; 						
					case "IdClient": this.str.IdClient = (string)value; break; 						
					case "ZonePolygonPath": this.str.ZonePolygonPath = (string)value; break; 						
					case "ZonePolygonStatus": this.str.ZonePolygonStatus = (string)value; break; 						
					case "ZonePolygonCreatedDate": this.str.ZonePolygonCreatedDate = (string)value; break; 						
					case "ZonePolygonCreatedIdUser": this.str.ZonePolygonCreatedIdUser = (string)value; break; 						
					case "ZonePolygonTopmost": this.str.ZonePolygonTopmost = (string)value; break; 						
					case "ZonePolygonBottomMost": this.str.ZonePolygonBottomMost = (string)value; break; 						
					case "ZonePolygonLeftMost": this.str.ZonePolygonLeftMost = (string)value; break; 						
					case "ZonePolygonRightMost": this.str.ZonePolygonRightMost = (string)value; break; 						


						default:
                        break;
                    }
                }
                else
                {
                    // Non-string values are assigned only when their runtime type matches exactly.
                    // An int 5 for IdZone is not Int64, so nothing is assigned. ZonePolygonPath
                    // has no case here, so a non-string value for it is ignored.
                    switch (name)
                    {
                        // OnPropertyChanged below runs even when no assignment happened. When the
                        // setter did change the value, the event is raised a second time.
                        case "IdZonePolygon":
                            if (value is System.Int64)
                                this.IdZonePolygon = (System.Int64)value;
                            OnPropertyChanged("IdZonePolygon");
                            break;
                        case "IdZone":
                            if (value is System.Int64)
                                this.IdZone = (System.Int64?)value;
                            OnPropertyChanged("IdZone");
                            break;
                        case "IdClient":
                            if (value is System.Int64)
                                this.IdClient = (System.Int64?)value;
                            OnPropertyChanged("IdClient");
                            break;
                        case "ZonePolygonStatus":
                            if (value is System.Int32)
                                this.ZonePolygonStatus = (System.Int32)value;
                            OnPropertyChanged("ZonePolygonStatus");
                            break;
                        case "ZonePolygonCreatedDate":
                            if (value is System.DateTime)
                                this.ZonePolygonCreatedDate = (System.DateTime)value;
                            OnPropertyChanged("ZonePolygonCreatedDate");
                            break;
                        case "ZonePolygonCreatedIdUser":
                            if (value is System.Int64)
                                this.ZonePolygonCreatedIdUser = (System.Int64?)value;
                            OnPropertyChanged("ZonePolygonCreatedIdUser");
                            break;
                        case "ZonePolygonTopmost":
                            if (value is System.Decimal)
                                this.ZonePolygonTopmost = (System.Decimal)value;
                            OnPropertyChanged("ZonePolygonTopmost");
                            break;
                        case "ZonePolygonBottomMost":
                            if (value is System.Decimal)
                                this.ZonePolygonBottomMost = (System.Decimal)value;
                            OnPropertyChanged("ZonePolygonBottomMost");
                            break;
                        case "ZonePolygonLeftMost":
                            if (value is System.Decimal)
                                this.ZonePolygonLeftMost = (System.Decimal)value;
                            OnPropertyChanged("ZonePolygonLeftMost");
                            break;
                        case "ZonePolygonRightMost":
                            if (value is System.Decimal)
                                this.ZonePolygonRightMost = (System.Decimal)value;
                            OnPropertyChanged("ZonePolygonRightMost");
                            break;

                        default:
                            break;
                    }
                }
            }
            else
            {
                // A name that is a column but not a property is written directly. Anything else
                // throws with the name in the message.
                if (this.ContainsColumn(name))
                    this.SetColumn(name, value);
                else
                    throw new Exception("SetProperty Error: '" + name + "' not found");
            }
        }
        
        #region Properties
        			
		/// <summary>
		/// Maps to ZonePolygon.IdZonePolygon
		/// </summary>
		virtual public System.Int64 IdZonePolygon
		{
			get
			{
				// Value on the nullable result throws InvalidOperationException when the column
				// holds null, for example on a new entity before the key is set.
				return base.GetSystemInt64("IdZonePolygon").Value;
			}
			
			set
			{
				// The change event fires only when the base setter returns true.
				if(base.SetSystemInt64("IdZonePolygon", value))
					OnPropertyChanged("IdZonePolygon");
			}
		}
		
		/// <summary>
		/// Maps to ZonePolygon.IdZone
		/// </summary>
		virtual public System.Int64? IdZone
		{
			get
			{
				// Nullable columns return the base value as is, null included.
				return base.GetSystemInt64("IdZone");
			}
			
			set
			{
				if(base.SetSystemInt64("IdZone", value))
					OnPropertyChanged("IdZone");
			}
		}
		
		/// <summary>
		/// Maps to ZonePolygon.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64("IdClient");
			}
			
			set
			{
				if(base.SetSystemInt64("IdClient", value))
					OnPropertyChanged("IdClient");
			}
		}
		
		/// <summary>
		/// Maps to ZonePolygon.ZonePolygonPath
		/// </summary>
		virtual public System.String ZonePolygonPath
		{
			get
			{
				System.String data = base.GetSystemString("ZonePolygonPath");
				// Null is returned as the empty string, so this getter never yields null even
				// after str.ZonePolygonPath stores null.
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				// Use the column's meta data to enforce the MaxLength value
				EntitySpaces.Interfaces.esColumnMetadata meta = this.Meta.Columns.FindByPropertyName("ZonePolygonPath");			   
				// Without metadata the value is stored untruncated. With a positive max, a longer
				// value is cut; for example, with a max of 10 a 15-character string keeps its
				// first 10 characters. A max of 0 or less stores the value whole.
				if (meta != null)
				{
					int max = (int)meta.CharacterMaxLength;
					if (value != null && value.Length > max && max > 0)
						value = value.Substring(0, max);
				}

				if(base.SetSystemString("ZonePolygonPath", value))
					OnPropertyChanged("ZonePolygonPath");
			}
		}
		
		/// <summary>
		/// Maps to ZonePolygon.ZonePolygonStatus
		/// </summary>
		virtual public System.Int32 ZonePolygonStatus
		{
			get
			{
				return base.GetSystemInt32("ZonePolygonStatus").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("ZonePolygonStatus", value))
					OnPropertyChanged("ZonePolygonStatus");
			}
		}
		
		/// <summary>
		/// Maps to ZonePolygon.ZonePolygonCreatedDate
		/// </summary>
		virtual public System.DateTime ZonePolygonCreatedDate
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime("ZonePolygonCreatedDate");
				// A stored SqlDateTime.MinValue is read back as DateTime.MinValue. A null column
				// does not match that value, so data.Value then throws.
				return data == System.Data.SqlTypes.SqlDateTime.MinValue.Value ? System.DateTime.MinValue : data.Value;
			}
			
			set
			{
				// Values below SqlDateTime.MinValue are raised to it. Together with the getter,
				// DateTime.MinValue written here reads back as DateTime.MinValue.
				if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime("ZonePolygonCreatedDate", value))
					OnPropertyChanged("ZonePolygonCreatedDate");
			}
		}
		
		/// <summary>
		/// Maps to ZonePolygon.ZonePolygonCreatedIdUser
		/// </summary>
		virtual public System.Int64? ZonePolygonCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64("ZonePolygonCreatedIdUser");
			}
			
			set
			{
				if(base.SetSystemInt64("ZonePolygonCreatedIdUser", value))
					OnPropertyChanged("ZonePolygonCreatedIdUser");
			}
		}
		
		/// <summary>
		/// Maps to ZonePolygon.ZonePolygonTopmost
		/// </summary>
		virtual public decimal ZonePolygonTopmost
		{
			get
			{
				// As with the other non-nullable getters, a null column throws here. The same
				// holds for the other three decimal bounds.
				return base.GetSystemDecimal("ZonePolygonTopmost").Value;
			}
			
			set
			{
				if(base.SetSystemDecimal("ZonePolygonTopmost", value))
					OnPropertyChanged("ZonePolygonTopmost");
			}
		}
		
		/// <summary>
		/// Maps to ZonePolygon.ZonePolygonBottomMost
		/// </summary>
		virtual public decimal ZonePolygonBottomMost
		{
			get
			{
				return base.GetSystemDecimal("ZonePolygonBottomMost").Value;
			}
			
			set
			{
				if(base.SetSystemDecimal("ZonePolygonBottomMost", value))
					OnPropertyChanged("ZonePolygonBottomMost");
			}
		}
		
		/// <summary>
		/// Maps to ZonePolygon.ZonePolygonLeftMost
		/// </summary>
		virtual public decimal ZonePolygonLeftMost
		{
			get
			{
				return base.GetSystemDecimal("ZonePolygonLeftMost").Value;
			}
			
			set
			{
				if(base.SetSystemDecimal("ZonePolygonLeftMost", value))
					OnPropertyChanged("ZonePolygonLeftMost");
			}
		}
		
		/// <summary>
		/// Maps to ZonePolygon.ZonePolygonRightMost
		/// </summary>
		virtual public decimal ZonePolygonRightMost
		{
			get
			{
				return base.GetSystemDecimal("ZonePolygonRightMost").Value;
			}
			
			set
			{
				if(base.SetSystemDecimal("ZonePolygonRightMost", value))
					OnPropertyChanged("ZonePolygonRightMost");
			}
		}
		
		#endregion
		
		#region Structs
		[BrowsableAttribute(false)]
		public esStrings str
		{
			get
			{
				// Created lazily. esstrings is NonSerialized, so after deserialization it is null
				// and is rebuilt here on first use.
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
			/// <summary>
			/// Wraps the entity. Getters format its typed properties with the current culture, and
			/// setters parse text back into them.
			/// </summary>
			public esStrings(esZonePolygon entity) 
			{ 
				this.entity = entity; 
			}
			
	
			public System.String IdZonePolygon
			{
				get
				{
					System.Int64? data = entity.IdZonePolygon;
					// entity.IdZonePolygon is non-nullable, so data is never null here and the
					// value is always formatted.
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
				           // Null or empty text leaves the key unchanged. Text that is not a
				           // number, such as "abc", throws FormatException from Convert.ToInt64.
				           if (value != null && value.Length > 0) entity.IdZonePolygon = Convert.ToInt64(value);
				}
			}
			
			public System.String IdZone
			{
				get
				{
					System.Int64? data = entity.IdZone;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// For nullable columns, empty or null text clears the value to null instead of
					// leaving it unchanged.
					if(string.IsNullOrEmpty(value))
						entity.IdZone = null;
					else
						entity.IdZone = Convert.ToInt64(value);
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
					if(string.IsNullOrEmpty(value))
						entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64(value);
				}
			}
			
			public System.String ZonePolygonPath
			{
				get
				{
					System.String data = entity.ZonePolygonPath;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Empty text is stored as null, which the entity's ZonePolygonPath getter then
					// returns as the empty string.
					if(string.IsNullOrEmpty(value))
						entity.ZonePolygonPath = null;
					else
						entity.ZonePolygonPath = Convert.ToString(value);
				}
			}
			
			public System.String ZonePolygonStatus
			{
				get
				{
					System.Int32? data = entity.ZonePolygonStatus;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
				           if (value != null && value.Length > 0) entity.ZonePolygonStatus = Convert.ToInt32(value);
				}
			}
			
			public System.String ZonePolygonCreatedDate
			{
				get
				{
					System.DateTime? data = entity.ZonePolygonCreatedDate;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
				           // Parsing uses the current culture, matching the getter's ToString, so
				           // text round-trips only within the same culture.
				           if (value != null && value.Length > 0) entity.ZonePolygonCreatedDate = Convert.ToDateTime(value);
				}
			}
			
			public System.String ZonePolygonCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.ZonePolygonCreatedIdUser;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.ZonePolygonCreatedIdUser = null;
					else
						entity.ZonePolygonCreatedIdUser = Convert.ToInt64(value);
				}
			}
			
			public System.String ZonePolygonTopmost
			{
				get
				{
					System.Decimal? data = entity.ZonePolygonTopmost;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
				           // Empty text is ignored, because this column is non-nullable and has no
				           // null to store. The other decimal bounds follow the same rule.
				           if (value != null && value.Length > 0) entity.ZonePolygonTopmost = Convert.ToDecimal(value);
				}
			}
			
			public System.String ZonePolygonBottomMost
			{
				get
				{
					System.Decimal? data = entity.ZonePolygonBottomMost;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
				           if (value != null && value.Length > 0) entity.ZonePolygonBottomMost = Convert.ToDecimal(value);
				}
			}
			
			public System.String ZonePolygonLeftMost
			{
				get
				{
					System.Decimal? data = entity.ZonePolygonLeftMost;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
				           if (value != null && value.Length > 0) entity.ZonePolygonLeftMost = Convert.ToDecimal(value);
				}
			}
			
			public System.String ZonePolygonRightMost
			{
				get
				{
					System.Decimal? data = entity.ZonePolygonRightMost;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
				           if (value != null && value.Length > 0) entity.ZonePolygonRightMost = Convert.ToDecimal(value);
				}
			}
			

			/// <summary>
			/// Back reference set once by the constructor. Every getter and setter reads or writes
			/// through it.
			/// </summary>
			private esZonePolygon entity;
		}
		#endregion
		
		#region Query Logic
        protected void InitQuery(ZonePolygonQuery query)
        {
            // Registers this entity's OnQueryLoaded as the query's load callback.
            query.OnLoadDelegate = this.OnQueryLoaded;
            // A connection the query already has is kept. Only a query without one borrows the
            // entity's connection.
            if (!query.es2.HasConnection)
            {
                query.es2.Connection = ((IEntity)this).Connection;
            }
        }

        /// <summary>
        /// Replaces any cached query with the given one before loading. A later Query read returns
        /// this query and not a fresh one.
        /// </summary>
        public bool Load(ZonePolygonQuery query)
        {
            DateTime queryStart = DateTime.UtcNow;  
        
            this.query = query;
            this.InitQuery(this.query);
            // this.query was just assigned, so the Query getter returns it without creating a new
            // query.
            bool retVal = this.Query.Load();

            DateTime queryStop = DateTime.UtcNow;
            
            // Logging runs whether Load returned true or false, with a row count of 1 and the
            // query's LastQuery. If Query.Load throws, this line is skipped.
            ZonePolygon.LogDatabasePerformance(queryStart, queryStop, QueryTypes.Load, 1, query.es.LastQuery);
            
            return retVal;
        }
		
		private ZonePolygonQuery query;
		#endregion

		#region Query Logic - Query
		
		/// <summary>
		/// The first read creates a query that copies the entity's connection name once. Later
		/// changes to the entity's connection name do not reach the cached query.
		/// </summary>
		public ZonePolygonQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new ZonePolygonQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				
				return this.query; 
			}
		}
		#endregion
		
		#region GetColumnLength
		/// <summary>
		/// Unknown names give 0. For ZonePolygonPath this is the same max the setter uses for
		/// truncation.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			EntitySpaces.Interfaces.esColumnMetadata meta = this.Meta.Columns.FindByPropertyName(columnName);

			return meta == null ? 0 : (int)meta.CharacterMaxLength;
		}
		#endregion
		
	
		/// <summary>
		/// Metadata from ZonePolygonMetadata.Meta(). SetProperty, the path truncation and
		/// GetColumnLength all look up columns here.
		/// </summary>
		protected override EntitySpaces.Interfaces.IMetadata Meta { get {return ZonePolygonMetadata.Meta();} }
	

		#region Protected/Private Internals
		/// <summary>
		/// Database group passed to SessionData. It stays 0 until ForceDataBaseGroup sets it.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		/// <summary>
		/// Excluded from serialization. The str getter recreates it on demand.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		#endregion		
	}
}
