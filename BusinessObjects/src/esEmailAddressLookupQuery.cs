/*
 * Builds filters and counts over the EmailAddressLookup table; each column property returns a new
 * esQueryItem bound to this query, named and typed from the metadata's column constants. The
 * connection name comes from SessionData using a connection kind and forceDatabaseGroup. The
 * constructor uses SQL1RO and the switch methods use SQL1 or SQL1RO_Force, so whichever switch
 * method runs last decides the connection.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	public abstract class esEmailAddressLookupQuery : esDynamicQuery
	{
		/// <summary>
		/// Read by ReadWriteDb and ReadOnlyForceDb and copied into the collection by its Load; only
		/// ForceDataBaseGroup changes it.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		public esEmailAddressLookupQuery()
		{
		
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO,forceDatabaseGroup, "EmailAddressLookup", "Constructor");
		
		}
	
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,forceDatabaseGroup, "EmailAddressLookup", "ReadWriteDb");
		}

		/// <summary>
		/// Uses the current group, so call ForceDataBaseGroup first, since that call itself resets
		/// the kind to SQL1. For example, ForceDataBaseGroup(3) then ReadOnlyForceDb() yields
		/// SQL1RO_Force for group 3.
		/// </summary>
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force,forceDatabaseGroup, "EmailAddressLookup", "ReadOnlyForceDb");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,forceDatabaseGroup, "EmailAddressLookup", "ForceDataBaseGroup");
		}
		
		/// <summary>
		/// Passes group 0 whatever forceDatabaseGroup holds, and leaves that field unchanged.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force,0, "EmailAddressLookup", "ForceSQL1CAREWHENUSED");
		}

		override protected IMetadata Meta
		{
			get
			{
				return EmailAddressLookupMetadata.Meta();
			}
		}	
			
	  	/// <summary>
	  	/// CountAll is cleared after the scalar call so the same query can still load rows
	  	/// afterwards.
	  	/// </summary>
	  	public int GetRecordCount()
		{
			DateTime startClk = DateTime.UtcNow;
			
			this.es.CountAll = true;
			int rc = (int)this.ExecuteScalar();
			this.es.CountAll = false;

			DateTime stopClk = DateTime.UtcNow;
			EmailAddressLookup.LogDatabasePerformance(startClk, stopClk, QueryTypes.RecordCount, rc, this.es.LastQuery);

			return rc;
		}
		 
		/// <summary>
		/// Each read builds a new item, so two reads of the same property give separate objects
		/// tied to this query.
		/// </summary>
		public esQueryItem IdEmailAddressLookup
		{
			get
			{
				return new esQueryItem(this, EmailAddressLookupMetadata.ColumnNames.IdEmailAddressLookup, esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdClient
		{
			get
			{
				return new esQueryItem(this, EmailAddressLookupMetadata.ColumnNames.IdClient, esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdUser
		{
			get
			{
				return new esQueryItem(this, EmailAddressLookupMetadata.ColumnNames.IdUser, esSystemType.Int64);
			}
		} 
		
		public esQueryItem EmailAddress
		{
			get
			{
				return new esQueryItem(this, EmailAddressLookupMetadata.ColumnNames.EmailAddress, esSystemType.String);
			}
		} 
		
		public esQueryItem EmailAddressLookupStatus
		{
			get
			{
				return new esQueryItem(this, EmailAddressLookupMetadata.ColumnNames.EmailAddressLookupStatus, esSystemType.Int32);
			}
		} 
		
		public esQueryItem EmailAddressLookupLastUsed
		{
			get
			{
				return new esQueryItem(this, EmailAddressLookupMetadata.ColumnNames.EmailAddressLookupLastUsed, esSystemType.DateTime);
			}
		} 
		
		public esQueryItem EmailAddressLookupContactName
		{
			get
			{
				return new esQueryItem(this, EmailAddressLookupMetadata.ColumnNames.EmailAddressLookupContactName, esSystemType.String);
			}
		} 
		
		public esQueryItem EmailAddressLookupContactPhone
		{
			get
			{
				return new esQueryItem(this, EmailAddressLookupMetadata.ColumnNames.EmailAddressLookupContactPhone, esSystemType.String);
			}
		} 
		
		public esQueryItem EmailAddressLookupMeta
		{
			get
			{
				return new esQueryItem(this, EmailAddressLookupMetadata.ColumnNames.EmailAddressLookupMeta, esSystemType.String);
			}
		} 		
	}
}
