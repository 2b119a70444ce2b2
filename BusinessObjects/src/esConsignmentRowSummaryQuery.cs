/*
 * Builds typed, column-bound query terms over the ConsignmentRowSummary table for the EntitySpaces
 * dynamic query engine, and chooses which named SQL connection the query runs on. The constructor
 * starts on the SQL1RO connection. ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup and
 * ForceSQL1CAREWHENUSED each overwrite the connection name, so whichever ran last before execution
 * decides the target. The database group passed to SessionData is kept in forceDatabaseGroup, and
 * only ForceDataBaseGroup changes it. GetRecordCount runs a count-only scalar query and reports
 * its timing through ConsignmentRowSummary.LogDatabasePerformance.
 */
using System;
using System.Data.SqlClient;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'ConsignmentRowSummary' table
	/// </summary>

	[Serializable]
	public abstract class esConsignmentRowSummaryQuery : esDynamicQuery
	{
		/// <summary>
		/// Database group handed to SessionData.GetSqlConnName by the constructor, ReadWriteDb,
		/// ReadOnlyForceDb and ForceDataBaseGroup. It is 0 until ForceDataBaseGroup sets it, and
		/// field initializers run before the constructor body, so the constructor always sees 0.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		/// <summary>
		/// Every new query starts on the SQL1RO connection name. The two trailing strings passed to
		/// SessionData name this table and the calling method.
		/// </summary>
		public esConsignmentRowSummaryQuery()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, forceDatabaseGroup, "ConsignmentRowSummary", "Constructor");
		}

		/// <summary>
		/// Switches this query to the SQL1 connection while keeping the current database group, for
		/// example a group stored earlier by ForceDataBaseGroup.
		/// </summary>
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentRowSummary", "ReadWriteDb");
		}

		/// <summary>
		/// Switches to the SQL1RO_Force connection with the current database group. If
		/// ForceDataBaseGroup is called after this, it sets the connection back to SQL1, so call
		/// this afterwards if both are wanted.
		/// </summary>
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup, "ConsignmentRowSummary", "ReadOnlyForceDb");
		}

		/// <summary>
		/// Stores the group first, because the connection lookup on the next line and any later
		/// ReadWriteDb or ReadOnlyForceDb call read it from the field. This method also always
		/// moves the query onto SQL1, whatever connection was chosen before.
		/// </summary>
		public void ForceDataBaseGroup( int databaseGroupEnumVal )
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentRowSummary", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Uses SQL1RO_Force like ReadOnlyForceDb, but passes a literal group 0 instead of
		/// forceDatabaseGroup. The stored group is left unchanged, so a later ReadWriteDb or
		/// ReadOnlyForceDb call still uses it.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "ConsignmentRowSummary", "ForceSQL1CAREWHENUSED");
		}

		/// <summary>
		/// Gives the EntitySpaces engine the table's column metadata, which it uses to turn the
		/// query items below into SQL.
		/// </summary>
		override protected IMetadata Meta
		{
            get { return ConsignmentRowSummaryMetadata.Meta(); }
		}

		/// <summary>
		/// Returns the number of rows matched by the current query, and times the round trip for
		/// the performance log.
		/// </summary>
		public int GetRecordCount()
		{
			DateTime dtStart = DateTime.UtcNow;

            // CountAll makes the engine issue a count instead of selecting columns, and
            // ExecuteScalar returns that single value.
            this.es.CountAll = true;
            // The cast unboxes, so the scalar has to come back as an int. A count of 42, for
            // example, is returned as 42.
            int i = (int)this.ExecuteScalar();
            // Reset so that a later load with this same query object selects rows again instead of
            // counting.
            this.es.CountAll = false;

			DateTime dtEnd = DateTime.UtcNow;
			// LastQuery holds the SQL text of the count just run, so the log records the statement
			// together with its row count and the start and end times.
			ConsignmentRowSummary.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.RecordCount, i, this.es.LastQuery);
			return i;
		}

		#region Properties

		/// <summary>
		/// Each getter below builds a new esQueryItem bound to this query, one column name and its
		/// esSystemType. The type decides how the engine treats values used in comparisons with
		/// that column.
		/// </summary>
		public esQueryItem IdConsignmentRowSummary
		{
			get { return new esQueryItem(this, ConsignmentRowSummaryMetadata.ColumnNames.IdConsignmentRowSummary, esSystemType.Int64); }
		} 
		
		/// <summary>
		/// IdConsignment is an Int64 column, the same type as IdConsignmentRowSummary, so both take
		/// long values.
		/// </summary>
		public esQueryItem IdConsignment
		{
			get { return new esQueryItem(this, ConsignmentRowSummaryMetadata.ColumnNames.IdConsignment, esSystemType.Int64); }
		} 
		
		public esQueryItem Quantity
		{
			get { return new esQueryItem(this, ConsignmentRowSummaryMetadata.ColumnNames.Quantity, esSystemType.Int32); }
		} 
		
		public esQueryItem Description
		{
			get { return new esQueryItem(this, ConsignmentRowSummaryMetadata.ColumnNames.Description, esSystemType.String); }
		} 
		
		/// <summary>
		/// Weight is mapped as Int32 and has no fractional part. WeightDecimal further down holds
		/// the Double form.
		/// </summary>
		public esQueryItem Weight
		{
			get { return new esQueryItem(this, ConsignmentRowSummaryMetadata.ColumnNames.Weight, esSystemType.Int32); }
		} 
		
		public esQueryItem Length
		{
			get { return new esQueryItem(this, ConsignmentRowSummaryMetadata.ColumnNames.Length, esSystemType.Double); }
		} 
		
		public esQueryItem Width
		{
			get { return new esQueryItem(this, ConsignmentRowSummaryMetadata.ColumnNames.Width, esSystemType.Double); }
		} 
		
		public esQueryItem Height
		{
			get { return new esQueryItem(this, ConsignmentRowSummaryMetadata.ColumnNames.Height, esSystemType.Double); }
		} 
		
		public esQueryItem CubicQty
		{
			get { return new esQueryItem(this, ConsignmentRowSummaryMetadata.ColumnNames.CubicQty, esSystemType.Double); }
		} 
		
		public esQueryItem Cubic
		{
			get { return new esQueryItem(this, ConsignmentRowSummaryMetadata.ColumnNames.Cubic, esSystemType.Double); }
		} 
		
		/// <summary>
		/// The CRC column is typed as String, so filters on it take text values, not numbers.
		/// </summary>
		public esQueryItem ConsignmentRowCrc
		{
			get { return new esQueryItem(this, ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowCrc, esSystemType.String); }
		} 
		
		public esQueryItem Reference
		{
			get { return new esQueryItem(this, ConsignmentRowSummaryMetadata.ColumnNames.Reference, esSystemType.String); }
		} 
		
		public esQueryItem Uom
		{
			get { return new esQueryItem(this, ConsignmentRowSummaryMetadata.ColumnNames.Uom, esSystemType.String); }
		} 
		
		public esQueryItem StockCode
		{
			get { return new esQueryItem(this, ConsignmentRowSummaryMetadata.ColumnNames.StockCode, esSystemType.String); }
		} 
		
		public esQueryItem PalletQty
		{
			get { return new esQueryItem(this, ConsignmentRowSummaryMetadata.ColumnNames.PalletQty, esSystemType.Int32); }
		} 
		
		public esQueryItem ConsignmentRowSummaryExtra1
		{
			get { return new esQueryItem(this, ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowSummaryExtra1, esSystemType.String); }
		} 
		
		public esQueryItem ConsignmentRowSummaryExtra2
		{
			get { return new esQueryItem(this, ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowSummaryExtra2, esSystemType.String); }
		} 
		
		/// <summary>
		/// The status column is an Int32, so filters on it take integer values.
		/// </summary>
		public esQueryItem ConsignmentRowSummaryStatus
		{
			get { return new esQueryItem(this, ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowSummaryStatus, esSystemType.Int32); }
		} 
		
		public esQueryItem ConsignmentRowDangerousGoodsNotes
		{
			get { return new esQueryItem(this, ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDangerousGoodsNotes, esSystemType.String); }
		} 
		
		public esQueryItem ConsignmentRowForceFreightItem
		{
			get { return new esQueryItem(this, ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowForceFreightItem, esSystemType.String); }
		} 
		
		public esQueryItem ConsignmentRowIdDangerousGoods
		{
			get { return new esQueryItem(this, ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowIdDangerousGoods, esSystemType.Int64); }
		} 
		
		public esQueryItem ConsignmentRowIdItemTypeForReports
		{
			get { return new esQueryItem(this, ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowIdItemTypeForReports, esSystemType.Int64); }
		} 
		
		public esQueryItem ConsignmentRowOrderSummary
		{
			get { return new esQueryItem(this, ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowOrderSummary, esSystemType.String); }
		} 
		
		public esQueryItem ConsignmentRowForceFreightItemAgents
		{
			get { return new esQueryItem(this, ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowForceFreightItemAgents, esSystemType.String); }
		} 
		
		public esQueryItem ConsignmentRowChargeWeight
		{
			get { return new esQueryItem(this, ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowChargeWeight, esSystemType.Int32); }
		} 
		
		public esQueryItem ConsignmentRowChargeLength
		{
			get { return new esQueryItem(this, ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowChargeLength, esSystemType.Double); }
		} 
		
		public esQueryItem ConsignmentRowChargeWidth
		{
			get { return new esQueryItem(this, ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowChargeWidth, esSystemType.Double); }
		} 
		
		public esQueryItem ConsignmentRowChargeHeight
		{
			get { return new esQueryItem(this, ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowChargeHeight, esSystemType.Double); }
		} 
		
		public esQueryItem ConsignmentRowChargeCubicQty
		{
			get { return new esQueryItem(this, ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowChargeCubicQty, esSystemType.Double); }
		} 
		
		public esQueryItem ConsignmentRowChargeCubic
		{
			get { return new esQueryItem(this, ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowChargeCubic, esSystemType.Double); }
		} 
		
		public esQueryItem ConsignmentRowForceFreightItemAgentsPickup
		{
			get { return new esQueryItem(this, ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowForceFreightItemAgentsPickup, esSystemType.String); }
		} 
		
		/// <summary>
		/// QuantityDecimal is the Double counterpart of the Int32 Quantity column.
		/// </summary>
		public esQueryItem QuantityDecimal
		{
			get { return new esQueryItem(this, ConsignmentRowSummaryMetadata.ColumnNames.QuantityDecimal, esSystemType.Double); }
		} 
		
		public esQueryItem ConsignmentRowChargeQty
		{
			get { return new esQueryItem(this, ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowChargeQty, esSystemType.Double); }
		} 
		
		/// <summary>
		/// WeightDecimal is the Double counterpart of the Int32 Weight column.
		/// </summary>
		public esQueryItem WeightDecimal
		{
			get { return new esQueryItem(this, ConsignmentRowSummaryMetadata.ColumnNames.WeightDecimal, esSystemType.Double); }
		} 


		public esQueryItem ItemContentsDescription
		{
			get { return new esQueryItem(this, ConsignmentRowSummaryMetadata.ColumnNames.ItemContentsDescription, esSystemType.String); }
		}

		public esQueryItem ConsignmentRowDgContainerType
		{
			get { return new esQueryItem(this, ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDgContainerType, esSystemType.String); }
		}

		public esQueryItem ConsignmentRowDgNumberOfContainers
		{
			// The container count is typed as String, so a filter or ordering on it compares text,
			// not numbers.
			get { return new esQueryItem(this, ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDgNumberOfContainers, esSystemType.String); }
		}

		public esQueryItem ConsignmentRowDgAggregateWeight
		{
			// The aggregate weight is also a String column, so any arithmetic on it needs a
			// conversion first.
			get { return new esQueryItem(this, ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDgAggregateWeight, esSystemType.String); }
		}

		public esQueryItem ConsignmentRowContainsLarge
		{
			// ConsignmentRowContainsLarge is the only Boolean column in this set.
			get { return new esQueryItem(this, ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowContainsLarge, esSystemType.Boolean); }
		}

		public esQueryItem ConsignmentRowOriginalWeight
		{
			get { return new esQueryItem(this, ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowOriginalWeight, esSystemType.Double); }
		}

		public esQueryItem ConsignmentRowOriginalLength
		{
			get { return new esQueryItem(this, ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowOriginalLength, esSystemType.Double); }
		}

		public esQueryItem ConsignmentRowOriginalWidth
		{
			get { return new esQueryItem(this, ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowOriginalWidth, esSystemType.Double); }
		}

		public esQueryItem ConsignmentRowOriginalHeight
		{
			get { return new esQueryItem(this, ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowOriginalHeight, esSystemType.Double); }
		}

		public esQueryItem ConsignmentRowCustomerCubicMulti
		{
			get { return new esQueryItem(this, ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowCustomerCubicMulti, esSystemType.Double); }
		}

		public esQueryItem ConsignmentRowIdDangerousGoods2
		{
			// The columns ending in 2 mirror the dangerous-goods id, container type, container
			// count, aggregate weight and notes columns above, with the same types.
			get { return new esQueryItem(this, ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowIdDangerousGoods2, esSystemType.Int64); }
		}

		public esQueryItem ConsignmentRowDgContainerType2
		{
			get { return new esQueryItem(this, ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDgContainerType2, esSystemType.String); }
		}

		public esQueryItem ConsignmentRowDgNumberOfContainers2
		{
			get { return new esQueryItem(this, ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDgNumberOfContainers2, esSystemType.String); }
		}

		public esQueryItem ConsignmentRowDgAggregateWeight2
		{
			get { return new esQueryItem(this, ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDgAggregateWeight2, esSystemType.String); }
		}

		public esQueryItem ConsignmentRowDangerousGoodsNotes2
		{
			get { return new esQueryItem(this, ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowDangerousGoodsNotes2, esSystemType.String); }
		}

		/// <summary>
		/// Charged weight is a Double column, unlike the Int32 ConsignmentRowChargeWeight.
		/// </summary>
		public esQueryItem ConsignmentRowCustomerWeightValueCharged
		{
			get { return new esQueryItem(this, ConsignmentRowSummaryMetadata.ColumnNames.ConsignmentRowCustomerWeightValueCharged, esSystemType.Double); }
		}
		#endregion

	}
}
