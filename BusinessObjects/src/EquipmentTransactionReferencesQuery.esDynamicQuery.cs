/*
 * Builds filters and counts for the EquipmentTransactionReferences table and decides which
 * connection a query runs on. A new query is named for SessionData.SQL1RO with group 0.
 * ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup and ForceSQL1CAREWHENUSED each overwrite that
 * name, and the last call wins. ForceDataBaseGroup must therefore come before any other call that
 * should use its group.
 */
using System;
using System.Data.SqlClient;

using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esEquipmentTransactionReferencesQuery : esDynamicQuery
	{	
		#region forceDatabaseGroup
		internal int forceDatabaseGroup = 0;
		
		public esEquipmentTransactionReferencesQuery()
		{
			// Field initializers run first, so the group here is always 0.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "EquipmentTransactionReferences", "Constructor");
		}
		
		public void ReadWriteDb()
		{
			// Uses the stored group, so calling ForceDataBaseGroup beforehand makes this pick SQL1
			// for that group.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "EquipmentTransactionReferences", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "EquipmentTransactionReferences", "ReadOnlyForceDb");
		}			

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,  this.forceDatabaseGroup, "EquipmentTransactionReferences", "ForceDataBaseGroup");
		}	
		
		public void ForceSQL1CAREWHENUSED()
		{
			// Passes group 0 regardless of forceDatabaseGroup, and leaves the stored group
			// unchanged.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force,  0, "EquipmentTransactionReferences", "ForceSQL1CAREWHENUSED");
		}
		#endregion
		
		override protected IMetadata Meta
		{
			get
			{
				return EquipmentTransactionReferencesMetadata.Meta();
			}
		}	
		
		#region Count/GetRecordCount Function
		
		///<summary>	
		///Executes the Query and Returns the Query.es.CountAll. Typically, when 
		///es.CountAll is used, es.PageNumber and es.PageSize should also be used.
		///</summary>
		///<returns>int</returns>
		public int GetRecordCount()
		{
			DateTime timingStart = DateTime.UtcNow;
			
			// CountAll is switched off again after the count so the same query can later load
			// rows; if ExecuteScalar throws, it stays on.
			es.CountAll = true;
			int count = (int) ExecuteScalar();
			es.CountAll = false;

			DateTime timingEnd = DateTime.UtcNow;
			EquipmentTransactionReferences.LogDatabasePerformance(timingStart, timingEnd, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);
			
			return count;
		}
		#endregion
		
		public esQueryItem IdEquipmentTransactionReferences
		{
			get
			{
				// Each access builds a new esQueryItem bound to this query, the column name and
				// its type, for use in Where and OrderBy expressions.
				return new esQueryItem(this, EquipmentTransactionReferencesMetadata.ColumnNames.IdEquipmentTransactionReferences, esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdEquipmentTransaction
		{
			get
			{
				return new esQueryItem(this, EquipmentTransactionReferencesMetadata.ColumnNames.IdEquipmentTransaction, esSystemType.Int64);
			}
		} 
		
		public esQueryItem EquipmentTransactionDate
		{
			get
			{
				return new esQueryItem(this, EquipmentTransactionReferencesMetadata.ColumnNames.EquipmentTransactionDate, esSystemType.DateTime);
			}
		} 
		
		public esQueryItem EquipmentTransactionRefNumber
		{
			get
			{
				return new esQueryItem(this, EquipmentTransactionReferencesMetadata.ColumnNames.EquipmentTransactionRefNumber, esSystemType.String);
			}
		} 
		
		public esQueryItem IdClient
		{
			get
			{
				return new esQueryItem(this, EquipmentTransactionReferencesMetadata.ColumnNames.IdClient, esSystemType.Int64);
			}
		} 
		
		public esQueryItem EquipmentTransactionRefStatus
		{
			get
			{
				return new esQueryItem(this, EquipmentTransactionReferencesMetadata.ColumnNames.EquipmentTransactionRefStatus, esSystemType.Int32);
			}
		} 

	}
}
