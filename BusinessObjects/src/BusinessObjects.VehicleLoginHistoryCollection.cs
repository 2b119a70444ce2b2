using DataAccess;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace BusinessObjects
{
	/// <summary>
	/// Base collection for VehicleLoginHistory rows; each load builds its own query, and Load makes
	/// that query the collection's current one.
	/// </summary>
	[Serializable]
	abstract public class esVehicleLoginHistoryCollection : esEntityCollection<VehicleLoginHistory>
	{
		/// <summary>
		/// Zero means no forced group; Load copies this from the query and only a value above zero
		/// is pushed onto the loaded entities.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		private VehicleLoginHistoryQuery query;
	
		public esVehicleLoginHistoryCollection()
		{
			// Runs before any ForceDataBaseGroup call, so the field is still zero here and the
			// read-write connection for the default group is chosen.
			es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "VehicleLoginHistory", "Constructor");	
		}
		
		/// <summary>
		/// Sets the group and re-resolves the connection name at once, so the change applies to
		/// this collection's own connection from this call on.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "VehicleLoginHistory", "ForceDataBaseGroup");
		}
	
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get 
			{
				return VehicleLoginHistoryMetadata.Meta();
			}
		}	
		
		
		
		override protected string GetCollectionName()
		{
			return "VehicleLoginHistoryCollection";
		}
		
		#region LoadPageBy
		
		/// <summary>
		/// Loads one page with no filter; an empty orderByItem array leaves the query unsorted, so
		/// the rows on each page depend on the database.
		/// </summary>
		virtual public bool LoadPageBy(System.Int32 pageSize, System.Int32 pageNumber, params esOrderByItem[] orderByItem)
		{
			VehicleLoginHistoryQuery tmp = new VehicleLoginHistoryQuery();
			tmp.es.PageSize = pageSize;
			tmp.es.PageNumber = pageNumber; 
	
			// A params array is never null when called in params form, but an explicit null
			// argument would throw here.
			if(orderByItem.Length > 0)
			{
				tmp.OrderBy(orderByItem);
			}


			return Load(tmp);
		}

		/// <summary>
		/// Only an exactly empty string skips sorting; a null columnName is not equal to
		/// String.Empty and is passed on to OrderBy.
		/// </summary>
		virtual public bool LoadPageBy(System.Int32 pageSize, System.Int32 pageNumber, string columnName, esOrderByDirection direction)
		 
		{
			VehicleLoginHistoryQuery tmp = new VehicleLoginHistoryQuery();
			tmp.es.PageSize = pageSize;
			tmp.es.PageNumber = pageNumber; 
	
			if (columnName != String.Empty)
			{
				tmp.OrderBy(columnName, direction);
			}


			return Load(tmp);
		}
		
		#endregion
		
		#region RecordCount
		
		/// <summary>
		/// Counts every row, not just those matching the current query; the query is tied to this
		/// collection's forced group so the count reads from the same group.
		/// </summary>
		virtual public int GetRecordCount()
		{
			DateTime startTime = DateTime.UtcNow;
			
			VehicleLoginHistoryQuery tmp = new VehicleLoginHistoryQuery();
			tmp.ForceDataBaseGroup(forceDatabaseGroup);
			tmp.es.CountAll = true;
			// The cast assumes the scalar comes back as an Int32; a count returned as another
			// numeric type would throw InvalidCastException.
			int count = (int)tmp.ExecuteScalar();
			
			DateTime finishTime = DateTime.UtcNow;
			// The logged SQL comes from the collection's Query property, not from tmp, so it may
			// show an earlier query or an empty one rather than the count just run.
			VehicleLoginHistory.LogDatabasePerformance(startTime, finishTime, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;
		}
		
		#endregion
		
		#region LoadPageByIdClientIdVehicle
		
		/// <summary>
		/// Loads an entity collection from the database with paging..
		/// </summary>
		/// <param name="idClient">The IdClient property of the entity.</param>
		/// <param name="idVehicle">The IdVehicle property of the entity.</param>
		/// <param name="pageSize">Number of rows per page.</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="orderByItem">Specifies the sort order of the retrieved entities.</param>		
		virtual public bool LoadPageByIdClientIdVehicle(System.Int64 idClient, System.Int64 idVehicle, System.Int32 pageSize, System.Int32 pageNumber, params esOrderByItem[] orderByItem)
		{
			VehicleLoginHistoryQuery tmp = new VehicleLoginHistoryQuery();
			tmp.es.PageSize = pageSize;
			tmp.es.PageNumber = pageNumber; 
	
			if(orderByItem.Length > 0)
			{
				tmp.OrderBy(orderByItem);
			}


			// Both conditions are combined with AND; a null IdClient or IdVehicle never matches a
			// value, so such rows are left out.
			tmp.Where(tmp.IdClient.Equal(idClient), tmp.IdVehicle.Equal(idVehicle));
			
			return Load(tmp);
		}

		/// <summary>
		/// Gets the number of rows in the database for the requested criteria.
		/// </summary>
		/// <param name="idClient">The IdClient property of the entity.</param>
		/// <param name="idVehicle">The IdVehicle property of the entity.</param>
		virtual public int GetRecordCountByIdClientIdVehicle(System.Int64 idClient, System.Int64 idVehicle)
		{
			DateTime startTime = DateTime.UtcNow;
			
			VehicleLoginHistoryQuery tmp = new VehicleLoginHistoryQuery();
			// Unlike GetRecordCount, this query is not tied to the forced database group and uses
			// the query's default read-only connection.
			tmp.es.CountAll = true;

			tmp.Where(tmp.IdClient.Equal(idClient), tmp.IdVehicle.Equal(idVehicle));
			int count = (int)tmp.ExecuteScalar();
			
			DateTime finishTime = DateTime.UtcNow;
			VehicleLoginHistory.LogDatabasePerformance(startTime, finishTime, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;
		}
		
		/// <summary>
		/// Loads an entity collection from the database with paging..
		/// </summary>
		/// <param name="idClient">The IdClient property of the entity.</param>
		/// <param name="idVehicle">The IdVehicle property of the entity.</param>
		/// <param name="pageSize">Number of rows per page.</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="columnName">Name of the column to sort on.</param>
		/// <param name="direction">Sort ASC or DESC.</param>		
		virtual public bool LoadPageByIdClientIdVehicle(System.Int64 idClient, System.Int64 idVehicle, System.Int32 pageSize, System.Int32 pageNumber, string columnName, esOrderByDirection direction)
		 
		{
			VehicleLoginHistoryQuery tmp = new VehicleLoginHistoryQuery();
			tmp.es.PageSize = pageSize;
			tmp.es.PageNumber = pageNumber; 
	
			if (columnName != String.Empty)
			{
				tmp.OrderBy(columnName, direction);
			}


			tmp.Where(tmp.IdClient.Equal(idClient), tmp.IdVehicle.Equal(idVehicle));
			
			return Load(tmp);			
		}
		

		#endregion
		
			
		#region LoadByIdClientIdVehicle
		
		/// <summary>
		/// Loads an entity collection from the database using a Dynamic Query.
		/// Loads all rows that match the filter.
		/// </summary>
		/// <param name="idClient">The IdClient property of the entity.</param>
		/// <param name="idVehicle">The IdVehicle property of the entity.</param>

		virtual public bool LoadByIdClientIdVehicle(System.Int64 idClient, System.Int64 idVehicle)
		{
			// Builds SQL at runtime whatever the connection's configured access type; no stored
			// procedure loads by these columns.
			if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return this.LoadByIdClientIdVehicleDynamic(idClient, idVehicle);
			}
			else
			{
				return LoadByIdClientIdVehicleStoredProcedure(idClient, idVehicle);
			}
		}
		
		private bool LoadByIdClientIdVehicleDynamic(System.Int64 idClient, System.Int64 idVehicle)
		{
			VehicleLoginHistoryQuery tmp = new VehicleLoginHistoryQuery();
			// Same filter as the paged loads but with no paging, so every matching row is loaded
			// in one call.
			tmp.Where(tmp.IdClient == idClient, tmp.IdVehicle == idVehicle);
			
			return Load(tmp);
		}
		
		private bool LoadByIdClientIdVehicleStoredProcedure(System.Int64 idClient, System.Int64 idVehicle)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return this.LoadByIdClientIdVehicleDynamic(idClient, idVehicle);
		}
				
		#endregion
		
		#region LoadPageByIdClientIdUser
		
		/// <summary>
		/// Loads an entity collection from the database with paging..
		/// </summary>
		/// <param name="idClient">The IdClient property of the entity.</param>
		/// <param name="idUser">The IdUser property of the entity.</param>
		/// <param name="pageSize">Number of rows per page.</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="orderByItem">Specifies the sort order of the retrieved entities.</param>		
		virtual public bool LoadPageByIdClientIdUser(System.Int64 idClient, System.Int64 idUser, System.Int32 pageSize, System.Int32 pageNumber, params esOrderByItem[] orderByItem)
		{
			VehicleLoginHistoryQuery tmp = new VehicleLoginHistoryQuery();
			tmp.es.PageSize = pageSize;
			tmp.es.PageNumber = pageNumber; 
	
			if(orderByItem.Length > 0)
			{
				tmp.OrderBy(orderByItem);
			}


			tmp.Where(tmp.IdClient.Equal(idClient), tmp.IdUser.Equal(idUser));
			
			return Load(tmp);
		}

		/// <summary>
		/// Gets the number of rows in the database for the requested criteria.
		/// </summary>
		/// <param name="idClient">The IdClient property of the entity.</param>
		/// <param name="idUser">The IdUser property of the entity.</param>
		virtual public int GetRecordCountByIdClientIdUser(System.Int64 idClient, System.Int64 idUser)
		{
			DateTime startTime = DateTime.UtcNow;
			
			VehicleLoginHistoryQuery tmp = new VehicleLoginHistoryQuery();
			tmp.es.CountAll = true;

			tmp.Where(tmp.IdClient.Equal(idClient), tmp.IdUser.Equal(idUser));
			int count = (int)tmp.ExecuteScalar();
			
			DateTime finishTime = DateTime.UtcNow;
			VehicleLoginHistory.LogDatabasePerformance(startTime, finishTime, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;
		}
		
		/// <summary>
		/// Loads an entity collection from the database with paging..
		/// </summary>
		/// <param name="idClient">The IdClient property of the entity.</param>
		/// <param name="idUser">The IdUser property of the entity.</param>
		/// <param name="pageSize">Number of rows per page.</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="columnName">Name of the column to sort on.</param>
		/// <param name="direction">Sort ASC or DESC.</param>		
		virtual public bool LoadPageByIdClientIdUser(System.Int64 idClient, System.Int64 idUser, System.Int32 pageSize, System.Int32 pageNumber, string columnName, esOrderByDirection direction)
		 
		{
			VehicleLoginHistoryQuery tmp = new VehicleLoginHistoryQuery();
			tmp.es.PageSize = pageSize;
			tmp.es.PageNumber = pageNumber; 
	
			if (columnName != String.Empty)
			{
				tmp.OrderBy(columnName, direction);
			}


			tmp.Where(tmp.IdClient.Equal(idClient), tmp.IdUser.Equal(idUser));
			
			return Load(tmp);			
		}
		

		#endregion
		
			
		#region LoadByIdClientIdUser
		
		/// <summary>
		/// Loads an entity collection from the database using a Dynamic Query.
		/// Loads all rows that match the filter.
		/// </summary>
		/// <param name="idClient">The IdClient property of the entity.</param>
		/// <param name="idUser">The IdUser property of the entity.</param>

		virtual public bool LoadByIdClientIdUser(System.Int64 idClient, System.Int64 idUser)
		{
			if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return this.LoadByIdClientIdUserDynamic(idClient, idUser);
			}
			else
			{
				return LoadByIdClientIdUserStoredProcedure(idClient, idUser);
			}
		}
		
		private bool LoadByIdClientIdUserDynamic(System.Int64 idClient, System.Int64 idUser)
		{
			VehicleLoginHistoryQuery tmp = new VehicleLoginHistoryQuery();
			tmp.Where(tmp.IdClient == idClient, tmp.IdUser == idUser);
			
			return Load(tmp);
		}
		
		private bool LoadByIdClientIdUserStoredProcedure(System.Int64 idClient, System.Int64 idUser)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return this.LoadByIdClientIdUserDynamic(idClient, idUser);
		}
				
		#endregion
		
		#region LoadPageByIdClientIdDevice
		
		/// <summary>
		/// Loads an entity collection from the database with paging..
		/// </summary>
		/// <param name="idClient">The IdClient property of the entity.</param>
		/// <param name="idDevice">The IdDevice property of the entity.</param>
		/// <param name="pageSize">Number of rows per page.</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="orderByItem">Specifies the sort order of the retrieved entities.</param>		
		virtual public bool LoadPageByIdClientIdDevice(System.Int64 idClient, System.Int64 idDevice, System.Int32 pageSize, System.Int32 pageNumber, params esOrderByItem[] orderByItem)
		{
			VehicleLoginHistoryQuery tmp = new VehicleLoginHistoryQuery();
			tmp.es.PageSize = pageSize;
			tmp.es.PageNumber = pageNumber; 
	
			if(orderByItem.Length > 0)
			{
				tmp.OrderBy(orderByItem);
			}


			tmp.Where(tmp.IdClient.Equal(idClient), tmp.IdDevice.Equal(idDevice));
			
			return Load(tmp);
		}

		/// <summary>
		/// Gets the number of rows in the database for the requested criteria.
		/// </summary>
		/// <param name="idClient">The IdClient property of the entity.</param>
		/// <param name="idDevice">The IdDevice property of the entity.</param>
		virtual public int GetRecordCountByIdClientIdDevice(System.Int64 idClient, System.Int64 idDevice)
		{
			DateTime startTime = DateTime.UtcNow;
			
			VehicleLoginHistoryQuery tmp = new VehicleLoginHistoryQuery();
			tmp.es.CountAll = true;

			tmp.Where(tmp.IdClient.Equal(idClient), tmp.IdDevice.Equal(idDevice));
			int count = (int)tmp.ExecuteScalar();
			
			DateTime finishTime = DateTime.UtcNow;
			VehicleLoginHistory.LogDatabasePerformance(startTime, finishTime, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;
		}
		
		/// <summary>
		/// Loads an entity collection from the database with paging..
		/// </summary>
		/// <param name="idClient">The IdClient property of the entity.</param>
		/// <param name="idDevice">The IdDevice property of the entity.</param>
		/// <param name="pageSize">Number of rows per page.</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="columnName">Name of the column to sort on.</param>
		/// <param name="direction">Sort ASC or DESC.</param>		
		virtual public bool LoadPageByIdClientIdDevice(System.Int64 idClient, System.Int64 idDevice, System.Int32 pageSize, System.Int32 pageNumber, string columnName, esOrderByDirection direction)
		 
		{
			VehicleLoginHistoryQuery tmp = new VehicleLoginHistoryQuery();
			tmp.es.PageSize = pageSize;
			tmp.es.PageNumber = pageNumber; 
	
			if (columnName != String.Empty)
			{
				tmp.OrderBy(columnName, direction);
			}


			tmp.Where(tmp.IdClient.Equal(idClient), tmp.IdDevice.Equal(idDevice));
			
			return Load(tmp);			
		}
		

		#endregion
		
			
		#region LoadByIdClientIdDevice
		
		/// <summary>
		/// Loads an entity collection from the database using a Dynamic Query.
		/// Loads all rows that match the filter.
		/// </summary>
		/// <param name="idClient">The IdClient property of the entity.</param>
		/// <param name="idDevice">The IdDevice property of the entity.</param>

		virtual public bool LoadByIdClientIdDevice(System.Int64 idClient, System.Int64 idDevice)
		{
			if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return this.LoadByIdClientIdDeviceDynamic(idClient, idDevice);
			}
			else
			{
				return LoadByIdClientIdDeviceStoredProcedure(idClient, idDevice);
			}
		}
		
		private bool LoadByIdClientIdDeviceDynamic(System.Int64 idClient, System.Int64 idDevice)
		{
			VehicleLoginHistoryQuery tmp = new VehicleLoginHistoryQuery();
			tmp.Where(tmp.IdClient == idClient, tmp.IdDevice == idDevice);
			
			return Load(tmp);
		}
		
		private bool LoadByIdClientIdDeviceStoredProcedure(System.Int64 idClient, System.Int64 idDevice)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return this.LoadByIdClientIdDeviceDynamic(idClient, idDevice);
		}

		#endregion

		[BrowsableAttribute( false )]
		public VehicleLoginHistoryQuery Query
		{
			// Created lazily and kept; a later Load call replaces it with the query that was
			// passed in.
			get
			{
				if(query == null)
				{
					query = new VehicleLoginHistoryQuery();
					this.InitQuery(query);
				}
				
				return query;
			}
		}
		
		/// <summary>
		/// Takes over the given query as the collection's current query; the order below matters
		/// because the group has to be read before the query is prepared.
		/// </summary>
		public bool Load(VehicleLoginHistoryQuery query)
		{
			DateTime startTime = DateTime.UtcNow;
			
			this.query = query;
			
			// Copies the query's forced group to the collection; a query made without
			// ForceDataBaseGroup takes the collection's forced group instead.
			if (this.query.forceDatabaseGroup == 0 && forceDatabaseGroup > 0)
			{
				this.query.ForceDataBaseGroup(forceDatabaseGroup);
			}
			forceDatabaseGroup = this.query.forceDatabaseGroup;

			// Hooks up the load callback and gives the query this collection's connection only if
			// it has none of its own.
			this.InitQuery(this.query);

			bool wasLoaded = this.query.Load();

			DateTime finishTime = DateTime.UtcNow;
			// The row count is taken after loading, so it shows how many rows the collection now
			// holds.
			VehicleLoginHistory.LogDatabasePerformance(startTime, finishTime, QueryTypes.Load, this.Count, this.Query.es.LastQuery);
			
			// Forced-group entities keep that group, so later saves from them go to the same
			// database group as the load.
			if (forceDatabaseGroup > 0)
			{
				foreach (VehicleLoginHistory entity in this)
				{
					entity.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}

			return wasLoaded;
		}
		
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if(query == null)
			{
				query = new VehicleLoginHistoryQuery();
				this.InitQuery(query);
			}
			
			return query;
		}
		
		/// <summary>
		/// Keeps any connection the query already has, which is why the query's read-only default
		/// from its constructor stays in effect.
		/// </summary>
		protected void InitQuery(VehicleLoginHistoryQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((VehicleLoginHistoryQuery)query);
		}
	}
}
