/*
 * Builds dynamic queries over the DangerousGoods table and decides which connection they use. The
 * constructor starts on the SQL1RO connection kind for the default group. ReadWriteDb,
 * ReadOnlyForceDb, ForceDataBaseGroup and ForceSQL1CAREWHENUSED each recompute the connection name
 * from SessionData, and the last one called wins. Column properties hand out query items named
 * from DangerousGoodsMetadata.ColumnNames, which filters and ordering are built from.
 * GetRecordCount turns the query into a timed, logged count.
 */
using System;
using EntitySpaces.DynamicQuery;
using DataAccess;
using EntitySpaces.Interfaces;
#pragma warning disable 1591

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'DangerousGoods' table
	/// </summary>
	
	[Serializable]
	public abstract class esDangerousGoodsQuery : esDynamicQuery
	{		
		public esDangerousGoodsQuery()
		{
			// forceDatabaseGroup is 0 here, since its initializer runs before this body.
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "DangerousGoods", "Constructor");
		}

		public void ReadWriteDb()
	    {
	      // Uses the group stored by ForceDataBaseGroup, so calling that first and this second
	      // keeps the group.
	      es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DangerousGoods", "ReadWriteDb");
	    }

	    public void ReadOnlyForceDb()
	    {
	      es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "DangerousGoods", "ReadOnlyForceDb");
	    }

		/// <summary>
		/// The group passed to every connection-name lookup except ForceSQL1CAREWHENUSED.
		/// esDangerousGoodsCollection.Load copies it into the collection.
		/// </summary>
		internal int forceDatabaseGroup = 0;
	    
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			// Forcing a group also moves the query to SQL1, the kind ReadWriteDb uses, and
			// replaces any read-only choice made before.
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,forceDatabaseGroup, "DangerousGoods", "ForceDataBaseGroup");
		}
		
		// ForceSQL1CAREWHENUSED is not the prefered method.  It should
		// be used very rarely, and extremely carefully.
		public void ForceSQL1CAREWHENUSED()
		{
			// Passes group 0 whatever forceDatabaseGroup holds, but leaves the field unchanged. A
			// later call to ReadWriteDb or ReadOnlyForceDb uses the stored group again.
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "DangerousGoods", "ForceSQL1CAREWHENUSED");
		}
		
	    protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get  { return DangerousGoodsMetadata.Meta(); }
		}		
		
		#region GetRecordCount Method

		/// <summary>
		/// Gets the record count
		/// </summary>
		public int GetRecordCount()
		{
			DateTime startRecordCount = DateTime.UtcNow;
			// CountAll is set only for this call and cleared afterwards, so the same query can
			// still load rows. If ExecuteScalar throws, the flag stays set.
			es.CountAll = true;
			// The cast unboxes, so the scalar must come back as an Int32.
			int count = (int)ExecuteScalar();
			es.CountAll = false;
			
			DateTime endRecordCount = DateTime.UtcNow;
			// base.es.LastQuery is this query's own text, the count just run.
			DangerousGoods.LogDatabasePerformance(startRecordCount, endRecordCount, QueryTypes.RecordCount, count, base.es.LastQuery);

			return count;
		}
		#endregion
			
	
		
		/// <summary>
		/// Each access makes a new query item bound to this query. Its column name and type must
		/// match the column defined in DangerousGoodsMetadata, as in every property below.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem IdDangerousGoodsList
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, DangerousGoodsMetadata.ColumnNames.IdDangerousGoodsList, EntitySpaces.DynamicQuery.esSystemType.Int64); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem IdClient
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, DangerousGoodsMetadata.ColumnNames.IdClient, EntitySpaces.DynamicQuery.esSystemType.Int64); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DangerousGoodsCreatedIdUser
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, DangerousGoodsMetadata.ColumnNames.DangerousGoodsCreatedIdUser, EntitySpaces.DynamicQuery.esSystemType.Int64); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DangerousGoodsCreatedDate
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, DangerousGoodsMetadata.ColumnNames.DangerousGoodsCreatedDate, EntitySpaces.DynamicQuery.esSystemType.DateTime); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DangerousGoodsUnNumber
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, DangerousGoodsMetadata.ColumnNames.DangerousGoodsUnNumber, EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DangerousGoodsProperShipping
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, DangerousGoodsMetadata.ColumnNames.DangerousGoodsProperShipping, EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DangerousGoodsClassDivision
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, DangerousGoodsMetadata.ColumnNames.DangerousGoodsClassDivision, EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DangerousGoodsSubsidiaryRisk
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, DangerousGoodsMetadata.ColumnNames.DangerousGoodsSubsidiaryRisk, EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DangerousGoodsPackingGroup
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, DangerousGoodsMetadata.ColumnNames.DangerousGoodsPackingGroup, EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DangerousGoodsDescription
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, DangerousGoodsMetadata.ColumnNames.DangerousGoodsDescription, EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DangerousGoodsDisplayValue
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, DangerousGoodsMetadata.ColumnNames.DangerousGoodsDisplayValue, EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DangerousGoodsStatus
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, DangerousGoodsMetadata.ColumnNames.DangerousGoodsStatus, EntitySpaces.DynamicQuery.esSystemType.Int32); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem IdFileLocation
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, DangerousGoodsMetadata.ColumnNames.IdFileLocation, EntitySpaces.DynamicQuery.esSystemType.Int64); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem IdCountry
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, DangerousGoodsMetadata.ColumnNames.IdCountry, EntitySpaces.DynamicQuery.esSystemType.Int64); }
		} 
	}
}
