/*
 * Represents one row of the CustomerServiceTicketDailySummary table as an EntitySpaces entity:
 * typed properties read and write the base class's column storage and raise change notifications,
 * and a nested esStrings object gives a string view that parses text back into those typed
 * properties. The connection name comes from DataAccess.SessionData, based on the
 * forceDatabaseGroup field; it is set in the constructor and again by ForceDataBaseGroup. Loading
 * by primary key goes through either a dynamic query or a stored procedure, chosen by the SQL
 * access type. Query loads share the cached query field through InitQuery and Load, and Load times
 * and logs each run. Call ForceDataBaseGroup before the Query property is first read, because that
 * property copies the connection name only once.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract, so callers work through a derived class such as CustomerServiceTicketDailySummary,
	/// which Load uses for performance logging. The Serializable attribute covers the entity, but
	/// the cached string view is excluded from serialization and is rebuilt on demand.
	/// </summary>
	[Serializable]
	abstract public class esCustomerServiceTicketDailySummary : esEntity
	{
		/// <summary>
		/// Database group used to pick the connection name. It is still at its default of 0 when
		/// the constructor runs, so the first connection name always comes from group 0 until
		/// ForceDataBaseGroup changes it.
		/// </summary>
		internal int forceDatabaseGroup;
		/// <summary>
		/// Query cached by the Query property and replaced by Load. Its connection name is copied
		/// from the entity only when it is first created.
		/// </summary>
		private CustomerServiceTicketDailySummaryQuery query;

		/// <summary>
		/// The constructor forces the Connection Name in the esEntity
		/// </summary>
		public esCustomerServiceTicketDailySummary() 
		{
			// The field initializers have already run, so forceDatabaseGroup is 0 here. The table
			// name and "Constructor" are passed along with the SQL1 key when the name is looked
			// up.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "CustomerServiceTicketDailySummary","Constructor");
		}

		/// <summary>
		/// Stores the group and recomputes the entity's connection name at once. An already cached
		/// query keeps its old connection name, so call this before the Query property is first
		/// used.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "CustomerServiceTicketDailySummary","ForceDataBaseGroup");
		}

		/// <summary>
		/// Wraps GetColumn of esEntity so we can check the return value.
		/// </summary>
		/// <param name="columnName">The requested columnName</param>
		/// <returns>The data for the requested column if it isn't null</returns>
		public object GetColumn(string columnName)
		{
			// Passes the base class's raw value and the column name to
			// GlobalMetadata.GetColumnCheck and returns whatever that call produces, so any null
			// or value handling happens there.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		#region Data Load Functions
		/// <summary>
		/// Loads an entity object from the CustomerServiceTicketDailySummary table using a Primary Key for the load.
		/// </summary>
		/// <param name="idCustomerServiceTicketDailySummary">PK: Unique.</param>
		public virtual bool LoadByPrimaryKey(long idCustomerServiceTicketDailySummary)
		{
			// The entity's own connection setting decides the route: DynamicSQL builds a query,
			// and every other access type falls through to the stored procedure.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idCustomerServiceTicketDailySummary);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idCustomerServiceTicketDailySummary);
		}

		/// <summary>
		/// Loads an entity object from the CustomerServiceTicketDailySummary table using a Primary Key for the load.
		/// </summary>
		/// <param name="sqlAccessType">An enum designating the access method to use, DynamicSQL or StoredProcedures.</param>
		/// <param name="idCustomerServiceTicketDailySummary">PK: Unique.</param>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idCustomerServiceTicketDailySummary)
		{
			// Same dispatch as the overload above, but the caller's sqlAccessType overrides the
			// connection's setting. Any value other than DynamicSQL uses the stored procedure.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idCustomerServiceTicketDailySummary);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idCustomerServiceTicketDailySummary);
		}

		/// <summary>
		/// Builds a fresh query each time instead of reusing the cached one, so the earlier
		/// criteria of Query do not leak into a key lookup.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(long idCustomerServiceTicketDailySummary)
		{
			CustomerServiceTicketDailySummaryQuery query = new CustomerServiceTicketDailySummaryQuery();
			// The query gets the entity's current group before ReadWriteDb runs, so both steps act
			// on the same group.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			// Copies the query's connection name back onto the entity, so the entity and the query
			// used to fill it share one connection name after this call.
			this.es.Connection.Name = query.es2.Connection.Name;
			// Filters on the long primary key only. At most one row is expected, and Load reports
			// whether a row was found.
			query.Where(query.IdCustomerServiceTicketDailySummary == idCustomerServiceTicketDailySummary);
			// Goes through the public Load below, which also replaces the cached query with this
			// one and logs the timing.
			return this.Load(query);
		}

		/// <summary>
		/// Uses the stored procedure named by es.spLoadByPrimaryKey and passes the key as the
		/// single parameter, IdCustomerServiceTicketDailySummary.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(long idCustomerServiceTicketDailySummary)
		{
			esParameters parms = new esParameters();
			parms.Add("IdCustomerServiceTicketDailySummary",idCustomerServiceTicketDailySummary);
			// Calls base.Load directly, so this path skips the cached query and the performance
			// logging done by the public Load.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion

		/// <summary>
		/// Assigns the given values to the entity's properties.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			// Each key is routed through SetProperty, so an unknown name throws partway through.
			// Keys handled before that point stay assigned.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		#region SetProperties Functions
		/// <summary>
		/// Assigns a value to the entity's property.
		/// </summary>
		/// <param name="name">Property name.</param>
		/// <param name="value">Property value.</param>
		public override void SetProperty(string name, object value)
		{
			// Lookup is by property name. Names found in the metadata go through the typed
			// switches, other names fall back to raw columns, and anything else throws.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// A string or null is routed through the esStrings view, which parses the text
				// into the typed property. For example, "42" for IdClient becomes 42L, and for
				// nullable columns null or "" becomes null.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						// The esStrings setter for the key ignores null or empty text, so the key
						// keeps its previous value in that case.
						case "IdCustomerServiceTicketDailySummary": this.str.IdCustomerServiceTicketDailySummary = (string)value; break;
						case "IdClient": this.str.IdClient = (string)value; break;
						case "IdUser": this.str.IdUser = (string)value; break;
						case "CustomerServiceTicketDailyReportDate": this.str.CustomerServiceTicketDailyReportDate = (string)value; break;
						case "CustomerServiceTicketDailyCreatedDate": this.str.CustomerServiceTicketDailyCreatedDate = (string)value; break;
						case "CustomerServiceFirstTicketTime": this.str.CustomerServiceFirstTicketTime = (string)value; break;
						case "CustomerServiceLastTicketTime": this.str.CustomerServiceLastTicketTime = (string)value; break;
						case "CustomerServiceTicketDailySummaryStatus": this.str.CustomerServiceTicketDailySummaryStatus = (string)value; break;
						// UserFullName has no case in the non-string switch below, so only string
						// or null values assign it through this method.
						case "UserFullName": this.str.UserFullName = (string)value; break;
						case "CustomerServiceTicketSolvedToday": this.str.CustomerServiceTicketSolvedToday = (string)value; break;
						case "CustomerServiceTicketRaisedToday": this.str.CustomerServiceTicketRaisedToday = (string)value; break;
						case "CustomerServiceTicketOpenNow": this.str.CustomerServiceTicketOpenNow = (string)value; break;
						case "CustomerServiceTicketOnHoldNow": this.str.CustomerServiceTicketOnHoldNow = (string)value; break;
						case "CustomerServiceTicketAvgInitialResponseMin": this.str.CustomerServiceTicketAvgInitialResponseMin = (string)value; break;
						case "CustomerServiceTicketAvgOpenTimeHours": this.str.CustomerServiceTicketAvgOpenTimeHours = (string)value; break;
						case "CustomerServiceTicketAvgHoldTimeHours": this.str.CustomerServiceTicketAvgHoldTimeHours = (string)value; break;
						case "CustomerIdClient": this.str.CustomerIdClient = (string)value; break;
						default:
							break;
					}
				}
				else
				{
					// Non-string values are assigned only when their runtime type matches the
					// column exactly. For example, an Int32 passed for IdClient fails the Int64
					// test, the assignment is skipped, and the change notification is still
					// raised.
					switch (name)
					{
						case "IdCustomerServiceTicketDailySummary":
							// The non-nullable key, report date, created date and status columns
							// cast to a non-nullable type, so they expect a real value rather than
							// null here.
							if (value == null || value is System.Int64)
								this.IdCustomerServiceTicketDailySummary = (System.Int64)value;
							OnPropertyChanged("IdCustomerServiceTicketDailySummary");
							break;
						case "IdClient":
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break;
						case "IdUser":
							if (value == null || value is System.Int64)
								this.IdUser = (System.Int64?)value;
							OnPropertyChanged("IdUser");
							break;
						case "CustomerServiceTicketDailyReportDate":
							if (value == null || value is System.DateTime)
								this.CustomerServiceTicketDailyReportDate = (System.DateTime)value;
							OnPropertyChanged("CustomerServiceTicketDailyReportDate");
							break;
						case "CustomerServiceTicketDailyCreatedDate":
							if (value == null || value is System.DateTime)
								this.CustomerServiceTicketDailyCreatedDate = (System.DateTime)value;
							OnPropertyChanged("CustomerServiceTicketDailyCreatedDate");
							break;
						case "CustomerServiceFirstTicketTime":
							if (value == null || value is System.DateTime)
								this.CustomerServiceFirstTicketTime = (System.DateTime?)value;
							OnPropertyChanged("CustomerServiceFirstTicketTime");
							break;
						case "CustomerServiceLastTicketTime":
							if (value == null || value is System.DateTime)
								this.CustomerServiceLastTicketTime = (System.DateTime?)value;
							OnPropertyChanged("CustomerServiceLastTicketTime");
							break;
						case "CustomerServiceTicketDailySummaryStatus":
							if (value == null || value is System.Int32)
								this.CustomerServiceTicketDailySummaryStatus = (System.Int32)value;
							OnPropertyChanged("CustomerServiceTicketDailySummaryStatus");
							break;
						case "CustomerServiceTicketSolvedToday":
							if (value == null || value is System.Int32)
								this.CustomerServiceTicketSolvedToday = (System.Int32?)value;
							OnPropertyChanged("CustomerServiceTicketSolvedToday");
							break;
						case "CustomerServiceTicketRaisedToday":
							if (value == null || value is System.Int32)
								this.CustomerServiceTicketRaisedToday = (System.Int32?)value;
							OnPropertyChanged("CustomerServiceTicketRaisedToday");
							break;
						case "CustomerServiceTicketOpenNow":
							if (value == null || value is System.Int32)
								this.CustomerServiceTicketOpenNow = (System.Int32?)value;
							OnPropertyChanged("CustomerServiceTicketOpenNow");
							break;
						case "CustomerServiceTicketOnHoldNow":
							if (value == null || value is System.Int32)
								this.CustomerServiceTicketOnHoldNow = (System.Int32?)value;
							OnPropertyChanged("CustomerServiceTicketOnHoldNow");
							break;
						case "CustomerServiceTicketAvgInitialResponseMin":
							// Decimal columns accept only System.Decimal values. A double, for
							// example, fails the type test and is not assigned.
							if (value == null || value is System.Decimal)
								this.CustomerServiceTicketAvgInitialResponseMin = (System.Decimal?)value;
							OnPropertyChanged("CustomerServiceTicketAvgInitialResponseMin");
							break;
						case "CustomerServiceTicketAvgOpenTimeHours":
							if (value == null || value is System.Decimal)
								this.CustomerServiceTicketAvgOpenTimeHours = (System.Decimal?)value;
							OnPropertyChanged("CustomerServiceTicketAvgOpenTimeHours");
							break;
						case "CustomerServiceTicketAvgHoldTimeHours":
							if (value == null || value is System.Decimal)
								this.CustomerServiceTicketAvgHoldTimeHours = (System.Decimal?)value;
							OnPropertyChanged("CustomerServiceTicketAvgHoldTimeHours");
							break;
						case "CustomerIdClient":
							if (value == null || value is System.Int64)
								this.CustomerIdClient = (System.Int64?)value;
							OnPropertyChanged("CustomerIdClient");
							break;
						default:
							break;
					}
				}
			}
			else if (base.ContainsColumn(name))
			{
				// Covers columns that the base entity holds but the metadata does not list by
				// property name. The value is stored as given, with no type check or notification
				// from this class.
				base.SetColumn(name, value);
			}
			else
				throw new Exception("SetProperty Error: '" + name + "' not found");
		}
		#endregion
		
		#region Query Logic

		/// <summary>
		/// Called both when the cached query is first built and on every Load, so a query passed in
		/// from outside is wired to this entity before it runs.
		/// </summary>
		protected void InitQuery(CustomerServiceTicketDailySummaryQuery query)
		{
			// Routes the query's loaded results back through this entity's OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;

			// An existing connection on the query is kept. Only a query without one borrows the
			// entity's connection.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Maps to CustomerServiceTicketDailySummary.IdCustomerServiceTicketDailySummary
		/// </summary>
		virtual public System.Int64 IdCustomerServiceTicketDailySummary
		{
			get
			{
				// Reading .Value on the nullable result throws InvalidOperationException when the
				// column holds no value, for example on a new entity before the key is set or
				// loaded.
				return base.GetSystemInt64(CustomerServiceTicketDailySummaryMetadata.ColumnNames.IdCustomerServiceTicketDailySummary).Value;
			}
			
			set
			{
				if(base.SetSystemInt64(CustomerServiceTicketDailySummaryMetadata.ColumnNames.IdCustomerServiceTicketDailySummary, value))
					this.OnPropertyChanged(CustomerServiceTicketDailySummaryMetadata.PropertyNames.IdCustomerServiceTicketDailySummary);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicketDailySummary.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64(CustomerServiceTicketDailySummaryMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(CustomerServiceTicketDailySummaryMetadata.ColumnNames.IdClient, value))
					this.OnPropertyChanged(CustomerServiceTicketDailySummaryMetadata.PropertyNames.IdClient);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicketDailySummary.IdUser
		/// </summary>
		virtual public System.Int64? IdUser
		{
			get
			{
				return base.GetSystemInt64(CustomerServiceTicketDailySummaryMetadata.ColumnNames.IdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(CustomerServiceTicketDailySummaryMetadata.ColumnNames.IdUser, value))
					this.OnPropertyChanged(CustomerServiceTicketDailySummaryMetadata.PropertyNames.IdUser);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicketDailySummary.CustomerServiceTicketDailyReportDate
		/// </summary>
		virtual public System.DateTime CustomerServiceTicketDailyReportDate
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime(CustomerServiceTicketDailySummaryMetadata.ColumnNames.CustomerServiceTicketDailyReportDate);
				// The setters clamp dates below SqlDateTime.MinValue up to it, and this line maps
				// that stored floor back to DateTime.MinValue. So writing DateTime.MinValue and
				// then reading it returns DateTime.MinValue. A missing value still throws at
				// data.Value.
				return data == SqlDateTime.MinValue.Value ? DateTime.MinValue : data.Value;
			}
			
			set
			{
				// A DateTime earlier than SqlDateTime.MinValue cannot be stored in a SQL Server
				// datetime column, so it is raised to that minimum before it reaches the base
				// setter.
				if(value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;

				if(base.SetSystemDateTime(CustomerServiceTicketDailySummaryMetadata.ColumnNames.CustomerServiceTicketDailyReportDate, value))
					this.OnPropertyChanged(CustomerServiceTicketDailySummaryMetadata.PropertyNames.CustomerServiceTicketDailyReportDate);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicketDailySummary.CustomerServiceTicketDailyCreatedDate
		/// </summary>
		virtual public System.DateTime CustomerServiceTicketDailyCreatedDate
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime(CustomerServiceTicketDailySummaryMetadata.ColumnNames.CustomerServiceTicketDailyCreatedDate);
				return data == SqlDateTime.MinValue.Value ? DateTime.MinValue : data.Value;
			}
			
			set
			{
				if(value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;

				if(base.SetSystemDateTime(CustomerServiceTicketDailySummaryMetadata.ColumnNames.CustomerServiceTicketDailyCreatedDate, value))
					this.OnPropertyChanged(CustomerServiceTicketDailySummaryMetadata.PropertyNames.CustomerServiceTicketDailyCreatedDate);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicketDailySummary.CustomerServiceFirstTicketTime
		/// </summary>
		virtual public System.DateTime? CustomerServiceFirstTicketTime
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime(CustomerServiceTicketDailySummaryMetadata.ColumnNames.CustomerServiceFirstTicketTime);
				// Unlike the non-nullable dates, a null column is returned as null here. Only the
				// stored SqlDateTime.MinValue floor is turned into DateTime.MinValue.
				return data == SqlDateTime.MinValue.Value ? DateTime.MinValue : data;
			}
			
			set
			{
				// For a null value the lifted comparison is false, so null passes through
				// unchanged and clears the column.
				if(value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;

				if(base.SetSystemDateTime(CustomerServiceTicketDailySummaryMetadata.ColumnNames.CustomerServiceFirstTicketTime, value))
					this.OnPropertyChanged(CustomerServiceTicketDailySummaryMetadata.PropertyNames.CustomerServiceFirstTicketTime);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicketDailySummary.CustomerServiceLastTicketTime
		/// </summary>
		virtual public System.DateTime? CustomerServiceLastTicketTime
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime(CustomerServiceTicketDailySummaryMetadata.ColumnNames.CustomerServiceLastTicketTime);
				return data == SqlDateTime.MinValue.Value ? DateTime.MinValue : data;
			}
			
			set
			{
				if(value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;

				if(base.SetSystemDateTime(CustomerServiceTicketDailySummaryMetadata.ColumnNames.CustomerServiceLastTicketTime, value))
					this.OnPropertyChanged(CustomerServiceTicketDailySummaryMetadata.PropertyNames.CustomerServiceLastTicketTime);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicketDailySummary.CustomerServiceTicketDailySummaryStatus
		/// </summary>
		virtual public System.Int32 CustomerServiceTicketDailySummaryStatus
		{
			get
			{
				// Status is non-nullable, so reading it before a value exists throws at .Value.
				return base.GetSystemInt32(CustomerServiceTicketDailySummaryMetadata.ColumnNames.CustomerServiceTicketDailySummaryStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(CustomerServiceTicketDailySummaryMetadata.ColumnNames.CustomerServiceTicketDailySummaryStatus, value))
					this.OnPropertyChanged(CustomerServiceTicketDailySummaryMetadata.PropertyNames.CustomerServiceTicketDailySummaryStatus);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicketDailySummary.UserFullName
		/// </summary>
		virtual public System.String UserFullName
		{
			get
			{
				// Returns string.Empty instead of null for a missing name, so callers always get a
				// non-null string.
				return base.GetSystemString(CustomerServiceTicketDailySummaryMetadata.ColumnNames.UserFullName) == null ? string.Empty : base.GetSystemString(CustomerServiceTicketDailySummaryMetadata.ColumnNames.UserFullName);
			}
			
			set
			{
				// Use the column's max length property to keep from overflowing the database.
				esColumnMetadata meta = this.Meta.Columns.FindByPropertyName(CustomerServiceTicketDailySummaryMetadata.PropertyNames.UserFullName);
				// If no metadata entry exists for the property, no truncation is applied and the
				// value is stored as given.
				if( meta != null )
				{ 
					int colMaxLen = (int)meta.CharacterMaxLength;
					// Truncates only when the metadata gives a positive maximum. For example, with
					// a maximum of 50, a 60-character name is cut to its first 50 characters,
					// while a maximum of 0 leaves the text whole.
					if( value != null && value.Length > colMaxLen && colMaxLen > 0 )
						value = value.Substring(0, colMaxLen);
				}

				// The base setter returns true only when it reports a change, so the notification
				// is raised only in that case.
				if(base.SetSystemString(CustomerServiceTicketDailySummaryMetadata.ColumnNames.UserFullName, value))
					this.OnPropertyChanged(CustomerServiceTicketDailySummaryMetadata.PropertyNames.UserFullName);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicketDailySummary.CustomerServiceTicketSolvedToday
		/// </summary>
		virtual public System.Int32? CustomerServiceTicketSolvedToday
		{
			get
			{
				return base.GetSystemInt32(CustomerServiceTicketDailySummaryMetadata.ColumnNames.CustomerServiceTicketSolvedToday);
			}
			
			set
			{
				if(base.SetSystemInt32(CustomerServiceTicketDailySummaryMetadata.ColumnNames.CustomerServiceTicketSolvedToday, value))
					this.OnPropertyChanged(CustomerServiceTicketDailySummaryMetadata.PropertyNames.CustomerServiceTicketSolvedToday);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicketDailySummary.CustomerServiceTicketRaisedToday
		/// </summary>
		virtual public System.Int32? CustomerServiceTicketRaisedToday
		{
			get
			{
				return base.GetSystemInt32(CustomerServiceTicketDailySummaryMetadata.ColumnNames.CustomerServiceTicketRaisedToday);
			}
			
			set
			{
				if(base.SetSystemInt32(CustomerServiceTicketDailySummaryMetadata.ColumnNames.CustomerServiceTicketRaisedToday, value))
					this.OnPropertyChanged(CustomerServiceTicketDailySummaryMetadata.PropertyNames.CustomerServiceTicketRaisedToday);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicketDailySummary.CustomerServiceTicketOpenNow
		/// </summary>
		virtual public System.Int32? CustomerServiceTicketOpenNow
		{
			get
			{
				return base.GetSystemInt32(CustomerServiceTicketDailySummaryMetadata.ColumnNames.CustomerServiceTicketOpenNow);
			}
			
			set
			{
				if(base.SetSystemInt32(CustomerServiceTicketDailySummaryMetadata.ColumnNames.CustomerServiceTicketOpenNow, value))
					this.OnPropertyChanged(CustomerServiceTicketDailySummaryMetadata.PropertyNames.CustomerServiceTicketOpenNow);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicketDailySummary.CustomerServiceTicketOnHoldNow
		/// </summary>
		virtual public System.Int32? CustomerServiceTicketOnHoldNow
		{
			get
			{
				return base.GetSystemInt32(CustomerServiceTicketDailySummaryMetadata.ColumnNames.CustomerServiceTicketOnHoldNow);
			}
			
			set
			{
				if(base.SetSystemInt32(CustomerServiceTicketDailySummaryMetadata.ColumnNames.CustomerServiceTicketOnHoldNow, value))
					this.OnPropertyChanged(CustomerServiceTicketDailySummaryMetadata.PropertyNames.CustomerServiceTicketOnHoldNow);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicketDailySummary.CustomerServiceTicketAvgInitialResponseMin
		/// </summary>
		virtual public System.Decimal? CustomerServiceTicketAvgInitialResponseMin
		{
			get
			{
				return base.GetSystemDecimal(CustomerServiceTicketDailySummaryMetadata.ColumnNames.CustomerServiceTicketAvgInitialResponseMin);
			}
			
			set
			{
				if(base.SetSystemDecimal(CustomerServiceTicketDailySummaryMetadata.ColumnNames.CustomerServiceTicketAvgInitialResponseMin, value))
					this.OnPropertyChanged(CustomerServiceTicketDailySummaryMetadata.PropertyNames.CustomerServiceTicketAvgInitialResponseMin);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicketDailySummary.CustomerServiceTicketAvgOpenTimeHours
		/// </summary>
		virtual public System.Decimal? CustomerServiceTicketAvgOpenTimeHours
		{
			get
			{
				return base.GetSystemDecimal(CustomerServiceTicketDailySummaryMetadata.ColumnNames.CustomerServiceTicketAvgOpenTimeHours);
			}
			
			set
			{
				if(base.SetSystemDecimal(CustomerServiceTicketDailySummaryMetadata.ColumnNames.CustomerServiceTicketAvgOpenTimeHours, value))
					this.OnPropertyChanged(CustomerServiceTicketDailySummaryMetadata.PropertyNames.CustomerServiceTicketAvgOpenTimeHours);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicketDailySummary.CustomerServiceTicketAvgHoldTimeHours
		/// </summary>
		virtual public System.Decimal? CustomerServiceTicketAvgHoldTimeHours
		{
			get
			{
				return base.GetSystemDecimal(CustomerServiceTicketDailySummaryMetadata.ColumnNames.CustomerServiceTicketAvgHoldTimeHours);
			}
			
			set
			{
				if(base.SetSystemDecimal(CustomerServiceTicketDailySummaryMetadata.ColumnNames.CustomerServiceTicketAvgHoldTimeHours, value))
					this.OnPropertyChanged(CustomerServiceTicketDailySummaryMetadata.PropertyNames.CustomerServiceTicketAvgHoldTimeHours);
			}
		}
		
		/// <summary>
		/// Maps to CustomerServiceTicketDailySummary.CustomerIdClient
		/// </summary>
		virtual public System.Int64? CustomerIdClient
		{
			get
			{
				return base.GetSystemInt64(CustomerServiceTicketDailySummaryMetadata.ColumnNames.CustomerIdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(CustomerServiceTicketDailySummaryMetadata.ColumnNames.CustomerIdClient, value))
					this.OnPropertyChanged(CustomerServiceTicketDailySummaryMetadata.PropertyNames.CustomerIdClient);
			}
		}
		
		#endregion
		

		#region String Properties

		/// <summary>
		/// Sets and gets string versions of the properties in this class.
		/// Useful for custom situations when dealing just with strings.
		/// Gets will return string.Empty for NULL values.
		/// Sets will take string.Empty and make it NULL for nullable properties.
		/// Note: For currency fields, do not include currency symbols or comma 
		/// group separators.
		/// These properties should only be in string format is special circumstances.
		/// Like when binding to some UI controls that request strings.
		/// </summary>
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created lazily on first use. Because the backing field is excluded from
				// serialization, a deserialized entity rebuilds the view here.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}

				return esstrings;
			}
		}
		
		/// <summary>
		/// Holds only a reference to its entity. Every get and set goes straight to the entity's
		/// typed properties, so this class stores no values of its own.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esCustomerServiceTicketDailySummary entity)
			{
				this.entity = entity;
			}
			
			private esCustomerServiceTicketDailySummary entity;

			/// <summary>
			/// Maps to CustomerServiceTicketDailySummary.IdCustomerServiceTicketDailySummary
			/// </summary>
			public System.String IdCustomerServiceTicketDailySummary
			{
				get
				{
					System.Int64? data = entity.IdCustomerServiceTicketDailySummary;
					// The non-nullable key is widened to Int64?, so the null branch cannot be
					// reached here. A missing key throws inside the entity getter instead.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// For non-nullable columns, null or empty text is ignored and the old value
					// stays. Text that is not a number makes Convert.ToInt64 throw
					// FormatException.
					if (value != null && value.Length > 0) 
					{
						entity.IdCustomerServiceTicketDailySummary = Convert.ToInt64(value);			
					}
				}
			}
			
			/// <summary>
			/// Maps to CustomerServiceTicketDailySummary.IdClient
			/// </summary>
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// For nullable columns, null or empty text clears the value, and any other
					// text must parse. For example, "" gives null, "15" gives 15, and "abc"
					// throws.
					if (value == null || value.Length == 0) 
						entity.IdClient = null;
					else
					{
						entity.IdClient = Convert.ToInt64(value);			
					}
				}
			}
			
			/// <summary>
			/// Maps to CustomerServiceTicketDailySummary.IdUser
			/// </summary>
			public System.String IdUser
			{
				get
				{
					System.Int64? data = entity.IdUser;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.IdUser = null;
					else
					{
						entity.IdUser = Convert.ToInt64(value);			
					}
				}
			}
			
			/// <summary>
			/// Maps to CustomerServiceTicketDailySummary.CustomerServiceTicketDailyReportDate
			/// </summary>
			public System.String CustomerServiceTicketDailyReportDate
			{
				get
				{
					System.DateTime? data = entity.CustomerServiceTicketDailyReportDate;
					// Convert.ToString formats the date using the current culture, so the text
					// differs between cultures. The non-nullable getter means this is never
					// String.Empty.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToDateTime parses with the current culture. The same text can
					// therefore be read as a different day, or rejected, depending on that
					// setting.
					if (value != null && value.Length > 0) 
					{
						entity.CustomerServiceTicketDailyReportDate = Convert.ToDateTime(value);			
					}
				}
			}
			
			/// <summary>
			/// Maps to CustomerServiceTicketDailySummary.CustomerServiceTicketDailyCreatedDate
			/// </summary>
			public System.String CustomerServiceTicketDailyCreatedDate
			{
				get
				{
					System.DateTime? data = entity.CustomerServiceTicketDailyCreatedDate;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value != null && value.Length > 0) 
					{
						entity.CustomerServiceTicketDailyCreatedDate = Convert.ToDateTime(value);			
					}
				}
			}
			
			/// <summary>
			/// Maps to CustomerServiceTicketDailySummary.CustomerServiceFirstTicketTime
			/// </summary>
			public System.String CustomerServiceFirstTicketTime
			{
				get
				{
					System.DateTime? data = entity.CustomerServiceFirstTicketTime;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Clearing with empty text sets null on the entity, and the entity's nullable
					// setter passes that null through without clamping.
					if (value == null || value.Length == 0) 
						entity.CustomerServiceFirstTicketTime = null;
					else
					{
						entity.CustomerServiceFirstTicketTime = Convert.ToDateTime(value);			
					}
				}
			}
			
			/// <summary>
			/// Maps to CustomerServiceTicketDailySummary.CustomerServiceLastTicketTime
			/// </summary>
			public System.String CustomerServiceLastTicketTime
			{
				get
				{
					System.DateTime? data = entity.CustomerServiceLastTicketTime;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.CustomerServiceLastTicketTime = null;
					else
					{
						entity.CustomerServiceLastTicketTime = Convert.ToDateTime(value);			
					}
				}
			}
			
			/// <summary>
			/// Maps to CustomerServiceTicketDailySummary.CustomerServiceTicketDailySummaryStatus
			/// </summary>
			public System.String CustomerServiceTicketDailySummaryStatus
			{
				get
				{
					System.Int32? data = entity.CustomerServiceTicketDailySummaryStatus;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text leaves the status unchanged, because the status column has no
					// null state to assign.
					if (value != null && value.Length > 0) 
					{
						entity.CustomerServiceTicketDailySummaryStatus = Convert.ToInt32(value);			
					}
				}
			}
			
			/// <summary>
			/// Maps to CustomerServiceTicketDailySummary.UserFullName
			/// </summary>
			public System.String UserFullName
			{
				get
				{
					System.String data = entity.UserFullName;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the name, and the entity getter then returns string.Empty,
					// so a round trip of "" stays "". Non-empty text still goes through the
					// entity's length truncation.
					if (value == null || value.Length == 0) 
						entity.UserFullName = null;
					else
					{
						entity.UserFullName = Convert.ToString(value);			
					}
				}
			}
			
			/// <summary>
			/// Maps to CustomerServiceTicketDailySummary.CustomerServiceTicketSolvedToday
			/// </summary>
			public System.String CustomerServiceTicketSolvedToday
			{
				get
				{
					System.Int32? data = entity.CustomerServiceTicketSolvedToday;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.CustomerServiceTicketSolvedToday = null;
					else
					{
						entity.CustomerServiceTicketSolvedToday = Convert.ToInt32(value);			
					}
				}
			}
			
			/// <summary>
			/// Maps to CustomerServiceTicketDailySummary.CustomerServiceTicketRaisedToday
			/// </summary>
			public System.String CustomerServiceTicketRaisedToday
			{
				get
				{
					System.Int32? data = entity.CustomerServiceTicketRaisedToday;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.CustomerServiceTicketRaisedToday = null;
					else
					{
						entity.CustomerServiceTicketRaisedToday = Convert.ToInt32(value);			
					}
				}
			}
			
			/// <summary>
			/// Maps to CustomerServiceTicketDailySummary.CustomerServiceTicketOpenNow
			/// </summary>
			public System.String CustomerServiceTicketOpenNow
			{
				get
				{
					System.Int32? data = entity.CustomerServiceTicketOpenNow;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.CustomerServiceTicketOpenNow = null;
					else
					{
						entity.CustomerServiceTicketOpenNow = Convert.ToInt32(value);			
					}
				}
			}
			
			/// <summary>
			/// Maps to CustomerServiceTicketDailySummary.CustomerServiceTicketOnHoldNow
			/// </summary>
			public System.String CustomerServiceTicketOnHoldNow
			{
				get
				{
					System.Int32? data = entity.CustomerServiceTicketOnHoldNow;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.CustomerServiceTicketOnHoldNow = null;
					else
					{
						entity.CustomerServiceTicketOnHoldNow = Convert.ToInt32(value);			
					}
				}
			}
			
			/// <summary>
			/// Maps to CustomerServiceTicketDailySummary.CustomerServiceTicketAvgInitialResponseMin
			/// </summary>
			public System.String CustomerServiceTicketAvgInitialResponseMin
			{
				get
				{
					System.Decimal? data = entity.CustomerServiceTicketAvgInitialResponseMin;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.CustomerServiceTicketAvgInitialResponseMin = null;
					else
					{
						// Convert.ToDecimal uses the current culture's decimal separator, so "1.5"
						// can fail or parse differently under a culture that uses a comma.
						entity.CustomerServiceTicketAvgInitialResponseMin = Convert.ToDecimal(value);			
					}
				}
			}
			
			/// <summary>
			/// Maps to CustomerServiceTicketDailySummary.CustomerServiceTicketAvgOpenTimeHours
			/// </summary>
			public System.String CustomerServiceTicketAvgOpenTimeHours
			{
				get
				{
					System.Decimal? data = entity.CustomerServiceTicketAvgOpenTimeHours;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.CustomerServiceTicketAvgOpenTimeHours = null;
					else
					{
						entity.CustomerServiceTicketAvgOpenTimeHours = Convert.ToDecimal(value);			
					}
				}
			}
			
			/// <summary>
			/// Maps to CustomerServiceTicketDailySummary.CustomerServiceTicketAvgHoldTimeHours
			/// </summary>
			public System.String CustomerServiceTicketAvgHoldTimeHours
			{
				get
				{
					System.Decimal? data = entity.CustomerServiceTicketAvgHoldTimeHours;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.CustomerServiceTicketAvgHoldTimeHours = null;
					else
					{
						entity.CustomerServiceTicketAvgHoldTimeHours = Convert.ToDecimal(value);			
					}
				}
			}
			
			/// <summary>
			/// Maps to CustomerServiceTicketDailySummary.CustomerIdClient
			/// </summary>
			public System.String CustomerIdClient
			{
				get
				{
					System.Int64? data = entity.CustomerIdClient;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.CustomerIdClient = null;
					else
					{
						entity.CustomerIdClient = Convert.ToInt64(value);			
					}
				}
			}
			
		}		
		#endregion

		#region IEsStrings Members
		/// <summary>
		/// Excluded from serialization, so the view is recreated after deserialization instead of
		/// carrying its own reference to the entity.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

		#endregion
		
		#region Meta Data
	
		/// <summary>
		/// Returns the length of a column which is a string or a Blob
		/// </summary>
		/// <returns>
		/// An int specifying the length.
		/// </returns>
		public int GetColumnLength(string columnName)
		{
			// Looks up the column by property name even though the parameter is called columnName,
			// so a name that differs from the property name is not found.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			// Returns 0 when no metadata entry matches, and otherwise the metadata's
			// CharacterMaxLength cast to int.
			return col != null ? (int)col.CharacterMaxLength : 0;
		}

		protected override IMetadata Meta
		{
			get
			{
				// Calls the static metadata factory on every access, and all column and property
				// name lookups in this class go through it.
				return CustomerServiceTicketDailySummaryMetadata.Meta();
			}
		}
		
		/// <summary>
		/// Accesses the query object so values other than the primary key may be loaded.
		/// </summary>
		/// <returns>
		/// CustomerServiceTicketDailySummaryQuery
		/// </returns>
		public CustomerServiceTicketDailySummaryQuery Query
		{
			get
			{
				// The query is built on first read only. Later changes to the entity's connection
				// name do not reach a query that already exists.
				if (this.query == null)
				{
					this.query = new CustomerServiceTicketDailySummaryQuery();
					// The connection name is copied before InitQuery, so InitQuery sees a query
					// whose connection is already named.
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				return this.query;
			}
		}

		/// <summary>
		/// Replaces the cached query with the caller's query, wires it to this entity, runs it, and
		/// logs how long it took.
		/// </summary>
		public bool Load(CustomerServiceTicketDailySummaryQuery query)
		{
			DateTime beginTime = DateTime.UtcNow;
			// After this assignment the Query getter returns the caller's query, so the later
			// calls run and log that same object rather than a new one.
			this.query = query;
			this.InitQuery(this.query);
			// The outcome comes from the query's own Load, which fills the entity through the
			// OnQueryLoaded delegate set in InitQuery.
			bool success = this.Query.Load();
			DateTime endTime = DateTime.UtcNow;
			// Timestamps are taken in UTC around the load, and the log receives the Load query
			// type, a count of 1 and the SQL text the query reports as LastQuery.
			CustomerServiceTicketDailySummary.LogDatabasePerformance(beginTime, endTime, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			return success;
		}
		
		#endregion
	
	}
}
