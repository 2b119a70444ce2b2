/*
 * Builds filters over the WidgetQuoteWizardAdditionalService columns and picks which connection
 * they run on. A new query is named for the read-only connection of group 0; ReadWriteDb and
 * ReadOnlyForceDb rename it for the stored group, ForceDataBaseGroup stores a group and switches
 * to read-write, and ForceSQL1CAREWHENUSED ignores the stored group.
 */
using DataAccess;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System;

namespace BusinessObjects
{

	[Serializable]
	abstract public class esWidgetQuoteWizardAdditionalServiceQuery : esDynamicQuery
	{		
		/// <summary>
		/// Read by ReadWriteDb and ReadOnlyForceDb, so ForceDataBaseGroup must come first; calling
		/// it after ReadOnlyForceDb switches the query back to read-write.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		public esWidgetQuoteWizardAdditionalServiceQuery() : base()
		{
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, this.forceDatabaseGroup, "WidgetQuoteWizardAdditionalService", "Constructor");
		}
		
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "WidgetQuoteWizardAdditionalService", "ReadWriteDb");
		}
		
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, this.forceDatabaseGroup, "WidgetQuoteWizardAdditionalService", "ReadOnlyForceDb");
		}
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "WidgetQuoteWizardAdditionalService", "ForceDataBaseGroup");
        }

		public void ForceSQL1CAREWHENUSED()
		{
			// Always uses group 0, whatever group was forced.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "WidgetQuoteWizardAdditionalService", "ForceSQL1CAREWHENUSED");
		}

		protected override IMetadata Meta
		{
			get
			{
			    return WidgetQuoteWizardAdditionalServiceMetadata.Meta();
			}
		}	
		
		public int GetRecordCount()
		{
		     var sdt = DateTime.UtcNow;
			// CountAll is reset after the scalar runs so a later Load on this query returns rows,
			// not a count; the count is logged with the timing.
			this.es.CountAll = true;
            var retval = (int) this.ExecuteScalar();
		    this.es.CountAll = false;
		    var edt = DateTime.UtcNow;
		    WidgetQuoteWizardAdditionalService.LogDatabasePerformance(sdt, edt, QueryTypes.RecordCount, retval, this.es.LastQuery);
            return retval;
		}

		public esQueryItem IdWidgetQuoteWizardAdditionalService
		{
			// Each access builds a new item bound to the column name and type, for use in Where
			// and OrderBy expressions.
			get { return new esQueryItem(this, "IdWidgetQuoteWizardAdditionalService", esSystemType.Int64); }
		} 
		
		public esQueryItem IdWidgetQuoteWizard
		{
			get { return new esQueryItem(this, "IdWidgetQuoteWizard", esSystemType.Int64); }
		} 
		
		public esQueryItem IdExtraChargeTypes
		{
			get { return new esQueryItem(this, "IdExtraChargeTypes", esSystemType.Int64); }
		} 
		
		public esQueryItem WidgetQuoteWizardAddditionalServiceStatus
		{
			get { return new esQueryItem(this, "WidgetQuoteWizardAddditionalServiceStatus", esSystemType.Int32); }
		} 
		
		public esQueryItem WidgetQuoteWizardAdditionalServicePrice
		{
			get { return new esQueryItem(this, "WidgetQuoteWizardAdditionalServicePrice", esSystemType.Decimal); }
		} 
		
	}
}
