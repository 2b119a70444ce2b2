using System;
using System.Data.Common;
using System.Text.RegularExpressions;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;


namespace BusinessObjects
{
	/// <summary>
	/// Query base for the SecurityRole table. Connection selection happens on construction and can
	/// be changed by the ReadWriteDb, ReadOnlyForceDb and ForceDataBaseGroup methods, so the last
	/// of these called decides the connection.
	/// </summary>
	[Serializable]
	abstract public class esSecurityRoleQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get
			{
				return SecurityRoleMetadata.Meta();
			}
		}
	
	
		/// <summary>
		/// Zero while constructing, so the constructor always resolves the connection with group 0;
		/// a forced group only takes effect once ForceDataBaseGroup runs.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		public esSecurityRoleQuery()
		{
			// Only the ReadLimited and ReadWrite Databases can be used here
			// Never use Force as ForceDataBaseGroup will be called after the constructor completes
			// Default to the ReadOnly DataBase for that Group
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup,"SecurityRole","Constructor");
		}


		/// <summary>
		/// Switches to the SQL1 connection for the current group. Call this after
		/// ForceDataBaseGroup if both are needed, since this reads forceDatabaseGroup as it stands.
		/// </summary>
		public void ReadWriteDb()
		{
			// Use this to force the ReadLimited and ReadWrite Databases
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,this.forceDatabaseGroup,"SecurityRole","ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			// Use this to force the Read Database
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force,this.forceDatabaseGroup,"SecurityRole","ReadOnlyForceDb");;
		}

		/// <summary>
		/// Stores the group and reselects with SQL1, so any earlier read-only choice is replaced by
		/// the read-write connection for that group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,this.forceDatabaseGroup,"SecurityRole","ForceDataBaseGroup");
		}
			
		/// <summary>
		/// Passes group 0 rather than forceDatabaseGroup, so a group set earlier is ignored for
		/// this connection, though the field keeps its value.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			// VERY DANGEROUS - ONLY USE IF YOU FULLY UNDERSTAND ITS PURPOSE
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force,0,"SecurityRole","ForceSQL1CAREWHENUSED");
		}

		/// <summary>
		/// Counts all rows matching the query and logs the timing. CountAll is switched off again
		/// before returning, so the same query can then be loaded normally; if ExecuteScalar
		/// throws, CountAll stays true.
		/// </summary>
		public int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;
			this.es.CountAll = true;
			// The scalar result is cast straight to int; a count that does not fit in an int, or a
			// null result, makes this cast throw.
			int recordCount = (int)this.ExecuteScalar();
			this.es.CountAll = false;
			DateTime end = DateTime.UtcNow;
			SecurityRole.LogDatabasePerformance(start,end,DataAccess.QueryTypes.RecordCount,recordCount,this.es.LastQuery);
			return recordCount;
		}

		#region Parameters Members
		
				#region IdSecurityRole
				
					/// <summary>
					/// Maps to SecurityRole.IdSecurityRole
					/// </summary>
					public esQueryItem IdSecurityRole
					{
					  get
					  {
						return new esQueryItem(this, SecurityRoleMetadata.ColumnNames.IdSecurityRole, esSystemType.Int64);
					  }
					} 
				
				#endregion
												
				#region SecurityRoleName
				
					/// <summary>
					/// Maps to SecurityRole.SecurityRoleName
					/// </summary>
					public esQueryItem SecurityRoleName
					{
					  get
					  {
						return new esQueryItem(this, SecurityRoleMetadata.ColumnNames.SecurityRoleName, esSystemType.String);
					  }
					} 
				
				#endregion
												
				#region SecurityRoleCreatedDate
				
					/// <summary>
					/// Maps to SecurityRole.SecurityRoleCreatedDate
					/// </summary>
					public esQueryItem SecurityRoleCreatedDate
					{
					  get
					  {
						return new esQueryItem(this, SecurityRoleMetadata.ColumnNames.SecurityRoleCreatedDate, esSystemType.DateTime);
					  }
					} 
				
				#endregion
												
				#region SecurityRoleCreatedIdUser
				
					/// <summary>
					/// Maps to SecurityRole.SecurityRoleCreatedIdUser
					/// </summary>
					public esQueryItem SecurityRoleCreatedIdUser
					{
					  get
					  {
						return new esQueryItem(this, SecurityRoleMetadata.ColumnNames.SecurityRoleCreatedIdUser, esSystemType.Int64);
					  }
					} 
				
				#endregion
												
				#region IdClient
				
					/// <summary>
					/// Maps to SecurityRole.IdClient
					/// </summary>
					public esQueryItem IdClient
					{
					  get
					  {
						return new esQueryItem(this, SecurityRoleMetadata.ColumnNames.IdClient, esSystemType.Int64);
					  }
					} 
				
				#endregion
												
				#region SecurityRoleDefaultSecurityValue
				
					/// <summary>
					/// Maps to SecurityRole.SecurityRoleDefaultSecurityValue
					/// </summary>
					public esQueryItem SecurityRoleDefaultSecurityValue
					{
					  get
					  {
						return new esQueryItem(this, SecurityRoleMetadata.ColumnNames.SecurityRoleDefaultSecurityValue, esSystemType.Int32);
					  }
					} 
				
				#endregion
												
				#region SecurityRoleEnabled
				
					/// <summary>
					/// Maps to SecurityRole.SecurityRoleEnabled
					/// </summary>
					public esQueryItem SecurityRoleEnabled
					{
					  get
					  {
						return new esQueryItem(this, SecurityRoleMetadata.ColumnNames.SecurityRoleEnabled, esSystemType.Boolean);
					  }
					} 
				
				#endregion
												
				#region SecurityRowDefaultMenuSecurityValue
				
					/// <summary>
					/// Maps to SecurityRole.SecurityRowDefaultMenuSecurityValue
					/// </summary>
					public esQueryItem SecurityRowDefaultMenuSecurityValue
					{
					  get
					  {
						return new esQueryItem(this, SecurityRoleMetadata.ColumnNames.SecurityRowDefaultMenuSecurityValue, esSystemType.Int32);
					  }
					} 
				
				#endregion
								
		#endregion
		
	}
}
