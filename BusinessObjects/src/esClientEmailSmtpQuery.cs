/*
 * Base dynamic query over the ClientEmailSmtp table: it selects a named SQL connection through
 * SessionData and exposes one esQueryItem per column for building conditions. The constructor
 * starts on the SQL1RO name. ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup and
 * ForceSQL1CAREWHENUSED each overwrite that name, so the last one called decides the connection.
 * The collection's Load reads forceDatabaseGroup to carry the group onto loaded entities, and
 * GetRecordCount runs a count through this same query and logs its timing.
 */
using System;
using EntitySpaces.DynamicQuery;
using DataAccess;
namespace BusinessObjects
{
	[Serializable]
	abstract public class esClientEmailSmtpQuery : EntitySpaces.Interfaces.esDynamicQuery
	{
		/// <summary>
		/// Zero until ForceDataBaseGroup sets it; ReadWriteDb and ReadOnlyForceDb pass its current
		/// value, so it affects their name only if ForceDataBaseGroup ran first.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		#region Constructor
		public esClientEmailSmtpQuery()
		{
			// Runs after the field initializer, so the group passed here is always 0.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, forceDatabaseGroup, "ClientEmailSmtp", "Constructor");
		}

		public void ReadWriteDb()
		{
			// Switches to the SQL1 name with the current group, leaving forceDatabaseGroup
			// unchanged.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ClientEmailSmtp", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup, "ClientEmailSmtp", "ReadOnlyForceDb");
		}

		/// <summary>
		/// Sets the group and also switches to the SQL1 name, replacing an earlier ReadOnlyForceDb
		/// choice.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;

			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ClientEmailSmtp", "ForceDataBaseGroup");
		}

		public void ForceSQL1CAREWHENUSED()
		{
			// Passes 0 instead of forceDatabaseGroup, so a group set earlier is left out of the
			// name but stays in the field that the collection's Load reads.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "ClientEmailSmtp", "ForceSQL1CAREWHENUSED");
		}
		#endregion

		#region GetRecordCount
		/// <summary>
		///	DALVERIX SYSTEM - GetRecordCount
		/// </summary>
		/// <returns></returns>
		public int GetRecordCount()
		{
			DateTime logTimerStart = System.DateTime.UtcNow;

			// CountAll is reset afterwards so the same query can still load rows; if ExecuteScalar
			// throws, it stays true.
			this.es.CountAll = true;
			// Unboxing to int throws InvalidCastException if the scalar is not a boxed int.
			int count = (int)this.ExecuteScalar();
			this.es.CountAll = false;

			DateTime logTimerEnd = System.DateTime.UtcNow;
			ClientEmailSmtp.LogDatabasePerformance(logTimerStart, logTimerEnd,
				QueryTypes.RecordCount, count, this.es.LastQuery);

			return count;
		}
		#endregion

		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return ClientEmailSmtpMetadata.Meta();
			}
		}

		/// <summary>
		/// Each getter returns a new esQueryItem bound to this query, with the column name and
		/// esSystemType used in ClientEmailSmtpMetadata; for example, IdClientEmailSmtp as Int64.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem IdClientEmailSmtp
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdClientEmailSmtp", esSystemType.Int64);
			}
		}

		public EntitySpaces.DynamicQuery.esQueryItem ClientEmailSmtpServer
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ClientEmailSmtpServer", esSystemType.String);
			}
		}

		public EntitySpaces.DynamicQuery.esQueryItem ClientEmailSmtpReqAuth
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ClientEmailSmtpReqAuth", esSystemType.Boolean);
			}
		}

		public EntitySpaces.DynamicQuery.esQueryItem ClientEmailSmtpUsername
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ClientEmailSmtpUsername", esSystemType.String);
			}
		}

		public EntitySpaces.DynamicQuery.esQueryItem ClientEmailSmtpPassword
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ClientEmailSmtpPassword", esSystemType.String);
			}
		}

		public EntitySpaces.DynamicQuery.esQueryItem ClientEmailSmtpDefaultFromAddress
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ClientEmailSmtpDefaultFromAddress", esSystemType.String);
			}
		}

		public EntitySpaces.DynamicQuery.esQueryItem ClientEmailSmtpStatus
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ClientEmailSmtpStatus", esSystemType.Int32);
			}
		}

		public EntitySpaces.DynamicQuery.esQueryItem ClientEmailSmtpTitle
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ClientEmailSmtpTitle", esSystemType.String);
			}
		}

		/// <summary>
		/// IdClient is nullable in the metadata, and under SQL comparison rules an equality
		/// condition does not match rows where it is null.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem IdClient
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdClient", esSystemType.Int64);
			}
		}

		public EntitySpaces.DynamicQuery.esQueryItem ClientEmailSmtpCreatedIdUser
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ClientEmailSmtpCreatedIdUser", esSystemType.Int64);
			}
		}

		public EntitySpaces.DynamicQuery.esQueryItem ClientEmailSmtpCreatedDate
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ClientEmailSmtpCreatedDate", esSystemType.DateTime);
			}
		}

		public EntitySpaces.DynamicQuery.esQueryItem ClientEmailSmtpPort
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ClientEmailSmtpPort", esSystemType.Int32);
			}
		}

		public EntitySpaces.DynamicQuery.esQueryItem ClientEmailSmtpDefaultFromDisplayName
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ClientEmailSmtpDefaultFromDisplayName", esSystemType.String);
			}
		}

		public EntitySpaces.DynamicQuery.esQueryItem ClientEmailSmtpSsl
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ClientEmailSmtpSsl", esSystemType.Boolean);
			}
		}

	}
}
