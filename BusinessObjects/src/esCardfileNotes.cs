/*
 * Maps one row of the CardfileNotes table to typed properties on an EntitySpaces entity and loads
 * it by its Int64 key. The connection name is resolved through SessionData from a database group
 * that starts at zero and can be changed with ForceDataBaseGroup; the dynamic load hands that
 * group to the query it builds. Typed properties read and write column values through base
 * accessors. The nested esStrings wrapper converts each value to and from text. SetProperty routes
 * a name/value pair to one or the other by the value's runtime type. Query holds a lazily built
 * query that Load replaces, runs and times.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using System.Data.Common;
using System.Runtime.CompilerServices;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'CardfileNotes' table
	/// </summary>

	[Serializable]
	abstract public class esCardfileNotes : esEntity
	{
		/// <summary>
		/// Database group handed to SessionData when the connection name is resolved; it is zero
		/// until ForceDataBaseGroup sets it, and LoadByPrimaryKeyDynamic passes it on to its query.
		/// </summary>
		internal int forceDatabaseGroup;
		public esCardfileNotes()
		{
			// Runs before any caller can set a group, so the name is first resolved with
			// forceDatabaseGroup at its default of zero.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "CardfileNotes", "Constructor");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The group is stored before the name is re-resolved because GetSqlConnName reads the
			// field. Call this before the first use of Query, which copies the name only when it
			// creates its query.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "CardfileNotes", "ForceDataBaseGroup");
		}

		public object GetColumn(string columnName)
		{
			// The base value and the column name both go through GlobalMetadata.GetColumnCheck,
			// and its result is returned as is.
			return GlobalMetadata.GetColumnCheck((object)base.GetColumn(columnName), columnName);
		}

		#region LoadBy... Methods

		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>
		/// Loads an entity by primary key
		/// <para>1 Primary Key Field(s)</para>
		/// </remarks>
		/// <param name="idCardfileNotes"></param>
		/// <returns></returns>
		public virtual bool LoadByPrimaryKey(System.Int64 idCardfileNotes)
		{
			// The access type set on the connection picks the path: DynamicSQL builds a query, and
			// any other value calls the stored procedure.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idCardfileNotes);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idCardfileNotes);
		}

		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>
		/// Loads an entity by primary key
		/// <para>1 Primary Key Field(s)</para>
		/// </remarks>
		/// <param name="sqlAccessType">Overides the Globally set SqlAccessType</param>
		/// <param name="idCardfileNotes"></param>
		/// <returns></returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idCardfileNotes)
		{
			// Makes the same choice as the overload above, but from the caller's argument, leaving
			// the connection's own setting untouched.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idCardfileNotes);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idCardfileNotes);
		}


		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>
		/// Loads an entity by primary key
		/// <para>Loads using a Dynamic Query instead of a stored procedure.</para>
		/// * 1 Primary Key Field(s)
		/// </remarks>
		/// <param name="idCardfileNotes"></param>
		/// <returns></returns>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idCardfileNotes)
		{
			CardfileNotesQuery query = new CardfileNotesQuery();
			
			// The query gets the entity's group so both resolve the same connection name;
			// ReadWriteDb is applied before the name is read back.
			query.ForceDataBaseGroup(forceDatabaseGroup);

			query.ReadWriteDb();

			// Copies the query's connection name onto the entity, so both name the same connection
			// after ReadWriteDb.
			this.es.Connection.Name = query.es2.Connection.Name;

			query.Where(query.IdCardfileNotes == idCardfileNotes);
			// Goes through Load(CardfileNotesQuery), which also stores this query as Query and
			// logs the timing.
			return (this.Load(query));
		}

		/// <summary>
		/// Loads an entity by primary key using the stored procedure spLoadByPrimaryKey.
		/// </summary>
		/// <param name="idCardfileNotes"></param>
		/// <returns></returns>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idCardfileNotes)
		{
            esParameters parms = new esParameters();
			// Only the key is passed, under the parameter name IdCardfileNotes.
			parms.Add("IdCardfileNotes", idCardfileNotes);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion
		
		#region SetProperties, SetProperty Methods

		/// <summary>
		/// Sets the properties from a dictionary
		/// </summary>
		/// <param name="values"></param>
		public override void SetProperties(IDictionary values)
		{
			// Each key is set in turn through SetProperty, so an unknown name throws after the
			// earlier keys have already been applied.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
		    // Names known to the metadata are routed by value type; other names fall through to
		    // dynamic columns and then to an exception.
		    if (this.Meta.Columns.FindByPropertyName(name) != null)
		    {
				// Null and strings take the text path. SetProperty("CardfileId", null) sets
				// str.CardfileId to null, which clears the column, while a null for
				// IdCardfileNotes, CardfileNoteDate, CardfileNoteStatus or CardfileNoteType is
				// ignored by their string setters.
				if (value == null || value is System.String)
				{
					switch (name)
					{
					case "IdCardfileNotes": this.str.IdCardfileNotes = (string)value; break;
					case "CardfileId": this.str.CardfileId = (string)value; break;
					case "CardfileEntityType": this.str.CardfileEntityType = (string)value; break;
					case "CardfileNoteDate": this.str.CardfileNoteDate = (string)value; break;
					case "CardfileNoteIdUser": this.str.CardfileNoteIdUser = (string)value; break;
					case "CardfileNoteStatus": this.str.CardfileNoteStatus = (string)value; break;
					case "CardfileNoteType": this.str.CardfileNoteType = (string)value; break;
					case "CardfileNoteComment": this.str.CardfileNoteComment = (string)value; break;
					case "CardfileNoteTag": this.str.CardfileNoteTag = (string)value; break;
					case "CardfileNoteIdTimeZone": this.str.CardfileNoteIdTimeZone = (string)value; break;
					}
				}
				else
				{
					// Typed values are assigned only when their runtime type matches exactly: a
					// boxed Int32 passed for CardfileId fails the Int64 test and is skipped, yet
					// OnPropertyChanged still fires. CardfileNoteComment and CardfileNoteTag have
					// no case here, so non-string values for them fall to the default branch and
					// are dropped.
					switch (name)
					{
						case "IdCardfileNotes":
					
							if (value == null || value is System.Int64)
								this.IdCardfileNotes = (System.Int64)value;
							
							this.OnPropertyChanged("IdCardfileNotes");
							break; 
						case "CardfileId":
					
							if (value == null || value is System.Int64)
								this.CardfileId = (System.Int64?)value;
							
							this.OnPropertyChanged("CardfileId");
							break; 
						case "CardfileEntityType":
					
							if (value == null || value is System.Int32)
								this.CardfileEntityType = (System.Int32?)value;
							
							this.OnPropertyChanged("CardfileEntityType");
							break; 
						case "CardfileNoteDate":
					
							if (value == null || value is System.DateTime)
								this.CardfileNoteDate = (System.DateTime)value;
							
							this.OnPropertyChanged("CardfileNoteDate");
							break; 
						case "CardfileNoteIdUser":
					
							if (value == null || value is System.Int64)
								this.CardfileNoteIdUser = (System.Int64?)value;
							
							this.OnPropertyChanged("CardfileNoteIdUser");
							break; 
						case "CardfileNoteStatus":
					
							if (value == null || value is System.Int32)
								this.CardfileNoteStatus = (System.Int32)value;
							
							this.OnPropertyChanged("CardfileNoteStatus");
							break; 
						case "CardfileNoteType":
					
							if (value == null || value is System.Int32)
								this.CardfileNoteType = (System.Int32)value;
							
							this.OnPropertyChanged("CardfileNoteType");
							break; 
						case "CardfileNoteIdTimeZone":
					
							if (value == null || value is System.Int64)
								this.CardfileNoteIdTimeZone = (System.Int64?)value;
							
							this.OnPropertyChanged("CardfileNoteIdTimeZone");
							break; 
						default:
							break;
					}
				}
		    }
			else if (this.ContainsColumn(name))
			{
				// Lets a name that is a column of the loaded data but not a property in the
				// metadata still be set.
				this.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		
		#endregion

		#region Properties

		#region IdCardfileNotes

		/// <summary>
		/// Maps to CardfileNotes.IdCardfileNotes
		/// </summary>
		virtual public System.Int64 IdCardfileNotes
		{
			get
			{
				// Reading .Value on the nullable result throws InvalidOperationException when the
				// column holds no value, as before a row is loaded.
				return base.GetSystemInt64(CardfileNotesMetadata.ColumnNames.IdCardfileNotes).Value;
			}
			
			set
			{
				// The change event fires only when SetSystemInt64 returns true.
				if(base.SetSystemInt64(CardfileNotesMetadata.ColumnNames.IdCardfileNotes, value))
				{
					this.OnPropertyChanged("IdCardfileNotes");
				}
			}
		}		
		
		#endregion
		
		#region CardfileId

		/// <summary>
		/// Maps to CardfileNotes.CardfileId
		/// </summary>
		virtual public System.Int64? CardfileId
		{
			get
			{
				return base.GetSystemInt64(CardfileNotesMetadata.ColumnNames.CardfileId);
			}
			
			set
			{
				if(base.SetSystemInt64(CardfileNotesMetadata.ColumnNames.CardfileId, value))
				{
					this.OnPropertyChanged("CardfileId");
				}
			}
		}		
		
		#endregion
		
		#region CardfileEntityType

		/// <summary>
		/// Maps to CardfileNotes.CardfileEntityType
		/// </summary>
		virtual public System.Int32? CardfileEntityType
		{
			get
			{
				return base.GetSystemInt32(CardfileNotesMetadata.ColumnNames.CardfileEntityType);
			}
			
			set
			{
				if(base.SetSystemInt32(CardfileNotesMetadata.ColumnNames.CardfileEntityType, value))
				{
					this.OnPropertyChanged("CardfileEntityType");
				}
			}
		}		
		
		#endregion
		
		#region CardfileNoteDate

		/// <summary>
		/// Maps to CardfileNotes.CardfileNoteDate
		/// </summary>
		virtual public System.DateTime CardfileNoteDate
		{
			get
			{
				System.DateTime data = base.GetSystemDateTime(CardfileNotesMetadata.ColumnNames.CardfileNoteDate).Value;
				// The SQL minimum reads back as DateTime.MinValue, so a DateTime.MinValue written
				// through the setter comes back unchanged.
				return (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data;
			}
			
			set
			{
				// Values below SqlDateTime.MinValue, which SQL datetime columns cannot hold, are
				// raised to that minimum before they are stored.
				if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) 
                        value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;

				if(base.SetSystemDateTime(CardfileNotesMetadata.ColumnNames.CardfileNoteDate, value))
				{
					this.OnPropertyChanged("CardfileNoteDate");
				}
			}
		}		
		
		#endregion
		
		#region CardfileNoteIdUser

		/// <summary>
		/// Maps to CardfileNotes.CardfileNoteIdUser
		/// </summary>
		virtual public System.Int64? CardfileNoteIdUser
		{
			get
			{
				return base.GetSystemInt64(CardfileNotesMetadata.ColumnNames.CardfileNoteIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(CardfileNotesMetadata.ColumnNames.CardfileNoteIdUser, value))
				{
					this.OnPropertyChanged("CardfileNoteIdUser");
				}
			}
		}		
		
		#endregion
		
		#region CardfileNoteStatus

		/// <summary>
		/// Maps to CardfileNotes.CardfileNoteStatus
		/// </summary>
		virtual public System.Int32 CardfileNoteStatus
		{
			get
			{
				// As with IdCardfileNotes, reading .Value throws when this column is null.
				return base.GetSystemInt32(CardfileNotesMetadata.ColumnNames.CardfileNoteStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(CardfileNotesMetadata.ColumnNames.CardfileNoteStatus, value))
				{
					this.OnPropertyChanged("CardfileNoteStatus");
				}
			}
		}		
		
		#endregion
		
		#region CardfileNoteType

		/// <summary>
		/// Maps to CardfileNotes.CardfileNoteType
		/// </summary>
		virtual public System.Int32 CardfileNoteType
		{
			get
			{
				// Same rule: .Value throws when the column is null.
				return base.GetSystemInt32(CardfileNotesMetadata.ColumnNames.CardfileNoteType).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(CardfileNotesMetadata.ColumnNames.CardfileNoteType, value))
				{
					this.OnPropertyChanged("CardfileNoteType");
				}
			}
		}		
		
		#endregion
		
		#region CardfileNoteComment

		/// <summary>
		/// Maps to CardfileNotes.CardfileNoteComment
		/// </summary>
		virtual public System.String CardfileNoteComment
		{
			get
			{
				// Null reads as string.Empty, so this getter cannot tell a null comment from an
				// empty one.
				return base.GetSystemString(CardfileNotesMetadata.ColumnNames.CardfileNoteComment) ?? string.Empty;
			}
			
			set
			{
			    // Truncates to the column's CharacterMaxLength from the metadata. With a limit of
			    // 50, a 60-character comment keeps its first 50 characters. A limit of zero or
			    // less, or no metadata entry, stores the value whole.
			    EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(CardfileNotesMetadata.PropertyNames.CardfileNoteComment);
			    if (col != null)
			    {
				    if (value != null && value.Length > (int)col.CharacterMaxLength && (int)col.CharacterMaxLength > 0) 
				        value = value.Substring(0, (int)col.CharacterMaxLength); 
			    }

				if(base.SetSystemString(CardfileNotesMetadata.ColumnNames.CardfileNoteComment, value))
				{
					this.OnPropertyChanged("CardfileNoteComment");
				}
			}
		}		
		
		#endregion
		
		#region CardfileNoteTag

		/// <summary>
		/// Maps to CardfileNotes.CardfileNoteTag
		/// </summary>
		virtual public System.String CardfileNoteTag
		{
			get
			{
				return base.GetSystemString(CardfileNotesMetadata.ColumnNames.CardfileNoteTag) ?? string.Empty;
			}
			
			set
			{
			    // Uses the same truncation rule as CardfileNoteComment, with this column's own
			    // limit.
			    EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(CardfileNotesMetadata.PropertyNames.CardfileNoteTag);
			    if (col != null)
			    {
				    if (value != null && value.Length > (int)col.CharacterMaxLength && (int)col.CharacterMaxLength > 0) 
				        value = value.Substring(0, (int)col.CharacterMaxLength); 
			    }

				if(base.SetSystemString(CardfileNotesMetadata.ColumnNames.CardfileNoteTag, value))
				{
					this.OnPropertyChanged("CardfileNoteTag");
				}
			}
		}		

		/// <summary>
		/// Unlike the property getter, returns the caller's default instead of string.Empty when
		/// the column is null.
		/// </summary>
		public virtual System.String CardfileNoteTagOrDefaultValue(System.String defaultValue)
		{
			return base.GetSystemString(CardfileNotesMetadata.ColumnNames.CardfileNoteTag) ?? defaultValue;
		}

		/// <summary>
		/// This is the way to detect a null tag, since the property getter turns null into
		/// string.Empty.
		/// </summary>
		public virtual System.Boolean CardfileNoteTagIsNull
		{
			get
			{
				return base.GetSystemString(CardfileNotesMetadata.ColumnNames.CardfileNoteTag) == null;
			}
		}

		
		#endregion
		
		#region CardfileNoteIdTimeZone

		/// <summary>
		/// Maps to CardfileNotes.CardfileNoteIdTimeZone
		/// </summary>
		virtual public System.Int64? CardfileNoteIdTimeZone
		{
			get
			{
				return base.GetSystemInt64(CardfileNotesMetadata.ColumnNames.CardfileNoteIdTimeZone);
			}
			
			set
			{
				if(base.SetSystemInt64(CardfileNotesMetadata.ColumnNames.CardfileNoteIdTimeZone, value))
				{
					this.OnPropertyChanged("CardfileNoteIdTimeZone");
				}
			}
		}		
		
		#endregion
		#endregion		
		
		#region String Properties

        [BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Built on first use; it is also rebuilt after deserialization because the backing
				// field is NonSerialized.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				
				return esstrings;
			}
		}
		
		/// <summary>
		/// Text view over the entity. Each member goes through the typed property, so the typed
		/// setters' rules, such as date clamping and string truncation, still apply.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esCardfileNotes entity)
			{
				this.entity = entity;
			}
			
	
			public System.String IdCardfileNotes
			{
				get
				{
					// The non-nullable property converts implicitly, so data is never null here; a
					// key of 42 reads as "42".
					System.Int64? data = entity.IdCardfileNotes;
					return (data == null) ? string.Empty : data.ToString();
				}
				
				set
				{
					// Empty or null text leaves the key unchanged because the property cannot be
					// null. Non-numeric text makes Convert.ToInt64 throw FormatException.
					if(!string.IsNullOrEmpty(value))
					{
						entity.IdCardfileNotes = System.Convert.ToInt64(value);
					}
				}
			}
				
			public System.String CardfileId
			{
				get
				{
					System.Int64? data = entity.CardfileId;
					return (data == null) ? string.Empty : data.ToString();
				}
				
				set
				{
					// Empty text clears the nullable column to null; otherwise the text is parsed,
					// so "17" sets CardfileId to 17.
					if(string.IsNullOrEmpty(value))
					{
						entity.CardfileId = null;
					}
					else
					{
						entity.CardfileId = System.Convert.ToInt64(value);
					}
				}
			}
				
			public System.String CardfileEntityType
			{
				get
				{
					System.Int32? data = entity.CardfileEntityType;
					return (data == null) ? string.Empty : data.ToString();
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
					{
						entity.CardfileEntityType = null;
					}
					else
					{
						entity.CardfileEntityType = System.Convert.ToInt32(value);
					}
				}
			}
				
			public System.String CardfileNoteDate
			{
				get
				{
					// ToString on the date uses the current culture, and so does
					// Convert.ToDateTime in the setter.
					System.DateTime? data = entity.CardfileNoteDate;
					return (data == null) ? string.Empty : data.ToString();
				}
				
				set
				{
					if(!string.IsNullOrEmpty(value))
					{
						entity.CardfileNoteDate = Convert.ToDateTime(value);
					}
				}
			}
				
			public System.String CardfileNoteIdUser
			{
				get
				{
					System.Int64? data = entity.CardfileNoteIdUser;
					return (data == null) ? string.Empty : data.ToString();
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
					{
						entity.CardfileNoteIdUser = null;
					}
					else
					{
						entity.CardfileNoteIdUser = System.Convert.ToInt64(value);
					}
				}
			}
				
			public System.String CardfileNoteStatus
			{
				get
				{
					System.Int32? data = entity.CardfileNoteStatus;
					return (data == null) ? string.Empty : data.ToString();
				}
				
				set
				{
					if(!string.IsNullOrEmpty(value))
					{
						// Empty text leaves the status unchanged because the property is
						// non-nullable; out-of-range text makes Convert.ToInt32 throw
						// OverflowException.
						entity.CardfileNoteStatus = System.Convert.ToInt32(value);
					}
				}
			}
				
			public System.String CardfileNoteType
			{
				get
				{
					System.Int32? data = entity.CardfileNoteType;
					return (data == null) ? string.Empty : data.ToString();
				}
				
				set
				{
					if(!string.IsNullOrEmpty(value))
					{
						entity.CardfileNoteType = System.Convert.ToInt32(value);
					}
				}
			}
				
			public System.String CardfileNoteComment
			{
				get
				{
					System.String data = entity.CardfileNoteComment;
					return (data == null) ? string.Empty : data.ToString();
				}
				
				set
				{
					// Empty text stores null, which the property getter then reads back as
					// string.Empty.
					if(string.IsNullOrEmpty(value))
					{
						entity.CardfileNoteComment = null;
					}
					else
					{
						entity.CardfileNoteComment = Convert.ToString(value);
					}
				}
			}
				
			public System.String CardfileNoteTag
			{
				get
				{
					System.String data = entity.CardfileNoteTag;
					return (data == null) ? string.Empty : data.ToString();
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
					{
						entity.CardfileNoteTag = null;
					}
					else
					{
						entity.CardfileNoteTag = Convert.ToString(value);
					}
				}
			}
				
			public System.String CardfileNoteIdTimeZone
			{
				get
				{
					System.Int64? data = entity.CardfileNoteIdTimeZone;
					return (data == null) ? string.Empty : data.ToString();
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
					{
						entity.CardfileNoteIdTimeZone = null;
					}
					else
					{
						entity.CardfileNoteIdTimeZone = System.Convert.ToInt64(value);
					}
				}
			}
			

			private esCardfileNotes entity;
		}
		#endregion
		
		#region IMetadata Members

		protected override IMetadata Meta
		{
			get
			{
				// Both SetProperty and the string length checks look up columns in the metadata
				// returned here.
				return CardfileNotesMetadata.Meta();
			}
		}
		
		#endregion
		
		#region Query Logic

		public CardfileNotesQuery Query
		{
			get
			{
				// Created once, taking the entity's connection name at that moment; a later
				// ForceDataBaseGroup does not reach a query that already exists.
				if (this.query == null)
				{
					this.query = new CardfileNotesQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}

				return this.query;
			}
		}

		/// <summary>
		/// Makes the given query the entity's Query, hooks it up, loads it and logs the elapsed UTC
		/// time with a row count of 1.
		/// </summary>
		public bool Load(CardfileNotesQuery query)
		{
		    System.DateTime querySendTime = System.DateTime.UtcNow;
			this.query = query;
            this.InitQuery(this.query);
            // this.Query now returns the query just stored, so this loads the caller's query.
            bool success = this.Query.Load();
            System.DateTime querySendTimeEnd = System.DateTime.UtcNow;
            CardfileNotes.LogDatabasePerformance(querySendTime, querySendTimeEnd, QueryTypes.Load, 1, Query.es.LastQuery);

            return success;
		}
		
		protected void InitQuery(CardfileNotesQuery query)
		{
			// Routes the loaded data back into this entity through OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A connection the query already carries is kept; only a query without one borrows the
			// entity's connection.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}				
		}
		#endregion

		#region Get Column Max Character Length Methods

		/// <summary>
		/// Returns the column's max character length 
		/// </summary>
		/// <param name="columnName"></param>
		/// <returns></returns>
		public int GetColumnLength(string columnName)
		{
			// The lookup is by property name, not column name; an unknown name returns 0.
			EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);

			if (col != null)
				return (int)col.CharacterMaxLength;

			return 0;
		}
		
		#endregion
		
		[NonSerialized]
		private esStrings esstrings;

		private CardfileNotesQuery query;
	}
}
