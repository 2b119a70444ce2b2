/*
 * Abstract dynamic query over the DistanceMatrix table that starts on the SQL1RO connection name
 * for the default group. ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup and
 * ForceSQL1CAREWHENUSED each rebuild that name. The first two read the stored group, so
 * ForceDataBaseGroup must be called before them. The column properties yield query items for
 * building Where and OrderBy conditions.
 */
using System;
using System.Data.Common;
using EntitySpaces.Interfaces;
using EntitySpaces.Core; 
using EntitySpaces.DynamicQuery;

using BusinessObjects;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esDistanceMatrixQuery : esDynamicQuery
	{		
		public esDistanceMatrixQuery()
		{
			// Must Set the Connection Here
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "DistanceMatrix", "Constructor");
		}

		internal int forceDatabaseGroup = 0;

		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DistanceMatrix", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "DistanceMatrix", "ReadOnlyForceDb");
		}
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			// Setting the group also switches to the SQL1 name, replacing a name chosen by the
			// constructor or ReadOnlyForceDb.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DistanceMatrix", "ForceDataBaseGroup");
		}

		public void ForceSQL1CAREWHENUSED()
		{
			// Always uses group 0, whatever forceDatabaseGroup holds.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "DistanceMatrix", "ForceSQL1CAREWHENUSED");
		}

		public int GetRecordCount()
		{
			System.DateTime startTime = System.DateTime.UtcNow;
			// Set this query for CountAll
			this.es.CountAll = true;				
			
			// CountAll is cleared only after ExecuteScalar returns, so if the call throws, the
			// query stays in count mode.
			int count = (int)this.ExecuteScalar();
			
			// Set this query back for normal query operation
			this.es.CountAll = false;

			// Post Load
			System.DateTime endTime = System.DateTime.UtcNow;
			DistanceMatrix.LogDatabasePerformance(startTime, endTime, QueryTypes.RecordCount, count, this.es.LastQuery);
			
			return count;
		}
			
		override protected IMetadata Meta
		{
			get
			{
				return DistanceMatrixMetadata.Meta();
			}
		}	
		
		
		
		public esQueryItem IdDistanceMatrix
		{
			get
			{
				// Each access builds a new item bound to this query; comparing it, as in
				// query.IdDistanceMatrix == 5, yields a condition for Where.
				return new esQueryItem(this, "IdDistanceMatrix", esSystemType.Int64);
			}
		} 
		
		public esQueryItem DistanceMatrixSrcLat
		{
			get
			{
				return new esQueryItem(this, "DistanceMatrixSrcLat", esSystemType.Decimal);
			}
		} 
		
		public esQueryItem DistanceMatrixSrcLng
		{
			get
			{
				return new esQueryItem(this, "DistanceMatrixSrcLng", esSystemType.Decimal);
			}
		} 
		
		public esQueryItem DistanceMatrixDstLat
		{
			get
			{
				return new esQueryItem(this, "DistanceMatrixDstLat", esSystemType.Decimal);
			}
		} 
		
		public esQueryItem DistanceMatrixDstLng
		{
			get
			{
				return new esQueryItem(this, "DistanceMatrixDstLng", esSystemType.Decimal);
			}
		} 
		
		public esQueryItem DistanceMatrixDistance
		{
			get
			{
				return new esQueryItem(this, "DistanceMatrixDistance", esSystemType.Decimal);
			}
		} 
		
		public esQueryItem DistanceMatrixTimeMins
		{
			get
			{
				return new esQueryItem(this, "DistanceMatrixTimeMins", esSystemType.Decimal);
			}
		} 
		
	}
}
