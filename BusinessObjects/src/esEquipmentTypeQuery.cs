/*
 * Query base for EquipmentType. Each column property returns a fresh esQueryItem named and typed
 * as in EquipmentTypeMetadata, for building filters and ordering. The methods before them set the
 * connection name through SessionData from a connection kind and the stored database group, and
 * GetRecordCount runs the query as a count.
 */
using System;
using DataAccess;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esEquipmentTypeQuery : esDynamicQuery
	{
		#region Query Logic		
		/// <summary>
		/// forceDatabaseGroup is still 0 here, so the initial name is built from SQL1RO with group
		/// 0; the methods below replace it.
		/// </summary>
		public esEquipmentTypeQuery() 
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, forceDatabaseGroup, "EquipmentType", "Constructor");
		}
		
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "EquipmentType", "ReadWriteDb");
		}
		
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup, "EquipmentType", "ReadOnlyForceDb");
		}
		
		/// <summary>
		/// Stores the group, which the collection's Load copies, and switches the connection name
		/// to SQL1 with that group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "EquipmentType", "ForceDataBaseGroup");
		}
		
		/// <summary>
		/// Passes group 0 whatever value forceDatabaseGroup holds.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "EquipmentType", "ForceSQL1CAREWHENUSED");
		}
		
		internal int forceDatabaseGroup;
        /// <summary>
        /// Sets CountAll only for this call and clears it afterwards, so the same query can be
        /// loaded later as rows. If ExecuteScalar throws, CountAll stays set.
        /// </summary>
        public int GetRecordCount()
        {
			var start = System.DateTime.UtcNow;
			
        	this.es.CountAll = true;
        	
			int count = (int)base.ExecuteScalar();
			this.es.CountAll = false;

			var end = System.DateTime.UtcNow;
			EquipmentType.LogDatabasePerformance(start, end, QueryTypes.RecordCount, count, this.es.LastQuery);

			return count;
        }		
        
		#endregion
		
		
		#region Default Query Properties
		
		override protected IMetadata Meta
		{
			get
			{
				return EquipmentTypeMetadata.Meta();
			}
		}

		/// <summary>
		/// Each getter creates a new esQueryItem; names and system types match the ColumnNames and
		/// column types in EquipmentTypeMetadata.
		/// </summary>
		public esQueryItem IdEquipmentType
		{
			get { return new esQueryItem(this, "IdEquipmentType", esSystemType.Int64); }
		}
		
		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, "IdClient", esSystemType.Int64); }
		}
		
		public esQueryItem EquipmentName
		{
			get { return new esQueryItem(this, "EquipmentName", esSystemType.String); }
		}
		
		public esQueryItem EquipmentCreatedDate
		{
			get { return new esQueryItem(this, "EquipmentCreatedDate", esSystemType.DateTime); }
		}
		
		public esQueryItem EquipmentCreatedIdUser
		{
			get { return new esQueryItem(this, "EquipmentCreatedIdUser", esSystemType.Int64); }
		}
		
		public esQueryItem EquipmentRequiresRefNumber
		{
			get { return new esQueryItem(this, "EquipmentRequiresRefNumber", esSystemType.Boolean); }
		}
		
		public esQueryItem EquipmentTypeStatus
		{
			get { return new esQueryItem(this, "EquipmentTypeStatus", esSystemType.Int32); }
		}
		
		public esQueryItem EquipmentTypeCrc
		{
			get { return new esQueryItem(this, "EquipmentTypeCrc", esSystemType.String); }
		}
		
		public esQueryItem EquipmentNameShort
		{
			get { return new esQueryItem(this, "EquipmentNameShort", esSystemType.String); }
		}
		
		public esQueryItem EquipmentNameAka
		{
			get { return new esQueryItem(this, "EquipmentNameAka", esSystemType.String); }
		}
		
		public esQueryItem EquipmentForceCountIfZeroLogic
		{
			get { return new esQueryItem(this, "EquipmentForceCountIfZeroLogic", esSystemType.String); }
		}
		
		#endregion
	}
}
