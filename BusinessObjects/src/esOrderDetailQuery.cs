using System;
using System.Data.Common;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;
using BusinessObjects;

namespace BusinessObjects
{
	/// <summary>
	/// Generated query base for OrderDetail. By default it reads through the SQL1RO read
	/// connection, while the collection uses SQL1, so a query passed to Load reads from the
	/// read-only side unless it is redirected.
	/// </summary>
	[Serializable]
	abstract public class esOrderDetailQuery : esDynamicQuery
	{
		public esOrderDetailQuery()
		{
			// forceDatabaseGroup still holds its initializer value of 0 here, so the constructor
			// always resolves the default group.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "OrderDetail", "Constructor");
		}

		/// <summary>
		/// <para>Forces the User to Read From the Real-Time Write Database</para>
		/// <para>Transaction Databases defined in your SessionData
		///     <list type="number">
		///         <item><description>SQL1</description></item>
		///         <item><description>SQL2</description></item>
		///         <item><description>SQL3</description></item>
		///     </list>
		/// </para>
		/// </summary>
		public void ReadWriteDb()
		{
			// Uses SQL1 for reads that must see committed writes straight away, and keeps the
			// current group.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "OrderDetail", "ReadWriteDb");
		}

		/// <summary>
		/// <para>Forces the User to Read From the Real-Time Read Only Database</para>
		/// <para>Transaction Databases defined in your SessionData
		///     <list type="number">
		///         <item><description>SQL1</description></item>
		///         <item><description>SQL2</description></item>
		///         <item><description>SQL3</description></item>
		///     </list>
		/// </para>
		/// </summary>
		public void ReadOnlyForceDb()
		{
			// Same idea as ReadWriteDb, but it uses the SQL1RO_Force connection key and keeps the
			// current group.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "OrderDetail", "ReadOnlyForceDb");
		}

		/// <summary>
		/// 	If more than one transaction database is used, use this method,
		///     to make sure the database to use is specified correctly. This value is
		/// 	used application wide
		/// 
		/// 	Transaction Databases defined in your SessionData
		///  	<list type="number">
		///  		<item>
		///  			<description>SQL1</description>
		///  		</item>
		/// 		<item>
		///			<description>SQL2</description>
		///  		</item>
		/// 		<item>
		///			<description>SQL3</description>
		///  		</item>
		///  	</list>
		/// </summary>
		/// <param name="databaseGroupEnumVal">
		///		Use the enumerations defined on your type-safe SessionData
		/// </param>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The group is stored before the name is resolved. This sets the connection to SQL1,
			// which discards an earlier ReadOnlyForceDb or the default read-only choice.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "OrderDetail", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Always resolves with group 0, ignoring any forced group, and leaves forceDatabaseGroup
		/// unchanged, so a later ForceDataBaseGroup or a collection Load still sees the old group.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "OrderDetail", "ForceSQL1CAREWHENUSED");
		}

		/// <summary>
		/// Read by the collection's Load to carry the routing over to loaded entities; 0 means no
		/// group was forced.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		protected override IMetadata Meta
		{
			get
			{
				return OrderDetailMetadata.Meta();
			}
		}	

        /// <summary>
		/// <para>Returns the record count that is returned when the are applied to the Query.</para>/// </summary>
		/// <returns>Returns an Integer which represents the number of records that
		/// will be returned when the Query is executed.</returns>
        public int GetRecordCount()
        {
            DateTime start = DateTime.UtcNow;

			this.es.CountAll = true;
			// If ExecuteScalar throws, CountAll stays true and a later Load on this query would
			// count instead of fetch.
			int count = (int)this.ExecuteScalar();
			this.es.CountAll = false;

            DateTime end = DateTime.UtcNow;
            OrderDetail.LogDatabasePerformance(start, end, QueryTypes.RecordCount, count, this.es.LastQuery);

            return count;
        }
	
		/// <summary>
		/// Maps to OrderDetail.IdOrderDetail
		/// </summary>
		public esQueryItem IdOrderDetail
		{
			get
			{
				return new esQueryItem(this, OrderDetailMetadata.ColumnNames.IdOrderDetail, esSystemType.Int64);
			}
		}
		
		/// <summary>
		/// Maps to OrderDetail.IdOrder
		/// </summary>
		public esQueryItem IdOrder
		{
			get
			{
				return new esQueryItem(this, OrderDetailMetadata.ColumnNames.IdOrder, esSystemType.Int64);
			}
		}
		
		/// <summary>
		/// Maps to OrderDetail.IdStockServiceItem
		/// </summary>
		public esQueryItem IdStockServiceItem
		{
			get
			{
				return new esQueryItem(this, OrderDetailMetadata.ColumnNames.IdStockServiceItem, esSystemType.Int64);
			}
		}
		
		/// <summary>
		/// Maps to OrderDetail.QuantityOrdered
		/// </summary>
		public esQueryItem QuantityOrdered
		{
			get
			{
				return new esQueryItem(this, OrderDetailMetadata.ColumnNames.QuantityOrdered, esSystemType.Double);
			}
		}
		
		/// <summary>
		/// Maps to OrderDetail.Weight
		/// </summary>
		public esQueryItem Weight
		{
			get
			{
				// Weight is Int32 while the length, width and height dimensions are Double, so
				// weight comparisons take integer values.
				return new esQueryItem(this, OrderDetailMetadata.ColumnNames.Weight, esSystemType.Int32);
			}
		}
		
		/// <summary>
		/// Maps to OrderDetail.Length
		/// </summary>
		public esQueryItem Length
		{
			get
			{
				return new esQueryItem(this, OrderDetailMetadata.ColumnNames.Length, esSystemType.Double);
			}
		}
		
		/// <summary>
		/// Maps to OrderDetail.Width
		/// </summary>
		public esQueryItem Width
		{
			get
			{
				return new esQueryItem(this, OrderDetailMetadata.ColumnNames.Width, esSystemType.Double);
			}
		}
		
		/// <summary>
		/// Maps to OrderDetail.Height
		/// </summary>
		public esQueryItem Height
		{
			get
			{
				return new esQueryItem(this, OrderDetailMetadata.ColumnNames.Height, esSystemType.Double);
			}
		}
		
		/// <summary>
		/// Maps to OrderDetail.Reference
		/// </summary>
		public esQueryItem Reference
		{
			get
			{
				return new esQueryItem(this, OrderDetailMetadata.ColumnNames.Reference, esSystemType.String);
			}
		}
		
		/// <summary>
		/// Maps to OrderDetail.OrderDetailDescription
		/// </summary>
		public esQueryItem OrderDetailDescription
		{
			get
			{
				return new esQueryItem(this, OrderDetailMetadata.ColumnNames.OrderDetailDescription, esSystemType.String);
			}
		}
		
		/// <summary>
		/// Maps to OrderDetail.OrderDetailComments
		/// </summary>
		public esQueryItem OrderDetailComments
		{
			get
			{
				return new esQueryItem(this, OrderDetailMetadata.ColumnNames.OrderDetailComments, esSystemType.String);
			}
		}
		
		/// <summary>
		/// Maps to OrderDetail.OrderDetailLocation
		/// </summary>
		public esQueryItem OrderDetailLocation
		{
			get
			{
				return new esQueryItem(this, OrderDetailMetadata.ColumnNames.OrderDetailLocation, esSystemType.String);
			}
		}
		
		/// <summary>
		/// Maps to OrderDetail.OrderDetailCompleteComments
		/// </summary>
		public esQueryItem OrderDetailCompleteComments
		{
			get
			{
				return new esQueryItem(this, OrderDetailMetadata.ColumnNames.OrderDetailCompleteComments, esSystemType.String);
			}
		}
		
		/// <summary>
		/// Maps to OrderDetail.OrderDetailStatus
		/// </summary>
		public esQueryItem OrderDetailStatus
		{
			get
			{
				return new esQueryItem(this, OrderDetailMetadata.ColumnNames.OrderDetailStatus, esSystemType.Int32);
			}
		}
		
		/// <summary>
		/// Maps to OrderDetail.OrderDetailCreatedDate
		/// </summary>
		public esQueryItem OrderDetailCreatedDate
		{
			get
			{
				return new esQueryItem(this, OrderDetailMetadata.ColumnNames.OrderDetailCreatedDate, esSystemType.DateTime);
			}
		}
		
		/// <summary>
		/// Maps to OrderDetail.OrderDetailCreatedBy
		/// </summary>
		public esQueryItem OrderDetailCreatedBy
		{
			get
			{
				return new esQueryItem(this, OrderDetailMetadata.ColumnNames.OrderDetailCreatedBy, esSystemType.Int64);
			}
		}
		
		/// <summary>
		/// Maps to OrderDetail.OrderDetailCompletedPackedBy
		/// </summary>
		public esQueryItem OrderDetailCompletedPackedBy
		{
			get
			{
				return new esQueryItem(this, OrderDetailMetadata.ColumnNames.OrderDetailCompletedPackedBy, esSystemType.Int64);
			}
		}
		
		/// <summary>
		/// Maps to OrderDetail.OrderDetailCompletedPackedDateTime
		/// </summary>
		public esQueryItem OrderDetailCompletedPackedDateTime
		{
			get
			{
				return new esQueryItem(this, OrderDetailMetadata.ColumnNames.OrderDetailCompletedPackedDateTime, esSystemType.DateTime);
			}
		}
		
		/// <summary>
		/// Maps to OrderDetail.QuantityCompletedPacked
		/// </summary>
		public esQueryItem QuantityCompletedPacked
		{
			get
			{
				return new esQueryItem(this, OrderDetailMetadata.ColumnNames.QuantityCompletedPacked, esSystemType.Double);
			}
		}
		
		/// <summary>
		/// Maps to OrderDetail.ParentIdOrderDetail
		/// </summary>
		public esQueryItem ParentIdOrderDetail
		{
			get
			{
				return new esQueryItem(this, OrderDetailMetadata.ColumnNames.ParentIdOrderDetail, esSystemType.Int64);
			}
		}
		
		/// <summary>
		/// Maps to OrderDetail.OrderDetailBaseTotal
		/// </summary>
		public esQueryItem OrderDetailBaseTotal
		{
			get
			{
				return new esQueryItem(this, OrderDetailMetadata.ColumnNames.OrderDetailBaseTotal, esSystemType.Double);
			}
		}
		
		/// <summary>
		/// Maps to OrderDetail.OrderDetailLevyTotal
		/// </summary>
		public esQueryItem OrderDetailLevyTotal
		{
			get
			{
				return new esQueryItem(this, OrderDetailMetadata.ColumnNames.OrderDetailLevyTotal, esSystemType.Double);
			}
		}
		
		/// <summary>
		/// Maps to OrderDetail.OrderDetailAdditionalTotal
		/// </summary>
		public esQueryItem OrderDetailAdditionalTotal
		{
			get
			{
				return new esQueryItem(this, OrderDetailMetadata.ColumnNames.OrderDetailAdditionalTotal, esSystemType.Double);
			}
		}
		
		/// <summary>
		/// Maps to OrderDetail.OrderDetailTaxTotal
		/// </summary>
		public esQueryItem OrderDetailTaxTotal
		{
			get
			{
				return new esQueryItem(this, OrderDetailMetadata.ColumnNames.OrderDetailTaxTotal, esSystemType.Double);
			}
		}
		
		/// <summary>
		/// Maps to OrderDetail.OrderDetailGrandTotal
		/// </summary>
		public esQueryItem OrderDetailGrandTotal
		{
			get
			{
				return new esQueryItem(this, OrderDetailMetadata.ColumnNames.OrderDetailGrandTotal, esSystemType.Double);
			}
		}
		
		/// <summary>
		/// Maps to OrderDetail.IdWarehouse
		/// </summary>
		public esQueryItem IdWarehouse
		{
			get
			{
				return new esQueryItem(this, OrderDetailMetadata.ColumnNames.IdWarehouse, esSystemType.Int64);
			}
		}
		
		/// <summary>
		/// Maps to OrderDetail.OrderDetailCrc
		/// </summary>
		public esQueryItem OrderDetailCrc
		{
			get
			{
				return new esQueryItem(this, OrderDetailMetadata.ColumnNames.OrderDetailCrc, esSystemType.String);
			}
		}
		
		/// <summary>
		/// Maps to OrderDetail.OrderDetailQtyType
		/// </summary>
		public esQueryItem OrderDetailQtyType
		{
			get
			{
				return new esQueryItem(this, OrderDetailMetadata.ColumnNames.OrderDetailQtyType, esSystemType.Int32);
			}
		}
		
		/// <summary>
		/// Maps to OrderDetail.OrderDetailFreightDescription
		/// </summary>
		public esQueryItem OrderDetailFreightDescription
		{
			get
			{
				return new esQueryItem(this, OrderDetailMetadata.ColumnNames.OrderDetailFreightDescription, esSystemType.String);
			}
		}
		
		/// <summary>
		/// Maps to OrderDetail.OrderDetailIdDangerousGoods
		/// </summary>
		public esQueryItem OrderDetailIdDangerousGoods
		{
			get
			{
				return new esQueryItem(this, OrderDetailMetadata.ColumnNames.OrderDetailIdDangerousGoods, esSystemType.Int64);
			}
		}
		
		/// <summary>
		/// Maps to OrderDetail.OrderDetailUnitPrice
		/// </summary>
		public esQueryItem OrderDetailUnitPrice
		{
			get
			{
				return new esQueryItem(this, OrderDetailMetadata.ColumnNames.OrderDetailUnitPrice, esSystemType.Double);
			}
		}
		
		/// <summary>
		/// Maps to OrderDetail.OrderDetailDiscountRatePerc
		/// </summary>
		public esQueryItem OrderDetailDiscountRatePerc
		{
			get
			{
				return new esQueryItem(this, OrderDetailMetadata.ColumnNames.OrderDetailDiscountRatePerc, esSystemType.Double);
			}
		}
		
		/// <summary>
		/// Maps to OrderDetail.OrderDetailDiscountAmountUnitPrice
		/// </summary>
		public esQueryItem OrderDetailDiscountAmountUnitPrice
		{
			get
			{
				return new esQueryItem(this, OrderDetailMetadata.ColumnNames.OrderDetailDiscountAmountUnitPrice, esSystemType.Double);
			}
		}
				
	}
}
