/*
 * Defines the base dynamic query for FormQuestionIfTt. A new query starts on the SQL1RO connection
 * name with no forced group, and each switch method re-resolves the name through SessionData, so
 * the last one called decides the connection. Column properties hand out esQueryItem objects for
 * building conditions and ordering.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esFormQuestionIfTtQuery : esDynamicQuery
	{
        #region Constructor, ForceDataBaseGroup

		internal int forceDatabaseGroup = 0; 

		
		public esFormQuestionIfTtQuery()
		{

            // forceDatabaseGroup is still 0 here, because field initialisers run before the
            // constructor body.
            es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, forceDatabaseGroup,"FormQuestionIfTt", "Constructor");
		}
		
		
		public void ReadWriteDb()
		{
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup,"FormQuestionIfTt", "ReadWriteDb");
		}
		
		public void ReadOnlyForceDb()
		{
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup,"FormQuestionIfTt", "ReadOnlyForceDb");
		}		

		
		/// <summary>
		/// Besides recording the group, this switches to SQL1; calling ReadOnlyForceDb afterwards
		/// keeps the group but moves to SQL1RO_Force, while the reverse order ends on SQL1.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
	        es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup,"FormQuestionIfTt", "ForceDataBaseGroup");
		}

		
		/// <summary>
		/// Uses SQL1RO_Force with group 0 whatever forceDatabaseGroup holds, and leaves that field
		/// unchanged.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
	        es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0,"FormQuestionIfTt", "ForceSQL1CAREWHENUSED");
		} 

		#endregion
		
        #region MetaData

        protected override IMetadata Meta
        {
            get
            {
                return FormQuestionIfTtMetadata.Meta();
            }
        }
        
		#endregion
		
		#region GetRecordCount
        
        public int GetRecordCount()
        {
			DateTime queryStart = DateTime.UtcNow;
			// CountAll is switched off again after the scalar so a later Load on this same query
			// returns rows rather than a count.
			es.CountAll = true;

            int retVal = (int)this.ExecuteScalar();
			es.CountAll = false;

			DateTime queryStop = DateTime.UtcNow;
			FormQuestionIfTt.LogDatabasePerformance(queryStart, queryStop, QueryTypes.RecordCount, retVal, base.es.LastQuery);
			return retVal;
        }

		#endregion
        
		#region Dynamic Query Properties
	
		/// <summary>
		/// Maps to FormQuestionIfTt.IdFormQuestionItTt
		/// </summary>
		public esQueryItem IdFormQuestionItTt
		{
			// Each access creates a new esQueryItem bound to this query; every name here matches
			// the column metadata.
			get
			{
				return new esQueryItem(this, "IdFormQuestionItTt", esSystemType.Int64);
			}
		} 		
	
		/// <summary>
		/// Maps to FormQuestionIfTt.IdFormQuestion
		/// </summary>
		public esQueryItem IdFormQuestion
		{
			get
			{
				return new esQueryItem(this, "IdFormQuestion", esSystemType.Int64);
			}
		} 		
	
		/// <summary>
		/// Maps to FormQuestionIfTt.FormQuestionIfThisAnswer
		/// </summary>
		public esQueryItem FormQuestionIfThisAnswer
		{
			get
			{
				return new esQueryItem(this, "FormQuestionIfThisAnswer", esSystemType.String);
			}
		} 		
	
		/// <summary>
		/// Maps to FormQuestionIfTt.FormQuestionIfTtType
		/// </summary>
		public esQueryItem FormQuestionIfTtType
		{
			get
			{
				return new esQueryItem(this, "FormQuestionIfTtType", esSystemType.Int32);
			}
		} 		
	
		/// <summary>
		/// Maps to FormQuestionIfTt.FormQuestionIfTtAction
		/// </summary>
		public esQueryItem FormQuestionIfTtAction
		{
			get
			{
				return new esQueryItem(this, "FormQuestionIfTtAction", esSystemType.Int64);
			}
		} 		
	
		/// <summary>
		/// Maps to FormQuestionIfTt.FormQuestionIfTtStatus
		/// </summary>
		public esQueryItem FormQuestionIfTtStatus
		{
			get
			{
				return new esQueryItem(this, "FormQuestionIfTtStatus", esSystemType.Int32);
			}
		} 		
	
		#endregion
	}
}
