using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esInvoiceCommentQuery : esDynamicQuery
	{
	    internal int forceDatabaseGroup;

		public esInvoiceCommentQuery()
		{
			// Queries default to the read-only group, unlike entities and collections, which
			// default to SQL1.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "InvoiceComment", "Constructor");
		}

		/// <summary>
		/// ReadWriteDb-> Forces the Database Call to use the writable database (Readonly DB's exist because
		/// due to hardware and budget contraints a single server cannot be sufficient to manage
		/// the DB in terms of performance due to the number of users and consequronetly
		/// the volume of use.) Use this if you want to use the database for Read Only (ReadWriteDb)
		/// but not for Write (readonly).
		/// 
		/// Use this assignment ReadWriteDb when you are saving an entity - you read and write to the DB
		/// to complete the operation.
		/// 
		/// </summary>
		public void ReadWriteDb()
		{
			// The current forced group is passed through, so call ForceDataBaseGroup first if both
			// are needed; calling it afterwards resets the name to SQL1 with that group.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "InvoiceComment", "ReadWriteDb");
		}
		
		/// <summary>
		/// ReadOnlyForceDb-> Forces the Database call to use the read only database so 
		/// you can write a unhousual query without writing an additional ssp that uses 
		/// read only; there are exceptions on when this should be used - it may be depreciated
		/// in the future. some databases may share the read instead of the write queue. If you
		/// want to perform a write operation using a certain FROM or WHERE statement after you
		/// call ReadOnlyForceDb make sure to call ReadWriteDb on the query
		/// </summary>
		public void ReadOnlyForceDb()
		{
			// A later ForceDataBaseGroup or ReadWriteDb call replaces this routing, because each
			// one rewrites the same connection name.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "InvoiceComment", "ReadOnlyForceDb");
		}
		
		/// <summary>
		/// TempForceDataBaseGroup-> Forces the database call to use the database At That index; this is to overrride the hiararch
		/// used for load balancing, and is in use to force call to database with unreplicated data
		/// </summary>
		/// <param name="databaseGroupEnumVal">Database Group Enum Value, cast the enum to an integer</param>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
				this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "InvoiceComment", "ForceDataBaseGroup");
		}
		
		/// <summary>
		/// ForceSQL1CAREWHENUSED- 99.99% of the time this isn't a good idea ( except in mass write scenarios, such as a batch)
		/// Not all databases are readonly, and some databases share the readonly and readwrite queues this 
		/// will force a corrupted data
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			// The group is always passed as zero here, ignoring any forced group already set on
			// this query.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "InvoiceComment", "ForceSQL1CAREWHENUSED");
		}

		#region Helper Functions
		protected override IMetadata Meta
		{
			get
			{
				return InvoiceCommentMetadata.Meta();
			}
		}

		public int GetRecordCount()
		{
			DateTime dtStart = DateTime.UtcNow;
			// CountAll is set back to false after the scalar call so the same query can still load
			// rows. If ExecuteScalar throws, the flag stays true.
			this.es.CountAll = true;
			// The boxed result is cast to int, so a count type other than int throws
			// InvalidCastException.
			int count = (int)this.ExecuteScalar();
			this.es.CountAll = false;

			DateTime dtEnd = DateTime.UtcNow;
			BusinessObjects.InvoiceComment.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);

			return count;
		}
		#endregion
		
		#region Dynamic Query Methods
		public esQueryItem IdInvoiceComment
		{
			get
			{
				return new esQueryItem(this, InvoiceCommentMetadata.ColumnNames.IdInvoiceComment, esSystemType.Int64);
			}
		}
		
		public esQueryItem IdInvoice
		{
			get
			{
				return new esQueryItem(this, InvoiceCommentMetadata.ColumnNames.IdInvoice, esSystemType.Int64);
			}
		}
		
		public esQueryItem IdClient
		{
			get
			{
				return new esQueryItem(this, InvoiceCommentMetadata.ColumnNames.IdClient, esSystemType.Int64);
			}
		}
		
		public esQueryItem InvoiceCommentDate
		{
			get
			{
				return new esQueryItem(this, InvoiceCommentMetadata.ColumnNames.InvoiceCommentDate, esSystemType.DateTime);
			}
		}
		
		public esQueryItem InvoiceCommentIdUser
		{
			get
			{
				return new esQueryItem(this, InvoiceCommentMetadata.ColumnNames.InvoiceCommentIdUser, esSystemType.Int64);
			}
		}
		
		public esQueryItem InvoiceCommentStatus
		{
			get
			{
				return new esQueryItem(this, InvoiceCommentMetadata.ColumnNames.InvoiceCommentStatus, esSystemType.Int32);
			}
		}
		
		public esQueryItem InvoiceCommentType
		{
			get
			{
				return new esQueryItem(this, InvoiceCommentMetadata.ColumnNames.InvoiceCommentType, esSystemType.Int32);
			}
		}
		
		public esQueryItem InvoiceCommentDateIdTimeZone
		{
			get
			{
				return new esQueryItem(this, InvoiceCommentMetadata.ColumnNames.InvoiceCommentDateIdTimeZone, esSystemType.Int64);
			}
		}
		
		public esQueryItem InvoiceCommentIsPrivate
		{
			get
			{
				return new esQueryItem(this, InvoiceCommentMetadata.ColumnNames.InvoiceCommentIsPrivate, esSystemType.Boolean);
			}
		}
		
		public esQueryItem InvoiceComment
		{
			get
			{
				return new esQueryItem(this, InvoiceCommentMetadata.ColumnNames.InvoiceComment, esSystemType.String);
			}
		}
		#endregion

	}
}
