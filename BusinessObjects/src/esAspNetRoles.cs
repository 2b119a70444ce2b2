/*
 * Wraps one AspNetRoles row, with string columns Id and Name, as an EntitySpaces entity. Its
 * connection name comes from DataAccess.SessionData, using the SQL1 kind and a database group. A
 * primary-key read runs either through a dynamic AspNetRolesQuery or through the framework's load
 * stored procedure, as the connection's SqlAccessType or the caller chooses. Dynamic loads pass
 * through Load(AspNetRolesQuery), which adopts the query, wires it to OnQueryLoaded and logs
 * timing. Setters trim text to the column length, while the nested esStrings view maps null to an
 * empty string and back.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esAspNetRoles : esEntity
	{
		/// <summary>
		/// Field initializers run before the constructor body, so the constructor always names its
		/// connection with group 0; only ForceDataBaseGroup changes this value.
		/// </summary>
		internal int forceDatabaseGroup = 0;

	
		public esAspNetRoles()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "AspNetRoles", "Constructor");
		}

		/// <summary>
		/// Storing the group alone would leave the existing connection name in place, so the name
		/// is recomputed here. Later dynamic primary-key loads also pass this group to their query.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "AspNetRoles", "ForceDataBaseGroup");
		}

		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		public virtual bool LoadByPrimaryKey(System.String id)
		{
			// DynamicSQL builds a WHERE query; any other access type calls the stored procedure.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.String id)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		private bool LoadByPrimaryKeyDynamic(System.String id)
		{
			AspNetRolesQuery query = new AspNetRolesQuery();
			// The group is set before ReadWriteDb so that the SQL1 name is computed for this
			// entity's group. Copying the name back keeps the entity on the connection the lookup
			// ran on.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			
			this.es.Connection.Name = query.es2.Connection.Name;
				
			query.Where(query.Id == id);
			
			return this.Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.String id)
		{
			esParameters parms = new esParameters();
			// The parameter name matches the column, and the procedure name comes from
			// es.spLoadByPrimaryKey.
			parms.Add("Id", id);		
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#region Properties
		
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// Known properties take only null or string values, routed through str so that empty
		/// strings become null; values of other types are ignored without error. Columns that are
		/// not mapped properties go to SetColumn unchanged, and any other name throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				if (value == null || value is string)
				{
					switch (name)
					{
						case "Id": this.str.Id = (string)value; break;
						case "Name": this.str.Name = (string)value; break;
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
		
		virtual public System.String Id
		{
			get
			{
				// A null column reads as string.Empty, so this property cannot tell null from
				// empty.
				if(this.GetSystemString(AspNetRolesMetadata.ColumnNames.Id) == null)
					return string.Empty;
				return this.GetSystemString(AspNetRolesMetadata.ColumnNames.Id);
			}
			
			set
			{
				// Trims only when CharacterMaxLength is positive: with a maximum of 256, a
				// 300-character value keeps its first 256 characters. A maximum of 0 or missing
				// metadata leaves the value whole.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(AspNetRolesMetadata.PropertyNames.Id);  if (colmeta != null) { int max = (int)colmeta.CharacterMaxLength; if (value != null && value.Length > max && max > 0) { value = value.Substring(0, max); } }
				// Change notification fires only when SetSystemString reports that the stored
				// value changed.
				if(this.SetSystemString(AspNetRolesMetadata.ColumnNames.Id, value))
					this.OnPropertyChanged(AspNetRolesMetadata.PropertyNames.Id);
			}
		}
		
		virtual public System.String Name
		{
			get
			{
				if(this.GetSystemString(AspNetRolesMetadata.ColumnNames.Name) == null)
					return string.Empty;
				return this.GetSystemString(AspNetRolesMetadata.ColumnNames.Name);
			}
			
			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(AspNetRolesMetadata.PropertyNames.Name);  if (colmeta != null) { int max = (int)colmeta.CharacterMaxLength; if (value != null && value.Length > max && max > 0) { value = value.Substring(0, max); } }
				if(this.SetSystemString(AspNetRolesMetadata.ColumnNames.Name, value))
					this.OnPropertyChanged(AspNetRolesMetadata.PropertyNames.Name);
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public esStrings str
		{
			get
			{
				if(esstrings == null)
					esstrings = new esStrings(this);
					
				return esstrings;
			}
		}

		/// <summary>
		/// Not serialized; after deserialization the str getter recreates it on first use.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esAspNetRoles entity)
			{
				this.entity = entity;
			}
					
			public System.String Id
			{
				get
				{
					System.String data = entity.Id;
					if(data == null)
						return string.Empty;
					return System.Convert.ToString(data);
				}	
				set
				{
					// Empty input stores null, the reverse of the getter's null-to-empty mapping.
					if(value == null || value.Length == 0)
						entity.Id = null;
					else
						entity.Id = System.Convert.ToString(value);
				}
			}
					
			public System.String Name
			{
				get
				{
					System.String data = entity.Name;
					if(data == null)
						return string.Empty;
					return System.Convert.ToString(data);
				}	
				set
				{
					if(value == null || value.Length == 0)
						entity.Name = null;
					else
						entity.Name = System.Convert.ToString(value);
				}
			}
			private esAspNetRoles entity;
		}
		#endregion

		override protected IMetadata Meta { get { return AspNetRolesMetadata.Meta(); } } 

		private AspNetRolesQuery query;

		public AspNetRolesQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new AspNetRolesQuery();
					// A lazily created query takes the entity's connection name; InitQuery then
					// keeps that connection because the query already has one.
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
		    
				return this.query;
			}
		}
		
		public bool Load(AspNetRolesQuery query)
		{
		    System.DateTime start = System.DateTime.UtcNow;
			// The passed query replaces the cached one, so Query returns it afterwards and its
			// LastQuery feeds the log.
			this.query = query;
			this.InitQuery(query);
			bool success = this.Query.Load();

			System.DateTime stop = System.DateTime.UtcNow;
			AspNetRoles.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);

			return success;
		}		

		protected void InitQuery(AspNetRolesQuery query)
		{
			// OnQueryLoaded receives the loaded data, which is how the query's results reach this
			// entity.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		
		/// <summary>
		/// Returns the column's CharacterMaxLength as stored, or 0 when the property name is not in
		/// the metadata.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata columnMetadata = this.Meta.Columns.FindByPropertyName(columnName);
			
			if (columnMetadata != null)
			{
				int characterMaxLength = columnMetadata.CharacterMaxLength;

				if(characterMaxLength > 0)
					return characterMaxLength;

				return characterMaxLength;
			}
			
			return 0;
		}		
	}
}
