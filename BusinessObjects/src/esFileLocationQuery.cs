/*
 * Builds dynamic queries over the FileLocation table and chooses which named SQL connection they
 * run on. The constructor starts on the read-only SQL1RO connection, and ReadWriteDb,
 * ReadOnlyForceDb, ForceDataBaseGroup and ForceSQL1CAREWHENUSED each overwrite
 * es2.Connection.Name, so the last one called decides the connection. ReadWriteDb and
 * ReadOnlyForceDb also pass along the group stored by ForceDataBaseGroup.
 * esFileLocationCollection.Load copies that group from the query into the collection and its
 * loaded entities.
 */
namespace BusinessObjects
{
	[System.Serializable]
	abstract public class esFileLocationQuery : EntitySpaces.Interfaces.esDynamicQuery
	{
		#region Constructors
			
		public esFileLocationQuery()
		{
		   // Field initializers run before this body, so forceDatabaseGroup is always 0 here.
		   this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "FileLocation", "Constructor");
		}
		
		public void ReadWriteDb() 
		{
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "FileLocation", "ReadWriteDb");      
		}
		
		/// <summary>
		/// Keeps any group set earlier by ForceDataBaseGroup but moves to the SQL1RO_Force
		/// connection; calling ForceDataBaseGroup afterwards moves back to SQL1.
		/// </summary>
		public void ReadOnlyForceDb() 
		{
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "FileLocation", "ReadOnlyForceDb");		
		}
		#endregion
		
		#region Group By Methods

		/// <summary>
		/// Internal so esFileLocationCollection.Load can copy it; the collection pushes it to
		/// loaded entities only when it is above 0.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
            forceDatabaseGroup = databaseGroupEnumVal;
            // Forcing a group also switches from the read-only connection to the read-write SQL1
            // connection.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "FileLocation", "ForceDataBaseGroup");
		}

		public void ForceSQL1CAREWHENUSED() 
		{
            // Passes group 0 rather than the stored field, and leaves forceDatabaseGroup itself
            // unchanged.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "FileLocation", "ForceSQL1CAREWHENUSED");		
		}
		#endregion
		
		#region Protected Properties

		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get { return FileLocationMetadata.Meta(); }
		}
		#endregion
		
		#region Housekeeping methods		

		/// <summary>
		/// Gets back the record count of rows in FileLocation using a Select Count(*)
		/// from the current datastore.
		/// </summary>
		/// <returns>int</returns>
		public int GetRecordCount()
		{
            System.DateTime dt = System.DateTime.UtcNow;
            this.es.CountAll = true;
            int count = (int)this.ExecuteScalar();
            // Reset so that a later Load on this same query selects rows instead of a count.
            this.es.CountAll = false;
            System.DateTime dt1 = System.DateTime.UtcNow;
	        // The elapsed time from dt to dt1, the count and the generated SQL go to
	        // FileLocation's performance log.
	        FileLocation.LogDatabasePerformance(dt, dt1, DataAccess.QueryTypes.RecordCount, count, es.LastQuery);

			return count;
		}
		#endregion

		#region Dynamic Query Methods
		/// <summary>
		/// Each getter returns a new item naming the column and its type; the collection's LoadBy
		/// methods combine these in Where, e.g. FileLocationTag.Equal(5).
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem IdFileLocation
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdFileLocation", EntitySpaces.DynamicQuery.esSystemType.Int64); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem FileLocationSubPath
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "FileLocationSubPath", EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem FileLocationCreatedDate
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "FileLocationCreatedDate", EntitySpaces.DynamicQuery.esSystemType.DateTime); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem FileLocationCreatedBy
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "FileLocationCreatedBy", EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem FileLocationSize
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "FileLocationSize", EntitySpaces.DynamicQuery.esSystemType.Int64); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem FileLocationName
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "FileLocationName", EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem IdClient
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdClient", EntitySpaces.DynamicQuery.esSystemType.Int64); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem FileLocationTag
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "FileLocationTag", EntitySpaces.DynamicQuery.esSystemType.Int32); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem OrginalFileName
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "OrginalFileName", EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem FileLocationBackupCopyComplete
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "FileLocationBackupCopyComplete", EntitySpaces.DynamicQuery.esSystemType.Boolean); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem FileLocationCrc
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "FileLocationCrc", EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		#endregion
		
	}
}
