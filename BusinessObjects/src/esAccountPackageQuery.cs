using System; 
using System.Security.Cryptography;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;
using DataAccess;

using BusinessObjects;


namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates a query for working with <see cref="AccountPackage"/> objects.
	/// </summary>
	[Serializable]
	abstract public class esAccountPackageQuery : esDynamicQuery
	{
	#region Static Tracking Methods
		/// <summary>
		/// Group id passed to GetSqlConnName; 0 means no group is forced. ReadWriteDb and
		/// ReadOnlyForceDb reuse it, but ForceSQL1CAREWHENUSED always passes 0.
		/// </summary>
		internal int forceDatabaseGroup = 0;
	
	#endregion
	
		#region Constructor

		/// <summary>
		/// Default constructor
		/// </summary>				
		public esAccountPackageQuery()
        {
            // Queries default to the SQL1RO read-only connection. Because forceDatabaseGroup is
            // still 0 here, call ForceDataBaseGroup afterwards to target a group.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "AccountPackage", "Constructor");
		}

		#endregion
		
        #region Strongly Typed Method Overrides

		/// <summary>
		/// Changes the connection to the master database for Reading and Writing.
		/// </summary>
        public void ReadWriteDb()
        {
            // Call this after ForceDataBaseGroup so that the group is kept. Calling
            // ForceDataBaseGroup later would switch the query back to SQL1 in any case.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "AccountPackage", "ReadWriteDb");
        }

		/// <summary>
		/// Changes the connection to the master database for Read Only but Forced to Read from Master.
		/// </summary>
        public void ReadOnlyForceDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "AccountPackage", "ReadOnlyForceDb");
        }

        /// <summary>
        /// Sets the group and also switches this query to SQL1, dropping any read-only choice made
        /// earlier. Call ReadOnlyForceDb afterwards to read in the group without writing.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "AccountPackage", "ForceDataBaseGroup");
        }
        
        /// <summary>
        /// Changes the connection to the Read Only but Forced to Read from Master.
        /// Example: All bank Withdrawals done in a single query. Now you need to 
		/// verify that the new balance of your account does not overflow.
        /// You will need to set the query to ForceSQL1 so the ReadWhenUsed Database would not return the 
		/// latest record as it has not synced.
        /// </summary>
        public void ForceSQL1CAREWHENUSED()
        {
            // Unlike ReadOnlyForceDb, this ignores forceDatabaseGroup and passes group 0.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "AccountPackage", "ForceSQL1CAREWHENUSED");
        }
        #endregion
        
		#region IEntityQuery Members
		#region Protected Metadata Property
		
		protected override IMetadata Meta
		{
			get { return AccountPackageMetadata.Meta(); }
		}
		
		#endregion
				
		/// <summary>
		/// CountAll is set only for the duration of the scalar call, so the same query can still
		/// Load rows afterwards. If ExecuteScalar throws, CountAll stays true.
		/// </summary>
		public int GetRecordCount()
		{
			DateTime dt1 = DateTime.UtcNow;
			
			this.es.CountAll = true;
			// The cast to int assumes the provider returns an int scalar, as in the collection's
			// count.
			int count = (int)ExecuteScalar();
			this.es.CountAll = false;

			DateTime dt2 = DateTime.UtcNow;
			BusinessObjects.AccountPackage.LogDatabasePerformance(dt1, dt2, QueryTypes.RecordCount, count, this.es.LastQuery);
			return count;
		}
		#endregion

        #region Esoteric
		
        #region IdAccountPackage
        
		/// <summary>
		/// Maps to AccountPackage.IdAccountPackage
		/// </summary>
		public esQueryItem IdAccountPackage
		{
			// Each access builds a new esQueryItem bound to this query, so items from different
			// query instances must not be mixed in one expression.
			get	{ return new esQueryItem(this, AccountPackageMetadata.ColumnNames.IdAccountPackage, esSystemType.Long); }
		}			

        #endregion
		
        #region IdClient
        
		/// <summary>
		/// Maps to AccountPackage.IdClient
		/// </summary>
		public esQueryItem IdClient
		{
			get	{ return new esQueryItem(this, AccountPackageMetadata.ColumnNames.IdClient, esSystemType.Long); }
		}			

        #endregion
		
        #region AccountPackageCreatedDate
        
		/// <summary>
		/// Maps to AccountPackage.AccountPackageCreatedDate
		/// </summary>
		public esQueryItem AccountPackageCreatedDate
		{
			get { return new esQueryItem(this, AccountPackageMetadata.ColumnNames.AccountPackageCreatedDate, esSystemType.DateTime); }
		}
			
        #endregion
		
        #region AccountPackageCreatedIdUser
        
		/// <summary>
		/// Maps to AccountPackage.AccountPackageCreatedIdUser
		/// </summary>
		public esQueryItem AccountPackageCreatedIdUser
		{
			get	{ return new esQueryItem(this, AccountPackageMetadata.ColumnNames.AccountPackageCreatedIdUser, esSystemType.Long); }
		}			

        #endregion
		
        #region AccountPackageStatus
        
		/// <summary>
		/// Maps to AccountPackage.AccountPackageStatus
		/// </summary>
		public esQueryItem AccountPackageStatus
		{
			get	{ return new esQueryItem(this, AccountPackageMetadata.ColumnNames.AccountPackageStatus, esSystemType.Int); }
		}			

        #endregion
		
        #region AccountPackageType
        
		/// <summary>
		/// Maps to AccountPackage.AccountPackageType
		/// </summary>
		public esQueryItem AccountPackageType
		{
			get	{ return new esQueryItem(this, AccountPackageMetadata.ColumnNames.AccountPackageType, esSystemType.Int); }
		}			

        #endregion
		
        #region AccountPackageTitle
        
		/// <summary>
		/// Maps to AccountPackage.AccountPackageTitle
		/// </summary>
		public esQueryItem AccountPackageTitle
		{
			get	{ return new esQueryItem(this, AccountPackageMetadata.ColumnNames.AccountPackageTitle, esSystemType.String); }
		}			

        #endregion
		
        #region AccountPackageUserName
        
		/// <summary>
		/// Maps to AccountPackage.AccountPackageUserName
		/// </summary>
		public esQueryItem AccountPackageUserName
		{
			get	{ return new esQueryItem(this, AccountPackageMetadata.ColumnNames.AccountPackageUserName, esSystemType.String); }
		}			

        #endregion
		
        #region AccountPackagePassword
        
		/// <summary>
		/// Maps to AccountPackage.AccountPackagePassword
		/// </summary>
		public esQueryItem AccountPackagePassword
		{
			get	{ return new esQueryItem(this, AccountPackageMetadata.ColumnNames.AccountPackagePassword, esSystemType.String); }
		}			

        #endregion
		
        #region AccountPackageToken
        
		/// <summary>
		/// Maps to AccountPackage.AccountPackageToken
		/// </summary>
		public esQueryItem AccountPackageToken
		{
			get	{ return new esQueryItem(this, AccountPackageMetadata.ColumnNames.AccountPackageToken, esSystemType.String); }
		}			

        #endregion
		
        #region AccountPackageRefreshToken
        
		/// <summary>
		/// Maps to AccountPackage.AccountPackageRefreshToken
		/// </summary>
		public esQueryItem AccountPackageRefreshToken
		{
			get	{ return new esQueryItem(this, AccountPackageMetadata.ColumnNames.AccountPackageRefreshToken, esSystemType.String); }
		}			

        #endregion
		
        #region AccountPackageTaxId
        
		/// <summary>
		/// Maps to AccountPackage.AccountPackageTaxId
		/// </summary>
		public esQueryItem AccountPackageTaxId
		{
			get	{ return new esQueryItem(this, AccountPackageMetadata.ColumnNames.AccountPackageTaxId, esSystemType.String); }
		}			

        #endregion
		
        #region AccountPackageTaxTitle
        
		/// <summary>
		/// Maps to AccountPackage.AccountPackageTaxTitle
		/// </summary>
		public esQueryItem AccountPackageTaxTitle
		{
			get	{ return new esQueryItem(this, AccountPackageMetadata.ColumnNames.AccountPackageTaxTitle, esSystemType.String); }
		}			

        #endregion
		
        #region AccountPackageIncomeAccountId
        
		/// <summary>
		/// Maps to AccountPackage.AccountPackageIncomeAccountId
		/// </summary>
		public esQueryItem AccountPackageIncomeAccountId
		{
			get	{ return new esQueryItem(this, AccountPackageMetadata.ColumnNames.AccountPackageIncomeAccountId, esSystemType.String); }
		}			

        #endregion
		
        #region AccountPackageIncomeAccountTitle
        
		/// <summary>
		/// Maps to AccountPackage.AccountPackageIncomeAccountTitle
		/// </summary>
		public esQueryItem AccountPackageIncomeAccountTitle
		{
			get	{ return new esQueryItem(this, AccountPackageMetadata.ColumnNames.AccountPackageIncomeAccountTitle, esSystemType.String); }
		}			

        #endregion
		
        #region AccountPackageExpenseAccountId
        
		/// <summary>
		/// Maps to AccountPackage.AccountPackageExpenseAccountId
		/// </summary>
		public esQueryItem AccountPackageExpenseAccountId
		{
			get	{ return new esQueryItem(this, AccountPackageMetadata.ColumnNames.AccountPackageExpenseAccountId, esSystemType.String); }
		}			

        #endregion
		
        #region AccountPackageExpenseAccountTitle
        
		/// <summary>
		/// Maps to AccountPackage.AccountPackageExpenseAccountTitle
		/// </summary>
		public esQueryItem AccountPackageExpenseAccountTitle
		{
			get	{ return new esQueryItem(this, AccountPackageMetadata.ColumnNames.AccountPackageExpenseAccountTitle, esSystemType.String); }
		}			

        #endregion
		
        #region AccountPackageCompanyId
        
		/// <summary>
		/// Maps to AccountPackage.AccountPackageCompanyId
		/// </summary>
		public esQueryItem AccountPackageCompanyId
		{
			get	{ return new esQueryItem(this, AccountPackageMetadata.ColumnNames.AccountPackageCompanyId, esSystemType.String); }
		}			

        #endregion
		
        #region AccountPackageCompanyTitle
        
		/// <summary>
		/// Maps to AccountPackage.AccountPackageCompanyTitle
		/// </summary>
		public esQueryItem AccountPackageCompanyTitle
		{
			get	{ return new esQueryItem(this, AccountPackageMetadata.ColumnNames.AccountPackageCompanyTitle, esSystemType.String); }
		}			

        #endregion
		
        #region AccountPackageLocation
        
		/// <summary>
		/// Maps to AccountPackage.AccountPackageLocation
		/// </summary>
		public esQueryItem AccountPackageLocation
		{
			get	{ return new esQueryItem(this, AccountPackageMetadata.ColumnNames.AccountPackageLocation, esSystemType.String); }
		}			

        #endregion
		
        #region AccountPackageExtraConfigDto
        
		/// <summary>
		/// Maps to AccountPackage.AccountPackageExtraConfigDto
		/// </summary>
		public esQueryItem AccountPackageExtraConfigDto
		{
			get	{ return new esQueryItem(this, AccountPackageMetadata.ColumnNames.AccountPackageExtraConfigDto, esSystemType.String); }
		}			

        #endregion
		
        #region AccountPackageOverrideItemRowsDescription
        
		/// <summary>
		/// Maps to AccountPackage.AccountPackageOverrideItemRowsDescription
		/// </summary>
		public esQueryItem AccountPackageOverrideItemRowsDescription
		{
			get	{ return new esQueryItem(this, AccountPackageMetadata.ColumnNames.AccountPackageOverrideItemRowsDescription, esSystemType.String); }
		}			

        #endregion
		
		#endregion
	}
}
