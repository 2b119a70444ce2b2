using System;
using System.Data.SqlClient;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using BusinessObjects;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esDortanixTicketsQuery : esDynamicQuery
	{
		#region Protected db access stuff
		/// <summary>
		/// This setting is checked when the underlying EntitySpaces generated code is checking to see which DataBase
		/// Group should be search. It's checked during queries that return a single item.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		#endregion
		
		public esDortanixTicketsQuery()
		{
			// A new query reads from the read-only connection, with group 0 because the field
			// still has its default.
			base.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, forceDatabaseGroup, "DortanixTickets", "Constructor");
		}
		
		/// <summary>
		/// Forces the calls on this instance to use a read/write connection.
		/// </summary>
		public void ReadWriteDb()
		{
			// This uses the group already set. Call ForceDataBaseGroup first if a group is needed,
			// because the name is fixed at the time of this call.
			base.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "DortanixTickets", "ReadWriteDb");
		}
		
		/// <summary>
		/// Uses the forced read-only connection for the current database group.
		/// </summary>
		public void ReadOnlyForceDb()
		{
			// This uses the group set at call time. After ForceDataBaseGroup, call this again,
			// because ForceDataBaseGroup switches back to the read/write connection.
			base.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup, "DortanixTickets", "ReadOnlyForceDb");
		}
		
		/// <summary>
		/// Allows you to force what database group should be used when running the given
		/// query.
		/// </summary>
		/// <param name="databaseGroupEnumVal"></param>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The field is set before the name is rebuilt, because GetSqlConnName reads it.
			forceDatabaseGroup = databaseGroupEnumVal;
			// Forcing a group always selects the SQL1 read/write connection and replaces any
			// read-only choice made earlier.
			base.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "DortanixTickets", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Uses the forced read-only connection without a database group. If there is any doubt
		/// that you need it, don't use this method.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			// Group 0 is passed explicitly, so any group forced on this query is ignored for the
			// connection name, though the field keeps its value.
			base.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "DortanixTickets", "ForceSQL1CAREWHENUSED");
		}

		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return DortanixTicketsMetadata.Meta();
			}
		}	
		
		/// <summary>
		/// Gets the number of records in the database that match the where clause set on this query.
		/// </summary>
		/// <returns>The number of records.</returns>
		public int GetRecordCount()
		{
            DateTime queryStart = DateTime.UtcNow;			
			// The count respects the Where clause already set on this query.
			es.CountAll = true;
			// The cast goes through object to unbox the scalar, and it fails if the result is not
			// an int.
			int count = (int)(object)ExecuteScalar();
			// CountAll is reset so the same query can load rows afterwards instead of another
			// count. It is not reset if ExecuteScalar throws.
			es.CountAll = false;
			DateTime queryStop = DateTime.UtcNow;
			DortanixTickets.LogDatabasePerformance(queryStart, queryStop, QueryTypes.RecordCount, count, this.es.LastQuery);
			return count;
		}

		#region Parameters
		
		/// <summary>
		/// Each getter returns a new item bound to this query, so conditions built from it apply to
		/// this query only.
		/// </summary>
		public esQueryItem IdDortanixTickets
		{
			get
			{
				return new esQueryItem(this, DortanixTicketsMetadata.ColumnNames.IdDortanixTickets, esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdClient
		{
			get
			{
				return new esQueryItem(this, DortanixTicketsMetadata.ColumnNames.IdClient, esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdUser
		{
			get
			{
				return new esQueryItem(this, DortanixTicketsMetadata.ColumnNames.IdUser, esSystemType.Int64);
			}
		} 
		
		public esQueryItem ParentIdDortanixTickets
		{
			get
			{
				return new esQueryItem(this, DortanixTicketsMetadata.ColumnNames.ParentIdDortanixTickets, esSystemType.Int64);
			}
		} 
		
		public esQueryItem DortanixTicketCreatedDate
		{
			get
			{
				return new esQueryItem(this, DortanixTicketsMetadata.ColumnNames.DortanixTicketCreatedDate, esSystemType.DateTime);
			}
		} 
		
		public esQueryItem DortanixTicketStatus
		{
			get
			{
				return new esQueryItem(this, DortanixTicketsMetadata.ColumnNames.DortanixTicketStatus, esSystemType.Int32);
			}
		} 
		
		public esQueryItem DortanixTicketSystemStatus
		{
			get
			{
				return new esQueryItem(this, DortanixTicketsMetadata.ColumnNames.DortanixTicketSystemStatus, esSystemType.Int32);
			}
		} 
		
		public esQueryItem DortanixTicketComment
		{
			get
			{
				return new esQueryItem(this, DortanixTicketsMetadata.ColumnNames.DortanixTicketComment, esSystemType.String);
			}
		} 
		
		public esQueryItem DortanixTicketEmailAddress
		{
			get
			{
				return new esQueryItem(this, DortanixTicketsMetadata.ColumnNames.DortanixTicketEmailAddress, esSystemType.String);
			}
		} 
		
		public esQueryItem DortanixTicketCcEmailAddressList
		{
			get
			{
				return new esQueryItem(this, DortanixTicketsMetadata.ColumnNames.DortanixTicketCcEmailAddressList, esSystemType.String);
			}
		} 
		
		public esQueryItem DortanixTicketSubject
		{
			get
			{
				return new esQueryItem(this, DortanixTicketsMetadata.ColumnNames.DortanixTicketSubject, esSystemType.String);
			}
		} 
		
		public esQueryItem DortanixTicketPriority
		{
			get
			{
				return new esQueryItem(this, DortanixTicketsMetadata.ColumnNames.DortanixTicketPriority, esSystemType.Int32);
			}
		} 
		
		public esQueryItem DortanixTicketAcknowledged
		{
			get
			{
				return new esQueryItem(this, DortanixTicketsMetadata.ColumnNames.DortanixTicketAcknowledged, esSystemType.Boolean);
			}
		} 
		
		public esQueryItem DortanixTicketAssignedIdUser
		{
			get
			{
				return new esQueryItem(this, DortanixTicketsMetadata.ColumnNames.DortanixTicketAssignedIdUser, esSystemType.Int64);
			}
		} 

		#endregion
		
	}
}
