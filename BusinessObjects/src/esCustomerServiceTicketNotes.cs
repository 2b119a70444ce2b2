/*
 * Maps one row of the CustomerServiceTicketNotes table onto an EntitySpaces entity, with typed
 * properties, string views of those properties, and loading by primary key. The connection name is
 * resolved through SessionData when the entity is built and again whenever ForceDataBaseGroup is
 * called, and loads pass it on to their query. SetProperty and the nested esStrings class let
 * generic code set fields by name or from text, and both end in the typed setters. Those setters
 * write through the EntitySpaces base and raise OnPropertyChanged only when the base reports a
 * change.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;
using EntitySpaces.Core;
using BusinessObjects;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract base for the entity: it holds column access, string conversion and query wiring,
	/// and leaves the concrete class to supply the rest.
	/// </summary>
	[Serializable]
	public abstract class esCustomerServiceTicketNotes : esEntity
	{
		public esCustomerServiceTicketNotes()
		{
		// forceDatabaseGroup is still its default of zero here, so the first connection name is
		// resolved without a forced group.
		base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
			 DataAccess.SessionData.SQL1, forceDatabaseGroup, "CustomerServiceTicketNotes", "Constructor");

		}
		#region ForceDataBaseGroup
		/// <summary>
		/// Stores the group before resolving the name again, because LoadByPrimaryKeyDynamic later
		/// passes this same field to its query; call it before loading for the group to take
		/// effect.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
				 DataAccess.SessionData.SQL1, forceDatabaseGroup, "CustomerServiceTicketNotes", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Read by LoadByPrimaryKeyDynamic and passed to each query it builds.
		/// </summary>
		internal int forceDatabaseGroup;
		#endregion


        public object GetColumn(string columnName)
        {
            // Returns whatever GlobalMetadata.GetColumnCheck gives back for the raw base value and
            // the column name.
            return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);    
        }

		#region LoadByPrimaryKey
		/// <summary>
		/// Picks the load path from the access type of the entity's current connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(long idCustomerServiceTicketNotes)
		{
			if(base.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idCustomerServiceTicketNotes);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idCustomerServiceTicketNotes);
		}

		/// <summary>
		/// Lets the caller choose the load path directly instead of using the connection's setting.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idCustomerServiceTicketNotes)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idCustomerServiceTicketNotes);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idCustomerServiceTicketNotes);
		}
		
		/// <summary>
		/// Loads through a dynamic query filtered on the key and routed by this entity's forced
		/// database group.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(long idCustomerServiceTicketNotes)
		{
			BusinessObjects.CustomerServiceTicketNotesQuery query = new BusinessObjects.CustomerServiceTicketNotesQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			// Copies the connection name the query settled on back onto the entity, so the entity
			// and the query it loads through use the same connection.
			base.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdCustomerServiceTicketNotes == idCustomerServiceTicketNotes);
			return this.Load(query);
		}
		
		/// <summary>
		/// Loads through the stored procedure named by es.spLoadByPrimaryKey, with one parameter
		/// named IdCustomerServiceTicketNotes; it uses the entity's current connection and does not
		/// apply ForceDataBaseGroup or ReadWriteDb.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(long idCustomerServiceTicketNotes)
		{
			esParameters parms = new esParameters();
			parms.Add("IdCustomerServiceTicketNotes",idCustomerServiceTicketNotes);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
        #region SetProperty
        /// <summary>
        /// Allow to set a property based on it's PropertyName, useful for deep classes with generic code, it will also execute type conversion
        /// </summary>
        /// <param name="values"></param>
        public override void SetProperties(System.Collections.IDictionary values)
        {
            // Each key must be a string, because the foreach casts every key to string.
            foreach (string propertyName in values.Keys)
            {
                this.SetProperty(propertyName, values[propertyName]);
            }
        }

        /// <summary>
        /// Allow to set a property based on it's PropertyName, useful for deep classes with generic code, it will also execute type conversion
        /// </summary>
        /// <param name="name">name of the property</param>
        /// <param name="value">value for the property</param>
        public override void SetProperty(string name, object value)
        {
			// A name found in metadata uses the typed or string paths below; any other name falls
			// through to the extra-column check.
			EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			
			if (col != null)
			{
				// Null and string values go through the esStrings setters, which parse text into
				// the column type; for example "42" for IdClient becomes 42L.
				if(value == null || value is System.String)
				{
					switch( name ) 
					{
						
						case "IdCustomerServiceTicketNotes": 
                                this.str.IdCustomerServiceTicketNotes = (string)value; 
                                break;
                        
						case "IdCustomerServiceTicket": 
                                this.str.IdCustomerServiceTicket = (string)value; 
                                break;
                        
						case "CustomerServiceTicketNote": 
                                this.str.CustomerServiceTicketNote = (string)value; 
                                break;
                        
						case "CustomerServiceTicketCreatedDate": 
                                this.str.CustomerServiceTicketCreatedDate = (string)value; 
                                break;
                        
						case "CustomerServiceTicketCreatedIdUser": 
                                this.str.CustomerServiceTicketCreatedIdUser = (string)value; 
                                break;
                        
						case "IdClient": 
                                this.str.IdClient = (string)value; 
                                break;
                        
						case "CustomerServiceTicketNoteStatus": 
                                this.str.CustomerServiceTicketNoteStatus = (string)value; 
                                break ;
						case "CustomerServiceTicketNotesType": 
                                this.str.CustomerServiceTicketNotesType = (string)value; 
                                break ;
						case "CustomerServiceTicketNoteIdTimeZone": 
                                this.str.CustomerServiceTicketNoteIdTimeZone = (string)value; 
                                break;
                        
						case "CustomerServiceTicketNoteTag": 
                                this.str.CustomerServiceTicketNoteTag = (string)value; 
                                break;
					}
				}
				else
				{
					// A non-string value is assigned only when its runtime type matches exactly,
					// and OnPropertyChanged still fires when it does not; for example a boxed long
					// 5 for CustomerServiceTicketNoteStatus is not Int32, so the status stays the
					// same but the event is raised. The two string columns have no case here, so
					// non-string values for them change nothing.
					switch( name ) 
					{
						case "IdCustomerServiceTicketNotes":
							if (value == null || value is System.Int64)
								this.IdCustomerServiceTicketNotes = (System.Int64)value;
							OnPropertyChanged("IdCustomerServiceTicketNotes");
							break;
						
						case "IdCustomerServiceTicket":
							if (value == null || value is System.Int64)
								this.IdCustomerServiceTicket = (System.Int64?)value;
							OnPropertyChanged("IdCustomerServiceTicket");
							break;
						
						case "CustomerServiceTicketCreatedDate":
							if (value == null || value is System.DateTime)
								this.CustomerServiceTicketCreatedDate = (System.DateTime)value;
							OnPropertyChanged("CustomerServiceTicketCreatedDate");
							break;
						
						case "CustomerServiceTicketCreatedIdUser":
							if (value == null || value is System.Int64)
								this.CustomerServiceTicketCreatedIdUser = (System.Int64?)value;
							OnPropertyChanged("CustomerServiceTicketCreatedIdUser");
							break;
						
						case "IdClient":
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break;
						
						case "CustomerServiceTicketNoteStatus":
							if (value == null || value is System.Int32)
								this.CustomerServiceTicketNoteStatus = (System.Int32)value;
							OnPropertyChanged("CustomerServiceTicketNoteStatus");
							break;
						
						case "CustomerServiceTicketNotesType":
							if (value == null || value is System.Int32)
								this.CustomerServiceTicketNotesType = (System.Int32)value;
							OnPropertyChanged("CustomerServiceTicketNotesType");
							break;
						
						case "CustomerServiceTicketNoteIdTimeZone":
							if (value == null || value is System.Int64)
								this.CustomerServiceTicketNoteIdTimeZone = (System.Int64?)value;
							OnPropertyChanged("CustomerServiceTicketNoteIdTimeZone");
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
				// Any other name is rejected with an exception instead of being ignored.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
        }
        #endregion

		/// <summary>
		/// Maps to CustomerServiceTicketNotes.IdCustomerServiceTicketNotes
		/// </summary>
		virtual public long IdCustomerServiceTicketNotes
		{
			get
			{
				// The column must hold a value before this is read, because .Value on an empty
				// nullable throws InvalidOperationException.
				return base.GetSystemInt64("IdCustomerServiceTicketNotes").Value;
			}
			
			set
			{
				if(base.SetSystemInt64("IdCustomerServiceTicketNotes", value))
					this.OnPropertyChanged("IdCustomerServiceTicketNotes");
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicketNotes.IdCustomerServiceTicket
		/// </summary>
		virtual public System.Int64? IdCustomerServiceTicket
		{
			get
			{
				return base.GetSystemInt64("IdCustomerServiceTicket");
			}
			
			set
			{
				// The base setter reports whether the stored value changed, so an unchanged key
				// keeps the cached parent ticket.
				if(base.SetSystemInt64("IdCustomerServiceTicket", value))
				{
					// Drops the cached parent ticket because it belongs to the old key, and raises
					// change events for both the navigation property and the key.
					this._UpToCustomerServiceTicketByIdCustomerServiceTicket = null;
					this.OnPropertyChanged("UpToCustomerServiceTicketByIdCustomerServiceTicket");
					this.OnPropertyChanged("IdCustomerServiceTicket");
				}
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicketNotes.CustomerServiceTicketNote
		/// </summary>
		virtual public System.String CustomerServiceTicketNote
		{
			get
			{
				// A null column reads as string.Empty; use
				// CustomerServiceTicketNoteTagIsNull-style checks on the base value to tell null
				// from empty.
				if(base.GetSystemString("CustomerServiceTicketNote") == null)
					return string.Empty;
				return (System.String)base.GetSystemString("CustomerServiceTicketNote");
			}
			
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("CustomerServiceTicketNote");
				if (col != null)
				{
					// Truncates to the column's maximum length; for example, with a maximum of 10,
					// a 15-character note keeps its first 10 characters. A maximum of zero or less
					// means no truncation, and null is stored as null.
					int charMax = col.CharacterMaxLength;
					if(value != null && value.Length > charMax)
						if(charMax > 0)
							value = value.Substring(0, charMax);
				}

				if(base.SetSystemString("CustomerServiceTicketNote", value))
					this.OnPropertyChanged("CustomerServiceTicketNote");
			}
		}

		
		/// <summary>
		/// Maps to CustomerServiceTicketNotes.CustomerServiceTicketCreatedDate
		/// </summary>
		virtual public System.DateTime CustomerServiceTicketCreatedDate
		{
			get
			{
				// The column must hold a value before this is read, because .Value on an empty
				// nullable throws.
				System.DateTime dateTime =base.GetSystemDateTime("CustomerServiceTicketCreatedDate").Value;

				// Maps the smallest SQL Server datetime back to DateTime.MinValue, undoing the
				// clamp in the setter; setting DateTime.MinValue therefore reads back as
				// DateTime.MinValue.
				return (dateTime == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : dateTime;
			}
			
			set
			{
				// Clamps any value below the SQL Server datetime range up to its minimum, so the
				// value can be stored in that column type.
				if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				
				if(base.SetSystemDateTime("CustomerServiceTicketCreatedDate", value))
					this.OnPropertyChanged("CustomerServiceTicketCreatedDate");
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicketNotes.CustomerServiceTicketCreatedIdUser
		/// </summary>
		virtual public System.Int64? CustomerServiceTicketCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64("CustomerServiceTicketCreatedIdUser");
			}
			
			set
			{
				if(base.SetSystemInt64("CustomerServiceTicketCreatedIdUser", value))
					this.OnPropertyChanged("CustomerServiceTicketCreatedIdUser");
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicketNotes.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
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
		/// Maps to CustomerServiceTicketNotes.CustomerServiceTicketNoteStatus
		/// </summary>
		virtual public System.Int32 CustomerServiceTicketNoteStatus
		{
			get
			{
				// Reading requires a stored value, because .Value on an empty nullable throws.
				return base.GetSystemInt32("CustomerServiceTicketNoteStatus").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("CustomerServiceTicketNoteStatus", value))
					this.OnPropertyChanged("CustomerServiceTicketNoteStatus");
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicketNotes.CustomerServiceTicketNotesType
		/// </summary>
		virtual public System.Int32 CustomerServiceTicketNotesType
		{
			get
			{
				// Reading requires a stored value, because .Value on an empty nullable throws.
				return base.GetSystemInt32("CustomerServiceTicketNotesType").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("CustomerServiceTicketNotesType", value))
					this.OnPropertyChanged("CustomerServiceTicketNotesType");
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicketNotes.CustomerServiceTicketNoteIdTimeZone
		/// </summary>
		virtual public System.Int64? CustomerServiceTicketNoteIdTimeZone
		{
			get
			{
				return base.GetSystemInt64("CustomerServiceTicketNoteIdTimeZone");
			}
			
			set
			{
				if(base.SetSystemInt64("CustomerServiceTicketNoteIdTimeZone", value))
					this.OnPropertyChanged("CustomerServiceTicketNoteIdTimeZone");
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicketNotes.CustomerServiceTicketNoteTag
		/// </summary>
		virtual public System.String CustomerServiceTicketNoteTag
		{
			get
			{
				if(base.GetSystemString("CustomerServiceTicketNoteTag") == null)
					return string.Empty;
				return base.GetSystemString("CustomerServiceTicketNoteTag");
			}
			
			set
			{
				// Truncates the tag the same way as the note: values longer than a positive column
				// maximum are cut to that length.
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("CustomerServiceTicketNoteTag");
				if (col != null)
				{
					int charMax = col.CharacterMaxLength;
					if(value != null && value.Length > charMax)
						if(charMax > 0)
							value = value.Substring(0, charMax);
				}

				if(base.SetSystemString("CustomerServiceTicketNoteTag", value))
					this.OnPropertyChanged("CustomerServiceTicketNoteTag");
			}
		}

				/// <summary>
		/// If the value of CustomerServiceTicketNoteTag in the database is null then return
		/// the passed in default value else return CustomerServiceTicketNoteTag.
		/// </summary>
		public virtual string CustomerServiceTicketNoteTagOrDefaultValue(string defaultValue)
		{
			// Checks the raw base value, since the property itself turns null into an empty
			// string; null gives defaultValue and "" gives "".
			if(base.GetSystemString("CustomerServiceTicketNoteTag") == null)
				return defaultValue;
			else
				return CustomerServiceTicketNoteTag;
		}

		/// <summary>
		///  Returns true or false depending upon whether CustomerServiceTicketNoteTag is null.
		///  Useful for databases like Oracle which treat empty strings as nulls.
		/// </summary>
		public virtual bool CustomerServiceTicketNoteTagIsNull
		{
			get
			{			
				// True only for a stored null; an empty string gives false.
				return base.GetSystemString("CustomerServiceTicketNoteTag") == null;
			}
		}
		
		/// <summary>
		/// Created on first access; because the backing field is NonSerialized, a deserialized
		/// entity builds a fresh wrapper the next time this is read.
		/// </summary>
		[BrowsableAttribute( false )]
		public esCustomerServiceTicketNotes.esStrings str
		{
			get
			{
				if (esstrings == null)
				{
					esstrings = new esCustomerServiceTicketNotes.esStrings(this);
				}
				return esstrings;
			}
		}
		
		#region esStrings
		
		/// <summary>
		/// String view of the entity: getters format each typed value as text, and setters parse
		/// text back into the typed properties on the same entity.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esCustomerServiceTicketNotes entity)
			{
				this.entity = entity;
			}
			
			public System.String IdCustomerServiceTicketNotes
			{
				get
				{
					System.Int64? data = entity.IdCustomerServiceTicketNotes;
					return data == null ? string.Empty : System.Convert.ToString(data );
				}
				
				set
				{
					// The key cannot be null, so null or empty input leaves it unchanged;
					// non-numeric text such as "12a" makes Convert.ToInt64 throw FormatException.
					if (value != null && value.Length > 0)
						entity.IdCustomerServiceTicketNotes = System.Convert.ToInt64(value);
				}
			}
			
			public System.String IdCustomerServiceTicket
			{
				get
				{
					System.Int64? data = entity.IdCustomerServiceTicket;
					return data == null ? string.Empty : System.Convert.ToString(data );
				}
				
				set
				{
					// For nullable columns, null or empty text clears the value to null.
					if(value == null || value.Length == 0)
						entity.IdCustomerServiceTicket = null;
					else
					{
						entity.IdCustomerServiceTicket = Convert.ToInt64(value);
					}
				}
			}
			
			public System.String CustomerServiceTicketNote
			{
				get
				{
					System.String data = entity.CustomerServiceTicketNote;
					return data == null ? string.Empty : System.Convert.ToString(data );
				}
				
				set
				{
					// Empty text is stored as null, not as an empty string.
					if(value == null || value.Length == 0)
						entity.CustomerServiceTicketNote = null;
					else
					{
						entity.CustomerServiceTicketNote = System.Convert.ToString(value);
					}
				}
			}
			
			public System.String CustomerServiceTicketCreatedDate
			{
				get
				{
					System.DateTime? data = entity.CustomerServiceTicketCreatedDate;
					return data == null ? string.Empty : System.Convert.ToString(data );
				}
				
				set
				{
					// The date cannot be null, so empty input leaves it unchanged; parsing uses
					// Convert.ToDateTime with the current culture.
					if (value != null && value.Length > 0)
						entity.CustomerServiceTicketCreatedDate = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String CustomerServiceTicketCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.CustomerServiceTicketCreatedIdUser;
					return data == null ? string.Empty : System.Convert.ToString(data );
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.CustomerServiceTicketCreatedIdUser = null;
					else
					{
						entity.CustomerServiceTicketCreatedIdUser = Convert.ToInt64(value);
					}
				}
			}
			
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? string.Empty : System.Convert.ToString(data );
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IdClient = null;
					else
					{
						entity.IdClient = Convert.ToInt64(value);
					}
				}
			}
			
			public System.String CustomerServiceTicketNoteStatus
			{
				get
				{
					System.Int32? data = entity.CustomerServiceTicketNoteStatus;
					return data == null ? string.Empty : System.Convert.ToString(data );
				}
				
				set
				{
					// Empty input leaves the non-nullable status unchanged instead of setting
					// zero.
					if (value != null && value.Length > 0)
						entity.CustomerServiceTicketNoteStatus = System.Convert.ToInt32(value);
				}
			}
			
			public System.String CustomerServiceTicketNotesType
			{
				get
				{
					System.Int32? data = entity.CustomerServiceTicketNotesType;
					return data == null ? string.Empty : System.Convert.ToString(data );
				}
				
				set
				{
					// Empty input leaves the non-nullable type unchanged instead of setting zero.
					if (value != null && value.Length > 0)
						entity.CustomerServiceTicketNotesType = System.Convert.ToInt32(value);
				}
			}
			
			public System.String CustomerServiceTicketNoteIdTimeZone
			{
				get
				{
					System.Int64? data = entity.CustomerServiceTicketNoteIdTimeZone;
					return data == null ? string.Empty : System.Convert.ToString(data );
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.CustomerServiceTicketNoteIdTimeZone = null;
					else
					{
						entity.CustomerServiceTicketNoteIdTimeZone = Convert.ToInt64(value);
					}
				}
			}
			
			public System.String CustomerServiceTicketNoteTag
			{
				get
				{
					System.String data = entity.CustomerServiceTicketNoteTag;
					return data == null ? string.Empty : System.Convert.ToString(data );
				}
				
				set
				{
					// Empty text becomes null, which the entity setter stores without truncation.
					if(value == null || value.Length == 0)
						entity.CustomerServiceTicketNoteTag = null;
					else
					{
						entity.CustomerServiceTicketNoteTag = System.Convert.ToString(value);
					}
				}
			}
			

			/// <summary>
			/// The entity this view reads and writes; every property forwards to it.
			/// </summary>
			private esCustomerServiceTicketNotes entity;
		}
		#endregion
		
		#region Query Logic

		protected override IMetadata Meta
		{
			get
			{
				// Supplies the column metadata used for the name lookups in SetProperty, the
				// string length limits and GetColumnLength.
				return CustomerServiceTicketNotesMetadata.Meta();
			}
		}

		public CustomerServiceTicketNotesQuery Query
		{
			get
			{
				// Built lazily; it takes the entity's connection name before InitQuery so that it
				// runs against the same database.
				if (this.query == null)
				{
					this.query = new CustomerServiceTicketNotesQuery();
					this.query.es2.Connection.Name = base.es.Connection.Name;
					InitQuery(this.query);
				}

				return this.query;
			}
		}

		public bool Load(CustomerServiceTicketNotesQuery query)
		{
			System.DateTime startTime = System.DateTime.UtcNow;
			// Replaces the cached query with the caller's, so the this.Query read below returns
			// the passed query rather than building a new one.
			this.query = query;
			InitQuery(this.query);
			bool loaded = this.Query.Load();
			System.DateTime endTime = System.DateTime.UtcNow;
			// Logs the UTC start and end times, a row count of 1 and the text of the last query
			// executed, after the load has finished.
			CustomerServiceTicketNotes.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.Load, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			return loaded;
		}

		protected void InitQuery(CustomerServiceTicketNotesQuery query)
		{
			// Routes loaded data back into this entity through its OnQueryLoaded handler.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// Keeps a connection already on the query and assigns the entity's connection only
			// when the query has none.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}

		public int GetColumnLength(string columnName)
		{
			EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			if (col != null)
			{
				return col.CharacterMaxLength;
			}
			// Zero means the property name was not found in the metadata.
			return 0;
		}

		#endregion

		/// <summary>
		/// Cached parent ticket; the IdCustomerServiceTicket setter clears it whenever the key
		/// changes.
		/// </summary>
		[CLSCompliant(false)]
		internal protected CustomerServiceTicket _UpToCustomerServiceTicketByIdCustomerServiceTicket;
		
		/// <summary>
		/// The query last passed to Load or built by the Query property; it is reused by later
		/// reads of Query.
		/// </summary>
		private CustomerServiceTicketNotesQuery query;
		[NonSerialized]
		private esCustomerServiceTicketNotes.esStrings esstrings;
	}
}
