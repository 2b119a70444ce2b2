/*
 * Holds one RateServiceLevel row as an EntitySpaces entity, resolves its connection name from the
 * session's database group, and loads the row by id through either a dynamic query or a stored
 * procedure. Typed properties read and write column values through the base getters and setters,
 * and raise OnPropertyChanged only when a setter reports a change. The nested esStrings wrapper
 * exposes every column as text and parses text back into the typed properties. SetProperty
 * dispatches by property name to either the text path or the typed path. One RateServiceLevelQuery
 * is kept per entity; Load replaces it, wires it through InitQuery and logs timing through
 * RateServiceLevel.LogDatabasePerformance.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esRateServiceLevel : esEntity
	{
		/// <summary>
		/// Database group handed to GetSqlConnName; it is 0 until ForceDataBaseGroup sets it, and
		/// it is copied onto each query built by LoadByPrimaryKeyDynamic.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		public esRateServiceLevel()
		{
		    	// Runs before any caller can set a group, so the name here is always resolved with
		    	// group 0; the table name and the calling member's name are passed along as text.
		    	base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateServiceLevel", "Constructor");
		}
		
		/// <summary>
		/// Stores the group and re-resolves the connection name at once; later primary-key loads
		/// pass the same group to their query.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateServiceLevel", "ForceDataBaseGroup");
		}
		
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <returns>Returns true upon success, false upon failure or no record available.</returns>
		virtual public bool LoadByPrimaryKey(System.Int64 idRateServiceLevel)
		{
			// The current connection's access type picks the path; any value other than DynamicSQL
			// goes to the stored procedure.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idRateServiceLevel);
			else
				return LoadByPrimaryKeyStoredProcedure(idRateServiceLevel);
		}
		
		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <returns>Returns true upon success, false upon failure or no record available.</returns>
		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idRateServiceLevel)
		{
			// Same as the overload above, except that the caller chooses the path instead of the
			// connection.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idRateServiceLevel);
			else
				return LoadByPrimaryKeyStoredProcedure(idRateServiceLevel);
		}
		
		/// <summary>
		/// Builds a filter on IdRateServiceLevel using the entity's group and calls ReadWriteDb on
		/// the query before copying the query's connection name onto the entity, so the entity ends
		/// up on whatever connection that call chose; the result is whatever Load(query) returns.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idRateServiceLevel)
		{
			RateServiceLevelQuery query = new RateServiceLevelQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			base.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdRateServiceLevel.Equal(idRateServiceLevel));
			return Load(query);
		}
		/// <summary>
		/// Passes the key as the parameter IdRateServiceLevel to the procedure named in
		/// es.spLoadByPrimaryKey; the connection name stays as the constructor or
		/// ForceDataBaseGroup set it.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idRateServiceLevel)
		{
			esParameters parms = new esParameters();
			parms.Add("IdRateServiceLevel",idRateServiceLevel);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		/// <summary>
		/// Applies each key through SetProperty in the dictionary's order, so an unknown key throws
		/// partway through and leaves the earlier keys already set.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		public override void SetProperty(string name, object value)
		{
			// The name is matched against property names in the metadata; a name not found there
			// may still be an extra column the entity carries, which is handled further down.
			esColumnMetadata column = RateServiceLevelMetadata.Meta().Columns.FindByPropertyName(name);
			if (column != null)
			{
				// Null and string values go through the str wrapper, which parses text: "42" for
				// IdRate becomes 42L, while null or "" sets a nullable column to null and leaves a
				// non-nullable one unchanged.
				if(value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						case "IdRateServiceLevel": this.str.IdRateServiceLevel = (string)value; break;							
						case "IdRateSchedule": this.str.IdRateSchedule = (string)value; break;							
						case "IdRate": this.str.IdRate = (string)value; break;							
						case "IdClient": this.str.IdClient = (string)value; break;							
						case "RateServiceLevelCreatedDate": this.str.RateServiceLevelCreatedDate = (string)value; break;							
						case "RateServiceLevelCreatedIdUser": this.str.RateServiceLevelCreatedIdUser = (string)value; break;							
						case "RateServiceLevelDefault": this.str.RateServiceLevelDefault = (string)value; break;							
						case "RateServiceLevelStatus": this.str.RateServiceLevelStatus = (string)value; break;							
						case "RateServiceLevelTitle": this.str.RateServiceLevelTitle = (string)value; break;													
					}					
				}
				else
				{
					// Non-string values are assigned only when their runtime type name matches
					// exactly, so an Int32 passed for an Int64 column is not stored, yet
					// OnPropertyChanged is still raised; RateServiceLevelTitle and any other name
					// fall to the default case and are ignored here.
					switch (name)
					{
						case "IdRateServiceLevel":
						
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.IdRateServiceLevel = (System.Int64)value;
							OnPropertyChanged("IdRateServiceLevel");
							break;
						
						case "IdRateSchedule":
						
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.IdRateSchedule = (System.Int64?)value;
							OnPropertyChanged("IdRateSchedule");
							break;
						
						case "IdRate":
						
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.IdRate = (System.Int64?)value;
							OnPropertyChanged("IdRate");
							break;
						
						case "IdClient":
						
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break;
						
						case "RateServiceLevelCreatedDate":
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.RateServiceLevelCreatedDate = (System.DateTime)value;
							OnPropertyChanged("RateServiceLevelCreatedDate");
							break;
						
						case "RateServiceLevelCreatedIdUser":
						
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.RateServiceLevelCreatedIdUser = (System.Int64?)value;
							OnPropertyChanged("RateServiceLevelCreatedIdUser");
							break;
						
						case "RateServiceLevelDefault":
						
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.RateServiceLevelDefault = (System.Boolean)value;
							OnPropertyChanged("RateServiceLevelDefault");
							break;
						
						case "RateServiceLevelStatus":
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.RateServiceLevelStatus = (System.Int32)value;
							OnPropertyChanged("RateServiceLevelStatus");
							break;
						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// A name absent from the metadata but present among the entity's columns is
				// written untyped through SetColumn.
				this.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		

		/// <summary>
		/// Maps to RateServiceLevel.IdRateServiceLevel
		/// </summary>
		virtual public System.Int64 IdRateServiceLevel
		{
			get
			{
				// Calling .Value on the nullable result throws InvalidOperationException when the
				// column holds null; the other non-nullable getters below behave the same way.
				return GetSystemInt64("IdRateServiceLevel").Value;
			}
			
			// OnPropertyChanged fires only when SetSystemInt64 returns true, and each typed setter
			// below follows the same pattern.
			set { if(SetSystemInt64("IdRateServiceLevel", value)) OnPropertyChanged("IdRateServiceLevel"); }
		}
		
		/// <summary>
		/// Maps to RateServiceLevel.IdRateSchedule
		/// </summary>
		virtual public System.Int64? IdRateSchedule
		{
			get
			{
				return GetSystemInt64("IdRateSchedule");
			}
			
			set { if(SetSystemInt64("IdRateSchedule", value)) OnPropertyChanged("IdRateSchedule"); }
		}
		
		/// <summary>
		/// Maps to RateServiceLevel.IdRate
		/// </summary>
		virtual public System.Int64? IdRate
		{
			get
			{
				return GetSystemInt64("IdRate");
			}
			
			set { if(SetSystemInt64("IdRate", value)) OnPropertyChanged("IdRate"); }
		}
		
		/// <summary>
		/// Maps to RateServiceLevel.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				return GetSystemInt64("IdClient");
			}
			
			set { if(SetSystemInt64("IdClient", value)) OnPropertyChanged("IdClient"); }
		}
		
		/// <summary>
		/// Maps to RateServiceLevel.RateServiceLevelCreatedDate
		/// </summary>
		virtual public System.DateTime RateServiceLevelCreatedDate
		{
			get
			{
				// Reading SqlDateTime.MinValue (1 January 1753) returns DateTime.MinValue, which
				// undoes the clamp in the setter.
				System.DateTime data = GetSystemDateTime("RateServiceLevelCreatedDate").Value;
				return data == SqlDateTime.MinValue.Value  ? DateTime.MinValue : data;
			}
			
			set
			{
				// SQL Server datetime cannot hold dates before 1753, so earlier values, including
				// DateTime.MinValue, are raised to SqlDateTime.MinValue; writing DateTime.MinValue
				// therefore stores 1753-01-01, which the getter reads back as DateTime.MinValue.
				if (value < SqlDateTime.MinValue.Value)
					value = SqlDateTime.MinValue.Value;
				if(SetSystemDateTime("RateServiceLevelCreatedDate", value)) OnPropertyChanged("RateServiceLevelCreatedDate");
			}
		}
		
		/// <summary>
		/// Maps to RateServiceLevel.RateServiceLevelCreatedIdUser
		/// </summary>
		virtual public System.Int64? RateServiceLevelCreatedIdUser
		{
			get
			{
				return GetSystemInt64("RateServiceLevelCreatedIdUser");
			}
			
			set { if(SetSystemInt64("RateServiceLevelCreatedIdUser", value)) OnPropertyChanged("RateServiceLevelCreatedIdUser"); }
		}
		
		/// <summary>
		/// Maps to RateServiceLevel.RateServiceLevelDefault
		/// </summary>
		virtual public System.Boolean RateServiceLevelDefault
		{
			get
			{
				return GetSystemBoolean("RateServiceLevelDefault").Value;
			}
			
			set { if(SetSystemBoolean("RateServiceLevelDefault", value)) OnPropertyChanged("RateServiceLevelDefault"); }
		}
		
		/// <summary>
		/// Maps to RateServiceLevel.RateServiceLevelStatus
		/// </summary>
		virtual public System.Int32 RateServiceLevelStatus
		{
			get
			{
				return GetSystemInt32("RateServiceLevelStatus").Value;
			}
			
			set { if(SetSystemInt32("RateServiceLevelStatus", value)) OnPropertyChanged("RateServiceLevelStatus"); }
		}
		
		/// <summary>
		/// Maps to RateServiceLevel.RateServiceLevelTitle
		/// </summary>
		virtual public System.String RateServiceLevelTitle
		{
			get
			{
				// A null title is returned as string.Empty, so callers never receive null from
				// this getter.
				if (GetSystemString("RateServiceLevelTitle") == null)
					return string.Empty;
				return GetSystemString("RateServiceLevelTitle");
			}
			
			set
			{
				// Null skips the length check and is stored as null.
				if(value != null)
				{
					// Text longer than the column's CharacterMaxLength is cut to fit: with a
					// length of 50, a 60-character title keeps its first 50 characters; a length
					// of 0 or less, or no metadata for the column, leaves the text unchanged.
					esColumnMetadata column = this.Meta.Columns.FindByPropertyName("RateServiceLevelTitle");
					if(column != null)
					{
						int len = (int)column.CharacterMaxLength;
						if(value.Length > len && len > 0)
						{
							value = value.Substring(0, len);
						}
					}
				}
				
				if(SetSystemString("RateServiceLevelTitle", value))
					OnPropertyChanged("RateServiceLevelTitle");
			}
		}
		
		/// <summary>
		/// Not serialized, so after deserialization the wrapper is rebuilt the first time str is
		/// read.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		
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
		/// Text view of the entity: getters format values with Convert.ToString and setters parse
		/// with Convert under the current culture, so text that does not parse, such as "abc" for
		/// an id, throws FormatException.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esRateServiceLevel entity)
			{
				this.entity = entity;
			}
			
			public System.String IdRateServiceLevel
			{
				get 
				{
					System.Int64? data = entity.IdRateServiceLevel;
					return data == null ? null : Convert.ToString(data);
				}
				
				set
				{
					// Empty or null text leaves the non-nullable id unchanged rather than clearing
					// it.
					if(!string.IsNullOrEmpty(value))
						entity.IdRateServiceLevel = Convert.ToInt64(value);
				}
			}
				
			public System.String IdRateSchedule
			{
				get 
				{
					Int64? data = entity.IdRateSchedule;
					if (data == null) return string.Empty; 
					else return Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the nullable column to null, and the getter turns null
					// back into empty text, so the two round-trip.
					if(string.IsNullOrEmpty(value))
						entity.IdRateSchedule = null;
					else
						entity.IdRateSchedule = Convert.ToInt64(value);
				}
			}
				
			public System.String IdRate
			{
				get 
				{
					Int64? data = entity.IdRate;
					if (data == null) return string.Empty; 
					else return Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.IdRate = null;
					else
						entity.IdRate = Convert.ToInt64(value);
				}
			}
				
			public System.String IdClient
			{
				get 
				{
					Int64? data = entity.IdClient;
					if (data == null) return string.Empty; 
					else return Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64(value);
				}
			}
				
			public System.String RateServiceLevelCreatedDate
			{
				get 
				{
					// A stored 1753-01-01 is formatted as DateTime.MinValue because of the entity
					// getter.
					System.DateTime? data = entity.RateServiceLevelCreatedDate;
					return data == null ? null : Convert.ToString(data);
				}
				
				set
				{
					if(!string.IsNullOrEmpty(value))
						entity.RateServiceLevelCreatedDate = Convert.ToDateTime(value);
				}
			}
				
			public System.String RateServiceLevelCreatedIdUser
			{
				get 
				{
					Int64? data = entity.RateServiceLevelCreatedIdUser;
					if (data == null) return string.Empty; 
					else return Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.RateServiceLevelCreatedIdUser = null;
					else
						entity.RateServiceLevelCreatedIdUser = Convert.ToInt64(value);
				}
			}
				
			public System.String RateServiceLevelDefault
			{
				get 
				{
					System.Boolean? data = entity.RateServiceLevelDefault;
					return data == null ? null : Convert.ToString(data);
				}
				
				set
				{
					if(!string.IsNullOrEmpty(value))
						entity.RateServiceLevelDefault = Convert.ToBoolean(value);
				}
			}
				
			public System.String RateServiceLevelStatus
			{
				get 
				{
					System.Int32? data = entity.RateServiceLevelStatus;
					return data == null ? null : Convert.ToString(data);
				}
				
				set
				{
					if(!string.IsNullOrEmpty(value))
						entity.RateServiceLevelStatus = Convert.ToInt32(value);
				}
			}
				
			public System.String RateServiceLevelTitle
			{
				get 
				{
					System.String data = entity.RateServiceLevelTitle;
					if (data == null) return string.Empty; 
					else return Convert.ToString(data);
				}
				
				set
				{
					// Empty text stores null, which the entity getter reads back as empty; longer
					// text is truncated by the entity setter.
					if(string.IsNullOrEmpty(value))
						entity.RateServiceLevelTitle = null;
					else
						entity.RateServiceLevelTitle = Convert.ToString(value);
				}
			}
			
			private esRateServiceLevel entity;
		}
		
		override protected IMetadata Meta
		{
			get 
			{
				return RateServiceLevelMetadata.Meta();
			}
		}
		
		
		
		/// <summary>
		/// Query used by the last Load, or created lazily by Query.
		/// </summary>
		private RateServiceLevelQuery query;
	
		public RateServiceLevelQuery Query
		{
			get
			{
				// A lazily created query takes the entity's current connection name before
				// InitQuery runs.
				if(query == null)
				{
					query = new RateServiceLevelQuery();
					query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(query);
				}
				return query;
			}
		}
		
		public bool Load(RateServiceLevelQuery query)
		{
			DateTime dtStart = DateTime.UtcNow;
		
			// The passed query replaces the stored one before InitQuery, so this.Query below
			// returns it rather than creating a new one; the logged row count is always 1,
			// whatever the load found.
			this.query = query;
			this.InitQuery(query);
			bool retVal = this.Query.Load();
			DateTime dtEnd = DateTime.UtcNow;
			RateServiceLevel.LogDatabasePerformance
			(
				dtStart, 
				dtEnd, 
				DataAccess.QueryTypes.Load, 
				1, 
				this.Query.es.LastQuery
			);
			
			
			return retVal;
		}
	
		protected void InitQuery(RateServiceLevelQuery query)
		{
			// Registers OnQueryLoaded as the query's load callback; a query that already has a
			// connection keeps it, and only a query without one gets the entity's connection.
			query.OnLoadDelegate = OnQueryLoaded;
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = this.es.Connection; 
			}
		}
		
		/// <summary>
		/// Looks the name up as a property name and returns 0 for an unknown name; otherwise it
		/// returns the metadata's CharacterMaxLength, the same limit the title setter truncates to.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata column = Meta.Columns.FindByPropertyName( columnName );
			if(null != column)
				return (int)column.CharacterMaxLength;
			
			return 0;
		}
	}
}
