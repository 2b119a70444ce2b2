using System;
using System.Collections.Generic;
using DataAccess;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[XmlType("FtpServerCollection")]
	public class FtpServerCollection : esFtpServerCollection, IEnumerable<FtpServer>
	{
		#region Contructors

		/// <summary>
		/// Initializes a new instance of the FtpServerCollection class.
		/// </summary>
		public FtpServerCollection()
		{									
		}

		#endregion

		#region Linq
		public FtpServer FindByPrimaryKey(long idFtpServer)
		{
			// SingleOrDefault throws if two loaded items share the id, and returns null if none
			// has it.
			return this.SingleOrDefault(e => e.IdFtpServer == idFtpServer);
		}
		#endregion

		#region LoadFromSql()
		/// <summary>
		/// Loads the collection with the results of a SQL query.
		/// </summary>
		/// <param name="sql">The SQL statement to execute.</param>
		/// <returns>True on success, false on failure. Failure can also mean zero rows found.</returns>
		public bool LoadFromSql(string sql) 
		{			
			// A false result can also mean the query returned no rows.
			return base.Load(esQueryType.SQL, sql);
		}
		#endregion
		
		#region IEnumerable<FtpServer> Members
		#endregion
		
		#region Save Methods
		
		/// <summary>
		/// Persists the collection, logging its changes and the database performance.
		/// When the records are shared with other groups, each item is saved on its own.
		/// </summary>
		public override void Save()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "FtpServer", "Save");
			// Check that all records in this group exist in the other group and Save them if they don't exist there yet
			List<int> ifCommonSaveToOtherGroupNumbers = SessionData.IfCommonSavetoOtherGroupNumbers("FtpServer", forceDatabaseGroup);
			// When records are shared with other groups, each item is saved through FtpServer.Save
			// so it is copied there as well. That path returns early without the collection's own
			// logging.
			if (ifCommonSaveToOtherGroupNumbers.Count > 0)
			{
				foreach (FtpServer item in this)
				{
					// Each item is saved in the collection's database group.
					item.ForceDataBaseGroup(this.forceDatabaseGroup);
					item.Save();
				}
				return;
			}
			DateTime startQuery = DateTime.UtcNow;

            #region Collection AUDIT / LOG / SVC
            List<LoggingBase> changeLogsList = new List<LoggingBase>();
            // Changes must be collected before base.Save, while the original values are still
            // held.
            foreach (FtpServer entity in this)
            {
                entity.LogChanges(changeLogsList);
                entity.SetSearchText();
            }
            #endregion 

            base.Save(); // This is an EntitySpaces call that does the SAVE CALL
            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }

            DateTime endQuery = DateTime.UtcNow;
			// The row count logged is the number of items in the collection, not the number of
			// rows that changed.
			FtpServer.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, base.Count, this.Query.es.LastQuery);
		}
        #endregion

	}
}
