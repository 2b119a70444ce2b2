using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esUserClientMapRequest : esEntity
	{
		public esUserClientMapRequest()
		{

			// forceDatabaseGroup is still 0 when the constructor runs, because field initializers
			// run before the constructor body, so the first connection name always comes from
			// group 0 until ForceDataBaseGroup is called.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, (int)this.forceDatabaseGroup, "UserClientMapRequest", "Constructor");
		}

		internal int forceDatabaseGroup = 0;

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// The connection name is looked up again at once, so a query built from this entity
			// after this call runs against the chosen group.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, (int)this.forceDatabaseGroup, "UserClientMapRequest", "ForceDataBaseGroup");
		}

		#region Default Constructor

		public object GetColumn(string columnName)
		{
			object val =  base.GetColumn(columnName);
			// Each value read by name is passed through GlobalMetadata.GetColumnCheck before it is
			// returned.
			return GlobalMetadata.GetColumnCheck( val, columnName );
		}		
		#endregion
		
		#region LoadBy Primary Key Functions
		
		public virtual bool LoadByPrimaryKey(System.Int64 idUserClientMapRequests)
		{
			// The access type set on the connection decides whether a dynamic query or the
			// load-by-key stored procedure is used.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idUserClientMapRequests);
			else
				return LoadByPrimaryKeyStoredProcedure(idUserClientMapRequests);
		}

		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Int64 idUserClientMapRequests)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idUserClientMapRequests);
			else
				return LoadByPrimaryKeyStoredProcedure(idUserClientMapRequests);
		}

		private bool LoadByPrimaryKeyDynamic(System.Int64 idUserClientMapRequests)
		{
            UserClientMapRequestQuery query = new UserClientMapRequestQuery();
			// The query gets the entity's forced group and is pointed at the read-write database
			// before its connection name is copied back onto this entity, so this entity and its
			// query use the same connection.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			// The copy must follow ReadWriteDb and ForceDataBaseGroup, since those calls are what
			// set the query's connection name.
			this.es.Connection.Name = query.es2.Connection.Name;
            query.Where(query.IdUserClientMapRequests.Equal(idUserClientMapRequests));
            return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idUserClientMapRequests)
		{
			esParameters parms = new esParameters();
			parms.Add("IdUserClientMapRequests", idUserClientMapRequests);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion


	
		#region SetProperties
		/// <summary>
		/// This method is used to initialize the object with key/value pairs.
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
			// Names that are not mapped properties may still be extra columns loaded into the row;
			// anything else is rejected with an exception.
			if (this.Meta.Columns.FindByPropertyName(name) == null)
			{
				// Property(auto generated dummy columns) No property found throw error; otherwise set column
				if (base.ContainsColumn(name))
					base.SetColumn(name, value);
				else
					throw new Exception("SetProperty Error: '" + name + "' not found");				
			}
			else
			{
				// If property is found, check value type;
				if (value == null || value is System.String)
				{		
	                switch (name)
    	            {
						case "IdUserClientMapRequests": this.str.IdUserClientMapRequests = (string)value; break;							
						case "IdUser": this.str.IdUser = (string)value; break;							
						case "IdClient": this.str.IdClient = (string)value; break;							
						case "UserClientMapRequestCreatedDate": this.str.UserClientMapRequestCreatedDate = (string)value; break;							
						case "UserClientMapRequestStatus": this.str.UserClientMapRequestStatus = (string)value; break;							
						case "UserClientMapRequestComment": this.str.UserClientMapRequestComment = (string)value; break;							
						case "UserClientMapResponseComment": this.str.UserClientMapResponseComment = (string)value; break;							
						case "UserClientMapResponseBy": this.str.UserClientMapResponseBy = (string)value; break;							
						case "UserClientMapResponseDate": this.str.UserClientMapResponseDate = (string)value; break;
						default: break;
					}
				}
				else
				{
					switch (name)
					{
						case "IdUserClientMapRequests":
						
							// A value of the wrong type skips the assignment, yet the change
							// notification is still raised.
							if (value == null || value is System.Int64)
								this.IdUserClientMapRequests = (System.Int64)value;							
							OnPropertyChanged("IdUserClientMapRequests");						
							break;
						case "IdUser":
						
							if (value == null || value is System.Int64)
								this.IdUser = (System.Int64?)value;							
							OnPropertyChanged("IdUser");						
							break;
						case "IdClient":
						
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;							
							OnPropertyChanged("IdClient");						
							break;
						case "UserClientMapRequestCreatedDate":
						
							if (value == null || value is System.DateTime)
								this.UserClientMapRequestCreatedDate = (System.DateTime)value;							
							OnPropertyChanged("UserClientMapRequestCreatedDate");						
							break;
						case "UserClientMapRequestStatus":
						
							if (value == null || value is System.Int32)
								this.UserClientMapRequestStatus = (System.Int32)value;							
							OnPropertyChanged("UserClientMapRequestStatus");						
							break;
						case "UserClientMapResponseDate":
						
							if (value == null || value is System.DateTime)
								this.UserClientMapResponseDate = (System.DateTime?)value;							
							OnPropertyChanged("UserClientMapResponseDate");						
							break;
						default: break;
					}
				}
			}
		}
		#endregion
		
		#region esStrings
		
		/// <summary>
		/// Use this inner class to work with string representations of your data columns. Your data values will be
		/// represented by the actual data type such as integers, datetimes, floats, or strings.
		/// You may want to work with this data as strings especially when binding data to aspx controls. Most of the ASP
		/// data bound controls just bind to strings.
		/// 
		/// Example of how to use.
		/// 
		/// ObjectName obj = new ObjectName();
		/// obj.str.SomeProperty = myTextBox.Text; // gets text from web page and puts it into the string
		/// obj.Save();
		/// 
		/// </summary>
		[Browsable(false)]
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
		
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esUserClientMapRequest entity)
			{
				this.entity = entity;
			}
			public System.String IdUserClientMapRequests
			{
				get
				{
					System.Int64? data = entity.IdUserClientMapRequests;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// An empty or null string leaves the key unchanged, because the key is a
					// non-nullable Int64 and cannot be cleared.
					if (value == null || value.Length == 0) return;
					
					Int64? data = null;
					if (value != null && value.Length > 0)
						data = Convert.ToInt64(value);
					entity.IdUserClientMapRequests = (long)data;					
				}
			}
			
			public System.String IdUser
			{
				get
				{
					System.Int64? data = entity.IdUser;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty input clears the foreign key to null, unlike the non-nullable columns,
					// which ignore it.
					if (value == null || value.Length == 0) 
						entity.IdUser = null;
					else
					{
						Int64? data = null;
						if (value != null && value.Length > 0)
							data = Convert.ToInt64(value);
						entity.IdUser = (long)data;					
					}
				}
			}
			
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.IdClient = null;
					else
					{
						Int64? data = null;
						if (value != null && value.Length > 0)
							data = Convert.ToInt64(value);
						entity.IdClient = (long)data;					
					}
				}
			}
			
			public System.String UserClientMapRequestCreatedDate
			{
				get
				{
					System.DateTime? data = entity.UserClientMapRequestCreatedDate;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty input leaves the created date unchanged, since this column is
					// non-nullable.
					if (value == null || value.Length == 0) return;
					
					DateTime? data = null;
					if (value != null && value.Length > 0)
						data = Convert.ToDateTime(value);
					entity.UserClientMapRequestCreatedDate = (DateTime)data;					
				}
			}
			
			public System.String UserClientMapRequestStatus
			{
				get
				{
					System.Int32? data = entity.UserClientMapRequestStatus;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty input leaves the status unchanged, since this column is non-nullable.
					if (value == null || value.Length == 0) return;
					
					Int32? data = null;
					if (value != null && value.Length > 0)
						data = Convert.ToInt32(value);
					entity.UserClientMapRequestStatus = (int)data;					
				}
			}
			
			public System.String UserClientMapRequestComment
			{
				get
				{
					System.String data = entity.UserClientMapRequestComment;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.UserClientMapRequestComment = null;
					else
					{
						System.String data = null;
						if (value != null && value.Length > 0)
							data = Convert.ToString(value);
						entity.UserClientMapRequestComment = (string)data;					
					}
				}
			}
			
			public System.String UserClientMapResponseComment
			{
				get
				{
					System.String data = entity.UserClientMapResponseComment;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.UserClientMapResponseComment = null;
					else
					{
						System.String data = null;
						if (value != null && value.Length > 0)
							data = Convert.ToString(value);
						entity.UserClientMapResponseComment = (string)data;					
					}
				}
			}
			
			public System.String UserClientMapResponseBy
			{
				get
				{
					System.String data = entity.UserClientMapResponseBy;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.UserClientMapResponseBy = null;
					else
					{
						System.String data = null;
						if (value != null && value.Length > 0)
							data = Convert.ToString(value);
						entity.UserClientMapResponseBy = (string)data;					
					}
				}
			}
			
			public System.String UserClientMapResponseDate
			{
				get
				{
					System.DateTime? data = entity.UserClientMapResponseDate;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.UserClientMapResponseDate = null;
					else
					{
						DateTime? data = null;
						if (value != null && value.Length > 0)
							data = Convert.ToDateTime(value);
						entity.UserClientMapResponseDate = (DateTime)data;					
					}
				}
			}
			

			private esUserClientMapRequest entity;
		}
		#endregion

		#region Properties	
			
		/// <summary>
		/// Maps to UserClientMapRequest.IdUserClientMapRequests
		/// </summary>
		virtual public System.Int64 IdUserClientMapRequests
		{
			get
			{
				// .Value throws when the column is null, for example on a new entity that has no
				// key assigned yet.
				return base.GetSystemInt64(UserClientMapRequestMetadata.ColumnNames.IdUserClientMapRequests).Value;
			}
			
			set
			{
				if (base.SetSystemInt64(UserClientMapRequestMetadata.ColumnNames.IdUserClientMapRequests, value))
				{
					OnPropertyChanged("IdUserClientMapRequests");
				}
			}			
		}		
		/// <summary>
		/// Maps to UserClientMapRequest.IdUser
		/// </summary>
		virtual public System.Int64? IdUser
		{
			get
			{
				return base.GetSystemInt64(UserClientMapRequestMetadata.ColumnNames.IdUser);
			}
			
			set
			{
				if (base.SetSystemInt64(UserClientMapRequestMetadata.ColumnNames.IdUser, value))
				{
					// A changed foreign key drops the cached User so that the next access does not
					// return the user for the old key.
					this._UpToUserByIdUser = null;
					OnPropertyChanged("UpToUserByIdUser");
					OnPropertyChanged("IdUser");
				}
			}			
		}		
		/// <summary>
		/// Maps to UserClientMapRequest.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64(UserClientMapRequestMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if (base.SetSystemInt64(UserClientMapRequestMetadata.ColumnNames.IdClient, value))
				{
					// A changed foreign key drops the cached Client so that the next access does
					// not return the client for the old key.
					this._UpToClientByIdClient = null;
					OnPropertyChanged("UpToClientByIdClient");
					OnPropertyChanged("IdClient");
				}
			}			
		}		
		/// <summary>
		/// Maps to UserClientMapRequest.UserClientMapRequestCreatedDate
		/// </summary>
		virtual public System.DateTime UserClientMapRequestCreatedDate
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime(UserClientMapRequestMetadata.ColumnNames.UserClientMapRequestCreatedDate);
				
			// A stored SqlDateTime.MinValue is read back as DateTime.MinValue, so a date that was
			// clamped on write compares equal to DateTime.MinValue after reload.
			if (data == SqlDateTime.MinValue.Value)
			{
				data = System.DateTime.MinValue;
			}
		
				return (System.DateTime)data;
			}
			
			set
			{
				
			// SQL datetime cannot hold values before SqlDateTime.MinValue, so earlier values,
			// DateTime.MinValue included, are raised to that floor before storing.
			if (value  < SqlDateTime.MinValue.Value)
			{
				value = SqlDateTime.MinValue.Value;
			}
		
				if (base.SetSystemDateTime(UserClientMapRequestMetadata.ColumnNames.UserClientMapRequestCreatedDate, value))
				{
					OnPropertyChanged("UserClientMapRequestCreatedDate");
				}
			}			
		}		
		/// <summary>
		/// Maps to UserClientMapRequest.UserClientMapRequestStatus
		/// </summary>
		virtual public System.Int32 UserClientMapRequestStatus
		{
			get
			{
				// .Value throws when the status column is null, so a row or new entity with no
				// status cannot be read through this property.
				return base.GetSystemInt32(UserClientMapRequestMetadata.ColumnNames.UserClientMapRequestStatus).Value;
			}
			
			set
			{
				if (base.SetSystemInt32(UserClientMapRequestMetadata.ColumnNames.UserClientMapRequestStatus, value))
				{
					OnPropertyChanged("UserClientMapRequestStatus");
				}
			}			
		}		
		/// <summary>
		/// Maps to UserClientMapRequest.UserClientMapRequestComment
		/// </summary>
		virtual public System.String UserClientMapRequestComment
		{
			get
			{
				// A null column reads as an empty string; use the IsNull property or
				// OrDefaultValue to tell null apart from an empty string.
				if (base.GetSystemString(UserClientMapRequestMetadata.ColumnNames.UserClientMapRequestComment) == null)
				{
					return String.Empty;
				}
				return base.GetSystemString(UserClientMapRequestMetadata.ColumnNames.UserClientMapRequestComment);
			}
			
			set
			{
				esColumnMetadata column = this.Meta.Columns.FindByPropertyName("UserClientMapRequestComment");
				if (column != null)
				{
					// Values longer than the column's character limit are cut rather than
					// rejected, so 300 characters into a 255-character column keeps only the first
					// 255; a limit of 0 or less means no cut.
					int maxLength = (int)column.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
			
				if (base.SetSystemString(UserClientMapRequestMetadata.ColumnNames.UserClientMapRequestComment, value))
				{
					OnPropertyChanged("UserClientMapRequestComment");
				}
			}			
		}
		
		/// <summary>
		/// Maps to UserClientMapRequest.UserClientMapRequestComment
		/// </summary>
		virtual public System.String UserClientMapRequestCommentOrDefaultValue(System.String defaultValue)
		{
			// This checks the raw column, because the property getter turns null into an empty
			// string and hides the difference.
			if (this.GetSystemString(UserClientMapRequestMetadata.ColumnNames.UserClientMapRequestComment) == null)
			{
				return defaultValue;
			}
			return UserClientMapRequestComment;
		}
		/// <summary>
		/// Maps to UserClientMapRequest.UserClientMapRequestComment
		/// </summary>
		virtual public System.Boolean UserClientMapRequestCommentIsNull
		{
		    get
		    {
				if (this.GetSystemString(UserClientMapRequestMetadata.ColumnNames.UserClientMapRequestComment) == null)
				{
					return true;
				}
				
				return false;
			}
		}
		
		/// <summary>
		/// Maps to UserClientMapRequest.UserClientMapResponseComment
		/// </summary>
		virtual public System.String UserClientMapResponseComment
		{
			get
			{
				if (base.GetSystemString(UserClientMapRequestMetadata.ColumnNames.UserClientMapResponseComment) == null)
				{
					return String.Empty;
				}
				return base.GetSystemString(UserClientMapRequestMetadata.ColumnNames.UserClientMapResponseComment);
			}
			
			set
			{
				esColumnMetadata column = this.Meta.Columns.FindByPropertyName("UserClientMapResponseComment");
				if (column != null)
				{
					int maxLength = (int)column.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
			
				if (base.SetSystemString(UserClientMapRequestMetadata.ColumnNames.UserClientMapResponseComment, value))
				{
					OnPropertyChanged("UserClientMapResponseComment");
				}
			}			
		}
		
		/// <summary>
		/// Maps to UserClientMapRequest.UserClientMapResponseComment
		/// </summary>
		virtual public System.String UserClientMapResponseCommentOrDefaultValue(System.String defaultValue)
		{
			if (this.GetSystemString(UserClientMapRequestMetadata.ColumnNames.UserClientMapResponseComment) == null)
			{
				return defaultValue;
			}
			return UserClientMapResponseComment;
		}
		/// <summary>
		/// Maps to UserClientMapRequest.UserClientMapResponseComment
		/// </summary>
		virtual public System.Boolean UserClientMapResponseCommentIsNull
		{
		    get
		    {
				if (this.GetSystemString(UserClientMapRequestMetadata.ColumnNames.UserClientMapResponseComment) == null)
				{
					return true;
				}
				
				return false;
			}
		}
		
		/// <summary>
		/// Maps to UserClientMapRequest.UserClientMapResponseBy
		/// </summary>
		virtual public System.String UserClientMapResponseBy
		{
			get
			{
				if (base.GetSystemString(UserClientMapRequestMetadata.ColumnNames.UserClientMapResponseBy) == null)
				{
					return String.Empty;
				}
				return base.GetSystemString(UserClientMapRequestMetadata.ColumnNames.UserClientMapResponseBy);
			}
			
			set
			{
				esColumnMetadata column = this.Meta.Columns.FindByPropertyName("UserClientMapResponseBy");
				if (column != null)
				{
					int maxLength = (int)column.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
			
				if (base.SetSystemString(UserClientMapRequestMetadata.ColumnNames.UserClientMapResponseBy, value))
				{
					OnPropertyChanged("UserClientMapResponseBy");
				}
			}			
		}
		
		/// <summary>
		/// Maps to UserClientMapRequest.UserClientMapResponseBy
		/// </summary>
		virtual public System.String UserClientMapResponseByOrDefaultValue(System.String defaultValue)
		{
			if (this.GetSystemString(UserClientMapRequestMetadata.ColumnNames.UserClientMapResponseBy) == null)
			{
				return defaultValue;
			}
			return UserClientMapResponseBy;
		}
		/// <summary>
		/// Maps to UserClientMapRequest.UserClientMapResponseBy
		/// </summary>
		virtual public System.Boolean UserClientMapResponseByIsNull
		{
		    get
		    {
				if (this.GetSystemString(UserClientMapRequestMetadata.ColumnNames.UserClientMapResponseBy) == null)
				{
					return true;
				}
				
				return false;
			}
		}
		
		/// <summary>
		/// Maps to UserClientMapRequest.UserClientMapResponseDate
		/// </summary>
		virtual public System.DateTime? UserClientMapResponseDate
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime(UserClientMapRequestMetadata.ColumnNames.UserClientMapResponseDate);
				
			// Null passes through unchanged; only a non-null floor value is mapped back to
			// DateTime.MinValue.
			if(data != null)
			{
				if (data == SqlDateTime.MinValue.Value)
				{
					data = System.DateTime.MinValue;
				}
			}
		
				return data;
			}
			
			set
			{
				
			// Null is stored as null; only a non-null date earlier than SQL's minimum is raised to
			// SqlDateTime.MinValue.
			if(value != null)
			{
				if (value < SqlDateTime.MinValue.Value)
				{
					value = SqlDateTime.MinValue.Value;
				}
			}
		
				if (base.SetSystemDateTime(UserClientMapRequestMetadata.ColumnNames.UserClientMapResponseDate, value))
				{
					OnPropertyChanged("UserClientMapResponseDate");
				}
			}			
		}		
		#endregion

		public int GetColumnLength(string columnName)
		{
			esColumnMetadata column = this.Meta.Columns.FindByPropertyName(columnName);
			if (column != null)
			{
				// Returns the character limit of a mapped column, or 0 when the property name is
				// not found.
				return (int)column.CharacterMaxLength;
			}
			return 0;
		}

		#region Query Logic

		protected void InitQuery(UserClientMapRequestQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;

			// A query that already has a connection keeps it; only a query without one takes this
			// entity's connection.
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)(this)).Connection;
		}
		#endregion
		
		[NonSerialized]
		private esUserClientMapRequest.esStrings esstrings;

		#region Query Logic		
		
		protected override IMetadata Meta
		{
			get { return UserClientMapRequestMetadata.Meta(); }
		}
			
		private UserClientMapRequestQuery query;
		
		/// <summary>
		/// To get a reference to the query used to load this entity.
		/// If the entity was not loaded with a query null is returned.
		/// If the entity has been saved the query will be reset. It only
		/// works for the previous load operation.
		/// </summary>
		public UserClientMapRequestQuery Query
		{
			get
			{
				// The query is made on first use and given the entity's current connection name,
				// so it follows whatever ForceDataBaseGroup set.
				if (this.query == null)
				{
					this.query = new UserClientMapRequestQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(this.query);	
				}
			
				return this.query;
			}
		}

		public bool Load(UserClientMapRequestQuery query)
		{
			DateTime timeStart = DateTime.UtcNow;
			
			// The given query replaces any earlier one, so the Query property then returns the
			// query used for this load.
			this.query = query;
			InitQuery(this.query);
						
			bool success = this.Query.Load();

			DateTime timeEnd = DateTime.UtcNow;
			// Timing is measured in UTC around the load and logged with a row count of 1, whatever
			// the load found.
			UserClientMapRequest.LogDatabasePerformance(timeStart, timeEnd, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);

			return success;
		}
		#endregion

		#region UpTo Entity(s) - ManyToOne, OneToOne
		[CLSCompliant(false)]
		protected internal Client _UpToClientByIdClient;
		[CLSCompliant(false)]
		protected internal User _UpToUserByIdUser;
		#endregion
	}
}


namespace BusinessObjects
{	
	[Serializable]
	abstract public class esUserClientMapRequestCollection : esEntityCollection<UserClientMapRequest>
	{
		public esUserClientMapRequestCollection()
		{

			// As with the entity, the collection starts on group 0; ForceDataBaseGroup or
			// Load(query) may change it later.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, (int)this.forceDatabaseGroup, "UserClientMapRequest", "Constructor");
		}

		internal int forceDatabaseGroup = 0;

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, (int)this.forceDatabaseGroup, "UserClientMapRequest", "ForceDataBaseGroup");
		}
		
		#region ICollection Of - LoadFromSqlXXX
		
		#region LoadPageBy - LoadPageByIdClient
		
		/// <summary>
		/// This is a page orientated load function. It only queries for a page worth
		/// of data instead of the entire range of records.
		/// </summary>
		/// <param name="pageSize">Specifies the number of rows that a page consists of.</param> 
		/// <param name="pageNumber">Specifies which page number to query</param>
		/// <param name="orderByItem">Specifies the sorting of each column. Each specifies a column and which direction to sort by.</param>		
		/// <returns>true or false depending on success</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
		    UserClientMapRequestQuery query = new UserClientMapRequestQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			// The load is unordered when no order items are given; the database then decides row
			// order, which can shift rows between pages.
			if(orderByItem.Length > 0)
				query.OrderBy(orderByItem);
			
			return this.Load(query);
		}
		
		/// <summary>
		/// This is a page orientated load function. It only queries for a page worth
		/// of data instead of the entire range of records.
		/// </summary>
		/// <param name="pageSize">Specifies the number of rows that a page consists of.</param> 
		/// <param name="pageNumber">Specifies which page number to query</param>
		/// <param name="columnName">Specifies which column to sort by.</param>
		/// <param name="direction">Specifies column's sort direction.</param>
		/// <returns>true or false depending on success</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
		    UserClientMapRequestQuery query = new UserClientMapRequestQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			// An empty column name skips sorting; a null name is not equal to string.Empty and is
			// passed on to OrderBy.
			if(columnName != string.Empty)
				query.OrderBy(columnName, direction);
			
			return this.Load(query);
		}
		
		/// <summary>
		/// Gets the total number of records in the database.
		/// </summary>
		/// <returns>Number of records.</returns>
		public virtual int GetRecordCount()
		{
			DateTime timeStart = DateTime.UtcNow;
    	
			UserClientMapRequestQuery query = new UserClientMapRequestQuery();
			// This count passes the collection's forced group to its query.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			
			query.es.CountAll = true;
			// CountAll turns the query into a count, and the scalar is cast straight to int, so
			// the result must fit in an Int32.
			int count = (int)query.ExecuteScalar();

			DateTime timeEnd = DateTime.UtcNow;
			// The logged query text is taken from this.Query, the collection's own query, not from
			// the count query run just above.
			UserClientMapRequest.LogDatabasePerformance(timeStart, timeEnd, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
		
			return count;
		}

		/// <summary>
		/// This is a page orientated load function. It only queries for a page worth
		/// of data instead of the entire range of records.
		/// </summary>
		/// <param name="pageSize">Specifies the number of rows that a page consists of.</param> 
		/// <param name="pageNumber">Specifies which page number to query</param>
		/// <param name="orderByItem">Specifies the sorting of each column. Each specifies a column and which direction to sort by.</param>		
		/// <returns>true or false depending on success</returns>
		public virtual bool LoadPageByIdClient(System.Int64 idClient, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
		    UserClientMapRequestQuery query = new UserClientMapRequestQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(orderByItem.Length > 0)
				query.OrderBy(orderByItem);
			// The filter is added after paging and ordering are set; the page is taken from the
			// filtered rows.
			query.Where(query.IdClient.Equal(idClient));
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			
			return this.Load(query);
		}
		
		/// <summary>
		/// Gets the total number of records in the database by IdClient.
		/// </summary>
		/// <returns>Number of records.</returns>
		public virtual int GetRecordCountByIdClient(System.Int64 idClient)
		{
			DateTime timeStart = DateTime.UtcNow;
    	
			UserClientMapRequestQuery query = new UserClientMapRequestQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			query.Where(query.IdClient.Equal(idClient));
			int count = (int)query.ExecuteScalar();

			DateTime timeEnd = DateTime.UtcNow;
			UserClientMapRequest.LogDatabasePerformance(timeStart, timeEnd, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
		
			return count;
		}
		
		/// <summary>
		/// This is a page orientated load function. It only queries for a page worth
		/// of data instead of the entire range of records.
		/// </summary>
		/// <param name="pageSize">Specifies the number of rows that a page consists of.</param> 
		/// <param name="pageNumber">Specifies which page number to query</param>
		/// <param name="columnName">Specifies which column to sort by.</param>
		/// <param name="direction">Specifies column's sort direction.</param>
		/// <returns>true or false depending on success</returns>
		public virtual bool LoadPageByIdClient(System.Int64 idClient, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
		    UserClientMapRequestQuery query = new UserClientMapRequestQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(columnName != string.Empty)
				query.OrderBy(columnName, direction);
			query.Where(query.IdClient.Equal(idClient));
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			
			return this.Load(query);
		}

		#endregion
		
		#region LoadByIdClient - PK - Many To One

		/// <summary>
		/// Loads a collection of UserClientMapRequest object from the database using a
		/// select by index based on the specified index.
		/// </summary>
		/// <param name="idClient">System.Int64.</param>
		/// <returns>true on success, false on failure.</returns>
		public virtual bool LoadByIdClient(System.Int64 idClient)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdClientDynamic(idClient);
			else
				return LoadByIdClientStoredProcedure(idClient);
		}
		
		private bool LoadByIdClientDynamic(System.Int64 idClient)
		{		
			UserClientMapRequestQuery query = new UserClientMapRequestQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			query.Where(query.IdClient == idClient);
			return this.Load(query);
		}
		
		private bool LoadByIdClientStoredProcedure(System.Int64 idClient)
		{			
			// No procedure loads by these columns, so the dynamic query is used.
			return LoadByIdClientDynamic(idClient);
		}
		
		#endregion
		#endregion
		#region Query Logic
			
		protected void InitQuery(UserClientMapRequestQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)(this)).Connection;
		}
	
		protected override void HookupQuery(esDynamicQuery query)
		{
			InitQuery((UserClientMapRequestQuery)query);
		}
		#endregion
		
		#region Private Methods, Queries, Data Members

		[BrowsableAttribute( false )]
		public UserClientMapRequestQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new UserClientMapRequestQuery();
					InitQuery(this.query);
				}
			
				return this.query;
			}
		}

		public bool Load(UserClientMapRequestQuery query)
		{
			DateTime timeStart = DateTime.UtcNow;
			
			this.query = query;
			// The collection takes its database group from the query, not the other way round, so
			// a query built without ForceDataBaseGroup resets any group set earlier on this
			// collection to the query's value.
			forceDatabaseGroup = this.query.forceDatabaseGroup;

			InitQuery(this.query);
						
			bool success = this.Query.Load();

			DateTime timeEnd = DateTime.UtcNow;
			// The logged row count is the number of entities loaded into this collection.
			UserClientMapRequest.LogDatabasePerformance(timeStart, timeEnd, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			// The group is pushed down to each loaded entity only when it is positive, so entities
			// loaded under group 0 keep whatever connection their own constructor picked.
			if (forceDatabaseGroup > 0)
			{
				foreach (UserClientMapRequest entity in this)
				{
					entity.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}

	
			return success;
		}
		
		/// <summary>
		/// The base class gets the same lazily created query that the Query property returns, set
		/// up with this collection's connection.
		/// </summary>
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new UserClientMapRequestQuery();
				this.InitQuery(this.query);
				
			}
			return this.query;
		}

		protected override string GetCollectionName()
		{
			return "UserClientMapRequestCollection";
		}
		
		protected override IMetadata Meta
		{
			get { return UserClientMapRequestMetadata.Meta(); }
		}
		
		private UserClientMapRequestQuery query;
		#endregion
	}
}
