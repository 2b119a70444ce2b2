/*
 * Builds and runs queries that fill a collection of FormCompleted entities, either whole or one
 * page at a time, filtered on fixed column combinations such as status, form, client, vehicle,
 * user, scan value type and alert flag. Each public loader builds a fresh FormCompletedQuery, sets
 * paging, ordering and Where conditions, and passes it to Load. Load stores it as the collection's
 * current query, links it through InitQuery, runs it, times it and logs the timing. The record
 * count methods build their own counting query and log in the same way. A database group number on
 * the collection chooses the connection name; after each Load it is copied from the query and,
 * when above zero, pushed to every loaded entity.
 */
namespace BusinessObjects
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Data.SqlTypes;
	using System.ComponentModel;
	using BusinessObjects;
	using DataAccess;
	using EntitySpaces.Interfaces;
	using EntitySpaces.DynamicQuery;
    using EntitySpaces.Core;

	/// <summary>
	/// Abstract base for the FormCompleted collection. It supplies the metadata and collection name
	/// the framework asks for, and routes all query setup through InitQuery. Being serializable,
	/// its instance fields, including the current query and the group number, are part of its
	/// serialized state.
	/// </summary>
	[System.Serializable]
	abstract public class esFormCompletedCollection : esEntityCollection<FormCompleted>
	{

		/// <summary>
		/// Database group number used to choose the connection name; 0 means none is forced.
		/// ForceDataBaseGroup sets it and Load overwrites it with the value carried by the query it
		/// runs. Count methods other than GetRecordCount pass it to their query only when it is
		/// above 0.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		/// <summary>
		/// Current query of the collection. It is null until the Query getter, GetDynamicQuery or
		/// Load sets it. Load replaces it with each query it runs, so later reads of Query return
		/// the last query loaded.
		/// </summary>
		private FormCompletedQuery query;

		public esFormCompletedCollection()
		{
			// Field initializers run before this body, so forceDatabaseGroup is still 0 here and
			// the connection name is the one for no forced group. The last two arguments are the
			// entity name and a label for the calling member, matching the label passed by
			// ForceDataBaseGroup.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "FormCompleted", "Constructor");
		}

		/// <summary>
		/// Records a group and recomputes the connection name from it. Both steps are needed,
		/// because changing the field alone would leave the connection named in the constructor in
		/// place. Queries already built are not touched, and a later Load replaces this field with
		/// the value carried by the query it runs.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "FormCompleted", "ForceDataBaseGroup");
		}
	
		/// <summary>
		/// Hands the framework the FormCompleted metadata by calling FormCompletedMetadata.Meta()
		/// on each read.
		/// </summary>
		protected override IMetadata Meta
		{
			get { return FormCompletedMetadata.Meta(); }
		}

		/// <summary>
		/// Fixed name reported to the framework for this collection type.
		/// </summary>
		protected override string GetCollectionName()
		{
			return "FormCompletedCollection";
		}

		#region LoadPageBy
		/// <summary>
		/// Loads one page of all rows, with no filter. pageSize and pageNumber go straight onto the
		/// query. An empty orderByItem array adds no ordering, which leaves row order to the
		/// database. Load takes its group from this new query, not from the collection's field.
		/// </summary>
		public virtual bool LoadPageBy(Int32 pageSize, Int32 pageNumber, 
                params esOrderByItem[] orderByItem)
		{
			FormCompletedQuery query = new FormCompletedQuery();
			((esDynamicQuerySerializable)query).es.PageSize = pageSize;
			((esDynamicQuerySerializable)query).es.PageNumber = pageNumber;
			if (orderByItem.Length != 0)
			{
                ((esDynamicQuerySerializable)query).OrderBy(orderByItem);
			}
			// Runs through Load below, so the query becomes the collection's current query and the
			// load is timed and logged.
			return Load(query);
		}

		/// <summary>
		/// Same page load, ordered by one column named as a string. An empty columnName skips
		/// ordering; any other value is passed to OrderBy as it stands, together with the
		/// direction.
		/// </summary>
		public virtual bool LoadPageBy(Int32 pageSize, Int32 pageNumber, 
            String columnName, esOrderByDirection direction)
		{
			FormCompletedQuery query = new FormCompletedQuery();
			((esDynamicQuerySerializable)query).es.PageSize = pageSize;
			((esDynamicQuerySerializable)query).es.PageNumber = pageNumber;
			if (columnName != string.Empty) ((esDynamicQuerySerializable)query).OrderBy(columnName, direction);
			return Load(query);
		}

		/// <summary>
		/// Counts every row with no filter and ignores paging. CountAll makes the query return a
		/// count instead of rows, which ExecuteScalar reads and which is unboxed as Int32. Elapsed
		/// UTC time and the count are logged as a RecordCount entry.
		/// </summary>
		public virtual int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;
			FormCompletedQuery query = new FormCompletedQuery();
			// This count passes the collection's group to its query; the filtered counts below pass it
			// only when one was forced, and otherwise use the query's own default.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			((esDynamicQuerySerializable)query).es.CountAll = true;
			Int32 result = (Int32)query.ExecuteScalar();
			DateTime end = DateTime.UtcNow;

			// The SQL text logged here comes from the collection's Query property, not from the
			// local count query. If nothing was loaded yet, reading Query creates and initialises
			// an empty query first.
			FormCompleted.LogDatabasePerformance(start, end, QueryTypes.RecordCount, result, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			return result;
		}

		/// <summary>
		/// Loads one page of rows whose FormCompletedStatus equals the given value. Paging and
		/// ordering follow the same rules as LoadPageBy, and the status condition is added as the
		/// only Where term.
		/// </summary>
		public virtual bool LoadPageByFormCompletedStatus(Int32 formCompletedStatus, Int32 pageSize, Int32 pageNumber, 
                params esOrderByItem[] orderByItem)
		{
			FormCompletedQuery query = new FormCompletedQuery();
			((esDynamicQuerySerializable)query).es.PageSize = pageSize;
			((esDynamicQuerySerializable)query).es.PageNumber = pageNumber;
			if (orderByItem.Length != 0)
			{
                ((esDynamicQuerySerializable)query).OrderBy(orderByItem);
			}
			((esDynamicQuerySerializable)query).Where(query.FormCompletedStatus == formCompletedStatus);
			return Load(query);
		}

		/// <summary>
		/// Counts the rows with the given status, without paging. The timing and logging follow
		/// GetRecordCount.
		/// </summary>
		public virtual int GetRecordCountByFormCompletedStatus(Int32 formCompletedStatus)
		{
			DateTime start = DateTime.UtcNow;
			FormCompletedQuery query = new FormCompletedQuery();
			// Example: with forceDatabaseGroup 0 nothing is forced and the query keeps its own
			// starting group; with 2 the count query is forced to group 2 before it runs.
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			((esDynamicQuerySerializable)query).es.CountAll = true;
			((esDynamicQuerySerializable)query).Where(query.FormCompletedStatus == formCompletedStatus);
			Int32 result = (Int32)query.ExecuteScalar();
			DateTime end = DateTime.UtcNow;

			FormCompleted.LogDatabasePerformance(start, end, QueryTypes.RecordCount, result, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			return result;
		}

		/// <summary>
		/// Status page load ordered by a column named as a string; an empty name skips ordering.
		/// </summary>
		public virtual bool LoadPageByFormCompletedStatus(Int32 formCompletedStatus, Int32 pageSize, Int32 pageNumber, 
            String columnName, esOrderByDirection direction)
		{
			FormCompletedQuery query = new FormCompletedQuery();
			((esDynamicQuerySerializable)query).es.PageSize = pageSize;
			((esDynamicQuerySerializable)query).es.PageNumber = pageNumber;
			// The Where call on the next line is not part of this if, whatever its indentation
			// suggests. The status filter is added whether or not a column was given.
			if (columnName != string.Empty) ((esDynamicQuerySerializable)query).OrderBy(columnName, direction);
				((esDynamicQuerySerializable)query).Where(query.FormCompletedStatus == formCompletedStatus);
			return Load(query);
		}
		#endregion

		#region LoadByPrimaryKey
		/// <summary>
		/// Loads every row with the given status, not just one page. With DynamicSQL access it
		/// builds a query. Any other access type calls the stored procedure named by
		/// es.spLoadByPrimaryKey with the value as a named parameter.
		/// </summary>
		public virtual bool LoadByFormCompletedStatus(Int32 formCompletedStatus)
		{
			// Use Dynamic Sql
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByFormCompletedStatusDynamic(formCompletedStatus);
			}

			// Use Stored Procedures
			return LoadByFormCompletedStatusStoredProcedure(formCompletedStatus);
		}

		/// <summary>
		/// Dynamic path with one equality condition and no paging or ordering. It runs through
		/// Load, so timing, logging and the group push-down still happen.
		/// </summary>
		private bool LoadByFormCompletedStatusDynamic(Int32 formCompletedStatus)
		{
		    FormCompletedQuery query = new FormCompletedQuery();
			((esDynamicQuerySerializable)query).Where(query.FormCompletedStatus == formCompletedStatus);
			return Load(query);
		}

		/// <summary>
		/// Stored-procedure path. It calls the framework's Load overload directly, not
		/// Load(FormCompletedQuery) below, so none of that method's steps run. The current query
		/// field and group number are left as they were. The parameter is named after the column.
		/// </summary>
		private bool LoadByFormCompletedStatusStoredProcedure(Int32 formCompletedStatus)
		{
			esParameters parms = new esParameters();
			parms.Add("FormCompletedStatus",formCompletedStatus);

			// Every stored-procedure loader in this class uses the same procedure name,
			// es.spLoadByPrimaryKey, and differs only in the parameters it adds.
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion

		#region LoadPageByPrimaryKey
		/// <summary>
		/// Page of rows matching both the vehicle and the client value. Both equality conditions go
		/// into a single Where call.
		/// </summary>
		public virtual bool LoadPageByFormCompletedByIdVehicleIdClient(Int64 formCompletedByIdVehicle, Int64 idClient, Int32 pageSize, Int32 pageNumber, 
                params esOrderByItem[] orderByItem)
		{
			FormCompletedQuery query = new FormCompletedQuery();
			((esDynamicQuerySerializable)query).es.PageSize = pageSize;
			((esDynamicQuerySerializable)query).es.PageNumber = pageNumber;
			if (orderByItem.Length != 0)
			{
                ((esDynamicQuerySerializable)query).OrderBy(orderByItem);
			}
			((esDynamicQuerySerializable)query).Where(query.FormCompletedByIdVehicle == formCompletedByIdVehicle, query.IdClient == idClient);
			return Load(query);
		}

		/// <summary>
		/// Counts rows matching the vehicle and client pair, without paging. The group is passed
		/// only when above 0, as in the other filtered counts.
		/// </summary>
		public virtual int GetRecordCountByFormCompletedByIdVehicleIdClient(Int64 formCompletedByIdVehicle, Int64 idClient)
		{
			DateTime start = DateTime.UtcNow;
			FormCompletedQuery query = new FormCompletedQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			((esDynamicQuerySerializable)query).es.CountAll = true;
			((esDynamicQuerySerializable)query).Where(query.FormCompletedByIdVehicle == formCompletedByIdVehicle, query.IdClient == idClient);
			Int32 result = (Int32)query.ExecuteScalar();
			DateTime end = DateTime.UtcNow;

			FormCompleted.LogDatabasePerformance(start, end, QueryTypes.RecordCount, result, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			return result;
		}

		/// <summary>
		/// Vehicle and client page load, ordered by a column named as a string.
		/// </summary>
		public virtual bool LoadPageByFormCompletedByIdVehicleIdClient(Int64 formCompletedByIdVehicle, Int64 idClient, Int32 pageSize, Int32 pageNumber, 
            String columnName, esOrderByDirection direction)
		{
			FormCompletedQuery query = new FormCompletedQuery();
			((esDynamicQuerySerializable)query).es.PageSize = pageSize;
			((esDynamicQuerySerializable)query).es.PageNumber = pageNumber;
			// The following Where runs unconditionally; only the OrderBy belongs to this if.
			if (columnName != string.Empty) ((esDynamicQuerySerializable)query).OrderBy(columnName, direction);
				((esDynamicQuerySerializable)query).Where(query.FormCompletedByIdVehicle == formCompletedByIdVehicle, query.IdClient == idClient);
			return Load(query);
		}
		#endregion

		#region LoadByPrimaryKey
		/// <summary>
		/// Loads all rows for the vehicle and client pair, choosing the dynamic query or the stored
		/// procedure by the connection's access type.
		/// </summary>
		public virtual bool LoadByFormCompletedByIdVehicleIdClient(Int64 formCompletedByIdVehicle, Int64 idClient)
		{
			// Use Dynamic Sql
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByFormCompletedByIdVehicleIdClientDynamic(formCompletedByIdVehicle, idClient);
			}

			// Use Stored Procedures
			return LoadByFormCompletedByIdVehicleIdClientStoredProcedure(formCompletedByIdVehicle, idClient);
		}

		/// <summary>
		/// Dynamic path with two equality conditions in one Where call, run through Load.
		/// </summary>
		private bool LoadByFormCompletedByIdVehicleIdClientDynamic(Int64 formCompletedByIdVehicle, Int64 idClient)
		{
		    FormCompletedQuery query = new FormCompletedQuery();
			((esDynamicQuerySerializable)query).Where(query.FormCompletedByIdVehicle == formCompletedByIdVehicle, query.IdClient == idClient);
			return Load(query);
		}

		/// <summary>
		/// Stored-procedure path with two named parameters; it calls the framework's Load overload
		/// directly.
		/// </summary>
		private bool LoadByFormCompletedByIdVehicleIdClientStoredProcedure(Int64 formCompletedByIdVehicle, Int64 idClient)
		{
			esParameters parms = new esParameters();
			// The vehicle parameter is added first, then the client, on one line.
			parms.Add("FormCompletedByIdVehicle",formCompletedByIdVehicle);		parms.Add("IdClient",idClient);

			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion

		#region LoadPageByPrimaryKey
		/// <summary>
		/// Page of rows for one form. It uses the Equal method instead of ==; both build an
		/// equality condition on IdForm.
		/// </summary>
		public virtual bool LoadPageByIdForm(Int64 idForm, Int32 pageSize, Int32 pageNumber, 
                params esOrderByItem[] orderByItem)
		{
			FormCompletedQuery query = new FormCompletedQuery();
			((esDynamicQuerySerializable)query).es.PageSize = pageSize;
			((esDynamicQuerySerializable)query).es.PageNumber = pageNumber;
			if (orderByItem.Length != 0)
			{
                ((esDynamicQuerySerializable)query).OrderBy(orderByItem);
			}
			((esDynamicQuerySerializable)query).Where(query.IdForm.Equal(idForm));
			return Load(query);
		}

		/// <summary>
		/// Counts the rows for one form, without paging, logging the elapsed time and count.
		/// </summary>
		public virtual int GetRecordCountByIdForm(Int64 idForm)
		{
			DateTime start = DateTime.UtcNow;
			FormCompletedQuery query = new FormCompletedQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			((esDynamicQuerySerializable)query).es.CountAll = true;
			((esDynamicQuerySerializable)query).Where(query.IdForm.Equal(idForm));
			Int32 result = (Int32)query.ExecuteScalar();
			DateTime end = DateTime.UtcNow;

			FormCompleted.LogDatabasePerformance(start, end, QueryTypes.RecordCount, result, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			return result;
		}

		/// <summary>
		/// Form page load ordered by a column named as a string; an empty name skips ordering.
		/// </summary>
		public virtual bool LoadPageByIdForm(Int64 idForm, Int32 pageSize, Int32 pageNumber, 
            String columnName, esOrderByDirection direction)
		{
			FormCompletedQuery query = new FormCompletedQuery();
			((esDynamicQuerySerializable)query).es.PageSize = pageSize;
			((esDynamicQuerySerializable)query).es.PageNumber = pageNumber;
			if (columnName != string.Empty) ((esDynamicQuerySerializable)query).OrderBy(columnName, direction);
			((esDynamicQuerySerializable)query).Where(query.IdForm.Equal(idForm));
			return Load(query);
		}
		#endregion

		#region LoadByPrimaryKey
		/// <summary>
		/// Loads all rows for one form. DynamicSQL access uses a query; any other access type uses
		/// the stored procedure.
		/// </summary>
		public virtual bool LoadByIdForm(Int64 idForm)
		{
			// Use Dynamic Sql
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByIdFormDynamic(idForm);
			}

			// Use Stored Procedures
			return LoadByIdFormStoredProcedure(idForm);
		}

		/// <summary>
		/// Dynamic path with one equality condition, run through Load.
		/// </summary>
		private bool LoadByIdFormDynamic(Int64 idForm)
		{
		    FormCompletedQuery query = new FormCompletedQuery();
			((esDynamicQuerySerializable)query).Where(query.IdForm == idForm);
			return Load(query);
		}

		/// <summary>
		/// Stored-procedure path passing IdForm as the only named parameter.
		/// </summary>
		private bool LoadByIdFormStoredProcedure(Int64 idForm)
		{
			esParameters parms = new esParameters();
			parms.Add("IdForm",idForm);

			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion

		#region LoadPageByPrimaryKey
		/// <summary>
		/// Page of rows matching form, status and user together. All three equality conditions are
		/// passed in one Where call.
		/// </summary>
		public virtual bool LoadPageByIdFormFormCompletedStatusFormCompletedByIdUser(Int64 idForm, Int32 formCompletedStatus, Int64 formCompletedByIdUser, Int32 pageSize, Int32 pageNumber, 
                params esOrderByItem[] orderByItem)
		{
			FormCompletedQuery query = new FormCompletedQuery();
			((esDynamicQuerySerializable)query).es.PageSize = pageSize;
			((esDynamicQuerySerializable)query).es.PageNumber = pageNumber;
			if (orderByItem.Length != 0)
			{
                ((esDynamicQuerySerializable)query).OrderBy(orderByItem);
			}
			((esDynamicQuerySerializable)query).Where(query.IdForm.Equal(idForm), query.FormCompletedStatus.Equal(formCompletedStatus), query.FormCompletedByIdUser.Equal(formCompletedByIdUser));
			return Load(query);
		}

		/// <summary>
		/// Counts rows matching form, status and user, without paging.
		/// </summary>
		public virtual int GetRecordCountByIdFormFormCompletedStatusFormCompletedByIdUser(Int64 idForm, Int32 formCompletedStatus, Int64 formCompletedByIdUser)
		{
			DateTime start = DateTime.UtcNow;
			FormCompletedQuery query = new FormCompletedQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			((esDynamicQuerySerializable)query).es.CountAll = true;
			((esDynamicQuerySerializable)query).Where(query.IdForm.Equal(idForm), query.FormCompletedStatus.Equal(formCompletedStatus), query.FormCompletedByIdUser.Equal(formCompletedByIdUser));
			Int32 result = (Int32)query.ExecuteScalar();
			DateTime end = DateTime.UtcNow;

			FormCompleted.LogDatabasePerformance(start, end, QueryTypes.RecordCount, result, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			return result;
		}

		/// <summary>
		/// Form, status and user page load, ordered by a column named as a string.
		/// </summary>
		public virtual bool LoadPageByIdFormFormCompletedStatusFormCompletedByIdUser(Int64 idForm, Int32 formCompletedStatus, Int64 formCompletedByIdUser, Int32 pageSize, Int32 pageNumber, 
            String columnName, esOrderByDirection direction)
		{
			FormCompletedQuery query = new FormCompletedQuery();
			((esDynamicQuerySerializable)query).es.PageSize = pageSize;
			((esDynamicQuerySerializable)query).es.PageNumber = pageNumber;
			if (columnName != string.Empty) ((esDynamicQuerySerializable)query).OrderBy(columnName, direction);
			((esDynamicQuerySerializable)query).Where(query.IdForm.Equal(idForm), query.FormCompletedStatus.Equal(formCompletedStatus), query.FormCompletedByIdUser.Equal(formCompletedByIdUser));
			return Load(query);
		}
		#endregion

		#region LoadByPrimaryKey
		/// <summary>
		/// Loads all rows for the form, status and user triple, choosing the path by the
		/// connection's access type.
		/// </summary>
		public virtual bool LoadByIdFormFormCompletedStatusFormCompletedByIdUser(Int64 idForm, Int32 formCompletedStatus, Int64 formCompletedByIdUser)
		{
			// Use Dynamic Sql
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByIdFormFormCompletedStatusFormCompletedByIdUserDynamic(idForm, formCompletedStatus, formCompletedByIdUser);
			}

			// Use Stored Procedures
			return LoadByIdFormFormCompletedStatusFormCompletedByIdUserStoredProcedure(idForm, formCompletedStatus, formCompletedByIdUser);
		}

		/// <summary>
		/// Dynamic path with the three equality conditions, run through Load.
		/// </summary>
		private bool LoadByIdFormFormCompletedStatusFormCompletedByIdUserDynamic(Int64 idForm, Int32 formCompletedStatus, Int64 formCompletedByIdUser)
		{
		    FormCompletedQuery query = new FormCompletedQuery();
			((esDynamicQuerySerializable)query).Where(query.IdForm == idForm, query.FormCompletedStatus == formCompletedStatus, query.FormCompletedByIdUser == formCompletedByIdUser);
			return Load(query);
		}

		/// <summary>
		/// Stored-procedure path with three named parameters in column order: form, status, user.
		/// </summary>
		private bool LoadByIdFormFormCompletedStatusFormCompletedByIdUserStoredProcedure(Int64 idForm, Int32 formCompletedStatus, Int64 formCompletedByIdUser)
		{
			esParameters parms = new esParameters();
			parms.Add("IdForm",idForm);		parms.Add("FormCompletedStatus",formCompletedStatus);		parms.Add("FormCompletedByIdUser",formCompletedByIdUser);

			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion

		#region LoadPageByPrimaryKey
		/// <summary>
		/// Page of rows matching a client and a scan value type. The type is a string compared for
		/// equality as given.
		/// </summary>
		public virtual bool LoadPageByIdClientFormCompletedScanValueType(Int64 idClient, String formCompletedScanValueType, Int32 pageSize, Int32 pageNumber, 
                params esOrderByItem[] orderByItem)
		{
			FormCompletedQuery query = new FormCompletedQuery();
			((esDynamicQuerySerializable)query).es.PageSize = pageSize;
			((esDynamicQuerySerializable)query).es.PageNumber = pageNumber;
			if (orderByItem.Length != 0)
			{
                ((esDynamicQuerySerializable)query).OrderBy(orderByItem);
			}
			((esDynamicQuerySerializable)query).Where(query.IdClient.Equal(idClient), query.FormCompletedScanValueType.Equal(formCompletedScanValueType));
			return Load(query);
		}

		/// <summary>
		/// Counts rows matching the client and scan value type, without paging.
		/// </summary>
		public virtual int GetRecordCountByIdClientFormCompletedScanValueType(Int64 idClient, String formCompletedScanValueType)
		{
			DateTime start = DateTime.UtcNow;
			FormCompletedQuery query = new FormCompletedQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			((esDynamicQuerySerializable)query).es.CountAll = true;
			((esDynamicQuerySerializable)query).Where(query.IdClient.Equal(idClient), query.FormCompletedScanValueType.Equal(formCompletedScanValueType));
			Int32 result = (Int32)query.ExecuteScalar();
			DateTime end = DateTime.UtcNow;

			FormCompleted.LogDatabasePerformance(start, end, QueryTypes.RecordCount, result, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			return result;
		}

		/// <summary>
		/// Client and scan value type page load, ordered by a column named as a string.
		/// </summary>
		public virtual bool LoadPageByIdClientFormCompletedScanValueType(Int64 idClient, String formCompletedScanValueType, Int32 pageSize, Int32 pageNumber, 
            String columnName, esOrderByDirection direction)
		{
			FormCompletedQuery query = new FormCompletedQuery();
			((esDynamicQuerySerializable)query).es.PageSize = pageSize;
			((esDynamicQuerySerializable)query).es.PageNumber = pageNumber;
			if (columnName != string.Empty) ((esDynamicQuerySerializable)query).OrderBy(columnName, direction);
			((esDynamicQuerySerializable)query).Where(query.IdClient.Equal(idClient), query.FormCompletedScanValueType.Equal(formCompletedScanValueType));
			return Load(query);
		}
		#endregion

		#region LoadByPrimaryKey
		/// <summary>
		/// Loads all rows for the client and scan value type, choosing the path by the connection's
		/// access type.
		/// </summary>
		public virtual bool LoadByIdClientFormCompletedScanValueType(Int64 idClient, String formCompletedScanValueType)
		{
			// Use Dynamic Sql
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByIdClientFormCompletedScanValueTypeDynamic(idClient, formCompletedScanValueType);
			}

			// Use Stored Procedures
			return LoadByIdClientFormCompletedScanValueTypeStoredProcedure(idClient, formCompletedScanValueType);
		}

		/// <summary>
		/// Dynamic path with two equality conditions, run through Load.
		/// </summary>
		private bool LoadByIdClientFormCompletedScanValueTypeDynamic(Int64 idClient, String formCompletedScanValueType)
		{
		    FormCompletedQuery query = new FormCompletedQuery();
			((esDynamicQuerySerializable)query).Where(query.IdClient == idClient, query.FormCompletedScanValueType == formCompletedScanValueType);
			return Load(query);
		}

		/// <summary>
		/// Stored-procedure path passing the client and the scan value type as named parameters.
		/// </summary>
		private bool LoadByIdClientFormCompletedScanValueTypeStoredProcedure(Int64 idClient, String formCompletedScanValueType)
		{
			esParameters parms = new esParameters();
			parms.Add("IdClient",idClient);		parms.Add("FormCompletedScanValueType",formCompletedScanValueType);

			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion

		#region LoadPageByPrimaryKey
		/// <summary>
		/// Page of rows matching form, status and vehicle together, in one Where call.
		/// </summary>
		public virtual bool LoadPageByIdFormFormCompletedStatusFormCompletedByIdVehicle(Int64 idForm, Int32 formCompletedStatus, Int64 formCompletedByIdVehicle, Int32 pageSize, Int32 pageNumber, 
                params esOrderByItem[] orderByItem)
		{
			FormCompletedQuery query = new FormCompletedQuery();
			((esDynamicQuerySerializable)query).es.PageSize = pageSize;
			((esDynamicQuerySerializable)query).es.PageNumber = pageNumber;
			if (orderByItem.Length != 0)
			{
                ((esDynamicQuerySerializable)query).OrderBy(orderByItem);
			}
			((esDynamicQuerySerializable)query).Where(query.IdForm.Equal(idForm), query.FormCompletedStatus.Equal(formCompletedStatus), query.FormCompletedByIdVehicle.Equal(formCompletedByIdVehicle));
			return Load(query);
		}

		/// <summary>
		/// Counts rows matching form, status and vehicle, without paging.
		/// </summary>
		public virtual int GetRecordCountByIdFormFormCompletedStatusFormCompletedByIdVehicle(Int64 idForm, Int32 formCompletedStatus, Int64 formCompletedByIdVehicle)
		{
			DateTime start = DateTime.UtcNow;
			FormCompletedQuery query = new FormCompletedQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			((esDynamicQuerySerializable)query).es.CountAll = true;
			((esDynamicQuerySerializable)query).Where(query.IdForm.Equal(idForm), query.FormCompletedStatus.Equal(formCompletedStatus), query.FormCompletedByIdVehicle.Equal(formCompletedByIdVehicle));
			Int32 result = (Int32)query.ExecuteScalar();
			DateTime end = DateTime.UtcNow;

			FormCompleted.LogDatabasePerformance(start, end, QueryTypes.RecordCount, result, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			return result;
		}

		/// <summary>
		/// Form, status and vehicle page load, ordered by a column named as a string.
		/// </summary>
		public virtual bool LoadPageByIdFormFormCompletedStatusFormCompletedByIdVehicle(Int64 idForm, Int32 formCompletedStatus, Int64 formCompletedByIdVehicle, Int32 pageSize, Int32 pageNumber, 
            String columnName, esOrderByDirection direction)
		{
			FormCompletedQuery query = new FormCompletedQuery();
			((esDynamicQuerySerializable)query).es.PageSize = pageSize;
			((esDynamicQuerySerializable)query).es.PageNumber = pageNumber;
			if (columnName != string.Empty) ((esDynamicQuerySerializable)query).OrderBy(columnName, direction);
			((esDynamicQuerySerializable)query).Where(query.IdForm.Equal(idForm), query.FormCompletedStatus.Equal(formCompletedStatus), query.FormCompletedByIdVehicle.Equal(formCompletedByIdVehicle));
			return Load(query);
		}
		#endregion

		#region LoadByPrimaryKey
		/// <summary>
		/// Loads all rows for the form, status and vehicle triple, choosing the path by the
		/// connection's access type.
		/// </summary>
		public virtual bool LoadByIdFormFormCompletedStatusFormCompletedByIdVehicle(Int64 idForm, Int32 formCompletedStatus, Int64 formCompletedByIdVehicle)
		{
			// Use Dynamic Sql
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByIdFormFormCompletedStatusFormCompletedByIdVehicleDynamic(idForm, formCompletedStatus, formCompletedByIdVehicle);
			}

			// Use Stored Procedures
			return LoadByIdFormFormCompletedStatusFormCompletedByIdVehicleStoredProcedure(idForm, formCompletedStatus, formCompletedByIdVehicle);
		}

		/// <summary>
		/// Dynamic path with the three equality conditions, run through Load.
		/// </summary>
		private bool LoadByIdFormFormCompletedStatusFormCompletedByIdVehicleDynamic(Int64 idForm, Int32 formCompletedStatus, Int64 formCompletedByIdVehicle)
		{
		    FormCompletedQuery query = new FormCompletedQuery();
			((esDynamicQuerySerializable)query).Where(query.IdForm == idForm, query.FormCompletedStatus == formCompletedStatus, query.FormCompletedByIdVehicle == formCompletedByIdVehicle);
			return Load(query);
		}

		/// <summary>
		/// Stored-procedure path with three named parameters: form, status, vehicle.
		/// </summary>
		private bool LoadByIdFormFormCompletedStatusFormCompletedByIdVehicleStoredProcedure(Int64 idForm, Int32 formCompletedStatus, Int64 formCompletedByIdVehicle)
		{
			esParameters parms = new esParameters();
			parms.Add("IdForm",idForm);		parms.Add("FormCompletedStatus",formCompletedStatus);		parms.Add("FormCompletedByIdVehicle",formCompletedByIdVehicle);

			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion

		#region LoadPageByPrimaryKey
		/// <summary>
		/// Page of rows matching a client, a based-on type value and a Boolean alert flag. Passing
		/// false selects the rows whose flag equals false.
		/// </summary>
		public virtual bool LoadPageByIdClientFormCompletedBasedOnTypeFormCompletedFlagWithAlerts(Int64 idClient, Int32 formCompletedBasedOnType, Boolean formCompletedFlagWithAlerts, Int32 pageSize, Int32 pageNumber, 
                params esOrderByItem[] orderByItem)
		{
			FormCompletedQuery query = new FormCompletedQuery();
			((esDynamicQuerySerializable)query).es.PageSize = pageSize;
			((esDynamicQuerySerializable)query).es.PageNumber = pageNumber;
			if (orderByItem.Length != 0)
			{
                ((esDynamicQuerySerializable)query).OrderBy(orderByItem);
			}
			((esDynamicQuerySerializable)query).Where(query.IdClient.Equal(idClient), query.FormCompletedBasedOnType.Equal(formCompletedBasedOnType), query.FormCompletedFlagWithAlerts.Equal(formCompletedFlagWithAlerts));
			return Load(query);
		}

		/// <summary>
		/// Counts rows matching the client, type and alert flag, without paging.
		/// </summary>
		public virtual int GetRecordCountByIdClientFormCompletedBasedOnTypeFormCompletedFlagWithAlerts(Int64 idClient, Int32 formCompletedBasedOnType, Boolean formCompletedFlagWithAlerts)
		{
			DateTime start = DateTime.UtcNow;
			FormCompletedQuery query = new FormCompletedQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			((esDynamicQuerySerializable)query).es.CountAll = true;
			((esDynamicQuerySerializable)query).Where(query.IdClient.Equal(idClient), query.FormCompletedBasedOnType.Equal(formCompletedBasedOnType), query.FormCompletedFlagWithAlerts.Equal(formCompletedFlagWithAlerts));
			Int32 result = (Int32)query.ExecuteScalar();
			DateTime end = DateTime.UtcNow;

			FormCompleted.LogDatabasePerformance(start, end, QueryTypes.RecordCount, result, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			return result;
		}

		/// <summary>
		/// Client, type and alert flag page load, ordered by a column named as a string.
		/// </summary>
		public virtual bool LoadPageByIdClientFormCompletedBasedOnTypeFormCompletedFlagWithAlerts(Int64 idClient, Int32 formCompletedBasedOnType, Boolean formCompletedFlagWithAlerts, Int32 pageSize, Int32 pageNumber, 
            String columnName, esOrderByDirection direction)
		{
			FormCompletedQuery query = new FormCompletedQuery();
			((esDynamicQuerySerializable)query).es.PageSize = pageSize;
			((esDynamicQuerySerializable)query).es.PageNumber = pageNumber;
			if (columnName != string.Empty) ((esDynamicQuerySerializable)query).OrderBy(columnName, direction);
			((esDynamicQuerySerializable)query).Where(query.IdClient.Equal(idClient), query.FormCompletedBasedOnType.Equal(formCompletedBasedOnType), query.FormCompletedFlagWithAlerts.Equal(formCompletedFlagWithAlerts));
			return Load(query);
		}
		#endregion

		#region LoadByPrimaryKey
		/// <summary>
		/// Loads all rows for the client, type and alert flag, choosing the path by the
		/// connection's access type.
		/// </summary>
		public virtual bool LoadByIdClientFormCompletedBasedOnTypeFormCompletedFlagWithAlerts(Int64 idClient, Int32 formCompletedBasedOnType, Boolean formCompletedFlagWithAlerts)
		{
			// Use Dynamic Sql
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByIdClientFormCompletedBasedOnTypeFormCompletedFlagWithAlertsDynamic(idClient, formCompletedBasedOnType, formCompletedFlagWithAlerts);
			}

			// Use Stored Procedures
			return LoadByIdClientFormCompletedBasedOnTypeFormCompletedFlagWithAlertsStoredProcedure(idClient, formCompletedBasedOnType, formCompletedFlagWithAlerts);
		}

		/// <summary>
		/// Dynamic path with the three equality conditions, run through Load.
		/// </summary>
		private bool LoadByIdClientFormCompletedBasedOnTypeFormCompletedFlagWithAlertsDynamic(Int64 idClient, Int32 formCompletedBasedOnType, Boolean formCompletedFlagWithAlerts)
		{
		    FormCompletedQuery query = new FormCompletedQuery();
			((esDynamicQuerySerializable)query).Where(query.IdClient == idClient, query.FormCompletedBasedOnType == formCompletedBasedOnType, query.FormCompletedFlagWithAlerts == formCompletedFlagWithAlerts);
			return Load(query);
		}

		/// <summary>
		/// Stored-procedure path passing the client, the type and the Boolean flag as named
		/// parameters.
		/// </summary>
		private bool LoadByIdClientFormCompletedBasedOnTypeFormCompletedFlagWithAlertsStoredProcedure(Int64 idClient, Int32 formCompletedBasedOnType, Boolean formCompletedFlagWithAlerts)
		{
			esParameters parms = new esParameters();
			parms.Add("IdClient",idClient);		parms.Add("FormCompletedBasedOnType",formCompletedBasedOnType);		parms.Add("FormCompletedFlagWithAlerts",formCompletedFlagWithAlerts);

			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion

		/// <summary>
		/// Creates the collection's query on first read and links it through InitQuery. Later reads
		/// return the stored query, which Load replaces. Browsable(false) hides it from designer
		/// property grids.
		/// </summary>
		[Browsable(false)]
		public FormCompletedQuery Query
		{
			get
			{
				if (null == query)
				{
					query = new FormCompletedQuery();
					this.InitQuery(query);
				}

				return query;
			}
		}

		/// <summary>
		/// Central load path for every dynamic loader here. The query is stored first, so
		/// this.Query below returns it instead of creating a new one. The group is then copied from
		/// the query, so a group set on the collection is replaced by the query's. InitQuery
		/// attaches the load callback and a connection before the query runs. Example: a query
		/// carrying group 3 leaves the field at 3 and each loaded entity gets
		/// ForceDataBaseGroup(3). A query carrying 0 sets the field to 0 and leaves the entities as
		/// loaded.
		/// </summary>
		public bool Load(FormCompletedQuery query)
		{
			DateTime start = DateTime.UtcNow;
			this.query = query;

			forceDatabaseGroup = this.query.forceDatabaseGroup;

			this.InitQuery(this.query);
			bool result = this.Query.Load();
			DateTime end = DateTime.UtcNow;

			// Logs a Load entry with the number of rows now in the collection and the SQL last run
			// by the query.
			FormCompleted.LogDatabasePerformance(start, end, QueryTypes.Load, this.Count, ((esDynamicQuerySerializable)this.Query).es.LastQuery);

			// Only groups above 0 are pushed down, so each loaded entity carries the same forced
			// group as the collection.
			if (forceDatabaseGroup > 0)
				foreach (FormCompleted entity in this)
					entity.ForceDataBaseGroup(forceDatabaseGroup);

			return result;
		}

		/// <summary>
		/// Framework hook that returns the current query. It repeats the Query getter's lazy
		/// creation directly on the field, so the framework always receives a linked query.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (null == this.query)
			{
				this.query = new FormCompletedQuery();
				this.InitQuery(this.query);
			}

			return this.query;
		}

		/// <summary>
		/// Links a query to this collection. The load delegate routes loaded data back into
		/// OnQueryLoaded. The collection's connection is copied only when the query has none, so a
		/// query that already carries a connection keeps it. It runs for every query Load runs and
		/// for each query created on demand.
		/// </summary>
		protected void InitQuery(FormCompletedQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			if (!query.es2.HasConnection)
			    query.es2.Connection = ((IEntityCollection)this).Connection;
		}

		/// <summary>
		/// Framework hook that hands in a query to be linked. The cast accepts only
		/// FormCompletedQuery instances; any other query type throws InvalidCastException.
		/// </summary>
		override protected void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((FormCompletedQuery)query);
		}
	}
}
