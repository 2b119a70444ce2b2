using System;
using System.Linq;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Collection of ProductService rows, with its own routed save.
	/// </summary>
	[Serializable]
	[System.Xml.Serialization.XmlType("ProductServiceCollection")]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	public class ProductServiceCollection : esProductServiceCollection, IEnumerable<ProductService>
	{
		public ProductServiceCollection()
		{ }

	    #region .FindByPrimaryKey

		/// <summary>
		/// Flexible method to find row by Primary Key that doesn't explicitly load the dB.
		/// </summary>
		/// <returns>Valid object if found, else null.</returns>
		public ProductService FindByPrimaryKey(long idProductService)
		{
			// Searches only rows already loaded; SingleOrDefault throws if two loaded rows share
			// the key.
			return ((IEnumerable<ProductService>)this).SingleOrDefault(w => ((w.IdProductService == idProductService)));
		}

		#endregion

		#region .LoadFromSql

		/// <summary>
		/// Fills the collection using a native SQL statement
		/// </summary>
		/// <param name="sql">The SQL query</param>
		public bool LoadFromSql(string sql)
		{
			// Runs the given SQL text as-is against the collection's connection.
			return Load(esQueryType.Text, sql);
		}
		#endregion

        #region Save challenges

        /// <summary>
        /// If the table is shared with other groups, each row is saved on its own so it is copied
        /// there; otherwise the whole collection saves in one batch with change logging.
        /// </summary>
        public override void Save()
        {
            // Routing to save table, forceDatabaseGroup is from Interface Paramter
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ProductService", "Save");

            if (SessionData.IfCommonSavetoOtherGroupNumbers("ProductService", this.forceDatabaseGroup).Count >  0 )
            {
                foreach (ProductService it in this)
                {
                    // Each row is sent to the collection's group before saving, so routing follows
                    // the collection rather than the row.
                    it.ForceDataBaseGroup(this.forceDatabaseGroup);
                    it.Save();
                }
                return;
            }

            DateTime StartQueryTime = DateTime.UtcNow;
            List<LoggingBase> changeLogsList = new List<LoggingBase>();
            foreach (ProductService it in this)
            {
                it.LogChanges(changeLogsList);
                it.SetSearchText();
            }

            base.Save();
            if (changeLogsList.Count > 0)
                DataLog.ProcessLog(changeLogsList);

            DateTime EndQueryTime = DateTime.UtcNow;
            // Row count here is the number of rows in the collection, not the number the save
            // changed.
            ProductService.LogDatabasePerformance(StartQueryTime, EndQueryTime, QueryTypes.Save, base.Count, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
        }
        #endregion
    }
}
