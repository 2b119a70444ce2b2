/*
 * Builds filtered queries over the ImportConsignmentValidation columns and picks the named SQL
 * connection each query runs on. The constructor starts on the read-only connection, and
 * ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup and ForceSQL1CAREWHENUSED each replace that
 * name through SessionData. These calls share forceDatabaseGroup, so a group set by
 * ForceDataBaseGroup carries into later ReadWriteDb or ReadOnlyForceDb calls, while
 * ForceSQL1CAREWHENUSED passes group 0. Column properties give typed items for Where and OrderBy,
 * and GetRecordCount runs the query as a count and logs its timing.
 */
using System;
using System.Data.Common;
using System.Data.SqlTypes;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esImportConsignmentValidationQuery : esDynamicQuery
	{
		public esImportConsignmentValidationQuery()
		{
			// No setter has run yet, so forceDatabaseGroup is still 0 and a new query starts on
			// the read-only connection of the default group.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "ImportConsignmentValidation", "Constructor");
		}
		
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ImportConsignmentValidation", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "ImportConsignmentValidation", "ReadOnlyForceDb");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
	  		// The group is stored before the name is resolved, so this lookup and any later
	  		// connection switch use it; the switch here goes to the read-write connection, not the
	  		// read-only one.
	  		this.forceDatabaseGroup = databaseGroupEnumVal;
	  		this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ImportConsignmentValidation", "ForceDataBaseGroup");
		}
		
		public void ForceSQL1CAREWHENUSED()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "ImportConsignmentValidation", "ForceSQL1CAREWHENUSED");
		}

		#region Meta Data
		override protected IMetadata Meta
		{
			get
			{
				return ImportConsignmentValidationMetadata.Meta();
			}
		}	
		#endregion
		
		/// <summary>
		/// Zero means no forced group; the collection's Load copies this value and, when it is
		/// above zero, passes it to each loaded entity.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		public int GetRecordCount()
		{
		  	DateTime timer = DateTime.UtcNow;
			this.es.CountAll = true;
			int count = (int) this.ExecuteScalar();
			// CountAll is cleared again so a later Load or ExecuteScalar on this same query
			// returns rows instead of a count.
			this.es.CountAll = false;
			DateTime dbTime = DateTime.UtcNow;
			ImportConsignmentValidation.LogDatabasePerformance(timer, dbTime, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);
			return count;			
					
		}

		public esQueryItem IdImportValidation
		{
			get
			{
				// Each access builds a new item bound to this query, so these properties keep no
				// state of their own.
				return new esQueryItem(this, ImportConsignmentValidationMetadata.ColumnNames.IdImportValidation, esSystemType.Int64);
			}
		}		
				
		public esQueryItem IdConsignment
		{
			get
			{
				return new esQueryItem(this, ImportConsignmentValidationMetadata.ColumnNames.IdConsignment, esSystemType.Int64);
			}
		}		
				
		/// <value>This property is NOT NULL in the database.</value>
		/// <value>This property must always have a value set on it.</value>
		public esQueryItem ImportValidationBroken
		{
			get
			{
				return new esQueryItem(this, ImportConsignmentValidationMetadata.ColumnNames.ImportValidationBroken, esSystemType.String);
			}
		}		
				
		/// <value>This property is NOT NULL in the database.</value>
		/// <value>This property must always have a value set on it.</value>
		public esQueryItem ImportValidationSystemNotes
		{
			get
			{
				return new esQueryItem(this, ImportConsignmentValidationMetadata.ColumnNames.ImportValidationSystemNotes, esSystemType.String);
			}
		}		
				
		/// <value>This property is NOT NULL in the database.</value>
		/// <value>This property must always have a value set on it.</value>
		public esQueryItem ImportValidationStatus
		{
			get
			{
				return new esQueryItem(this, ImportConsignmentValidationMetadata.ColumnNames.ImportValidationStatus, esSystemType.Int32);
			}
		}		
				
		public esQueryItem IdClient
		{
			get
			{
				return new esQueryItem(this, ImportConsignmentValidationMetadata.ColumnNames.IdClient, esSystemType.Int64);
			}
		}		
				
		public esQueryItem IdImportFile
		{
			get
			{
				return new esQueryItem(this, ImportConsignmentValidationMetadata.ColumnNames.IdImportFile, esSystemType.Int64);
			}
		}		
				
		public esQueryItem IdFk
		{
			get
			{
				return new esQueryItem(this, ImportConsignmentValidationMetadata.ColumnNames.IdFk, esSystemType.Int64);
			}
		}		
				
		public esQueryItem ImportRuleType
		{
			get
			{
				return new esQueryItem(this, ImportConsignmentValidationMetadata.ColumnNames.ImportRuleType, esSystemType.Int32);
			}
		}
		
	}
}
