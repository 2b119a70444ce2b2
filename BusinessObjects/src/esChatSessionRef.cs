/*
 * Provides the abstract base for one ChatSessionRef row on the EntitySpaces esEntity base: typed
 * properties over eight columns, a string view of them, loading by primary key and setting values
 * by property name. Each instance gets its connection name from SessionData.GetSqlConnName for
 * SQL1 and a database group. The constructor uses group 0, and ForceDataBaseGroup recomputes the
 * name for a chosen group. Loads either build a ChatSessionRefQuery that is cached on the entity
 * and hooked up through InitQuery, or call the primary-key stored procedure. SetProperty sends
 * string or null input through the nested esStrings converter and sends typed input straight to
 * the properties, which raise change notifications.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'ChatSessionRef' table
	/// </summary>

	[Serializable]
	public abstract class esChatSessionRef : esEntity
	{
		/// <summary>
		/// Database group used when naming connections; it stays 0 until ForceDataBaseGroup sets
		/// it. A collection with a group above 0 pushes its group into each entity it loads.
		/// </summary>
		internal int forceDatabaseGroup;

		public esChatSessionRef()
		{
			// The field still holds its default 0 here, so the name is computed for group 0.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ChatSessionRef", "Constructor");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// Recomputes the connection name for the new group. LoadByPrimaryKeyDynamic also hands
			// the stored group to the query it builds.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ChatSessionRef", "ForceDataBaseGroup");
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="columnName"></param>
		/// <returns></returns>
		public object GetColumn(string columnName)
		{
			// Wraps the base column value in GlobalMetadata.GetColumnCheck together with the
			// requested name.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		#region LoadBy - PK - Full Loads
		
		/// <summary>
		/// Loads the record by its primary key, using dynamic SQL or the
		///    stored procedure depending on the connection's access type.
		/// </summary>
		/// <param name="idChatSessionRef"></param>
		/// <returns></returns>
		public virtual bool LoadByPrimaryKey(
			System.Int64 idChatSessionRef)
		{
			// The branch follows the access type of the entity's own connection; the overload
			// below lets the caller choose it instead.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idChatSessionRef);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idChatSessionRef);
		}
		
		/// <summary>
		/// Loads the record by its primary key, using dynamic SQL or the
		///    stored procedure depending on the given access type.
		/// </summary>
		/// <param name="sqlAccessType"></param>
		/// <param name="idChatSessionRef"></param>
		/// <returns></returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, 
			System.Int64 idChatSessionRef)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idChatSessionRef);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idChatSessionRef);
		}

		/// <summary>
		/// Loads the current record using the Query.
		/// </summary> 

		private bool LoadByPrimaryKeyDynamic(
			System.Int64 idChatSessionRef)
		{
			ChatSessionRefQuery query = new ChatSessionRefQuery();
			// Passes the entity's group on, so the lookup runs against the same group the entity
			// was forced to.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			// Copies the query's connection name after the two calls above, so the entity carries
			// whatever name the query now holds.
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdChatSessionRef == idChatSessionRef);
			
			// Load caches this query as the entity's Query and logs the elapsed time; it returns
			// whether the load succeeded.
			return this.Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(
			System.Int64 idChatSessionRef)
		{
			esParameters parms = new esParameters();
			parms.Add("IdChatSessionRef", idChatSessionRef);

			// Unlike Load(query), this path records no performance timing.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		/// <summary>
		/// Assigns values from a dictionary to the current collection.
		/// </summary>
		/// <param name="values">Dictionary values</param>
		public override void SetProperties(IDictionary values)
		{
			// Keys are cast to string, so a non-string key throws InvalidCastException. Values set
			// before a throwing key stay applied.
			foreach(string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// Assigns individual values to properties within the current collection.
		/// </summary>
		/// <param name="name"></param>
		/// <param name="value"></param>
		public override void SetProperty(string name, object value)
		{
			// The lookup is by property name in ChatSessionRefMetadata, not by column name.
			if(this.Meta.Columns.FindByPropertyName(name) == null) // If property NOT found
			{
				// A name that maps to no property but exists as a column is set raw; any other
				// name throws.
				if(this.ContainsColumn(name))
					this.SetColumn(name, value);
				else
					throw new Exception("SetProperty Error: '" + name + "' not found");
			}
			else
			{
				// Text and null go through esStrings, which converts the text. For example,
				// ("IdClient", "42") gives IdClient 42 and ("IdClient", null) clears it.
				// ("ChatSessionRefStatus", null) leaves that non-nullable column unchanged.
				if(value == null || value is System.String)
				{
					switch(name)
					{
						case "IdChatSessionRef": this.str.IdChatSessionRef = (string)value; break;
						case "IdChatSession": this.str.IdChatSession = (string)value; break;
						case "ChatSessionDataTable": this.str.ChatSessionDataTable = (string)value; break;
						case "ChatSessionFK": this.str.ChatSessionFK = (string)value; break;
						case "IdClient": this.str.IdClient = (string)value; break;
						case "ChatSessionRefStatus": this.str.ChatSessionRefStatus = (string)value; break;
						case "ChatSessionCreatedIdUser": this.str.ChatSessionCreatedIdUser = (string)value; break;
						case "ChatSessionCreatedDate": this.str.ChatSessionCreatedDate = (string)value; break;
					}
				}
				else
				{
					// Typed input must be the exact boxed type. For example, an int 5 given for
					// IdClient fails the Int64 test, so nothing is assigned, but the notification
					// is still raised.
					switch(name)
					{
						case "IdChatSessionRef":
							if (value == null || value is System.Int64)
								this.IdChatSessionRef = (System.Int64)value;
							this.OnPropertyChanged("IdChatSessionRef");
								break;
						
						case "IdChatSession":
							if (value == null || value is System.Int64)
								this.IdChatSession = (System.Int64?)value;
							this.OnPropertyChanged("IdChatSession");
								break;
						
						case "ChatSessionDataTable":
							if (value == null || value is System.Int32)
								this.ChatSessionDataTable = (System.Int32)value;
							this.OnPropertyChanged("ChatSessionDataTable");
								break;
						
						case "ChatSessionFK":
							if (value == null || value is System.Int64)
								this.ChatSessionFK = (System.Int64?)value;
							this.OnPropertyChanged("ChatSessionFK");
								break;
						
						case "IdClient":
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							this.OnPropertyChanged("IdClient");
								break;
						
						case "ChatSessionRefStatus":
							if (value == null || value is System.Int32)
								this.ChatSessionRefStatus = (System.Int32)value;
							this.OnPropertyChanged("ChatSessionRefStatus");
								break;
						
						case "ChatSessionCreatedIdUser":
							if (value == null || value is System.Int64)
								this.ChatSessionCreatedIdUser = (System.Int64?)value;
							this.OnPropertyChanged("ChatSessionCreatedIdUser");
								break;
						
						case "ChatSessionCreatedDate":
							if (value == null || value is System.DateTime)
								this.ChatSessionCreatedDate = (System.DateTime)value;
							this.OnPropertyChanged("ChatSessionCreatedDate");
								break;
					}
				}
			}
		}
	
		#region Properties	
	
		public virtual System.Int64 IdChatSessionRef
		{
			get
			{
				// .Value throws InvalidOperationException if the column holds no value, as on a
				// new row before it is set.
				return base.GetSystemInt64("IdChatSessionRef").Value;
			}
			
			set
			{
				// Notifies only when SetSystemInt64 returns true; every other column setter
				// follows the same pattern.
				if(base.SetSystemInt64("IdChatSessionRef", value))
					this.OnPropertyChanged("IdChatSessionRef");
			}
		}

		/// <summary>
		/// Cached related ChatSession for IdChatSession; the leading underscore on a protected
		/// member is why it is marked as not CLS-compliant.
		/// </summary>
		[CLSCompliant(false)]
		protected internal ChatSession _UpToChatSessionByIdChatSession;

		/// <summary>
		/// Represents the column: ChatSessionRef.IdChatSession.
		/// </summary>
		public virtual System.Int64? IdChatSession
		{
			get
			{
				return base.GetSystemInt64("IdChatSession"); 
			}
			
			set
			{
				if(base.SetSystemInt64("IdChatSession", value))
				{
					// Drops the cached ChatSession so it is not kept for the old id, and raises
					// notifications for both the relation and the column.
					this._UpToChatSessionByIdChatSession = null;
					this.OnPropertyChanged("UpToChatSessionByIdChatSession");
					this.OnPropertyChanged("IdChatSession");
				}
			}
		}
		
		/// <summary>
		/// Represents the column: ChatSessionRef.ChatSessionDataTable.
		/// </summary>
		public virtual System.Int32 ChatSessionDataTable
		{
			get
			{
				return base.GetSystemInt32("ChatSessionDataTable").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("ChatSessionDataTable", value))
					this.OnPropertyChanged("ChatSessionDataTable");
			}
		}
		
		/// <summary>
		/// Represents the column: ChatSessionRef.ChatSessionFK.
		/// </summary>
		public virtual System.Int64? ChatSessionFK
		{
			get
			{
				return base.GetSystemInt64("ChatSessionFK"); 
			}
			
			set
			{
				if(base.SetSystemInt64("ChatSessionFK", value))
					this.OnPropertyChanged("ChatSessionFK");
			}
		}
		
		/// <summary>
		/// Maps to ChatSessionRef.IdClient
		/// </summary>
		public virtual System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64("IdClient"); 
			}
			
			set
			{
				if(base.SetSystemInt64("IdClient", value))
					this.OnPropertyChanged("IdClient");
			}
		}

		/// <summary>
		/// Maps to ChatSessionRef.ChatSessionRefStatus.
		/// </summary>
		public virtual System.Int32 ChatSessionRefStatus
		{
			get
			{
				return base.GetSystemInt32("ChatSessionRefStatus").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("ChatSessionRefStatus", value))
					this.OnPropertyChanged("ChatSessionRefStatus");
			}
		}
		
		/// <summary>
		/// Represents the column: ChatSessionRef.ChatSessionCreatedIdUser.
		/// </summary>
		public virtual System.Int64? ChatSessionCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64("ChatSessionCreatedIdUser"); 
			}
			
			set
			{
				if(base.SetSystemInt64("ChatSessionCreatedIdUser", value))
					this.OnPropertyChanged("ChatSessionCreatedIdUser");
			}
		}

		/// <summary>
		/// Represents the column: ChatSessionRef.ChatSessionCreatedDate.
		/// </summary>
		public virtual System.DateTime ChatSessionCreatedDate
		{
			get
			{
				System.DateTime data = base.GetSystemDateTime("ChatSessionCreatedDate").Value;
				// Reads SqlDateTime.MinValue (1753-01-01) back as DateTime.MinValue, pairing with
				// the clamp in the setter.
				return (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data; 
			}
			
			set
			{
				// Clamps dates earlier than SQL Server's range. For example, setting 1700-05-01
				// stores 1753-01-01, which the getter then returns as DateTime.MinValue.
				if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime("ChatSessionCreatedDate", value))
					this.OnPropertyChanged("ChatSessionCreatedDate");
			}
		}


		#endregion
		
		#region esStrings
		
		/// <summary>
		/// Use this collection to return properties as string values
		/// rather than their native types. By calling the corresponding
		/// string property you can Get/Set values.
		/// </summary>
		[BrowsableAttribute( false )] 
		public esStrings str
		{
			get
			{
				// Created lazily; because the field is NonSerialized, it is also rebuilt here
				// after deserialization.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
		/// <summary>
		/// Not serialized, since it only wraps this entity and can be recreated from it.
		/// </summary>
		[NonSerialized] private esStrings esstrings;
		
		
		/// <summary>
		/// This is a special class for esChatSessionRef entity which is designed
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			#region Private Methods
			/// <summary>
			/// Every string property reads from and writes to this entity, so changes show on the
			/// typed properties at once.
			/// </summary>
			private esChatSessionRef entity;
			public esStrings(esChatSessionRef entity)
			{
				this.entity = entity;
			}
			#endregion

			#region Properties

			#region IdChatSessionRef
			public System.String IdChatSessionRef
			{
				get
				{
					System.Int64? data = entity.IdChatSessionRef;
					// Text comes from ToString, so it follows the current culture's formatting.
					return (data == null) ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// For non-nullable columns, null or empty text is ignored and the value is
					// kept. Non-numeric or out-of-range text throws from Convert.ToInt64.
					if(!string.IsNullOrEmpty(value))
						entity.IdChatSessionRef = System.Convert.ToInt64(value);
				}
			}
			#endregion
			
			#region IdChatSession
			public System.String IdChatSession
			{
				get
				{
					System.Int64? data = entity.IdChatSession;
					return (data == null) ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// For nullable columns, empty text clears the value to null rather than being
					// ignored.
					if(string.IsNullOrEmpty(value))
						entity.IdChatSession = null;
					else
						entity.IdChatSession = System.Convert.ToInt64(value);
				}
			}
			#endregion
			
			#region ChatSessionDataTable
			public System.String ChatSessionDataTable
			{
				get
				{
					System.Int32? data = entity.ChatSessionDataTable;
					return (data == null) ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(!string.IsNullOrEmpty(value))
						entity.ChatSessionDataTable = System.Convert.ToInt32(value);
				}
			}
			#endregion
			
			#region ChatSessionFK
			public System.String ChatSessionFK
			{
				get
				{
					System.Int64? data = entity.ChatSessionFK;
					return (data == null) ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.ChatSessionFK = null;
					else
						entity.ChatSessionFK = System.Convert.ToInt64(value);
				}
			}
			#endregion
			
			#region IdClient
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return (data == null) ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.IdClient = null;
					else
						entity.IdClient = System.Convert.ToInt64(value);
				}
			}
			#endregion
			
			#region ChatSessionRefStatus
			public System.String ChatSessionRefStatus
			{
				get
				{
					System.Int32? data = entity.ChatSessionRefStatus;
					return (data == null) ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(!string.IsNullOrEmpty(value))
						entity.ChatSessionRefStatus = System.Convert.ToInt32(value);
				}
			}
			#endregion
			
			#region ChatSessionCreatedIdUser
			public System.String ChatSessionCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.ChatSessionCreatedIdUser;
					return (data == null) ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.ChatSessionCreatedIdUser = null;
					else
						entity.ChatSessionCreatedIdUser = System.Convert.ToInt64(value);
				}
			}
			#endregion
			
			#region ChatSessionCreatedDate
			public System.String ChatSessionCreatedDate
			{
				get
				{
					System.DateTime? data = entity.ChatSessionCreatedDate;
					return (data == null) ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Parsed with the current culture; the entity's setter then clamps the result
					// to the SQL date range.
					if(!string.IsNullOrEmpty(value))
						entity.ChatSessionCreatedDate = Convert.ToDateTime(value);
				}
			}
			#endregion
			

			#endregion
		}
		#endregion

		#region Query Logic
		protected void InitQuery(ChatSessionRefQuery query)
		{
			// Hands this entity's OnQueryLoaded to the query as its load callback.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A query that already has a connection keeps it; only one without a connection gets
			// the entity's.
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		
		protected override IMetadata Meta
		{
			get
			{
				// SetProperty and GetColumnLength both resolve property names through this
				// metadata.
				return ChatSessionRefMetadata.Meta();
			}
		}	
		
		
		public ChatSessionRefQuery Query
		{
			get
			{
				if (this.query == null)
				{
					query = new ChatSessionRefQuery();
					// The entity's current connection name is copied before InitQuery, so the new
					// query does not fall back to the entity's connection object.
					query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				
				return query;
			}
		}

		ChatSessionRefQuery query;
		#endregion
		
		#region LINQ Load Methods
		/// <summary>
		/// Loads the current object from a ChatSessionRefQuery instance.
		/// </summary>
		/// <returns>True if successful, False if not</returns>
		public bool Load(ChatSessionRefQuery query)
		{
			System.DateTime startTime = System.DateTime.UtcNow;

			// Replaces any earlier cached query, so Query returns the query passed in here from
			// now on.
			this.query = query;
			InitQuery(this.query);
		    // Query now returns the query just stored, so this runs the caller's query with its
		    // hooks attached.
		    bool retVal = Query.Load();

			System.DateTime endTime = System.DateTime.UtcNow;
			// Logs a row count of 1 whatever the outcome, together with the query's LastQuery
			// text.
			ChatSessionRef.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.Load, 1, ((esDynamicQuerySerializable)Query).es.LastQuery);

			return retVal;
		}
		#endregion
	
		#region GetColumnMetadata
		
		/// <summary>
		/// Gets the column meta data.
		/// </summary>
		/// <param name="columnName">Name of the column.</param>
		/// <returns></returns>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata columnMetadata = Meta.Columns.FindByPropertyName(columnName);

			// An unknown property name returns 0 instead of throwing.
			return columnMetadata != null ? ((int)columnMetadata.CharacterMaxLength) : 0;
		}

		#endregion      
	}
}
