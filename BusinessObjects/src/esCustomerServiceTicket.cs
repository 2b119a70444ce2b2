/*
 * Holds one customer service ticket row as an abstract EntitySpaces entity. Each column is exposed
 * as a typed property backed by the base class's GetSystemX and SetSystemX column store, and the
 * nested esStrings class gives a parallel text view of the same columns. The connection name is
 * resolved from SessionData when the entity is built and again whenever ForceDataBaseGroup changes
 * the database group, and that name is carried into the queries the entity creates.
 * LoadByPrimaryKey chooses between a dynamic query and a stored procedure; the dynamic path ends
 * in Load, which binds the query to this entity, runs it and logs its timing. SetProperty routes
 * loosely typed name and value pairs to either the string view or the typed properties.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;


namespace BusinessObjects
{	
	/// <summary>
	/// Serializable lets formatters copy the entity whole. The cached string view is marked
	/// NonSerialized below and is rebuilt on demand after a copy.
	/// </summary>
	[Serializable]
	abstract public class esCustomerServiceTicket : esEntity
	{
		/// <summary>
		/// Database group handed to SessionData when the connection name is resolved. It stays 0
		/// until ForceDataBaseGroup sets it, and LoadByPrimaryKeyDynamic passes it on to each query
		/// it builds.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		public esCustomerServiceTicket()
		{
			// Field initializers run before this body, so forceDatabaseGroup is always 0 here and
			// the name resolved is the default group's. The last two arguments pass the table name
			// and the calling member's name to SessionData as plain strings.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup,"CustomerServiceTicket","Constructor");
		}

		/// <summary>
		/// Stores a new database group and resolves the connection name again. Call it before the
		/// first read of Query, because that property copies the connection name only when it
		/// creates its cached query, so a later switch does not reach a query that already exists.
		/// LoadByPrimaryKeyDynamic builds a fresh query on every call and does pick up the new
		/// group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;									
			// The field must be written before this lookup because the lookup reads it; swapping
			// the two lines would resolve the name for the old group.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "CustomerServiceTicket","ForceDataBaseGroup");
		}

		/// <summary>
		/// Reads the raw column value through the base entity and returns whatever
		/// GlobalMetadata.GetColumnCheck makes of that value and the column name.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		} 	
		
		#region LoadByPrimaryKey
		
		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <returns>true if succeeds, false otherwise</returns>
		public virtual bool LoadByPrimaryKey(System.Int64 idCustomerServiceTicket)
		{	
			// The choice follows the access type on the entity's own connection. Any value other
			// than DynamicSQL takes the stored procedure path.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idCustomerServiceTicket);
			else
				return LoadByPrimaryKeyStoredProcedure(idCustomerServiceTicket);
		}

		/// <summary>
		/// Loads an entity by primary key using the
		/// given access type instead of the configured one
		/// </summary>
		/// <returns>true if succeeds, false otherwise</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idCustomerServiceTicket)
		{
			// Same dispatch as the overload above, except that the caller's access type overrides
			// the connection's. One call can bypass the configured mode without changing it for
			// later calls.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idCustomerServiceTicket);
			else
				return LoadByPrimaryKeyStoredProcedure(idCustomerServiceTicket);
		}

		/// <summary>
		/// Loads an entity by primary key
		/// using a dynamic query
		/// </summary>
		/// <returns>true if succeeds, false otherwise</returns>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idCustomerServiceTicket)
		{
		 	// A new query is built on each call instead of reusing the cached Query property, so
		 	// the group forced on the next line is always the current field value.
		 	CustomerServiceTicketQuery query = new CustomerServiceTicketQuery();				
			query.ForceDataBaseGroup(this.forceDatabaseGroup);				
			// ReadWriteDb runs before the name is copied, so the connection name it leaves on the
			// query is the one the entity adopts on the next line.
			query.ReadWriteDb();				
			// The entity takes the query's connection name, so a Query that this entity creates
			// later carries the same name as the load.
			this.es.Connection.Name = query.es2.Connection.Name;
		 	// Filters on the key column, so the query can match one row or none.
		 	query.Where(query.IdCustomerServiceTicket == idCustomerServiceTicket);

		 	// Load binds this query to the entity, runs it and records the elapsed time in the
		 	// performance log.
		 	return Load(query);
		}

		/// <summary>
		/// Loads an entity by primary key
		/// using the provider's stored procedure.
		/// </summary>
		/// <returns>true if succeeds, false otherwise</returns>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idCustomerServiceTicket)
		{
			esParameters parms = new esParameters();
			// The value is added under the key property's name; the procedure named by
			// es.spLoadByPrimaryKey receives it under that name.
			parms.Add("IdCustomerServiceTicket",idCustomerServiceTicket);
			
			// This path calls base.Load directly. It skips the timing log that Load writes for the
			// dynamic path, and it leaves the connection name as it is.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion
			
		#region SetProperties
			
		/// <summary>
		/// Applies each entry through SetProperty in the dictionary's enumeration order. Every key
		/// must be a string, because the foreach casts each key and any other type throws
		/// InvalidCastException. An unknown name makes SetProperty throw partway through, and the
		/// entries already applied stay in place. An empty dictionary changes nothing.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
			
		}

		/// <summary>
		/// Sets one value by property name. Names that the metadata knows go through typed setters.
		/// Names the metadata lacks, but that the base entity holds as a column, are written raw
		/// with SetColumn, and any other name throws. Example:
		/// SetProperty("CustomerServiceTicketStatus", "3") takes the string branch and stores 3
		/// through str; passing the boxed Int32 3 takes the typed branch and assigns it directly.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			// The lookup is by property name, and these are the same names that the switch cases
			// below use.
			if(Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string values go to the esStrings view, which parses text into the
				// column's type. A null or empty string clears nullable columns. It leaves the six
				// non-nullable ones unchanged: the key, created date, status, external freight
				// report flag, type and priority.
				if(value == null || value is string)
				{
					// Text that does not parse, such as "abc" for an Int64 column, throws from the
					// Convert call inside the string view. A name that passes the metadata check
					// but has no case here falls out of the switch without any change.
					switch(name)
					{
						case "IdCustomerServiceTicket" : this.str.IdCustomerServiceTicket = (string)value; break;							
						case "IdClient" : this.str.IdClient = (string)value; break;							
						case "CustomerServiceTicketCreatedDate" : this.str.CustomerServiceTicketCreatedDate = (string)value; break;							
						case "CustomerServiceTicketCreatedIdUser" : this.str.CustomerServiceTicketCreatedIdUser = (string)value; break;							
						case "CustomerServiceTicketStatus" : this.str.CustomerServiceTicketStatus = (string)value; break;							
						case "CustomerIdClient" : this.str.CustomerIdClient = (string)value; break;							
						case "AgentIdClient" : this.str.AgentIdClient = (string)value; break;							
						case "CustomerServiceTicketAssignedIdUser" : this.str.CustomerServiceTicketAssignedIdUser = (string)value; break;							
						case "CustomerServiceTicketExternalFreightReport" : this.str.CustomerServiceTicketExternalFreightReport = (string)value; break;							
						case "CustomerServiceTicketInitialNotes" : this.str.CustomerServiceTicketInitialNotes = (string)value; break;							
						case "CustomerServiceTicketClosedDate" : this.str.CustomerServiceTicketClosedDate = (string)value; break;							
						case "CustomerServiceTicketTotalWorkingTimeMinutes" : this.str.CustomerServiceTicketTotalWorkingTimeMinutes = (string)value; break;							
						case "CustomerServiceTicketType" : this.str.CustomerServiceTicketType = (string)value; break;							
						case "CustomerServiceTicketFK" : this.str.CustomerServiceTicketFK = (string)value; break;							
						case "CustomerServiceTicketTable" : this.str.CustomerServiceTicketTable = (string)value; break;							
						case "CustomerServiceTicketHeadportIdZone" : this.str.CustomerServiceTicketHeadportIdZone = (string)value; break;							
						case "IdCustomerServiceTicketCategory" : this.str.IdCustomerServiceTicketCategory = (string)value; break;							
						case "CustomerServiceTicketTimeUntilAssignedMinutes" : this.str.CustomerServiceTicketTimeUntilAssignedMinutes = (string)value; break;							
						case "CustomerServiceTicketOpenTimeHours" : this.str.CustomerServiceTicketOpenTimeHours = (string)value; break;							
						case "CustomerServiceTicketAssigeeHeadportIdZone" : this.str.CustomerServiceTicketAssigeeHeadportIdZone = (string)value; break;							
						case "CustomerServiceTicketNumber" : this.str.CustomerServiceTicketNumber = (string)value; break;							
						case "CustomerServiceTicketPriority" : this.str.CustomerServiceTicketPriority = (string)value; break;							
						case "CustomerServiceTicketContactName" : this.str.CustomerServiceTicketContactName = (string)value; break;							
						case "CustomerServiceTicketContactEmail" : this.str.CustomerServiceTicketContactEmail = (string)value; break;							
						case "CustomerServiceTicketContactPhone" : this.str.CustomerServiceTicketContactPhone = (string)value; break;							
						case "CustomerServiceTicketChatGroup" : this.str.CustomerServiceTicketChatGroup = (string)value; break;							
						case "CustomerServiceTicketTimeUntilInitialResponseMinutes" : this.str.CustomerServiceTicketTimeUntilInitialResponseMinutes = (string)value; break;							
						case "CustomerServiceTicketTimeOnHoldHours" : this.str.CustomerServiceTicketTimeOnHoldHours = (string)value; break;							
						case "CustomerServiceTicketLastStatusChange" : this.str.CustomerServiceTicketLastStatusChange = (string)value; break;							
						case "CustomerServiceTicketInitialResponseTime" : this.str.CustomerServiceTicketInitialResponseTime = (string)value; break;							
						case "CustomerServiceTicketAssignedTime" : this.str.CustomerServiceTicketAssignedTime = (string)value; break;							
						case "CustomerServiceTicketClosedByIdUser" : this.str.CustomerServiceTicketClosedByIdUser = (string)value; break;							
						case "CustomerServiceTicketSkipAssignment" : this.str.CustomerServiceTicketSkipAssignment = (string)value; break;							
						case "CustomerServiceTicketLastOnHoldStartTime" : this.str.CustomerServiceTicketLastOnHoldStartTime = (string)value; break;							
						case "CustomerServiceTicketLastOnHoldEndTime" : this.str.CustomerServiceTicketLastOnHoldEndTime = (string)value; break;							
						case "CustomerServiceTicketPreOnHoldHours" : this.str.CustomerServiceTicketPreOnHoldHours = (string)value; break;							
						case "CustomerServiceTicketEmailSubject" : this.str.CustomerServiceTicketEmailSubject = (string)value; break;							
						case "CustomerServiceTicketIdImportRule" : this.str.CustomerServiceTicketIdImportRule = (string)value; break;							
						case "CustomerServiceTicketContactCcEmailList" : this.str.CustomerServiceTicketContactCcEmailList = (string)value; break;							
						case "CustomerServiceTicketAssignedUserSeen" : this.str.CustomerServiceTicketAssignedUserSeen = (string)value; break;							
						case "CustomerServiceTicketBiCrc" : this.str.CustomerServiceTicketBiCrc = (string)value; break;							
						case "CustomerServiceTicketWaitingResponse" : this.str.CustomerServiceTicketWaitingResponse = (string)value; break;							
						case "IdFormCompleted" : this.str.IdFormCompleted = (string)value; break;							
						case "CustomerServiceTicketLastForcedStatusChange" : this.str.CustomerServiceTicketLastForcedStatusChange = (string)value; break;
					}
				}
				else
				{
					// Typed values are matched by the exact runtime type name, so a value must
					// already be the column's CLR type. An Int32 passed for an Int64 column, or a
					// double for a Decimal column, is not assigned, yet the OnPropertyChanged call
					// after each check still fires.
					switch(name)
					{
						case "IdCustomerServiceTicket" :
						
							// Assigning through the key property raises its own notification when
							// the stored value changes, so a changed key is announced twice: once
							// there and once on the line after.
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.IdCustomerServiceTicket = (System.Int64)value;
							// Fires whether or not the type check above passed and the value was
							// assigned.
							OnPropertyChanged("IdCustomerServiceTicket");
							break; 
						
						case "IdClient" :
						
							// A null clears the client column; an Int64 is stored through the
							// nullable property.
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break; 
						
						case "CustomerServiceTicketCreatedDate" :
						
							// Goes through the property setter, which raises dates before
							// 1753-01-01 to that minimum before storing.
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.CustomerServiceTicketCreatedDate = (System.DateTime)value;
							OnPropertyChanged("CustomerServiceTicketCreatedDate");
							break; 
						
						case "CustomerServiceTicketCreatedIdUser" :
						
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.CustomerServiceTicketCreatedIdUser = (System.Int64?)value;
							OnPropertyChanged("CustomerServiceTicketCreatedIdUser");
							break; 
						
						case "CustomerServiceTicketStatus" :
						
							// Only an exact Int32 passes, so a boxed long or short with the same
							// number is not stored.
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.CustomerServiceTicketStatus = (System.Int32)value;
							OnPropertyChanged("CustomerServiceTicketStatus");
							break; 
						
						case "CustomerIdClient" :
						
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.CustomerIdClient = (System.Int64?)value;
							OnPropertyChanged("CustomerIdClient");
							break; 
						
						case "AgentIdClient" :
						
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.AgentIdClient = (System.Int64?)value;
							OnPropertyChanged("AgentIdClient");
							break; 
						
						case "CustomerServiceTicketAssignedIdUser" :
						
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.CustomerServiceTicketAssignedIdUser = (System.Int64?)value;
							OnPropertyChanged("CustomerServiceTicketAssignedIdUser");
							break; 
						
						case "CustomerServiceTicketExternalFreightReport" :
						
							// The flag is non-nullable, so only a boxed Boolean reaches the
							// property.
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.CustomerServiceTicketExternalFreightReport = (System.Boolean)value;
							OnPropertyChanged("CustomerServiceTicketExternalFreightReport");
							break; 
						
						case "CustomerServiceTicketClosedDate" :
						
							// A null clears the closed date. A DateTime goes through the setter's
							// clamp to the SQL minimum.
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.CustomerServiceTicketClosedDate = (System.DateTime?)value;
							OnPropertyChanged("CustomerServiceTicketClosedDate");
							break; 
						
						case "CustomerServiceTicketTotalWorkingTimeMinutes" :
						
							// Minutes are held as Decimal, so an integer minute count must be
							// boxed as a decimal before it is accepted here.
							if (value == null || value.GetType().ToString() == "System.Decimal")
								this.CustomerServiceTicketTotalWorkingTimeMinutes = (System.Decimal?)value;
							OnPropertyChanged("CustomerServiceTicketTotalWorkingTimeMinutes");
							break; 
						
						case "CustomerServiceTicketType" :
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.CustomerServiceTicketType = (System.Int32)value;
							OnPropertyChanged("CustomerServiceTicketType");
							break; 
						
						case "CustomerServiceTicketFK" :
						
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.CustomerServiceTicketFK = (System.Int64?)value;
							OnPropertyChanged("CustomerServiceTicketFK");
							break; 
						
						case "CustomerServiceTicketTable" :
						
							// Unlike the Int64 reference columns around it, this column takes an
							// Int32.
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.CustomerServiceTicketTable = (System.Int32?)value;
							OnPropertyChanged("CustomerServiceTicketTable");
							break; 
						
						case "CustomerServiceTicketHeadportIdZone" :
						
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.CustomerServiceTicketHeadportIdZone = (System.Int64?)value;
							OnPropertyChanged("CustomerServiceTicketHeadportIdZone");
							break; 
						
						case "IdCustomerServiceTicketCategory" :
						
							// Assigning through the property also drops the cached related
							// category whenever the stored value changes.
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.IdCustomerServiceTicketCategory = (System.Int64?)value;
							OnPropertyChanged("IdCustomerServiceTicketCategory");
							break; 
						
						case "CustomerServiceTicketTimeUntilAssignedMinutes" :
						
							if (value == null || value.GetType().ToString() == "System.Decimal")
								this.CustomerServiceTicketTimeUntilAssignedMinutes = (System.Decimal?)value;
							OnPropertyChanged("CustomerServiceTicketTimeUntilAssignedMinutes");
							break; 
						
						case "CustomerServiceTicketOpenTimeHours" :
						
							if (value == null || value.GetType().ToString() == "System.Decimal")
								this.CustomerServiceTicketOpenTimeHours = (System.Decimal?)value;
							OnPropertyChanged("CustomerServiceTicketOpenTimeHours");
							break; 
						
						case "CustomerServiceTicketAssigeeHeadportIdZone" :
						
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.CustomerServiceTicketAssigeeHeadportIdZone = (System.Int64?)value;
							OnPropertyChanged("CustomerServiceTicketAssigeeHeadportIdZone");
							break; 
						
						case "CustomerServiceTicketPriority" :
						
							// Priority is a non-nullable Int32, handled like status and type.
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.CustomerServiceTicketPriority = (System.Int32)value;
							OnPropertyChanged("CustomerServiceTicketPriority");
							break; 
						
						case "CustomerServiceTicketTimeUntilInitialResponseMinutes" :
						
							if (value == null || value.GetType().ToString() == "System.Decimal")
								this.CustomerServiceTicketTimeUntilInitialResponseMinutes = (System.Decimal?)value;
							OnPropertyChanged("CustomerServiceTicketTimeUntilInitialResponseMinutes");
							break; 
						
						case "CustomerServiceTicketTimeOnHoldHours" :
						
							if (value == null || value.GetType().ToString() == "System.Decimal")
								this.CustomerServiceTicketTimeOnHoldHours = (System.Decimal?)value;
							OnPropertyChanged("CustomerServiceTicketTimeOnHoldHours");
							break; 
						
						case "CustomerServiceTicketLastStatusChange" :
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.CustomerServiceTicketLastStatusChange = (System.DateTime?)value;
							OnPropertyChanged("CustomerServiceTicketLastStatusChange");
							break; 
						
						case "CustomerServiceTicketInitialResponseTime" :
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.CustomerServiceTicketInitialResponseTime = (System.DateTime?)value;
							OnPropertyChanged("CustomerServiceTicketInitialResponseTime");
							break; 
						
						case "CustomerServiceTicketAssignedTime" :
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.CustomerServiceTicketAssignedTime = (System.DateTime?)value;
							OnPropertyChanged("CustomerServiceTicketAssignedTime");
							break; 
						
						case "CustomerServiceTicketClosedByIdUser" :
						
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.CustomerServiceTicketClosedByIdUser = (System.Int64?)value;
							OnPropertyChanged("CustomerServiceTicketClosedByIdUser");
							break; 
						
						case "CustomerServiceTicketSkipAssignment" :
						
							// Nullable flag: a null clears it, and a boxed Boolean sets true or
							// false.
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.CustomerServiceTicketSkipAssignment = (System.Boolean?)value;
							OnPropertyChanged("CustomerServiceTicketSkipAssignment");
							break; 
						
						case "CustomerServiceTicketLastOnHoldStartTime" :
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.CustomerServiceTicketLastOnHoldStartTime = (System.DateTime?)value;
							OnPropertyChanged("CustomerServiceTicketLastOnHoldStartTime");
							break; 
						
						case "CustomerServiceTicketLastOnHoldEndTime" :
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.CustomerServiceTicketLastOnHoldEndTime = (System.DateTime?)value;
							OnPropertyChanged("CustomerServiceTicketLastOnHoldEndTime");
							break; 
						
						case "CustomerServiceTicketPreOnHoldHours" :
						
							if (value == null || value.GetType().ToString() == "System.Decimal")
								this.CustomerServiceTicketPreOnHoldHours = (System.Decimal?)value;
							OnPropertyChanged("CustomerServiceTicketPreOnHoldHours");
							break; 
						
						case "CustomerServiceTicketIdImportRule" :
						
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.CustomerServiceTicketIdImportRule = (System.Int64?)value;
							OnPropertyChanged("CustomerServiceTicketIdImportRule");
							break; 
						
						case "CustomerServiceTicketAssignedUserSeen" :
						
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.CustomerServiceTicketAssignedUserSeen = (System.Boolean?)value;
							OnPropertyChanged("CustomerServiceTicketAssignedUserSeen");
							break; 
						
						case "CustomerServiceTicketWaitingResponse" :
						
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.CustomerServiceTicketWaitingResponse = (System.Boolean?)value;
							OnPropertyChanged("CustomerServiceTicketWaitingResponse");
							break; 
						
						case "IdFormCompleted" :
						
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.IdFormCompleted = (System.Int64?)value;
							OnPropertyChanged("IdFormCompleted");
							break; 
						
						case "CustomerServiceTicketLastForcedStatusChange" :
						
							// Nullable date, handled like the other status and hold timestamps: a
							// null clears it and earlier dates are clamped.
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.CustomerServiceTicketLastForcedStatusChange = (System.DateTime?)value;
							OnPropertyChanged("CustomerServiceTicketLastForcedStatusChange");
							break; 
						
						// Reached by names that the metadata knows but that have no typed case
						// here. This includes every string column, because a value that is not a
						// string cannot be assigned to it; such calls change nothing and raise no
						// notification.
						default:
							break;
					}						
				}
			}
			else if(base.ContainsColumn(name))
			{
				// Columns that the base entity holds without a matching metadata property are
				// written as raw objects, with no type check or notification from this class.
				base.SetColumn(name, value);
			}
			else
			{
				// Names that are neither properties nor columns throw a plain Exception naming the
				// property; SetProperties stops at this point.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion
		
		/// <summary>
		/// Maps to BD_CustomerServiceTicket.IdCustomerServiceTicket
		/// </summary>
		virtual public System.Int64 IdCustomerServiceTicket
		{
			get
			{
				// GetSystemInt64 returns a nullable value and .Value unwraps it, so the key must
				// be set or loaded before it is read; an empty column throws
				// InvalidOperationException.
				return base.GetSystemInt64(CustomerServiceTicketMetadata.ColumnNames.IdCustomerServiceTicket).Value;
			}
			
			set
			{
				// The notification is raised only when SetSystemInt64 reports a change, so
				// assigning the same key again stays silent.
				if(base.SetSystemInt64(CustomerServiceTicketMetadata.ColumnNames.IdCustomerServiceTicket, value))
					this.OnPropertyChanged("IdCustomerServiceTicket");
			}
		}	
		/// <summary>
		/// Maps to BD_CustomerServiceTicket.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				// Returns null for an empty column instead of unwrapping, unlike the key.
				return base.GetSystemInt64(CustomerServiceTicketMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(CustomerServiceTicketMetadata.ColumnNames.IdClient, value))
					this.OnPropertyChanged("IdClient");
			}
		}	
		/// <summary>
		/// Maps to BD_CustomerServiceTicket.CustomerServiceTicketCreatedDate
		/// </summary>
		virtual public System.DateTime CustomerServiceTicketCreatedDate
		{
			get
			{
				// Reads with .Value, so a null column throws. The SQL Server minimum date,
				// 1753-01-01, is mapped back to DateTime.MinValue, so a value the setter clamped
				// reads back as the .NET minimum.
				System.DateTime data = base.GetSystemDateTime(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketCreatedDate).Value;
				if (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					return System.DateTime.MinValue;
				}
				return data;
			}
			
			set
			{
				// Dates earlier than 1753-01-01, the lowest value SqlDateTime can hold, are raised
				// to that minimum before storing. Example: assigning DateTime.MinValue stores
				// 1753-01-01, and the getter then returns DateTime.MinValue again. A genuine
				// 1753-01-01 also reads back as DateTime.MinValue.
				if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				}
				
				if(base.SetSystemDateTime(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketCreatedDate, value))
					this.OnPropertyChanged("CustomerServiceTicketCreatedDate");
			}
		}	
		/// <summary>
		/// Maps to BD_CustomerServiceTicket.CustomerServiceTicketCreatedIdUser
		/// </summary>
		virtual public System.Int64? CustomerServiceTicketCreatedIdUser
		{
			get
			{
				// Nullable user reference; null when the column is empty.
				return base.GetSystemInt64(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketCreatedIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketCreatedIdUser, value))
					this.OnPropertyChanged("CustomerServiceTicketCreatedIdUser");
			}
		}	
		/// <summary>
		/// Maps to BD_CustomerServiceTicket.CustomerServiceTicketStatus
		/// </summary>
		virtual public System.Int32 CustomerServiceTicketStatus
		{
			get
			{
				// Unwrapped with .Value, so the status column must hold a value before it is read.
				return base.GetSystemInt32(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketStatus, value))
					this.OnPropertyChanged("CustomerServiceTicketStatus");
			}
		}	
		/// <summary>
		/// Maps to BD_CustomerServiceTicket.CustomerIdClient
		/// </summary>
		virtual public System.Int64? CustomerIdClient
		{
			get
			{
				// Nullable client reference, read straight from the column store.
				return base.GetSystemInt64(CustomerServiceTicketMetadata.ColumnNames.CustomerIdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(CustomerServiceTicketMetadata.ColumnNames.CustomerIdClient, value))
					this.OnPropertyChanged("CustomerIdClient");
			}
		}	
		/// <summary>
		/// Maps to BD_CustomerServiceTicket.AgentIdClient
		/// </summary>
		virtual public System.Int64? AgentIdClient
		{
			get
			{
				// Nullable client reference, handled like CustomerIdClient.
				return base.GetSystemInt64(CustomerServiceTicketMetadata.ColumnNames.AgentIdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(CustomerServiceTicketMetadata.ColumnNames.AgentIdClient, value))
					this.OnPropertyChanged("AgentIdClient");
			}
		}	
		/// <summary>
		/// Maps to BD_CustomerServiceTicket.CustomerServiceTicketAssignedIdUser
		/// </summary>
		virtual public System.Int64? CustomerServiceTicketAssignedIdUser
		{
			get
			{
				// Null until a user is assigned to the column.
				return base.GetSystemInt64(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketAssignedIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketAssignedIdUser, value))
					this.OnPropertyChanged("CustomerServiceTicketAssignedIdUser");
			}
		}	
		/// <summary>
		/// Maps to BD_CustomerServiceTicket.CustomerServiceTicketExternalFreightReport
		/// </summary>
		virtual public System.Boolean CustomerServiceTicketExternalFreightReport
		{
			get
			{
				// Non-nullable flag unwrapped with .Value; an empty column throws
				// InvalidOperationException instead of reading as false.
				return base.GetSystemBoolean(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketExternalFreightReport).Value;
			}
			
			set
			{
				if(base.SetSystemBoolean(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketExternalFreightReport, value))
					this.OnPropertyChanged("CustomerServiceTicketExternalFreightReport");
			}
		}	
		/// <summary>
		/// Maps to BD_CustomerServiceTicket.CustomerServiceTicketInitialNotes
		/// </summary>
		virtual public System.String CustomerServiceTicketInitialNotes
		{
			get
			{
				// A null column reads as an empty string, so use the IsNull property to tell a
				// null apart from a stored empty string. The column is fetched twice, once for the
				// test and once for the result.
				if (base.GetSystemString(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketInitialNotes) == null)
					return System.String.Empty;
				return base.GetSystemString(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketInitialNotes);
			}
			
			set
			{
				// The length limit comes from the metadata's CharacterMaxLength for this property.
				// Example: with a maximum of 50, a 60-character value is cut to its first 50
				// characters. With a maximum of 0 or below, the value is stored whole.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(CustomerServiceTicketMetadata.PropertyNames.CustomerServiceTicketInitialNotes);
				if (colmeta != null)
				{
					int maxLength = (int)colmeta.CharacterMaxLength;
					// Null passes through untouched, so assigning null clears the column rather
					// than storing an empty string.
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				// Notifies only when the store reports a change, so a truncated value equal to the
				// current one raises nothing.
				if(base.SetSystemString(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketInitialNotes, value))
					this.OnPropertyChanged("CustomerServiceTicketInitialNotes");
			}
		}
		
		/// <summary>
		/// Maps to BD_CustomerServiceTicket.CustomerServiceTicketInitialNotes
		/// </summary>
		virtual public System.String CustomerServiceTicketInitialNotesOrDefaultValue(string defaultValue)
		{
			// Only a null column yields the default. The test reads the raw column rather than the
			// property, which would turn null into an empty string, so a stored empty string is
			// returned as it is.
			if (base.GetSystemString(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketInitialNotes) == null)
			{
				// Convert.ToString on a string returns that same string, so a null default yields
				// null.
				return System.Convert.ToString(defaultValue);
			}
			
			return this.CustomerServiceTicketInitialNotes;
		}
		
		/// <summary>
		/// Gets wether or not BD_CustomerServiceTicket.CustomerServiceTicketInitialNotes is null in the database.
		/// </summary>
		virtual public bool CustomerServiceTicketInitialNotesIsNull
		{
			get
			{
				// Reads the raw column, since the property above never returns null.
				if(base.GetSystemString(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketInitialNotes) == null)
					return true;
				return false;
			}
		}
		
		/// <summary>
		/// Maps to BD_CustomerServiceTicket.CustomerServiceTicketClosedDate
		/// </summary>
		virtual public System.DateTime? CustomerServiceTicketClosedDate
		{
			get
			{
				// A null stays null, because comparing a null nullable date with the SQL minimum
				// is false. Only the stored 1753-01-01 is remapped to DateTime.MinValue.
				System.DateTime? data = base.GetSystemDateTime(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketClosedDate);
				if (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					return System.DateTime.MinValue;
				}
				return data;
			}
			
			set
			{
				// A null assignment fails this lifted comparison, which is false for null, and
				// clears the column. Earlier non-null dates are raised to 1753-01-01.
				if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				}
				
				if(base.SetSystemDateTime(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketClosedDate, value))
					this.OnPropertyChanged("CustomerServiceTicketClosedDate");
			}
		}	
		/// <summary>
		/// Maps to BD_CustomerServiceTicket.CustomerServiceTicketTotalWorkingTimeMinutes
		/// </summary>
		virtual public System.Decimal? CustomerServiceTicketTotalWorkingTimeMinutes
		{
			get
			{
				// Decimal minutes, or null when the column is empty.
				return base.GetSystemDecimal(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketTotalWorkingTimeMinutes);
			}
			
			set
			{
				if(base.SetSystemDecimal(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketTotalWorkingTimeMinutes, value))
					this.OnPropertyChanged("CustomerServiceTicketTotalWorkingTimeMinutes");
			}
		}	
		/// <summary>
		/// Maps to BD_CustomerServiceTicket.CustomerServiceTicketType
		/// </summary>
		virtual public System.Int32 CustomerServiceTicketType
		{
			get
			{
				// Unwrapped with .Value, so the type column must hold a value before it is read.
				return base.GetSystemInt32(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketType).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketType, value))
					this.OnPropertyChanged("CustomerServiceTicketType");
			}
		}	
		/// <summary>
		/// Maps to BD_CustomerServiceTicket.CustomerServiceTicketFK
		/// </summary>
		virtual public System.Int64? CustomerServiceTicketFK
		{
			get
			{
				// Nullable Int64 reference, read straight from the column store.
				return base.GetSystemInt64(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketFK);
			}
			
			set
			{
				if(base.SetSystemInt64(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketFK, value))
					this.OnPropertyChanged("CustomerServiceTicketFK");
			}
		}	
		/// <summary>
		/// Maps to BD_CustomerServiceTicket.CustomerServiceTicketTable
		/// </summary>
		virtual public System.Int32? CustomerServiceTicketTable
		{
			get
			{
				// Nullable Int32; null when the column is empty.
				return base.GetSystemInt32(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketTable);
			}
			
			set
			{
				if(base.SetSystemInt32(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketTable, value))
					this.OnPropertyChanged("CustomerServiceTicketTable");
			}
		}	
		/// <summary>
		/// Maps to BD_CustomerServiceTicket.CustomerServiceTicketHeadportIdZone
		/// </summary>
		virtual public System.Int64? CustomerServiceTicketHeadportIdZone
		{
			get
			{
				// Nullable zone reference, read straight from the column store.
				return base.GetSystemInt64(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketHeadportIdZone);
			}
			
			set
			{
				if(base.SetSystemInt64(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketHeadportIdZone, value))
					this.OnPropertyChanged("CustomerServiceTicketHeadportIdZone");
			}
		}	
		/// <summary>
		/// Maps to BD_CustomerServiceTicket.IdCustomerServiceTicketCategory
		/// </summary>
		virtual public System.Int64? IdCustomerServiceTicketCategory
		{
			get
			{
				// Null when no category is set on the row.
				return base.GetSystemInt64(CustomerServiceTicketMetadata.ColumnNames.IdCustomerServiceTicketCategory);
			}
			
			set
			{
				// When the category key changes, the cached related category object is dropped so
				// it no longer refers to the old key, and listeners are told that both the
				// relation and the key changed. An unchanged value keeps the cache and raises
				// nothing.
				if(base.SetSystemInt64(CustomerServiceTicketMetadata.ColumnNames.IdCustomerServiceTicketCategory, value))
				{
					this._UpToCustomerServiceTicketCategoryByIdCustomerServiceTicketCategory = null;
					this.OnPropertyChanged("UpToCustomerServiceTicketCategoryByIdCustomerServiceTicketCategory");
					this.OnPropertyChanged("IdCustomerServiceTicketCategory");
				}
			}
		}	
		/// <summary>
		/// Maps to BD_CustomerServiceTicket.CustomerServiceTicketTimeUntilAssignedMinutes
		/// </summary>
		virtual public System.Decimal? CustomerServiceTicketTimeUntilAssignedMinutes
		{
			get
			{
				// Decimal minutes; null when the column is empty.
				return base.GetSystemDecimal(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketTimeUntilAssignedMinutes);
			}
			
			set
			{
				if(base.SetSystemDecimal(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketTimeUntilAssignedMinutes, value))
					this.OnPropertyChanged("CustomerServiceTicketTimeUntilAssignedMinutes");
			}
		}	
		/// <summary>
		/// Maps to BD_CustomerServiceTicket.CustomerServiceTicketOpenTimeHours
		/// </summary>
		virtual public System.Decimal? CustomerServiceTicketOpenTimeHours
		{
			get
			{
				// Decimal hours rather than minutes, unlike the other duration columns above.
				return base.GetSystemDecimal(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketOpenTimeHours);
			}
			
			set
			{
				if(base.SetSystemDecimal(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketOpenTimeHours, value))
					this.OnPropertyChanged("CustomerServiceTicketOpenTimeHours");
			}
		}	
		/// <summary>
		/// Maps to BD_CustomerServiceTicket.CustomerServiceTicketAssigeeHeadportIdZone
		/// </summary>
		virtual public System.Int64? CustomerServiceTicketAssigeeHeadportIdZone
		{
			get
			{
				// Nullable zone reference, handled like CustomerServiceTicketHeadportIdZone.
				return base.GetSystemInt64(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketAssigeeHeadportIdZone);
			}
			
			set
			{
				if(base.SetSystemInt64(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketAssigeeHeadportIdZone, value))
					this.OnPropertyChanged("CustomerServiceTicketAssigeeHeadportIdZone");
			}
		}	
		/// <summary>
		/// Maps to BD_CustomerServiceTicket.CustomerServiceTicketNumber
		/// </summary>
		virtual public System.String CustomerServiceTicketNumber
		{
			get
			{
				// A null number reads as an empty string. This column has no IsNull or
				// OrDefaultValue member, so the property cannot show a null apart from an empty
				// value.
				if (base.GetSystemString(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketNumber) == null)
					return System.String.Empty;
				return base.GetSystemString(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketNumber);
			}
			
			set
			{
				// Truncated to the metadata length like the other text columns; null clears the
				// column.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(CustomerServiceTicketMetadata.PropertyNames.CustomerServiceTicketNumber);
				if (colmeta != null)
				{
					int maxLength = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketNumber, value))
					this.OnPropertyChanged("CustomerServiceTicketNumber");
			}
		}	
		/// <summary>
		/// Maps to BD_CustomerServiceTicket.CustomerServiceTicketPriority
		/// </summary>
		virtual public System.Int32 CustomerServiceTicketPriority
		{
			get
			{
				// Unwrapped with .Value, so the priority column must hold a value before it is
				// read.
				return base.GetSystemInt32(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketPriority).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketPriority, value))
					this.OnPropertyChanged("CustomerServiceTicketPriority");
			}
		}	
		/// <summary>
		/// Maps to BD_CustomerServiceTicket.CustomerServiceTicketContactName
		/// </summary>
		virtual public System.String CustomerServiceTicketContactName
		{
			get
			{
				// A null name reads as an empty string; CustomerServiceTicketContactNameIsNull
				// tells the two apart.
				if (base.GetSystemString(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketContactName) == null)
					return System.String.Empty;
				return base.GetSystemString(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketContactName);
			}
			
			set
			{
				// The same length limit as the other text columns, read from the metadata on every
				// assignment.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(CustomerServiceTicketMetadata.PropertyNames.CustomerServiceTicketContactName);
				if (colmeta != null)
				{
					int maxLength = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketContactName, value))
					this.OnPropertyChanged("CustomerServiceTicketContactName");
			}
		}
		
		/// <summary>
		/// Maps to BD_CustomerServiceTicket.CustomerServiceTicketContactName
		/// </summary>
		virtual public System.String CustomerServiceTicketContactNameOrDefaultValue(string defaultValue)
		{
			// Example: a null column with defaultValue "n/a" returns "n/a", while a stored ""
			// returns "" because the column is not null.
			if (base.GetSystemString(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketContactName) == null)
			{
				return System.Convert.ToString(defaultValue);
			}
			
			return this.CustomerServiceTicketContactName;
		}
		
		/// <summary>
		/// Gets wether or not BD_CustomerServiceTicket.CustomerServiceTicketContactName is null in the database.
		/// </summary>
		virtual public bool CustomerServiceTicketContactNameIsNull
		{
			get
			{
				// True only for a null column; a stored empty string gives false.
				if(base.GetSystemString(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketContactName) == null)
					return true;
				return false;
			}
		}
		
		/// <summary>
		/// Maps to BD_CustomerServiceTicket.CustomerServiceTicketContactEmail
		/// </summary>
		virtual public System.String CustomerServiceTicketContactEmail
		{
			get
			{
				// A null address reads as an empty string.
				if (base.GetSystemString(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketContactEmail) == null)
					return System.String.Empty;
				return base.GetSystemString(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketContactEmail);
			}
			
			set
			{
				// Longer addresses are cut to the metadata length without any check of the
				// content.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(CustomerServiceTicketMetadata.PropertyNames.CustomerServiceTicketContactEmail);
				if (colmeta != null)
				{
					int maxLength = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketContactEmail, value))
					this.OnPropertyChanged("CustomerServiceTicketContactEmail");
			}
		}
		
		/// <summary>
		/// Maps to BD_CustomerServiceTicket.CustomerServiceTicketContactEmail
		/// </summary>
		virtual public System.String CustomerServiceTicketContactEmailOrDefaultValue(string defaultValue)
		{
			// The default is used only for a null column, not for an empty string.
			if (base.GetSystemString(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketContactEmail) == null)
			{
				return System.Convert.ToString(defaultValue);
			}
			
			return this.CustomerServiceTicketContactEmail;
		}
		
		/// <summary>
		/// Gets wether or not BD_CustomerServiceTicket.CustomerServiceTicketContactEmail is null in the database.
		/// </summary>
		virtual public bool CustomerServiceTicketContactEmailIsNull
		{
			get
			{
				// Reads the raw column, since the property turns null into an empty string.
				if(base.GetSystemString(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketContactEmail) == null)
					return true;
				return false;
			}
		}
		
		/// <summary>
		/// Maps to BD_CustomerServiceTicket.CustomerServiceTicketContactPhone
		/// </summary>
		virtual public System.String CustomerServiceTicketContactPhone
		{
			get
			{
				// A null phone reads as an empty string.
				if (base.GetSystemString(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketContactPhone) == null)
					return System.String.Empty;
				return base.GetSystemString(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketContactPhone);
			}
			
			set
			{
				// Cut to the metadata length like the other text columns.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(CustomerServiceTicketMetadata.PropertyNames.CustomerServiceTicketContactPhone);
				if (colmeta != null)
				{
					int maxLength = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketContactPhone, value))
					this.OnPropertyChanged("CustomerServiceTicketContactPhone");
			}
		}
		
		/// <summary>
		/// Maps to BD_CustomerServiceTicket.CustomerServiceTicketContactPhone
		/// </summary>
		virtual public System.String CustomerServiceTicketContactPhoneOrDefaultValue(string defaultValue)
		{
			// Returns defaultValue for a null column and the stored text otherwise.
			if (base.GetSystemString(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketContactPhone) == null)
			{
				return System.Convert.ToString(defaultValue);
			}
			
			return this.CustomerServiceTicketContactPhone;
		}
		
		/// <summary>
		/// Gets wether or not BD_CustomerServiceTicket.CustomerServiceTicketContactPhone is null in the database.
		/// </summary>
		virtual public bool CustomerServiceTicketContactPhoneIsNull
		{
			get
			{
				// True only when the column holds null.
				if(base.GetSystemString(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketContactPhone) == null)
					return true;
				return false;
			}
		}
		
		/// <summary>
		/// Maps to BD_CustomerServiceTicket.CustomerServiceTicketChatGroup
		/// </summary>
		virtual public System.String CustomerServiceTicketChatGroup
		{
			get
			{
				// A null group reads as an empty string.
				if (base.GetSystemString(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketChatGroup) == null)
					return System.String.Empty;
				return base.GetSystemString(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketChatGroup);
			}
			
			set
			{
				// Cut to the metadata length before storing; null clears the column.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(CustomerServiceTicketMetadata.PropertyNames.CustomerServiceTicketChatGroup);
				if (colmeta != null)
				{
					int maxLength = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketChatGroup, value))
					this.OnPropertyChanged("CustomerServiceTicketChatGroup");
			}
		}
		
		/// <summary>
		/// Maps to BD_CustomerServiceTicket.CustomerServiceTicketChatGroup
		/// </summary>
		virtual public System.String CustomerServiceTicketChatGroupOrDefaultValue(string defaultValue)
		{
			// An empty string is not treated as missing here; only null yields the default.
			if (base.GetSystemString(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketChatGroup) == null)
			{
				return System.Convert.ToString(defaultValue);
			}
			
			return this.CustomerServiceTicketChatGroup;
		}
		
		/// <summary>
		/// Gets wether or not BD_CustomerServiceTicket.CustomerServiceTicketChatGroup is null in the database.
		/// </summary>
		virtual public bool CustomerServiceTicketChatGroupIsNull
		{
			get
			{
				// Reads the raw column, since the property above never returns null.
				if(base.GetSystemString(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketChatGroup) == null)
					return true;
				return false;
			}
		}
		
		/// <summary>
		/// Maps to BD_CustomerServiceTicket.CustomerServiceTicketTimeUntilInitialResponseMinutes
		/// </summary>
		virtual public System.Decimal? CustomerServiceTicketTimeUntilInitialResponseMinutes
		{
			get
			{
				// Decimal minutes; null when the column is empty.
				return base.GetSystemDecimal(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketTimeUntilInitialResponseMinutes);
			}
			
			set
			{
				if(base.SetSystemDecimal(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketTimeUntilInitialResponseMinutes, value))
					this.OnPropertyChanged("CustomerServiceTicketTimeUntilInitialResponseMinutes");
			}
		}	
		/// <summary>
		/// Maps to BD_CustomerServiceTicket.CustomerServiceTicketTimeOnHoldHours
		/// </summary>
		virtual public System.Decimal? CustomerServiceTicketTimeOnHoldHours
		{
			get
			{
				// Decimal hours; null when the column is empty.
				return base.GetSystemDecimal(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketTimeOnHoldHours);
			}
			
			set
			{
				if(base.SetSystemDecimal(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketTimeOnHoldHours, value))
					this.OnPropertyChanged("CustomerServiceTicketTimeOnHoldHours");
			}
		}	
		/// <summary>
		/// Maps to BD_CustomerServiceTicket.CustomerServiceTicketLastStatusChange
		/// </summary>
		virtual public System.DateTime? CustomerServiceTicketLastStatusChange
		{
			get
			{
				// A null stays null, and a stored 1753-01-01 reads as DateTime.MinValue.
				System.DateTime? data = base.GetSystemDateTime(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketLastStatusChange);
				if (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					return System.DateTime.MinValue;
				}
				return data;
			}
			
			set
			{
				// A null assignment fails this comparison and clears the column; earlier dates are
				// raised to 1753-01-01.
				if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				}
				
				if(base.SetSystemDateTime(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketLastStatusChange, value))
					this.OnPropertyChanged("CustomerServiceTicketLastStatusChange");
			}
		}	
		/// <summary>
		/// Maps to BD_CustomerServiceTicket.CustomerServiceTicketInitialResponseTime
		/// </summary>
		virtual public System.DateTime? CustomerServiceTicketInitialResponseTime
		{
			get
			{
				// Same minimum mapping as the other nullable dates: 1753-01-01 reads as
				// DateTime.MinValue.
				System.DateTime? data = base.GetSystemDateTime(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketInitialResponseTime);
				if (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					return System.DateTime.MinValue;
				}
				return data;
			}
			
			set
			{
				// Clamps dates before 1753-01-01; null passes through and clears the column.
				if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				}
				
				if(base.SetSystemDateTime(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketInitialResponseTime, value))
					this.OnPropertyChanged("CustomerServiceTicketInitialResponseTime");
			}
		}	
		/// <summary>
		/// Maps to BD_CustomerServiceTicket.CustomerServiceTicketAssignedTime
		/// </summary>
		virtual public System.DateTime? CustomerServiceTicketAssignedTime
		{
			get
			{
				// Same minimum mapping as the other nullable dates.
				System.DateTime? data = base.GetSystemDateTime(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketAssignedTime);
				if (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					return System.DateTime.MinValue;
				}
				return data;
			}
			
			set
			{
				// Clamps dates before 1753-01-01 so the store never receives a date SQL Server
				// cannot hold.
				if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				}
				
				if(base.SetSystemDateTime(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketAssignedTime, value))
					this.OnPropertyChanged("CustomerServiceTicketAssignedTime");
			}
		}	
		/// <summary>
		/// Maps to BD_CustomerServiceTicket.CustomerServiceTicketClosedByIdUser
		/// </summary>
		virtual public System.Int64? CustomerServiceTicketClosedByIdUser
		{
			get
			{
				// Nullable user reference; null when the column is empty.
				return base.GetSystemInt64(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketClosedByIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketClosedByIdUser, value))
					this.OnPropertyChanged("CustomerServiceTicketClosedByIdUser");
			}
		}	
		/// <summary>
		/// Maps to BD_CustomerServiceTicket.CustomerServiceTicketSkipAssignment
		/// </summary>
		virtual public System.Boolean? CustomerServiceTicketSkipAssignment
		{
			get
			{
				// Three states: true, false, and null when the column is empty.
				return base.GetSystemBoolean(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketSkipAssignment);
			}
			
			set
			{
				if(base.SetSystemBoolean(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketSkipAssignment, value))
					this.OnPropertyChanged("CustomerServiceTicketSkipAssignment");
			}
		}	
		/// <summary>
		/// Maps to BD_CustomerServiceTicket.CustomerServiceTicketLastOnHoldStartTime
		/// </summary>
		virtual public System.DateTime? CustomerServiceTicketLastOnHoldStartTime
		{
			get
			{
				// Same minimum mapping as the other nullable dates.
				System.DateTime? data = base.GetSystemDateTime(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketLastOnHoldStartTime);
				if (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					return System.DateTime.MinValue;
				}
				return data;
			}
			
			set
			{
				// Clamped like the other dates, so the start and end of a hold share the same
				// lower bound.
				if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				}
				
				if(base.SetSystemDateTime(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketLastOnHoldStartTime, value))
					this.OnPropertyChanged("CustomerServiceTicketLastOnHoldStartTime");
			}
		}	
		/// <summary>
		/// Maps to BD_CustomerServiceTicket.CustomerServiceTicketLastOnHoldEndTime
		/// </summary>
		virtual public System.DateTime? CustomerServiceTicketLastOnHoldEndTime
		{
			get
			{
				// Same minimum mapping as the other nullable dates.
				System.DateTime? data = base.GetSystemDateTime(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketLastOnHoldEndTime);
				if (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					return System.DateTime.MinValue;
				}
				return data;
			}
			
			set
			{
				// Clamps dates before 1753-01-01; null clears the column.
				if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				}
				
				if(base.SetSystemDateTime(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketLastOnHoldEndTime, value))
					this.OnPropertyChanged("CustomerServiceTicketLastOnHoldEndTime");
			}
		}	
		/// <summary>
		/// Maps to BD_CustomerServiceTicket.CustomerServiceTicketPreOnHoldHours
		/// </summary>
		virtual public System.Decimal? CustomerServiceTicketPreOnHoldHours
		{
			get
			{
				// Decimal hours; null when the column is empty.
				return base.GetSystemDecimal(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketPreOnHoldHours);
			}
			
			set
			{
				if(base.SetSystemDecimal(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketPreOnHoldHours, value))
					this.OnPropertyChanged("CustomerServiceTicketPreOnHoldHours");
			}
		}	
		/// <summary>
		/// Maps to BD_CustomerServiceTicket.CustomerServiceTicketEmailSubject
		/// </summary>
		virtual public System.String CustomerServiceTicketEmailSubject
		{
			get
			{
				// A null subject reads as an empty string.
				if (base.GetSystemString(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketEmailSubject) == null)
					return System.String.Empty;
				return base.GetSystemString(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketEmailSubject);
			}
			
			set
			{
				// Long subjects are cut to the metadata length; example: with a maximum of 100, a
				// 120-character subject keeps its first 100 characters.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(CustomerServiceTicketMetadata.PropertyNames.CustomerServiceTicketEmailSubject);
				if (colmeta != null)
				{
					int maxLength = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketEmailSubject, value))
					this.OnPropertyChanged("CustomerServiceTicketEmailSubject");
			}
		}
		
		/// <summary>
		/// Maps to BD_CustomerServiceTicket.CustomerServiceTicketEmailSubject
		/// </summary>
		virtual public System.String CustomerServiceTicketEmailSubjectOrDefaultValue(string defaultValue)
		{
			// Returns defaultValue only for a null column.
			if (base.GetSystemString(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketEmailSubject) == null)
			{
				return System.Convert.ToString(defaultValue);
			}
			
			return this.CustomerServiceTicketEmailSubject;
		}
		
		/// <summary>
		/// Gets wether or not BD_CustomerServiceTicket.CustomerServiceTicketEmailSubject is null in the database.
		/// </summary>
		virtual public bool CustomerServiceTicketEmailSubjectIsNull
		{
			get
			{
				// True only for a null column.
				if(base.GetSystemString(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketEmailSubject) == null)
					return true;
				return false;
			}
		}
		
		/// <summary>
		/// Maps to BD_CustomerServiceTicket.CustomerServiceTicketIdImportRule
		/// </summary>
		virtual public System.Int64? CustomerServiceTicketIdImportRule
		{
			get
			{
				// Nullable Int64 reference; null when the column is empty.
				return base.GetSystemInt64(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketIdImportRule);
			}
			
			set
			{
				if(base.SetSystemInt64(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketIdImportRule, value))
					this.OnPropertyChanged("CustomerServiceTicketIdImportRule");
			}
		}	
		/// <summary>
		/// Maps to BD_CustomerServiceTicket.CustomerServiceTicketContactCcEmailList
		/// </summary>
		virtual public System.String CustomerServiceTicketContactCcEmailList
		{
			get
			{
				// A null list reads as an empty string.
				if (base.GetSystemString(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketContactCcEmailList) == null)
					return System.String.Empty;
				return base.GetSystemString(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketContactCcEmailList);
			}
			
			set
			{
				// The list is cut to the metadata length as one string, so a limit can fall inside
				// an entry.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(CustomerServiceTicketMetadata.PropertyNames.CustomerServiceTicketContactCcEmailList);
				if (colmeta != null)
				{
					int maxLength = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketContactCcEmailList, value))
					this.OnPropertyChanged("CustomerServiceTicketContactCcEmailList");
			}
		}
		
		/// <summary>
		/// Maps to BD_CustomerServiceTicket.CustomerServiceTicketContactCcEmailList
		/// </summary>
		virtual public System.String CustomerServiceTicketContactCcEmailListOrDefaultValue(string defaultValue)
		{
			// Returns defaultValue only for a null column.
			if (base.GetSystemString(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketContactCcEmailList) == null)
			{
				return System.Convert.ToString(defaultValue);
			}
			
			return this.CustomerServiceTicketContactCcEmailList;
		}
		
		/// <summary>
		/// Gets wether or not BD_CustomerServiceTicket.CustomerServiceTicketContactCcEmailList is null in the database.
		/// </summary>
		virtual public bool CustomerServiceTicketContactCcEmailListIsNull
		{
			get
			{
				// True only for a null column.
				if(base.GetSystemString(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketContactCcEmailList) == null)
					return true;
				return false;
			}
		}
		
		/// <summary>
		/// Maps to BD_CustomerServiceTicket.CustomerServiceTicketAssignedUserSeen
		/// </summary>
		virtual public System.Boolean? CustomerServiceTicketAssignedUserSeen
		{
			get
			{
				// Three states: true, false, and null when the column is empty.
				return base.GetSystemBoolean(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketAssignedUserSeen);
			}
			
			set
			{
				if(base.SetSystemBoolean(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketAssignedUserSeen, value))
					this.OnPropertyChanged("CustomerServiceTicketAssignedUserSeen");
			}
		}	
		/// <summary>
		/// Maps to BD_CustomerServiceTicket.CustomerServiceTicketBiCrc
		/// </summary>
		virtual public System.String CustomerServiceTicketBiCrc
		{
			get
			{
				// A null value reads as an empty string.
				if (base.GetSystemString(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketBiCrc) == null)
					return System.String.Empty;
				return base.GetSystemString(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketBiCrc);
			}
			
			set
			{
				// Cut to the metadata length like the other text columns.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(CustomerServiceTicketMetadata.PropertyNames.CustomerServiceTicketBiCrc);
				if (colmeta != null)
				{
					int maxLength = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketBiCrc, value))
					this.OnPropertyChanged("CustomerServiceTicketBiCrc");
			}
		}
		
		/// <summary>
		/// Maps to BD_CustomerServiceTicket.CustomerServiceTicketBiCrc
		/// </summary>
		virtual public System.String CustomerServiceTicketBiCrcOrDefaultValue(string defaultValue)
		{
			// Returns defaultValue only for a null column.
			if (base.GetSystemString(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketBiCrc) == null)
			{
				return System.Convert.ToString(defaultValue);
			}
			
			return this.CustomerServiceTicketBiCrc;
		}
		
		/// <summary>
		/// Gets wether or not BD_CustomerServiceTicket.CustomerServiceTicketBiCrc is null in the database.
		/// </summary>
		virtual public bool CustomerServiceTicketBiCrcIsNull
		{
			get
			{
				// True only for a null column.
				if(base.GetSystemString(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketBiCrc) == null)
					return true;
				return false;
			}
		}
		
		/// <summary>
		/// Maps to BD_CustomerServiceTicket.CustomerServiceTicketWaitingResponse
		/// </summary>
		virtual public System.Boolean? CustomerServiceTicketWaitingResponse
		{
			get
			{
				// Three states: true, false, and null when the column is empty.
				return base.GetSystemBoolean(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketWaitingResponse);
			}
			
			set
			{
				if(base.SetSystemBoolean(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketWaitingResponse, value))
					this.OnPropertyChanged("CustomerServiceTicketWaitingResponse");
			}
		}	
		/// <summary>
		/// Maps to BD_CustomerServiceTicket.IdFormCompleted
		/// </summary>
		virtual public System.Int64? IdFormCompleted
		{
			get
			{
				// Nullable Int64 reference; null when the column is empty.
				return base.GetSystemInt64(CustomerServiceTicketMetadata.ColumnNames.IdFormCompleted);
			}
			
			set
			{
				if(base.SetSystemInt64(CustomerServiceTicketMetadata.ColumnNames.IdFormCompleted, value))
					this.OnPropertyChanged("IdFormCompleted");
			}
		}	
		/// <summary>
		/// Maps to BD_CustomerServiceTicket.CustomerServiceTicketLastForcedStatusChange
		/// </summary>
		virtual public System.DateTime? CustomerServiceTicketLastForcedStatusChange
		{
			get
			{
				// Same minimum mapping as the other nullable dates: 1753-01-01 reads as
				// DateTime.MinValue.
				System.DateTime? data = base.GetSystemDateTime(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketLastForcedStatusChange);
				if (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					return System.DateTime.MinValue;
				}
				return data;
			}
			
			set
			{
				// Clamps dates before 1753-01-01; null clears the column.
				if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				}
				
				if(base.SetSystemDateTime(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketLastForcedStatusChange, value))
					this.OnPropertyChanged("CustomerServiceTicketLastForcedStatusChange");
			}
		}	
		
		//#################################################################################
		//########## STRINGS (in case you need to assign a property to a string) ##########
		//#################################################################################
		#region esStrings
		[System.ComponentModel.Browsable(false)]
		public esStrings str
		{
			get
			{
				// The view is created on first use and cached. Because its field is NonSerialized,
				// it is null again after deserialization, and this test rebuilds it.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				
				return esstrings;
			}
		}
		
		/// <summary>
		/// Text view over the entity. Each getter formats the typed property, and each setter
		/// parses text and assigns through the typed property, so truncation, date clamping and
		/// notifications still apply. Convert formats and parses dates and decimals by the current
		/// culture.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esCustomerServiceTicket entity)
			{
				// Every member reads and writes through this entity; the view holds no values of
				// its own.
				this.entity = entity;
			}
			
			public System.String IdCustomerServiceTicket
			{
				get
				{
					// The non-nullable key is widened to Int64? so the null test compiles. It is
					// never null here, so this getter never returns an empty string.
					System.Int64? data = entity.IdCustomerServiceTicket;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text leaves the key unchanged, because the column is not
					// nullable. "42" stores 42, and "x" throws FormatException.
					if(value != null && value.Length > 0)
						entity.IdCustomerServiceTicket = System.Convert.ToInt64(value);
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
					// Empty text clears the nullable column; otherwise Convert.ToInt64 parses it,
					// so "1001" stores 1001.
					if(value == null || value.Length == 0)
						entity.IdClient = null;
					else
						entity.IdClient = System.Convert.ToInt64(value);
				}
			}
			
			public System.String CustomerServiceTicketCreatedDate
			{
				get
				{
					// The date is never null, so this always yields text, including the formatted
					// DateTime.MinValue for a clamped 1753 value.
					System.DateTime? data = entity.CustomerServiceTicketCreatedDate;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToDateTime parses by the current culture, so the same text can give
					// different dates under different settings. The property setter then clamps
					// early dates.
					if(value != null && value.Length > 0)
						entity.CustomerServiceTicketCreatedDate = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String CustomerServiceTicketCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.CustomerServiceTicketCreatedIdUser;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.CustomerServiceTicketCreatedIdUser = null;
					else
						entity.CustomerServiceTicketCreatedIdUser = System.Convert.ToInt64(value);
				}
			}
			
			public System.String CustomerServiceTicketStatus
			{
				get
				{
					// Never null, so this always formats a number.
					System.Int32? data = entity.CustomerServiceTicketStatus;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text leaves the status unchanged; "5" stores 5.
					if(value != null && value.Length > 0)
						entity.CustomerServiceTicketStatus = System.Convert.ToInt32(value);
				}
			}
			
			public System.String CustomerIdClient
			{
				get
				{
					System.Int64? data = entity.CustomerIdClient;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the column; other text must parse as Int64.
					if(value == null || value.Length == 0)
						entity.CustomerIdClient = null;
					else
						entity.CustomerIdClient = System.Convert.ToInt64(value);
				}
			}
			
			public System.String AgentIdClient
			{
				get
				{
					System.Int64? data = entity.AgentIdClient;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the column; text outside the Int64 range throws
					// OverflowException.
					if(value == null || value.Length == 0)
						entity.AgentIdClient = null;
					else
						entity.AgentIdClient = System.Convert.ToInt64(value);
				}
			}
			
			public System.String CustomerServiceTicketAssignedIdUser
			{
				get
				{
					System.Int64? data = entity.CustomerServiceTicketAssignedIdUser;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the assignment column.
					if(value == null || value.Length == 0)
						entity.CustomerServiceTicketAssignedIdUser = null;
					else
						entity.CustomerServiceTicketAssignedIdUser = System.Convert.ToInt64(value);
				}
			}
			
			public System.String CustomerServiceTicketExternalFreightReport
			{
				get
				{
					// Formats as "True" or "False"; never empty, since the flag is not nullable.
					System.Boolean? data = entity.CustomerServiceTicketExternalFreightReport;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToBoolean accepts "True" or "False" in any letter case, with
					// surrounding spaces; text such as "1" or "yes" throws FormatException. Empty
					// text leaves the flag unchanged.
					if(value != null && value.Length > 0)
						entity.CustomerServiceTicketExternalFreightReport = System.Convert.ToBoolean(value);
				}
			}
			
			public System.String CustomerServiceTicketInitialNotes
			{
				get
				{
					// The property already returns an empty string for a null column, so the view
					// cannot tell null from empty; CustomerServiceTicketInitialNotesIsNull can.
					System.String data = entity.CustomerServiceTicketInitialNotes;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text is stored as null rather than as an empty string; other text goes
					// through the property setter and its truncation.
					if(value == null || value.Length == 0)
						entity.CustomerServiceTicketInitialNotes = null;
					else
						entity.CustomerServiceTicketInitialNotes = System.Convert.ToString(value);
				}
			}
			
			public System.String CustomerServiceTicketClosedDate
			{
				get
				{
					// A null date gives an empty string. A stored 1753-01-01 comes back as
					// DateTime.MinValue and is formatted as that date.
					System.DateTime? data = entity.CustomerServiceTicketClosedDate;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the closed date; other text is parsed by the current
					// culture.
					if(value == null || value.Length == 0)
						entity.CustomerServiceTicketClosedDate = null;
					else
						entity.CustomerServiceTicketClosedDate = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String CustomerServiceTicketTotalWorkingTimeMinutes
			{
				get
				{
					// Formatted with the current culture's decimal separator.
					System.Decimal? data = entity.CustomerServiceTicketTotalWorkingTimeMinutes;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Parsed by the current culture, so the decimal separator in the text must
					// match it.
					if(value == null || value.Length == 0)
						entity.CustomerServiceTicketTotalWorkingTimeMinutes = null;
					else
						entity.CustomerServiceTicketTotalWorkingTimeMinutes = System.Convert.ToDecimal(value);
				}
			}
			
			public System.String CustomerServiceTicketType
			{
				get
				{
					// Never null, so this always formats a number.
					System.Int32? data = entity.CustomerServiceTicketType;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text leaves the type unchanged.
					if(value != null && value.Length > 0)
						entity.CustomerServiceTicketType = System.Convert.ToInt32(value);
				}
			}
			
			public System.String CustomerServiceTicketFK
			{
				get
				{
					System.Int64? data = entity.CustomerServiceTicketFK;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the column; other text must parse as Int64.
					if(value == null || value.Length == 0)
						entity.CustomerServiceTicketFK = null;
					else
						entity.CustomerServiceTicketFK = System.Convert.ToInt64(value);
				}
			}
			
			public System.String CustomerServiceTicketTable
			{
				get
				{
					System.Int32? data = entity.CustomerServiceTicketTable;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Parsed as Int32, so text beyond the Int32 range throws OverflowException.
					if(value == null || value.Length == 0)
						entity.CustomerServiceTicketTable = null;
					else
						entity.CustomerServiceTicketTable = System.Convert.ToInt32(value);
				}
			}
			
			public System.String CustomerServiceTicketHeadportIdZone
			{
				get
				{
					System.Int64? data = entity.CustomerServiceTicketHeadportIdZone;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the zone reference.
					if(value == null || value.Length == 0)
						entity.CustomerServiceTicketHeadportIdZone = null;
					else
						entity.CustomerServiceTicketHeadportIdZone = System.Convert.ToInt64(value);
				}
			}
			
			public System.String IdCustomerServiceTicketCategory
			{
				get
				{
					System.Int64? data = entity.IdCustomerServiceTicketCategory;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Goes through the property setter, so a changed category also drops the
					// cached related category.
					if(value == null || value.Length == 0)
						entity.IdCustomerServiceTicketCategory = null;
					else
						entity.IdCustomerServiceTicketCategory = System.Convert.ToInt64(value);
				}
			}
			
			public System.String CustomerServiceTicketTimeUntilAssignedMinutes
			{
				get
				{
					System.Decimal? data = entity.CustomerServiceTicketTimeUntilAssignedMinutes;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the value; other text is parsed by the current culture.
					if(value == null || value.Length == 0)
						entity.CustomerServiceTicketTimeUntilAssignedMinutes = null;
					else
						entity.CustomerServiceTicketTimeUntilAssignedMinutes = System.Convert.ToDecimal(value);
				}
			}
			
			public System.String CustomerServiceTicketOpenTimeHours
			{
				get
				{
					System.Decimal? data = entity.CustomerServiceTicketOpenTimeHours;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the value; other text is parsed by the current culture.
					if(value == null || value.Length == 0)
						entity.CustomerServiceTicketOpenTimeHours = null;
					else
						entity.CustomerServiceTicketOpenTimeHours = System.Convert.ToDecimal(value);
				}
			}
			
			public System.String CustomerServiceTicketAssigeeHeadportIdZone
			{
				get
				{
					System.Int64? data = entity.CustomerServiceTicketAssigeeHeadportIdZone;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the zone reference.
					if(value == null || value.Length == 0)
						entity.CustomerServiceTicketAssigeeHeadportIdZone = null;
					else
						entity.CustomerServiceTicketAssigeeHeadportIdZone = System.Convert.ToInt64(value);
				}
			}
			
			public System.String CustomerServiceTicketNumber
			{
				get
				{
					System.String data = entity.CustomerServiceTicketNumber;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text stores null, which the property then reads back as an empty
					// string.
					if(value == null || value.Length == 0)
						entity.CustomerServiceTicketNumber = null;
					else
						entity.CustomerServiceTicketNumber = System.Convert.ToString(value);
				}
			}
			
			public System.String CustomerServiceTicketPriority
			{
				get
				{
					System.Int32? data = entity.CustomerServiceTicketPriority;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text leaves the priority unchanged; "2" stores 2.
					if(value != null && value.Length > 0)
						entity.CustomerServiceTicketPriority = System.Convert.ToInt32(value);
				}
			}
			
			public System.String CustomerServiceTicketContactName
			{
				get
				{
					System.String data = entity.CustomerServiceTicketContactName;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text stores null; other text is truncated by the property setter.
					if(value == null || value.Length == 0)
						entity.CustomerServiceTicketContactName = null;
					else
						entity.CustomerServiceTicketContactName = System.Convert.ToString(value);
				}
			}
			
			public System.String CustomerServiceTicketContactEmail
			{
				get
				{
					System.String data = entity.CustomerServiceTicketContactEmail;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text stores null; other text is truncated by the property setter.
					if(value == null || value.Length == 0)
						entity.CustomerServiceTicketContactEmail = null;
					else
						entity.CustomerServiceTicketContactEmail = System.Convert.ToString(value);
				}
			}
			
			public System.String CustomerServiceTicketContactPhone
			{
				get
				{
					System.String data = entity.CustomerServiceTicketContactPhone;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text stores null; other text is truncated by the property setter.
					if(value == null || value.Length == 0)
						entity.CustomerServiceTicketContactPhone = null;
					else
						entity.CustomerServiceTicketContactPhone = System.Convert.ToString(value);
				}
			}
			
			public System.String CustomerServiceTicketChatGroup
			{
				get
				{
					System.String data = entity.CustomerServiceTicketChatGroup;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text stores null; other text is truncated by the property setter.
					if(value == null || value.Length == 0)
						entity.CustomerServiceTicketChatGroup = null;
					else
						entity.CustomerServiceTicketChatGroup = System.Convert.ToString(value);
				}
			}
			
			public System.String CustomerServiceTicketTimeUntilInitialResponseMinutes
			{
				get
				{
					System.Decimal? data = entity.CustomerServiceTicketTimeUntilInitialResponseMinutes;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the value; other text is parsed by the current culture.
					if(value == null || value.Length == 0)
						entity.CustomerServiceTicketTimeUntilInitialResponseMinutes = null;
					else
						entity.CustomerServiceTicketTimeUntilInitialResponseMinutes = System.Convert.ToDecimal(value);
				}
			}
			
			public System.String CustomerServiceTicketTimeOnHoldHours
			{
				get
				{
					System.Decimal? data = entity.CustomerServiceTicketTimeOnHoldHours;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the value; other text is parsed by the current culture.
					if(value == null || value.Length == 0)
						entity.CustomerServiceTicketTimeOnHoldHours = null;
					else
						entity.CustomerServiceTicketTimeOnHoldHours = System.Convert.ToDecimal(value);
				}
			}
			
			public System.String CustomerServiceTicketLastStatusChange
			{
				get
				{
					System.DateTime? data = entity.CustomerServiceTicketLastStatusChange;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the date; other text is parsed by the current culture and
					// clamped by the property.
					if(value == null || value.Length == 0)
						entity.CustomerServiceTicketLastStatusChange = null;
					else
						entity.CustomerServiceTicketLastStatusChange = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String CustomerServiceTicketInitialResponseTime
			{
				get
				{
					System.DateTime? data = entity.CustomerServiceTicketInitialResponseTime;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the date; other text is parsed by the current culture and
					// clamped by the property.
					if(value == null || value.Length == 0)
						entity.CustomerServiceTicketInitialResponseTime = null;
					else
						entity.CustomerServiceTicketInitialResponseTime = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String CustomerServiceTicketAssignedTime
			{
				get
				{
					System.DateTime? data = entity.CustomerServiceTicketAssignedTime;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the date; other text is parsed by the current culture and
					// clamped by the property.
					if(value == null || value.Length == 0)
						entity.CustomerServiceTicketAssignedTime = null;
					else
						entity.CustomerServiceTicketAssignedTime = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String CustomerServiceTicketClosedByIdUser
			{
				get
				{
					System.Int64? data = entity.CustomerServiceTicketClosedByIdUser;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the user reference.
					if(value == null || value.Length == 0)
						entity.CustomerServiceTicketClosedByIdUser = null;
					else
						entity.CustomerServiceTicketClosedByIdUser = System.Convert.ToInt64(value);
				}
			}
			
			public System.String CustomerServiceTicketSkipAssignment
			{
				get
				{
					System.Boolean? data = entity.CustomerServiceTicketSkipAssignment;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the flag to null rather than false; other text must read
					// "True" or "False".
					if(value == null || value.Length == 0)
						entity.CustomerServiceTicketSkipAssignment = null;
					else
						entity.CustomerServiceTicketSkipAssignment = System.Convert.ToBoolean(value);
				}
			}
			
			public System.String CustomerServiceTicketLastOnHoldStartTime
			{
				get
				{
					System.DateTime? data = entity.CustomerServiceTicketLastOnHoldStartTime;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the date; other text is parsed by the current culture.
					if(value == null || value.Length == 0)
						entity.CustomerServiceTicketLastOnHoldStartTime = null;
					else
						entity.CustomerServiceTicketLastOnHoldStartTime = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String CustomerServiceTicketLastOnHoldEndTime
			{
				get
				{
					System.DateTime? data = entity.CustomerServiceTicketLastOnHoldEndTime;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the date; other text is parsed by the current culture.
					if(value == null || value.Length == 0)
						entity.CustomerServiceTicketLastOnHoldEndTime = null;
					else
						entity.CustomerServiceTicketLastOnHoldEndTime = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String CustomerServiceTicketPreOnHoldHours
			{
				get
				{
					System.Decimal? data = entity.CustomerServiceTicketPreOnHoldHours;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the value; other text is parsed by the current culture.
					if(value == null || value.Length == 0)
						entity.CustomerServiceTicketPreOnHoldHours = null;
					else
						entity.CustomerServiceTicketPreOnHoldHours = System.Convert.ToDecimal(value);
				}
			}
			
			public System.String CustomerServiceTicketEmailSubject
			{
				get
				{
					System.String data = entity.CustomerServiceTicketEmailSubject;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text stores null; other text is truncated by the property setter.
					if(value == null || value.Length == 0)
						entity.CustomerServiceTicketEmailSubject = null;
					else
						entity.CustomerServiceTicketEmailSubject = System.Convert.ToString(value);
				}
			}
			
			public System.String CustomerServiceTicketIdImportRule
			{
				get
				{
					System.Int64? data = entity.CustomerServiceTicketIdImportRule;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the reference; other text must parse as Int64.
					if(value == null || value.Length == 0)
						entity.CustomerServiceTicketIdImportRule = null;
					else
						entity.CustomerServiceTicketIdImportRule = System.Convert.ToInt64(value);
				}
			}
			
			public System.String CustomerServiceTicketContactCcEmailList
			{
				get
				{
					System.String data = entity.CustomerServiceTicketContactCcEmailList;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text stores null; the whole list is truncated as one string by the
					// property setter.
					if(value == null || value.Length == 0)
						entity.CustomerServiceTicketContactCcEmailList = null;
					else
						entity.CustomerServiceTicketContactCcEmailList = System.Convert.ToString(value);
				}
			}
			
			public System.String CustomerServiceTicketAssignedUserSeen
			{
				get
				{
					System.Boolean? data = entity.CustomerServiceTicketAssignedUserSeen;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the flag to null rather than false.
					if(value == null || value.Length == 0)
						entity.CustomerServiceTicketAssignedUserSeen = null;
					else
						entity.CustomerServiceTicketAssignedUserSeen = System.Convert.ToBoolean(value);
				}
			}
			
			public System.String CustomerServiceTicketBiCrc
			{
				get
				{
					System.String data = entity.CustomerServiceTicketBiCrc;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text stores null; other text is truncated by the property setter.
					if(value == null || value.Length == 0)
						entity.CustomerServiceTicketBiCrc = null;
					else
						entity.CustomerServiceTicketBiCrc = System.Convert.ToString(value);
				}
			}
			
			public System.String CustomerServiceTicketWaitingResponse
			{
				get
				{
					System.Boolean? data = entity.CustomerServiceTicketWaitingResponse;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the flag to null rather than false.
					if(value == null || value.Length == 0)
						entity.CustomerServiceTicketWaitingResponse = null;
					else
						entity.CustomerServiceTicketWaitingResponse = System.Convert.ToBoolean(value);
				}
			}
			
			public System.String IdFormCompleted
			{
				get
				{
					System.Int64? data = entity.IdFormCompleted;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the reference; other text must parse as Int64.
					if(value == null || value.Length == 0)
						entity.IdFormCompleted = null;
					else
						entity.IdFormCompleted = System.Convert.ToInt64(value);
				}
			}
			
			public System.String CustomerServiceTicketLastForcedStatusChange
			{
				get
				{
					System.DateTime? data = entity.CustomerServiceTicketLastForcedStatusChange;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the date; other text is parsed by the current culture and
					// clamped by the property.
					if(value == null || value.Length == 0)
						entity.CustomerServiceTicketLastForcedStatusChange = null;
					else
						entity.CustomerServiceTicketLastForcedStatusChange = System.Convert.ToDateTime(value);
				}
			}
			

			/// <summary>
			/// Set once by the constructor and never reassigned.
			/// </summary>
			private esCustomerServiceTicket entity;
		}
		#endregion
	
		#region IBindingList / IActiveList / ITypedList
		
		protected override IMetadata Meta
		{
			// Column metadata used by SetProperty's lookup, the text setters' truncation and
			// GetColumnLength; it is fetched from CustomerServiceTicketMetadata.Meta() on each
			// access.
			get { return CustomerServiceTicketMetadata.Meta(); }
		}
		
		#endregion		
		
		#region Query Logic

		public CustomerServiceTicketQuery Query
		{
			get
			{
				// Created lazily and cached. The new query takes the entity's connection name as
				// it stands at that moment, then InitQuery wires it to this entity. Load replaces
				// the cached query with the one passed to it.
				if (this.query == null)
				{
					this.query = new CustomerServiceTicketQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}

				return this.query;
			}
		}
		
		public bool Load(CustomerServiceTicketQuery query)
		{
			// UTC timestamps taken around the load feed the performance log below.
			DateTime start = DateTime.UtcNow;
			// The passed query replaces the cached one, so the Query property returns it from here
			// on and the Query.Load below runs this very query.
			this.query = query;
			this.InitQuery(this.query);
			bool retVal = this.Query.Load();
			DateTime end = DateTime.UtcNow;
			// Logs the start, the end, the load query type, a count of 1 and the last query text.
			// It runs only when the load returns without throwing.
			CustomerServiceTicket.LogDatabasePerformance(start, end, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			return retVal;
		}

		protected void InitQuery(CustomerServiceTicketQuery query)
		{
			// Passes this entity's OnQueryLoaded as the query's load callback.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A query that already has a connection keeps it. One without takes the entity's own
			// connection object, including its name and access type.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		#endregion

		/// <summary>
		/// The leading underscore makes this visible name non-compliant with CLS rules, hence the
		/// attribute. Holds the related category cached for this ticket, which the
		/// IdCustomerServiceTicketCategory setter clears when the key changes.
		/// </summary>
		[CLSCompliant(false)]
		protected internal CustomerServiceTicketCategory _UpToCustomerServiceTicketCategoryByIdCustomerServiceTicketCategory;

		/// <summary>
		/// Excluded from serialization; the str property rebuilds it when it finds null.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		
		/// <summary>
		/// Cached query behind the Query property, set by the first read of Query or replaced by
		/// Load.
		/// </summary>
		private CustomerServiceTicketQuery query;

		#region GetColumn Helpers
		
		public int GetColumnLength(string columnName)
		{
			// Looks up by property name despite the parameter's name.
			esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(columnName);
			
			if (colmeta != null)
			{
				return (int)colmeta.CharacterMaxLength;
			}
			
			// An unknown name gives 0, which the text setters also treat as no length limit.
			return 0;
		}
	
	#endregion
	}
}
