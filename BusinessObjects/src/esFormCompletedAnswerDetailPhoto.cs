/*
 * Base entity for one FormCompletedAnswerDetailPhoto row: its own key plus two optional Int64 keys
 * that link it to a FormCompletedAnswer and a file location. Each instance resolves its connection
 * name through DataAccess.SessionData from the SQL1 connection and a database group, and
 * ForceDataBaseGroup can change that group later. Loading by key runs either a dynamic
 * FormCompletedAnswerDetailPhotoQuery or the load-by-key stored procedure, and each query load is
 * timed and logged. Values can be set as typed longs through the properties or as text through
 * str, and SetProperty picks between the two by the value's type.
 */
using System;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'FormCompletedAnswerDetailPhoto' table
	/// </summary>

	[Serializable]
	public abstract class esFormCompletedAnswerDetailPhoto : EntitySpaces.Core.esEntity
	{
		/// <summary>
		/// forceDatabaseGroup is still 0 here, so a new entity starts on the default group.
		/// </summary>
		public esFormCompletedAnswerDetailPhoto()
		{
			// Connection Name
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "FormCompletedAnswerDetailPhoto", "Constructor");
		}
	
		internal int forceDatabaseGroup;
		/// <summary>
		/// Recomputes the entity's connection name at once. A query already created through Query
		/// keeps the name it copied when it was created.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
		   forceDatabaseGroup = databaseGroupEnumVal;
		   this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "FormCompletedAnswerDetailPhoto", "ForceDataBaseGroup");
        }

		/// <summary>
		/// Passes the raw column value and its name to GlobalMetadata.GetColumnCheck and returns
		/// its result.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		#region LoadBy... Methods
		
		/// <summary>
		/// Loads an entity by primary key.
		/// </summary>
		/// <remarks>Supports Transactions.</remarks>
		/// <param name="idFormCompletedAnswerDetailPhoto">IdFormCompletedAnswerDetailPhoto</param>
		public virtual bool LoadByPrimaryKey(long idFormCompletedAnswerDetailPhoto)
		{
			// Chooses the load path from the connection's configured access type; the overload
			// below lets the caller choose instead.
			if(this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idFormCompletedAnswerDetailPhoto);
			else
				return LoadByPrimaryKeyStoredProcedure(idFormCompletedAnswerDetailPhoto);
		}
		
		/// <summary>
		/// Loads an entity by primary key.
		/// </summary>
		/// <param name="sqlAccessType">An EntitySpaces.Interfaces.esSqlAccessType enum value.</param>
		/// <param name="idFormCompletedAnswerDetailPhoto">IdFormCompletedAnswerDetailPhoto</param>
		/// <remarks>Supports Transactions.</remarks>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, long idFormCompletedAnswerDetailPhoto)
		{
			if(sqlAccessType ==  EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idFormCompletedAnswerDetailPhoto);
			else
				return LoadByPrimaryKeyStoredProcedure(idFormCompletedAnswerDetailPhoto);
		}
		
		private bool LoadByPrimaryKeyDynamic(long idFormCompletedAnswerDetailPhoto)
		{
			// The query constructor starts on the read-only connection. The group is forced first
			// because ReadWriteDb reads forceDatabaseGroup when it resolves the SQL1 name.
			FormCompletedAnswerDetailPhotoQuery query = new FormCompletedAnswerDetailPhotoQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);

			query.ReadWriteDb();
			// Copies the read-write name back to the entity, so a later save goes to the same
			// database the row was read from.
			this.es.Connection.Name = query.es2.Connection.Name;

			query.Where(query.IdFormCompletedAnswerDetailPhoto == idFormCompletedAnswerDetailPhoto);
			
			return Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(long idFormCompletedAnswerDetailPhoto)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
				// The parameter is named after the key column.
				parms.Add("IdFormCompletedAnswerDetailPhoto", idFormCompletedAnswerDetailPhoto);

			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region SetProperties Methods
	
		public override void SetProperties(System.Collections.IDictionary values)
		{
			// Iterate through the dictionary and call SetProperty for each kvp
			foreach(string key in values.Keys)
			{
				// Keys are applied one at a time in the dictionary's order. A key that is not
				// found throws from SetProperty after the earlier keys have already been set.
				SetProperty(key, values[key]);
			}
		}

		public override void SetProperty(string name, object value)
		{
		    // Looks up by property name, which equals the column name for all three columns here.
		    esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);

		    if(col != null)
		    {
                // A null or string goes through str, which parses text. For example,
                // SetProperty("IdFileLocation", "42") stores 42. Null or empty text stores null
                // for the two nullable columns and leaves the primary key unchanged.
                if(value == null || value is string)
                {
                    switch (name)
                    {
                        case "IdFormCompletedAnswerDetailPhoto": this.str.IdFormCompletedAnswerDetailPhoto = (string)value; break;						
                        case "IdFormCompletedAnswer": this.str.IdFormCompletedAnswer = (string)value; break;						
                        case "IdFileLocation": this.str.IdFileLocation = (string)value; break;						
                    }
                }
                else
                {
                    // Here value is neither null nor a string. Only a long is assigned, while the
                    // change notification is raised in either case.
                    switch (name)
                    {
                        case "IdFormCompletedAnswerDetailPhoto":
                            if (value == null || value is long)
                                this.IdFormCompletedAnswerDetailPhoto = (long)value;
                            OnPropertyChanged(FormCompletedAnswerDetailPhotoMetadata.PropertyNames.IdFormCompletedAnswerDetailPhoto);
                            break;
                        case "IdFormCompletedAnswer":
                            if (value == null || value is long)
                                this.IdFormCompletedAnswer = (System.Nullable<long>)value;
                            OnPropertyChanged(FormCompletedAnswerDetailPhotoMetadata.PropertyNames.IdFormCompletedAnswer);
                            break;
                        case "IdFileLocation":
                            if (value == null || value is long)
                                this.IdFileLocation = (System.Nullable<long>)value;
                            OnPropertyChanged(FormCompletedAnswerDetailPhotoMetadata.PropertyNames.IdFileLocation);
                            break;
                    }
                }
            }
			else if(this.ContainsColumn(name))
			{
				// A name that is not a mapped property but is a column the entity holds is written
				// as a raw column value.
				this.SetColumn(name, value);
			}
			else
			{
				// Any other name throws, so a misspelled key is not silently dropped.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion
		
		#region Properties
			
		/// <summary>
		/// Maps to FormCompletedAnswerDetailPhoto.IdFormCompletedAnswerDetailPhoto
		/// </summary>
		virtual public long IdFormCompletedAnswerDetailPhoto
		{
			get
			{
				// Calls .Value on the Int64?, so reading the key while the column holds no value
				// throws InvalidOperationException.
				return base.GetSystemInt64(FormCompletedAnswerDetailPhotoMetadata.ColumnNames.IdFormCompletedAnswerDetailPhoto).Value;
			}
			
			set
			{	
				// Notification is raised only when SetSystemInt64 returns true.
				if(base.SetSystemInt64(FormCompletedAnswerDetailPhotoMetadata.ColumnNames.IdFormCompletedAnswerDetailPhoto, value))
					this.OnPropertyChanged(FormCompletedAnswerDetailPhotoMetadata.PropertyNames.IdFormCompletedAnswerDetailPhoto);
			}
		}
		
		/// <summary>
		/// Maps to FormCompletedAnswerDetailPhoto.IdFormCompletedAnswer
		/// </summary>
		virtual public System.Nullable<long> IdFormCompletedAnswer
		{
			get
			{
				return base.GetSystemInt64(FormCompletedAnswerDetailPhotoMetadata.ColumnNames.IdFormCompletedAnswer);
			}
			
			set
			{	
				if(base.SetSystemInt64(FormCompletedAnswerDetailPhotoMetadata.ColumnNames.IdFormCompletedAnswer, value))
				{
				    // Drops the cached parent FormCompletedAnswer so it no longer reflects the old
				    // key, then notifies listeners of both the relation and the key.
				    this._UpToFormCompletedAnswerByIdFormCompletedAnswer = null;
                    this.OnPropertyChanged("UpToFormCompletedAnswerByIdFormCompletedAnswer");
					this.OnPropertyChanged(FormCompletedAnswerDetailPhotoMetadata.PropertyNames.IdFormCompletedAnswer);
				}
			}
		}
		
		/// <summary>
		/// Maps to FormCompletedAnswerDetailPhoto.IdFileLocation
		/// </summary>
		virtual public System.Nullable<long> IdFileLocation
		{
			get
			{
				return base.GetSystemInt64(FormCompletedAnswerDetailPhotoMetadata.ColumnNames.IdFileLocation);
			}
			
			set
			{	
				if(base.SetSystemInt64(FormCompletedAnswerDetailPhotoMetadata.ColumnNames.IdFileLocation, value))
					this.OnPropertyChanged(FormCompletedAnswerDetailPhotoMetadata.PropertyNames.IdFileLocation);
			}
		}		
		
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created on first use. The backing field is NonSerialized, so after
				// deserialization it is null and gets rebuilt here.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
		
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esFormCompletedAnswerDetailPhoto entity)
			{
				this.entity = entity;
			}
			public System.String IdFormCompletedAnswerDetailPhoto
			{
				get
				{
					System.Nullable<long> data = entity.IdFormCompletedAnswerDetailPhoto;
					// Null becomes an empty string; any other value becomes the number's ToString
					// text.
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Null or empty text is ignored because the key is not nullable.
					// Convert.ToInt64 throws FormatException for text like "abc" and
					// OverflowException beyond the Int64 range.
					if(!string.IsNullOrEmpty(value))
						entity.IdFormCompletedAnswerDetailPhoto = System.Convert.ToInt64(value);
				}
			}
			
			public System.String IdFormCompletedAnswer
			{
				get
				{
					System.Nullable<long> data = entity.IdFormCompletedAnswer;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Null or empty text clears the nullable column; other text is parsed as for
					// the key.
					if(string.IsNullOrEmpty(value))
						entity.IdFormCompletedAnswer = null;
					else
						entity.IdFormCompletedAnswer = new System.Nullable<long>(System.Convert.ToInt64(value));
				}
			}
			
			public System.String IdFileLocation
			{
				get
				{
					System.Nullable<long> data = entity.IdFileLocation;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.IdFileLocation = null;
					else
						entity.IdFileLocation = new System.Nullable<long>(System.Convert.ToInt64(value));
				}
			}
			

			private esFormCompletedAnswerDetailPhoto entity;
		}
		#endregion
	
		#region Query Logic
		protected void InitQuery(FormCompletedAnswerDetailPhotoQuery query)
		{
			// Routes loaded rows into this entity through OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;
		
			// Keeps a connection the query already has, such as the read-write one set in
			// LoadByPrimaryKeyDynamic. Only a query with no connection falls back to the entity's.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		#endregion
				
		#region Observer

		// This function loads the current record based on the currently defined
		// Order, Where, and/or Having clauses
		public bool Load(FormCompletedAnswerDetailPhotoQuery query)
		{
		    DateTime date1 = DateTime.UtcNow;			
			// Replaces any earlier query, so Query returns this one afterwards. The logged row
			// count is always 1.
			this.query = query;
			InitQuery(this.query);
			var result = Query.Load();
			DateTime date2 = DateTime.UtcNow;
			
			FormCompletedAnswerDetailPhoto.LogDatabasePerformance(date1, date2, DataAccess.QueryTypes.Load, 1, Query.es.LastQuery);
			
			return result;
		}
		#endregion

		#region esDataRequest Members
		
		protected override IMetadata Meta
		{
			get
			{
				return FormCompletedAnswerDetailPhotoMetadata.Meta();
			}
		}

		#endregion
		
		#region Query Properties
		
		public FormCompletedAnswerDetailPhotoQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new FormCompletedAnswerDetailPhotoQuery();
					// Copies the entity's connection name, replacing the read-only name chosen by
					// the query constructor.
					this.query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(this.query);
				}
				return this.query;
			}
		}
		#endregion

		public int GetColumnLength(string columnName)
		{
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			if(col != null)
			{
				// Reads CharacterMaxLength of the column found by property name; an unknown name
				// gives 0.
				return (int)col.CharacterMaxLength;
			}
			return 0;
		}

        [NonSerialized] private esFormCompletedAnswerDetailPhoto.esStrings esstrings;
        private FormCompletedAnswerDetailPhotoQuery query;
				
		#region UpToFormCompletedAnswerByIdFormCompletedAnswer
		
		/// <summary>
		/// The leading underscore makes the name not CLS-compliant, hence the attribute.
		/// </summary>
		[CLSCompliant(false)]
		protected internal FormCompletedAnswer _UpToFormCompletedAnswerByIdFormCompletedAnswer;
		#endregion
	}
}
