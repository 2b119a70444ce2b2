/*
 * Maps one PbxEndpoint row onto typed properties and loads it by its Int64 key, either through a
 * dynamic query or a stored procedure. Every read and write goes through the esEntity column store
 * (GetSystemInt64, SetSystemString and the like), and a change raises OnPropertyChanged only when
 * the store reports that the value changed. The nested esStrings class exposes the same columns as
 * text and converts them to the typed properties, and SetProperty routes name/value pairs to one
 * or the other. The entity's connection name and the forced database group it shares with
 * PbxEndpointQuery decide which database a load reaches.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using DataAccess;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esPbxEndpoint : esEntity
	{
		/// <summary>
		/// Database group passed to SessionData when picking a connection name; 0 means no group is
		/// forced, and any other value is copied into the query built by LoadByPrimaryKeyDynamic.
		/// </summary>
		internal int forceDatabaseGroup = 0;
	
		/// <summary>
		/// Field initializers run before this body, so the connection name is always resolved here
		/// with group 0; a different group needs a later ForceDataBaseGroup call.
		/// </summary>
		public esPbxEndpoint()
		{
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "PbxEndpoint", "Constructor");
		}
		

		/// <summary>
		/// Stores the group first because the same field is read both in the lookup below and by
		/// any later LoadByPrimaryKeyDynamic call. A Query already created by the Query getter
		/// keeps its old connection name.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "PbxEndpoint", "ForceDataBaseGroup");
		}		
	
		/// <summary>
		/// Hands the raw base value to GlobalMetadata.GetColumnCheck together with the column name
		/// and returns whatever it gives back.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		#region LoadByPrimaryKey
		/// <summary>
		/// The route is chosen from the connection's SqlAccessType, so DynamicSQL builds a query in
		/// code and any other setting calls the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idPbxEndpoint)
		{			
			if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idPbxEndpoint);
			else
				return LoadByPrimaryKeyStoredProcedure(idPbxEndpoint);
		}

		/// <summary>
		/// Same choice as the overload above, but the caller's access type is used and the
		/// connection setting is ignored.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idPbxEndpoint)
		{			
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idPbxEndpoint);
			else
				return LoadByPrimaryKeyStoredProcedure(idPbxEndpoint);
		}

		private bool LoadByPrimaryKeyDynamic(System.Int64 idPbxEndpoint)
		{
            // ForceDataBaseGroup must run before ReadWriteDb, because ReadWriteDb reads the
            // query's group when it picks the read-write connection name. The entity then takes
            // that name, so later work on this entity uses the same database as the load.
            PbxEndpointQuery query = new PbxEndpointQuery();
            query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			es.Connection.Name = query.es2.Connection.Name;

			query.Where(query.IdPbxEndpoint == idPbxEndpoint);
			// Goes through Load(PbxEndpointQuery), which keeps this query as the entity's Query
			// and logs the timing.
			return Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idPbxEndpoint)
		{
			esParameters parms = new esParameters();
			// The parameter name must match what es.spLoadByPrimaryKey expects.
			parms.Add("IdPbxEndpoint", idPbxEndpoint);
		
			return base.Load(esQueryType.StoredProcedure, es.spLoadByPrimaryKey, parms);
		}
		#endregion

		#region SetProperties
		/// <summary>
		/// Each key must be a string; another key type makes the foreach cast throw
		/// InvalidCastException. Pairs are applied in dictionary order, and the first unknown name
		/// throws and leaves the earlier pairs applied.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// A null or string value is routed through the str wrappers, which parse the text.
				// A null IdPbxEndpoint is ignored, while a null for any other column clears it.
				if (value == null || value is string)
				{
					switch (name)
					{
						// For example, "42" becomes 42L through Convert.ToInt64, and "abc" throws
						// FormatException.
						case "IdPbxEndpoint": this.str.IdPbxEndpoint = (string)value; break;							
						case "IdPbxAccount": this.str.IdPbxAccount = (string)value; break;							
						case "IdUser": this.str.IdUser = (string)value; break;							
						case "PbxEndpointUser": this.str.PbxEndpointUser = (string)value; break;							
						case "PbxEndpointPassword": this.str.PbxEndpointPassword = (string)value; break;							
						case "PbxEndpointAlias": this.str.PbxEndpointAlias = (string)value; break;							
						case "PbxEndpointSipUrl": this.str.PbxEndpointSipUrl = (string)value; break;							
						case "IdClient": this.str.IdClient = (string)value; break;							
						case "PbxEndpointStatus": this.str.PbxEndpointStatus = (string)value; break;							
						case "PbxEndpointCallStatus": this.str.PbxEndpointCallStatus = (string)value; break;							
						case "PbxEndpointId": this.str.PbxEndpointId = (string)value; break;							
					}
				}
				else
				{
					// Typed values are handled here only for the numeric columns. A value of
					// another type, such as an Int32 for IdPbxEndpoint, leaves the column
					// unchanged, but the change event is still raised. A non-string value for a
					// string column matches no case and is ignored.
					switch (name)
					{	
						case "IdPbxEndpoint":
					
							if (value == null || value is System.Int64)
								this.IdPbxEndpoint = (System.Int64)value;
							OnPropertyChanged("IdPbxEndpoint");
							break;	
						case "IdPbxAccount":
					
							if (value == null || value is System.Int64)
								this.IdPbxAccount = (System.Int64?)value;
							OnPropertyChanged("IdPbxAccount");
							break;	
						case "IdUser":
					
							if (value == null || value is System.Int64)
								this.IdUser = (System.Int64?)value;
							OnPropertyChanged("IdUser");
							break;	
						case "IdClient":
					
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break;	
						case "PbxEndpointStatus":
					
							if (value == null || value is System.Int32)
								this.PbxEndpointStatus = (System.Int32?)value;
							OnPropertyChanged("PbxEndpointStatus");
							break;	
						case "PbxEndpointCallStatus":
					
							if (value == null || value is System.Int32)
								this.PbxEndpointCallStatus = (System.Int32?)value;
							OnPropertyChanged("PbxEndpointCallStatus");
							break;
					}
				}
			}
			else if (base.ContainsColumn(name))
			{
				// Names that are not mapped properties but are still columns in the underlying row
				// are written raw, with no conversion and no change event.
				base.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}	
		#endregion
		

		#region Properties


		public virtual System.Int64 IdPbxEndpoint
		{
			get
			{
				// The key column is non-nullable here, so reading it while the stored value is
				// null makes .Value throw InvalidOperationException.
				return base.GetSystemInt64("IdPbxEndpoint").Value;
			}
			
			set
			{
				if(base.SetSystemInt64("IdPbxEndpoint", value))
					OnPropertyChanged("IdPbxEndpoint");
			}
		}
		
		public virtual System.Int64? IdPbxAccount
		{
			get
			{
				return base.GetSystemInt64("IdPbxAccount");
			}
			
			set
			{
				if(base.SetSystemInt64("IdPbxAccount", value))
					OnPropertyChanged("IdPbxAccount");
			}
		}
		
		public virtual System.Int64? IdUser
		{
			get
			{
				return base.GetSystemInt64("IdUser");
			}
			
			set
			{
				if(base.SetSystemInt64("IdUser", value))
					OnPropertyChanged("IdUser");
			}
		}
		
		/// <summary>
		/// Only a null column yields defaultValue; a stored empty string is returned as it is.
		/// </summary>
		public virtual string PbxEndpointUserOrDefaultValue(string defaultValue)
		{
			if (this.GetSystemString("PbxEndpointUser") == null)
				return defaultValue;
			
			return PbxEndpointUser;
		}

		public virtual bool PbxEndpointUserIsNull
		{
			get
			{
				return (this.GetSystemString("PbxEndpointUser") == null);
			}
		}

		public virtual string PbxEndpointUser
		{
			get
			{
				// Null is reported as string.Empty, so callers that need to tell null from empty
				// must use PbxEndpointUserIsNull.
				if (this.GetSystemString("PbxEndpointUser") == null)
					return string.Empty;
				
				return base.GetSystemString("PbxEndpointUser");
			}
			
			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("PbxEndpointUser");
				if (colmeta != null)
				{
					// Truncation applies only when metadata gives a positive CharacterMaxLength.
					// With a limit of 50, a 60-character value keeps its first 50 characters, and
					// a limit of 0 or less disables the check.
					if (value != null && value.Length > colmeta.CharacterMaxLength && colmeta.CharacterMaxLength > 0)
					{
						// Data really should be trunated before it ever gets here so this
						// should never happen as it will truncate silently.
						value = value.Substring(0, (int)colmeta.CharacterMaxLength);
					}
				}

				// SetSystemString reports whether the stored value changed, so writing the same
				// text again raises no event.
				if(base.SetSystemString("PbxEndpointUser", value))
					OnPropertyChanged("PbxEndpointUser");
			}
		}
		
		public virtual string PbxEndpointPasswordOrDefaultValue(string defaultValue)
		{
			if (this.GetSystemString("PbxEndpointPassword") == null)
				return defaultValue;
			
			return PbxEndpointPassword;
		}

		public virtual bool PbxEndpointPasswordIsNull
		{
			get
			{
				return (this.GetSystemString("PbxEndpointPassword") == null);
			}
		}

		public virtual string PbxEndpointPassword
		{
			get
			{
				if (this.GetSystemString("PbxEndpointPassword") == null)
					return string.Empty;
				
				return base.GetSystemString("PbxEndpointPassword");
			}
			
			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("PbxEndpointPassword");
				if (colmeta != null)
				{
					// Same silent truncation rule as PbxEndpointUser; the stored text is kept
					// exactly as given, up to that length.
					if (value != null && value.Length > colmeta.CharacterMaxLength && colmeta.CharacterMaxLength > 0)
					{
						// Data really should be trunated before it ever gets here so this
						// should never happen as it will truncate silently.
						value = value.Substring(0, (int)colmeta.CharacterMaxLength);
					}
				}

				if(base.SetSystemString("PbxEndpointPassword", value))
					OnPropertyChanged("PbxEndpointPassword");
			}
		}
		
		public virtual string PbxEndpointAliasOrDefaultValue(string defaultValue)
		{
			if (this.GetSystemString("PbxEndpointAlias") == null)
				return defaultValue;
			
			return PbxEndpointAlias;
		}

		public virtual bool PbxEndpointAliasIsNull
		{
			get
			{
				return (this.GetSystemString("PbxEndpointAlias") == null);
			}
		}

		public virtual string PbxEndpointAlias
		{
			get
			{
				if (this.GetSystemString("PbxEndpointAlias") == null)
					return string.Empty;
				
				return base.GetSystemString("PbxEndpointAlias");
			}
			
			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("PbxEndpointAlias");
				if (colmeta != null)
				{
					if (value != null && value.Length > colmeta.CharacterMaxLength && colmeta.CharacterMaxLength > 0)
					{
						// Data really should be trunated before it ever gets here so this
						// should never happen as it will truncate silently.
						value = value.Substring(0, (int)colmeta.CharacterMaxLength);
					}
				}

				if(base.SetSystemString("PbxEndpointAlias", value))
					OnPropertyChanged("PbxEndpointAlias");
			}
		}
		
		public virtual string PbxEndpointSipUrlOrDefaultValue(string defaultValue)
		{
			if (this.GetSystemString("PbxEndpointSipUrl") == null)
				return defaultValue;
			
			return PbxEndpointSipUrl;
		}

		public virtual bool PbxEndpointSipUrlIsNull
		{
			get
			{
				return (this.GetSystemString("PbxEndpointSipUrl") == null);
			}
		}

		public virtual string PbxEndpointSipUrl
		{
			get
			{
				if (this.GetSystemString("PbxEndpointSipUrl") == null)
					return string.Empty;
				
				return base.GetSystemString("PbxEndpointSipUrl");
			}
			
			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("PbxEndpointSipUrl");
				if (colmeta != null)
				{
					if (value != null && value.Length > colmeta.CharacterMaxLength && colmeta.CharacterMaxLength > 0)
					{
						// Data really should be trunated before it ever gets here so this
						// should never happen as it will truncate silently.
						value = value.Substring(0, (int)colmeta.CharacterMaxLength);
					}
				}

				if(base.SetSystemString("PbxEndpointSipUrl", value))
					OnPropertyChanged("PbxEndpointSipUrl");
			}
		}
		
		public virtual System.Int64? IdClient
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
		/// No range is enforced; any Int32 or null is stored as given.
		/// </summary>
		public virtual System.Int32? PbxEndpointStatus
		{
			get
			{
				return base.GetSystemInt32("PbxEndpointStatus");
			}
			
			set
			{
				if(base.SetSystemInt32("PbxEndpointStatus", value))
					OnPropertyChanged("PbxEndpointStatus");
			}
		}
		
		public virtual System.Int32? PbxEndpointCallStatus
		{
			get
			{
				return base.GetSystemInt32("PbxEndpointCallStatus");
			}
			
			set
			{
				if(base.SetSystemInt32("PbxEndpointCallStatus", value))
					OnPropertyChanged("PbxEndpointCallStatus");
			}
		}
		
		public virtual string PbxEndpointIdOrDefaultValue(string defaultValue)
		{
			if (this.GetSystemString("PbxEndpointId") == null)
				return defaultValue;
			
			return PbxEndpointId;
		}

		public virtual bool PbxEndpointIdIsNull
		{
			get
			{
				return (this.GetSystemString("PbxEndpointId") == null);
			}
		}

		public virtual string PbxEndpointId
		{
			get
			{
				if (this.GetSystemString("PbxEndpointId") == null)
					return string.Empty;
				
				return base.GetSystemString("PbxEndpointId");
			}
			
			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("PbxEndpointId");
				if (colmeta != null)
				{
					if (value != null && value.Length > colmeta.CharacterMaxLength && colmeta.CharacterMaxLength > 0)
					{
						// Data really should be trunated before it ever gets here so this
						// should never happen as it will truncate silently.
						value = value.Substring(0, (int)colmeta.CharacterMaxLength);
					}
				}

				if(base.SetSystemString("PbxEndpointId", value))
					OnPropertyChanged("PbxEndpointId");
			}
		}
		
		#endregion

		#region String Properties

		/// <summary>
		/// Created on first use and kept, so repeated str calls return the same wrapper bound to
		/// this entity.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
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
		#endregion

		/// <summary>
		/// Not serialized, so after deserialization the field is null and the str getter builds a
		/// new wrapper.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

		#region esStrings
		[Serializable]
		public sealed class esStrings
		{
			/// <summary>
			/// Holds no column data of its own; every get and set goes straight through the
			/// entity's typed properties.
			/// </summary>
			public esStrings(esPbxEndpoint entity)
			{
				this.entity = entity;
			}
			public System.String IdPbxEndpoint
			{
				get
				{
					// Taken from a non-nullable property, so the result is always digits. Reading
					// it throws as the typed getter does when the column is null.
					System.Int64? data = entity.IdPbxEndpoint;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				set
				{
					// Null or empty input is ignored here rather than clearing the column, unlike
					// every other setter in this class.
					if(!System.String.IsNullOrEmpty(value))
						entity.IdPbxEndpoint = Convert.ToInt64(value);
				}
			}
			
			public System.String IdPbxAccount
			{
				get
				{
					System.Int64? data = entity.IdPbxAccount;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				set
				{
					// Empty input clears the column; other text must parse as Int64, or
					// FormatException or OverflowException is thrown.
					if (string.IsNullOrEmpty(value))
						entity.IdPbxAccount = null;
					else
						entity.IdPbxAccount = Convert.ToInt64(value);
				}
			}
			
			public System.String IdUser
			{
				get
				{
					System.Int64? data = entity.IdUser;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.IdUser = null;
					else
						entity.IdUser = Convert.ToInt64(value);
				}
			}
			
			public System.String PbxEndpointUser
			{
				get
				{
					System.String data = entity.PbxEndpointUser;
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					// Empty text is stored as null, so setting "" and reading the typed property
					// gives string.Empty while PbxEndpointUserIsNull is true.
					if (string.IsNullOrEmpty(value))
						entity.PbxEndpointUser = null;
					else
						entity.PbxEndpointUser = Convert.ToString(value);
				}
			}
			
			public System.String PbxEndpointPassword
			{
				get
				{
					System.String data = entity.PbxEndpointPassword;
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.PbxEndpointPassword = null;
					else
						entity.PbxEndpointPassword = Convert.ToString(value);
				}
			}
			
			public System.String PbxEndpointAlias
			{
				get
				{
					System.String data = entity.PbxEndpointAlias;
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.PbxEndpointAlias = null;
					else
						entity.PbxEndpointAlias = Convert.ToString(value);
				}
			}
			
			public System.String PbxEndpointSipUrl
			{
				get
				{
					System.String data = entity.PbxEndpointSipUrl;
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.PbxEndpointSipUrl = null;
					else
						entity.PbxEndpointSipUrl = Convert.ToString(value);
				}
			}
			
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64(value);
				}
			}
			
			public System.String PbxEndpointStatus
			{
				get
				{
					System.Int32? data = entity.PbxEndpointStatus;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				set
				{
					// Text outside the Int32 range, such as "3000000000", throws
					// OverflowException.
					if (string.IsNullOrEmpty(value))
						entity.PbxEndpointStatus = null;
					else
						entity.PbxEndpointStatus = Convert.ToInt32(value);
				}
			}
			
			public System.String PbxEndpointCallStatus
			{
				get
				{
					System.Int32? data = entity.PbxEndpointCallStatus;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.PbxEndpointCallStatus = null;
					else
						entity.PbxEndpointCallStatus = Convert.ToInt32(value);
				}
			}
			
			public System.String PbxEndpointId
			{
				get
				{
					System.String data = entity.PbxEndpointId;
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.PbxEndpointId = null;
					else
						entity.PbxEndpointId = Convert.ToString(value);
				}
			}
			

			/// <summary>
			/// Entity this wrapper reads and writes; set once by the constructor.
			/// </summary>
			private esPbxEndpoint entity;
		}
		#endregion

		#region IMetadataEntity


		/// <summary>
		/// Fetched from PbxEndpointMetadata on every access; the column lookups in this class
		/// depend on it.
		/// </summary>
		protected override IMetadata Meta
		{ 
			get	
			{
				return PbxEndpointMetadata.Meta();
			} 
		}

		#endregion
		
		#region Query Properties

		/// <summary>
		/// Created lazily with this entity's connection name at that moment. Load(PbxEndpointQuery)
		/// replaces it with the caller's query.
		/// </summary>
		public PbxEndpointQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new PbxEndpointQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					// Runs after the name copy, so InitQuery sees the connection and only hooks
					// the load callback.
					this.InitQuery(this.query);
				}
				return this.query;
			}
		}

		/// <summary>
		/// The caller's query becomes this entity's Query, so a following Query call returns it
		/// with its filters still set.
		/// </summary>
		public bool Load(PbxEndpointQuery query)
		{
			DateTime startTime = DateTime.UtcNow;
			
			this.query = query;
			this.InitQuery(this.query);
			// Query returns this.query here because it was just assigned, so the caller's query is
			// the one executed.
			bool retVal = Query.Load();
			
			DateTime endTime = DateTime.UtcNow;
			// The performance log always records a row count of 1 for an entity load, whatever the
			// result.
			PbxEndpoint.LogDatabasePerformance(startTime, endTime, QueryTypes.Load, 1, Query.es.LastQuery);
			
			return retVal;
		}
		
		/// <summary>
		/// OnQueryLoaded is hooked as the load callback so loaded data reaches this entity, and the
		/// entity's connection is given only to a query that has none.
		/// </summary>
		protected void InitQuery(PbxEndpointQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}		
		
		#endregion

		
		#region GetColumnLength
		
		/// <summary>
		/// Returns 0 for a column missing from metadata. For a known column it returns
		/// CharacterMaxLength cast to int, even when that value is 0 or negative.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(columnName);
			if (colmeta != null)
				return (int)colmeta.CharacterMaxLength;
			return 0;
		}
		
		#endregion
		
		/// <summary>
		/// Backing field for the Query property and the last query passed to Load.
		/// </summary>
		private PbxEndpointQuery query;
	}
}
