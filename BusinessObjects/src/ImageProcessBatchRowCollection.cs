/*
 * Holds a set of image-process batch rows and saves them in one of two ways. When the table is
 * shared with other database groups, each row is saved on its own through the entity's Save so
 * that it is copied into those groups; otherwise the whole set is saved in one batch after each
 * row's changes are logged. It also finds a row by key in memory and loads rows from raw SQL text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;
using EntitySpaces.Core;
using System.Diagnostics;
using DataAccess;

namespace BusinessObjects
{	
	[Serializable, DebuggerDisplay("Count = {Count}"), XmlType("ImageProcessBatchRowCollection")]
	public class ImageProcessBatchRowCollection : esImageProcessBatchRowCollection, IEnumerable<ImageProcessBatchRow>
	{
		public ImageProcessBatchRowCollection()
		{

		}
		
        public BusinessObjects.ImageProcessBatchRow FindByPrimaryKey(long idImageProcessBatchRow)
        {
            // SingleOrDefault returns null when no loaded row has the key and throws if more than
            // one does.
            return this.SingleOrDefault(e => e.IdImageProcessBatchRow == idImageProcessBatchRow);
        }
	
		public bool LoadFromSql(string sql)
		{
            // Runs the string as a plain SQL text query through the framework Load and returns its
            // result.
            return Load(esQueryType.Text, sql);
		}


        public override void Save()
        {
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ImageProcessBatchRow", "Save");
            // Any other group for this table sends every row through the entity's own Save, one by
            // one.
            if (SessionData.IfCommonSavetoOtherGroupNumbers("ImageProcessBatchRow", forceDatabaseGroup).Count > 0)
            {
                #region path 1
                foreach (ImageProcessBatchRow ent in this)
                {
                    // Each row is given the collection's group, so its connection and its list of
                    // other groups follow the collection.
                    ent.ForceDataBaseGroup(forceDatabaseGroup);
                    ent.Save();
                }
                #endregion
                return;
            }

            #region path 2
            DateTime startQueryTime = DateTime.UtcNow;
            List<LoggingBase> loggers = new List<LoggingBase>();
            // Change entries are gathered from every row before the batch save, while original
            // values can still be read.
            foreach (ImageProcessBatchRow e in this)
            {
                e.LogChanges(loggers);
                e.SetSearchText();
            }
            base.Save();
            if (loggers.Count > 0)
                DataLog.ProcessLog(loggers);
            DateTime endQueryTime = DateTime.UtcNow;
            // One performance entry covers the whole batch, with the collection's Count as the row
            // count.
            ImageProcessBatchRow.LogDatabasePerformance(startQueryTime, endQueryTime, QueryTypes.Save, this.Count, ((esDynamicQuerySerializable)(this.Query)).es.LastQuery);
            #endregion
        }
	}
}
