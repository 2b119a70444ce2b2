/*
 * Holds one row of the AspNetUsers table as an EntitySpaces entity. It provides typed string
 * properties over the stored columns, a string-form view in esStrings, generic setters driven by
 * column metadata, and loading by primary key. Loads go through an AspNetUsersQuery that becomes
 * this entity's current query; results come back through OnQueryLoaded and the timing is logged by
 * AspNetUsers.LogDatabasePerformance. The connection name comes from SessionData, built from the
 * SQL1 kind and forceDatabaseGroup, and a dynamic primary-key load copies the query's connection
 * name onto the entity. Typed getters turn a stored null into an empty string, so the IsNull and
 * OrDefaultValue members read the raw column instead.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esAspNetUsers : EntitySpaces.Core.esEntity
	{
		public esAspNetUsers()
		{
			// forceDatabaseGroup is still 0 when this runs; ForceDataBaseGroup resolves the name
			// again with another group.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "AspNetUsers", "Constructor");
		}
		internal int forceDatabaseGroup = 0;
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "AspNetUsers", "ForceDataBaseGroup");
		}
		
			/// <summary>
			/// Hides the base GetColumn rather than overriding it, so only calls made through this
			/// type pass the value and column name through GlobalMetadata.GetColumnCheck.
			/// </summary>
			public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
				#region LoadByPrimaryKey

        public virtual bool LoadByPrimaryKey(System.String id)
        {
			// Uses the connection's configured access type; the overload below lets the caller
			// choose it for one call.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return this.LoadByPrimaryKeyDynamic(id);
			}
			else
			{
				return this.LoadByPrimaryKeyStoredProcedure(id);
			}
        }

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.String id)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return this.LoadByPrimaryKeyDynamic(id);
			}
			else
			{
				return this.LoadByPrimaryKeyStoredProcedure(id);
			}
		}

        private bool LoadByPrimaryKeyDynamic(System.String id)
        {
            AspNetUsersQuery query = new AspNetUsersQuery();
            // ReadWriteDb runs after ForceDataBaseGroup, so its choice is the final connection
            // name; copying that name to the entity keeps later entity work on the same
            // connection.
            query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.ReadWriteDb();
            this.es.Connection.Name = query.es2.Connection.Name;

			query.Where(query.Id == id);
			return this.Load(query);
        }

        private bool LoadByPrimaryKeyStoredProcedure(System.String id)
        {
            esParameters parms = new esParameters();
            // The stored procedure name comes from the provider metadata, and the key is its
            // single parameter, named Id.
            parms.Add("Id", id);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }
		#endregion
  		


		public override void SetProperties(IDictionary values)
		{
			// Every key must be a string, or the foreach cast throws InvalidCastException; values
			// are applied one at a time, so an exception leaves the earlier ones set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		#region SetProperty
		
		public override void SetProperty(string name, object value)
		{
			// Names found in the column metadata are routed through the str wrapper. Only null or
			// string values are applied; any other type is ignored without error, and so are
			// metadata names missing from the switch. For example, SetProperty("UserName", "")
			// stores null, while SetProperty("UserName", 5) changes nothing.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
                if (value == null || value is System.String)
                {
                    switch (name)
                    {
						case "Id": 
						
							this.str.Id = (string)value;
							break; 
						case "UserName": 
						
							this.str.UserName = (string)value;
							break; 
						case "PasswordHash": 
						
							this.str.PasswordHash = (string)value;
							break; 
						case "SecurityStamp": 
						
							this.str.SecurityStamp = (string)value;
							break; 
						case "Discriminator": 
						
							this.str.Discriminator = (string)value;
							break; 
						default: 
							break;
                    }
                }
			}
			else if (base.ContainsColumn(name))
			{
				// Columns present in the entity's data but not described by the metadata are
				// written as given, with no truncation or string conversion.
				base.SetColumn(name, value);
			}
			else
			{
				// Any other name is an error, and the message includes the name.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		#endregion


        
		#region Id

		public virtual System.String Id
		{
			get
			{
				// A stored null reads as String.Empty, so this getter never returns null.
				if (base.GetSystemString(AspNetUsersMetadata.ColumnNames.Id) == null)
					return String.Empty;

				return base.GetSystemString(AspNetUsersMetadata.ColumnNames.Id);
			}
			set
			{
				// Values longer than the column's CharacterMaxLength are cut to that length: with
				// a limit of 10, a 12-character value keeps its first 10. A limit of 0 or less, or
				// no metadata for the name, turns the cut off.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(AspNetUsersMetadata.ColumnNames.Id);
				if (colmeta != null && value != null && value.Length > colmeta.CharacterMaxLength && colmeta.CharacterMaxLength > 0)
					value = value.Substring(0, (int)colmeta.CharacterMaxLength);
			
				// OnPropertyChanged is raised only when SetSystemString returns true.
				if (base.SetSystemString(AspNetUsersMetadata.ColumnNames.Id, value))
				{
					OnPropertyChanged(AspNetUsersMetadata.PropertyNames.Id);
				}
			}
		}		
		#endregion
		

		#region UserName

		/// <summary>
		/// Returns the defaultValue argument when the stored value is null,
		/// otherwise returns the stored value.
		/// </summary>
		public virtual System.String UserNameOrDefaultValue(System.String defaultValue)
		{
			// Reads the raw column because the UserName getter would turn null into an empty
			// string and hide it.
			if (base.GetSystemString(AspNetUsersMetadata.ColumnNames.UserName) == null)
				return defaultValue;

			return UserName;
		}
		
		
		/// <summary>
		/// If the value of this instance is null then returns true - else returns false.
		/// </summary>		
		public virtual System.Boolean UserNameIsNull
		{
			get
			{
				return base.GetSystemString(AspNetUsersMetadata.ColumnNames.UserName) == null;
			}
		}
		
		public virtual System.String UserName
		{
			get
			{
				if (base.GetSystemString(AspNetUsersMetadata.ColumnNames.UserName) == null)
					return String.Empty;

				return base.GetSystemString(AspNetUsersMetadata.ColumnNames.UserName);
			}
			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(AspNetUsersMetadata.ColumnNames.UserName);
				if (colmeta != null && value != null && value.Length > colmeta.CharacterMaxLength && colmeta.CharacterMaxLength > 0)
					value = value.Substring(0, (int)colmeta.CharacterMaxLength);
			
				if (base.SetSystemString(AspNetUsersMetadata.ColumnNames.UserName, value))
				{
					OnPropertyChanged(AspNetUsersMetadata.PropertyNames.UserName);
				}
			}
		}		
		#endregion
		

		#region PasswordHash

		/// <summary>
		/// Returns the defaultValue argument when the stored value is null,
		/// otherwise returns the stored value.
		/// </summary>
		public virtual System.String PasswordHashOrDefaultValue(System.String defaultValue)
		{
			// The raw column is checked here since the PasswordHash getter maps null to empty.
			if (base.GetSystemString(AspNetUsersMetadata.ColumnNames.PasswordHash) == null)
				return defaultValue;

			return PasswordHash;
		}
		
		
		/// <summary>
		/// If the value of this instance is null then returns true - else returns false.
		/// </summary>		
		public virtual System.Boolean PasswordHashIsNull
		{
			get
			{
				return base.GetSystemString(AspNetUsersMetadata.ColumnNames.PasswordHash) == null;
			}
		}
		
		public virtual System.String PasswordHash
		{
			get
			{
				if (base.GetSystemString(AspNetUsersMetadata.ColumnNames.PasswordHash) == null)
					return String.Empty;

				return base.GetSystemString(AspNetUsersMetadata.ColumnNames.PasswordHash);
			}
			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(AspNetUsersMetadata.ColumnNames.PasswordHash);
				if (colmeta != null && value != null && value.Length > colmeta.CharacterMaxLength && colmeta.CharacterMaxLength > 0)
					value = value.Substring(0, (int)colmeta.CharacterMaxLength);
			
				if (base.SetSystemString(AspNetUsersMetadata.ColumnNames.PasswordHash, value))
				{
					OnPropertyChanged(AspNetUsersMetadata.PropertyNames.PasswordHash);
				}
			}
		}		
		#endregion
		

		#region SecurityStamp

		/// <summary>
		/// Returns the defaultValue argument when the stored value is null,
		/// otherwise returns the stored value.
		/// </summary>
		public virtual System.String SecurityStampOrDefaultValue(System.String defaultValue)
		{
			// Same raw check as the other OrDefaultValue methods; an empty string that is stored
			// is returned as is, not replaced by defaultValue.
			if (base.GetSystemString(AspNetUsersMetadata.ColumnNames.SecurityStamp) == null)
				return defaultValue;

			return SecurityStamp;
		}
		
		
		/// <summary>
		/// If the value of this instance is null then returns true - else returns false.
		/// </summary>		
		public virtual System.Boolean SecurityStampIsNull
		{
			get
			{
				return base.GetSystemString(AspNetUsersMetadata.ColumnNames.SecurityStamp) == null;
			}
		}
		
		public virtual System.String SecurityStamp
		{
			get
			{
				if (base.GetSystemString(AspNetUsersMetadata.ColumnNames.SecurityStamp) == null)
					return String.Empty;

				return base.GetSystemString(AspNetUsersMetadata.ColumnNames.SecurityStamp);
			}
			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(AspNetUsersMetadata.ColumnNames.SecurityStamp);
				if (colmeta != null && value != null && value.Length > colmeta.CharacterMaxLength && colmeta.CharacterMaxLength > 0)
					value = value.Substring(0, (int)colmeta.CharacterMaxLength);
			
				if (base.SetSystemString(AspNetUsersMetadata.ColumnNames.SecurityStamp, value))
				{
					OnPropertyChanged(AspNetUsersMetadata.PropertyNames.SecurityStamp);
				}
			}
		}		
		#endregion
		

		#region Discriminator

		public virtual System.String Discriminator
		{
			get
			{
				// Same null-to-empty rule as the other getters.
				if (base.GetSystemString(AspNetUsersMetadata.ColumnNames.Discriminator) == null)
					return String.Empty;

				return base.GetSystemString(AspNetUsersMetadata.ColumnNames.Discriminator);
			}
			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(AspNetUsersMetadata.ColumnNames.Discriminator);
				if (colmeta != null && value != null && value.Length > colmeta.CharacterMaxLength && colmeta.CharacterMaxLength > 0)
					value = value.Substring(0, (int)colmeta.CharacterMaxLength);
			
				if (base.SetSystemString(AspNetUsersMetadata.ColumnNames.Discriminator, value))
				{
					OnPropertyChanged(AspNetUsersMetadata.PropertyNames.Discriminator);
				}
			}
		}		
		#endregion
		


		[BrowsableAttribute( false )]
		public esAspNetUsers.esStrings str
		{
			get
			{
				// Created on first use; because esstrings is NonSerialized, a deserialized entity
				// starts with null here and gets a fresh wrapper.
				if (esstrings == null)
				{
					esstrings = new esAspNetUsers.esStrings(this);
				}
				return esstrings;
			}
		}		

		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esAspNetUsers entity)
			{
				this.entity = entity;
			}
			
	
			public System.String Id
			{
				get
				{
					System.String data = entity.Id;
					// entity.Id already maps null to empty, so this returns the same text as the
					// entity getter.
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty input is stored as null, so writing "" and reading back through either
					// getter gives "" while the column holds null; non-empty values still pass
					// through the entity setter's truncation.
					if(value == null || value.Length == 0)
					   entity.Id = null;
					else
					   entity.Id = System.Convert.ToString(value);
				}
			}
			
	
			public System.String UserName
			{
				get
				{
					System.String data = entity.UserName;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					   entity.UserName = null;
					else
					   entity.UserName = System.Convert.ToString(value);
				}
			}
			
	
			public System.String PasswordHash
			{
				get
				{
					System.String data = entity.PasswordHash;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					   entity.PasswordHash = null;
					else
					   entity.PasswordHash = System.Convert.ToString(value);
				}
			}
			
	
			public System.String SecurityStamp
			{
				get
				{
					System.String data = entity.SecurityStamp;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					   entity.SecurityStamp = null;
					else
					   entity.SecurityStamp = System.Convert.ToString(value);
				}
			}
			
	
			public System.String Discriminator
			{
				get
				{
					System.String data = entity.Discriminator;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					   entity.Discriminator = null;
					else
					   entity.Discriminator = System.Convert.ToString(value);
				}
			}
			

			/// <summary>
			/// Back-reference set once in the constructor; the wrapper holds no values of its own.
			/// </summary>
			private esAspNetUsers entity;
		}



		override protected IMetadata Meta
		{
			get
			{
				return AspNetUsersMetadata.Meta();
			}
		}

		#region Query Logic
		/// <summary>
		/// Keeps the wrapper and its back-reference out of the serialized entity; str rebuilds it
		/// on demand.
		/// </summary>
		[NonSerialized]
		private esAspNetUsers.esStrings esstrings = null;				

		private AspNetUsersQuery query;

		public AspNetUsersQuery Query
		{
			get
			{
				if (null == query)
				{
					query = new AspNetUsersQuery();
					// Copying the entity's connection name first ties a lazily made query to the
					// connection the entity uses.
					query.es2.Connection.Name = this.es.Connection.Name;			
					this.InitQuery(query);
				}
				return query;
			}
		}
		
		public bool Load(AspNetUsersQuery query)
		{
			DateTime start = DateTime.UtcNow;
			
			// The given query replaces any earlier one, so Query returns it afterwards and its
			// LastQuery is the one logged.
			this.query = query;
			this.InitQuery(this.query);
			
			bool val =  this.Query.Load();
			
			DateTime end = DateTime.UtcNow;
			// The logged row count is the constant 1, whatever Load returned.
			AspNetUsers.LogDatabasePerformance(start, end, QueryTypes.Load, 1, Query.es.LastQuery);
			
			return val;
		}

		
		protected void InitQuery(AspNetUsersQuery query)
		{
			// Results come back through OnQueryLoaded; only a query with no connection is given
			// the entity's connection.
			query.OnLoadDelegate = this.OnQueryLoaded;
			if(!query.es2.HasConnection)
			{
			   query.es2.Connection = this.Connection;
			}
		}		
		
		#endregion

		#region GetColumnLength Pluss
		public int GetColumnLength(string columnName)
        {
   			// Looks the column up by property name; returns 0 when none matches, otherwise the
   			// metadata limit cast to int.
   			esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(columnName);
			if (colmeta != null)
			{
                return (int)colmeta.CharacterMaxLength;
			}

            return 0;
        }
        #endregion
	}
}
