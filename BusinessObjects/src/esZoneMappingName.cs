/*
 * Base entity for one row of the ZoneMappingName table on EntitySpaces esEntity, with typed
 * properties for five columns and a string view of them in esStrings. In the constructor and in
 * ForceDataBaseGroup it takes a connection name from SessionData for the SQL1 key and its database
 * group. Loading by key has two paths, chosen by the connection's access type. One builds a
 * ZoneMappingNameQuery on the read-write connection and copies that name back to the entity; the
 * other calls the load-by-key procedure. Load runs a query and logs its timing; SetProperty routes
 * untyped values to the typed or string setters.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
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
	abstract public class esZoneMappingName : esEntity
	{
		/// <summary>
		/// Force use of another database instance.  Used with SessionData.
		/// </summary>
		internal int forceDatabaseGroup = 0;


		public esZoneMappingName()
		{
			// forceDatabaseGroup is still 0 here, so a new entity starts on the default group
			// until ForceDataBaseGroup is called.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ZoneMappingName", "Constructor");
		}
		
		/// <summary>
		/// Switch to another database instance.  Used with SessionData.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// The field is set first because the dynamic load-by-key path reads it when it builds
			// its query.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ZoneMappingName", "ForceDataBaseGroup");
		}

		public object GetColumn(string columnName)
		{
			// Passes both the base value and the column name to GlobalMetadata.GetColumnCheck and
			// returns its result.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		#region LoadByPrimaryKey

		public virtual bool LoadByPrimaryKey(Int64 idZoneMappingName)
		{
			// The access type of this entity's connection picks the path; the overload below lets
			// the caller pick instead.
			if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idZoneMappingName);
			else
				return LoadByPrimaryKeyStoredProcedure(idZoneMappingName);
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, Int64 idZoneMappingName)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idZoneMappingName);
			else
				return LoadByPrimaryKeyStoredProcedure(idZoneMappingName);
		}

		/// <summary>
		/// ForceDataBaseGroup and ReadWriteDb both name the SQL1 connection for this entity's
		/// group, replacing the SQL1RO name the query constructor chose. The entity then takes that
		/// same name, so entity and query agree.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(Int64 idZoneMappingName)
		{
			ZoneMappingNameQuery query = new ZoneMappingNameQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;

			query.Where(query.IdZoneMappingName == idZoneMappingName);

			return Load(query);
		}

		/// <summary>
		/// Sends the key as parameter IdZoneMappingName to the procedure named by
		/// es.spLoadByPrimaryKey, on the entity's connection as it stands.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(Int64 idZoneMappingName)
		{
			esParameters parms = new esParameters();
			 parms.Add("IdZoneMappingName", idZoneMappingName);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion

		#region esSetProperty

        /// <summary>
        /// Applies entries in the dictionary's enumeration order, so an unknown name throws after
        /// earlier entries have already been set.
        /// </summary>
        public override void SetProperties(IDictionary values)
        {
            foreach (string propertyName in values.Keys)
            {
                this.SetProperty(propertyName, values[propertyName]);
            }
        }

		/// <summary>
		/// Names in the metadata go to a string or typed setter, names present only as a column go
		/// to SetColumn, and anything else throws.
		/// </summary>
		public override void SetProperty(string name, object value)
        {
		    if (Meta.Columns.FindByPropertyName(name) != null)
            {
                // Setter is defined to accept a String
                if (value == null || value is System.String)
                {
                    // Null or text goes through str, which parses it. SetProperty("IdZone", "42")
                    // sets IdZone to 42, while "" or null sets it to null. For IdZoneMappingName
                    // and ZoneMappingStatus, null or empty text leaves the value unchanged.
                    switch (name)
                    {
                        case "IdZoneMappingName":
                            this.str.IdZoneMappingName = (string)value;
                            break;
                        case "IdZoneMapingGroup":
                            this.str.IdZoneMapingGroup = (string)value;
                            break;
                        case "ZoneMappingName":
                            this.str.ZoneMappingName = (string)value;
                            break;
                        case "ZoneMappingStatus":
                            this.str.ZoneMappingStatus = (string)value;
                            break;
                        case "IdZone":
                            this.str.IdZone = (string)value;
                            break;
                    }
                }
                else
                {
                    // The value is assigned only when its boxed type matches exactly, so an Int32
                    // passed for IdZone is skipped; OnPropertyChanged is raised either way.
                    // ZoneMappingName has no case here, so only text or null sets it through
                    // SetProperty.
                    switch (name)
                    {
                        case "IdZoneMappingName":
                            if (value == null || value is System.Int64) this.IdZoneMappingName = (System.Int64)value;
                            OnPropertyChanged("IdZoneMappingName");
                            break;
                        case "IdZoneMapingGroup":
                            if (value == null || value is System.Int64) this.IdZoneMapingGroup = (System.Int64?)value;
                            OnPropertyChanged("IdZoneMapingGroup");
                            break;
                        case "ZoneMappingStatus":
                            if (value == null || value is System.Int32) this.ZoneMappingStatus = (System.Int32)value;
                            OnPropertyChanged("ZoneMappingStatus");
                            break;
                        case "IdZone":
                            if (value == null || value is System.Int64) this.IdZone = (System.Int64?)value;
                            OnPropertyChanged("IdZone");
                            break;
                    }
                }
            }
            else if (this.ContainsColumn(name))
            {
                // Reaches columns the entity holds that have no property entry in the metadata.
                this.SetColumn(name, value);
            }
            else
            {
                throw new Exception("SetProperty Error: '" + name + "' not found");
            }
        }
		#endregion
		
		#region Properties

		
		/// <summary>
		/// Maps to ZoneMappingName.IdZoneMappingName
		/// </summary>
		virtual public Int64 IdZoneMappingName
		{
			get
			{
				// Value on the nullable result throws InvalidOperationException when the column
				// holds null.
				return base.GetSystemInt64(ZoneMappingNameMetadata.ColumnNames.IdZoneMappingName).Value;
			}
			
			set
			{
				// OnPropertyChanged is raised only when the base setter returns true.
				if(base.SetSystemInt64(ZoneMappingNameMetadata.ColumnNames.IdZoneMappingName, value))
					OnPropertyChanged(ZoneMappingNameMetadata.PropertyNames.IdZoneMappingName);
			}
		}
		
		/// <summary>
		/// Maps to ZoneMappingName.IdZoneMapingGroup
		/// </summary>
		virtual public Int64? IdZoneMapingGroup
		{
			get
			{
				return base.GetSystemInt64(ZoneMappingNameMetadata.ColumnNames.IdZoneMapingGroup);
			}
			
			set
			{
				if(base.SetSystemInt64(ZoneMappingNameMetadata.ColumnNames.IdZoneMapingGroup, value))
					OnPropertyChanged(ZoneMappingNameMetadata.PropertyNames.IdZoneMapingGroup);
			}
		}
		
		/// <summary>
		/// Maps to ZoneMappingName.ZoneMappingName
		/// </summary>
		virtual public string ZoneMappingName
		{
			get
			{
				// Null comes back as an empty string, so this getter never returns null.
				string data = base.GetSystemString(ZoneMappingNameMetadata.ColumnNames.ZoneMappingName);
				return data == null ? string.Empty : data;
			}
			
			set
			{
				// Text longer than the metadata's CharacterMaxLength is cut before storing: with a
				// limit of 50, a 60-character name keeps its first 50. A limit of 0, or no
				// metadata entry, means no cut.
				esColumnMetadata cm = Meta.Columns.FindByPropertyName(ZoneMappingNameMetadata.PropertyNames.ZoneMappingName);
				if (cm != null)
				{
					int maxLength = (int)cm.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}

				if(base.SetSystemString(ZoneMappingNameMetadata.ColumnNames.ZoneMappingName, value))
					OnPropertyChanged(ZoneMappingNameMetadata.PropertyNames.ZoneMappingName);
			}
		}
		
		/// <summary>
		/// Maps to ZoneMappingName.ZoneMappingStatus
		/// </summary>
		virtual public Int32 ZoneMappingStatus
		{
			get
			{
				return base.GetSystemInt32(ZoneMappingNameMetadata.ColumnNames.ZoneMappingStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(ZoneMappingNameMetadata.ColumnNames.ZoneMappingStatus, value))
					OnPropertyChanged(ZoneMappingNameMetadata.PropertyNames.ZoneMappingStatus);
			}
		}
		
		/// <summary>
		/// Maps to ZoneMappingName.IdZone
		/// </summary>
		virtual public Int64? IdZone
		{
			get
			{
				return base.GetSystemInt64(ZoneMappingNameMetadata.ColumnNames.IdZone);
			}
			
			set
			{
				if(base.SetSystemInt64(ZoneMappingNameMetadata.ColumnNames.IdZone, value))
					OnPropertyChanged(ZoneMappingNameMetadata.PropertyNames.IdZone);
			}
		}
		#endregion
		
		#region String Properties
		
		/// <summary>
		/// Not serialized; str recreates it on first use after deserialization.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

		[BrowsableAttribute(false)]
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
		/// String view of the entity: getters give text, empty for null, and setters parse with
		/// Convert, which throws FormatException for non-numeric text and OverflowException for
		/// out-of-range numbers. Nullable columns map empty text to null, while IdZoneMappingName
		/// and ZoneMappingStatus ignore it.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esZoneMappingName entity)
			{
				this.entity = entity;
			}
		
			
			public System.String IdZoneMappingName
			{
				get
				{
					System.Int64? data = entity.IdZoneMappingName;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				set
				{
					if(value != null && value.Length > 0)
						this.entity.IdZoneMappingName = Convert.ToInt64(value);
				}
			}
			
			public System.String IdZoneMapingGroup
			{
				get
				{
					System.Int64? data = entity.IdZoneMapingGroup;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				set
				{
					if(value == null || value.Length == 0)
						this.entity.IdZoneMapingGroup = null;
					else
						this.entity.IdZoneMapingGroup = Convert.ToInt64(value);
				}
			}
			
			public System.String ZoneMappingName
			{
				get
				{
					System.String data = entity.ZoneMappingName;
					return data == null ? System.String.Empty : data;
				}
				set
				{
					if(value == null || value.Length == 0)
						this.entity.ZoneMappingName = null;
					else
						this.entity.ZoneMappingName = Convert.ToString(value);
				}
			}
			
			public System.String ZoneMappingStatus
			{
				get
				{
					System.Int32? data = entity.ZoneMappingStatus;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				set
				{
					if(value != null && value.Length > 0)
						this.entity.ZoneMappingStatus = Convert.ToInt32(value);
				}
			}
			
			public System.String IdZone
			{
				get
				{
					System.Int64? data = entity.IdZone;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				set
				{
					if(value == null || value.Length == 0)
						this.entity.IdZone = null;
					else
						this.entity.IdZone = Convert.ToInt64(value);
				}
			}
			

			private esZoneMappingName entity;
		}
		#endregion

		/// <summary>
		/// Every instance uses the shared metadata from ZoneMappingNameMetadata.Meta().
		/// </summary>
		override protected IMetadata Meta
		{
			get { return ZoneMappingNameMetadata.Meta(); }
		}
		
		#region Query Logic
		private ZoneMappingNameQuery query;		
		/// <summary>
		/// Created on first use with the entity's current connection name and wired through
		/// InitQuery; later calls return it until Load replaces it.
		/// </summary>
		public ZoneMappingNameQuery Query
		{
			get 
			{
				if (this.query == null)
				{
					this.query = new ZoneMappingNameQuery();
					this.query.es2.Connection.Name = es.Connection.Name;	
					this.InitQuery(query);
				}
				
				return query; 
			}
		}

		/// <summary>
		/// The given query is stored before InitQuery because InitQuery reads this.query, and Query
		/// then returns that same object instead of creating one. Elapsed time is logged with a row
		/// count of 1.
		/// </summary>
		public bool Load(ZoneMappingNameQuery query)
		{
			DateTime start = System.DateTime.UtcNow;

			this.query = query;
			this.InitQuery(this.query);
			
			bool r = this.Query.Load();

			DateTime end = System.DateTime.UtcNow;
			BusinessObjects.ZoneMappingName.LogDatabasePerformance(start, end, QueryTypes.Load, 1, this.query.es.LastQuery);
			
			return r;
		}


		#endregion

		/// <summary>
		/// Sets the load callback on the passed query but checks and sets the connection on
		/// this.query, so callers must store the query in this.query first, as Query and Load do.
		/// </summary>
		protected void InitQuery(ZoneMappingNameQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!this.query.es2.HasConnection)
			{
				this.query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		
		/// <summary>
		/// Looks the name up as a property name and returns its CharacterMaxLength, or 0 when no
		/// such property exists.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata cm = Meta.Columns.FindByPropertyName(columnName);
			
			if (cm != null)
				return (int)cm.CharacterMaxLength;
			else
				return 0;
		}
		
	}
}
