using System;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Data.Common;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esExtraChargeItemTypeListQuery : esDynamicQuery
	{
		/// <summary>
		/// Database group used by every connection switch below.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		public esExtraChargeItemTypeListQuery()
		{
			// Queries default to the read-only SQL1 connection for group 0. Call ReadWriteDb for
			// data that was just written.
			base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "ExtraChargeItemTypeList", "Constructor");
		}
		
		/// <summary>
		/// Available variations included for rare cases when the server has more that one database.
		/// </summary>
		public void ReadWriteDb() // Default is readonly
		{
			// Switches to the read-write connection of the current group, so call
			// ForceDataBaseGroup first if the group matters.
			base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ExtraChargeItemTypeList", "ReadWriteDb");
		}
		
		/// <summary>
		/// Available variations included for rare cases when the server has more that one database.
		/// </summary>
		public void ReadOnlyForceDb() // when you need to access the MASTER explicitly.
		{
			// Uses the SQL1RO_Force connection for the current group.
			base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "ExtraChargeItemTypeList", "ReadOnlyForceDb");
		}
		
		/// <summary>
		/// Available variations included for rare cases when the server has more that one database.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal) 
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// Setting the group also resets the connection to read-write SQL1, replacing any
			// earlier ReadOnlyForceDb choice.
			base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ExtraChargeItemTypeList", "ForceDataBaseGroup");
		}
		
		/// <summary>
		/// Available variations included for rare cases when the server has more that one database.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			// Always uses group 0 and ignores forceDatabaseGroup.
			base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "ExtraChargeItemTypeList", "ForceSQL1CAREWHENUSED");
		}
		
		#region System Properties
		protected override IMetadata Meta
		{
			get { return ExtraChargeItemTypeListMetadata.Meta(); }
		}
		#endregion

		public int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;
			// CountAll is set only for the duration of the scalar call and cleared afterwards, so
			// the same query can still load rows with its filters.
			base.es.CountAll = true;
			
			// If ExecuteScalar throws, CountAll stays true on this query.
			int count = (int)ExecuteScalar();
			base.es.CountAll = false;
			DateTime end = DateTime.UtcNow;
			ExtraChargeItemTypeList.LogDatabasePerformance(start, end, DataAccess.QueryTypes.RecordCount, count, base.es.LastQuery);
			
			return count;
		}
		
		#region Columns

		public esQueryItem IdExtraChargeItemTypeList 
		{ 
			get 
			{ 
				// A new query item is built on every access and bound to this query's column name
				// and type.
				return new esQueryItem(this, ExtraChargeItemTypeListMetadata.ColumnNames.IdExtraChargeItemTypeList, EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
		} 
		public esQueryItem IdExtraChargeType 
		{ 
			get 
			{ 
				return new esQueryItem(this, ExtraChargeItemTypeListMetadata.ColumnNames.IdExtraChargeType, EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
		} 
		public esQueryItem IdItemType 
		{ 
			get 
			{ 
				return new esQueryItem(this, ExtraChargeItemTypeListMetadata.ColumnNames.IdItemType, EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
		} 
		public esQueryItem ExtraChargeItemTypeCreated 
		{ 
			get 
			{ 
				return new esQueryItem(this, ExtraChargeItemTypeListMetadata.ColumnNames.ExtraChargeItemTypeCreated, EntitySpaces.DynamicQuery.esSystemType.DateTime);
			}
		} 
		public esQueryItem ExtraChargeItemTypeCreatedIdUser 
		{ 
			get 
			{ 
				return new esQueryItem(this, ExtraChargeItemTypeListMetadata.ColumnNames.ExtraChargeItemTypeCreatedIdUser, EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
		} 
		public esQueryItem ExtraChargeItemTypeStatus 
		{ 
			get 
			{ 
				return new esQueryItem(this, ExtraChargeItemTypeListMetadata.ColumnNames.ExtraChargeItemTypeStatus, EntitySpaces.DynamicQuery.esSystemType.Int32);
			}
		} 
		
		#endregion
		
	}
}
