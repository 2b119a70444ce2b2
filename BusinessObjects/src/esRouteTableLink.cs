/*
 * Abstract EntitySpaces entity base for one RouteTableLink row, with typed properties for seven
 * columns, a string view of them in esStrings, and loading by primary key. The connection name
 * comes from SessionData.GetSqlConnName using SQL1 and the forceDatabaseGroup field, and it is
 * computed again whenever ForceDataBaseGroup changes that group. A key load takes the
 * dynamic-query path or the stored-procedure path, picked by access type. Both paths end in Load,
 * which times the call and reports it to RouteTableLink.LogDatabasePerformance. Changing either
 * foreign key column clears the matching cached RouteTable field and raises change notifications
 * for it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;

namespace BusinessObjects
{
    [Serializable]
    public abstract class esRouteTableLink : EntitySpaces.Core.esEntity
    {
    
        /// <summary>
        /// forceDatabaseGroup still holds its default 0 here, because nothing can assign it before
        /// this constructor runs, so call ForceDataBaseGroup afterwards to use another group.
        /// </summary>
        public esRouteTableLink()
        {
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RouteTableLink", "Constructor");
        }

        /// <summary>
        /// Stores the group for later queries built by LoadByPrimaryKeyDynamic and recomputes this
        /// entity's SQL1 connection name with it.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RouteTableLink", "ForceDataBaseGroup");
        }

        /// <summary>
        /// Passes the base column value and its name through GlobalMetadata.GetColumnCheck, and
        /// returns whatever that call returns.
        /// </summary>
        public object GetColumn(string columnName)
        {
            return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
        }
			
		#region Load By PK
		/// <summary>
		/// The access type configured on the entity's own connection decides which load path runs.
		/// </summary>
		public virtual bool LoadByPrimaryKey(long idRouteTableLink)
		{
		    if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
		        return LoadByPrimaryKeyDynamic(idRouteTableLink);
			else
				return LoadByPrimaryKeyStoredProcedure(idRouteTableLink);
		}
        
		/// <summary>
		/// The caller's access type takes the place of the connection's setting for this one load
		/// only.
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, long idRouteTableLink)
        {
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idRouteTableLink);
 			else
				return LoadByPrimaryKeyStoredProcedure(idRouteTableLink);
       }

		/// <summary>
		/// The new query inherits this entity's forced group, and ReadWriteDb moves it off the
		/// read-only connection that the query constructor chose. The resulting name is copied onto
		/// the entity so it keeps using the connection the row came from.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(long idRouteTableLink)
        {
		    RouteTableLinkQuery query = new RouteTableLinkQuery();
		    query.ForceDataBaseGroup(forceDatabaseGroup);
		    query.ReadWriteDb();
		    this.es.Connection.Name = query.es2.Connection.Name;
		    query.Where(query.IdRouteTableLink == idRouteTableLink);
		    return this.Load(query);
        }
        
		/// <summary>
		/// Runs the procedure named by es.spLoadByPrimaryKey with a single parameter named
		/// IdRouteTableLink.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(long idRouteTableLink)
        {
            EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
            parms.Add("IdRouteTableLink", idRouteTableLink);
            return this.Load(EntitySpaces.DynamicQuery.esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }
        #endregion
		
		#region String Properties
		
        /// <summary>
        /// Keys are applied in the dictionary's enumeration order, and an unknown name throws
        /// partway through, leaving the values already applied in place.
        /// </summary>
        public override void SetProperties(IDictionary values)
        {
            foreach (string propertyName in values.Keys)
            {
				this.SetProperty(propertyName, values[propertyName]);
            }
        }
        
        /// <summary>
        /// A name known to the metadata goes to the switch. There, null or a string goes through
        /// str, which parses it. Any other value is assigned only if it is exactly the column's CLR
        /// type, yet the change notification fires either way. For example, an Int32 5 passed for
        /// IdRouteTableLink is not stored but still raises "IdRouteTableLink". A metadata name with
        /// no case does nothing. Names found only by ContainsColumn are written raw, and any other
        /// name throws.
        /// </summary>
        public override void SetProperty(string name, object value)
        {
            if (this.Meta.Columns.FindByPropertyName(name) != null)
            {
                switch (name)
                {
					case "IdRouteTableLink":	
						if (value == null || value is System.String)
							this.str.IdRouteTableLink = (System.String)value;
						else
						{
							if (value is System.Int64)
								this.IdRouteTableLink = (System.Int64)value;
							this.OnPropertyChanged("IdRouteTableLink");
						}
						break;
						
					case "IdRouteTable":	
						if (value == null || value is System.String)
							this.str.IdRouteTable = (System.String)value;
						else
						{
							if (value is System.Int64)
								this.IdRouteTable = (System.Int64?)value;
							this.OnPropertyChanged("IdRouteTable");
						}
						break;
						
					case "RouteTableLinkPriority":	
						if (value == null || value is System.String)
							this.str.RouteTableLinkPriority = (System.String)value;
						else
						{
							if (value is System.Int32)
								this.RouteTableLinkPriority = (System.Int32)value;
							this.OnPropertyChanged("RouteTableLinkPriority");
						}
						break;
						
					case "RouteTableLinkStatus":	
						if (value == null || value is System.String)
							this.str.RouteTableLinkStatus = (System.String)value;
						else
						{
							if (value is System.Int32)
								this.RouteTableLinkStatus = (System.Int32)value;
							this.OnPropertyChanged("RouteTableLinkStatus");
						}
						break;
						
					case "RouteTableLinkCreatedDate":	
						if (value == null || value is System.String)
							this.str.RouteTableLinkCreatedDate = (System.String)value;
						else
						{
							if (value is System.DateTime)
								this.RouteTableLinkCreatedDate = (System.DateTime)value;
							this.OnPropertyChanged("RouteTableLinkCreatedDate");
						}
						break;
						
					case "RouteTableLinkCreatedIdUser":	
						if (value == null || value is System.String)
							this.str.RouteTableLinkCreatedIdUser = (System.String)value;
						else
						{
							if (value is System.Int64)
								this.RouteTableLinkCreatedIdUser = (System.Int64)value;
							this.OnPropertyChanged("RouteTableLinkCreatedIdUser");
						}
						break;
						
					case "LinkIdRouteTable":	
						if (value == null || value is System.String)
							this.str.LinkIdRouteTable = (System.String)value;
						else
						{
							if (value is System.Int64)
								this.LinkIdRouteTable = (System.Int64?)value;
							this.OnPropertyChanged("LinkIdRouteTable");
						}
						break;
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
        #endregion

		/// <summary>
		/// Maps to RouteTableLink.IdRouteTableLink
		/// </summary>
		virtual public System.Int64 IdRouteTableLink
		{
			get
			{
				// .Value throws InvalidOperationException when the column holds no value.
				return base.GetSystemInt64("IdRouteTableLink").Value;
			}
			
			set
			{
				// The notification is raised only when SetSystemInt64 returns true.
				if(base.SetSystemInt64("IdRouteTableLink", value))
					this.OnPropertyChanged("IdRouteTableLink");
			}
		}
		
		/// <summary>
		/// Maps to RouteTableLink.IdRouteTable
		/// </summary>
		virtual public System.Int64? IdRouteTable
		{
			get
			{
				return base.GetSystemInt64("IdRouteTable");
			}
			
			set
			{
				// The cached related RouteTable no longer matches the new key, so it is dropped,
				// and both the relation and the key are announced as changed.
				if(base.SetSystemInt64("IdRouteTable", value))
				{
					this._UpToRouteTableByIdRouteTable = null;
					this.OnPropertyChanged("UpToRouteTableByIdRouteTable");
					this.OnPropertyChanged("IdRouteTable");
				}
			}
		}
		
		/// <summary>
		/// Maps to RouteTableLink.RouteTableLinkPriority
		/// </summary>
		virtual public System.Int32 RouteTableLinkPriority
		{
			get
			{
				return base.GetSystemInt32("RouteTableLinkPriority").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("RouteTableLinkPriority", value))
					this.OnPropertyChanged("RouteTableLinkPriority");
			}
		}
		
		/// <summary>
		/// Maps to RouteTableLink.RouteTableLinkStatus
		/// </summary>
		virtual public System.Int32 RouteTableLinkStatus
		{
			get
			{
				return base.GetSystemInt32("RouteTableLinkStatus").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("RouteTableLinkStatus", value))
					this.OnPropertyChanged("RouteTableLinkStatus");
			}
		}
		
		/// <summary>
		/// Maps to RouteTableLink.RouteTableLinkCreatedDate
		/// </summary>
		virtual public System.DateTime RouteTableLinkCreatedDate
		{
			get
			{
				// A stored SqlDateTime.MinValue (1 January 1753) is mapped back to
				// DateTime.MinValue, undoing the clamping done by the setter; a null value still
				// makes .Value throw.
				System.DateTime? data = base.GetSystemDateTime("RouteTableLinkCreatedDate");

				if (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					data = System.DateTime.MinValue;

				return data.Value;
			}
			
			set
			{
				// For example, assigning DateTime.MinValue (year 1) stores 1 January 1753, and the
				// getter then returns DateTime.MinValue again.
				System.DateTime? data = value;

				// System.Data.SqlTypes.SqlDateTime has a MinValue > System.DateTime.MinValue
				if (data < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					data = System.Data.SqlTypes.SqlDateTime.MinValue.Value;

				if (base.SetSystemDateTime("RouteTableLinkCreatedDate", data))
					this.OnPropertyChanged("RouteTableLinkCreatedDate");
			}
		}
		
		/// <summary>
		/// Maps to RouteTableLink.RouteTableLinkCreatedIdUser
		/// </summary>
		virtual public System.Int64 RouteTableLinkCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64("RouteTableLinkCreatedIdUser").Value;
			}
			
			set
			{
				if(base.SetSystemInt64("RouteTableLinkCreatedIdUser", value))
					this.OnPropertyChanged("RouteTableLinkCreatedIdUser");
			}
		}
		
		/// <summary>
		/// Maps to RouteTableLink.LinkIdRouteTable
		/// </summary>
		virtual public System.Int64? LinkIdRouteTable
		{
			get
			{
				return base.GetSystemInt64("LinkIdRouteTable");
			}
			
			set
			{
				if(base.SetSystemInt64("LinkIdRouteTable", value))
				{
					// Same reset as IdRouteTable, but for the relation reached through
					// LinkIdRouteTable.
					this._UpToRouteTableByLinkIdRouteTable = null;
					this.OnPropertyChanged("UpToRouteTableByLinkIdRouteTable");
					this.OnPropertyChanged("LinkIdRouteTable");
				}
			}
		}
		
		/// <summary>
		/// 0 unless ForceDataBaseGroup set it; copied into queries built by
		/// LoadByPrimaryKeyDynamic.
		/// </summary>
		internal int forceDatabaseGroup;
		[CLSCompliant(false)]
		protected internal RouteTable _UpToRouteTableByIdRouteTable;
		[CLSCompliant(false)]
		protected internal RouteTable _UpToRouteTableByLinkIdRouteTable;
		
	
		#region String Properties

		/// <summary>
		/// Created on first access and reused after that; because the backing field is not
		/// serialized, a deserialized entity builds a new one here.
		/// </summary>
		[BrowsableAttribute( false )]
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
		/// String view over the entity's columns; every get and set goes through the entity's typed
		/// properties, so notifications and clamping still apply.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esRouteTableLink entity)
			{
				this.entity = entity;
			}
			
			public System.String IdRouteTableLink
			{
				get
				{
					// The non-nullable value is wrapped in a nullable, so the empty-string branch
					// never fires here; an unset column throws inside the entity's getter instead.
					System.Int64? data = entity.IdRouteTableLink;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text leaves the non-nullable column unchanged, and non-numeric
					// text makes Convert.ToInt64 throw FormatException.
					if (!string.IsNullOrEmpty(value))
						entity.IdRouteTableLink = System.Convert.ToInt64(value);
				}
			}
			
			public System.String IdRouteTable
			{
				get
				{
					System.Int64? data = entity.IdRouteTable;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Unlike the non-nullable columns, empty text here clears the key to null.
					if(string.IsNullOrEmpty(value))
						entity.IdRouteTable = null;
					else
						entity.IdRouteTable = System.Convert.ToInt64(value);
				}
			}
			
			public System.String RouteTableLinkPriority
			{
				get
				{
					System.Int32? data = entity.RouteTableLinkPriority;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (!string.IsNullOrEmpty(value))
						entity.RouteTableLinkPriority = System.Convert.ToInt32(value);
				}
			}
			
			public System.String RouteTableLinkStatus
			{
				get
				{
					System.Int32? data = entity.RouteTableLinkStatus;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (!string.IsNullOrEmpty(value))
						entity.RouteTableLinkStatus = System.Convert.ToInt32(value);
				}
			}
			
			public System.String RouteTableLinkCreatedDate
			{
				get
				{
					System.DateTime? data = entity.RouteTableLinkCreatedDate;
					// Formats with the current culture, and the setter below parses with it too,
					// so the text round-trips only under the same culture.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (!string.IsNullOrEmpty(value))
						entity.RouteTableLinkCreatedDate = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String RouteTableLinkCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.RouteTableLinkCreatedIdUser;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (!string.IsNullOrEmpty(value))
						entity.RouteTableLinkCreatedIdUser = System.Convert.ToInt64(value);
				}
			}
			
			public System.String LinkIdRouteTable
			{
				get
				{
					System.Int64? data = entity.LinkIdRouteTable;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the nullable key, which also drops the cached
					// LinkIdRouteTable relation.
					if(string.IsNullOrEmpty(value))
						entity.LinkIdRouteTable = null;
					else
						entity.LinkIdRouteTable = System.Convert.ToInt64(value);
				}
			}
			

			private esRouteTableLink entity;
		}
		
		/// <summary>
		/// Left out of serialization; the str getter recreates it on demand.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Wires the load callback, and hands the entity's connection to the query only when the
		/// query has none of its own.
		/// </summary>
		protected void InitQuery(RouteTableLinkQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		
		private RouteTableLinkQuery query;
		#endregion

    	#region Linq Load Methods
		/// <summary>
		/// Built on first access with the entity's current connection name, then reused until Load
		/// replaces it.
		/// </summary>
		public RouteTableLinkQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new RouteTableLinkQuery();
					query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
			
				return query;
			}
		}

		/// <summary>
		/// The given query replaces the cached one, so later reads of Query return it. The log
		/// entry always reports a count of 1, whether or not a row was found.
		/// </summary>
		public bool Load(RouteTableLinkQuery query)
		{
		    DateTime dtStart = DateTime.UtcNow;
			this.query = query;
			this.InitQuery(this.query);
			bool ret = this.Query.Load();
		    DateTime dtEnd = DateTime.UtcNow;
		    RouteTableLink.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.Load, 1, Query.es.LastQuery);
			return ret;
		}
		#endregion
		
		#region Properties

		protected override IMetadata Meta
		{
			get 
			{
				return RouteTableLinkMetadata.Meta();
			}	
		}
		#endregion

		/// <summary>
		/// Returns 0 for a property name unknown to the metadata.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			EntitySpaces.Interfaces.esColumnMetadata columnMetadata = this.Meta.Columns.FindByPropertyName(columnName);
			return columnMetadata == null ? 0 : (int)columnMetadata.CharacterMaxLength;
		}
	}
}
