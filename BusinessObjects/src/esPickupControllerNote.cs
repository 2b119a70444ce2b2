/*
 * Maps one pickup controller note record onto an EntitySpaces entity, exposing each column as a
 * typed property and as a string through the nested esStrings view. The database connection name
 * is resolved from session data using a database group number, which the primary key loaders pass
 * on to the query they build. Loads either run a dynamic query or call the stored procedure named
 * by the framework. Each load is timed and the elapsed span is logged. SetProperty routes generic
 * name/value pairs into the string view, the typed properties, or plain extra columns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esPickupControllerNote : esEntity
	{
		/// <summary>
		/// Database group passed to the session lookup when resolving the connection name. It stays
		/// zero until ForceDataBaseGroup sets it, so the constructor always resolves with zero.
		/// </summary>
		internal int forceDatabaseGroup;
		
		public esPickupControllerNote()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "PickupControllerNote", "Constructor");
		}

		/// <summary>
		/// Stores the group and resolves the connection name again, so later loads use it. Call it
		/// before loading. A query already cached in Query keeps the connection name it copied when
		/// it was created.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "PickupControllerNote", "ForceDataBaseGroup");
		}

	    public object GetColumn(string columnName)
	    {
            // The raw column value is read by the base entity first and then passed with its name
            // to GlobalMetadata.GetColumnCheck, whose result is returned as is.
            return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
			
		/// <summary>
		/// The route follows the connection's configured access type. DynamicSQL builds a query,
		/// and every other access type falls through to the stored procedure path.
		/// </summary>
		virtual public bool LoadByPrimaryKey(long idPickupControllerNote)
		{
	        if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idPickupControllerNote);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idPickupControllerNote);
		}

		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idPickupControllerNote)
		{
	        if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idPickupControllerNote);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idPickupControllerNote);
		}

		/// <summary>
		/// A fresh query gets the same database group as this entity. The query's resolved
		/// connection name is copied onto the entity before loading, so the entity and its query
		/// name the same connection.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(long idPickupControllerNote)
		{
			PickupControllerNoteQuery query = new PickupControllerNoteQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdPickupControllerNote == idPickupControllerNote);
			return this.Load(query);
		}
		
		/// <summary>
		/// The single parameter must be named IdPickupControllerNote, and the procedure name comes
		/// from the framework's spLoadByPrimaryKey.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(long idPickupControllerNote)
		{
			esParameters parms = new esParameters();
			parms.Add("IdPickupControllerNote",idPickupControllerNote);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#region SetProperties

		/// <summary>
		/// Every key is cast to string by the foreach, so a dictionary with a non-string key throws
		/// InvalidCastException before that entry is applied.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
            // There are three routes. Names of mapped properties are handled by type, unmapped
            // names that the entity still holds as columns go to SetColumn, and any other name
            // throws.
            if (this.Meta.Columns.FindByPropertyName(name) != null)
            {
				// Null and string values are parsed through the esStrings view. For example,
				// "IdClient" with "42" reaches str.IdClient, where Convert.ToInt64 gives 42, and
				// with "" it sets IdClient to null.
				if(value == null || value is string) 
				{
					switch(name)
					{
						case "IdPickupControllerNote" : this.str.IdPickupControllerNote = (string)value; break;							
						case "PickupControllerNoteCreatedIdUser" : this.str.PickupControllerNoteCreatedIdUser = (string)value; break;							
						case "PickupControllerNoteCreatedDate" : this.str.PickupControllerNoteCreatedDate = (string)value; break;							
						case "IdClient" : this.str.IdClient = (string)value; break;							
						case "PickupControllerNoteAssignedToIdUser" : this.str.PickupControllerNoteAssignedToIdUser = (string)value; break;							
						case "PickupControllerNoteAssignedToIdVehicle" : this.str.PickupControllerNoteAssignedToIdVehicle = (string)value; break;							
						case "PickupControllerNoteStartDate" : this.str.PickupControllerNoteStartDate = (string)value; break;							
						case "PickupControllerNoteEndDate" : this.str.PickupControllerNoteEndDate = (string)value; break;							
						case "PickupControllerNoteComment" : this.str.PickupControllerNoteComment = (string)value; break;							
						case "PickupControllerNoteTitle" : this.str.PickupControllerNoteTitle = (string)value; break;							
						case "PickupControllerNoteStatus" : this.str.PickupControllerNoteStatus = (string)value; break;							
					}
				}
				else
				{
					// Each case needs the exact runtime type it tests. A boxed Int32 passed for
					// IdClient is not assigned, but OnPropertyChanged is still raised for the
					// name. Comment and title have no case here, so non-string values for them are
					// ignored.
					switch (name)
					{
						case "IdPickupControllerNote":
						
							if (value == null || value is System.Int64)
								this.IdPickupControllerNote = (System.Int64)value;
							OnPropertyChanged("IdPickupControllerNote");
							break; 
						case "PickupControllerNoteCreatedIdUser":
						
							if (value == null || value is System.Int64)
								this.PickupControllerNoteCreatedIdUser = (System.Int64?)value;
							OnPropertyChanged("PickupControllerNoteCreatedIdUser");
							break; 
						case "PickupControllerNoteCreatedDate":
						
							if (value == null || value is System.DateTime)
								this.PickupControllerNoteCreatedDate = (System.DateTime)value;
							OnPropertyChanged("PickupControllerNoteCreatedDate");
							break; 
						case "IdClient":
						
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break; 
						case "PickupControllerNoteAssignedToIdUser":
						
							if (value == null || value is System.Int64)
								this.PickupControllerNoteAssignedToIdUser = (System.Int64?)value;
							OnPropertyChanged("PickupControllerNoteAssignedToIdUser");
							break; 
						case "PickupControllerNoteAssignedToIdVehicle":
						
							if (value == null || value is System.Int64)
								this.PickupControllerNoteAssignedToIdVehicle = (System.Int64?)value;
							OnPropertyChanged("PickupControllerNoteAssignedToIdVehicle");
							break; 
						case "PickupControllerNoteStartDate":
						
							if (value == null || value is System.DateTime)
								this.PickupControllerNoteStartDate = (System.DateTime)value;
							OnPropertyChanged("PickupControllerNoteStartDate");
							break; 
						case "PickupControllerNoteEndDate":
						
							if (value == null || value is System.DateTime)
								this.PickupControllerNoteEndDate = (System.DateTime)value;
							OnPropertyChanged("PickupControllerNoteEndDate");
							break; 
						case "PickupControllerNoteStatus":
						
							if (value == null || value is System.Int32)
								this.PickupControllerNoteStatus = (System.Int32)value;
							OnPropertyChanged("PickupControllerNoteStatus");
							break; 
					}
				}
            }
            else if (this.ContainsColumn(name))
                this.SetColumn(name, value);
            else
                throw new Exception("SetProperty Error: '" + name + "' not found");
		}
		#endregion

				
		virtual public System.Int64 IdPickupControllerNote
		{
			get
			{
				// .Value is taken on the nullable result, so reading this before the column holds
				// a value throws InvalidOperationException.
				return base.GetSystemInt64(PickupControllerNoteMetadata.ColumnNames.IdPickupControllerNote).Value;
			}
			
			set
			{
				if(base.SetSystemInt64(PickupControllerNoteMetadata.ColumnNames.IdPickupControllerNote, value))
					this.OnPropertyChanged("IdPickupControllerNote");
			}
		}
		
		virtual public System.Int64? PickupControllerNoteCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64(PickupControllerNoteMetadata.ColumnNames.PickupControllerNoteCreatedIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(PickupControllerNoteMetadata.ColumnNames.PickupControllerNoteCreatedIdUser, value))
					this.OnPropertyChanged("PickupControllerNoteCreatedIdUser");
			}
		}
		
		virtual public System.DateTime PickupControllerNoteCreatedDate
		{
			get
			{
				// A stored SQL datetime minimum is read back as DateTime.MinValue, which undoes
				// the clamp in the setter below.
				System.DateTime data = base.GetSystemDateTime(PickupControllerNoteMetadata.ColumnNames.PickupControllerNoteCreatedDate).Value;
				return (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data;
			} 			
			
			set
			{
				// Values earlier than the SQL datetime minimum are raised to that minimum, because
				// the SQL datetime type cannot hold anything earlier. Setting DateTime.MinValue
				// stores the SQL minimum and reads back as DateTime.MinValue. Change notification
				// fires only when SetSystemDateTime returns true.
				if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(PickupControllerNoteMetadata.ColumnNames.PickupControllerNoteCreatedDate, value))
					this.OnPropertyChanged("PickupControllerNoteCreatedDate");
			}
		}
		
		virtual public System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64(PickupControllerNoteMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(PickupControllerNoteMetadata.ColumnNames.IdClient, value))
					this.OnPropertyChanged("IdClient");
			}
		}
		
		virtual public System.Int64? PickupControllerNoteAssignedToIdUser
		{
			get
			{
				return base.GetSystemInt64(PickupControllerNoteMetadata.ColumnNames.PickupControllerNoteAssignedToIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(PickupControllerNoteMetadata.ColumnNames.PickupControllerNoteAssignedToIdUser, value))
					this.OnPropertyChanged("PickupControllerNoteAssignedToIdUser");
			}
		}
		
		virtual public System.Int64? PickupControllerNoteAssignedToIdVehicle
		{
			get
			{
				return base.GetSystemInt64(PickupControllerNoteMetadata.ColumnNames.PickupControllerNoteAssignedToIdVehicle);
			}
			
			set
			{
				if(base.SetSystemInt64(PickupControllerNoteMetadata.ColumnNames.PickupControllerNoteAssignedToIdVehicle, value))
					this.OnPropertyChanged("PickupControllerNoteAssignedToIdVehicle");
			}
		}
		
		virtual public System.DateTime PickupControllerNoteStartDate
		{
			get
			{
				// Same mapping as the created date: the SQL datetime minimum is returned as
				// DateTime.MinValue, and a null column makes .Value throw.
				System.DateTime data = base.GetSystemDateTime(PickupControllerNoteMetadata.ColumnNames.PickupControllerNoteStartDate).Value;
				return (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data;
			} 			
			
			set
			{
				// The value is clamped to the SQL datetime minimum so that a default DateTime can
				// be saved.
				if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(PickupControllerNoteMetadata.ColumnNames.PickupControllerNoteStartDate, value))
					this.OnPropertyChanged("PickupControllerNoteStartDate");
			}
		}
		
		virtual public System.DateTime PickupControllerNoteEndDate
		{
			get
			{
				// Reads the stored end date, mapping the SQL datetime minimum back to
				// DateTime.MinValue.
				System.DateTime data = base.GetSystemDateTime(PickupControllerNoteMetadata.ColumnNames.PickupControllerNoteEndDate).Value;
				return (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data;
			} 			
			
			set
			{
				// Clamped like the start and created dates before storing.
				if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(PickupControllerNoteMetadata.ColumnNames.PickupControllerNoteEndDate, value))
					this.OnPropertyChanged("PickupControllerNoteEndDate");
			}
		}
		
		/// <summary>
		/// The raw column is checked, not the property, because the property turns null into an
		/// empty string and would hide a null.
		/// </summary>
		virtual public System.String PickupControllerNoteCommentOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(PickupControllerNoteMetadata.ColumnNames.PickupControllerNoteComment) == null)
				return defaultValue;
			return this.PickupControllerNoteComment;
		}
		
		/// <summary>
		/// This is the only way to tell a null comment from an empty one, since the getter returns
		/// String.Empty for both.
		/// </summary>
		virtual public bool PickupControllerNoteCommentIsNull
		{
			get
			{
				return base.GetSystemString(PickupControllerNoteMetadata.ColumnNames.PickupControllerNoteComment) == null;
			}
		}
		
		virtual public System.String PickupControllerNoteComment
		{
			get
			{
				System.String data = base.GetSystemString(PickupControllerNoteMetadata.ColumnNames.PickupControllerNoteComment);
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				// Over-long text is cut to the column's CharacterMaxLength before storing. With a
				// limit of 50, a 60-character comment keeps its first 50 characters. A limit of
				// zero or less disables the cut, and so does a property missing from the metadata.
				esColumnMetadata column = this.Meta.Columns.FindByPropertyName("PickupControllerNoteComment");
				if (column != null)
				{
					int maxLength = (int)column.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(PickupControllerNoteMetadata.ColumnNames.PickupControllerNoteComment, value))
					this.OnPropertyChanged("PickupControllerNoteComment");
			}
		}
		
		virtual public System.String PickupControllerNoteTitle
		{
			get
			{
				System.String data = base.GetSystemString(PickupControllerNoteMetadata.ColumnNames.PickupControllerNoteTitle);
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				// Truncated with the same rule as the comment: a positive CharacterMaxLength cuts
				// the value, and zero or less leaves it whole.
				esColumnMetadata column = this.Meta.Columns.FindByPropertyName("PickupControllerNoteTitle");
				if (column != null)
				{
					int maxLength = (int)column.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(PickupControllerNoteMetadata.ColumnNames.PickupControllerNoteTitle, value))
					this.OnPropertyChanged("PickupControllerNoteTitle");
			}
		}
		
		virtual public System.Int32 PickupControllerNoteStatus
		{
			get
			{
				// .Value throws if the status column is still null.
				return base.GetSystemInt32(PickupControllerNoteMetadata.ColumnNames.PickupControllerNoteStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(PickupControllerNoteMetadata.ColumnNames.PickupControllerNoteStatus, value))
					this.OnPropertyChanged("PickupControllerNoteStatus");
			}
		}
		
		[BrowsableAttribute( false )]
		public esStrings str
		{
			// Created on first use and kept. The backing field is not serialized, so after
			// deserialization it is null and is rebuilt on the next access.
			get
			{
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
		
		/// <summary>
		/// Text view over the entity, used by SetProperty for null and string input. Non-nullable
		/// columns ignore null or empty strings, nullable ones become null, and unparsable text
		/// makes Convert throw FormatException.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esPickupControllerNote entity)
			{
				this.entity = entity;
			}
				
			public System.String IdPickupControllerNote
			{
				get
				{
					// The entity property is non-nullable, so data is never null here and the text
					// is always the converted number.
					System.Int64? data = entity.IdPickupControllerNote;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// An empty string leaves the key unchanged rather than clearing it.
					if(value != null && value.Length > 0)
						entity.IdPickupControllerNote = System.Convert.ToInt64(value);
				}
			}
				
			public System.String PickupControllerNoteCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.PickupControllerNoteCreatedIdUser;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty clears the column to null. Any other text must parse as Int64.
					if(value == null || value.Length == 0) 
						entity.PickupControllerNoteCreatedIdUser = null;
					else
						entity.PickupControllerNoteCreatedIdUser = System.Convert.ToInt64(value);
				}
			}
				
			public System.String PickupControllerNoteCreatedDate
			{
				get
				{
					System.DateTime? data = entity.PickupControllerNoteCreatedDate;
					// Convert.ToString formats the date with the current culture, and the setter
					// parses with the current culture too, so round trips depend on it.
					// DateTime.MinValue is formatted like any other date, not as empty.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Ignores null or empty input, so the created date cannot be cleared through
					// this view.
					if(value != null && value.Length > 0)
						entity.PickupControllerNoteCreatedDate = System.Convert.ToDateTime(value);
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
					// An empty string maps to a null client id.
					if(value == null || value.Length == 0) 
						entity.IdClient = null;
					else
						entity.IdClient = System.Convert.ToInt64(value);
				}
			}
				
			public System.String PickupControllerNoteAssignedToIdUser
			{
				get
				{
					System.Int64? data = entity.PickupControllerNoteAssignedToIdUser;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty clears the assignment to null.
					if(value == null || value.Length == 0) 
						entity.PickupControllerNoteAssignedToIdUser = null;
					else
						entity.PickupControllerNoteAssignedToIdUser = System.Convert.ToInt64(value);
				}
			}
				
			public System.String PickupControllerNoteAssignedToIdVehicle
			{
				get
				{
					System.Int64? data = entity.PickupControllerNoteAssignedToIdVehicle;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty input clears the vehicle assignment to null.
					if(value == null || value.Length == 0) 
						entity.PickupControllerNoteAssignedToIdVehicle = null;
					else
						entity.PickupControllerNoteAssignedToIdVehicle = System.Convert.ToInt64(value);
				}
			}
				
			public System.String PickupControllerNoteStartDate
			{
				get
				{
					System.DateTime? data = entity.PickupControllerNoteStartDate;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty input leaves the start date unchanged.
					if(value != null && value.Length > 0)
						entity.PickupControllerNoteStartDate = System.Convert.ToDateTime(value);
				}
			}
				
			public System.String PickupControllerNoteEndDate
			{
				get
				{
					System.DateTime? data = entity.PickupControllerNoteEndDate;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty input leaves the end date unchanged.
					if(value != null && value.Length > 0)
						entity.PickupControllerNoteEndDate = System.Convert.ToDateTime(value);
				}
			}
				
			public System.String PickupControllerNoteComment
			{
				get
				{
					System.String data = entity.PickupControllerNoteComment;
					// The entity getter never returns null, so a null column shows as an empty
					// string here as well.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty input stores null, not an empty string, and
					// PickupControllerNoteCommentIsNull then reports true.
					if(value == null || value.Length == 0) 
						entity.PickupControllerNoteComment = null;
					else
						entity.PickupControllerNoteComment = System.Convert.ToString(value);
				}
			}
				
			public System.String PickupControllerNoteTitle
			{
				get
				{
					System.String data = entity.PickupControllerNoteTitle;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty input stores null. The entity setter still applies the length cut to
					// any other text.
					if(value == null || value.Length == 0) 
						entity.PickupControllerNoteTitle = null;
					else
						entity.PickupControllerNoteTitle = System.Convert.ToString(value);
				}
			}
				
			public System.String PickupControllerNoteStatus
			{
				get
				{
					System.Int32? data = entity.PickupControllerNoteStatus;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty input is ignored, and other text must parse as Int32.
					if(value != null && value.Length > 0)
						entity.PickupControllerNoteStatus = System.Convert.ToInt32(value);
				}
			}
			

			private esPickupControllerNote entity;
		}
		
		[NonSerialized]
		private esStrings esstrings;

		#region Metadata

		protected override IMetadata Meta
		{
			get
			{
				// Column names, property lookups and CharacterMaxLength used by the setters all
				// come from this shared metadata.
				return PickupControllerNoteMetadata.Meta();
			}
		}

		#endregion

		#region Query Logic

		public PickupControllerNoteQuery Query
		{
			get
			{
				// The query is built on first access and copies the entity's current connection
				// name. Later changes to that name through ForceDataBaseGroup do not reach it.
				if (query == null)
				{
					query = new PickupControllerNoteQuery();
					query.es2.Connection.Name = base.es.Connection.Name;
                    this.InitQuery(query);
				}

				return query;
			}
		}
		
			
		/// <summary>
		/// The passed query replaces any cached one, so the Query getter below returns it. The
		/// elapsed time is measured in UTC around the load and logged with a count of 1 and the
		/// query's last SQL text.
		/// </summary>
		public bool Load(PickupControllerNoteQuery query)
		{
			System.DateTime start = System.DateTime.UtcNow;
			this.query = query;
			this.InitQuery(this.query);
			
			bool retValue = Query.Load();

			System.DateTime stop = System.DateTime.UtcNow;
            BusinessObjects.PickupControllerNote.LogDatabasePerformance(start,stop, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
            return retValue;
        }

        protected void InitQuery(PickupControllerNoteQuery query)
        {
            // OnQueryLoaded is the delegate that receives the query's result. The entity's
            // connection is assigned only when the query has none, so a connection set on the
            // query earlier wins.
            query.OnLoadDelegate = OnQueryLoaded;

			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}

		private PickupControllerNoteQuery query;
        #endregion

		/// <summary>
		/// Gives the declared CharacterMaxLength of a property. An unknown name returns 0, the same
		/// value the string setters treat as no limit.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			IMetadata meta = this.Meta;
			esColumnMetadata column = meta.Columns.FindByPropertyName(columnName);
			return (column != null) ? (int)column.CharacterMaxLength : 0;
		}
	}
}
