/*
 * Maps one ChatSessionFile row to an entity whose connection name is chosen through SessionData
 * from a database group. Loads run either as a dynamic query or through a stored procedure. Each
 * column is exposed both as a typed property and as text through the nested esStrings view.
 * SetProperty sends null or string values to that text view and other values to the typed
 * properties, which raise change notifications. Load binds a ChatSessionFileQuery to the entity,
 * runs it and logs its duration. Call ForceDataBaseGroup before loading, because the dynamic load
 * copies the stored group into its query.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;
using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esChatSessionFile : esEntity
	{
		/// <summary>
		/// Database group handed to GetSqlConnName. It stays 0 until ForceDataBaseGroup changes it,
		/// and the dynamic primary-key load copies it into the query it builds.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		/// <summary>
		/// Field initializers run before the constructor body, so this first SQL1 connection name
		/// is always computed for group 0. A later ForceDataBaseGroup call recomputes it.
		/// </summary>
		public esChatSessionFile()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ChatSessionFile", "Constructor");
		}
		/// <summary>
		/// Stores the group and recomputes the entity's SQL1 connection name at once, so only loads
		/// made after this call use the new group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ChatSessionFile", "ForceDataBaseGroup");
		}
		
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		#region LoadByPrimaryKey
		
		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>
		/// Supports Transactions
		/// </remarks>
		/// <param name="idChatSessionFile">PK: IdChatSessionFile of ChatSessionFile</param>
		/// <returns>true if the entity is loaded successfully, false if the record is not found</returns>
		virtual public bool LoadByPrimaryKey(System.Int64 idChatSessionFile)
		{
			// The entity's own connection setting picks the path. DynamicSQL builds a query; any
			// other access type calls the spLoadByPrimaryKey stored procedure.
			if(this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				 return LoadByPrimaryKeyDynamic(idChatSessionFile);
			else
				 return LoadByPrimaryKeyStoredProcedure(idChatSessionFile);
		}
		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>
		/// Supports Transactions
		/// </remarks>
		/// <param name="sqlAccessType">The data layer sql access type: Dynamic, StoredProcedures</param>
		/// <param name="idChatSessionFile">PK: IdChatSessionFile of ChatSessionFile</param>
		/// <returns>true if the entity is loaded successfully, false if the record is not found</returns>
		virtual public bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Int64 idChatSessionFile)
		{
			// Makes the same choice as the overload above, but from the caller's access type
			// instead of the connection's.
			if(sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				 return LoadByPrimaryKeyDynamic(idChatSessionFile);
			else
				 return LoadByPrimaryKeyStoredProcedure(idChatSessionFile);
		}

		
		#region LoadByPrimaryKeyDynamic

		/// <summary>
		/// Loads an entity by primary key using dynamic SQL 
		/// </summary>
		/// <remarks>
		/// Supports Transactions
		/// </remarks>
		/// <param name="idChatSessionFile">IdChatSessionFile of ChatSessionFile</param>
		/// <returns>true if the entity is loaded successfully, false if the record is not found</returns>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idChatSessionFile)
		{
			// The group is set before ReadWriteDb, so the read-write name is computed for that
			// group. The query's resulting connection name is then copied to the entity, so both
			// use one connection name.
			ChatSessionFileQuery query = new ChatSessionFileQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			
			this.es.Connection.Name = query.es2.Connection.Name;

			query.Where(query.IdChatSessionFile.Equal(idChatSessionFile));

			// Goes through Load(ChatSessionFileQuery), so this load is timed and logged, and the
			// query becomes this entity's Query.
			return this.Load(query);		
		}

		#endregion

		#region LoadByPrimaryKeyStoredProcedure

		/// <summary>
		/// Loads an entity by primary key using a stored procedure 
		/// </summary>
		/// <remarks>
		/// Supports Transactions
		/// </remarks>
		/// <param name="idChatSessionFile">IdChatSessionFile of ChatSessionFile</param>
		/// <returns>true if the entity is loaded successfully, false if the record is not found</returns>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idChatSessionFile)
		{
			// The key is passed as a named parameter. The procedure name comes from the entity's
			// provider metadata, for example a proc_...LoadByPrimaryKey entry.
			esParameters parms = new esParameters();
			parms.Add("IdChatSessionFile",idChatSessionFile);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion
		
		#endregion
		
		#region esVoFunctions
		/// <summary>
		/// Each key is applied as a property name through SetProperty. An unknown key throws and
		/// ends the loop, and the keys applied before it stay set.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		/// <summary>
		/// Sets a property of the entity.
		/// </summary>
		/// <param name="name">The property name</param>
		///	<param name="value">The value to set to the property</param>
		///	<exception cref="System.Exception">Thrown if the property doesn't exist</exception>
		public override void SetProperty(string name, object value)
		{
			IMetadata meta = this.Meta;
		
			// Names known to the metadata are handled here. Names the metadata lacks but the
			// entity still holds as columns go to SetColumn; anything else throws.
			if (meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and strings go through the str view, which parses text. For example, "42"
				// for IdChatSession becomes 42, and null or "" clears that nullable column but
				// leaves a non-nullable one such as ChatSessionFileStatus unchanged.
				if (value == null || value is System.String)
				{
					switch(name)
					{
						case "IdChatSessionFile" :
							this.str.IdChatSessionFile = (string)value;
							break;
						
						case "IdChatSession" :
							this.str.IdChatSession = (string)value;
							break;
						
						case "ChatSessionFileIdUser" :
							this.str.ChatSessionFileIdUser = (string)value;
							break;
						
						case "ChatSessionFileDate" :
							this.str.ChatSessionFileDate = (string)value;
							break;
						
						case "ChatSessionFileIdTimeZone" :
							this.str.ChatSessionFileIdTimeZone = (string)value;
							break;
						
						case "IdFileLocation" :
							this.str.IdFileLocation = (string)value;
							break;
						
						case "ChatSessionFileStatus" :
							this.str.ChatSessionFileStatus = (string)value;
							break;
						
						default:
							break;
					}
				}
				else
				{
					// Here value is neither null nor a string, and it is assigned only if its
					// boxed type matches exactly. A boxed Int32 5 for IdChatSession fails the
					// Int64 test and is not assigned, but the notification after the test is
					// raised in either case.
					switch(name)
					{
						case "IdChatSessionFile" :
							if (value == null || value is System.Int64)
								this.IdChatSessionFile = (System.Int64)value;
							this.OnPropertyChanged("IdChatSessionFile");
							break;
						
						case "IdChatSession" :
							if (value == null || value is System.Int64)
								this.IdChatSession = (System.Nullable<System.Int64>)value;
							this.OnPropertyChanged("IdChatSession");
							break;
						
						case "ChatSessionFileIdUser" :
							if (value == null || value is System.Int64)
								this.ChatSessionFileIdUser = (System.Nullable<System.Int64>)value;
							this.OnPropertyChanged("ChatSessionFileIdUser");
							break;
						
						case "ChatSessionFileDate" :
							if (value == null || value is System.DateTime)
								this.ChatSessionFileDate = (System.DateTime)value;
							this.OnPropertyChanged("ChatSessionFileDate");
							break;
						
						case "ChatSessionFileIdTimeZone" :
							if (value == null || value is System.Int64)
								this.ChatSessionFileIdTimeZone = (System.Nullable<System.Int64>)value;
							this.OnPropertyChanged("ChatSessionFileIdTimeZone");
							break;
						
						case "IdFileLocation" :
							if (value == null || value is System.Int64)
								this.IdFileLocation = (System.Nullable<System.Int64>)value;
							this.OnPropertyChanged("IdFileLocation");
							break;
						
						case "ChatSessionFileStatus" :
							if (value == null || value is System.Int32)
								this.ChatSessionFileStatus = (System.Int32)value;
							this.OnPropertyChanged("ChatSessionFileStatus");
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
		#endregion
	
		#region Properties
	
			/// <summary>
			/// The getter reads .Value of the stored Int64, so it throws InvalidOperationException
			/// while the column holds null.
			/// </summary>
			public virtual System.Int64 IdChatSessionFile
			{
				get
				{
					return base.GetSystemInt64(ChatSessionFileMetadata.ColumnNames.IdChatSessionFile).Value;
				}
				
				set
				{
					if(base.SetSystemInt64(ChatSessionFileMetadata.ColumnNames.IdChatSessionFile, value))
					{
						this.OnPropertyChanged(ChatSessionFileMetadata.PropertyNames.IdChatSessionFile);
					}
				}
			}
			
			public virtual System.Nullable<System.Int64> IdChatSession
			{
				get
				{
					return base.GetSystemInt64(ChatSessionFileMetadata.ColumnNames.IdChatSession);
				}
				
				set
				{
					if(base.SetSystemInt64(ChatSessionFileMetadata.ColumnNames.IdChatSession, value))
					{
						// A changed key drops the cached related ChatSession and raises a change
						// for that property too, so the cached object is not kept for the old key.
						this._UpToChatSessionByIdChatSession = null;
						this.OnPropertyChanged("UpToChatSessionByIdChatSession");
						this.OnPropertyChanged(ChatSessionFileMetadata.PropertyNames.IdChatSession);
					}
				}
			}
			
			public virtual System.Nullable<System.Int64> ChatSessionFileIdUser
			{
				get
				{
					return base.GetSystemInt64(ChatSessionFileMetadata.ColumnNames.ChatSessionFileIdUser);
				}
				
				set
				{
					if(base.SetSystemInt64(ChatSessionFileMetadata.ColumnNames.ChatSessionFileIdUser, value))
					{
						this.OnPropertyChanged(ChatSessionFileMetadata.PropertyNames.ChatSessionFileIdUser);
					}
				}
			}
			
			public virtual System.DateTime ChatSessionFileDate
			{
				get
				{
					// A stored SqlDateTime.MinValue (1753-01-01) is reported as DateTime.MinValue,
					// which undoes the setter's clamp.
					System.DateTime data = base.GetSystemDateTime(ChatSessionFileMetadata.ColumnNames.ChatSessionFileDate).Value;
					return (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? DateTime.MinValue : data;
				}
			
				set
				{
				    // SQL datetime cannot hold dates before 1753-01-01, so earlier values are
				    // raised to that minimum. Setting DateTime.MinValue stores 1753-01-01 and
				    // reads back as DateTime.MinValue, and a real 1753-01-01 also reads back as
				    // DateTime.MinValue.
				    if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)	value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;

					if(base.SetSystemDateTime(ChatSessionFileMetadata.ColumnNames.ChatSessionFileDate, value))
					{
						this.OnPropertyChanged(ChatSessionFileMetadata.PropertyNames.ChatSessionFileDate);
					}
				}
			}
			
			public virtual System.Nullable<System.Int64> ChatSessionFileIdTimeZone
			{
				get
				{
					return base.GetSystemInt64(ChatSessionFileMetadata.ColumnNames.ChatSessionFileIdTimeZone);
				}
				
				set
				{
					if(base.SetSystemInt64(ChatSessionFileMetadata.ColumnNames.ChatSessionFileIdTimeZone, value))
					{
						this.OnPropertyChanged(ChatSessionFileMetadata.PropertyNames.ChatSessionFileIdTimeZone);
					}
				}
			}
			
			public virtual System.Nullable<System.Int64> IdFileLocation
			{
				get
				{
					return base.GetSystemInt64(ChatSessionFileMetadata.ColumnNames.IdFileLocation);
				}
				
				set
				{
					if(base.SetSystemInt64(ChatSessionFileMetadata.ColumnNames.IdFileLocation, value))
					{
						this.OnPropertyChanged(ChatSessionFileMetadata.PropertyNames.IdFileLocation);
					}
				}
			}
			
			public virtual System.Int32 ChatSessionFileStatus
			{
				get
				{
					// Like IdChatSessionFile, this getter needs a stored value and throws while
					// the column is null.
					return base.GetSystemInt32(ChatSessionFileMetadata.ColumnNames.ChatSessionFileStatus).Value;
				}
				
				set
				{
					if(base.SetSystemInt32(ChatSessionFileMetadata.ColumnNames.ChatSessionFileStatus, value))
					{
						this.OnPropertyChanged(ChatSessionFileMetadata.PropertyNames.ChatSessionFileStatus);
					}
				}
			}
			
		#endregion
		

		#region String Properties

		/// <summary>
		/// String view built on first use. Its backing field is NonSerialized, so after
		/// deserialization the view is rebuilt on first access.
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
		
	
		/// <summary>
		/// Reads and writes each column as text through the owning entity's typed properties, so
		/// change notifications and the date clamp still come from those properties.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esChatSessionFile entity)
			{
				this.entity = entity;
			}
			
		
			public System.String IdChatSessionFile
			{
				get
				{
					System.Int64? data = entity.IdChatSessionFile;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
			
				set
				{
					// Non-nullable columns ignore null or empty input and keep their current
					// value. Other text goes through Convert.ToInt64, which throws FormatException
					// for non-numeric text and OverflowException outside Int64's range.
					if(value != null && value.Length > 0)
						entity.IdChatSessionFile = System.Convert.ToInt64(value);
				}
			}
			
			public System.String IdChatSession
			{
				get
				{
					System.Int64? data = entity.IdChatSession;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
			
				set
				{
					// Nullable columns treat null or empty text as clearing the value to null. For
					// example, "" sets IdChatSession to null, while "7" sets it to 7.
					if(value == null || value.Length == 0)
						entity.IdChatSession = null;
					else
						entity.IdChatSession = System.Convert.ToInt64(value);
				}
			}
			
			public System.String ChatSessionFileIdUser
			{
				get
				{
					System.Int64? data = entity.ChatSessionFileIdUser;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
			
				set
				{
					if(value == null || value.Length == 0)
						entity.ChatSessionFileIdUser = null;
					else
						entity.ChatSessionFileIdUser = System.Convert.ToInt64(value);
				}
			}
			
			public System.String ChatSessionFileDate
			{
				get
				{
					System.DateTime? data = entity.ChatSessionFileDate;
					// Convert.ToString and Convert.ToDateTime both use the current thread culture,
					// so text written under one culture may not parse under another.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
			
				set
				{
					if(value != null && value.Length > 0)
						entity.ChatSessionFileDate = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String ChatSessionFileIdTimeZone
			{
				get
				{
					System.Int64? data = entity.ChatSessionFileIdTimeZone;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
			
				set
				{
					if(value == null || value.Length == 0)
						entity.ChatSessionFileIdTimeZone = null;
					else
						entity.ChatSessionFileIdTimeZone = System.Convert.ToInt64(value);
				}
			}
			
			public System.String IdFileLocation
			{
				get
				{
					System.Int64? data = entity.IdFileLocation;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
			
				set
				{
					if(value == null || value.Length == 0)
						entity.IdFileLocation = null;
					else
						entity.IdFileLocation = System.Convert.ToInt64(value);
				}
			}
			
			public System.String ChatSessionFileStatus
			{
				get
				{
					System.Int32? data = entity.ChatSessionFileStatus;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
			
				set
				{
					// Convert.ToInt32 throws OverflowException above Int32.MaxValue, for example
					// for "3000000000".
					if(value != null && value.Length > 0)
						entity.ChatSessionFileStatus = System.Convert.ToInt32(value);
				}
			}
			

			private esChatSessionFile entity;
		}
		#endregion
		
		#region Query Logic
		/// <summary>
		/// The query reports its rows back to this entity. It shares the entity's connection object
		/// only when the query has none of its own.
		/// </summary>
		protected void InitQuery(ChatSessionFileQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		
		public bool Load(ChatSessionFileQuery query)
		{
			// Times the load in UTC and logs it as a Load of one row, with the SQL last run,
			// whether or not a row was found. The passed query replaces any earlier one as this
			// entity's Query.
			DateTime qs = DateTime.UtcNow;
			this.query = query;
			this.InitQuery(this.query);
			bool val = this.Query.Load();
			DateTime qe = DateTime.UtcNow;
			ChatSessionFile.LogDatabasePerformance(qs, qe, QueryTypes.Load, 1, this.Query.es.LastQuery);
			return val;
		}		
			
		override protected IMetadata Meta
		{
			get
			{
				return ChatSessionFileMetadata.Meta();
			}
		}	
			
		/// <summary>
		/// Holds the query last passed to Load, or the one built lazily by the Query property.
		/// </summary>
		ChatSessionFileQuery query = null;

		/// <returns>ChatSessionFileQuery</returns>
		public ChatSessionFileQuery Query
		{
			get
			{
				// Built on first use, given the entity's current connection name and bound through
				// InitQuery so its results reach this entity.
				if(query == null)
				{
					query = new ChatSessionFileQuery();
					query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
			
				return query;
			}
		}
		#endregion		
		#region Private Functions		
		public int GetColumnLength(string columnName)
		{
			// Looks the column up by property name, not by column name. Returns 0 when no such
			// property exists.
			EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			if (col != null)
			{
	          return (int)col.CharacterMaxLength;
	        }
	    
			return 0;
		}
		#endregion

		#region Foreign Key Properties
	
		/// <summary>
		/// Cached related ChatSession for IdChatSession. The IdChatSession setter clears it
		/// whenever the key changes.
		/// </summary>
		[CLSCompliant(false)]
		protected internal ChatSession _UpToChatSessionByIdChatSession = null;
	
		#endregion		
		
		[NonSerialized]
		private esChatSessionFile.esStrings esstrings = null;
	}
}
