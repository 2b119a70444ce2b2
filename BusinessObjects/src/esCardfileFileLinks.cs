/*
 * Maps one row of the CardfileFileLinks table onto an EntitySpaces entity, with typed properties
 * over its nine columns. The connection name is chosen through DataAccess.SessionData from a
 * database group that can be forced after construction. A row is loaded by primary key either
 * through a dynamic query or a stored procedure, depending on the access type. The dynamic path
 * ends in Load, which caches the query, hooks it to the entity and logs timing. SetProperty and
 * the nested esStrings class let callers write columns by name or as text, and both end in the
 * typed property setters.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract, so rows are used through a concrete CardfileFileLinks subclass; the collection
	/// class and the logging call both refer to that type.
	/// </summary>
	[Serializable]
	abstract public class esCardfileFileLinks : EntitySpaces.Core.esEntity
	{
		/// <summary>
		/// Field initializers run before this body, so the connection name is resolved here with
		/// database group 0.
		/// </summary>
		public esCardfileFileLinks()
		{
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "CardfileFileLinks", "Constructor");
		}

		/// <summary>
		/// Zero means no group is forced; ForceDataBaseGroup sets it and LoadByPrimaryKeyDynamic
		/// passes it on to each new query.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		/// <summary>
		/// Stores the group first, because the connection name lookup reads the field rather than
		/// the parameter.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			 this.forceDatabaseGroup = databaseGroupEnumVal;
			 base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "CardfileFileLinks", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Hides the base GetColumn and returns whatever GlobalMetadata.GetColumnCheck makes of the
		/// raw column value and its name.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		#region LoadByPrimaryKey

		/// <summary>
		/// Any access type other than DynamicSQL on the entity's own connection takes the stored
		/// procedure path.
		/// </summary>
		public virtual bool LoadByPrimaryKey(long idCardfileFileLinks)
		{
			if (base.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idCardfileFileLinks);
			else
				return LoadByPrimaryKeyStoredProcedure(idCardfileFileLinks);
		}

		/// <summary>
		/// Same dispatch as the overload above, but the caller's access type decides the path and
		/// the connection's setting is ignored.
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, long idCardfileFileLinks)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idCardfileFileLinks);
			else
				return LoadByPrimaryKeyStoredProcedure(idCardfileFileLinks);
		}

		private bool LoadByPrimaryKeyDynamic(long idCardfileFileLinks)
		{
			// A fresh query is built on every call, so filters left on a previously cached Query
			// do not leak into this load.
			CardfileFileLinksQuery query = new CardfileFileLinksQuery();
			 query.ForceDataBaseGroup(forceDatabaseGroup);
			 query.ReadWriteDb();
			 // Copies the query's connection name back to the entity after the group and
			 // ReadWriteDb have been applied, so both use the same name when Load runs.
			 base.es.Connection.Name = query.es2.Connection.Name;
			 query.Where(query.IdCardfileFileLinks == idCardfileFileLinks);
			// Goes through Load, so this query becomes the cached Query and the load is logged.
			return Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(long idCardfileFileLinks)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			// The parameter name must match the stored procedure's parameter; this path bypasses
			// Load, so it neither logs nor replaces the cached Query.
			parms.Add("IdCardfileFileLinks", idCardfileFileLinks);
			return base.Load(esQueryType.StoredProcedure, base.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region SetProperty
			
		/// <summary>
		/// Each key must be a string, because the foreach casts it; a non-string key throws
		/// InvalidCastException, and earlier keys stay applied.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string name in values.Keys)
			{
				this.SetProperty(name, values[name]);
			}
		}

		/// <summary>
		/// Resolution order: a property known to the metadata, then any other column present in the
		/// row, otherwise an exception naming the key.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and text both go through the esStrings setters, which parse the text; for
				// example, "42" for CardfileId becomes 42L.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdCardfileFileLinks": this.str.IdCardfileFileLinks = (string)value; break;						
						case "CardfileId": this.str.CardfileId = (string)value; break;						
						case "CardfileEntityType": this.str.CardfileEntityType = (string)value; break;						
						case "IdFileLocation": this.str.IdFileLocation = (string)value; break;						
						case "CardfileFileLinkTitle": this.str.CardfileFileLinkTitle = (string)value; break;						
						case "CardfileFileLinkNotes": this.str.CardfileFileLinkNotes = (string)value; break;						
						case "CardfileFileLinkCreatedDate": this.str.CardfileFileLinkCreatedDate = (string)value; break;						
						case "CardfileFileLinkCreatedIdUser": this.str.CardfileFileLinkCreatedIdUser = (string)value; break;						
						case "CardfileFileLinkStatus": this.str.CardfileFileLinkStatus = (string)value; break;	
					}
				}
				else
				{
					// Non-text values are assigned only when their runtime type matches the column
					// exactly; a boxed Int32 is not converted to Int64. Title and Notes have no
					// case here because they are strings.
					switch (name)
					{
						case "IdCardfileFileLinks":
							if (value == null || value is System.Int64)
								this.IdCardfileFileLinks = (System.Int64)value;
							OnPropertyChanged(CardfileFileLinksMetadata.PropertyNames.IdCardfileFileLinks);
							break;
						case "CardfileId":
							if (value == null || value is System.Int64)
								this.CardfileId = (System.Int64?)value;
							OnPropertyChanged(CardfileFileLinksMetadata.PropertyNames.CardfileId);
							break;
						case "CardfileEntityType":
							if (value == null || value is System.Int32)
								this.CardfileEntityType = (System.Int32?)value;
							OnPropertyChanged(CardfileFileLinksMetadata.PropertyNames.CardfileEntityType);
							break;
						case "IdFileLocation":
							if (value == null || value is System.Int64)
								this.IdFileLocation = (System.Int64?)value;
							OnPropertyChanged(CardfileFileLinksMetadata.PropertyNames.IdFileLocation);
							break;
						case "CardfileFileLinkCreatedDate":
							if (value == null || value is System.DateTime)
								this.CardfileFileLinkCreatedDate = (System.DateTime)value;
							OnPropertyChanged(CardfileFileLinksMetadata.PropertyNames.CardfileFileLinkCreatedDate);
							break;
						case "CardfileFileLinkCreatedIdUser":
							if (value == null || value is System.Int64)
								this.CardfileFileLinkCreatedIdUser = (System.Int64?)value;
							OnPropertyChanged(CardfileFileLinksMetadata.PropertyNames.CardfileFileLinkCreatedIdUser);
							break;
						case "CardfileFileLinkStatus":
							if (value == null || value is System.Int32)
								this.CardfileFileLinkStatus = (System.Int32)value;
							OnPropertyChanged(CardfileFileLinksMetadata.PropertyNames.CardfileFileLinkStatus);
							break;
					}
				}
			}
			else if (base.ContainsColumn(name))
			{
				// Covers columns the metadata does not list but the loaded row holds, such as
				// extra columns brought in by a custom query.
				base.SetColumn(name, value);
			} 
			else throw new Exception("SetProperty Error: '" + name + "' not found");
		}
		#endregion
		

		#region IdCardfileFileLinks
		/// <summary>
		/// Maps to CardfileFileLinks.IdCardfileFileLinks
		/// </summary>
		virtual public long IdCardfileFileLinks
		{
			get
			{
				// Value throws InvalidOperationException when the column is null, for example on a
				// new entity whose key has not been set.
				return base.GetSystemInt64(CardfileFileLinksMetadata.ColumnNames.IdCardfileFileLinks).Value;
			}
			
			set
			{
				// The change notification is raised only when SetSystemInt64 returns true.
				if(base.SetSystemInt64(CardfileFileLinksMetadata.ColumnNames.IdCardfileFileLinks, value))
					OnPropertyChanged(CardfileFileLinksMetadata.PropertyNames.IdCardfileFileLinks);
			}
		}		
		#endregion
		
		#region CardfileId
		/// <summary>
		/// Maps to CardfileFileLinks.CardfileId
		/// </summary>
		virtual public System.Int64? CardfileId
		{
			get
			{
				// Nullable columns pass through as-is, so a database NULL reads as null.
				return base.GetSystemInt64(CardfileFileLinksMetadata.ColumnNames.CardfileId);
			}
			
			set
			{
				if(base.SetSystemInt64(CardfileFileLinksMetadata.ColumnNames.CardfileId, value))
					OnPropertyChanged(CardfileFileLinksMetadata.PropertyNames.CardfileId);
			}
		}		
		#endregion
		
		#region CardfileEntityType
		/// <summary>
		/// Maps to CardfileFileLinks.CardfileEntityType
		/// </summary>
		virtual public System.Int32? CardfileEntityType
		{
			get
			{
				return base.GetSystemInt32(CardfileFileLinksMetadata.ColumnNames.CardfileEntityType);
			}
			
			set
			{
				if(base.SetSystemInt32(CardfileFileLinksMetadata.ColumnNames.CardfileEntityType, value))
					OnPropertyChanged(CardfileFileLinksMetadata.PropertyNames.CardfileEntityType);
			}
		}		
		#endregion
		
		#region IdFileLocation
		/// <summary>
		/// Maps to CardfileFileLinks.IdFileLocation
		/// </summary>
		virtual public System.Int64? IdFileLocation
		{
			get
			{
				return base.GetSystemInt64(CardfileFileLinksMetadata.ColumnNames.IdFileLocation);
			}
			
			set
			{
				if(base.SetSystemInt64(CardfileFileLinksMetadata.ColumnNames.IdFileLocation, value))
					OnPropertyChanged(CardfileFileLinksMetadata.PropertyNames.IdFileLocation);
			}
		}		
		#endregion
		
		#region CardfileFileLinkTitle
		/// <summary>
		/// Maps to CardfileFileLinks.CardfileFileLinkTitle
		/// </summary>
		virtual public System.String CardfileFileLinkTitle
		{
			get
			{
				// A NULL column reads as an empty string; use CardfileFileLinkTitleIsNull or the
				// OrDefaultValue method to tell NULL apart from empty text.
				return CardfileFileLinkTitleIsNull ? string.Empty : base.GetSystemString(CardfileFileLinksMetadata.ColumnNames.CardfileFileLinkTitle);
			}
			
			set
			{
				esColumnMetadata column = this.Meta.Columns.FindByPropertyName(CardfileFileLinksMetadata.PropertyNames.CardfileFileLinkTitle);
				if (column != null)
				{
					int maxLength = (int)column.CharacterMaxLength;
					// Truncates silently to the metadata length when it is positive; with a limit
					// of 50, a 60-character title keeps its first 50 characters. A limit of zero
					// or less disables the check.
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
			
				if(base.SetSystemString(CardfileFileLinksMetadata.ColumnNames.CardfileFileLinkTitle, value))
					OnPropertyChanged(CardfileFileLinksMetadata.PropertyNames.CardfileFileLinkTitle);
			}
		}
		
		/// <summary>
		/// Maps to CardfileFileLinks.CardfileFileLinkTitle
		/// </summary>
		/// <param name="defaultValue">
		/// Value to return if the CardfileFileLinkTitle column
		/// contains a DBNull.
		/// </param>
		/// <returns>
		/// This method returns the value of the CardfileFileLinkTitle column if 
		/// it does not contain a NULL, else it returns the passed in defaultValue.
		/// </returns>
		public virtual System.String CardfileFileLinkTitleOrDefaultValue(System.String defaultValue)
		{
			// Reads the raw value, so unlike the property getter a NULL becomes defaultValue and
			// not an empty string.
			return base.GetSystemString(CardfileFileLinksMetadata.ColumnNames.CardfileFileLinkTitle)
				?? defaultValue;
		}
				
		/// <summary>
		/// Maps to CardfileFileLinks.CardfileFileLinkTitle
		/// </summary>
		virtual public System.Boolean CardfileFileLinkTitleIsNull
		{
			get
			{
				// To determine if a value is NULL the 'Get' method must be used
				// and cannot call System.DataRow.IsNull()
				return base.GetSystemString(CardfileFileLinksMetadata.ColumnNames.CardfileFileLinkTitle) == null;
			}
		}					
		#endregion
		
		#region CardfileFileLinkNotes
		/// <summary>
		/// Maps to CardfileFileLinks.CardfileFileLinkNotes
		/// </summary>
		virtual public System.String CardfileFileLinkNotes
		{
			get
			{
				// Same empty-string mapping as the title getter.
				return CardfileFileLinkNotesIsNull ? string.Empty : base.GetSystemString(CardfileFileLinksMetadata.ColumnNames.CardfileFileLinkNotes);
			}
			
			set
			{
				esColumnMetadata column = this.Meta.Columns.FindByPropertyName(CardfileFileLinksMetadata.PropertyNames.CardfileFileLinkNotes);
				if (column != null)
				{
					int maxLength = (int)column.CharacterMaxLength;
					// Same truncation rule as the title setter, using the Notes column's own
					// length.
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
			
				if(base.SetSystemString(CardfileFileLinksMetadata.ColumnNames.CardfileFileLinkNotes, value))
					OnPropertyChanged(CardfileFileLinksMetadata.PropertyNames.CardfileFileLinkNotes);
			}
		}
		
		/// <summary>
		/// Maps to CardfileFileLinks.CardfileFileLinkNotes
		/// </summary>
		/// <param name="defaultValue">
		/// Value to return if the CardfileFileLinkNotes column
		/// contains a DBNull.
		/// </param>
		/// <returns>
		/// This method returns the value of the CardfileFileLinkNotes column if 
		/// it does not contain a NULL, else it returns the passed in defaultValue.
		/// </returns>
		public virtual System.String CardfileFileLinkNotesOrDefaultValue(System.String defaultValue)
		{
			return base.GetSystemString(CardfileFileLinksMetadata.ColumnNames.CardfileFileLinkNotes)
				?? defaultValue;
		}
				
		/// <summary>
		/// Maps to CardfileFileLinks.CardfileFileLinkNotes
		/// </summary>
		virtual public System.Boolean CardfileFileLinkNotesIsNull
		{
			get
			{
				// To determine if a value is NULL the 'Get' method must be used
				// and cannot call System.DataRow.IsNull()
				return base.GetSystemString(CardfileFileLinksMetadata.ColumnNames.CardfileFileLinkNotes) == null;
			}
		}					
		#endregion
		
		#region CardfileFileLinkCreatedDate
		/// <summary>
		/// Maps to CardfileFileLinks.CardfileFileLinkCreatedDate
		/// </summary>
		virtual public System.DateTime CardfileFileLinkCreatedDate
		{
			get
			{
				// Throws if the column is null. The SQL Server minimum date is shown as
				// DateTime.MinValue.
				System.DateTime data = base.GetSystemDateTime(CardfileFileLinksMetadata.ColumnNames.CardfileFileLinkCreatedDate).Value;
				return (data == SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data;
			}
			set
			{
				// Values below the SQL Server minimum are clamped up to it, so DateTime.MinValue
				// round-trips: it is stored as the SQL minimum and read back as DateTime.MinValue.
				if (value < SqlDateTime.MinValue.Value)
				    value = SqlDateTime.MinValue.Value;

				if (base.SetSystemDateTime(CardfileFileLinksMetadata.ColumnNames.CardfileFileLinkCreatedDate, value))
					OnPropertyChanged(CardfileFileLinksMetadata.PropertyNames.CardfileFileLinkCreatedDate);
			}
		}		
		#endregion
		
		#region CardfileFileLinkCreatedIdUser
		/// <summary>
		/// Maps to CardfileFileLinks.CardfileFileLinkCreatedIdUser
		/// </summary>
		virtual public System.Int64? CardfileFileLinkCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64(CardfileFileLinksMetadata.ColumnNames.CardfileFileLinkCreatedIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(CardfileFileLinksMetadata.ColumnNames.CardfileFileLinkCreatedIdUser, value))
					OnPropertyChanged(CardfileFileLinksMetadata.PropertyNames.CardfileFileLinkCreatedIdUser);
			}
		}		
		#endregion
		
		#region CardfileFileLinkStatus
		/// <summary>
		/// Maps to CardfileFileLinks.CardfileFileLinkStatus
		/// </summary>
		virtual public System.Int32 CardfileFileLinkStatus
		{
			get
			{
				// Like the key, a null status throws here.
				return base.GetSystemInt32(CardfileFileLinksMetadata.ColumnNames.CardfileFileLinkStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(CardfileFileLinksMetadata.ColumnNames.CardfileFileLinkStatus, value))
					OnPropertyChanged(CardfileFileLinksMetadata.PropertyNames.CardfileFileLinkStatus);
			}
		}		
		#endregion
		
		#region String Properties
		

		/// <summary>
		/// Created on first use and reused afterwards; because the backing field is NonSerialized,
		/// a deserialized entity builds a new wrapper on first access.
		/// </summary>
		[BrowsableAttribute(false)]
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
		/// Text view of every column, for binding and for SetProperty. Getters format with
		/// Convert.ToString, and setters parse with the Convert methods, so malformed text throws
		/// FormatException and both sides use the current culture.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esCardfileFileLinks entity)
			{
				this.entity = entity;
			}
			
	
			public System.String IdCardfileFileLinks
			{
				get
				{
					System.Int64? data = entity.IdCardfileFileLinks;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text leaves the non-nullable key unchanged, whereas the nullable
					// columns below set NULL instead.
					if (value == null || value.Length == 0) return;
					entity.IdCardfileFileLinks = System.Convert.ToInt64(value);
				}
			}
	
			public System.String CardfileId
			{
				get
				{
					System.Nullable<System.Int64> data = entity.CardfileId;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// An empty string clears the column to NULL.
					if (value == null || value.Length == 0) 
						entity.CardfileId = null;
					else 
						entity.CardfileId = System.Convert.ToInt64(value);
				}
			}
	
			public System.String CardfileEntityType
			{
				get
				{
					System.Nullable<System.Int32> data = entity.CardfileEntityType;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.CardfileEntityType = null;
					else 
						entity.CardfileEntityType = System.Convert.ToInt32(value);
				}
			}
	
			public System.String IdFileLocation
			{
				get
				{
					System.Nullable<System.Int64> data = entity.IdFileLocation;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.IdFileLocation = null;
					else 
						entity.IdFileLocation = System.Convert.ToInt64(value);
				}
			}
	
			public System.String CardfileFileLinkTitle
			{
				get
				{
					// The entity getter already turns NULL into an empty string, so this always
					// yields text.
					System.String data = entity.CardfileFileLinkTitle;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text is stored as NULL, so an empty title read back through the entity
					// is again an empty string.
					if (value == null || value.Length == 0) 
						entity.CardfileFileLinkTitle = null;
					else 
						entity.CardfileFileLinkTitle = System.Convert.ToString(value);
				}
			}
	
			public System.String CardfileFileLinkNotes
			{
				get
				{
					System.String data = entity.CardfileFileLinkNotes;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.CardfileFileLinkNotes = null;
					else 
						entity.CardfileFileLinkNotes = System.Convert.ToString(value);
				}
			}
	
			public System.String CardfileFileLinkCreatedDate
			{
				get
				{
					// Never null here, because the entity property is non-nullable; the text uses
					// the current culture's date format.
					System.DateTime? data = entity.CardfileFileLinkCreatedDate;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// As with the key, empty text leaves the date unchanged.
					if (value == null || value.Length == 0) return;
					entity.CardfileFileLinkCreatedDate = System.Convert.ToDateTime(value);
				}
			}
	
			public System.String CardfileFileLinkCreatedIdUser
			{
				get
				{
					System.Nullable<System.Int64> data = entity.CardfileFileLinkCreatedIdUser;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.CardfileFileLinkCreatedIdUser = null;
					else 
						entity.CardfileFileLinkCreatedIdUser = System.Convert.ToInt64(value);
				}
			}
	
			public System.String CardfileFileLinkStatus
			{
				get
				{
					System.Int32? data = entity.CardfileFileLinkStatus;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text leaves the status unchanged, matching the non-nullable key and
					// date.
					if (value == null || value.Length == 0) return;
					entity.CardfileFileLinkStatus = System.Convert.ToInt32(value);
				}
			}
			

			private esCardfileFileLinks entity;
		}
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Hooks the query's load callback to this entity so the loaded row lands in it. The
		/// connection is only filled in when the query has none, so a query that already carries
		/// its own group keeps it.
		/// </summary>
		protected void InitQuery(CardfileFileLinksQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
					
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		#endregion
		

		/// <summary>
		/// Replaced by every call to Load, so Query returns the last query loaded.
		/// </summary>
		private CardfileFileLinksQuery query;		

		#region Query - Dynamic Query Serialization
		public CardfileFileLinksQuery Query
		{
			get
			{
				if (null == query)
				{
					query = new CardfileFileLinksQuery();
					// The entity's connection name is copied before InitQuery runs.
					query.es2.Connection.Name = base.es.Connection.Name;
					InitQuery(query);
				}
				
				return query;
			}
		}
		
		
		/// <summary>
		/// Loads the entity with the given query and logs the database performance.
		/// </summary>
		/// <returns>true if the query was loaded</returns>
		public bool Load(CardfileFileLinksQuery query)
		{
		    // Used for Audit/Performance Log
		    DateTime start = DateTime.UtcNow;

			// Load() may be called after LoadByPrimaryKey()
			this.query = query;
			
			// reapply query properties set up in the instance Entity Query
			InitQuery(this.query);

			// Query now returns the query passed in, because the field was assigned above; the
			// timing log that follows passes a record count of 1 and the SQL text from the query's
			// last run.
			bool result = Query.Load();

		    // Used for Audit/Performance Log
			CardfileFileLinks.LogDatabasePerformance(start, DateTime.UtcNow, DataAccess.QueryTypes.Load,
			    1, Query.es.LastQuery);
			
            return result;
		}
		#endregion
		
				

		
		#region GetColumnLength() -
		/// <summary>
		/// Looks the name up as a property name; an unknown name returns 0.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata info = Meta.Columns.FindByPropertyName(columnName);
			
			if (info != null)
				return (int)info.CharacterMaxLength;

			return 0;
		}
		#endregion
		
		#region IHierarchical Members
		/// <summary>
		/// Supplies the column metadata that SetProperty, the string setters' truncation and
		/// GetColumnLength look up by property name.
		/// </summary>
		protected override EntitySpaces.Interfaces.IMetadata Meta { get { return CardfileFileLinksMetadata.Meta(); } }
		#endregion
		
	}
}
