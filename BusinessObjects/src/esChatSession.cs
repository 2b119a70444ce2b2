/*
 * Maps one row of the ChatSession table onto an EntitySpaces entity, with typed properties over
 * its columns and a string view of them for binding and generic setters. The connection name comes
 * from SessionData for a database group: it is set in the constructor and set again by
 * ForceDataBaseGroup. The dynamic primary-key load passes that group to a ChatSessionQuery and
 * copies the query's connection name back onto the entity. Load stores the query in the shared
 * query field, hooks it to the entity's connection and load callback, runs it and logs its timing.
 * SetProperty routes text through the esStrings view and typed values through the typed
 * properties.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Collections;
using System.ComponentModel;


using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esChatSession : EntitySpaces.Core.esEntity
	{
		/// <summary>
		/// Database group passed to SessionData when the connection is named; it stays 0 until
		/// ForceDataBaseGroup sets it, and LoadByPrimaryKeyDynamic hands it to the query it builds.
		/// </summary>
		internal int forceDatabaseGroup;
		
		
		public esChatSession()
		{
			// Nothing has assigned forceDatabaseGroup at this point, so the name is computed for
			// group 0; ForceDataBaseGroup recomputes it later.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ChatSession", "Constructor");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// The name fixed in the constructor reflects the old group, so it is recomputed here;
			// a query already built by the Query getter keeps the name it copied when it was
			// created.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ChatSession", "ForceDataBaseGroup");
		}

		
		public object GetColumn(string columnName)
		{
			// Passes the base lookup result, together with the name, to
			// GlobalMetadata.GetColumnCheck, whose result is what the caller receives.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
						
		/// <param name="idChatSession"></param>
		/// <returns>True if the Entity is Loaded</returns>
		public virtual bool LoadByPrimaryKey(System.Int64 idChatSession)
		{
			// Chooses the load path from the access type of the entity's own connection; the
			// overload below takes the access type from the caller instead.
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idChatSession); 
			else
				return LoadByPrimaryKeyStoredProcedure(idChatSession);
		}

		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Int64 idChatSession)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idChatSession);
			else
				return LoadByPrimaryKeyStoredProcedure(idChatSession);
		}

		private bool LoadByPrimaryKeyDynamic(System.Int64 idChatSession)
		{
			ChatSessionQuery query = new ChatSessionQuery();
			// The group is forced on the query and ReadWriteDb is called on it; the query's
			// resolved connection name is then copied onto the entity, so entity and query use the
			// same name.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdChatSession.Equal(idChatSession));
			
			// Load calls InitQuery, which replaces the query's connection with the entity's only
			// when the query has none.
			return this.Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idChatSession)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			// The parameter name must match the stored procedure's parameter for the key column.
			parms.Add("IdChatSession", idChatSession);

			// This path neither forces the group nor changes the entity's connection name, unlike
			// the dynamic path.
			return base.Load(EntitySpaces.DynamicQuery.esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#region Properties	
			
		/// <summary>
		/// Maps to ChatSession.IdChatSession
		/// </summary>
		virtual public System.Int64 IdChatSession
		{
			get
			{
				// The column value is nullable and is unwrapped with .Value, which throws
				// InvalidOperationException when the column holds no value; ChatSessionStatus and
				// ChatSessionLastRowCreatedTicks read the same way.
				return base.GetSystemInt64(ChatSessionMetadata.ColumnNames.IdChatSession).Value;
			}
			
			set
			{
				// Property-change notification depends on the setter's boolean result, a pattern
				// every typed setter in this class follows.
				if(base.SetSystemInt64(ChatSessionMetadata.ColumnNames.IdChatSession, value))
					OnPropertyChanged(ChatSessionMetadata.PropertyNames.IdChatSession);
			}
		}		
		
		/// <summary>
		/// Maps to ChatSession.ChatSessionStartDate
		/// </summary>
		virtual public System.DateTime ChatSessionStartDate
		{
			get
			{
				System.DateTime val = base.GetSystemDateTime(ChatSessionMetadata.ColumnNames.ChatSessionStartDate).Value;
				// The SQL Server datetime minimum is read back as DateTime.MinValue, so setting
				// DateTime.MinValue, which the setter raises to that minimum, and then reading
				// returns DateTime.MinValue again.
				if(val == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					return System.DateTime.MinValue;
				else
					return val;
			}
			
			set
			{
				// Values earlier than SqlDateTime.MinValue cannot be stored in a SQL datetime
				// column, so they are raised to it; a date exactly at that minimum therefore reads
				// back as DateTime.MinValue.
				if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
					
				if(base.SetSystemDateTime(ChatSessionMetadata.ColumnNames.ChatSessionStartDate, value))
					OnPropertyChanged(ChatSessionMetadata.PropertyNames.ChatSessionStartDate);
			}
		}		
		
		/// <summary>
		/// Maps to ChatSession.ChatSessionStatus
		/// </summary>
		virtual public System.Int32 ChatSessionStatus
		{
			get
			{
				return base.GetSystemInt32(ChatSessionMetadata.ColumnNames.ChatSessionStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(ChatSessionMetadata.ColumnNames.ChatSessionStatus, value))
					OnPropertyChanged(ChatSessionMetadata.PropertyNames.ChatSessionStatus);
			}
		}		
		
		/// <summary>
		/// Maps to ChatSession.ChatSessionStartByIdUser
		/// </summary>
		virtual public System.Int64? ChatSessionStartByIdUser
		{
			get
			{
				return base.GetSystemInt64(ChatSessionMetadata.ColumnNames.ChatSessionStartByIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(ChatSessionMetadata.ColumnNames.ChatSessionStartByIdUser, value))
					OnPropertyChanged(ChatSessionMetadata.PropertyNames.ChatSessionStartByIdUser);
			}
		}		
		
		/// <summary>
		/// Maps to ChatSession.ChatSessionStartComment
		/// </summary>
		virtual public System.String ChatSessionStartComment
		{
			get
			{
				// A null column reads as String.Empty, so callers cannot tell null from empty
				// through this property; the group name has ChatSessionGroupNameIsNull for that
				// test, but the comment has no such member.
				if(base.GetSystemString(ChatSessionMetadata.ColumnNames.ChatSessionStartComment) == null)
					return String.Empty;
				else
					return base.GetSystemString(ChatSessionMetadata.ColumnNames.ChatSessionStartComment);
			}
			
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ChatSessionMetadata.PropertyNames.ChatSessionStartComment);
				if(col != null) 
				{
					int colWidth = col.CharacterMaxLength; 
					// Text longer than the column width from metadata is cut to that width: with a
					// width of 50, a 60-character value keeps its first 50 characters. A width of
					// 0 or less, or no metadata for the property, leaves the value whole, and null
					// passes through to clear the column.
					if(value != null && value.Length > colWidth && colWidth > 0)
						value = value.Substring(0, colWidth);
				}
			
				if(base.SetSystemString(ChatSessionMetadata.ColumnNames.ChatSessionStartComment, value))
					OnPropertyChanged(ChatSessionMetadata.PropertyNames.ChatSessionStartComment);
			}
		}		
		
		/// <summary>
		/// Maps to ChatSession.ChatSessionIdTimeZone
		/// </summary>
		virtual public System.Int64? ChatSessionIdTimeZone
		{
			get
			{
				return base.GetSystemInt64(ChatSessionMetadata.ColumnNames.ChatSessionIdTimeZone);
			}
			
			set
			{
				if(base.SetSystemInt64(ChatSessionMetadata.ColumnNames.ChatSessionIdTimeZone, value))
					OnPropertyChanged(ChatSessionMetadata.PropertyNames.ChatSessionIdTimeZone);
			}
		}		
		
		/// <summary>
		/// Maps to ChatSession.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64(ChatSessionMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(ChatSessionMetadata.ColumnNames.IdClient, value))
					OnPropertyChanged(ChatSessionMetadata.PropertyNames.IdClient);
			}
		}		
		
		/// <summary>
		/// Maps to ChatSession.ChatSessionLastRowCreatedTicks
		/// </summary>
		virtual public System.Int64 ChatSessionLastRowCreatedTicks
		{
			get
			{
				return base.GetSystemInt64(ChatSessionMetadata.ColumnNames.ChatSessionLastRowCreatedTicks).Value;
			}
			
			set
			{
				if(base.SetSystemInt64(ChatSessionMetadata.ColumnNames.ChatSessionLastRowCreatedTicks, value))
					OnPropertyChanged(ChatSessionMetadata.PropertyNames.ChatSessionLastRowCreatedTicks);
			}
		}		
		
		/// <summary>
		/// Maps to ChatSession.ChatSessionGroupName
		/// </summary>
		virtual public System.String ChatSessionGroupName
		{
			get
			{
				if(base.GetSystemString(ChatSessionMetadata.ColumnNames.ChatSessionGroupName) == null)
					return String.Empty;
				else
					return base.GetSystemString(ChatSessionMetadata.ColumnNames.ChatSessionGroupName);
			}
			
			set
			{
				// Same truncation as the start comment, using this column's own width from
				// metadata.
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ChatSessionMetadata.PropertyNames.ChatSessionGroupName);
				if(col != null) 
				{
					int colWidth = col.CharacterMaxLength; 
					if(value != null && value.Length > colWidth && colWidth > 0)
						value = value.Substring(0, colWidth);
				}
			
				if(base.SetSystemString(ChatSessionMetadata.ColumnNames.ChatSessionGroupName, value))
					OnPropertyChanged(ChatSessionMetadata.PropertyNames.ChatSessionGroupName);
			}
		}		
		
		/// <summary>
		/// Returns ChatSessionGroupName, or defaultValue when it is null
		/// </summary>
		virtual public string ChatSessionGroupNameOrDefaultValue(string defaultValue)
		{
			// The raw column is checked because the ChatSessionGroupName property never returns
			// null; an empty string counts as present and is returned as it is.
			if(base.GetSystemString(ChatSessionMetadata.ColumnNames.ChatSessionGroupName) == null)
				return defaultValue;
			else
				return this.ChatSessionGroupName;
		} 

		/// <summary>
		/// Returns true when ChatSessionGroupName is null
		/// </summary>
		virtual public bool ChatSessionGroupNameIsNull
		{
			get
			{
				if(base.GetSystemString(ChatSessionMetadata.ColumnNames.ChatSessionGroupName) == null)
					return true;
				else
					return false;
			}
		} 

		#endregion

		#region String Properties

		[BrowsableAttribute( false )]
		public esChatSession.esStrings str
		{
			// The view is created on first use and then cached; its backing field is not
			// serialized, so after deserialization a new view is built on the next access.
			get
			{
				if (esstrings == null)
					esstrings = new esChatSession.esStrings(this);

				return esstrings;
			}
		}

		[NonSerialized]
		private esChatSession.esStrings esstrings;

		[Serializable]
		public sealed class esStrings
		{
			/// <summary>
			/// Each property of the view converts between text and the entity's typed property with
			/// Convert, reading and writing through this entity.
			/// </summary>
			public esStrings(esChatSession entity)
			{
				this.entity = entity;
			}

			public System.String IdChatSession
			{
				get
				{
					System.Int64? data = entity.IdChatSession;
					return data == null ? String.Empty : Convert.ToString(data);
				}
		
				set
				{
					// The property cannot hold null, so null or empty text leaves the key
					// unchanged; text that is not a number makes Convert.ToInt64 throw
					// FormatException.
					if(value != null && value.Length > 0)
						entity.IdChatSession = Convert.ToInt64(value);
				}
			}

			public System.String ChatSessionStartDate
			{
				get
				{
					System.DateTime? data = entity.ChatSessionStartDate;
					// Convert.ToString formats with the current culture and the setter's
					// Convert.ToDateTime parses with it too, so the text round-trips only under
					// the same culture.
					return data == null ? String.Empty : Convert.ToString(data);
				}
		
				set
				{
					if(value != null && value.Length > 0)
						entity.ChatSessionStartDate = Convert.ToDateTime(value);
				}
			}

			public System.String ChatSessionStatus
			{
				get
				{
					System.Int32? data = entity.ChatSessionStatus;
					return data == null ? String.Empty : Convert.ToString(data);
				}
		
				set
				{
					if(value != null && value.Length > 0)
						entity.ChatSessionStatus = Convert.ToInt32(value);
				}
			}

			public System.String ChatSessionStartByIdUser
			{
				get
				{
					System.Int64? data = entity.ChatSessionStartByIdUser;
					return data == null ? String.Empty : Convert.ToString(data);
				}
		
				set
				{
					// This column is nullable, so empty text clears it, unlike the non-nullable
					// properties, whose setters ignore empty text.
					if(value == null || value.Length == 0)
						entity.ChatSessionStartByIdUser = null;
					else
						entity.ChatSessionStartByIdUser = Convert.ToInt64(value);
				}
			}

			public System.String ChatSessionStartComment
			{
				get
				{
					System.String data = entity.ChatSessionStartComment;
					return data == null ? String.Empty : Convert.ToString(data);
				}
		
				set
				{
					// Empty text is stored as null, which the entity's getter then reads back as
					// String.Empty.
					if(value == null || value.Length == 0)
						entity.ChatSessionStartComment = null;
					else
						entity.ChatSessionStartComment = Convert.ToString(value);
				}
			}

			public System.String ChatSessionIdTimeZone
			{
				get
				{
					System.Int64? data = entity.ChatSessionIdTimeZone;
					return data == null ? String.Empty : Convert.ToString(data);
				}
		
				set
				{
					if(value == null || value.Length == 0)
						entity.ChatSessionIdTimeZone = null;
					else
						entity.ChatSessionIdTimeZone = Convert.ToInt64(value);
				}
			}

			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? String.Empty : Convert.ToString(data);
				}
		
				set
				{
					if(value == null || value.Length == 0)
						entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64(value);
				}
			}

			public System.String ChatSessionLastRowCreatedTicks
			{
				get
				{
					System.Int64? data = entity.ChatSessionLastRowCreatedTicks;
					return data == null ? String.Empty : Convert.ToString(data);
				}
		
				set
				{
					// Non-nullable like IdChatSession, so empty text keeps the current value.
					if(value != null && value.Length > 0)
						entity.ChatSessionLastRowCreatedTicks = Convert.ToInt64(value);
				}
			}

			public System.String ChatSessionGroupName
			{
				get
				{
					System.String data = entity.ChatSessionGroupName;
					return data == null ? String.Empty : Convert.ToString(data);
				}
		
				set
				{
					if(value == null || value.Length == 0)
						entity.ChatSessionGroupName = null;
					else
						entity.ChatSessionGroupName = Convert.ToString(value);
				}
			}


		
			private esChatSession entity;
		}
		
		#endregion
		
		#region Query Logic

		protected void InitQuery(ChatSessionQuery query)
		{
			// The query's load callback is wired to this entity's OnQueryLoaded, and the entity's
			// connection is shared only with a query that has none of its own.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = this.es.Connection;
			}
		}
		
		private ChatSessionQuery query;

		public ChatSessionQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ChatSessionQuery();
					// The entity's connection name is copied onto the new query's connection
					// before InitQuery attaches the load callback.
					this.query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(this.query);
				}
			
				return this.query;
			}
		}
		
		
		/// <summary>
		/// Loads an entity from the database. Returns true if the entity is found.
		/// </summary>
		/// <param name="query">The Dynamic Query Language ChatSessionQuery instance that queries the database.</param>
		public bool Load(ChatSessionQuery query)
		{
			DateTime dteStart = DateTime.UtcNow;
			// Replaces the cached query, so the Query property afterwards returns this query, and
			// its LastQuery is the text that gets logged.
			this.query = query;
			
			InitQuery(this.query);
			bool success = this.Query.Load();

			DateTime dteEnd = DateTime.UtcNow;

			// The logged row count is always 1 for an entity load, whether or not a row was found.
			ChatSession.LogDatabasePerformance(dteStart, dteEnd, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
				
			return success;
		}
		#endregion

		protected override EntitySpaces.Interfaces.IMetadata Meta 
		{
			get 
			{
				return ChatSessionMetadata.Meta();
			}
		}
		
		#region Utility Functions

		public int GetColumnLength(string columnName)
		{
			// Looks up by property name, not column name; when nothing is found it returns 0, the
			// same width the string setters treat as having no limit.
			EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			if(col != null)
				return col.CharacterMaxLength; 
			else
				return 0;
		}
		#endregion

		public override void SetProperties(IDictionary values)
		{
			// Each key is cast to string and applied in the dictionary's enumeration order, so an
			// unknown name throws after the earlier entries are already set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// For names known to the metadata, null and string values go through the esStrings
				// view, which parses the text into the typed property.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdChatSession": this.str.IdChatSession = (string)value; break;
						case "ChatSessionStartDate": this.str.ChatSessionStartDate = (string)value; break;
						case "ChatSessionStatus": this.str.ChatSessionStatus = (string)value; break;
						case "ChatSessionStartByIdUser": this.str.ChatSessionStartByIdUser = (string)value; break;
						case "ChatSessionStartComment": this.str.ChatSessionStartComment = (string)value; break;
						case "ChatSessionIdTimeZone": this.str.ChatSessionIdTimeZone = (string)value; break;
						case "IdClient": this.str.IdClient = (string)value; break;
						case "ChatSessionLastRowCreatedTicks": this.str.ChatSessionLastRowCreatedTicks = (string)value; break;
						case "ChatSessionGroupName": this.str.ChatSessionGroupName = (string)value; break;
					}
				}
				else
				{
					// A typed value is assigned only when its runtime type matches the property
					// exactly, so an Int32 given for an Int64 property is skipped, yet
					// PropertyChanged is raised in either case. The two string columns have no
					// case here, so a non-string value for them is ignored.
					switch (name)
					{
						case "IdChatSession":
							if (value == null || value is System.Int64)
								this.IdChatSession = (System.Int64)value;
							OnPropertyChanged(ChatSessionMetadata.PropertyNames.IdChatSession);
							break;

						case "ChatSessionStartDate":
							if (value == null || value is System.DateTime)
								this.ChatSessionStartDate = (System.DateTime)value;
							OnPropertyChanged(ChatSessionMetadata.PropertyNames.ChatSessionStartDate);
							break;

						case "ChatSessionStatus":
							if (value == null || value is System.Int32)
								this.ChatSessionStatus = (System.Int32)value;
							OnPropertyChanged(ChatSessionMetadata.PropertyNames.ChatSessionStatus);
							break;

						case "ChatSessionStartByIdUser":
							if (value == null || value is System.Int64)
								this.ChatSessionStartByIdUser = (System.Int64?)value;
							OnPropertyChanged(ChatSessionMetadata.PropertyNames.ChatSessionStartByIdUser);
							break;

						case "ChatSessionIdTimeZone":
							if (value == null || value is System.Int64)
								this.ChatSessionIdTimeZone = (System.Int64?)value;
							OnPropertyChanged(ChatSessionMetadata.PropertyNames.ChatSessionIdTimeZone);
							break;

						case "IdClient":
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged(ChatSessionMetadata.PropertyNames.IdClient);
							break;

						case "ChatSessionLastRowCreatedTicks":
							if (value == null || value is System.Int64)
								this.ChatSessionLastRowCreatedTicks = (System.Int64)value;
							OnPropertyChanged(ChatSessionMetadata.PropertyNames.ChatSessionLastRowCreatedTicks);
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// A name that maps to no property but is a column of the entity's data is written
				// directly.
				this.SetColumn(name, value);
			}
			else
			{
				// Any other name fails with a general Exception that names it.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
	}
}
