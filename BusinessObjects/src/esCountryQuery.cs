/*
 * Base query type for the Country table. It picks a named SQL connection through SessionData when
 * constructed and whenever a connection method is called, supplies CountryMetadata's shared
 * instance as its metadata, and exposes one query item per column. Each connection method
 * overwrites the connection name, so the last call wins.
 */
namespace BusinessObjects
{
	using System;
	using EntitySpaces.Interfaces;
	using EntitySpaces.DynamicQuery;

    [Serializable]
	abstract public class esCountryQuery : esDynamicQuery
	{
		/// <summary>
		/// Database group passed to GetSqlConnName; it is 0 until ForceDataBaseGroup sets it, and
		/// still 0 when the constructor runs.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		public esCountryQuery()
		{
			// New queries start on the SQL1RO connection.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "Country", "Constructor");
		}

		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Country", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "Country", "ReadOnlyForceDb");
		}

		/// <summary>
		/// Stores the group and switches to SQL1; a later ReadWriteDb or ReadOnlyForceDb keeps the
		/// stored group, but ForceSQL1CAREWHENUSED passes 0 instead.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name =
				DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Country", "ForceDataBaseGroup");
		}

		public void ForceSQL1CAREWHENUSED()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "Country", "ForceSQL1CAREWHENUSED");
		}

		override protected IMetadata Meta
		{
			get { return CountryMetadata.Meta(); }
		}

		/// <summary>
		/// Sets CountAll so ExecuteScalar returns a row count, then clears it for later executions
		/// of this query, and logs the UTC start and stop times with the count and the last query
		/// text.
		/// </summary>
		public int GetRecordCount()
		{
			DateTime QueryExecutionStartTime = DateTime.UtcNow;

            this.es.CountAll = true;
			int countReturned = (Int32)this.ExecuteScalar();
            this.es.CountAll = false;

			DateTime QueryExecutionStopTime = DateTime.UtcNow;

            Country.LogDatabasePerformance(QueryExecutionStartTime, QueryExecutionStopTime, DataAccess.QueryTypes.RecordCount,
                countReturned, es.LastQuery);

            return countReturned;
		}

		/// <summary>
		/// Each getter builds a new esQueryItem bound to this query, with the column name from
		/// CountryMetadata.ColumnNames and the matching system type.
		/// </summary>
		public esQueryItem IdCountry
		{
			get { return new esQueryItem(this, CountryMetadata.ColumnNames.IdCountry, esSystemType.Int64); }
		} 
		
		public esQueryItem CountryName
		{
			get { return new esQueryItem(this, CountryMetadata.ColumnNames.CountryName, esSystemType.String); }
		} 
		
		public esQueryItem CountryShortName
		{
			get { return new esQueryItem(this, CountryMetadata.ColumnNames.CountryShortName, esSystemType.String); }
		} 
		
		public esQueryItem DefaultIdTimeZone
		{
			get { return new esQueryItem(this, CountryMetadata.ColumnNames.DefaultIdTimeZone, esSystemType.Int64); }
		} 
		
		public esQueryItem CountryDefaultValues
		{
			get { return new esQueryItem(this, CountryMetadata.ColumnNames.CountryDefaultValues, esSystemType.String); }
		} 
		
		public esQueryItem CountryDefaultCulture
		{
			get { return new esQueryItem(this, CountryMetadata.ColumnNames.CountryDefaultCulture, esSystemType.String); }
		} 
		
		public esQueryItem CountryGs1Code
		{
			get { return new esQueryItem(this, CountryMetadata.ColumnNames.CountryGs1Code, esSystemType.String); }
		} 
		
		public esQueryItem Country3Alpha
		{
			get { return new esQueryItem(this, CountryMetadata.ColumnNames.Country3Alpha, esSystemType.String); }
		} 
		
		public esQueryItem CountryNumericCode
		{
			get { return new esQueryItem(this, CountryMetadata.ColumnNames.CountryNumericCode, esSystemType.String); }
		} 
		
	}
}
