/*
 * Defines the abstract base for a dynamic EntitySpaces query over RouteTableTimes. It starts on
 * the read-only (SQL1RO) connection name and can be switched to a read-write (SQL1) name, a forced
 * read-only (SQL1RO_Force) name or a group-specific name. Each switch asks DataAccess.SessionData
 * for the name, passing the stored group and a label for the calling method. The typed column
 * properties feed Where and OrderBy clauses, and GetRecordCount runs the query as a count.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;

using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esRouteTableTimesQuery : EntitySpaces.Interfaces.esDynamicQuery
	{
		public esRouteTableTimesQuery()
		{
			// forceDatabaseGroup is still 0 here, so a new query always starts on the read-only
			// name for group 0.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "RouteTableTimes", "Constructor"); 
		}
		
		/// <summary>
		/// The collection copies this value in its Load(query), so a group forced here carries over
		/// to the collection and its entities.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		public void ReadWriteDb()
		{
			// Keeps the current group. Calling ForceDataBaseGroup later replaces this name with
			// its own SQL1 name.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "RouteTableTimes", "ReadWriteDb"); 
		}
		
		public void ReadOnlyForceDb()
		{
			// Switches to SQL1RO_Force for the current group. A later ForceDataBaseGroup call
			// undoes this, so that call must come first.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "RouteTableTimes", "ReadOnlyForceDb"); 
		}
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// Forcing a group also moves the query from the read-only key to SQL1, so call
			// ReadOnlyForceDb afterwards to keep it read-only.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "RouteTableTimes", "ForceDataBaseGroup"); 
		}
		
		public void ForceSQL1CAREWHENUSED()
		{
			// Always resolves with group 0 and leaves the stored forceDatabaseGroup unchanged. The
			// collection still copies that stored group after a load.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "RouteTableTimes", "ForceSQL1CAREWHENUSED"); 
		}		
		
		protected override IMetadata Meta
		{
			get
			{
				return RouteTableTimesMetadata.Meta();
			}	
		}	
		
		#region GetRecordCount
		public int GetRecordCount()
		{
			DateTime dt1 = DateTime.UtcNow;
			// CountAll turns the select into a single COUNT scalar. It is reset afterwards so
			// later Load or ExecuteScalar calls on this same query return rows again. If
			// ExecuteScalar throws, the flag stays set.
			base.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			base.es.CountAll = false;

			DateTime dt2 = DateTime.UtcNow;
			BusinessObjects.RouteTableTimes.LogDatabasePerformance(dt1, dt2, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);
			return count;	        
		}
		#endregion
				
		#region Parameters
		
		/// <summary>
		/// Each getter returns a new esQueryItem bound to this query. The column name string must
		/// match the metadata column, and the esSystemType sets how compared values are typed as
		/// parameters.
		/// </summary>
		public esQueryItem IdRouteTableTimes
		{
			get
			{
				return new esQueryItem(this, "IdRouteTableTimes", esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdRouteTable
		{
			get
			{
				return new esQueryItem(this, "IdRouteTable", esSystemType.Int64);
			}
		} 
		
		public esQueryItem RouteTableTimeLogic
		{
			get
			{
				return new esQueryItem(this, "RouteTableTimeLogic", esSystemType.String);
			}
		} 
		
		public esQueryItem RouteTableExpectFirstScanDays
		{
			get
			{
				return new esQueryItem(this, "RouteTableExpectFirstScanDays", esSystemType.Int32);
			}
		} 
		
		public esQueryItem RouteTableExpectDeliveryDays
		{
			get
			{
				return new esQueryItem(this, "RouteTableExpectDeliveryDays", esSystemType.Int32);
			}
		} 
		
		public esQueryItem RouteTableExpectDeliveryTime
		{
			get
			{
				return new esQueryItem(this, "RouteTableExpectDeliveryTime", esSystemType.DateTime);
			}
		} 
		
		public esQueryItem RouteTableExpectIncludePublicHol
		{
			get
			{
				// Boolean items compare as bit values in the generated SQL parameters.
				return new esQueryItem(this, "RouteTableExpectIncludePublicHol", esSystemType.Boolean);
			}
		} 
		
		public esQueryItem RouteTableExpectIncludeSat
		{
			get
			{
				return new esQueryItem(this, "RouteTableExpectIncludeSat", esSystemType.Boolean);
			}
		} 
		
		public esQueryItem RouteTableExpectIncludeSun
		{
			get
			{
				return new esQueryItem(this, "RouteTableExpectIncludeSun", esSystemType.Boolean);
			}
		} 
		
		public esQueryItem RouteTableTimeStatus
		{
			get
			{
				return new esQueryItem(this, "RouteTableTimeStatus", esSystemType.Int32);
			}
		} 
		
		public esQueryItem RouteTableTimeName
		{
			get
			{
				// String items accept text comparisons such as Like in Where clauses.
				return new esQueryItem(this, "RouteTableTimeName", esSystemType.String);
			}
		} 
		
		public esQueryItem RouteTableTimeCreatedDate
		{
			get
			{
				return new esQueryItem(this, "RouteTableTimeCreatedDate", esSystemType.DateTime);
			}
		} 
		
		public esQueryItem RouteTableTimeCreatedIdUser
		{
			get
			{
				return new esQueryItem(this, "RouteTableTimeCreatedIdUser", esSystemType.Int64);
			}
		} 
		
		public esQueryItem RouteTableTimeConsignDateToUse
		{
			get
			{
				return new esQueryItem(this, "RouteTableTimeConsignDateToUse", esSystemType.Int32);
			}
		} 
		
		public esQueryItem RouteTableExpectFirstScanDaysReturn
		{
			get
			{
				return new esQueryItem(this, "RouteTableExpectFirstScanDaysReturn", esSystemType.Int32);
			}
		} 
		
		public esQueryItem RouteTableExpectDeliveryDaysReturn
		{
			get
			{
				return new esQueryItem(this, "RouteTableExpectDeliveryDaysReturn", esSystemType.Int32);
			}
		} 
		
		public esQueryItem RouteTableExpectDeliveryTimeReturn
		{
			get
			{
				return new esQueryItem(this, "RouteTableExpectDeliveryTimeReturn", esSystemType.DateTime);
			}
		} 
		
		public esQueryItem RouteTableExpectExcludeMon
		{
			get
			{
				return new esQueryItem(this, "RouteTableExpectExcludeMon", esSystemType.Boolean);
			}
		} 
		
		public esQueryItem RouteTableExpectExcludeTue
		{
			get
			{
				return new esQueryItem(this, "RouteTableExpectExcludeTue", esSystemType.Boolean);
			}
		} 
		
		public esQueryItem RouteTableExpectExcludeWed
		{
			get
			{
				return new esQueryItem(this, "RouteTableExpectExcludeWed", esSystemType.Boolean);
			}
		} 
		
		public esQueryItem RouteTableExpectExcludeThur
		{
			get
			{
				return new esQueryItem(this, "RouteTableExpectExcludeThur", esSystemType.Boolean);
			}
		} 
		
		public esQueryItem RouteTableExpectExcludeFri
		{
			get
			{
				return new esQueryItem(this, "RouteTableExpectExcludeFri", esSystemType.Boolean);
			}
		} 
		
		public esQueryItem RouteTableDisplayTransitTime
		{
			get
			{
				return new esQueryItem(this, "RouteTableDisplayTransitTime", esSystemType.String);
			}
		} 
		
		public esQueryItem RouteTableExpectDeliveryDaysMin
		{
			get
			{
				return new esQueryItem(this, "RouteTableExpectDeliveryDaysMin", esSystemType.Int32);
			}
		} 
		
		public esQueryItem RouteTableExpectDeliveryDaysReturnMin
		{
			get
			{
				return new esQueryItem(this, "RouteTableExpectDeliveryDaysReturnMin", esSystemType.Int32);
			}
		} 
		
		public esQueryItem RouteTableLinehaulDaysOnly
		{
			get
			{
				// Typed Int32, like the other day-count columns, so comparisons against it take
				// integer values.
				return new esQueryItem(this, "RouteTableLinehaulDaysOnly", esSystemType.Int32);
			}
		} 
		#endregion
		
	}
}
