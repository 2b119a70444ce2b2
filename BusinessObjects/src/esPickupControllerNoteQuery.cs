/*
 * Base query over the PickupControllerNote table that exposes one esQueryItem per column, plus
 * methods that pick the connection name from DataAccess.SessionData. The constructor starts on
 * SQL1RO. ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup and ForceSQL1CAREWHENUSED each
 * overwrite Connection.Name, so the last call before execution decides the connection. The
 * collection's Load reads forceDatabaseGroup and copies it onto the loaded entities.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esPickupControllerNoteQuery : EntitySpaces.Interfaces.esDynamicQuery
	{		
		/// <summary>
		/// Set only by ForceDataBaseGroup, and ReadWriteDb and ReadOnlyForceDb reuse it, so call
		/// ForceDataBaseGroup first when a group and another connection type are both needed.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		public esPickupControllerNoteQuery()
		{			
			// Field initializers have already run, so the group here is 0.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "PickupControllerNote", "Constructor");
		}

        public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "PickupControllerNote", "ReadWriteDb");
		}

        public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "PickupControllerNote", "ReadOnlyForceDb");
		}

		/// <summary>
		/// Stores the group and switches to SQL1 for it, replacing any earlier connection choice.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "PickupControllerNote", "ForceDataBaseGroup");
		}
		
		public void ForceSQL1CAREWHENUSED()
		{
			// Passes group 0 whatever forceDatabaseGroup holds, and leaves that field unchanged.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "PickupControllerNote", "ForceSQL1CAREWHENUSED");
		}

		override protected IMetadata Meta
		{
			get
			{
				return PickupControllerNoteMetadata.Meta();
			}
		}	

		public int GetRecordCount()
		{
			var timeStart = DateTime.UtcNow;
			// CountAll is switched off after the scalar call so this same query can still load
			// rows; if ExecuteScalar throws, that reset is skipped.
			this.es.CountAll = true;
			int count = (int)ExecuteScalar();
			this.es.CountAll = false;
			var timeStop = DateTime.UtcNow;
            PickupControllerNote.LogDatabasePerformance(
                timeStart, timeStop, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);
            return count;
		}
		
		
		/// <summary>
		/// Each column property returns a new esQueryItem tied to this query and typed to match the
		/// column metadata.
		/// </summary>
		public esQueryItem IdPickupControllerNote
		{
			get { return new esQueryItem(this, PickupControllerNoteMetadata.ColumnNames.IdPickupControllerNote, esSystemType.Int64); }
		}	

		public esQueryItem PickupControllerNoteCreatedIdUser
		{
			get { return new esQueryItem(this, PickupControllerNoteMetadata.ColumnNames.PickupControllerNoteCreatedIdUser, esSystemType.Int64); }
		}	

		public esQueryItem PickupControllerNoteCreatedDate
		{
			get { return new esQueryItem(this, PickupControllerNoteMetadata.ColumnNames.PickupControllerNoteCreatedDate, esSystemType.DateTime); }
		}	

		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, PickupControllerNoteMetadata.ColumnNames.IdClient, esSystemType.Int64); }
		}	

		public esQueryItem PickupControllerNoteAssignedToIdUser
		{
			get { return new esQueryItem(this, PickupControllerNoteMetadata.ColumnNames.PickupControllerNoteAssignedToIdUser, esSystemType.Int64); }
		}	

		public esQueryItem PickupControllerNoteAssignedToIdVehicle
		{
			get { return new esQueryItem(this, PickupControllerNoteMetadata.ColumnNames.PickupControllerNoteAssignedToIdVehicle, esSystemType.Int64); }
		}	

		public esQueryItem PickupControllerNoteStartDate
		{
			get { return new esQueryItem(this, PickupControllerNoteMetadata.ColumnNames.PickupControllerNoteStartDate, esSystemType.DateTime); }
		}	

		public esQueryItem PickupControllerNoteEndDate
		{
			get { return new esQueryItem(this, PickupControllerNoteMetadata.ColumnNames.PickupControllerNoteEndDate, esSystemType.DateTime); }
		}	

		public esQueryItem PickupControllerNoteComment
		{
			get { return new esQueryItem(this, PickupControllerNoteMetadata.ColumnNames.PickupControllerNoteComment, esSystemType.String); }
		}	

		public esQueryItem PickupControllerNoteTitle
		{
			get { return new esQueryItem(this, PickupControllerNoteMetadata.ColumnNames.PickupControllerNoteTitle, esSystemType.String); }
		}	

		public esQueryItem PickupControllerNoteStatus
		{
			get { return new esQueryItem(this, PickupControllerNoteMetadata.ColumnNames.PickupControllerNoteStatus, esSystemType.Int32); }
		}	
	}
}
