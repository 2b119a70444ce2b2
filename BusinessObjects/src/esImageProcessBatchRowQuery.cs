/*
 * Builds dynamic queries over the ImageProcessBatchRow table. A new query starts on the read-only
 * SQL1RO connection name. ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup and
 * ForceSQL1CAREWHENUSED each rename the connection through SessionData, so whichever was called
 * last before execution decides the name. Column properties supply the items used to build Where
 * and OrderBy conditions, and GetRecordCount turns the current conditions into a timed, logged row
 * count. The forceDatabaseGroup field is read by the collection's Load, which passes a positive
 * value on to each loaded row.
 */
#region Using directives

using DataAccess;
using BusinessObjects;

using System;
using System.Data.Common;
using System.Data.SqlTypes;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;




#endregion

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'ImageProcessBatchRow' table
	/// </summary>

	[Serializable]
	abstract public class esImageProcessBatchRowQuery : esDynamicQuery
	{
		#region Convenience Methods

		/// <summary>
		/// Group passed to SessionData by the constructor and by every renaming method except
		/// ForceSQL1CAREWHENUSED. The collection's Load copies it into the collection.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		public esImageProcessBatchRowQuery()
		{
			// The group is still 0 here, so a new query resolves the SQL1RO name without a forced
			// group.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, forceDatabaseGroup, "ImageProcessBatchRow", "Constructor");
		}

		/// <summary>
		/// Switches to the SQL1 name while keeping the stored group. Each of these methods
		/// overwrites the name set by the previous one.
		/// </summary>
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ImageProcessBatchRow", "ReadWriteDb");
		}
		
		/// <summary>
		/// Switches to the SQL1RO_Force name with the stored group. For example, after
		/// ForceDataBaseGroup(2), this resolves SQL1RO_Force for group 2.
		/// </summary>
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup, "ImageProcessBatchRow", "ReadOnlyForceDb");
		}
		
		/// <summary>
		/// Stores the group and switches to SQL1, dropping any read-only name chosen earlier. Call
		/// ReadOnlyForceDb afterwards to keep the group on SQL1RO_Force.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ImageProcessBatchRow", "ForceDataBaseGroup");
		}
		
		public void ForceSQL1CAREWHENUSED()
		{
			// Passes group 0 to SessionData but leaves the field unchanged, so a later ReadWriteDb
			// or ReadOnlyForceDb uses the stored group again. The collection's Load also still
			// copies the stored group.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "ImageProcessBatchRow", "ForceSQL1CAREWHENUSED");
		}
		#endregion

		#region QUERY MANAGEMENT UTILITY FUNCTIONS
		
		override protected IMetadata Meta
		{
			get { return ImageProcessBatchRowMetadata.Meta(); }
		}

        /// <summary>
        /// Counts the rows matching the query's current conditions by turning on CountAll for a
        /// single scalar call.
        /// </summary>
        public int GetRecordCount()
        {
		  DateTime start = DateTime.UtcNow;
          this.es.CountAll = true;
          int count = (int)this.ExecuteScalar();
          // CountAll is cleared again, so the same query can be loaded as rows afterwards instead
          // of as a count.
          this.es.CountAll = false;
		  DateTime end = DateTime.UtcNow;
            // Logged as a RecordCount operation with this query's own last query text.
            ImageProcessBatchRow.LogDatabasePerformance(start, end, QueryTypes.RecordCount, count, this.es.LastQuery);
		  return count;
        }
		#endregion

		#region COLUMN MANAGEMENT UTILITY FUNCTIONS
		#region IdImageProcessBatchRow
	
		/// <summary>
		/// Each column property returns a new query item bound to this query, carrying the column
		/// name and its esSystemType. The collection's filters use IdImageProcessBatch,
		/// ImageProcessBatchRowStatus, IdFileLocation and ImageProcessBatchSystemProcessStatus.
		/// </summary>
		public esQueryItem IdImageProcessBatchRow
		{
			get { return new esQueryItem(this, "IdImageProcessBatchRow", esSystemType.Int64); }
		}
		#endregion
	
		#region IdImageProcessBatch
	
		public esQueryItem IdImageProcessBatch
		{
			get { return new esQueryItem(this, "IdImageProcessBatch", esSystemType.Int64); }
		}
		#endregion
	
		#region ImageProcessBatchRowCreatedDate
	
		public esQueryItem ImageProcessBatchRowCreatedDate
		{
			// DateTime item, so conditions on it compare date and time values.
			get { return new esQueryItem(this, "ImageProcessBatchRowCreatedDate", esSystemType.DateTime); }
		}
		#endregion
	
		#region ImageProcessBatchRowCompleteIdUser
	
		public esQueryItem ImageProcessBatchRowCompleteIdUser
		{
			get { return new esQueryItem(this, "ImageProcessBatchRowCompleteIdUser", esSystemType.Int64); }
		}
		#endregion
	
		#region ImageProcessBatchRowStatus
	
		public esQueryItem ImageProcessBatchRowStatus
		{
			get { return new esQueryItem(this, "ImageProcessBatchRowStatus", esSystemType.Int32); }
		}
		#endregion
	
		#region IdFileLocation
	
		public esQueryItem IdFileLocation
		{
			get { return new esQueryItem(this, "IdFileLocation", esSystemType.Int64); }
		}
		#endregion
	
		#region ImageProcessBatchSystemProcessStatus
	
		public esQueryItem ImageProcessBatchSystemProcessStatus
		{
			get { return new esQueryItem(this, "ImageProcessBatchSystemProcessStatus", esSystemType.Int32); }
		}
		#endregion
	
		#region ImageProcessSuggestedNumber
	
		public esQueryItem ImageProcessSuggestedNumber
		{
			// String item, so conditions on it compare text values.
			get { return new esQueryItem(this, "ImageProcessSuggestedNumber", esSystemType.String); }
		}
		#endregion
	
		#region ImageProcessUserConfirmedNumber
	
		public esQueryItem ImageProcessUserConfirmedNumber
		{
			get { return new esQueryItem(this, "ImageProcessUserConfirmedNumber", esSystemType.String); }
		}
		#endregion
	
		#region ImageProcessSuggestedIdConsignment
	
		public esQueryItem ImageProcessSuggestedIdConsignment
		{
			get { return new esQueryItem(this, "ImageProcessSuggestedIdConsignment", esSystemType.Int64); }
		}
		#endregion
	
		#region ImageProcessUserConfirmedIdConsignment
	
		public esQueryItem ImageProcessUserConfirmedIdConsignment
		{
			get { return new esQueryItem(this, "ImageProcessUserConfirmedIdConsignment", esSystemType.Int64); }
		}
		#endregion
	
		#region ImageProcessLockTime
	
		public esQueryItem ImageProcessLockTime
		{
			get { return new esQueryItem(this, "ImageProcessLockTime", esSystemType.DateTime); }
		}
		#endregion
	
		#region ImageProcessPodReceiverName
	
		public esQueryItem ImageProcessPodReceiverName
		{
			get { return new esQueryItem(this, "ImageProcessPodReceiverName", esSystemType.String); }
		}
		#endregion
	
		#region ImageProcessPodReceivedTime
	
		public esQueryItem ImageProcessPodReceivedTime
		{
			get { return new esQueryItem(this, "ImageProcessPodReceivedTime", esSystemType.DateTime); }
		}
		#endregion
	
		#region ImageProcessPodIsPickupRelated
	
		public esQueryItem ImageProcessPodIsPickupRelated
		{
			// Boolean item, so conditions on it compare against true or false.
			get { return new esQueryItem(this, "ImageProcessPodIsPickupRelated", esSystemType.Boolean); }
		}
		#endregion
	
		#region ImageProcessBarcodeListFound
	
		public esQueryItem ImageProcessBarcodeListFound
		{
			get { return new esQueryItem(this, "ImageProcessBarcodeListFound", esSystemType.String); }
		}
		#endregion
	
		#region ImageProcessedByUserType
	
		public esQueryItem ImageProcessedByUserType
		{
			get { return new esQueryItem(this, "ImageProcessedByUserType", esSystemType.Int32); }
		}
		#endregion
	
		#region ImageProcessBatchRowAgentIdClient
	
		public esQueryItem ImageProcessBatchRowAgentIdClient
		{
			get { return new esQueryItem(this, "ImageProcessBatchRowAgentIdClient", esSystemType.Int64); }
		}
		#endregion
	
		#region ImageProcessBatchRowCustomerIdClient
	
		public esQueryItem ImageProcessBatchRowCustomerIdClient
		{
			get { return new esQueryItem(this, "ImageProcessBatchRowCustomerIdClient", esSystemType.Int64); }
		}
		#endregion
	
		#region IdClient
	
		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, "IdClient", esSystemType.Int64); }
		}
		#endregion
	
		#region ImageProcessFileName
	
		public esQueryItem ImageProcessFileName
		{
			get { return new esQueryItem(this, "ImageProcessFileName", esSystemType.String); }
		}
		#endregion
	
		#region ImageProcessLockedByIdUser
	
		public esQueryItem ImageProcessLockedByIdUser
		{
			get { return new esQueryItem(this, "ImageProcessLockedByIdUser", esSystemType.Int64); }
		}
		#endregion
	
		#region ImageProcessPodImage
	
		public esQueryItem ImageProcessPodImage
		{
			// Also a Boolean item, like ImageProcessPodIsPickupRelated.
			get { return new esQueryItem(this, "ImageProcessPodImage", esSystemType.Boolean); }
		}
		#endregion
	
		#region ImageProcessBatchRowComment
	
		public esQueryItem ImageProcessBatchRowComment
		{
			get { return new esQueryItem(this, "ImageProcessBatchRowComment", esSystemType.String); }
		}
		#endregion
	
		#endregion		
	}
}
