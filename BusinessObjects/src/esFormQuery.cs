/*
 * Builds dynamic queries over the Form table, with one column property per FormMetadata column.
 * Each property returns a new esQueryItem bound to this query, for use in Where and OrderBy
 * conditions. The connection name is chosen through SessionData: it starts on SQL1RO and is
 * switched by ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup and ForceSQL1CAREWHENUSED, and the
 * last call wins. esFormCollection.Load reads forceDatabaseGroup to pass the group on to loaded
 * entities.
 */
using System;
using System.Data.Common;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	public abstract class esFormQuery : esDynamicQuery
	{
		/// <summary>
		/// Only ForceDataBaseGroup changes this field; ReadWriteDb and ReadOnlyForceDb reuse
		/// whatever value it holds.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		public esFormQuery()
		{
			#region Connection Name Tests

			// Starts on SQL1RO with group 0, since the field initializer has already run.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, this.forceDatabaseGroup, "Form", "Constructor");

			#endregion
		}

		public void ReadWriteDb()
		{
			// Switch to read/write database
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "Form", "ReadWriteDb");
		}

		/// <summary>
		/// Keeps the current group: after ForceDataBaseGroup(2), this stays on group 2 but switches
		/// to SQL1RO_Force.
		/// </summary>
		public void ReadOnlyForceDb()
		{
			// Force database to read only
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, this.forceDatabaseGroup, "Form", "ReadOnlyForceDb");
		}

		/// <summary>
		/// Always switches to SQL1, replacing an earlier ReadOnlyForceDb; call ReadOnlyForceDb
		/// afterwards to keep the new group on SQL1RO_Force.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "Form", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Passes group 0 whatever forceDatabaseGroup holds and leaves that field unchanged, so a
		/// collection's Load still copies the stored group.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "Form", "ForceSQL1CAREWHENUSED");
		}

		#region Meta Interface Properties
		protected override IMetadata Meta
		{
			get { return FormMetadata.Meta(); }
		}
		#endregion

		
		#region Get Record Count Methods
		
		/// <summary>
		/// CountAll is switched off after the scalar so the same query can still load rows. If
		/// ExecuteScalar throws, the reset is skipped and CountAll stays true.
		/// </summary>
		public int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;

			this.es.CountAll = true;
			int result = (int)this.ExecuteScalar();
			this.es.CountAll = false;

			DateTime stop = DateTime.UtcNow;
			Form.LogDatabasePerformance(start, stop, QueryTypes.RecordCount, result, this.es.LastQuery);

			return (int)result;
		}
		#endregion
		
		#region IdForm

		/// <summary>
		/// Each getter returns a new item naming the column and its type; esFormCollection builds
		/// conditions this way, as in query.IdClient == idClient. The literal names must match
		/// FormMetadata.ColumnNames.
		/// </summary>
		public esQueryItem IdForm
		{
			get { return new esQueryItem(this, "IdForm", esSystemType.Int64); }
		}

		#endregion
		
		#region IdClient

		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, "IdClient", esSystemType.Int64); }
		}

		#endregion
		
		#region FormStatus

		public esQueryItem FormStatus
		{
			get { return new esQueryItem(this, "FormStatus", esSystemType.Int32); }
		}

		#endregion
		
		#region FormCreatedDate

		/// <summary>
		/// Typed as DateTime, so conditions on this item compare date values.
		/// </summary>
		public esQueryItem FormCreatedDate
		{
			get { return new esQueryItem(this, "FormCreatedDate", esSystemType.DateTime); }
		}

		#endregion
		
		#region FormCreatedByIdUser

		public esQueryItem FormCreatedByIdUser
		{
			get { return new esQueryItem(this, "FormCreatedByIdUser", esSystemType.Int64); }
		}

		#endregion
		
		#region FormMedium

		public esQueryItem FormMedium
		{
			get { return new esQueryItem(this, "FormMedium", esSystemType.Int32); }
		}

		#endregion
		
		#region FormTitle

		public esQueryItem FormTitle
		{
			get { return new esQueryItem(this, "FormTitle", esSystemType.String); }
		}

		#endregion
		
		#region FormCompletedFreqency

		public esQueryItem FormCompletedFreqency
		{
			get { return new esQueryItem(this, "FormCompletedFreqency", esSystemType.Int32); }
		}

		#endregion
		
		#region FormCrc

		public esQueryItem FormCrc
		{
			get { return new esQueryItem(this, "FormCrc", esSystemType.String); }
		}

		#endregion
		
		#region FormRequiredLogic

		public esQueryItem FormRequiredLogic
		{
			get { return new esQueryItem(this, "FormRequiredLogic", esSystemType.String); }
		}

		#endregion
		
		#region FormEventType

		public esQueryItem FormEventType
		{
			get { return new esQueryItem(this, "FormEventType", esSystemType.Int32); }
		}

		#endregion
		
		#region FormAlertEmailAddress

		public esQueryItem FormAlertEmailAddress
		{
			get { return new esQueryItem(this, "FormAlertEmailAddress", esSystemType.String); }
		}

		#endregion
		
		#region FormScanCodeValueType

		public esQueryItem FormScanCodeValueType
		{
			get { return new esQueryItem(this, "FormScanCodeValueType", esSystemType.String); }
		}

		#endregion
		
		#region FormBasedOnType

		public esQueryItem FormBasedOnType
		{
			get { return new esQueryItem(this, "FormBasedOnType", esSystemType.Int32); }
		}

		#endregion
		
		#region FormDescription

		public esQueryItem FormDescription
		{
			get { return new esQueryItem(this, "FormDescription", esSystemType.String); }
		}

		#endregion
		
		#region FormAlertSmsPhone

		public esQueryItem FormAlertSmsPhone
		{
			get { return new esQueryItem(this, "FormAlertSmsPhone", esSystemType.String); }
		}

		#endregion
		
		#region FormToCustomerServiceTicket

		/// <summary>
		/// The last of the seventeen column items, matching ordinal 16 in FormMetadata.
		/// </summary>
		public esQueryItem FormToCustomerServiceTicket
		{
			get { return new esQueryItem(this, "FormToCustomerServiceTicket", esSystemType.Int32); }
		}

		#endregion
		
	}
}
