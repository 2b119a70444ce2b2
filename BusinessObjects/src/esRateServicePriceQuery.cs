/*
 * Builds dynamic queries over RateServicePrice columns and chooses the named connection they run
 * on. The constructor and the database group methods each set es2.Connection.Name through
 * SessionData.GetSqlConnName, choosing among SQL1RO, SQL1 and SQL1RO_Force and a database group.
 * Whichever of these calls runs last decides the connection. The column properties hand out query
 * items, and the collection's load methods compare these with values to build Where clauses.
 * GetRecordCount turns the same query into a logged row count.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esRateServicePriceQuery : esDynamicQuery
	{
		#region Constructor
		
		/// <summary>
		/// forceDatabaseGroup is still 0 when this body runs, so every query starts on SQL1RO for
		/// group 0 until one of the methods below replaces the name.
		/// </summary>
		public esRateServicePriceQuery() 
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "RateServicePrice", "Constructor");
		}
		
		

		#endregion

		#region Database Group Methods

		/// <summary>
		/// Uses the stored group. For example, ForceDataBaseGroup(2) followed by ReadOnlyForceDb()
		/// ends on SQL1RO_Force for group 2, while the reverse order ends on SQL1 for group 2,
		/// because ForceDataBaseGroup always picks SQL1.
		/// </summary>
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateServicePrice", "ReadWriteDb");
		}
		
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "RateServicePrice", "ReadOnlyForceDb");
		}

		/// <summary>
		/// The collection's Load copies this value into the collection and, when it is above 0, on
		/// to each loaded entity.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateServicePrice", "ForceDataBaseGroup");
		}



		/// <summary>
		/// Passes group 0 whatever forceDatabaseGroup holds and leaves that field as it is, so a
		/// later ReadWriteDb or ReadOnlyForceDb call uses the stored group again.
		/// </summary>
		public void ForceSQL1CAREWHENUSED( )
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "RateServicePrice", "ForceSQL1CAREWHENUSED");
		}
		#endregion

		/// <summary>
		/// Returns the same metadata as the collection's Meta, so query and collection work from
		/// one set of column definitions.
		/// </summary>
		override protected IMetadata Meta
		{
			get { return RateServicePriceMetadata.Meta(); }
		}
		
		
		/// <summary>
		/// CountAll is on only around the scalar call, so the same query can load rows afterwards.
		/// If ExecuteScalar throws, the reset is skipped and CountAll stays on. The (int) cast
		/// unboxes and needs an int scalar.
		/// </summary>
		public int GetRecordCount()
		{
			DateTime _performanceLoggingStart = DateTime.UtcNow;

            base.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
            base.es.CountAll = false;
			
			DateTime _performanceLoggingEnd = DateTime.UtcNow;
			RateServicePrice.LogDatabasePerformance(_performanceLoggingStart, _performanceLoggingEnd, QueryTypes.RecordCount, count, this.es.LastQuery);
		
			return count;
		}			
		
		#region Parameters Collection
		
		/// <summary>
		/// Each property returns a new esQueryItem bound to this query, naming one column from
		/// RateServicePriceMetadata with its system type. Comparing it with a value, as in
		/// query.IdRateServiceRoute == idRateServiceRoute, gives a condition for Where. Nothing is
		/// cached, so every read makes a new item.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem IdRateServicePrice
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, RateServicePriceMetadata.ColumnNames.IdRateServicePrice, EntitySpaces.DynamicQuery.esSystemType.Int32); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem IdClient
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, RateServicePriceMetadata.ColumnNames.IdClient, EntitySpaces.DynamicQuery.esSystemType.Int32); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem RateServicePriceCreatedDate
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, RateServicePriceMetadata.ColumnNames.RateServicePriceCreatedDate, EntitySpaces.DynamicQuery.esSystemType.DateTime); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem RateServicePriceCreatedIdUser
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, RateServicePriceMetadata.ColumnNames.RateServicePriceCreatedIdUser, EntitySpaces.DynamicQuery.esSystemType.Int32); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem RateServicePriceLogicFilter
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, RateServicePriceMetadata.ColumnNames.RateServicePriceLogicFilter, EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem RateServicePriceTitle
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, RateServicePriceMetadata.ColumnNames.RateServicePriceTitle, EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		/// <summary>
		/// Declared Int16, like RateServicePriceType; both are among the three columns the
		/// collection's filters compare against.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem RateServicePriceStatus
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, RateServicePriceMetadata.ColumnNames.RateServicePriceStatus, EntitySpaces.DynamicQuery.esSystemType.Int16); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem RateCubicConversion
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, RateServicePriceMetadata.ColumnNames.RateCubicConversion, EntitySpaces.DynamicQuery.esSystemType.Decimal); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem IdRate
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, RateServicePriceMetadata.ColumnNames.IdRate, EntitySpaces.DynamicQuery.esSystemType.Int32); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem IdRateServiceType
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, RateServicePriceMetadata.ColumnNames.IdRateServiceType, EntitySpaces.DynamicQuery.esSystemType.Int32); }
		} 
		
		/// <summary>
		/// Declared Int32; the collection's route-id loads and counts filter on this column alone.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem IdRateServiceRoute
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, RateServicePriceMetadata.ColumnNames.IdRateServiceRoute, EntitySpaces.DynamicQuery.esSystemType.Int32); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem RateServicePriceType
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, RateServicePriceMetadata.ColumnNames.RateServicePriceType, EntitySpaces.DynamicQuery.esSystemType.Int16); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem RateServicePriceProgressive
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, RateServicePriceMetadata.ColumnNames.RateServicePriceProgressive, EntitySpaces.DynamicQuery.esSystemType.Boolean); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem RateServicePriceOverrideOrginIdAddressPoint
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, RateServicePriceMetadata.ColumnNames.RateServicePriceOverrideOrginIdAddressPoint, EntitySpaces.DynamicQuery.esSystemType.Int32); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem RateServicePriceProRata
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, RateServicePriceMetadata.ColumnNames.RateServicePriceProRata, EntitySpaces.DynamicQuery.esSystemType.Decimal); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem RateServicePriceIgnoreQty
		{
			// Declared String, while the other flag-like columns here, such as
			// RateServicePriceMinMaxPerItem, are Boolean.
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, RateServicePriceMetadata.ColumnNames.RateServicePriceIgnoreQty, EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem RateServicePriceMinMaxPerItem
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, RateServicePriceMetadata.ColumnNames.RateServicePriceMinMaxPerItem, EntitySpaces.DynamicQuery.esSystemType.Boolean); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem RateServicePriceProRataHeight
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, RateServicePriceMetadata.ColumnNames.RateServicePriceProRataHeight, EntitySpaces.DynamicQuery.esSystemType.Decimal); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem RateServicePriceProRataXY
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, RateServicePriceMetadata.ColumnNames.RateServicePriceProRataXY, EntitySpaces.DynamicQuery.esSystemType.Decimal); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem RateServicePriceOverrideDestIdAddressPoint
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, RateServicePriceMetadata.ColumnNames.RateServicePriceOverrideDestIdAddressPoint, EntitySpaces.DynamicQuery.esSystemType.Int32); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem RateServicePriceMinWeightQtyPerItem
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, RateServicePriceMetadata.ColumnNames.RateServicePriceMinWeightQtyPerItem, EntitySpaces.DynamicQuery.esSystemType.Decimal); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem RateServicePriceManualDistTimeOnly
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, RateServicePriceMetadata.ColumnNames.RateServicePriceManualDistTimeOnly, EntitySpaces.DynamicQuery.esSystemType.Boolean); }
		} 
		
		#endregion
		
	}
}
