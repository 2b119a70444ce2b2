/*
 * Defines the abstract dynamic query for OrderSignoff rows: it picks which named SQL connection to
 * use and exposes one typed query item per column for building filters, ordering and selections. A
 * new query starts on the SQL1RO name with no forced group, and each of ReadWriteDb,
 * ReadOnlyForceDb, ForceDataBaseGroup and ForceSQL1CAREWHENUSED resolves the name again, so
 * whichever was called last decides the connection. The stored group is read by the collection's
 * Load and handed to the collection and its entities. GetRecordCount runs the same query as a
 * count and logs its timing like the collection does.
 */
namespace BusinessObjects
{
	using System;
	
	using EntitySpaces.Core;
	using EntitySpaces.Interfaces;
	using EntitySpaces.DynamicQuery;

	[Serializable]
	abstract public class esOrderSignoffQuery : esDynamicQuery
	{
		/// <summary>
		/// Database group used in every name lookup except ForceSQL1CAREWHENUSED; 0 means none is
		/// forced.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		override protected IMetadata Meta
		{
			get
			{
				return OrderSignoffMetadata.Meta();
			}
		}
		
        
        public esOrderSignoffQuery()
        {
       		// The field is still 0 here, so a new query always starts on SQL1RO with no forced
       		// group.
       		this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "OrderSignoff", "Constructor");
        }

		public void ReadWriteDb()
		{
            // Keeps any forced group and only changes the connection kind; a later
            // ForceDataBaseGroup moves the name back to SQL1.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "OrderSignoff", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
            // Uses the stored group, so calling ForceDataBaseGroup first and then this method
            // gives SQL1RO_Force within that group.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "OrderSignoff", "ReadOnlyForceDb");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// Forcing a group also moves the query from SQL1RO to SQL1, and the group stays stored
			// for the calls that follow.
			forceDatabaseGroup = databaseGroupEnumVal;
       		this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "OrderSignoff", "ForceDataBaseGroup");
		}
		public void ForceSQL1CAREWHENUSED()
		{
       		// Passes group 0 but does not clear the stored group, so a later ReadWriteDb or
       		// ReadOnlyForceDb uses that group again.
       		this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "OrderSignoff", "ForceSQL1CAREWHENUSED");
		}
		
		#region Misc Functions
		#endregion
				
		#region Overrides
		#endregion
			
		#region GetRecordCount
        public int GetRecordCount()
		{
            var dtStart = System.DateTime.UtcNow;
            // CountAll makes the query return a row count through ExecuteScalar instead of loading
            // rows.
            es.CountAll = true;
			var result = this.ExecuteScalar();
            // Resetting the flag lets the same query be loaded as rows afterwards; if
            // ExecuteScalar throws, the flag stays set.
            es.CountAll = false;
            var dtStop = System.DateTime.UtcNow;
            OrderSignoff.LogDatabasePerformance(dtStart, dtStop, DataAccess.QueryTypes.RecordCount, (int)result, this.es.LastQuery);
            // The cast assumes the scalar is a boxed int; any other type throws
            // InvalidCastException.
            return (int)result;
		}	
		#endregion


        #region Public Properties
		
		#region IdOrderSignoff
		
		public esQueryItem IdOrderSignoff
		{
            // Each get builds a new esQueryItem tied to this query; the column name string must
            // match the metadata column.
            get { return new esQueryItem(this, "IdOrderSignoff", esSystemType.Int64); }
		}
		
		#endregion
		

		#region IdOrder
		
		public esQueryItem IdOrder
		{
            get { return new esQueryItem(this, "IdOrder", esSystemType.Int64); }
		}
		
		#endregion
		

		#region IdOrderImage
		
		public esQueryItem IdOrderImage
		{
            get { return new esQueryItem(this, "IdOrderImage", esSystemType.Int64); }
		}
		
		#endregion
		

		#region OrderSignoffMergedImageIdFileLocation
		
		public esQueryItem OrderSignoffMergedImageIdFileLocation
		{
            get { return new esQueryItem(this, "OrderSignoffMergedImageIdFileLocation", esSystemType.Int64); }
		}
		
		#endregion
		

		#region OrderSignoffDate
		
		public esQueryItem OrderSignoffDate
		{
            get { return new esQueryItem(this, "OrderSignoffDate", esSystemType.DateTime); }
		}
		
		#endregion
		

		#region OrderSignoffDriver
		
		public esQueryItem OrderSignoffDriver
		{
            get { return new esQueryItem(this, "OrderSignoffDriver", esSystemType.String); }
		}
		
		#endregion
		

		#region IdUser
		
		public esQueryItem IdUser
		{
            get { return new esQueryItem(this, "IdUser", esSystemType.Int64); }
		}
		
		#endregion
		

		#region OrderSignoffReceivedBy
		
		public esQueryItem OrderSignoffReceivedBy
		{
            get { return new esQueryItem(this, "OrderSignoffReceivedBy", esSystemType.String); }
		}
		
		#endregion
		

		#region OrderSignoffRejectedNotes
		
		public esQueryItem OrderSignoffRejectedNotes
		{
            get { return new esQueryItem(this, "OrderSignoffRejectedNotes", esSystemType.String); }
		}
		
		#endregion
		

		#region OrderSignoffDriverNotes
		
		public esQueryItem OrderSignoffDriverNotes
		{
            get { return new esQueryItem(this, "OrderSignoffDriverNotes", esSystemType.String); }
		}
		
		#endregion
		

		#region OrderSignoffType
		
		public esQueryItem OrderSignoffType
		{
            get { return new esQueryItem(this, "OrderSignoffType", esSystemType.String); }
		}
		
		#endregion
		

		#region OrderSignoffStatus
		
		public esQueryItem OrderSignoffStatus
		{
            get { return new esQueryItem(this, "OrderSignoffStatus", esSystemType.String); }
		}
		
		#endregion
		

		#region OrderSignoffReplicateStatus
		
		public esQueryItem OrderSignoffReplicateStatus
		{
            // Int32 here, while the id columns are Int64, so values compared against this item are
            // handled as 32-bit.
            get { return new esQueryItem(this, "OrderSignoffReplicateStatus", esSystemType.Int32); }
		}
		
		#endregion
		

		#region OrderSignoffQtySignedFor
		
		public esQueryItem OrderSignoffQtySignedFor
		{
            // The quantity is a Double, so it can hold fractional quantities signed for.
            get { return new esQueryItem(this, "OrderSignoffQtySignedFor", esSystemType.Double); }
		}
		
		#endregion
		

		#region OrderSignoffSignatureCoords
		
		public esQueryItem OrderSignoffSignatureCoords
		{
            get { return new esQueryItem(this, "OrderSignoffSignatureCoords", esSystemType.String); }
		}
		
		#endregion
		

		#region IdDevice
		
		public esQueryItem IdDevice
		{
            get { return new esQueryItem(this, "IdDevice", esSystemType.Int64); }
		}
		
		#endregion
		

		#region OrderSignoffLat
		
		public esQueryItem OrderSignoffLat
		{
            // Latitude, and the longitude below, are strings, so comparisons on them are text
            // comparisons and not numeric ones.
            get { return new esQueryItem(this, "OrderSignoffLat", esSystemType.String); }
		}
		
		#endregion
		

		#region OrderSignoffLong
		
		public esQueryItem OrderSignoffLong
		{
            get { return new esQueryItem(this, "OrderSignoffLong", esSystemType.String); }
		}
		
		#endregion
		

		#region OrderSignoffLatLongReadTime
		
		public esQueryItem OrderSignoffLatLongReadTime
		{
            get { return new esQueryItem(this, "OrderSignoffLatLongReadTime", esSystemType.DateTime); }
		}
		
		#endregion
		

		#region OrderSignoffDateIdTimeZone
		
		public esQueryItem OrderSignoffDateIdTimeZone
		{
            get { return new esQueryItem(this, "OrderSignoffDateIdTimeZone", esSystemType.Int64); }
		}
		
		#endregion
		

		#region OrderSignoffInternalImport
		
		public esQueryItem OrderSignoffInternalImport
		{
            // A Boolean column, so filters on it compare against true or false.
            get { return new esQueryItem(this, "OrderSignoffInternalImport", esSystemType.Boolean); }
		}
		
		#endregion
		

		#region OrderSignoffArrivalTime
		
		public esQueryItem OrderSignoffArrivalTime
		{
            get { return new esQueryItem(this, "OrderSignoffArrivalTime", esSystemType.DateTime); }
		}
		
		#endregion
		

		#region OrderSignoffIdImportRule
		
		public esQueryItem OrderSignoffIdImportRule
		{
            get { return new esQueryItem(this, "OrderSignoffIdImportRule", esSystemType.Int64); }
		}
		
		#endregion
		

		#region OrderSignoffAgentIdClient
		
		public esQueryItem OrderSignoffAgentIdClient
		{
            get { return new esQueryItem(this, "OrderSignoffAgentIdClient", esSystemType.Int64); }
		}
		
		#endregion
		
		#endregion
		
		#region Private Methods, Variables
		#endregion
		
	}
}
