using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'Consignment' table
	/// </summary>
	/// 
	
	[Serializable]
	public abstract partial class esConsignment : esEntity
	{
		
	/// <summary>
	///  You Should Never Instantiate a esConsignment Object.
	/// </summary>
		public esConsignment()
		{
		//Retrieve Connection information from SessionInfo
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup,
			"Consignment", "Constructor");
		}
		
	/// <summary>
	/// Defaults to zero until ForceDataBaseGroup is called; the constructor and every load pass it
	/// on to pick the connection.
	/// </summary>
	internal int forceDatabaseGroup;
	public void ForceDataBaseGroup(int databaseGroupEnumVal)
	{
		forceDatabaseGroup = (int)databaseGroupEnumVal; 
		// The connection name is re-resolved here because the constructor already chose one with
		// the earlier group value.
		es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Consignment", "ForceDataBaseGroup");
	}
		
		#region LoadByPrimaryKey
		
		///<summary>
		/// Loads a single row of via the primary key
		/// </summary>
		/// 
		///<param name="idConsignment"></param>
		/// <returns>Returns true if the specified PK loaded, otherwise false</returns>
		public virtual bool LoadByPrimaryKey(System.Int64 idConsignment)
		{
			// Any access type other than DynamicSQL goes to the stored procedure path.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idConsignment);
			else
				return LoadByPrimaryKeyStoredProcedure(idConsignment);
		}
		
	/// <summary>
	/// Loads a single row of via the primary key
	/// </summary>
		/// <param name="sqlAccessType">An enum designating the access method to use, if it's DynamicSQL you can still use
		/// the store procedures for saves by calling the UseStoredProceduresForSaves()method</param>
		///<param name="idConsignment"></param>
		/// <returns>Returns true if the specified PK loaded, otherwise false</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idConsignment)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idConsignment);
			else
				return LoadByPrimaryKeyStoredProcedure(idConsignment);
		}

		private bool LoadByPrimaryKeyDynamic(System.Int64 idConsignment)
		{
			ConsignmentQuery query = new ConsignmentQuery();
			// Without this the query would fall back to its own default group and could read from
			// a different database than the entity.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			// The query picks its connection from the forced group and the read-write setting, so
			// the entity copies that name to load on the same database the query targets.
			es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdConsignment.Equal(idConsignment));
			return Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idConsignment)
		{
			esParameters parms = new esParameters();
			parms.Add("IdConsignment",idConsignment);
			// The parameter name must match the stored procedure's parameter, or the load will not
			// bind the key.
			return base.Load(esQueryType.StoredProcedure, es.spLoadByPrimaryKey, parms);
		}
				
		#endregion
		
		#region IColumn/GetColumn/GetSqlColumnMetadata
		
		/// Use this wrapper method instead of the default indexer to intrinsically check for missing columns
		/// and throw a ColumnNotFoundException when trying to retrieve from the IDictionary when it doesn't exist
		public object GetColumn(string columnName)
		{
			object returnValue = null;
			
			 returnValue = (object)base.GetColumn(columnName);
			
			// The raw value is handed to GetColumnCheck, which decides about columns that do not
			// exist, instead of returning null silently.
			return GlobalMetadata.GetColumnCheck( returnValue, columnName);
							
		}
		#endregion
		
		#region SetProperties
		
		public override void SetProperties(IDictionary values)
		{
			// Keys are applied in dictionary order; a non-string key throws an
			// InvalidCastException in the loop.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		#endregion
				
	
	
		#region UpTo Properties
	
		[CLSCompliant(false)]
		protected internal Client _UpToClientByIdClient;
		[CLSCompliant(false)]
		protected internal Client _UpToClientByConsignCustomerIdClient;
		[CLSCompliant(false)]
		protected internal User _UpToUserByConsignmentCreatedIdUser;
		#endregion	

		[NonSerialized]
		private esConsignment.esStrings esstrings;

		private ConsignmentQuery query;

}
}
