/*
 * Abstract base for QuoteFileLink entities. Typed properties read and write columns through the
 * base GetSystemX and SetSystemX calls and raise OnPropertyChanged only when the base reports a
 * change. esStrings exposes every column as text, and SetProperty routes values by name to either
 * the string or the typed path. The connection name comes from SessionData for the chosen database
 * group. Primary-key loads go through a dynamic query or a stored procedure depending on the
 * access type, and every Load is timed and logged through QuoteFileLink.LogDatabasePerformance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;



namespace BusinessObjects
{
	[Serializable]
	abstract public class esQuoteFileLink : esEntity
	{

		/// <summary>
		/// Database group used to resolve the connection name. It is 0 unless ForceDataBaseGroup
		/// sets it.
		/// </summary>
		internal int forceDatabaseGroup;

		public esQuoteFileLink()
		{
			// forceDatabaseGroup still holds its default 0 here, so the constructor resolves the
			// connection name for group 0.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1,forceDatabaseGroup,"QuoteFileLink","Constructor");
		}
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// Stores the group first, because the next line and later primary-key loads read the
			// field.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1,forceDatabaseGroup,"QuoteFileLink","ForceDataBaseGroup");
		}
		
		public object GetColumn(string columnName)
		{
			// The raw base value is passed through GlobalMetadata.GetColumnCheck together with the
			// column name, and its result is returned.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		#region LoadByPrimaryKey
		
		public virtual bool LoadByPrimaryKey(System.Int64 idQuoteFileLink)
		{
			// Any access type other than DynamicSQL, such as stored procedures, takes the
			// stored-procedure path.
			if(this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idQuoteFileLink);
			else
				return LoadByPrimaryKeyStoredProcedure(idQuoteFileLink);
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idQuoteFileLink)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idQuoteFileLink);
			else
				return LoadByPrimaryKeyStoredProcedure(idQuoteFileLink);
		}

		private bool LoadByPrimaryKeyDynamic(System.Int64 idQuoteFileLink)
		{
			QuoteFileLinkQuery query = new QuoteFileLinkQuery();
			// The query gets the same database group as the entity. After ReadWriteDb, the query's
			// connection name is copied onto the entity so both use the same database.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdQuoteFileLink == idQuoteFileLink);
			return Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idQuoteFileLink)
		{
            
			esParameters parms = new esParameters();
			// The parameter name must match the one expected by the procedure named in
			// spLoadByPrimaryKey from the provider metadata.
			parms.Add("IdQuoteFileLink",idQuoteFileLink);

			
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		
		}
		#endregion
		
		public override void SetProperties(System.Collections.IDictionary values)
		{
			// Each key is cast to string by the foreach, so a non-string key throws
			// InvalidCastException.
			foreach(string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			
			// Names found in the metadata are set directly. Other names fall back to
			// ContainsColumn, and anything else throws.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and text values go through esStrings, which parses the text. For example,
				// SetProperty("IdQuote", "42") stores 42, and null clears a nullable column.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					switch (name)
					{
							case "IdQuoteFileLink": this.str.IdQuoteFileLink = (string)value; break;							
							case "IdQuote": this.str.IdQuote = (string)value; break;							
							case "IdFileLocation": this.str.IdFileLocation = (string)value; break;							
							case "QuoteFileLinkTitle": this.str.QuoteFileLinkTitle = (string)value; break;							
							case "QuoteFileLinkNotes": this.str.QuoteFileLinkNotes = (string)value; break;							
							case "QuoteFileLinkCreatedDate": this.str.QuoteFileLinkCreatedDate = (string)value; break;							
							case "QuoteFileLinkCreatedIdUser": this.str.QuoteFileLinkCreatedIdUser = (string)value; break;							
							case "QuoteFileLinkStatus": this.str.QuoteFileLinkStatus = (string)value; break;							
					}
				}
				else
				{
					// Non-text values are matched by exact runtime type name. A boxed Int32 for
					// IdQuote fails the "System.Int64" test, so nothing is assigned, but
					// OnPropertyChanged still fires. Title and notes have no case here, so
					// non-string values for them are ignored.
					switch (name)
					{
						case "IdQuoteFileLink":
						
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.IdQuoteFileLink = (System.Int64)value;
							
							this.OnPropertyChanged("IdQuoteFileLink");
							break;
						
						case "IdQuote":
						
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.IdQuote = (System.Int64?)value;
							
							this.OnPropertyChanged("IdQuote");
							break;
						
						case "IdFileLocation":
						
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.IdFileLocation = (System.Int64?)value;
							
							this.OnPropertyChanged("IdFileLocation");
							break;
						
						case "QuoteFileLinkCreatedDate":
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.QuoteFileLinkCreatedDate = (System.DateTime)value;
							
							this.OnPropertyChanged("QuoteFileLinkCreatedDate");
							break;
						
						case "QuoteFileLinkCreatedIdUser":
						
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.QuoteFileLinkCreatedIdUser = (System.Int64?)value;
							
							this.OnPropertyChanged("QuoteFileLinkCreatedIdUser");
							break;
						
						case "QuoteFileLinkStatus":
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.QuoteFileLinkStatus = (System.Int32?)value;
							
							this.OnPropertyChanged("QuoteFileLinkStatus");
							break;
						
						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Covers columns held in the row but absent from the metadata.
				this.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
			
		public virtual System.Int64 IdQuoteFileLink
		{
			get
			{
				// .Value throws InvalidOperationException when the key column holds no value.
				return base.GetSystemInt64(QuoteFileLinkMetadata.ColumnNames.IdQuoteFileLink).Value;
			}
			
			set
			{
				if(base.SetSystemInt64(QuoteFileLinkMetadata.ColumnNames.IdQuoteFileLink, value))
					this.OnPropertyChanged("IdQuoteFileLink");
			}
		}
		
		[CLSCompliant(false)]
		internal protected Quote _UpToQuoteByIdQuote;
		public virtual System.Int64? IdQuote
		{
			get
			{
				return base.GetSystemInt64(QuoteFileLinkMetadata.ColumnNames.IdQuote);
			}
			
			set
			{
				if(base.SetSystemInt64(QuoteFileLinkMetadata.ColumnNames.IdQuote, value))
				{
					// Dropping the cached Quote keeps it from referring to the old key. Both the
					// relation and the key raise change events.
					this._UpToQuoteByIdQuote = null;
					this.OnPropertyChanged("UpToQuoteByIdQuote");
					this.OnPropertyChanged("IdQuote");
				}
			}
		}
		
		public virtual System.Int64? IdFileLocation
		{
			get
			{
				return base.GetSystemInt64(QuoteFileLinkMetadata.ColumnNames.IdFileLocation);
			}
			
			set
			{
				if(base.SetSystemInt64(QuoteFileLinkMetadata.ColumnNames.IdFileLocation, value))
					this.OnPropertyChanged("IdFileLocation");
			}
		}
		
		public virtual System.String QuoteFileLinkTitleOrDefaultValue(System.String defaultValue)
		{
			// Tests the raw column because the QuoteFileLinkTitle getter turns null into an empty
			// string. A stored "" returns "", not defaultValue.
			if (base.GetSystemString(QuoteFileLinkMetadata.ColumnNames.QuoteFileLinkTitle) == null)
				return defaultValue;
			
			return this.QuoteFileLinkTitle;
		}
		
		public virtual bool QuoteFileLinkTitleIsNull
		{
			get
			{
				return base.GetSystemString(QuoteFileLinkMetadata.ColumnNames.QuoteFileLinkTitle) == null;
			}
		}
		
		public virtual System.String QuoteFileLinkTitle
		{
			get
			{
				System.String data = base.GetSystemString(QuoteFileLinkMetadata.ColumnNames.QuoteFileLinkTitle);
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				// Truncates to the metadata length when that length is positive; a length of 0
				// means no limit. For example, with a length of 50, a 60-character title keeps its
				// first 50 characters.
				esColumnMetadata column = this.Meta.Columns.FindByPropertyName("QuoteFileLinkTitle");
				if (column != null)
				{
					int maxLength = (int)column.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString(QuoteFileLinkMetadata.ColumnNames.QuoteFileLinkTitle, value))
					this.OnPropertyChanged("QuoteFileLinkTitle");
			}
		}
		
		public virtual System.String QuoteFileLinkNotesOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(QuoteFileLinkMetadata.ColumnNames.QuoteFileLinkNotes) == null)
				return defaultValue;
			
			return this.QuoteFileLinkNotes;
		}
		
		public virtual bool QuoteFileLinkNotesIsNull
		{
			get
			{
				return base.GetSystemString(QuoteFileLinkMetadata.ColumnNames.QuoteFileLinkNotes) == null;
			}
		}
		
		public virtual System.String QuoteFileLinkNotes
		{
			get
			{
				System.String data = base.GetSystemString(QuoteFileLinkMetadata.ColumnNames.QuoteFileLinkNotes);
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				// Same truncation rule as the title, using the notes column's own metadata length.
				esColumnMetadata column = this.Meta.Columns.FindByPropertyName("QuoteFileLinkNotes");
				if (column != null)
				{
					int maxLength = (int)column.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString(QuoteFileLinkMetadata.ColumnNames.QuoteFileLinkNotes, value))
					this.OnPropertyChanged("QuoteFileLinkNotes");
			}
		}
		
		public virtual System.DateTime QuoteFileLinkCreatedDate
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime(QuoteFileLinkMetadata.ColumnNames.QuoteFileLinkCreatedDate);
				// The SQL minimum date is read back as DateTime.MinValue, and .Value throws when
				// the column holds no value.
				return (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data.Value;
			}
			
			set
			{
				// Dates below the smallest SQL Server datetime are clamped to it, so
				// DateTime.MinValue is stored as that minimum and read back as DateTime.MinValue.
				if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(QuoteFileLinkMetadata.ColumnNames.QuoteFileLinkCreatedDate, value))
					this.OnPropertyChanged("QuoteFileLinkCreatedDate");
			}
		}
		
		public virtual System.Int64? QuoteFileLinkCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64(QuoteFileLinkMetadata.ColumnNames.QuoteFileLinkCreatedIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(QuoteFileLinkMetadata.ColumnNames.QuoteFileLinkCreatedIdUser, value))
					this.OnPropertyChanged("QuoteFileLinkCreatedIdUser");
			}
		}
		
		public virtual System.Int32? QuoteFileLinkStatus
		{
			get
			{
				return base.GetSystemInt32(QuoteFileLinkMetadata.ColumnNames.QuoteFileLinkStatus);
			}
			
			set
			{
				if(base.SetSystemInt32(QuoteFileLinkMetadata.ColumnNames.QuoteFileLinkStatus, value))
					this.OnPropertyChanged("QuoteFileLinkStatus");
			}
		}
		
		#region String Properties

		[System.ComponentModel.Browsable(false)]
		public esStrings str
		{
			get
			{
				// Created on first use. The field is NonSerialized, so after deserialization it is
				// null and is rebuilt here.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}

				return esstrings;
			}
		}


		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esQuoteFileLink entity)
			{
				this.entity = entity;
			}
			public System.String IdQuoteFileLink
			{
				get
				{
					System.Int64? data = entity.IdQuoteFileLink;
					return data == null ? System.String.Empty : data.ToString();				
				}
				
				set
				{
					// The key is not nullable, so null or empty text is ignored instead of
					// clearing it.
					if(value != null && value.Length > 0)
						entity.IdQuoteFileLink = System.Convert.ToInt64(value);
				}
			}
		
			public System.String IdQuote
			{
				get
				{
					System.Int64? data = entity.IdQuote;
					return data == null ? System.String.Empty : data.ToString();				
				}
				
				set
				{
					// For nullable columns, empty text clears the value.
					if(value == null || value.Length == 0)
						entity.IdQuote = null;
					else
						entity.IdQuote = System.Convert.ToInt64(value);
				}
			}
		
			public System.String IdFileLocation
			{
				get
				{
					System.Int64? data = entity.IdFileLocation;
					return data == null ? System.String.Empty : data.ToString();				
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IdFileLocation = null;
					else
						entity.IdFileLocation = System.Convert.ToInt64(value);
				}
			}
		
			public System.String QuoteFileLinkTitle
			{
				get
				{
					System.String data = entity.QuoteFileLinkTitle;
					return data == null ? System.String.Empty : data.ToString();				
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.QuoteFileLinkTitle = null;
					else
						entity.QuoteFileLinkTitle = System.Convert.ToString(value);
				}
			}
		
			public System.String QuoteFileLinkNotes
			{
				get
				{
					System.String data = entity.QuoteFileLinkNotes;
					return data == null ? System.String.Empty : data.ToString();				
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.QuoteFileLinkNotes = null;
					else
						entity.QuoteFileLinkNotes = System.Convert.ToString(value);
				}
			}
		
			public System.String QuoteFileLinkCreatedDate
			{
				get
				{
					System.DateTime? data = entity.QuoteFileLinkCreatedDate;
					return data == null ? System.String.Empty : data.ToString();				
				}
				
				set
				{
					// The date is not nullable, so empty text leaves it unchanged. The getter
					// reads a non-nullable DateTime, so its null branch never applies.
					if(value != null && value.Length > 0)
						entity.QuoteFileLinkCreatedDate = System.Convert.ToDateTime(value);
				}
			}
		
			public System.String QuoteFileLinkCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.QuoteFileLinkCreatedIdUser;
					return data == null ? System.String.Empty : data.ToString();				
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.QuoteFileLinkCreatedIdUser = null;
					else
						entity.QuoteFileLinkCreatedIdUser = System.Convert.ToInt64(value);
				}
			}
		
			public System.String QuoteFileLinkStatus
			{
				get
				{
					System.Int32? data = entity.QuoteFileLinkStatus;
					return data == null ? System.String.Empty : data.ToString();				
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.QuoteFileLinkStatus = null;
					else
						entity.QuoteFileLinkStatus = System.Convert.ToInt32(value);
				}
			}
			
			private esQuoteFileLink entity;
		}
		#endregion	

		override protected IMetadata Meta
		{
			get
			{
				// Column metadata comes from the shared QuoteFileLinkMetadata singleton.
				return QuoteFileLinkMetadata.Meta();
			}
		}

		

		public QuoteFileLinkQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new QuoteFileLinkQuery();
					// A lazily created query takes the entity's current connection name before
					// InitQuery hooks it up.
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}

				return this.query;
			}
		}

		public bool Load(QuoteFileLinkQuery query)
		{
			DateTime qsd = DateTime.UtcNow;
			
            // The supplied query replaces any stored one, so the Query property then returns it
            // and logs its LastQuery.
            this.query = query;
            this.InitQuery(this.query);
            bool success = this.Query.Load();
			
			DateTime qed = DateTime.UtcNow;
			
			// A single-entity load is always logged with a row count of 1, using UTC start and end
			// times.
			QuoteFileLink.LogDatabasePerformance(qsd, qed, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			
			return success;
		}

		#region Backwards Compatible ESQL
		
		protected void InitQuery(QuoteFileLinkQuery query)
		{
			// Loaded rows are delivered to this entity through OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A connection already on the query is kept. Only a query without one gets the
			// entity's connection.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = this.Connection;
			}
		}
		
        #endregion

       
		public int GetColumnLength(string columnName)
		{
			int length = 0;
			
			// Looks up by property name and returns 0 when there is no match.
			esColumnMetadata m = Meta.Columns.FindByPropertyName(columnName);
			
			if (m != null)
			{
				length = (int)m.CharacterMaxLength;
			}
			
			return length;
		}
		
		[NonSerialized]
		private esStrings esstrings;
		private QuoteFileLinkQuery query;
	}
}
