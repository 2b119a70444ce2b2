/*
 * Holds a set of ImageProcessBatch rows and saves them either one by one or as a batch. If the
 * entity's save must also write to other database groups, each item is forced into the
 * collection's group and saved on its own, so every item gets the per-group copies and logging of
 * ImageProcessBatch.Save. Otherwise it collects change entries for all items, saves once, logs the
 * changes, and records timing for the whole set.
 */
using System;
using System.Collections.Generic;

using System.Collections;
using System.Linq;

using System.Xml.Serialization;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using BusinessObjects;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("ImageProcessBatchCollection")]
	public class ImageProcessBatchCollection : esImageProcessBatchCollection, IEnumerable<ImageProcessBatch>
	{
		public ImageProcessBatchCollection()
		{
		}

        /// <summary>
        /// Returns null when no loaded row has the key. SingleOrDefault throws if more than one row
        /// matches.
        /// </summary>
        public ImageProcessBatch FindByPrimaryKey(long idImageProcessBatch)
        {
            var result = this.SingleOrDefault(item => item.IdImageProcessBatch == idImageProcessBatch);
            return result;
        }
		/// <summary>
		/// Loads a collection using a query specified in string format.
		/// </summary>
		/// <param name="sql">The query text.</param>
		/// <returns>True if successful.</returns>
		public bool LoadFromSql(string sql)
		{
			return this.Load(esQueryType.SQL, sql);
		}
		#region Deep Save Code

        public override void Save()
        {
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ImageProcessBatch", "Save");

            // This branch returns without the batch logging below, because each item's own Save
            // already logs.
            if (SessionData.IfCommonSavetoOtherGroupNumbers("ImageProcessBatch", forceDatabaseGroup).Count > 0)
            {
                foreach (ImageProcessBatch item in this)
                {
                    item.ForceDataBaseGroup(forceDatabaseGroup);
                    item.Save();
                }
                return;
            }

            var startQuery = DateTime.UtcNow;

            var logList = new List<DataAccess.LoggingBase>();

            foreach (ImageProcessBatch item in this)
            {
                item.LogChanges(logList);
                item.SetSearchText();
            }
			
            base.Save();
            //lets log changes here after the save
            if (logList.Count > 0)
            {
                DataAccess.DataLog.ProcessLog(logList);
            }

            var endQuery = DateTime.UtcNow;
            // The row count reported is the number of items in the collection, not a fixed 1 as in
            // the single-row save.
            ImageProcessBatch.LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, this.Count, this.Query.es.LastQuery);
        }

        #endregion

	}
}
