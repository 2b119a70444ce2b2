/*
 * Provides the base entity for one ChatSessionRow record. Its typed properties read and write
 * column values held by esEntity and raise change notifications only when the setter reports a
 * change. A row is loaded by its Int64 key, either through a dynamic query or through the stored
 * procedure named in metadata, chosen by the connection's access type; Load times each query and
 * logs it. SetProperty routes values by property name: strings and nulls go through the esStrings
 * view, which parses text, and typed values go to the properties directly. The constructor and
 * ForceDataBaseGroup choose the SQL1 connection name, which the lazily built Query copies.
 */
using System;
using System.Collections.Generic;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	public abstract class esChatSessionRow : esEntity
	{
		/// <summary>
		/// Column lookups in SetProperty, GetColumnLength and the comment setter all go through
		/// this shared metadata.
		/// </summary>
		override protected IMetadata Meta { get { return ChatSessionRowMetadata.Meta(); } }

        /// <summary>
        /// Group handed to the query when loading by key; it is 0 until ForceDataBaseGroup stores
        /// another value.
        /// </summary>
        internal int forceDatabaseGroup;
		
		#region LoadByPrimaryKey overloads
		
		/// <summary>
		/// Chooses the load path from the entity's connection setting, whereas the overload below
		/// lets the caller choose. Returns whatever Load reports for the row with this key.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idChatSessionRow)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idChatSessionRow);
			else
				return LoadByPrimaryKeyStoredProcedure(idChatSessionRow);
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idChatSessionRow)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idChatSessionRow);
			else
				return LoadByPrimaryKeyStoredProcedure(idChatSessionRow);
		}

		/// <summary>
		/// Builds a fresh query, hands it this entity's group and calls ReadWriteDb on it. It then
		/// copies the query's connection name onto the entity so the entity keeps using that
		/// connection after the load.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idChatSessionRow)
		{
            ChatSessionRowQuery query = new ChatSessionRowQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;
            query.Where(query.IdChatSessionRow == idChatSessionRow);
            return this.Load(query);
		}
		
		/// <summary>
		/// Passes the key as parameter IdChatSessionRow to the procedure named by
		/// es.spLoadByPrimaryKey; this path bypasses the timing log in Load.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idChatSessionRow)
		{
			esParameters parms = new esParameters();
			parms.Add("IdChatSessionRow",idChatSessionRow);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region SetAllFields
        // From Metadata
        override public void SetProperties(System.Collections.IDictionary values)
        {
            // Applies entries through SetProperty in dictionary order. Keys must be strings or the
            // foreach cast throws, and an unknown name throws part way through, leaving earlier
            // entries already set.
            foreach (string propertyName in values.Keys)
                this.SetProperty(propertyName, values[propertyName]);
        }

        override public void SetProperty(string name, object value)
		{

            // Names found in metadata are set through the mapping below. Other names that exist as
            // columns in the loaded data are set raw with SetColumn, and anything else throws.
            if (Meta.Columns.FindByPropertyName(name) != null)
			{
            	// Strings and nulls go through esStrings, which parses text:
            	// SetProperty("ChatIdUser", "7") stores 7. Null or "" clears nullable columns but
            	// leaves IdChatSessionRow, ChatSessionRowStatus and ChatSessionDate unchanged.
            	if (value == null || value is System.String)
            	{
		            switch (name)
            		{
                		case "IdChatSessionRow": this.str.IdChatSessionRow = (string)value; break;							
						case "IdChatSession": this.str.IdChatSession = (string)value; break;							
						case "ChatIdUser": this.str.ChatIdUser = (string)value; break;							
						case "ChatSessionRowStatus": this.str.ChatSessionRowStatus = (string)value; break;							
						case "ChatSessionDate": this.str.ChatSessionDate = (string)value; break;	
						case "ChatSessionIdTimeZone": this.str.ChatSessionIdTimeZone = (string)value; break;							
						case "ChatSessionComment": this.str.ChatSessionComment = (string)value; break;							
						case "ChatSessionRowSystemCreated": this.str.ChatSessionRowSystemCreated = (string)value; break;						
                	}
				}
				else
				{
		            // Typed values must match exactly; for example, a boxed Int32 passed for
		            // ChatIdUser fails the Int64 test and is not assigned. ChatSessionComment
		            // needs no case here because a string always takes the branch above.
		            switch (name)
            		{
						case "IdChatSessionRow": if (value == null || value is System.Int64) this.IdChatSessionRow = (long)value; OnPropertyChanged("IdChatSessionRow"); break;			
						case "IdChatSession": if (value == null || value is System.Int64) this.IdChatSession = (Nullable<long>)value; OnPropertyChanged("IdChatSession"); break;			
						case "ChatIdUser": if (value == null || value is System.Int64) this.ChatIdUser = (Nullable<long>)value; OnPropertyChanged("ChatIdUser"); break;			
						case "ChatSessionRowStatus": if (value == null || value is System.Int32) this.ChatSessionRowStatus = (int)value; OnPropertyChanged("ChatSessionRowStatus"); break;			
						case "ChatSessionDate": if (value == null || value is System.DateTime) this.ChatSessionDate = (System.DateTime)value; OnPropertyChanged("ChatSessionDate"); break;			
						case "ChatSessionIdTimeZone": if (value == null || value is System.Int64) this.ChatSessionIdTimeZone = (Nullable<long>)value; OnPropertyChanged("ChatSessionIdTimeZone"); break;			
						case "ChatSessionRowSystemCreated": if (value == null || value is System.Boolean) this.ChatSessionRowSystemCreated = (Nullable<bool>)value; OnPropertyChanged("ChatSessionRowSystemCreated"); break;			
						
                	}
				}
			}
            else if (this.ContainsColumn(name))
                this.SetColumn(name, value);
            else
                throw new Exception("SetProperty Error: '" + name + "' not found");
		}
				
		#endregion
		
		#region String Properties
        [System.ComponentModel.Browsable(false)]
		public esStrings str
        {
        	// Created on first use and then reused. Because esstrings is not serialized, it is
        	// null again after deserialization and is rebuilt here.
        	get
        	{
	        	if(esstrings == null)
	        	{
		        	esstrings = new esStrings(this);
	        	}
	        	return esstrings;
        	}
        }
        
		/// <summary>
		/// A string view of the entity's columns. Getters turn null into an empty string and other
		/// values into their ToString text, so 42 becomes "42". Setters parse with Convert, which
		/// throws FormatException on text such as "abc".
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esChatSessionRow entity)
			{
				this.entity = entity;
			}
			public System.String IdChatSessionRow
			{
				get
				{
					System.Int64? data = entity.IdChatSessionRow;
					return data == null ? System.String.Empty : data.ToString();
				}
				// IdChatSessionRow cannot hold null, so null or empty text is ignored rather than
				// clearing the value.
				set
				{
					if(value != null && value.Length > 0)
					{
						entity.IdChatSessionRow = System.Convert.ToInt64(value);
				    }
				}
			}
			
			public System.String IdChatSession
			{
				get
				{
					System.Int64? data = entity.IdChatSession;
					return data == null ? System.String.Empty : data.ToString();
				}
				// Nullable column: null or empty text clears it.
				set
				{
					if(value == null || value.Length == 0)
						entity.IdChatSession = null;
					else
					{
						entity.IdChatSession = System.Convert.ToInt64(value);
					}
				}
			}
			
			public System.String ChatIdUser
			{
				get
				{
					System.Int64? data = entity.ChatIdUser;
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ChatIdUser = null;
					else
					{
						entity.ChatIdUser = System.Convert.ToInt64(value);
					}
				}
			}
			
			public System.String ChatSessionRowStatus
			{
				get
				{
					System.Int32? data = entity.ChatSessionRowStatus;
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					if(value != null && value.Length > 0)
					{
						entity.ChatSessionRowStatus = System.Convert.ToInt32(value);
				    }
				}
			}
			
			public System.String ChatSessionDate
			{
				get
				{
					System.DateTime? data = entity.ChatSessionDate;
					return data == null ? System.String.Empty : data.ToString();
				}
				// Convert.ToDateTime uses the current culture, so which date texts are accepted
				// depends on it.
				set
				{
					if(value != null && value.Length > 0)
					{
						entity.ChatSessionDate = System.Convert.ToDateTime(value);
				    }
				}
			}
			
			public System.String ChatSessionIdTimeZone
			{
				get
				{
					System.Int64? data = entity.ChatSessionIdTimeZone;
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ChatSessionIdTimeZone = null;
					else
					{
						entity.ChatSessionIdTimeZone = System.Convert.ToInt64(value);
					}
				}
			}
			
			public System.String ChatSessionComment
			{
				get
				{
					System.String data = entity.ChatSessionComment;
					return data == null ? System.String.Empty : data.ToString();
				}
				// Empty text is stored as null, and the entity getter turns null back into an
				// empty string.
				set
				{
					if(value == null || value.Length == 0)
						entity.ChatSessionComment = null;
					else
					{
						entity.ChatSessionComment = System.Convert.ToString(value);
					}
				}
			}
			
			public System.String ChatSessionRowSystemCreated
			{
				get
				{
					System.Boolean? data = entity.ChatSessionRowSystemCreated;
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ChatSessionRowSystemCreated = null;
					else
					{
						entity.ChatSessionRowSystemCreated = System.Convert.ToBoolean(value);
					}
				}
			}
			

			private esChatSessionRow entity;
		}

		[NonSerialized]
		private esStrings esstrings;
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Points the query's load callback at this entity so fetched rows populate it. The query
		/// receives this entity's connection only when it has none of its own.
		/// </summary>
		protected void InitQuery(ChatSessionRowQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if(!query.es2.HasConnection)
				query.es2.Connection = this.Connection;
		}
		#endregion
				
		#region Properties
				
		public virtual System.Int64 IdChatSessionRow
		{
			get
			{
				// Precondition: the column must hold a value, because Value on an empty nullable
				// throws InvalidOperationException.
				return base.GetSystemInt64(ChatSessionRowMetadata.ColumnNames.IdChatSessionRow).Value;
			}
			
			set
			{
				if(base.SetSystemInt64(ChatSessionRowMetadata.ColumnNames.IdChatSessionRow, value))
					OnPropertyChanged("IdChatSessionRow");
			}
		}

		/// <summary>
		/// Cached ChatSession reached through IdChatSession; the IdChatSession setter clears it.
		/// </summary>
		[CLSCompliant(false)]
		internal protected ChatSession _UpToChatSessionByIdChatSession;		
		public virtual System.Int64? IdChatSession
		{
			get
			{
				return base.GetSystemInt64(ChatSessionRowMetadata.ColumnNames.IdChatSession);
			}
			
			set
			{
				// A changed key clears the cached ChatSession so it is fetched again for the new
				// key, and both the navigation and key properties are notified.
				if(base.SetSystemInt64(ChatSessionRowMetadata.ColumnNames.IdChatSession, value))
				{
					this._UpToChatSessionByIdChatSession = null;
					OnPropertyChanged("UpToChatSessionByIdChatSession");
					OnPropertyChanged("IdChatSession");
				}
			}
		}

		public virtual System.Int64? ChatIdUser
		{
			get
			{
				return base.GetSystemInt64(ChatSessionRowMetadata.ColumnNames.ChatIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(ChatSessionRowMetadata.ColumnNames.ChatIdUser, value))
					OnPropertyChanged("ChatIdUser");
			}
		}

		public virtual System.Int32 ChatSessionRowStatus
		{
			get
			{
				return base.GetSystemInt32(ChatSessionRowMetadata.ColumnNames.ChatSessionRowStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(ChatSessionRowMetadata.ColumnNames.ChatSessionRowStatus, value))
					OnPropertyChanged("ChatSessionRowStatus");
			}
		}

		public virtual System.DateTime ChatSessionDate
		{
			get
			{
				// The stored SQL minimum date reads back as DateTime.MinValue. Together with the
				// setter, which raises earlier values to that minimum, this lets DateTime.MinValue
				// round-trip.
				System.DateTime data = base.GetSystemDateTime(ChatSessionRowMetadata.ColumnNames.ChatSessionDate).Value;
				return (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data;
			}	
			
			set
			{
				// SQL datetime cannot hold values earlier than SqlDateTime.MinValue, so such
				// values are raised to it.
				if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(ChatSessionRowMetadata.ColumnNames.ChatSessionDate, value))
					OnPropertyChanged("ChatSessionDate");
			}
		}

		public virtual System.Int64? ChatSessionIdTimeZone
		{
			get
			{
				return base.GetSystemInt64(ChatSessionRowMetadata.ColumnNames.ChatSessionIdTimeZone);
			}
			
			set
			{
				if(base.SetSystemInt64(ChatSessionRowMetadata.ColumnNames.ChatSessionIdTimeZone, value))
					OnPropertyChanged("ChatSessionIdTimeZone");
			}
		}

		public virtual System.String ChatSessionComment
		{
			get
			{
				System.String data = base.GetSystemString(ChatSessionRowMetadata.ColumnNames.ChatSessionComment);
				// Callers never receive null; a null column reads as an empty string.
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				// Trims to the column's maximum length when metadata gives one. With a limit of
				// 10, "hello world!" is stored as "hello worl"; a limit of 0 or a null value skips
				// trimming.
				esColumnMetadata meta = this.Meta.Columns.FindByPropertyName(ChatSessionRowMetadata.PropertyNames.ChatSessionComment);
				if(meta != null && meta.CharacterMaxLength > 0 && value != null)
					value = value.Substring(0, Math.Min((int)meta.CharacterMaxLength, value.Length));
				if(base.SetSystemString(ChatSessionRowMetadata.ColumnNames.ChatSessionComment, value))
					OnPropertyChanged("ChatSessionComment");
			}
		}

		public virtual System.Boolean? ChatSessionRowSystemCreated
		{
			get
			{
				return base.GetSystemBoolean(ChatSessionRowMetadata.ColumnNames.ChatSessionRowSystemCreated);
			}
			
			set
			{
				if(base.SetSystemBoolean(ChatSessionRowMetadata.ColumnNames.ChatSessionRowSystemCreated, value))
					OnPropertyChanged("ChatSessionRowSystemCreated");
			}
		}
		#endregion
		
		#region Query
		private ChatSessionRowQuery query;		
		/// <summary>
		/// Built on first access with this entity's connection name and then wired through
		/// InitQuery. Later accesses return the same query until Load replaces it.
		/// </summary>
		public ChatSessionRowQuery Query
		{
			get
			{
			    if(query == null)
				{
					query = new ChatSessionRowQuery();
					query.es2.Connection.Name = this.es.Connection.Name; 
					InitQuery(query);
				}
				return query;
			}
		}
		
		/// <summary>
		/// Replaces the cached query with the given one, wires it to this entity and runs it. It
		/// logs the start and end times with a row count of 1 whatever the outcome, and returns the
		/// query's own Load result.
		/// </summary>
		public bool Load(ChatSessionRowQuery query)
		{
			DateTime startTime = DateTime.UtcNow;
			this.query = query;
			InitQuery(this.query);
			bool val = this.Query.Load();
			DateTime finishTime = DateTime.UtcNow;
			ChatSessionRow.LogDatabasePerformance(startTime, finishTime, DataAccess.QueryTypes.Load, 1, Query.es.LastQuery);
			return val;
		}
		#endregion
		
		#region Metadata
		/// <summary>
		/// Returns 0 for names not found in metadata; otherwise it returns the column's
		/// CharacterMaxLength cast to int.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata colMeta = Meta.Columns.FindByPropertyName(columnName);
			if(colMeta == null)
				return 0;
			else
				return (int)colMeta.CharacterMaxLength;
		}
		#endregion
		
public object GetColumn(string columnName)
{
    // Passes the base column value and its name through GlobalMetadata.GetColumnCheck and returns
    // the result.
    return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
}

        /// <summary>
        /// Entities start on SQL1, while the ChatSessionRef query class starts on SQL1RO;
        /// forceDatabaseGroup is still 0 at this point.
        /// </summary>
        public esChatSessionRow()
        {
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ChatSessionRow", "Constructor");
        }

        /// <summary>
        /// Stores the group for later dynamic loads by key and re-points this entity's connection
        /// to SQL1 in that group.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ChatSessionRow", "ForceDataBaseGroup");
        }
	}
}
