/*
 * Builds queries against User columns and chooses which named connection each query runs on. The
 * constructor starts on the read-only kind with group 0. ReadWriteDb, ReadOnlyForceDb,
 * ForceDataBaseGroup and ForceSQL1CAREWHENUSED each replace the whole connection name with one
 * built by session data from a connection kind and a group number. Only ForceDataBaseGroup stores
 * a new group, and it also switches to the read-write kind, so whichever method runs last sets the
 * connection used. The collection reads forceDatabaseGroup after loading a query, to pass the
 * group on to itself and its entities. GetRecordCount runs the query as a count and logs its
 * timing.
 */
using System;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	#region esUserQuery
	[Serializable]
	abstract public class esUserQuery : esDynamicQuery
	{
		/// <summary>
		/// Group used by every connection-name lookup except ForceSQL1CAREWHENUSED. It is internal
		/// so the collection's Load can read it.
		/// </summary>
		internal int forceDatabaseGroup = 0;
	
		public esUserQuery()
		{
			// Starts on SQL1RO with group 0, because the field initializer has already run.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "User", "Constructor");
		}
		
		// Use this when you run insert/update/delete as in main/parallel sleeping states, avoid npgsql throug warning
		public void ReadWriteDb()
		{
			// Keeps the current group and changes only the connection kind to SQL1.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "User", "ReadWriteDb");
		}
		
		public void ReadOnlyForceDb()
		{
			// Combines SQL1RO_Force with the stored group. For example, after
			// ForceDataBaseGroup(2) this yields the read-only-force name for group 2.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "User", "ReadOnlyForceDb");
		}		
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			// Also switches the kind to SQL1. Calling ForceDataBaseGroup(2) after ReadOnlyForceDb
			// leaves the query on SQL1 with group 2, not read-only.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "User", "ForceDataBaseGroup");
		}
		
		public void ForceSQL1CAREWHENUSED()
		{
			// Passes 0 as the group and leaves the field unchanged, so a group set earlier is
			// ignored for this name but is still copied by the collection's Load.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "User", "ForceSQL1CAREWHENUSED");
		}		
		
		protected override IMetadata Meta
		{
			get	{ return UserMetadata.Meta(); }
		}	
		
		public int GetRecordCount()
		{
			DateTime utc0 = DateTime.UtcNow;
			// CountAll is on only around the scalar call and is turned off afterwards, so the same
			// query can still load rows. If ExecuteScalar throws, the reset is skipped and
			// CountAll stays on.
			this.es.CountAll = true;
			int temp = (int)this.ExecuteScalar();				
			this.es.CountAll = false;
			
			DateTime utc1 = DateTime.UtcNow;	
			// LastQuery here is the count statement just run, and temp is logged as the row
			// figure.
			BusinessObjects.User.LogDatabasePerformance(utc0, utc1, DataAccess.QueryTypes.RecordCount, temp, this.es.LastQuery);		
			return temp;
		}
		
		/// <summary>
		/// Each column property returns a new esQueryItem bound to this query, carrying the column
		/// name and its esSystemType for use in conditions, selects and ordering.
		/// </summary>
		public esQueryItem IdUser
		{
			get { return new esQueryItem(this, "IdUser", esSystemType.Int64); }
		}
		
		public esQueryItem IdUserAsp
		{
			get { return new esQueryItem(this, "IdUserAsp", esSystemType.String); }
		}
		
		public esQueryItem UserEmailAddress
		{
			get { return new esQueryItem(this, "UserEmailAddress", esSystemType.String); }
		}
		
		public esQueryItem UserFirstName
		{
			get { return new esQueryItem(this, "UserFirstName", esSystemType.String); }
		}
		
		public esQueryItem UserLastName
		{
			get { return new esQueryItem(this, "UserLastName", esSystemType.String); }
		}
		
		public esQueryItem UserMobileNumber
		{
			get { return new esQueryItem(this, "UserMobileNumber", esSystemType.String); }
		}
		
		public esQueryItem UserCreatedDate
		{
			get { return new esQueryItem(this, "UserCreatedDate", esSystemType.DateTime); }
		}
		
		public esQueryItem UserLastLogin
		{
			get { return new esQueryItem(this, "UserLastLogin", esSystemType.DateTime); }
		}
		
		public esQueryItem UserLastActivity
		{
			get { return new esQueryItem(this, "UserLastActivity", esSystemType.DateTime); }
		}
		
		/// <summary>
		/// UserStatus and UserTogglId are Int32, while id columns such as IdUser and
		/// UserLastIdClient are Int64.
		/// </summary>
		public esQueryItem UserStatus
		{
			get { return new esQueryItem(this, "UserStatus", esSystemType.Int32); }
		}
		
		public esQueryItem UserLastIdClient
		{
			get { return new esQueryItem(this, "UserLastIdClient", esSystemType.Int64); }
		}
		
		public esQueryItem UserCrc
		{
			get { return new esQueryItem(this, "UserCrc", esSystemType.String); }
		}
		
		public esQueryItem UserShortName
		{
			get { return new esQueryItem(this, "UserShortName", esSystemType.String); }
		}
		
		/// <summary>
		/// Latitude and longitude are declared as esSystemType.String, not as numbers, so values
		/// used with them are typed as strings.
		/// </summary>
		public esQueryItem UserLastKnownLat
		{
			get { return new esQueryItem(this, "UserLastKnownLat", esSystemType.String); }
		}
		
		public esQueryItem UserLastKnownLong
		{
			get { return new esQueryItem(this, "UserLastKnownLong", esSystemType.String); }
		}
		
		public esQueryItem UserLastKnownLocationTime
		{
			get { return new esQueryItem(this, "UserLastKnownLocationTime", esSystemType.DateTime); }
		}
		
		public esQueryItem UserLastKnownLocationCrc
		{
			get { return new esQueryItem(this, "UserLastKnownLocationCrc", esSystemType.String); }
		}
		
		public esQueryItem UserCurrentIdZone
		{
			get { return new esQueryItem(this, "UserCurrentIdZone", esSystemType.Int64); }
		}
		
		public esQueryItem UserTimeZone
		{
			get { return new esQueryItem(this, "UserTimeZone", esSystemType.String); }
		}
		
		public esQueryItem UserItSupportOnly
		{
			get { return new esQueryItem(this, "UserItSupportOnly", esSystemType.Boolean); }
		}
		
		public esQueryItem UserLastLoginUrl
		{
			get { return new esQueryItem(this, "UserLastLoginUrl", esSystemType.String); }
		}
		
		public esQueryItem UserEmployeeCode
		{
			get { return new esQueryItem(this, "UserEmployeeCode", esSystemType.String); }
		}
		
		public esQueryItem UserChatGroups
		{
			get { return new esQueryItem(this, "UserChatGroups", esSystemType.String); }
		}
		
		public esQueryItem UserTermsOfServiceAcceptance
		{
			get { return new esQueryItem(this, "UserTermsOfServiceAcceptance", esSystemType.DateTime); }
		}
		
		public esQueryItem UserTermsOfServiceInfo
		{
			get { return new esQueryItem(this, "UserTermsOfServiceInfo", esSystemType.String); }
		}
		
		public esQueryItem GoogleTwoFactorEnabled
		{
			get { return new esQueryItem(this, "GoogleTwoFactorEnabled", esSystemType.Boolean); }
		}
		
		public esQueryItem GoogleTwoFactorSecretKey
		{
			get { return new esQueryItem(this, "GoogleTwoFactorSecretKey", esSystemType.String); }
		}
		
		public esQueryItem GoogleTwoFactorRequired
		{
			get { return new esQueryItem(this, "GoogleTwoFactorRequired", esSystemType.Boolean); }
		}
		
		public esQueryItem UserTogglId
		{
			get { return new esQueryItem(this, "UserTogglId", esSystemType.Int32); }
		}
		
		public esQueryItem UserBiCrc
		{
			get { return new esQueryItem(this, "UserBiCrc", esSystemType.String); }
		}
		
		public esQueryItem UserForceArchiveDatabaseGroup
		{
			get { return new esQueryItem(this, "UserForceArchiveDatabaseGroup", esSystemType.Int32); }
		}
		
		public esQueryItem PlivoEndpoint
		{
			get { return new esQueryItem(this, "PlivoEndpoint", esSystemType.String); }
		}
		
		public esQueryItem DuoUserName
		{
			get { return new esQueryItem(this, "DuoUserName", esSystemType.String); }
		}
		
		public esQueryItem DuoTxnId
		{
			get { return new esQueryItem(this, "DuoTxnId", esSystemType.String); }
		}
		
		public esQueryItem UserLastKnownIdVehicle
		{
			get { return new esQueryItem(this, "UserLastKnownIdVehicle", esSystemType.Int64); }
		}
		
		/// <summary>
		/// Boolean flags such as this one, UserItSupportOnly and the two-factor columns use
		/// esSystemType.Boolean.
		/// </summary>
		public esQueryItem UserForcePwdReset
		{
			get { return new esQueryItem(this, "UserForcePwdReset", esSystemType.Boolean); }
		}
	}
	#endregion
}
