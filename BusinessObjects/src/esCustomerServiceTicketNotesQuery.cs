/*
 * Builds dynamic queries over the CustomerServiceTicketNotes table and picks the named SQL
 * connection they run on. Each connection method gets a name from
 * SessionData.Instance.GetSqlConnName and overwrites es2.Connection.Name, so the method called
 * last decides the connection. Column properties supply esQueryItem objects for Where and OrderBy
 * clauses, and GetRecordCount runs the query as a timed, logged count.
 */
#region Using directives

using System;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;

#endregion

namespace BusinessObjects
{
	[Serializable]
	abstract public class esCustomerServiceTicketNotesQuery : esDynamicQuery
	{
		/// <summary>
		/// Field initializers run before this body, so forceDatabaseGroup is still 0 here and a new
		/// query starts on the SQL1RO name for group 0.
		/// </summary>
		public esCustomerServiceTicketNotesQuery()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "CustomerServiceTicketNotes", "Constructor");
		}
		
		public void ReadWriteDb() // For writes this will not return the RO/Distro DB
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "CustomerServiceTicketNotes", "ReadWriteDb");
		}
		
		/// <summary>
		/// Uses any group set earlier by ForceDataBaseGroup; a later ForceDataBaseGroup call
		/// replaces this name with the SQL1 one.
		/// </summary>
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "CustomerServiceTicketNotes", "ReadOnlyForceDb");
		}
		
		internal int forceDatabaseGroup = 0;

		/// <summary>
		/// Stores the group and always switches to the SQL1 constant, which overrides the
		/// constructor's SQL1RO name or an earlier ReadOnlyForceDb.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "CustomerServiceTicketNotes", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Passes group 0 and leaves forceDatabaseGroup unchanged, so a later ReadWriteDb or
		/// ReadOnlyForceDb uses the stored group again.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "CustomerServiceTicketNotes", "ForceSQL1CAREWHENUSED");
		}
		
		protected override IMetadata Meta
		{
			get { return CustomerServiceTicketNotesMetadata.Meta(); }
		}

		/// <summary>
		/// CountAll is reset afterwards so this same query can later load rows instead of counting.
		/// </summary>
		public int GetRecordCount()
		{
			DateTime dbPerfStart = DateTime.UtcNow;
			this.es.CountAll = true;
			int val = (int)this.ExecuteScalar();
			this.es.CountAll = false;
			DateTime dbPerfStop = DateTime.UtcNow;
			CustomerServiceTicketNotes.LogDatabasePerformance(dbPerfStart, dbPerfStop, QueryTypes.RecordCount, val, this.es.LastQuery);
			return val;
		}

		
				/// <summary>
				/// Each getter returns a new esQueryItem bound to this query, named from
				/// ColumnNames and typed like the column metadata, for example IdClient as Int64.
				/// </summary>
				public esQueryItem IdCustomerServiceTicketNotes
		{
			get
			{
				return new esQueryItem(this, CustomerServiceTicketNotesMetadata.ColumnNames.IdCustomerServiceTicketNotes, esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdCustomerServiceTicket
		{
			get
			{
				return new esQueryItem(this, CustomerServiceTicketNotesMetadata.ColumnNames.IdCustomerServiceTicket, esSystemType.Int64);
			}
		} 
		
		public esQueryItem CustomerServiceTicketNote
		{
			get
			{
				return new esQueryItem(this, CustomerServiceTicketNotesMetadata.ColumnNames.CustomerServiceTicketNote, esSystemType.String);
			}
		} 
		
		public esQueryItem CustomerServiceTicketCreatedDate
		{
			get
			{
				return new esQueryItem(this, CustomerServiceTicketNotesMetadata.ColumnNames.CustomerServiceTicketCreatedDate, esSystemType.DateTime);
			}
		} 
		
		public esQueryItem CustomerServiceTicketCreatedIdUser
		{
			get
			{
				return new esQueryItem(this, CustomerServiceTicketNotesMetadata.ColumnNames.CustomerServiceTicketCreatedIdUser, esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdClient
		{
			get
			{
				return new esQueryItem(this, CustomerServiceTicketNotesMetadata.ColumnNames.IdClient, esSystemType.Int64);
			}
		} 
		
		public esQueryItem CustomerServiceTicketNoteStatus
		{
			get
			{
				return new esQueryItem(this, CustomerServiceTicketNotesMetadata.ColumnNames.CustomerServiceTicketNoteStatus, esSystemType.Int32);
			}
		} 
		
		public esQueryItem CustomerServiceTicketNotesType
		{
			get
			{
				return new esQueryItem(this, CustomerServiceTicketNotesMetadata.ColumnNames.CustomerServiceTicketNotesType, esSystemType.Int32);
			}
		} 
		
		public esQueryItem CustomerServiceTicketNoteIdTimeZone
		{
			get
			{
				return new esQueryItem(this, CustomerServiceTicketNotesMetadata.ColumnNames.CustomerServiceTicketNoteIdTimeZone, esSystemType.Int64);
			}
		} 
		
		public esQueryItem CustomerServiceTicketNoteTag
		{
			get
			{
				return new esQueryItem(this, CustomerServiceTicketNotesMetadata.ColumnNames.CustomerServiceTicketNoteTag, esSystemType.String);
			}
		} 
		
	}
}
