using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{	
	/// <summary>
	/// Collection of ImportFile records. Its Save logs changes and timing for the whole batch.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[XmlType("ImportFileCollection")]
	public class ImportFileCollection : esImportFileCollection, IEnumerable<ImportFile>
	{
		public ImportFileCollection()
		{
	
		}

        #region FindByPrimaryKey
/// <summary>
	/// Used to find a particular record in a collection
	/// </summary>
	/// <param name="idImportFile">idImportFile.</param>
	/// <returns>ImportFile</returns>
		public ImportFile FindByPrimaryKey
        (
            long idImportFile
        )
		{
			// SingleOrDefault throws if two records in the collection share the key. Returns null
			// when none matches.
			return this.SingleOrDefault(e => e.IdImportFile == idImportFile);
		}
        #endregion

        #region LoadFromSQLmethod
		/// <summary>
		/// Load all the records for an entire table and filter in the Where clause of the SQL Parameter
		/// </summary>
		/// <param name="sql">Extra SQL to run with a Where clause.</param>
		/// <returns>True on Success False on failure (Check esErrors Collection for problems).</returns>
		public bool LoadFromSql(string sql)
		{
			// The text is run as given, as raw SQL.
			return base.Load(esQueryType.Text, sql);
		}
		#endregion

		#region SaveOverride
		public override void Save()
		{
			es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, @"ImportFile", @"Save");
			// When copies to other groups are configured, each row is saved on its own so that it
			// gets copied too. There is no batch change log or timing in that case.
			if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers(@"ImportFile", forceDatabaseGroup).Count > 0)
			{
				foreach (ImportFile pe in this)
				{
					pe.ForceDataBaseGroup(forceDatabaseGroup);
					pe.Save();
				}
				return;
			}

			DateTime start = DateTime.UtcNow;
			List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();
			foreach (ImportFile pe in this)
			{
				pe.LogChanges(changeLogsList);
				pe.SetSearchText();
			}
			base.Save();
			if (changeLogsList.Count > 0)
			{
				DataAccess.DataLog.ProcessLog(changeLogsList);
			}

			DateTime end = DateTime.UtcNow;
			// Timing is logged with the collection count as the row count.
			ImportFile.LogDatabasePerformance(start, end, DataAccess.QueryTypes.Save, this.Count, Query.es.LastQuery);
		}
		#endregion

    }
}
