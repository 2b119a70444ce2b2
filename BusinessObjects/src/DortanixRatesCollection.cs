/*
 * Extends the generated DortanixRates collection with key lookup, raw-SQL loading and its own
 * Save. When SessionData reports other database groups for this table, Save hands each row to its
 * own Save; otherwise it saves the whole batch with change logging and timing. DortanixRatesQuery
 * adds an optional join alias and converts queries to and from XML.
 */
using System;
using System.Collections.Generic;
using System.Linq;
 
 
namespace BusinessObjects
{
	[System.Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("DortanixRatesCollection")]
	public class DortanixRatesCollection : esDortanixRatesCollection, IEnumerable<DortanixRates>
	{
		#region Extended_Methods
		public DortanixRates FindByPrimaryKey(Int64 idDortanixRates)
        {
            // SingleOrDefault returns null when no loaded row has the key and throws if two loaded
            // rows share it.
            return this.SingleOrDefault(e => e.IdDortanixRates == idDortanixRates);
        }
		public bool LoadFromSql(string sql)
        {
            return this.Load(EntitySpaces.DynamicQuery.esQueryType.Text, sql);
        }
		public override void Save()
        {
            // The connection name is set first, before either save path runs.
            base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "DortanixRates", "Save");

            // When rows must also go to other groups, each row's own Save does that work, so the
            // batch path below is skipped entirely.
            if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("DortanixRates", this.forceDatabaseGroup).Count > 0)
            {
                foreach (var v in this) 
                {
                    v.ForceDataBaseGroup(this.forceDatabaseGroup);
                    v.Save();
                }
                return;
            }

            var startQuery = DateTime.UtcNow;

            var changeLogsList = new List<DataAccess.LoggingBase>();
            foreach (var v in this)
            {
                // Change logs are gathered before base.Save because LogChanges reads each row's
                // pre-save state.
                v.LogChanges(changeLogsList);
                v.SetSearchText();
            }
            
            base.Save();

            if (changeLogsList.Count > 0)
                DataAccess.DataLog.ProcessLog(changeLogsList);
            
            var endQuery = DateTime.UtcNow;
            DortanixRates.LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, this.Count, ((DortanixRatesQuery)this.Query).es.LastQuery);
        }
		#endregion
    }
	
	[System.Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class DortanixRatesQuery : esDortanixRatesQuery
	{
		public DortanixRatesQuery() : base()
		{
		}
	
		/// <summary>
		/// The alias names this query when it is joined into another query.
		/// </summary>
		public DortanixRatesQuery(string joinAlias) : base()
		{
			this.es.JoinAlias = joinAlias;
		}
		
		#region Reflection Information
        protected override string GetQueryName()
        {
            return "DortanixRatesQuery";
        }
		#endregion
		#region Serialize / Deserialize methods
		/// <summary>
		/// The two explicit conversions are inverses: a query turned into XML here can be rebuilt
		/// by the string-to-query conversion below.
		/// </summary>
		public static explicit operator string(DortanixRatesQuery query)
		{
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator DortanixRatesQuery(string query)
		{
			return (DortanixRatesQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(DortanixRatesQuery));
		}
		#endregion
	}
}
