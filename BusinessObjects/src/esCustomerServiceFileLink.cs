/*
 * Defines the abstract entity base for one file link row, which holds typed properties over the
 * underlying column storage of esEntity. It chooses its SQL connection name from session data and
 * a database group, then loads by primary key either through a dynamic query or through a stored
 * procedure. A nested esStrings view converts every column to and from text, and SetProperty uses
 * that view to route string or null input; other values go straight to the typed properties. The
 * Query, Load and InitQuery members share one cached query object that carries the entity's
 * connection. Each Load call is timed and logged.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;

using DataAccess;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public abstract class esCustomerServiceFileLink : esEntity
	{
		/// <summary>
		/// Field initializers run before this body, so the connection name is computed with
		/// forceDatabaseGroup still 0.
		/// </summary>
		public esCustomerServiceFileLink()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "CustomerServiceFileLink", "Constructor");
		}
		
		/// <summary>
		/// Database group passed to GetSqlConnName; it is 0 unless ForceDataBaseGroup changes it.
		/// </summary>
		internal int forceDatabaseGroup = (int)0;
		
		/// <summary>
		/// Call this before loading: it stores the group and recomputes the connection name, and
		/// LoadByPrimaryKeyDynamic copies the group onto its query.
		/// </summary>
		public  void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "CustomerServiceFileLink", "ForceDataBaseGroup"); 
		}

	 	/// <summary>
	 	/// Passes both the base column value and the column name to GlobalMetadata.GetColumnCheck
	 	/// and returns that method's result.
	 	/// </summary>
	 	public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		
		#region LoadByPrimaryKey

		/// <summary>
		/// Chooses the load path from the access type already set on the connection; any value
		/// other than DynamicSQL goes to the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idCustomerServiceFileLink)
		{
			if(es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idCustomerServiceFileLink);
			else
				return LoadByPrimaryKeyStoredProcedure(idCustomerServiceFileLink);
		}

		/// <summary>
		/// Same as the overload above, except the caller picks the access path instead of the
		/// connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType,
		System.Int64 idCustomerServiceFileLink)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idCustomerServiceFileLink);
			else
				return LoadByPrimaryKeyStoredProcedure(idCustomerServiceFileLink);
		}

		private bool LoadByPrimaryKeyDynamic(System.Int64 idCustomerServiceFileLink)
		{
			CustomerServiceFileLinkQuery query = new CustomerServiceFileLinkQuery();
			// Gives the query the same database group as this entity so that both resolve their
			// connection the same way.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();

			// Copies the query's resolved connection name back onto the entity, so later
			// operations on the entity use the same database the row came from.
			this.es.Connection.Name = query.es2.Connection.Name;
			
			query.Where(query.IdCustomerServiceFileLink == idCustomerServiceFileLink);
			
			return this.Load(query);
		}

		/// <summary>
		/// The parameter name must match the one the spLoadByPrimaryKey procedure expects.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idCustomerServiceFileLink)
		{			
			esParameters parms = new esParameters();
			parms.Add("IdCustomerServiceFileLink",idCustomerServiceFileLink);	
			return base.Load(esQueryType.StoredProcedure, 
			                 this.es.spLoadByPrimaryKey, parms);
		    
		}

		#endregion
		
		#region esStrings

		/// <summary>
		/// Created lazily, and created again after deserialization because the backing field is not
		/// serialized.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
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

		/// <summary>
		/// Text view of the entity: getters turn null into an empty string and setters parse text
		/// with Convert. For nullable columns an empty string stores null; for non-nullable columns
		/// an empty string is ignored and the value stays unchanged.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esCustomerServiceFileLink entity)
			{
				this.entity = entity;
			}
			
		
			public System.String IdCustomerServiceFileLink
			{
				get
				{
					System.Int64? data = entity.IdCustomerServiceFileLink;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					// An empty or null string leaves the key untouched, so "" never clears it;
					// "42" sets 42, and non-numeric text throws FormatException from
					// Convert.ToInt64.
					if (!String.IsNullOrEmpty(value)) entity.IdCustomerServiceFileLink = Convert.ToInt64(value);
				}
			}
					
			public System.String IdCustomerServiceTicket
			{
				get
				{
					System.Int64? data = entity.IdCustomerServiceTicket;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					// Nullable column: "" sets null, while "7" sets 7.
					if(String.IsNullOrEmpty(value))
						entity.IdCustomerServiceTicket = null;
					else
						entity.IdCustomerServiceTicket = Convert.ToInt64(value);
				}
			}
					
			public System.String IdFileLocation
			{
				get
				{
					System.Int64? data = entity.IdFileLocation;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if(String.IsNullOrEmpty(value))
						entity.IdFileLocation = null;
					else
						entity.IdFileLocation = Convert.ToInt64(value);
				}
			}
					
			public System.String CustomerServiceFileLinkStatus
			{
				get
				{
					System.Int32? data = entity.CustomerServiceFileLinkStatus;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					// Non-nullable column, so empty input is ignored rather than stored as null.
					if (!String.IsNullOrEmpty(value)) entity.CustomerServiceFileLinkStatus = Convert.ToInt32(value);
				}
			}
					
			public System.String CustomerServiceFileLinkCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.CustomerServiceFileLinkCreatedIdUser;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if(String.IsNullOrEmpty(value))
						entity.CustomerServiceFileLinkCreatedIdUser = null;
					else
						entity.CustomerServiceFileLinkCreatedIdUser = Convert.ToInt64(value);
				}
			}
					
			public System.String CustomerServiceFileLinkCreatedDate
			{
				get
				{
					System.DateTime? data = entity.CustomerServiceFileLinkCreatedDate;
					// Both formatting here and parsing in the setter use the current culture, so
					// text written on one culture may not parse on another.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					// Empty input keeps the existing date; parsed values then pass through the
					// entity setter's lower-bound clamp.
					if (!String.IsNullOrEmpty(value)) entity.CustomerServiceFileLinkCreatedDate = Convert.ToDateTime(value);
				}
			}
					
			public System.String CustomerServiceFileLinkNotes
			{
				get
				{
					System.String data = entity.CustomerServiceFileLinkNotes;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if(String.IsNullOrEmpty(value))
						entity.CustomerServiceFileLinkNotes = null;
					else
						entity.CustomerServiceFileLinkNotes = Convert.ToString(value);
				}
			}
					
			public System.String CustomerServiceFileLinkTitle
			{
				get
				{
					System.String data = entity.CustomerServiceFileLinkTitle;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if(String.IsNullOrEmpty(value))
						entity.CustomerServiceFileLinkTitle = null;
					else
						entity.CustomerServiceFileLinkTitle = Convert.ToString(value);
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
					if(String.IsNullOrEmpty(value))
						entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64(value);
				}
			}
			

			/// <summary>
			/// Entity whose typed properties this view reads and writes.
			/// </summary>
			private esCustomerServiceFileLink entity;
		}
		#endregion
		
		#region IEntity Members

		#region IsDirty
		/// <summary>
		/// Applies each entry in turn through SetProperty, so an unknown key throws partway and the
		/// entries applied before it stay applied.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach(string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Resolution order: a known property name is handled here, otherwise a raw column on the
		/// base entity is set, otherwise an exception is thrown.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);

			if (col != null)
			{
				// Null and string values both go through the esStrings setters, so null clears
				// nullable columns and is ignored for non-nullable ones.
				if (value == null || value is System.String)
				{
					// Use the strongly typed property
					switch (name)
					{				
						case "IdCustomerServiceFileLink": this.str.IdCustomerServiceFileLink = (string)value; break;							
						case "IdCustomerServiceTicket": this.str.IdCustomerServiceTicket = (string)value; break;							
						case "IdFileLocation": this.str.IdFileLocation = (string)value; break;							
						case "CustomerServiceFileLinkStatus": this.str.CustomerServiceFileLinkStatus = (string)value; break;							
						case "CustomerServiceFileLinkCreatedIdUser": this.str.CustomerServiceFileLinkCreatedIdUser = (string)value; break;							
						case "CustomerServiceFileLinkCreatedDate": this.str.CustomerServiceFileLinkCreatedDate = (string)value; break;							
						case "CustomerServiceFileLinkNotes": this.str.CustomerServiceFileLinkNotes = (string)value; break;							
						case "CustomerServiceFileLinkTitle": this.str.CustomerServiceFileLinkTitle = (string)value; break;							
						case "IdClient": this.str.IdClient = (string)value; break;							
					}
				}
				else
				{
					// Non-string values are assigned only when their runtime type matches exactly;
					// an Int32 passed for an Int64 column is skipped, yet the change notification
					// below is still raised. Notes and Title have no case here, so non-string
					// values for them do nothing.
					switch (name)
					{
						case "IdCustomerServiceFileLink":
							
							if (value == null || value is System.Int64)
								this.IdCustomerServiceFileLink = (System.Int64)value;
							OnPropertyChanged("IdCustomerServiceFileLink");
							break;
						case "IdCustomerServiceTicket":
							
							if (value == null || value is System.Int64)
								this.IdCustomerServiceTicket = (System.Int64?)value;
							OnPropertyChanged("IdCustomerServiceTicket");
							break;
						case "IdFileLocation":
							
							if (value == null || value is System.Int64)
								this.IdFileLocation = (System.Int64?)value;
							OnPropertyChanged("IdFileLocation");
							break;
						case "CustomerServiceFileLinkStatus":
							
							if (value == null || value is System.Int32)
								this.CustomerServiceFileLinkStatus = (System.Int32)value;
							OnPropertyChanged("CustomerServiceFileLinkStatus");
							break;
						case "CustomerServiceFileLinkCreatedIdUser":
							
							if (value == null || value is System.Int64)
								this.CustomerServiceFileLinkCreatedIdUser = (System.Int64?)value;
							OnPropertyChanged("CustomerServiceFileLinkCreatedIdUser");
							break;
						case "CustomerServiceFileLinkCreatedDate":
							
							if (value == null || value is System.DateTime)
								this.CustomerServiceFileLinkCreatedDate = (System.DateTime)value;
							OnPropertyChanged("CustomerServiceFileLinkCreatedDate");
							break;
						case "IdClient":
							
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break;
					}
				}
			}
			else if (base.ContainsColumn(name))
			{
				base.SetColumn(name, value);
			}
			else
			{
				// Message example: "SetProperty Error: 'Foo' not found".
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion

		#endregion
		
		/// <summary>
		/// Maps to CustomerServiceFileLink.IdCustomerServiceFileLink
		/// </summary>
		virtual public System.Int64 IdCustomerServiceFileLink
		{
			// Calling .Value on the nullable result throws InvalidOperationException when the
			// column holds no value.
			get
			{
				return base.GetSystemInt64(CustomerServiceFileLinkMetadata.ColumnNames.IdCustomerServiceFileLink).Value;
			}
			
			// OnPropertyChanged fires only when the base setter returns true; the same pattern
			// holds for every property below.
			set
			{
				if(base.SetSystemInt64(CustomerServiceFileLinkMetadata.ColumnNames.IdCustomerServiceFileLink, value))
					OnPropertyChanged(CustomerServiceFileLinkMetadata.PropertyNames.IdCustomerServiceFileLink);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceFileLink.IdCustomerServiceTicket
		/// </summary>
		virtual public System.Int64? IdCustomerServiceTicket
		{
			get
			{
				return base.GetSystemInt64(CustomerServiceFileLinkMetadata.ColumnNames.IdCustomerServiceTicket);
			}
			
			set
			{
				if(base.SetSystemInt64(CustomerServiceFileLinkMetadata.ColumnNames.IdCustomerServiceTicket, value))
					OnPropertyChanged(CustomerServiceFileLinkMetadata.PropertyNames.IdCustomerServiceTicket);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceFileLink.IdFileLocation
		/// </summary>
		virtual public System.Int64? IdFileLocation
		{
			get
			{
				return base.GetSystemInt64(CustomerServiceFileLinkMetadata.ColumnNames.IdFileLocation);
			}
			
			set
			{
				if(base.SetSystemInt64(CustomerServiceFileLinkMetadata.ColumnNames.IdFileLocation, value))
					OnPropertyChanged(CustomerServiceFileLinkMetadata.PropertyNames.IdFileLocation);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceFileLink.CustomerServiceFileLinkStatus
		/// </summary>
		virtual public System.Int32 CustomerServiceFileLinkStatus
		{
			get
			{
				return base.GetSystemInt32(CustomerServiceFileLinkMetadata.ColumnNames.CustomerServiceFileLinkStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(CustomerServiceFileLinkMetadata.ColumnNames.CustomerServiceFileLinkStatus, value))
					OnPropertyChanged(CustomerServiceFileLinkMetadata.PropertyNames.CustomerServiceFileLinkStatus);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceFileLink.CustomerServiceFileLinkCreatedIdUser
		/// </summary>
		virtual public System.Int64? CustomerServiceFileLinkCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64(CustomerServiceFileLinkMetadata.ColumnNames.CustomerServiceFileLinkCreatedIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(CustomerServiceFileLinkMetadata.ColumnNames.CustomerServiceFileLinkCreatedIdUser, value))
					OnPropertyChanged(CustomerServiceFileLinkMetadata.PropertyNames.CustomerServiceFileLinkCreatedIdUser);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceFileLink.CustomerServiceFileLinkCreatedDate
		/// </summary>
		virtual public System.DateTime CustomerServiceFileLinkCreatedDate
		{
			// SQL Server's smallest datetime and DateTime.MinValue are treated as the same value:
			// the setter raises earlier dates to the SQL minimum, and the getter maps that minimum
			// back, so DateTime.MinValue comes back unchanged after a round trip.
			get
			{
				// Throws InvalidOperationException if the column holds no value.
				System.DateTime data = base.GetSystemDateTime(CustomerServiceFileLinkMetadata.ColumnNames.CustomerServiceFileLinkCreatedDate).Value;
				if (data == SqlDateTime.MinValue.Value)
					data = System.DateTime.MinValue;
				return data;
			}

			set
			{
				if (value < SqlDateTime.MinValue.Value)
					value = SqlDateTime.MinValue.Value;
					
				if(base.SetSystemDateTime(CustomerServiceFileLinkMetadata.ColumnNames.CustomerServiceFileLinkCreatedDate, value))
					OnPropertyChanged(CustomerServiceFileLinkMetadata.PropertyNames.CustomerServiceFileLinkCreatedDate);
			}
		}
		
		/// <summary>
		/// Unlike the property, which returns an empty string for null, this returns the caller's
		/// default only when the stored value is null; a stored empty string is returned as is.
		/// </summary>
		virtual public System.String CustomerServiceFileLinkNotesOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(CustomerServiceFileLinkMetadata.ColumnNames.CustomerServiceFileLinkNotes) == null)
				return defaultValue;
			return CustomerServiceFileLinkNotes;
		}
		
		/// <summary>
		/// Tells stored null apart from empty text, which the property getter cannot do.
		/// </summary>
		virtual public bool CustomerServiceFileLinkNotesIsNull
		{
			get
			{
				return base.GetSystemString(CustomerServiceFileLinkMetadata.ColumnNames.CustomerServiceFileLinkNotes) == null;
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceFileLink.CustomerServiceFileLinkNotes
		/// </summary>
		virtual public System.String CustomerServiceFileLinkNotes
		{
			get
			{
				if (base.GetSystemString(CustomerServiceFileLinkMetadata.ColumnNames.CustomerServiceFileLinkNotes) == null)
					return String.Empty;
				return base.GetSystemString(CustomerServiceFileLinkMetadata.ColumnNames.CustomerServiceFileLinkNotes);
			}
			
			set
			{
				// Finds the length limit in the metadata; if the property is missing from the
				// metadata, the value is stored without truncation.
				esColumnMetadata meta = this.Meta.Columns.FindByPropertyName(CustomerServiceFileLinkMetadata.PropertyNames.CustomerServiceFileLinkNotes);
				if (meta != null)
				{
					int maxLength = (int)meta.CharacterMaxLength;
					// Truncates silently: with a limit of 100, a 150-character value keeps its
					// first 100 characters. A limit of 0 or less disables truncation.
					if (value != null && value.Length > maxLength && maxLength > 0)
					{
						value = value.Substring(0, maxLength);
					}
				}
			
				if(base.SetSystemString(CustomerServiceFileLinkMetadata.ColumnNames.CustomerServiceFileLinkNotes, value))
					OnPropertyChanged(CustomerServiceFileLinkMetadata.PropertyNames.CustomerServiceFileLinkNotes);
			}
		}
		
		virtual public System.String CustomerServiceFileLinkTitleOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(CustomerServiceFileLinkMetadata.ColumnNames.CustomerServiceFileLinkTitle) == null)
				return defaultValue;
			return CustomerServiceFileLinkTitle;
		}
		
		virtual public bool CustomerServiceFileLinkTitleIsNull
		{
			get
			{
				return base.GetSystemString(CustomerServiceFileLinkMetadata.ColumnNames.CustomerServiceFileLinkTitle) == null;
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceFileLink.CustomerServiceFileLinkTitle
		/// </summary>
		virtual public System.String CustomerServiceFileLinkTitle
		{
			get
			{
				if (base.GetSystemString(CustomerServiceFileLinkMetadata.ColumnNames.CustomerServiceFileLinkTitle) == null)
					return String.Empty;
				return base.GetSystemString(CustomerServiceFileLinkMetadata.ColumnNames.CustomerServiceFileLinkTitle);
			}
			
			set
			{
				esColumnMetadata meta = this.Meta.Columns.FindByPropertyName(CustomerServiceFileLinkMetadata.PropertyNames.CustomerServiceFileLinkTitle);
				if (meta != null)
				{
					int maxLength = (int)meta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
					{
						value = value.Substring(0, maxLength);
					}
				}
			
				if(base.SetSystemString(CustomerServiceFileLinkMetadata.ColumnNames.CustomerServiceFileLinkTitle, value))
					OnPropertyChanged(CustomerServiceFileLinkMetadata.PropertyNames.CustomerServiceFileLinkTitle);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceFileLink.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64(CustomerServiceFileLinkMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(CustomerServiceFileLinkMetadata.ColumnNames.IdClient, value))
					OnPropertyChanged(CustomerServiceFileLinkMetadata.PropertyNames.IdClient);
			}
		}
		

		
		/// <summary>
		/// Shared singleton metadata; SetProperty and the string setters use it to look up columns.
		/// </summary>
		protected override IMetadata Meta
		{
			get { return CustomerServiceFileLinkMetadata.Meta(); }
		}

		
		
		#region Query Logic

		#region Properties

		/// <summary>
		/// Used internally to get an instance of CustomerServiceFileLinkQuery.
		/// </summary>
		public CustomerServiceFileLinkQuery Query
		{
			// Created on first use with the entity's current connection name; later changes to the
			// connection name do not reach an existing query.
			get
			{
				if (this.query == null)
				{
					this.query = new CustomerServiceFileLinkQuery();
					this.query.es2.Connection.Name = base.es.Connection.Name;
					InitQuery(this.query);
				}

				
				return this.query;
			}
		}
		#endregion

		#region Public methods

		/// <summary>
		/// Get a result from the database as a CustomerServiceFileLinkQuery instance.
		/// </summary>
		/// <param name="query">A valid CustomerServiceFileLinkQuery instance</param>
		/// <returns>True on success, false otherwise.</returns>
		#region Method Load CustomerServiceFileLinkQuery
		public bool Load(CustomerServiceFileLinkQuery query)
		{
			// Replaces any cached query, so Query returns this one afterwards.
			DateTime start = System.DateTime.UtcNow;
			this.query = query;
			InitQuery(this.query);
			// Query returns the field just assigned, so this loads the caller's query.
			bool retVal = Query.Load();
			DateTime end = System.DateTime.UtcNow;
			
			
			// The elapsed time is measured in UTC around the load only; the count passed is always
			// 1, and the last SQL text comes from the query.
			CustomerServiceFileLink.LogDatabasePerformance(start, end, QueryTypes.Load, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			return retVal;
		}
		#endregion
		#endregion
		
		#region Private Methods

		/// <summary>
		/// Points the query's load callback at this entity, and gives the query the entity's
		/// connection only if it has none, so a connection set earlier on the query is kept.
		/// </summary>
		protected void InitQuery(CustomerServiceFileLinkQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		#endregion
		
		#endregion

		/// <summary>
		/// Looks up by property name despite the parameter name; unknown names return 0.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata col = CustomerServiceFileLinkMetadata.Meta().Columns.FindByPropertyName(columnName);
			return col != null ? (int)col.CharacterMaxLength : 0;
		}
		
	

		#region Private Members
		/// <summary>
		/// Cached query shared by Query, Load and InitQuery; unlike esstrings it is serialized with
		/// the entity.
		/// </summary>
		private CustomerServiceFileLinkQuery query;
		[NonSerialized]
		private esStrings esstrings;
		#endregion
	}
}
