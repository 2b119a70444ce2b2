/*
 * Dynamic query over the DictionaryValue table that takes its connection name from SessionData and
 * exposes one query item per column. It starts on the SQL1RO name. ReadWriteDb, ReadOnlyForceDb,
 * ForceDataBaseGroup and ForceSQL1CAREWHENUSED each overwrite that name, so the last one called
 * wins. GetRecordCount runs a count of the current query and logs its timing.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esDictionaryValueQuery : esDynamicQuery
	{
		internal int forceDatabaseGroup = 0;
		public esDictionaryValueQuery()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "DictionaryValue", "Constructor");
		}

		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DictionaryValue", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "DictionaryValue", "ReadOnlyForceDb");
		}

		/// <summary>
		/// Stores the group and resets the name to SQL1 for it, so calling this after
		/// ReadOnlyForceDb discards that choice. Force the group first, then pick the connection.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DictionaryValue", "ForceDataBaseGroup");
		}

		/// <summary>
		///  Just remember this will not pick up any RO forced dbs.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			// Always uses group 0 on SQL1RO_Force, ignoring any group forced earlier.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "DictionaryValue", "ForceSQL1CAREWHENUSED");
		}

		protected override IMetadata Meta
		{
			get
			{
				return BusinessObjects.DictionaryValueMetadata.Meta();
			}
		}

		public int GetRecordCount()
		{
			#region Performance Logging
			DateTime dt1 = DateTime.UtcNow;
			#endregion
			
			// CountAll is on only for this scalar call, so later loads of the same query return
			// rows again; the count is logged in place of a row count.
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			this.es.CountAll = false;

			#region Performance Logging
			DateTime dt2 = DateTime.UtcNow;
			BusinessObjects.DictionaryValue.LogDatabasePerformance(dt1, dt2, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);
			#endregion
			
			return count;
		}

		/// <summary>
		/// Each access builds a new item tied to this query, used to build Where conditions on the
		/// column.
		/// </summary>
		public esQueryItem IdDictionaryValue
		{
			get
			{
				return new esQueryItem(this, DictionaryValueMetadata.ColumnNames.IdDictionaryValue, esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdDictionary
		{
			get
			{
				return new esQueryItem(this, DictionaryValueMetadata.ColumnNames.IdDictionary, esSystemType.Int64);
			}
		} 
		
		public esQueryItem DictionaryValue
		{
			get
			{
				return new esQueryItem(this, DictionaryValueMetadata.ColumnNames.DictionaryValue, esSystemType.String);
			}
		} 
		
		public esQueryItem DictionaryValueStatus
		{
			get
			{
				return new esQueryItem(this, DictionaryValueMetadata.ColumnNames.DictionaryValueStatus, esSystemType.Int32);
			}
		} 
		
		public esQueryItem DictionaryValueCreatedDate
		{
			get
			{
				return new esQueryItem(this, DictionaryValueMetadata.ColumnNames.DictionaryValueCreatedDate, esSystemType.DateTime);
			}
		} 
		
		public esQueryItem DictionaryValueCreatedIdUser
		{
			get
			{
				return new esQueryItem(this, DictionaryValueMetadata.ColumnNames.DictionaryValueCreatedIdUser, esSystemType.Int64);
			}
		} 
		
	}
}
