using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'InvoiceComment' table
	/// </summary>

	[Serializable]
	abstract public class esInvoiceComment : esEntity
	{
		/// <summary>
		/// The connection name is resolved here while forceDatabaseGroup still holds its default of
		/// zero, so a new entity starts on the SQL1 group until ForceDataBaseGroup is called.
		/// </summary>
		public esInvoiceComment()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "InvoiceComment", "Constructor");

		}

		internal int forceDatabaseGroup;

		/// <summary>
		/// TempForceDataBaseGroup-> Forces the database call to use the database At That index; this is to overrride the hiararch
		/// used for load balancing, and is in use to force call to database with unreplicated data
		/// </summary>
		/// <param name="databaseGroupEnumVal">Database Group Enum Value, cast the enum to an integer</param>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The group is stored before the name is resolved because GetSqlConnName reads it;
			// swapping the two lines would route the call using the previous group.
			this.forceDatabaseGroup = databaseGroupEnumVal;
				this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "InvoiceComment", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Gets the value of the specified column and check whether it is Null or not
		/// </summary>
		public object GetColumn(string columnName)
		{
			// Every column read passes through GlobalMetadata.GetColumnCheck with the column name,
			// so null handling for untyped reads is decided there and not by the base entity.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		#region Load By Primary Key

		/// <summary>
		/// Loads an entity by primary key, using dynamic SQL or a stored procedure as the connection requires.
		/// </summary>
		/// <param name="idInvoiceComment"></param>
		/// <returns>Returns true upon success, false upon failure.</returns>
		public virtual bool LoadByPrimaryKey(Int64 idInvoiceComment)
		{
			// The access type comes from the connection as it is at call time, so a
			// ForceDataBaseGroup call made before this point can change which path is taken.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idInvoiceComment);
			else
				return LoadByPrimaryKeyStoredProcedure(idInvoiceComment);
		}

		/// <summary>
		/// Loads an entity by primary key using the given access type.
		/// </summary>
		/// <param name="sqlAccessType">An enum - DynamicSQL or StoredProcedures.</param>
		/// <param name="idInvoiceComment"></param>
		/// <returns>Returns true upon success, false upon failure.</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, Int64 idInvoiceComment)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idInvoiceComment);
			else
				return LoadByPrimaryKeyStoredProcedure(idInvoiceComment);
		}

		/// <summary>
		/// Loads an entity by primary key using dynamic SQL. FOR INTERNAL USE ONLY
		/// </summary>
		/// <param name="idInvoiceComment"></param>
		/// <returns>Returns true upon success, false upon failure.</returns>
		private bool LoadByPrimaryKeyDynamic(Int64 idInvoiceComment)
		{
			// A fresh query starts on the read-only group; the forced group is copied onto it
			// first, and then ReadWriteDb moves it to SQL1 with that group.
			InvoiceCommentQuery query = new InvoiceCommentQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);

			query.ReadWriteDb();
			// The entity takes the query's connection name so that later saves and reloads stay on
			// the same database the row was read from.
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdInvoiceComment == idInvoiceComment);
			return this.Load(query);
		}

		/// <summary>
		/// Loads an entity by primary key using a stored procedure. FOR INTERNAL USE ONLY
		/// </summary>
		/// <param name="idInvoiceComment"></param>
		/// <returns>Returns true upon success, false upon failure.</returns>
		private bool LoadByPrimaryKeyStoredProcedure(Int64 idInvoiceComment)
		{
			// The parameter name must match the stored procedure's parameter exactly.
			esParameters parms = new esParameters();
			parms.Add("IdInvoiceComment", idInvoiceComment);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion

		#region IDictionary<string, object> Properties

		/// <summary>
		/// Keys are applied in dictionary order, and an unknown key throws from SetProperty,
		/// leaving any earlier keys already applied.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// For internal use. Sets a column with the specified value while validating for nulls and 
		/// proper data type.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			// Known properties are matched by property name first; names that are only extra
			// columns in the loaded data fall through to SetColumn, and anything else throws.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// A null or string value always goes through the text setters in str, so null is
				// never cast to a non-nullable type on this branch.
				if (value == null || value is System.String)
				{
					// No case handles a name not listed here, so a metadata property missing from
					// this switch is ignored without error.
					switch (name)
					{ 
						case "IdInvoiceComment": this.str.IdInvoiceComment = (string)value; break;
						case "IdInvoice": this.str.IdInvoice = (string)value; break;
						case "IdClient": this.str.IdClient = (string)value; break;
						case "InvoiceCommentDate": this.str.InvoiceCommentDate = (string)value; break;
						case "InvoiceCommentIdUser": this.str.InvoiceCommentIdUser = (string)value; break;
						case "InvoiceCommentStatus": this.str.InvoiceCommentStatus = (string)value; break;
						case "InvoiceCommentType": this.str.InvoiceCommentType = (string)value; break;
						case "InvoiceCommentDateIdTimeZone": this.str.InvoiceCommentDateIdTimeZone = (string)value; break;
						case "InvoiceCommentIsPrivate": this.str.InvoiceCommentIsPrivate = (string)value; break;
						case "InvoiceComment": this.str.InvoiceComment = (string)value; break;
					}
				}
				else
				{
					switch (name)
					{
						case "IdInvoiceComment":
							// A value of the wrong runtime type is skipped without assignment, yet
							// the change notification below still fires.
							if (value == null || value is System.Int64)
								this.IdInvoiceComment = (System.Int64)value;
							OnPropertyChanged("IdInvoiceComment");
							break;
						case "IdInvoice":
							if (value == null || value is System.Int64)
							this.IdInvoice = (System.Int64?)value;
							OnPropertyChanged("IdInvoice");
							break;
						case "IdClient":
							if (value == null || value is System.Int64)
							this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break;
						case "InvoiceCommentDate":
							if(value == null || value is System.DateTime)
								this.InvoiceCommentDate = (System.DateTime)value;
							OnPropertyChanged("InvoiceCommentDate");
							break;
						case "InvoiceCommentIdUser":
							if (value == null || value is System.Int64)
							this.InvoiceCommentIdUser = (System.Int64?)value;
							OnPropertyChanged("InvoiceCommentIdUser");
							break;
						case "InvoiceCommentStatus":
							if (value == null || value is System.Int32)
								this.InvoiceCommentStatus = (System.Int32)value;
							OnPropertyChanged("InvoiceCommentStatus");
							break;
						case "InvoiceCommentType":
							if (value == null || value is System.Int32)
								this.InvoiceCommentType = (System.Int32)value;
							OnPropertyChanged("InvoiceCommentType");
							break;
						case "InvoiceCommentDateIdTimeZone":
							if (value == null || value is System.Int64)
							this.InvoiceCommentDateIdTimeZone = (System.Int64?)value;
							OnPropertyChanged("InvoiceCommentDateIdTimeZone");
							break;
						case "InvoiceCommentIsPrivate":
							if(value == null || value is System.Boolean)
								this.InvoiceCommentIsPrivate = (System.Boolean)value;
							OnPropertyChanged("InvoiceCommentIsPrivate");
							break;
						default:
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
	
		#region Properties
			
		/// <summary>
		/// Maps to InvoiceComment.IdInvoiceComment
		/// </summary>
		virtual public System.Int64 IdInvoiceComment
		{
			get
			{
				// Reading a null key throws InvalidOperationException through .Value; the column
				// is treated as never null once loaded.
				System.Int64? data = base.GetSystemInt64(InvoiceCommentMetadata.ColumnNames.IdInvoiceComment);
				return data.Value;
			}
			
			set	{ if(base.SetSystemInt64(InvoiceCommentMetadata.ColumnNames.IdInvoiceComment, value)) OnPropertyChanged(InvoiceCommentMetadata.PropertyNames.IdInvoiceComment); }
		}
		
		/// <summary>
		/// Maps to InvoiceComment.IdInvoice
		/// </summary>
		virtual public System.Int64? IdInvoice
		{
			get
			{
				return base.GetSystemInt64(InvoiceCommentMetadata.ColumnNames.IdInvoice);
			}
			
			set	{ if(base.SetSystemInt64(InvoiceCommentMetadata.ColumnNames.IdInvoice, value)) OnPropertyChanged(InvoiceCommentMetadata.PropertyNames.IdInvoice); }
		}
		
		/// <summary>
		/// Maps to InvoiceComment.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64(InvoiceCommentMetadata.ColumnNames.IdClient);
			}
			
			set	{ if(base.SetSystemInt64(InvoiceCommentMetadata.ColumnNames.IdClient, value)) OnPropertyChanged(InvoiceCommentMetadata.PropertyNames.IdClient); }
		}
		
		/// <summary>
		/// Maps to InvoiceComment.InvoiceCommentDate
		/// </summary>
		virtual public System.DateTime InvoiceCommentDate
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime(InvoiceCommentMetadata.ColumnNames.InvoiceCommentDate);
				// SqlDateTime.MinValue (1753-01-01) is mapped back to DateTime.MinValue, mirroring
				// the setter's clamp. A null column still throws here through .Value.
				if (data.Value == SqlDateTime.MinValue.Value) return System.DateTime.MinValue;
				return data.Value;
			}
			
			set
			{
				// SQL Server datetime cannot hold dates before 1753-01-01, so earlier values,
				// including DateTime.MinValue, are stored as that minimum.
				if(value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;
				if (base.SetSystemDateTime(InvoiceCommentMetadata.ColumnNames.InvoiceCommentDate, value)) OnPropertyChanged(InvoiceCommentMetadata.PropertyNames.InvoiceCommentDate);
			}
		}
		
		/// <summary>
		/// Maps to InvoiceComment.InvoiceCommentIdUser
		/// </summary>
		virtual public System.Int64? InvoiceCommentIdUser
		{
			get
			{
				return base.GetSystemInt64(InvoiceCommentMetadata.ColumnNames.InvoiceCommentIdUser);
			}
			
			set	{ if(base.SetSystemInt64(InvoiceCommentMetadata.ColumnNames.InvoiceCommentIdUser, value)) OnPropertyChanged(InvoiceCommentMetadata.PropertyNames.InvoiceCommentIdUser); }
		}
		
		/// <summary>
		/// Maps to InvoiceComment.InvoiceCommentStatus
		/// </summary>
		virtual public System.Int32 InvoiceCommentStatus
		{
			get
			{
				System.Int32? data = base.GetSystemInt32(InvoiceCommentMetadata.ColumnNames.InvoiceCommentStatus);
				// The status column is assumed non-null; a null value throws here.
				return data.Value;
			}
			
			set	{ if(base.SetSystemInt32(InvoiceCommentMetadata.ColumnNames.InvoiceCommentStatus, value)) OnPropertyChanged(InvoiceCommentMetadata.PropertyNames.InvoiceCommentStatus); }
		}
		
		/// <summary>
		/// Maps to InvoiceComment.InvoiceCommentType
		/// </summary>
		virtual public System.Int32 InvoiceCommentType
		{
			get
			{
				System.Int32? data = base.GetSystemInt32(InvoiceCommentMetadata.ColumnNames.InvoiceCommentType);
				return data.Value;
			}
			
			set	{ if(base.SetSystemInt32(InvoiceCommentMetadata.ColumnNames.InvoiceCommentType, value)) OnPropertyChanged(InvoiceCommentMetadata.PropertyNames.InvoiceCommentType); }
		}
		
		/// <summary>
		/// Maps to InvoiceComment.InvoiceCommentDateIdTimeZone
		/// </summary>
		virtual public System.Int64? InvoiceCommentDateIdTimeZone
		{
			get
			{
				return base.GetSystemInt64(InvoiceCommentMetadata.ColumnNames.InvoiceCommentDateIdTimeZone);
			}
			
			set	{ if(base.SetSystemInt64(InvoiceCommentMetadata.ColumnNames.InvoiceCommentDateIdTimeZone, value)) OnPropertyChanged(InvoiceCommentMetadata.PropertyNames.InvoiceCommentDateIdTimeZone); }
		}
		
		/// <summary>
		/// Maps to InvoiceComment.InvoiceCommentIsPrivate
		/// </summary>
		virtual public System.Boolean InvoiceCommentIsPrivate
		{
			get
			{
				System.Boolean? data = base.GetSystemBoolean(InvoiceCommentMetadata.ColumnNames.InvoiceCommentIsPrivate);
				return data.Value;
			}
			
			set	{ if(base.SetSystemBoolean(InvoiceCommentMetadata.ColumnNames.InvoiceCommentIsPrivate, value)) OnPropertyChanged(InvoiceCommentMetadata.PropertyNames.InvoiceCommentIsPrivate); }
		}
		
		/// <summary>
		/// Maps to InvoiceComment.InvoiceComment
		/// </summary>
		virtual public System.String InvoiceComment
		{
			get
			{
				// A null column reads back as an empty string, so callers cannot tell null from
				// empty through this getter.
				if (base.GetSystemString(InvoiceCommentMetadata.ColumnNames.InvoiceComment) == null) return System.String.Empty;
				return base.GetSystemString(InvoiceCommentMetadata.ColumnNames.InvoiceComment);
			}

			set
			{
				if ( value != null )
				{
					EntitySpaces.Interfaces.esColumnMetadata colInvoiceComment = this.Meta.Columns.FindByPropertyName("InvoiceComment");
					// The text is cut to the column's maximum length, for example 600 characters
					// into a 500-wide column keeps the first 500. A length of zero or below, as
					// used for unbounded columns, leaves the text uncut.
					if (colInvoiceComment != null && colInvoiceComment.CharacterMaxLength != 0 && value.Length > colInvoiceComment.CharacterMaxLength && colInvoiceComment.CharacterMaxLength > 0)
						value = value.Substring(0, (int)colInvoiceComment.CharacterMaxLength);
				}
				
				if (base.SetSystemString(InvoiceCommentMetadata.ColumnNames.InvoiceComment, value)) OnPropertyChanged(InvoiceCommentMetadata.PropertyNames.InvoiceComment); 
			}
		}
		#endregion		

		#region String Properties

		/// <summary>
		/// Gets and sets the entity's properties as strings.
		/// </summary>
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created lazily and marked NonSerialized, so after deserialization it is rebuilt
				// on first access.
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
		/// Used internally by DAL.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esInvoiceComment entity)
			{
				this.entity = entity;
			}
			
		
			public System.String IdInvoiceComment
			{
				get
				{
					System.Int64? data = entity.IdInvoiceComment;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				// An empty or null string leaves the key unchanged, unlike the nullable fields,
				// which it would clear. A non-numeric string throws FormatException.
				set	{ if (value != null && value.Length > 0) entity.IdInvoiceComment = System.Convert.ToInt64(value); }
			}
			
			public System.String IdInvoice
			{
				get
				{
					System.Int64? data = entity.IdInvoice;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// An empty string clears the nullable value to null instead of failing on
					// conversion.
					if(value == null || value.Length == 0)
						entity.IdInvoice = null;
					else 
						entity.IdInvoice = System.Convert.ToInt64(value);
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
					if(value == null || value.Length == 0)
						entity.IdClient = null;
					else 
						entity.IdClient = System.Convert.ToInt64(value);
				}
			}
			
			public System.String InvoiceCommentDate
			{
				get
				{
					System.DateTime? data = entity.InvoiceCommentDate;
					// The conversion uses the current culture, so the text format depends on the
					// thread's culture settings.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				// Parsing also uses the current culture; an empty string leaves the date
				// unchanged.
				set	{ if (value != null && value.Length > 0) entity.InvoiceCommentDate = System.Convert.ToDateTime(value); }
			}
			
			public System.String InvoiceCommentIdUser
			{
				get
				{
					System.Int64? data = entity.InvoiceCommentIdUser;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.InvoiceCommentIdUser = null;
					else 
						entity.InvoiceCommentIdUser = System.Convert.ToInt64(value);
				}
			}
			
			public System.String InvoiceCommentStatus
			{
				get
				{
					System.Int32? data = entity.InvoiceCommentStatus;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	{ if (value != null && value.Length > 0) entity.InvoiceCommentStatus = System.Convert.ToInt32(value); }
			}
			
			public System.String InvoiceCommentType
			{
				get
				{
					System.Int32? data = entity.InvoiceCommentType;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	{ if (value != null && value.Length > 0) entity.InvoiceCommentType = System.Convert.ToInt32(value); }
			}
			
			public System.String InvoiceCommentDateIdTimeZone
			{
				get
				{
					System.Int64? data = entity.InvoiceCommentDateIdTimeZone;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.InvoiceCommentDateIdTimeZone = null;
					else 
						entity.InvoiceCommentDateIdTimeZone = System.Convert.ToInt64(value);
				}
			}
			
			public System.String InvoiceCommentIsPrivate
			{
				get
				{
					System.Boolean? data = entity.InvoiceCommentIsPrivate;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				// Only "True" or "False" in any letter case are accepted by Convert.ToBoolean;
				// anything else throws.
				set	{ if (value != null && value.Length > 0) entity.InvoiceCommentIsPrivate = System.Convert.ToBoolean(value); }
			}
			
			public System.String InvoiceComment
			{
				get
				{
					System.String data = entity.InvoiceComment;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// An empty string is stored as null, and since the getter maps null back to
					// empty, the round trip is stable.
					if(value == null || value.Length == 0)
						entity.InvoiceComment = null;
					else 
						entity.InvoiceComment = System.Convert.ToString(value);
				}
			}
			
			private esInvoiceComment entity;
		}
		#endregion
	
		#region IMetadata
		
		protected override IMetadata Meta
		{
			get
			{
				return InvoiceCommentMetadata.Meta();
			}
		}
		#endregion

		#region Query Logic

		public InvoiceCommentQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new InvoiceCommentQuery();
					// The query inherits the entity's current connection name, so it runs against
					// whichever group the entity was last routed to.
					this.query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(this.query);
				}

				return this.query;
			}
		}

		protected void InitQuery(InvoiceCommentQuery query)
		{
			// The load delegate is set every time, but the connection is kept if the query already
			// has one, so routing chosen on the query wins over the entity's.
			query.OnLoadDelegate = this.OnQueryLoaded;

			// If there is already an underlying Connection then there's no need to set a Connection, just the SQL Statements
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		
		private InvoiceCommentQuery query;
		#endregion

		#region Query Logic
		
		/// <summary>
		/// Queries the database for a single InvoiceComment entity.
		/// </summary>
		/// <param name="query">The query to load.</param>
		public bool Load(InvoiceCommentQuery query)
		{
			DateTime dtStart = DateTime.UtcNow;

			// The caller's query replaces the cached one, so later reads of Query return this
			// query and its conditions.
			this.query      = query;
			this.InitQuery(this.query);
			bool retVal     = this.Query.Load();

            DateTime dtEnd = DateTime.UtcNow;
            // Timing covers only the Load call. The row count is logged as 1 whether or not a row
            // was found.
            BusinessObjects.InvoiceComment.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);

            return retVal;
		}		
		#endregion		
		
		#region Helper Properties
		
		/// <summary>
		/// Returns the length of the lentgh to limit the length of 
		/// the data being store, to not cause DataBase errors.
		/// It assumes the column is not part of a composite primary key.
		/// </summary>
		/// <param name="columnName">Name of the column of the table which size needs to be returned</param>
		public int GetColumnLength(string columnName)
		{
            EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			if (col != null)
			{
				// For non-text columns CharacterMaxLength is typically zero, so zero here means
				// either no limit or an unknown column.
				return (int)col.CharacterMaxLength;
			}

			return 0;
		}

		#endregion
	}
}
