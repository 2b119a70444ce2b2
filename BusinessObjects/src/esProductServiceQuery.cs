/*
 * Base query for ProductService, with connection switching and typed column accessors. The
 * constructor starts on the SQL1RO connection. ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup
 * and ForceSQL1CAREWHENUSED each replace the connection name via SessionData, so the last one
 * called wins. The collection's Load reads forceDatabaseGroup to carry the group over, and
 * GetRecordCount runs a count and logs its timing.
 */
using System;
using System.Data.SqlTypes;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esProductServiceQuery : esDynamicQuery
	{
		/// <summary>
		/// Group used in connection names; only ForceDataBaseGroup changes it, and the collection's
		/// Load copies it.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		public esProductServiceQuery() : base()
		{
			// The group is still 0 here because the field initializer has just run.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, this.forceDatabaseGroup, "ProductService", "Constructor");
		}

		public void ReadWriteDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ProductService", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, this.forceDatabaseGroup, "ProductService", "ReadOnlyForceDb");
		}

		/// <summary>
		/// Also switches to SQL1, replacing any read-only choice made earlier; call ReadOnlyForceDb
		/// afterwards to keep the group but use SQL1RO_Force.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ProductService", "ForceDataBaseGroup");
		}

		public void ForceSQL1CAREWHENUSED()
		{
			// Always passes group 0 and leaves forceDatabaseGroup unchanged, so later calls to the
			// other methods still use the stored group.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "ProductService", "ForceSQL1CAREWHENUSED");
		}

		protected override IMetadata Meta
		{
			get
			{
				return ProductServiceMetadata.Meta();
			}
		}

		public int GetRecordCount()
		{
			System.DateTime start = System.DateTime.UtcNow;
			// CountAll is turned off again after the scalar call, so the same query can still be
			// loaded as rows.
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			this.es.CountAll = false;
			System.DateTime stop = System.DateTime.UtcNow;
			ProductService.LogDatabasePerformance(start, stop, QueryTypes.RecordCount, count, this.es.LastQuery);

			return count;
		}

		#region Auto Generated Query Properties

		/// <summary>
		/// Each accessor returns a new esQueryItem tied to this query. Its name and esSystemType
		/// must match the column in ProductServiceMetadata.
		/// </summary>
		public esQueryItem IdProductService
		{
			get
			{
				return new esQueryItem(this, "IdProductService", esSystemType.Int64);
			}
		}

		public esQueryItem IdClient
		{
			get
			{
				return new esQueryItem(this, "IdClient", esSystemType.Int64);
			}
		}

		public esQueryItem ProductServiceStatus
		{
			get
			{
				return new esQueryItem(this, "ProductServiceStatus", esSystemType.Int32);
			}
		}

		public esQueryItem ProductServerCreatedDate
		{
			get
			{
				return new esQueryItem(this, "ProductServerCreatedDate", esSystemType.DateTime);
			}
		}

		public esQueryItem ProductServiceCreatedIdUser
		{
			get
			{
				return new esQueryItem(this, "ProductServiceCreatedIdUser", esSystemType.Int64);
			}
		}

		public esQueryItem ProductServiceTitle
		{
			get
			{
				return new esQueryItem(this, "ProductServiceTitle", esSystemType.String);
			}
		}

		public esQueryItem ProductServiceCode
		{
			get
			{
				return new esQueryItem(this, "ProductServiceCode", esSystemType.String);
			}
		}

		public esQueryItem ProductServiceDefaultWeight
		{
			get
			{
				return new esQueryItem(this, "ProductServiceDefaultWeight", esSystemType.Decimal);
			}
		}

		public esQueryItem ProductServiceDescription
		{
			get
			{
				return new esQueryItem(this, "ProductServiceDescription", esSystemType.String);
			}
		}

		public esQueryItem ProductServiceType
		{
			get
			{
				return new esQueryItem(this, "ProductServiceType", esSystemType.Int32);
			}
		}

		public esQueryItem GroupParentIdProductService
		{
			get
			{
				return new esQueryItem(this, "GroupParentIdProductService", esSystemType.Int64);
			}
		}

		public esQueryItem ProductServiceAka
		{
			get
			{
				return new esQueryItem(this, "ProductServiceAka", esSystemType.String);
			}
		}

		public esQueryItem ProductServiceDefaultSalePrice
		{
			get
			{
				return new esQueryItem(this, "ProductServiceDefaultSalePrice", esSystemType.Decimal);
			}
		}

		public esQueryItem ProductServiceDefaultCostPrice
		{
			get
			{
				return new esQueryItem(this, "ProductServiceDefaultCostPrice", esSystemType.Decimal);
			}
		}

		public esQueryItem ProductServicePriority
		{
			get
			{
				return new esQueryItem(this, "ProductServicePriority", esSystemType.Int32);
			}
		}
		#endregion
		
	}
}
