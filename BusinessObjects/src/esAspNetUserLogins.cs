/*
 * Base entity for one AspNetUserLogins row, identified by the three-part key LoginProvider,
 * ProviderKey and UserId. LoadByPrimaryKey either builds a dynamic query on the read-write
 * connection or calls the stored procedure named in the metadata, and both paths end in a load.
 * The string properties read null as empty and cut over-long values to the column's metadata
 * length; the esStrings wrapper adds the rule that empty input is stored as null. Query and
 * esstrings are created lazily, and the query shares this entity's connection and load callback
 * through InitQuery.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;
					

namespace BusinessObjects
{
	[ Serializable ]
	abstract public class esAspNetUserLogins : esEntity
	{
		#region Constructor

		internal int forceDatabaseGroup;

        public esAspNetUserLogins() 
		{
			// forceDatabaseGroup is still 0 here, so new entities start on the read-write
			// connection of group 0.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
                DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "AspNetUserLogins", "Constructor");
		}

		/// <summary>
		/// DEPRECIATED USE: .str().ConnectionName
		/// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
                DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "AspNetUserLogins", "ForceDataBaseGroup");
		}

		#endregion
		
		#region Common Column Handlers			
				
		public object GetColumn(string columnName)
		{
			// The raw value and the column name are both handed to GlobalMetadata.GetColumnCheck,
			// and its result is returned as is.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		#endregion

		#region Primary Key Accessor

		public virtual bool LoadByPrimaryKey
		(
			System.String loginProvider, System.String providerKey, System.String userId
		)
		{

            // The choice follows the connection's SqlAccessType; the overload below lets the
            // caller choose instead.
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
 				return this.LoadByPrimaryKeyDynamic(loginProvider, providerKey, userId);
            else
				return this.LoadByPrimaryKeyStoredProcedure(loginProvider, providerKey, userId);

        }
        
        public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, 
		System.String loginProvider, System.String providerKey, System.String userId
		)
        {
            if (sqlAccessType == esSqlAccessType.DynamicSQL)
 				return this.LoadByPrimaryKeyDynamic(loginProvider, providerKey, userId);
            else
				return this.LoadByPrimaryKeyStoredProcedure(loginProvider, providerKey, userId);
        }

        private bool LoadByPrimaryKeyDynamic(
		System.String loginProvider, System.String providerKey, System.String userId
		)
        {
            AspNetUserLoginsQuery query = new AspNetUserLoginsQuery();
			// The group is copied first because ReadWriteDb builds the name from it. The resulting
			// name is then copied to the entity, so the entity and its query share one connection
			// name.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);

            query.ReadWriteDb();
            this.es.Connection.Name = query.es2.Connection.Name;

			// Filters on all three key parts at once.
			query.Where(query.LoginProvider == loginProvider, query.ProviderKey == providerKey, query.UserId == userId);
			
            return this.Load(query);
        }

		private bool LoadByPrimaryKeyStoredProcedure(
		System.String loginProvider, System.String providerKey, System.String userId
		)
		{
			// The procedure name comes from the provider metadata, and the three key values are
			// passed as named parameters.
			esParameters parms = new esParameters();
			parms.Add("LoginProvider",loginProvider);
			parms.Add("ProviderKey",providerKey);
			parms.Add("UserId",userId);	
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion
		
		#region Properties	
			
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{	
			// A name that is not a mapped property falls back to any column present in the
			// entity's data; if there is no such column either, the call throws.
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
			else
			{
				// Only null or string values are applied, and only for the three known names; any
				// other value type or property name is skipped without error. Writes go through
				// str, so an empty string is stored as null.
				if(value == null || value is System.String)
				{
					switch (name)
					{
						case "UserId": this.str.UserId = (System.String)value; break;
						case "LoginProvider": this.str.LoginProvider = (System.String)value; break;
						case "ProviderKey": this.str.ProviderKey = (System.String)value; break;
						
						default:
							break;
					}
				}
			}
		}
				
		/// <summary>
		/// Maps to AspNetUserLogins.UserId
		/// </summary>
		virtual public System.String UserId
		{
			get 
			{
				System.String data = base.GetSystemString("UserId");
				return (data == null) ? String.Empty : data;
			}
			
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("UserId");

                if (col != null)
                {
                    // A limit of 0 disables truncation. With a limit of 10, for example, a
                    // 12-character value keeps its first 10 characters.
                    int charLimit = (int)col.CharacterMaxLength;

                    if (value != null && value.Length > charLimit)
                    {
                        if (charLimit > 0)
                        {
                            value = value.Substring(0, charLimit); // Auto Truncate
                        }
                    }
                }

				// Only when the base reports true is the cached parent AspNetUsers cleared, so it
				// no longer refers to the old key, and both property names are raised.
				if (base.SetSystemString("UserId", value))
				{
					this._UpToAspNetUsersByUserId = null;
					this.OnPropertyChanged("UpToAspNetUsersByUserId");
					this.OnPropertyChanged("UserId");	
				}
			}
		}
		/// <summary>
		/// Maps to AspNetUserLogins.LoginProvider
		/// </summary>
		virtual public System.String LoginProvider
		{
			get 
			{
				System.String data = base.GetSystemString("LoginProvider");
				return (data == null) ? String.Empty : data;
			}
			
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("LoginProvider");

                if (col != null)
                {
                    int charLimit = (int)col.CharacterMaxLength;

                    if (value != null && value.Length > charLimit)
                    {
                        if (charLimit > 0)
                        {
                            value = value.Substring(0, charLimit); // Auto Truncate
                        }
                    }
                }

				if (base.SetSystemString("LoginProvider", value))
				{
					this.OnPropertyChanged("LoginProvider");	
				}
			}
		}
		/// <summary>
		/// Maps to AspNetUserLogins.ProviderKey
		/// </summary>
		virtual public System.String ProviderKey
		{
			get 
			{
				System.String data = base.GetSystemString("ProviderKey");
				return (data == null) ? String.Empty : data;
			}
			
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("ProviderKey");

                if (col != null)
                {
                    int charLimit = (int)col.CharacterMaxLength;

                    if (value != null && value.Length > charLimit)
                    {
                        if (charLimit > 0)
                        {
                            value = value.Substring(0, charLimit); // Auto Truncate
                        }
                    }
                }

				if (base.SetSystemString("ProviderKey", value))
				{
					this.OnPropertyChanged("ProviderKey");	
				}
			}
		}


		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created on first use. esstrings is not serialized, so after deserialization it
				// starts as null and is rebuilt here.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				
				return esstrings;
			}
		}
			
		#endregion		

		#region String Properties

		[ Serializable ]
		public sealed class esStrings
		{
			public esStrings(esAspNetUserLogins entity)
			{
				this.entity = entity;
			}
		
							
		
		/// <summary>
		/// Maps to AspNetUserLogins.UserId
		/// </summary>
		public System.String UserId
		{
			get 
			{
				System.String data = entity.UserId;
				return (data == null) ? String.Empty : (System.String)data;
			}
			
			set
			{
				// Null and empty input both store null, and reading back then gives an empty
				// string through the entity's getter.
				if(value == null || value.Length == 0)
					entity.UserId = null;
				else
					entity.UserId = Convert.ToString(value);
			}
		}		
		/// <summary>
		/// Maps to AspNetUserLogins.LoginProvider
		/// </summary>
		public System.String LoginProvider
		{
			get 
			{
				System.String data = entity.LoginProvider;
				return (data == null) ? String.Empty : (System.String)data;
			}
			
			set
			{
				if(value == null || value.Length == 0)
					entity.LoginProvider = null;
				else
					entity.LoginProvider = Convert.ToString(value);
			}
		}		
		/// <summary>
		/// Maps to AspNetUserLogins.ProviderKey
		/// </summary>
		public System.String ProviderKey
		{
			get 
			{
				System.String data = entity.ProviderKey;
				return (data == null) ? String.Empty : (System.String)data;
			}
			
			set
			{
				if(value == null || value.Length == 0)
					entity.ProviderKey = null;
				else
					entity.ProviderKey = Convert.ToString(value);
			}
		}




			private esAspNetUserLogins entity;
		}	
		#endregion
		
        #region Data Properties

        protected override IMetadata Meta
        {
			get { return AspNetUserLoginsMetadata.Meta(); }
        }

        #endregion

		#region Query Logic

        /// <summary>
        /// Hands the query's load result to this entity's OnQueryLoaded. The query gets the
        /// entity's connection only when it has none, so a name set earlier by ForceDataBaseGroup
        /// or ReadWriteDb is kept.
        /// </summary>
        protected void InitQuery(AspNetUserLoginsQuery query)
        {
            query.OnLoadDelegate = this.OnQueryLoaded;
            if (!query.es2.HasConnection)
            {
                query.es2.Connection = ((IEntity)this).Connection;
            }
        }

		/// <summary>
		/// 	Used internally for retrieving AutoIncrementing keys
		/// 	during hierarchical PreSave.
		/// </summary>
		public bool Load(AspNetUserLoginsQuery query)
		{
            System.DateTime startTime = System.DateTime.UtcNow;

			// The passed query replaces any lazily created one, so Query returns this query
			// afterwards.
			this.query = query;
			this.InitQuery(this.query);
			bool success = this.Query.Load();

			System.DateTime endTime = System.DateTime.UtcNow;
            // The logged row count is fixed at 1, whatever the load found.
            AspNetUserLogins.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.Load, 1,
                this.Query.es.LastQuery);

			return success;
		}
		
		#endregion

		#region Dynamic Query Properties

		[CLSCompliant(false)]
		protected internal AspNetUsers _UpToAspNetUsersByUserId;

		private AspNetUserLoginsQuery query;

		public AspNetUserLoginsQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new AspNetUserLoginsQuery();
                    // The new query takes the entity's connection name in place of the one its own
                    // constructor chose.
                    this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}
		
		#endregion

        /// <summary>
        /// Return the length of a string column.
        /// </summary>
		/// <remarks>
        /// If the length returned is 0 then you can assume two things:
        /// 1) The column is of some type like, numeric, datetime etc that has an unspecified
        /// max length so you shouldn't do any string length checking, or,
        /// 2) The column does not exist in the for the corresponding table in the database and you
        /// have an out of date DAL which is in need of being regenerated.
        /// </remarks>
        public int GetColumnLength(string columnName)
        {
            // Looks up by property name, not column name, and returns 0 when no such property
            // exists.
            esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);

            if (col != null)
            {
                return (int)col.CharacterMaxLength;
            }
            else
            {
                return 0;
            }
        }
        
		#region Intellisense Extensions
					
		[NonSerialized]
		esStrings esstrings = null;
		#endregion			


	}
}
