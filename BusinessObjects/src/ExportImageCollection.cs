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
	/// A collection of ExportImage rows; saving it routes each row through the entity Save whenever
	/// other groups share the table.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("ExportImageCollection")]
	public class ExportImageCollection : esExportImageCollection, IEnumerable<ExportImage>
	{
		public ExportImageCollection()
		{

		}
		
		/// <summary>
		/// Find an Entity in the Collection by the Primary Key
		/// </summary>
		/// <example>
		/// <code>
		/// ExportImageCollection collection = new ExportImageCollection();
		/// collection.Query.Load();
		/// ExportImage sts = collection.FindByPrimaryKey(1);
		/// if (sts != null) 
		/// {
		/// }
		/// </code>
		/// </example>
		/// <param name="idExportImage">Primary key of ExportImage ID</param>
		public ExportImage FindByPrimaryKey(long idExportImage)
		{
			// Throws when the key appears twice in the collection, and returns null when it is
			// absent.
			return this.SingleOrDefault(e => e.IdExportImage == idExportImage);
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
			// The SQL text is run as given.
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
            base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ExportImage", "Save");
            // When other groups share this table, rows are saved one by one so that each can copy
            // itself to them.
            if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ExportImage", forceDatabaseGroup).Count > 0)
            {
                foreach (ExportImage exportImage in this)
                {
                    // Each row is given the collection's group first, so it targets the same
                    // connection and the same list of other groups.
                    exportImage.ForceDataBaseGroup(forceDatabaseGroup);
                    exportImage.Save();
                }
            }
            else
            { 

            
                DateTime startQuery = DateTime.UtcNow;


                List<LoggingBase> changeLogsList = new List<LoggingBase>();
                foreach (ExportImage exportImage in this)
                {
                    // LogChanges adds nothing for ExportImage, so the processing step below never
                    // runs.
                    exportImage.LogChanges(changeLogsList);
                    exportImage.SetSearchText();
                    
                }
                base.Save();
                
                if (changeLogsList.Count > 0)
                    DataLog.ProcessLog(changeLogsList);


                DateTime endQuery = DateTime.UtcNow;

                // Counts every row in the collection, including rows that had no changes.
                ExportImage.LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, this.Count, this.Query.es.LastQuery);
            }


        }
	}
}
