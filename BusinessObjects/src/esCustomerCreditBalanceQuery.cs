using System;
using DataAccess;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'CustomerCreditBalance' table
	/// </summary>	
	[Serializable]
	public abstract class esCustomerCreditBalanceQuery : esDynamicQuery
	{
		// Define the internal custom DBGroup to use for this Query object, 0 means no group was specifically
		// specified using a ForceDataBaseGroup(enum) call.  The database group for this method will be selected from the 
		// number assigned in this objects constructor.
		internal int forceDatabaseGroup = 0;

		/// <summary>
		/// Queries default to the read-only SQL1RO connection with group 0. Collections default to
		/// read/write SQL1.
		/// </summary>
		public esCustomerCreditBalanceQuery()
		{
			// Setup the Connection object for this connection
			es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, forceDatabaseGroup, "CustomerCreditBalance", "Constructor");
		}


		/// <summary> 
		/// Use this method to setup your connection to the Read/Write database server.
		/// </summary>
		public void ReadWriteDb()
		{
			// Setup the Connection object for the Read/Write database server
			es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "CustomerCreditBalance", "ReadWriteDb");
		}

		/// <summary> 
		/// Use this method to setup your connection to the Read/Only (Forced) database server.
		/// </summary>
		public void ReadOnlyForceDb()
		{
			// Setup the Connection object for the Read/Only (Forced) database server. This is a Query defined alias
			// that will use Query developer sent string to hit SQL1RO (Read/Only)
			es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup, "CustomerCreditBalance", "ReadOnlyForceDb");
		}

		/// <summary> 
		/// Use this method to specify a custom DataBase database group.  This overrides the database group of this query object.
		/// </summary>
		/// <param name="databaseGroupEnumVal">Database group to use.</param>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// Set the database group
			this.forceDatabaseGroup = databaseGroupEnumVal;

			// Setup the Connection object for this connection
			es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "CustomerCreditBalance", "ForceDataBaseGroup");
		}


		/// <summary> 
		/// This method sets up the Read/Only (Forced) connection with database group 0.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			// Setup the Connection object for the Read/Only (Forced) database server. This is a Query defined alias
			// that will use Query developer sent string to hit SQL1RO (Read/Only)		
			es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "CustomerCreditBalance", "ForceSQL1CAREWHENUSED");
		}


		override protected IMetadata Meta { get { return CustomerCreditBalanceMetadata.Meta(); } }

		public int GetRecordCount()
		{
			// Start the performance timer
			DateTime sqlstartPerfTime = DateTime.UtcNow;

			// CountAll is switched off again after the count so a later Load on this query returns
			// rows. If ExecuteScalar throws, the flag stays true.
			es.CountAll = true;
			int count = (int)ExecuteScalar();
			es.CountAll = false;

			// End the performance timer
			DateTime slstopPerfTime = DateTime.UtcNow;

			BusinessObjects.CustomerCreditBalance.LogDatabasePerformance(sqlstartPerfTime, slstopPerfTime,
				QueryTypes.RecordCount, count, this.es.LastQuery);
			return count;
		}


		/// <summary>
		/// Each access builds a new esQueryItem bound to this query, and the column type must match
		/// the metadata.
		/// </summary>
		public esQueryItem IdCustomerCreditBalance
		{
			get
			{
				return new esQueryItem(this, CustomerCreditBalanceMetadata.ColumnNames.IdCustomerCreditBalance, esSystemType.Int64);
			}
		}

		public esQueryItem IdClient
		{
			get
			{
				return new esQueryItem(this, CustomerCreditBalanceMetadata.ColumnNames.IdClient, esSystemType.Int64);
			}
		}

		public esQueryItem CustomerIdClient
		{
			get
			{
				return new esQueryItem(this, CustomerCreditBalanceMetadata.ColumnNames.CustomerIdClient, esSystemType.Int64);
			}
		}

		public esQueryItem IdZone
		{
			get
			{
				return new esQueryItem(this, CustomerCreditBalanceMetadata.ColumnNames.IdZone, esSystemType.Int64);
			}
		}

		public esQueryItem CustomerCreditBalance
		{
			get
			{
				return new esQueryItem(this, CustomerCreditBalanceMetadata.ColumnNames.CustomerCreditBalance, esSystemType.Decimal);
			}
		}

		public esQueryItem CustomerCreditBalanceStatus
		{
			get
			{
				return new esQueryItem(this, CustomerCreditBalanceMetadata.ColumnNames.CustomerCreditBalanceStatus, esSystemType.Int32);
			}
		}

		public esQueryItem CustomerCreditLastUsed
		{
			get
			{
				return new esQueryItem(this, CustomerCreditBalanceMetadata.ColumnNames.CustomerCreditLastUsed, esSystemType.DateTime);
			}
		}

	}
}
