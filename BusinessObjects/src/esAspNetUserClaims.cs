/*
 * Wraps one AspNetUserClaims row as an EntitySpaces entity: an Int32 Id plus string ClaimType,
 * ClaimValue and UserId. Its connection name comes from DataAccess.SessionData, using the SQL1
 * kind and a database group. A primary-key read runs through a dynamic AspNetUserClaimsQuery or
 * the framework's load stored procedure, and dynamic loads pass through
 * Load(AspNetUserClaimsQuery), which adopts the query, wires it to OnQueryLoaded and logs timing.
 * Setters trim text to the column length and raise change events only on real changes. Changing
 * UserId also drops the cached related AspNetUsers, and the nested esStrings view converts every
 * column to and from text.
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
	abstract public class esAspNetUserClaims : esEntity
	{
		/// <summary>
		/// Field initializers run first, so the constructor always names its connection with group
		/// 0 until ForceDataBaseGroup is called.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		#region AspNetUsersByUserId - Zero To Many
		
		/// <summary>
		/// Cached related AspNetUsers row; the UserId setter clears it whenever the stored UserId
		/// changes.
		/// </summary>
		[CLSCompliant(false)]
		protected internal AspNetUsers _UpToAspNetUsersByUserId;
		#endregion

	
		public esAspNetUserClaims()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "AspNetUserClaims", "Constructor");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// The connection name is recomputed because storing the group alone leaves it
			// unchanged; later dynamic primary-key loads also pass this group on.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "AspNetUserClaims", "ForceDataBaseGroup");
		}

		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		public virtual bool LoadByPrimaryKey(System.Int32 id)
		{
			// DynamicSQL builds a WHERE query on Id; any other access type calls the stored
			// procedure.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int32 id)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		private bool LoadByPrimaryKeyDynamic(System.Int32 id)
		{
			AspNetUserClaimsQuery query = new AspNetUserClaimsQuery();
			// The group is set before ReadWriteDb so that the SQL1 name is computed for this
			// entity's group. Copying the name back keeps the entity on the connection the lookup
			// ran on.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			
			this.es.Connection.Name = query.es2.Connection.Name;
				
			query.Where(query.Id == id);
			
			return this.Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Int32 id)
		{
			esParameters parms = new esParameters();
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
		
		public override void SetProperty(string name, object value)
		{
			// Null or string values go through str, where empty text becomes null and Id text is
			// parsed as an integer.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				if (value == null || value is string)
				{
					switch (name)
					{
						case "Id":this.str.Id = (string)value; break;
						case "ClaimType": this.str.ClaimType = (string)value; break;
						case "ClaimValue": this.str.ClaimValue = (string)value; break;
						case "UserId": this.str.UserId = (string)value; break;
						default:
							break;
					}
				}
				else
				{
					// Only Id accepts a non-string value: an int is assigned directly. Any other
					// type leaves the column unchanged, yet the change event below still fires.
					switch (name)
					{
						case "Id": 
							if ( value == null || value is int )
								this.Id = (int)value;
							
							this.OnPropertyChanged(AspNetUserClaimsMetadata.PropertyNames.Id);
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
		
		virtual public System.Int32 Id
		{
			get
			{
				// Takes .Value of a nullable, so reading Id while the column is null throws
				// InvalidOperationException.
				return base.GetSystemInt32(AspNetUserClaimsMetadata.ColumnNames.Id).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(AspNetUserClaimsMetadata.ColumnNames.Id, value))
					this.OnPropertyChanged(AspNetUserClaimsMetadata.PropertyNames.Id);
			}
		}
		
		virtual public System.String ClaimTypeOrDefaultValue(string defaultValue)
		{
		    // Returns defaultValue only when the column is null; a stored empty string comes back
		    // as empty.
		    var val = base.GetSystemString(AspNetUserClaimsMetadata.ColumnNames.ClaimType);
		    if (val == null) return defaultValue;
		    return ClaimType;
		}
		
		virtual public bool ClaimTypeIsNull
		{
		    get
		    {
		        // Needed because ClaimType itself returns string.Empty for null and so cannot
		        // reveal null.
		        return base.GetSystemString(AspNetUserClaimsMetadata.ColumnNames.ClaimType) == null;
		    }
		}
				
		virtual public System.String ClaimType
		{
			get
			{
				if(this.GetSystemString(AspNetUserClaimsMetadata.ColumnNames.ClaimType) == null)
					return string.Empty;
				return this.GetSystemString(AspNetUserClaimsMetadata.ColumnNames.ClaimType);
			}
			
			set
			{
				// Trims only when CharacterMaxLength is positive: with a maximum of 50, a
				// 60-character value keeps its first 50 characters. A maximum of 0 or missing
				// metadata leaves the value whole.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(AspNetUserClaimsMetadata.PropertyNames.ClaimType);  if (colmeta != null) { int max = (int)colmeta.CharacterMaxLength; if (value != null && value.Length > max && max > 0) { value = value.Substring(0, max); } }
				if(this.SetSystemString(AspNetUserClaimsMetadata.ColumnNames.ClaimType, value))
					this.OnPropertyChanged(AspNetUserClaimsMetadata.PropertyNames.ClaimType);
			}
		}
		
		virtual public System.String ClaimValueOrDefaultValue(string defaultValue)
		{
		    var val = base.GetSystemString(AspNetUserClaimsMetadata.ColumnNames.ClaimValue);
		    if (val == null) return defaultValue;
		    return ClaimValue;
		}
		
		virtual public bool ClaimValueIsNull
		{
		    get
		    {
		        return base.GetSystemString(AspNetUserClaimsMetadata.ColumnNames.ClaimValue) == null;
		    }
		}
				
		virtual public System.String ClaimValue
		{
			get
			{
				if(this.GetSystemString(AspNetUserClaimsMetadata.ColumnNames.ClaimValue) == null)
					return string.Empty;
				return this.GetSystemString(AspNetUserClaimsMetadata.ColumnNames.ClaimValue);
			}
			
			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(AspNetUserClaimsMetadata.PropertyNames.ClaimValue);  if (colmeta != null) { int max = (int)colmeta.CharacterMaxLength; if (value != null && value.Length > max && max > 0) { value = value.Substring(0, max); } }
				if(this.SetSystemString(AspNetUserClaimsMetadata.ColumnNames.ClaimValue, value))
					this.OnPropertyChanged(AspNetUserClaimsMetadata.PropertyNames.ClaimValue);
			}
		}
		
		virtual public System.String UserId
		{
			get
			{
				if(this.GetSystemString(AspNetUserClaimsMetadata.ColumnNames.UserId) == null)
					return string.Empty;
				return this.GetSystemString(AspNetUserClaimsMetadata.ColumnNames.UserId);
			}
			
			set
			{
				// Trimming follows the same CharacterMaxLength rule as ClaimType.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(AspNetUserClaimsMetadata.PropertyNames.UserId);  if (colmeta != null) { int max = (int)colmeta.CharacterMaxLength; if (value != null && value.Length > max && max > 0) { value = value.Substring(0, max); } }
				if(this.SetSystemString(AspNetUserClaimsMetadata.ColumnNames.UserId, value))
				{
					// The cached user belongs to the old UserId, so it is dropped and a change is
					// announced for both the relation and the column.
					this._UpToAspNetUsersByUserId = null;
					this.OnPropertyChanged("UpToAspNetUsersByUserId");
					this.OnPropertyChanged(AspNetUserClaimsMetadata.PropertyNames.UserId);
				}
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

		[NonSerialized]
		private esStrings esstrings;

		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esAspNetUserClaims entity)
			{
				this.entity = entity;
			}
					
			public System.String Id
			{
				get
				{
					// Reads the raw nullable value, so a null Id yields an empty string instead of
					// the throw from the Id property.
					System.Int32? data = entity.GetSystemInt32(AspNetUserClaimsMetadata.ColumnNames.Id);
					if(data == null)
						return string.Empty;
					return System.Convert.ToString(data);
				}	
				set
				{
					// Empty or null input is ignored and leaves Id unchanged. "42" stores 42, and
					// non-numeric text throws FormatException from Convert.ToInt32.
					if(value != null && value.Length > 0)
						entity.Id = System.Convert.ToInt32(value);
				}
			}
					
			public System.String ClaimType
			{
				get
				{
					System.String data = entity.ClaimType;
					if(data == null)
						return string.Empty;
					return System.Convert.ToString(data);
				}	
				set
				{
					// Empty input stores null, the reverse of the getter's null-to-empty mapping.
					if(value == null || value.Length == 0)
						entity.ClaimType = null;
					else
						entity.ClaimType = System.Convert.ToString(value);
				}
			}
					
			public System.String ClaimValue
			{
				get
				{
					System.String data = entity.ClaimValue;
					if(data == null)
						return string.Empty;
					return System.Convert.ToString(data);
				}	
				set
				{
					if(value == null || value.Length == 0)
						entity.ClaimValue = null;
					else
						entity.ClaimValue = System.Convert.ToString(value);
				}
			}
					
			public System.String UserId
			{
				get
				{
					System.String data = entity.UserId;
					if(data == null)
						return string.Empty;
					return System.Convert.ToString(data);
				}	
				set
				{
					if(value == null || value.Length == 0)
						entity.UserId = null;
					else
						entity.UserId = System.Convert.ToString(value);
				}
			}
			private esAspNetUserClaims entity;
		}
		#endregion

		override protected IMetadata Meta { get { return AspNetUserClaimsMetadata.Meta(); } } 

		private AspNetUserClaimsQuery query;

		public AspNetUserClaimsQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new AspNetUserClaimsQuery();
					// A lazily created query takes the entity's connection name; InitQuery then
					// keeps that connection because the query already has one.
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
		    
				return this.query;
			}
		}
		
		public bool Load(AspNetUserClaimsQuery query)
		{
		    System.DateTime start = System.DateTime.UtcNow;
			// The passed query replaces the cached one, so Query returns it afterwards and its
			// LastQuery is logged. The row count is logged as 1.
			this.query = query;
			this.InitQuery(query);
			bool success = this.Query.Load();

			System.DateTime stop = System.DateTime.UtcNow;
			AspNetUserClaims.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);

			return success;
		}		

		protected void InitQuery(AspNetUserClaimsQuery query)
		{
			// OnQueryLoaded receives the loaded data, which is how results reach this entity.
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
