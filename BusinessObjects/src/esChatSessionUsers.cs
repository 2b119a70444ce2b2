/*
 * Defines an abstract entity for one row of the ChatSessionUsers table, with typed column
 * properties, a string view of those columns, and loading by primary key. The connection name
 * comes from SessionData.GetSqlConnName using a database group: group 0 in the constructor, then
 * whatever ForceDataBaseGroup sets. The dynamic primary-key load passes that group to its query
 * and adopts the query's connection name. Every query-based load runs through Load(query), which
 * binds the query to the entity via InitQuery, runs it and logs the timing. The date properties
 * translate between SqlDateTime.MinValue and DateTime.MinValue in both directions.
 */
using DataAccess;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esChatSessionUsers : esEntity
	{
	    /// <summary>
	    /// Database group used to pick the connection name and passed to queries built by
	    /// LoadByPrimaryKeyDynamic; it stays 0 until ForceDataBaseGroup sets it.
	    /// </summary>
	    internal int forceDatabaseGroup;
		public esChatSessionUsers()
		{
		    // The field has no initializer, so at this point forceDatabaseGroup is 0 and the
		    // connection name is the one for group 0.
		    base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ChatSessionUsers", "Constructor");
		}
        /// <summary>
        /// Renames the entity's connection for the given group; call it before loading so the load
        /// and later work use that group's connection.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            forceDatabaseGroup = databaseGroupEnumVal;
            base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ChatSessionUsers", "ForceDataBaseGroup");
        }
		
		/// <summary>
		/// The raw value from the base entity is passed, together with its column name, through
		/// GlobalMetadata.GetColumnCheck, and its result is what callers receive.
		/// </summary>
		public object GetColumn(string columnName)
			
		{
            object result = base.GetColumn(columnName);
            return BusinessObjects.GlobalMetadata.GetColumnCheck(result, columnName);
		}
		#region LoadByPrimaryKey
		
		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <param name="idChatSessionUsers"></param>
		/// <returns>Returns true upon success, false upon failure.</returns>
		public virtual bool LoadByPrimaryKey(long idChatSessionUsers)
		{
		    // The access type configured on the entity's current connection decides between the
		    // dynamic query and the stored procedure.
		    if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
		       return LoadByPrimaryKeyDynamic(idChatSessionUsers);
		    else
		       return LoadByPrimaryKeyStoredProcedure(idChatSessionUsers);
		}
		
		/// <summary>
		/// Lets the caller pick the access path whatever the connection is configured for.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idChatSessionUsers) 
		{
		    if (sqlAccessType == esSqlAccessType.DynamicSQL)
		        return LoadByPrimaryKeyDynamic(idChatSessionUsers);
		    else
		        return LoadByPrimaryKeyStoredProcedure(idChatSessionUsers);
		}
		
		private bool LoadByPrimaryKeyDynamic(long idChatSessionUsers)
		{
            ChatSessionUsersQuery query = new ChatSessionUsersQuery();
            query.ForceDataBaseGroup(forceDatabaseGroup);            query.ReadWriteDb();
		    // The query was given this entity's group before ReadWriteDb, and the entity now takes
		    // over the query's connection name so both point at the same database.
		    base.es.Connection.Name = query.es2.Connection.Name;
            query.Where(query.IdChatSessionUsers == idChatSessionUsers);
			return Load(query);
		}
		
		/// <summary>
		/// Uses the entity's current connection name as is and sends one parameter,
		/// IdChatSessionUsers, to the procedure named by es.spLoadByPrimaryKey.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(long idChatSessionUsers)
		{
			esParameters parms = new esParameters();
			parms.Add("IdChatSessionUsers",idChatSessionUsers);
			return Load(esQueryType.StoredProcedure, es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
	
		#region esSetProperties
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// Only names found in the metadata go through the typed switches; a name missing from the
		/// metadata but present as a column is stored untyped through SetColumn, and any other name
		/// throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			esColumnMetadata col = Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null lands here as well, so it goes to the str wrapper: nullable columns become
				// null, while the setters for IdChatSessionUsers, ChatSessionUserStatus,
				// ChatSessionUserInviteTime and ChatSessionUserLastOpenedTicks ignore null and
				// keep the old value.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdChatSessionUsers": this.str.IdChatSessionUsers = (string)value; break;
						case "IdChatSession": this.str.IdChatSession = (string)value; break;
						case "IdUser": this.str.IdUser = (string)value; break;
						case "ChatSessionUserStatus": this.str.ChatSessionUserStatus = (string)value; break;
						case "ChatSessionUserEnterDate": this.str.ChatSessionUserEnterDate = (string)value; break;
						case "ChatSessionUserInviteTime": this.str.ChatSessionUserInviteTime = (string)value; break;
						case "IdClient": this.str.IdClient = (string)value; break;
						case "ChatSessionUserLastOpenedTicks": this.str.ChatSessionUserLastOpenedTicks = (string)value; break;
					}
				}
				else
				{
					// Values must match the exact CLR type, for example SetProperty("IdUser", 42)
					// with an int fails the Int64 test, so nothing is assigned, yet
					// OnPropertyChanged("IdUser") is still raised.
					switch (name)
					{
						case "IdChatSessionUsers":
				
							if (value == null || value is System.Int64)
								this.IdChatSessionUsers = (long)value;
				            OnPropertyChanged("IdChatSessionUsers");
							break;
						case "IdChatSession":
				
							if (value == null || value is System.Int64)
								this.IdChatSession = (System.Int64?)value;
				            OnPropertyChanged("IdChatSession");
							break;
						case "IdUser":
				
							if (value == null || value is System.Int64)
								this.IdUser = (System.Int64?)value;
				            OnPropertyChanged("IdUser");
							break;
						case "ChatSessionUserStatus":
				
							if (value == null || value is System.Int32)
								this.ChatSessionUserStatus = (int)value;
				            OnPropertyChanged("ChatSessionUserStatus");
							break;
						case "ChatSessionUserEnterDate":
				
							if (value == null || value is System.DateTime)
								this.ChatSessionUserEnterDate = (System.DateTime?)value;
				            OnPropertyChanged("ChatSessionUserEnterDate");
							break;
						case "ChatSessionUserInviteTime":
				
							if (value == null || value is System.DateTime)
								this.ChatSessionUserInviteTime = (System.DateTime)value;
				            OnPropertyChanged("ChatSessionUserInviteTime");
							break;
						case "IdClient":
				
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
				            OnPropertyChanged("IdClient");
							break;
						case "ChatSessionUserLastOpenedTicks":
				
							if (value == null || value is System.Int64)
								this.ChatSessionUserLastOpenedTicks = (long)value;
				            OnPropertyChanged("ChatSessionUserLastOpenedTicks");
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
		

		#region IdChatSessionUsers
		/// <summary>
		/// The property is not nullable, so reading it while the column is null throws from
		/// Nullable.Value.
		/// </summary>
		public virtual System.Int64 IdChatSessionUsers
		{
			get
			{
				return base.GetSystemInt64("IdChatSessionUsers").Value;
			}
			
			set
			{
				// Property-change notification is raised only when SetSystemInt64 returns true.
				if(base.SetSystemInt64("IdChatSessionUsers", value))
					OnPropertyChanged("IdChatSessionUsers");
			}
		}
		#endregion	
		
		#region IdChatSession
		public virtual System.Nullable<System.Int64> IdChatSession
		{
			get
			{
				return base.GetSystemInt64("IdChatSession");
			}
			
			set
			{
				// When the value is accepted, the cached ChatSession reference is dropped and
				// change notifications go out for both it and IdChatSession.
				if(base.SetSystemInt64("IdChatSession", value))
				{
				
					_UpToChatSessionByIdChatSession = null;
					OnPropertyChanged("UpToChatSessionByIdChatSession");
					OnPropertyChanged("IdChatSession");
				}
			}
		}
		#endregion	
		
		#region IdUser
		public virtual System.Nullable<System.Int64> IdUser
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
		#endregion	
		
		#region ChatSessionUserStatus
		public virtual System.Int32 ChatSessionUserStatus
		{
			get
			{
				return base.GetSystemInt32("ChatSessionUserStatus").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("ChatSessionUserStatus", value))
					OnPropertyChanged("ChatSessionUserStatus");
			}
		}
		#endregion	
		
		#region ChatSessionUserEnterDate
		public virtual System.Nullable<System.DateTime> ChatSessionUserEnterDate
		{
			get
			{
                // A stored SqlDateTime.MinValue is reported as DateTime.MinValue; null stays null.
                System.DateTime? value = base.GetSystemDateTime("ChatSessionUserEnterDate");
                if (value != null)
                {
                    if (((DateTime)value) == SqlDateTime.MinValue.Value)
                        value = System.DateTime.MinValue;
                }
                return value;
			}
			
			set
			{
                // Values earlier than SqlDateTime.MinValue are raised to it, for example
                // DateTime.MinValue is stored as SqlDateTime.MinValue and the getter then returns
                // DateTime.MinValue again.
                if (value != null)
                {
                    if (((DateTime)value) < SqlDateTime.MinValue.Value)
                        value = SqlDateTime.MinValue.Value;
                }
				
				if(base.SetSystemDateTime("ChatSessionUserEnterDate", value))
					OnPropertyChanged("ChatSessionUserEnterDate");
			}
		}
		#endregion	
		
		#region ChatSessionUserInviteTime
		public virtual System.DateTime ChatSessionUserInviteTime
		{
			get
			{
				// Reading a null column throws from Nullable.Value; otherwise the same
				// SqlDateTime.MinValue to DateTime.MinValue mapping as ChatSessionUserEnterDate
				// applies.
				DateTime dateTimeValue = base.GetSystemDateTime("ChatSessionUserInviteTime").Value;
				if (dateTimeValue == SqlDateTime.MinValue.Value)
					return System.DateTime.MinValue;
				else
					return dateTimeValue;
			}
			
			set
			{
				// Same clamp as ChatSessionUserEnterDate, without the null case because this
				// property is not nullable.
				if (value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime("ChatSessionUserInviteTime", value))
					OnPropertyChanged("ChatSessionUserInviteTime");
			}
		}
		#endregion	
		
		#region IdClient
		public virtual System.Nullable<System.Int64> IdClient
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
		#endregion	
		
		#region ChatSessionUserLastOpenedTicks
		public virtual System.Int64 ChatSessionUserLastOpenedTicks
		{
			get
			{
				// Not nullable, so a null column throws on read.
				return base.GetSystemInt64("ChatSessionUserLastOpenedTicks").Value;
			}
			
			set
			{
				if(base.SetSystemInt64("ChatSessionUserLastOpenedTicks", value))
					OnPropertyChanged("ChatSessionUserLastOpenedTicks");
			}
		}
		#endregion	
		
		/// <summary>
		/// Cached parent ChatSession; the IdChatSession setter clears it whenever that key changes.
		/// </summary>
		[CLSCompliant(false)]
		protected internal ChatSession _UpToChatSessionByIdChatSession;
		
	
		/// <summary>
		/// The wrapper is created on first access and reused; its backing field is not serialized,
		/// so after deserialization it is rebuilt on the next access.
		/// </summary>
		[BrowsableAttribute( false )]
		public esChatSessionUsers.esStrings str
		{
			get
			{
				if (esstrings == null)
				{
					esstrings = new esChatSessionUsers.esStrings(this);
				}
				return esstrings;
			}
		}
		
		[NonSerialized]
		private esChatSessionUsers.esStrings esstrings;
		[Serializable]
		public sealed class esStrings
		{
			/// <summary>
			/// Each string property reads and writes through the entity's typed property, so
			/// conversion rules and change notifications are the entity's own.
			/// </summary>
			public esStrings(esChatSessionUsers entity)
			{
				this.entity = entity;
			}
			
			
			public System.String IdChatSessionUsers
			{
				get
				{
					// The entity property is a plain long, so data is never null here, and a null
					// column throws in the entity getter first.
					System.Int64? data = entity.IdChatSessionUsers;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// A null or empty string leaves the value unchanged; text that is not a number
					// makes Convert.ToInt64 throw.
					if(value != null && value.Length > 0) 
						entity.IdChatSessionUsers = System.Convert.ToInt64(value);
				}
			}
				
			public System.String IdChatSession
			{
				get
				{
					System.Int64? data = entity.IdChatSession;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// For nullable columns an empty or null string stores null, for example ""
					// sets IdChatSession to null while "15" sets it to 15.
					if(System.String.IsNullOrEmpty(value) == false) 
						entity.IdChatSession = System.Convert.ToInt64(value);
					else
						entity.IdChatSession = null;
				}
			}
				
			public System.String IdUser
			{
				get
				{
					System.Int64? data = entity.IdUser;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value) == false) 
						entity.IdUser = System.Convert.ToInt64(value);
					else
						entity.IdUser = null;
				}
			}
				
			public System.String ChatSessionUserStatus
			{
				get
				{
					System.Int32? data = entity.ChatSessionUserStatus;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0) 
						entity.ChatSessionUserStatus = System.Convert.ToInt32(value);
				}
			}
				
			public System.String ChatSessionUserEnterDate
			{
				get
				{
					System.DateTime? data = entity.ChatSessionUserEnterDate;
					// Convert.ToString and Convert.ToDateTime use the current culture, so text
					// written on one culture may not parse on another.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value) == false) 
						entity.ChatSessionUserEnterDate = System.Convert.ToDateTime(value);
					else
						entity.ChatSessionUserEnterDate = null;
				}
			}
				
			public System.String ChatSessionUserInviteTime
			{
				get
				{
					System.DateTime? data = entity.ChatSessionUserInviteTime;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0) 
						entity.ChatSessionUserInviteTime = System.Convert.ToDateTime(value);
				}
			}
				
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value) == false) 
						entity.IdClient = System.Convert.ToInt64(value);
					else
						entity.IdClient = null;
				}
			}
				
			public System.String ChatSessionUserLastOpenedTicks
			{
				get
				{
					System.Int64? data = entity.ChatSessionUserLastOpenedTicks;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0) 
						entity.ChatSessionUserLastOpenedTicks = System.Convert.ToInt64(value);
				}
			}
			

			private esChatSessionUsers entity;
		}
		
		
		
		/// <summary>
		/// SetProperty and GetColumnLength resolve property names against this metadata.
		/// </summary>
		override protected IMetadata Meta
		{
			get
			{
				return ChatSessionUsersMetadata.Meta();
			}
		}


		#region Query Logic
        /// <summary>
        /// Created on first access with the entity's connection name at that moment, then reused
        /// until Load replaces it.
        /// </summary>
        public ChatSessionUsersQuery Query
        {
            get
            {
                if (query == null)
                {
                    query = new ChatSessionUsersQuery();
                    query.es2.Connection.Name = es.Connection.Name;
					this.InitQuery(query);
                }

                return query;
            }
        }

		/// <summary>
		/// The passed query becomes the entity's cached Query, so Query.es.LastQuery in the log is
		/// this query's text; the logged row count is 1 whether or not a row was found.
		/// </summary>
		public bool Load(ChatSessionUsersQuery query)
        {
            DateTime startDateTime = DateTime.UtcNow;

            this.query = query;
            this.InitQuery(this.query);
            bool success = Query.Load();

            DateTime endDateTime = DateTime.UtcNow;

            ChatSessionUsers.LogDatabasePerformance(startDateTime, endDateTime, QueryTypes.Load, 1,
                Query.es.LastQuery);

            return success;
        }
		
		/// <summary>
		/// Loaded data is routed back to this entity through OnQueryLoaded, and the entity's
		/// connection is assigned only to a query that has none, so a connection already set on the
		/// query is kept.
		/// </summary>
		protected void InitQuery(ChatSessionUsersQuery query)
        {
            query.OnLoadDelegate = this.OnQueryLoaded;            if (!query.es2.HasConnection)
            {
                query.es2.Connection = this.Connection;
            }
        }
		#endregion
		
		#region GetColumnLength
        /// <summary>
        /// Returns CharacterMaxLength for a known property name and 0 for an unknown one.
        /// </summary>
        public int GetColumnLength(string columnName)
        {
            esColumnMetadata columnMetadata = Meta.Columns.FindByPropertyName(columnName);
            if (columnMetadata != null)
            {
                return (int) columnMetadata.CharacterMaxLength;
            }
            else
            {
                return 0;
            }
        }
		#endregion

		/// <summary>
		/// Backing field for Query, replaced by each Load call.
		/// </summary>
		private ChatSessionUsersQuery query;		
	}
}
