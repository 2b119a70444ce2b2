/*
 * Builds dynamic queries over VehicleFileLinks and chooses their connection by name through
 * SessionData. The constructor picks the read-only SQL1RO connection, and ReadWriteDb,
 * ReadOnlyForceDb, ForceDataBaseGroup and ForceSQL1CAREWHENUSED each overwrite that name. Each
 * method builds the name from the current forceDatabaseGroup, so ForceDataBaseGroup has to run
 * before ReadWriteDb or ReadOnlyForceDb, as the entity's primary-key load does. ForceDataBaseGroup
 * itself always lands on the read-write SQL1 connection. The column properties return query items
 * that express conditions, and GetRecordCount runs a timed count.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esVehicleFileLinksQuery : esDynamicQuery
	{
		/// <summary>
		/// Every connection-name call uses this group except ForceSQL1CAREWHENUSED, which passes 0.
		/// The collection's Load copies the group from the query it receives.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		public esVehicleFileLinksQuery()
		{
			// The group is still 0 when this runs.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, 
				this.forceDatabaseGroup, "VehicleFileLinks", "Constructor");
		}
		
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, 
				this.forceDatabaseGroup, "VehicleFileLinks", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force,
				this.forceDatabaseGroup, "VehicleFileLinks", "ReadOnlyForceDb");
		}
		 
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// Forcing a group also moves the query to the read-write connection, so calling
			// ReadOnlyForceDb afterwards is needed to read from that group's forced read-only
			// connection.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, 
				this.forceDatabaseGroup, "VehicleFileLinks", "ForceDataBaseGroup");
		}
		
		// Forces the forced read-only connection of database group 0; use with care.
		public void ForceSQL1CAREWHENUSED()
		{
			// This method ignores forceDatabaseGroup and leaves it unchanged, so a later
			// ReadWriteDb goes back to the forced group.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force,
				0, "VehicleFileLinks", "ForceSQL1CAREWHENUSED");
		}

		// ############ EXTRA ############
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return VehicleFileLinksMetadata.Meta();
			}
		}
		// ############ EXTRA ############

		#region GetRecordCount Method

		/// <summary>
		/// Returns an integer respresenting the number of rows in the recordset.  This is 
		/// an integer value because the collection object is used to hold small to moderate
		/// amounts of data.
		/// Note that once this method is called the old ES.CountAll property gets reset to false.
		/// </summary>
		/// <returns></returns>	
		public int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;

			// CountAll is on only for this scalar call. It is reset afterwards so a later Load on
			// the same query returns rows again, but if ExecuteScalar throws, it stays true.
			this.es.CountAll = true;
			
			int count = (int)this.ExecuteScalar();

			this.es.CountAll = false;
			DateTime end = DateTime.UtcNow;
			// The count is logged with this query's own LastQuery text.
			VehicleFileLinks.LogDatabasePerformance(start, end, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);

			return count;
		}
		#endregion
		#region MetaProperties Region

		public EntitySpaces.DynamicQuery.esQueryItem IdVehicleFileLinks
		{
			get
			{
				// Each access builds a new item bound to this query and typed Int64, to match the
				// entity property.
				return new EntitySpaces.DynamicQuery.esQueryItem(this, VehicleFileLinksMetadata.ColumnNames.IdVehicleFileLinks, esSystemType.Int64);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem IdVehicle
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, VehicleFileLinksMetadata.ColumnNames.IdVehicle, esSystemType.Int64);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem IdFileLocation
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, VehicleFileLinksMetadata.ColumnNames.IdFileLocation, esSystemType.Int64);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem VehicleFileLinkTitle
		{
			get
			{
				// Typed as a string item to match the text column.
				return new EntitySpaces.DynamicQuery.esQueryItem(this, VehicleFileLinksMetadata.ColumnNames.VehicleFileLinkTitle, esSystemType.String);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem VehicleFileLinkNotes
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, VehicleFileLinksMetadata.ColumnNames.VehicleFileLinkNotes, esSystemType.String);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem VehicleFileLinkCreatedDate
		{
			get
			{
				// Typed as a DateTime item to match the entity's date property.
				return new EntitySpaces.DynamicQuery.esQueryItem(this, VehicleFileLinksMetadata.ColumnNames.VehicleFileLinkCreatedDate, esSystemType.DateTime);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem VehicleFileLinkCreatedIdUser
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, VehicleFileLinksMetadata.ColumnNames.VehicleFileLinkCreatedIdUser, esSystemType.Int64);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem VehicleFileLinkStatus
		{
			get
			{
				// Typed Int32, like the entity's status property.
				return new EntitySpaces.DynamicQuery.esQueryItem(this, VehicleFileLinksMetadata.ColumnNames.VehicleFileLinkStatus, esSystemType.Int32);
			}
		}

		#endregion
		
	}
}
