using System;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// A collection of ExportFrameworkVisible rows; saving it routes each row through the entity
	/// Save whenever other groups share the table.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("ExportFrameworkVisibleCollection")]
	public class ExportFrameworkVisibleCollection : esExportFrameworkVisibleCollection, IEnumerable<ExportFrameworkVisible>
	{
		public ExportFrameworkVisibleCollection()
		{

		}
		
		/// <summary>
		/// Find an Entity in the Collection by the Primary Key
		/// </summary>
		/// <example>
		/// <code>
		/// ExportFrameworkVisibleCollection collection = new ExportFrameworkVisibleCollection();
		/// collection.Query.Load();
		/// ExportFrameworkVisible sts = collection.FindByPrimaryKey(1);
		/// if (sts != null) 
		/// {
		/// }
		/// </code>
		/// </example>
		/// <param name="idExportFrameworkVisiblity">Primary key of ExportFrameworkVisible ID</param>
		public ExportFrameworkVisible FindByPrimaryKey(long idExportFrameworkVisiblity)
		{
			// SingleOrDefault throws when the same key appears twice in the collection, and
			// returns null when the key is absent.
			return this.SingleOrDefault(e => e.IdExportFrameworkVisiblity == idExportFrameworkVisiblity);
		}
		
		
		/// <summary>
		/// Filling this Collection up from a SQL Statement<br />
		/// NOTE: You must not have any "TOP" position in the SQL Statement 
		/// only include the "Select * From Visible Where....
		/// This syntax was fine "Select * From Visible Order By ....
		/// EX: "Select * From Visible Where ProductID = 5 Order By ArtOnBackID Desc"
		/// </summary>
		/// <example>
		/// <code>
		/// collection.LoadFromSql(sql);
		/// if (collection.HasData)
		/// {
		///     RefreshList();
		/// }
		/// </code>
		/// </example>
		/// <param name="sql">Sql Code</param>
		/// <returns>If it was able to complete the Load.</returns>
		public bool LoadFromSql(string sql)
		{
			// The SQL text is run exactly as given.
			return this.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
		}

		
		/// <summary>
		/// Save the Collection into the Database<br />
		/// <br />
		/// NOTE: This override should reuqire you to edit it<br />
		/// you added a new table into the database.<br />
		/// </summary>
		/// <example>
		/// <code>
		/// client.Save();
		/// </code>
		/// </example>
		public override void Save()
        {
            base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ExportFrameworkVisible", "Save");
            // When other groups share this table, each row saves itself so that its copies reach
            // those groups; the batched branch below is skipped entirely.
            if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ExportFrameworkVisible", forceDatabaseGroup).Count > 0)
            {
                foreach (ExportFrameworkVisible exportFrameworkVisible in this)
                {
                    // Each row is given the collection's group first, so that it resolves the same
                    // target connection and the same list of other groups.
                    exportFrameworkVisible.ForceDataBaseGroup(forceDatabaseGroup);
                    exportFrameworkVisible.Save();
                }
                // Rows marked as deleted are not enumerated above; the base save writes them.
                base.Save();
            }
            else
            { 

            
                DateTime startQuery = DateTime.UtcNow;


                // Change logs are collected for every row before the batch save, while the
                // original values can still be read.
                List<LoggingBase> changeLogsList = new List<LoggingBase>();
                foreach (ExportFrameworkVisible exportFrameworkVisible in this)
                {
                    exportFrameworkVisible.LogChanges(changeLogsList);
                    exportFrameworkVisible.SetSearchText();
                    
                }
                base.Save();
                
                if (changeLogsList.Count > 0)
                    DataLog.ProcessLog(changeLogsList);


                DateTime endQuery = DateTime.UtcNow;

                // The row count is the collection's Count, which includes rows that had no
                // changes.
                ExportFrameworkVisible.LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, this.Count, this.Query.es.LastQuery);
            }


        }
	}
}
