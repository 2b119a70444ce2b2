/*
 * FtpDownloadCollection holds FtpDownload rows and saves them either one by one or as a batch.
 * When any other group is configured for this entity, each row is saved through its own Save so it
 * replicates itself. Otherwise all rows are saved at once, with change and timing logs gathered
 * across the whole set.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Collections.Generic;
using System.Linq;
using DataAccess;
using BusinessObjects;
namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("FtpDownloadCollection")]
	public class FtpDownloadCollection : esFtpDownloadCollection, System.Collections.Generic.IEnumerable<FtpDownload>
	{
		public FtpDownloadCollection()
		{
		}
		
		/// <summary>
		/// Searches only the rows already loaded, returning null when none matches; SingleOrDefault
		/// throws if more than one row has the key.
		/// </summary>
		public FtpDownload FindByPrimaryKey(long idFtpDownload)
		{
			return this.SingleOrDefault(e => e.IdFtpDownload == idFtpDownload);
		}
		
		public bool LoadFromSql(string sql)
		{
            return this.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
		}
		#region Data Save Functions

		public override void Save()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "FtpDownload", "Save");
			if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("FtpDownload", this.forceDatabaseGroup).Count > 0)
			{
				foreach (FtpDownload FtpDownload in this)
				{
					// Each row takes the collection's group; returning here skips the batch save
					// and the collection-level logging, which each row's Save does for itself.
					FtpDownload.ForceDataBaseGroup(this.forceDatabaseGroup);
					FtpDownload.Save();
				}
				return;
			}
			DateTime startLogTime = DateTime.UtcNow;
			#region Log Details
			List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase> ();
			foreach (FtpDownload FtpDownload in this)
			{
				FtpDownload.LogChanges(changeLogsList);
				FtpDownload.SetSearchText();
			}
			#endregion
			base.Save();
			#region Log Details for dirtyColumns
			if (changeLogsList.Count > 0)
			{
				DataAccess.DataLog.ProcessLog(changeLogsList);
			}
			#endregion
			DateTime endLogTime = DateTime.UtcNow;
			// The row count is the collection's Count, which includes unchanged rows.
			FtpDownload.LogDatabasePerformance(startLogTime, endLogTime, DataAccess.QueryTypes.Save, this.Count, this.Query.es.LastQuery);
		}
		#endregion Data Save Functions
	}
}
