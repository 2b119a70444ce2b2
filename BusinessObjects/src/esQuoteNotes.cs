/*
 * Defines the abstract base entity for one QuoteNotes row on top of EntitySpaces' esEntity. Each
 * typed property reads and writes its column through the base Get/Set helpers and raises
 * OnPropertyChanged when the base setter reports a change. The nested esStrings view converts the
 * same columns to and from text. Loading goes through a QuoteNotesQuery: LoadByPrimaryKey chooses
 * dynamic SQL or a stored procedure, and Load hooks the query to this entity, runs it and logs the
 * elapsed time. The connection name comes from DataAccess.SessionData, keyed by a database group
 * that ForceDataBaseGroup can change after construction.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Collections.Generic;
using EntitySpaces.DynamicQuery;
using BusinessObjects;


namespace BusinessObjects
{
	[Serializable]
	abstract public class esQuoteNotes : esEntity
	{
	#region Constructors

		/// <summary>
		/// Field initializers run before this body, so forceDatabaseGroup is still 0 here. Every
		/// entity therefore starts on the SQL1 name of group 0 until ForceDataBaseGroup resolves it
		/// again.
		/// </summary>
		public esQuoteNotes()
		{
			string connectionElement = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "QuoteNotes", "Constructor");
			this.es.Connection.Name = connectionElement;
		}

		/// <summary>
		/// Group passed to every connection-name lookup of this entity and copied onto the query
		/// built by LoadByPrimaryKeyDynamic; it stays 0 until ForceDataBaseGroup is called.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		/// <summary>
		/// The group is stored before resolving so that later primary-key loads reuse it; only the
		/// connection name changes here.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
						
			string connectionElement = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "QuoteNotes", "ForceDataBaseGroup");
			this.es.Connection.Name = connectionElement;
		}
		#endregion

		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		/// <summary>
		/// Looks up by property name, not column name, and returns 0 when no such property exists,
		/// so 0 can also mean the name is unknown.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			EntitySpaces.Interfaces.esColumnMetadata meta = this.Meta.Columns.FindByPropertyName(columnName);

			if (meta != null)
			{
				return (System.Int32) meta.CharacterMaxLength;
			}

			return 0;
		}
		
		#region Query Logic
		
		/// <summary>
		/// Load results flow back into this entity through OnQueryLoaded. The entity's connection
		/// is given to the query only when the query has none, so a connection the query already
		/// holds is kept.
		/// </summary>
		protected void InitQuery(QuoteNotesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
            if (!query.es2.HasConnection)
            {
                query.es2.Connection = ((IEntity)this).Connection;
            }
		}

		#region esLoadByPrimaryKey
		/// <summary>
		/// An explicit access type overrides the connection's configured SqlAccessType; any value
		/// other than DynamicSQL takes the stored-procedure path.
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, long idQuoteNotes)
		{
			if(sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL) 
			{
				 return LoadByPrimaryKeyDynamic(idQuoteNotes);
			}
			else
			{  
				return LoadByPrimaryKeyStoredProcedure(idQuoteNotes);
			}
		}

        public virtual bool LoadByPrimaryKey(long idQuoteNotes)
        {
			if(es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
			{
				 return LoadByPrimaryKeyDynamic(idQuoteNotes);
			}
			else
			{ 
				return LoadByPrimaryKeyStoredProcedure(idQuoteNotes);
			}
		}

		#endregion
		
		#region LoadByPrimaryKeyDynamic
        /// <summary>
        /// Builds a fresh query in this entity's group and moves it from the SQL1RO name its
        /// constructor picks to the SQL1 name. That name is copied onto the entity, so the entity
        /// and the query share one connection name.
        /// </summary>
        private bool LoadByPrimaryKeyDynamic(long idQuoteNotes)
        {
            var query = new QuoteNotesQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
            this.es.Connection.Name = query.es2.Connection.Name;
            query.Where(query.IdQuoteNotes == idQuoteNotes);
            
			return Load(query);
        }
		#endregion

		#region LoadByPrimaryKeyStoredProcedure
        
        /// <summary>
        /// Sends the key as parameter IdQuoteNotes to the entity's spLoadByPrimaryKey procedure;
        /// unlike the dynamic path, no timing is logged.
        /// </summary>
        private bool LoadByPrimaryKeyStoredProcedure(long idQuoteNotes)
        {
            esParameters parms = new esParameters();
            parms.Add("IdQuoteNotes",idQuoteNotes);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }
		#endregion
		
		#endregion
		
		#region Properties
	
		public override void SetProperties(System.Collections.IDictionary values)
		{
			// Each key must be a string, or the foreach cast throws InvalidCastException;
			// properties applied before that key stay set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

        public override void SetProperty(string name, object value)
        {
            // Use the Metadata to handle invalid properties

			if(Meta.Columns.FindByPropertyName(name) != null)
			{
				// Strings and null go through the esStrings converters, so "42" sets IdQuote to
				// 42. Null or "" clears a nullable column but leaves IdQuoteNotes,
				// QuoteNoteCreatedDateTime and QuoteNoteStatus unchanged.
				if(value == null || value is System.String)
				{
                switch (name)
                {
            case "IdQuoteNotes": this.str.IdQuoteNotes = (string)value; break;
            case "IdQuote": this.str.IdQuote = (string)value; break;
            case "IdClient": this.str.IdClient = (string)value; break;
            case "QuoteNoteCreatedByIdUser": this.str.QuoteNoteCreatedByIdUser = (string)value; break;
            case "QuoteNoteCreatedDateTime": this.str.QuoteNoteCreatedDateTime = (string)value; break;
            case "QuoteNoteStatus": this.str.QuoteNoteStatus = (string)value; break;
            case "QuoteNote": this.str.QuoteNote = (string)value; break;
            case "QuoteNoteIdTimeZone": this.str.QuoteNoteIdTimeZone = (string)value; break;
				}
				}
				else
				{
                // Other values are assigned only when their runtime type matches exactly: a boxed
                // int given for IdQuote is skipped, not converted. OnPropertyChanged is raised
                // either way, so a real change raises it twice. QuoteNote has no case here, so a
                // non-string value for it does nothing.
                switch (name)
                {
            case "IdQuoteNotes": if(value == null || value is System.Int64)
					IdQuoteNotes = (System.Int64)value;
				OnPropertyChanged("IdQuoteNotes");
				break;
            case "IdQuote": if(value == null || value is System.Int64)
					IdQuote = (System.Nullable<System.Int64>)value;
				OnPropertyChanged("IdQuote");
				break;
            case "IdClient": if(value == null || value is System.Int64)
					IdClient = (System.Nullable<System.Int64>)value;
				OnPropertyChanged("IdClient");
				break;
            case "QuoteNoteCreatedByIdUser": if(value == null || value is System.Int64)
					QuoteNoteCreatedByIdUser = (System.Nullable<System.Int64>)value;
				OnPropertyChanged("QuoteNoteCreatedByIdUser");
				break;
            case "QuoteNoteCreatedDateTime": if(value == null || value is System.DateTime)
					QuoteNoteCreatedDateTime = (System.DateTime)value;
				OnPropertyChanged("QuoteNoteCreatedDateTime");
				break;
            case "QuoteNoteStatus": if(value == null || value is System.Int32)
					QuoteNoteStatus = (System.Int32)value;
				OnPropertyChanged("QuoteNoteStatus");
				break;
            case "QuoteNoteIdTimeZone": if(value == null || value is System.Int64)
					QuoteNoteIdTimeZone = (System.Nullable<System.Int64>)value;
				OnPropertyChanged("QuoteNoteIdTimeZone");
				break;
				}
				}
			}
			else
			{
				// A name that is not a mapped property but exists as a column in the loaded data
				// is written raw, with no type check; any other name throws.
				if(this.ContainsColumn(name))
					this.SetColumn(name, value);
				else
					throw  new System.Exception("SetProperty Error: '" + name + "' not found");
			}

        }
        
		/// <summary>
		/// Maps to QuoteNotes.IdQuoteNotes
		/// </summary>
		virtual public System.Int64 IdQuoteNotes
		{
			get
			{
				// .Value throws InvalidOperationException while the column holds null.
				return base.GetSystemInt64(QuoteNotesMetadata.ColumnNames.IdQuoteNotes).Value;
			}
			
			set
			{
				if(base.SetSystemInt64(QuoteNotesMetadata.ColumnNames.IdQuoteNotes, value))
					OnPropertyChanged("IdQuoteNotes");
			}
		}
		
		/// <summary>
		/// Maps to QuoteNotes.IdQuote
		/// </summary>
		virtual public System.Nullable<System.Int64> IdQuote
		{
			get	{ return base.GetSystemInt64(QuoteNotesMetadata.ColumnNames.IdQuote); }
			set
			{
				if(base.SetSystemInt64(QuoteNotesMetadata.ColumnNames.IdQuote, value))
					OnPropertyChanged("IdQuote");
			}
		}
		
		/// <summary>
		/// Maps to QuoteNotes.IdClient
		/// </summary>
		virtual public System.Nullable<System.Int64> IdClient
		{
			get	{ return base.GetSystemInt64(QuoteNotesMetadata.ColumnNames.IdClient); }
			set
			{
				if(base.SetSystemInt64(QuoteNotesMetadata.ColumnNames.IdClient, value))
					OnPropertyChanged("IdClient");
			}
		}
		
		/// <summary>
		/// Maps to QuoteNotes.QuoteNoteCreatedByIdUser
		/// </summary>
		virtual public System.Nullable<System.Int64> QuoteNoteCreatedByIdUser
		{
			get	{ return base.GetSystemInt64(QuoteNotesMetadata.ColumnNames.QuoteNoteCreatedByIdUser); }
			set
			{
				if(base.SetSystemInt64(QuoteNotesMetadata.ColumnNames.QuoteNoteCreatedByIdUser, value))
					OnPropertyChanged("QuoteNoteCreatedByIdUser");
			}
		}
		
		/// <summary>
		/// Maps to QuoteNotes.QuoteNoteCreatedDateTime
		/// </summary>
		virtual public System.DateTime QuoteNoteCreatedDateTime
		{
			get
			{
				System.DateTime data = base.GetSystemDateTime(QuoteNotesMetadata.ColumnNames.QuoteNoteCreatedDateTime).Value;

				// The setter stores SQL Server's smallest datetime in place of earlier values, so
				// that minimum is mapped back to DateTime.MinValue here. A stored value equal to
				// that minimum also reads as DateTime.MinValue.
				if (data == SqlDateTime.MinValue.Value)
				{
					data = DateTime.MinValue;
				}

				return data;
			}
			
			set
			{
				// A SQL datetime cannot hold values before SqlDateTime.MinValue, so they are
				// clamped. For example, setting DateTime.MinValue stores SqlDateTime.MinValue, and
				// the getter reads it back as DateTime.MinValue.
				if (value < SqlDateTime.MinValue.Value)
				{
					value = SqlDateTime.MinValue.Value;
				}

				if(base.SetSystemDateTime(QuoteNotesMetadata.ColumnNames.QuoteNoteCreatedDateTime, value))
					OnPropertyChanged("QuoteNoteCreatedDateTime");
			}
		}
		
		/// <summary>
		/// Maps to QuoteNotes.QuoteNoteStatus
		/// </summary>
		virtual public System.Int32 QuoteNoteStatus
		{
			get
			{
				return base.GetSystemInt32(QuoteNotesMetadata.ColumnNames.QuoteNoteStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(QuoteNotesMetadata.ColumnNames.QuoteNoteStatus, value))
					OnPropertyChanged("QuoteNoteStatus");
			}
		}
		
		/// <summary>
		/// Maps to QuoteNotes.QuoteNote
		/// </summary>
		virtual public System.String QuoteNote
		{
			get
			{
				System.String data = base.GetSystemString(QuoteNotesMetadata.ColumnNames.QuoteNote);
				// A null column reads as an empty string, so this property cannot tell null apart
				// from "".
				return data == null ? String.Empty : data;
			}
			
			set
			{
				 // The value is cut to the metadata length on every set; with a CharacterMaxLength
				 // of 10, a 15-character note keeps its first 10 characters. A length of 0 or less
				 // skips truncation.
				 EntitySpaces.Interfaces.esColumnMetadata meta = this.Meta.Columns.FindByPropertyName("QuoteNote");
				
				if (meta != null)
				{
					System.Int32 maxLengh = (System.Int32) meta.CharacterMaxLength;

					if (value != null && value.Length > maxLengh && maxLengh > 0)
					{
						value = value.Substring(0, maxLengh);
					}
				}

				if(base.SetSystemString(QuoteNotesMetadata.ColumnNames.QuoteNote, value))
					OnPropertyChanged("QuoteNote");
			}
		}
		
		/// <summary>
		/// Maps to QuoteNotes.QuoteNoteIdTimeZone
		/// </summary>
		virtual public System.Nullable<System.Int64> QuoteNoteIdTimeZone
		{
			get	{ return base.GetSystemInt64(QuoteNotesMetadata.ColumnNames.QuoteNoteIdTimeZone); }
			set
			{
				if(base.SetSystemInt64(QuoteNotesMetadata.ColumnNames.QuoteNoteIdTimeZone, value))
					OnPropertyChanged("QuoteNoteIdTimeZone");
			}
		}
		
		#endregion
		
		#region String Properties

        /// <summary>
        /// One esStrings view per entity is created lazily. The backing field is NonSerialized, so
        /// it is null after deserialization and is rebuilt on the next access.
        /// </summary>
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

		[NonSerialized]
		private esStrings esstrings;
		
		/// <summary>
		/// Text view over the same columns. Getters format with Convert.ToString, and setters parse
		/// with Convert, which throws FormatException on text such as "abc". Empty or null text
		/// clears nullable columns but is ignored for the non-nullable ones.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esQuoteNotes entity)
			{
				this.entity = entity;
			}
			
	
			public System.String IdQuoteNotes
			{
				get
				{
					// The value comes from a non-nullable property, whose getter throws while the
					// column is null, so the empty-string branch is not reached.
					System.Int64? data = entity.IdQuoteNotes;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (!string.IsNullOrEmpty(value))
						entity.IdQuoteNotes = Convert.ToInt64(value);
				}
			}
			
			public System.String IdQuote
			{
				get
				{
					System.Int64? data = entity.IdQuote;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.IdQuote = null;
					else
						entity.IdQuote = Convert.ToInt64(value);
				}
			}
			
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64(value);
				}
			}
			
			public System.String QuoteNoteCreatedByIdUser
			{
				get
				{
					System.Int64? data = entity.QuoteNoteCreatedByIdUser;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.QuoteNoteCreatedByIdUser = null;
					else
						entity.QuoteNoteCreatedByIdUser = Convert.ToInt64(value);
				}
			}
			
			public System.String QuoteNoteCreatedDateTime
			{
				get
				{
					// Formatting here and parsing in the setter both use the current culture, so
					// text round-trips only when both sides share a culture.
					System.DateTime? data = entity.QuoteNoteCreatedDateTime;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (!string.IsNullOrEmpty(value))
						entity.QuoteNoteCreatedDateTime = Convert.ToDateTime(value);
				}
			}
			
			public System.String QuoteNoteStatus
			{
				get
				{
					System.Int32? data = entity.QuoteNoteStatus;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (!string.IsNullOrEmpty(value))
						entity.QuoteNoteStatus = Convert.ToInt32(value);
				}
			}
			
			public System.String QuoteNote
			{
				get
				{
					System.String data = entity.QuoteNote;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.QuoteNote = null;
					else
						entity.QuoteNote = Convert.ToString(value);
				}
			}
			
			public System.String QuoteNoteIdTimeZone
			{
				get
				{
					System.Int64? data = entity.QuoteNoteIdTimeZone;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.QuoteNoteIdTimeZone = null;
					else
						entity.QuoteNoteIdTimeZone = Convert.ToInt64(value);
				}
			}
			

			private esQuoteNotes entity;
		}
		#endregion
		
		#region Query Properties
		
		/// <summary>
		/// Created on first use with the entity's connection name copied in before InitQuery. Load
		/// replaces this instance with the query it is given.
		/// </summary>
		public QuoteNotesQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new QuoteNotesQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				return this.query;
			}
		}
        
		/// <summary>
		/// Stores the given query as Query, hooks it up, loads it, and logs the elapsed UTC time
		/// with the executed SQL from LastQuery. The row count passed to the log is fixed at 1.
		/// </summary>
		public bool Load(QuoteNotesQuery query)
		{
			DateTime start = DateTime.UtcNow;

			this.query = query;
			this.InitQuery(this.query);
			bool loaded = this.Query.Load();

			DateTime stop = DateTime.UtcNow;
			QuoteNotes.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.Load, 1, Query.es.LastQuery);

			return loaded;
		}

		private QuoteNotesQuery query;
		#endregion

	#region Protected Properties
	
	protected override IMetadata Meta
	{
		get { return QuoteNotesMetadata.Meta(); }
	}
	#endregion
	}
}
