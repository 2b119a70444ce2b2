using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using DataAccess;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("LinehaulRouteCollection")]
	public class LinehaulRouteCollection : esLinehaulRouteCollection, IEnumerable<LinehaulRoute>
	{
		public LinehaulRoute FindByPrimaryKey(System.Int64 idLinehaulRoute)
		{
			// SingleOrDefault throws if two loaded rows share the same key, and returns null when
			// no row matches.
			return this.SingleOrDefault(e => e.IdLinehaulRoute ==  idLinehaulRoute);
		}
                
        /// <summary>
        ///  Populates the collection from a SQL statement. Does not empty the collection
        ///  prior to loading.
        /// </summary>
        /// <param name="sql">The SQL statement.</param>
        /// <returns>Whether or not any rows were loaded.</returns>
		public bool LoadFromSql(string sql)
		{
			return Load(esQueryType.SQL, sql);
		}

		public override void Save()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "LinehaulRoute", "Save"); 
		
			// When copies to other groups are needed, each row is saved on its own so the entity's
			// Save can copy it; otherwise the whole collection is saved in one batch.
			var common = SessionData.IfCommonSavetoOtherGroupNumbers("LinehaulRoute", this.forceDatabaseGroup);

			// if common table must be at lower level - process each instance

			if (common.Count > 0)
			{
				foreach (var item in this)
				{
					// all items in collection will be put in same database
					item.ForceDataBaseGroup(this.forceDatabaseGroup);
					item.Save();
				}

				return;
			}

			var beforeLogTime = DateTime.UtcNow;	

			// for performance compare to original values but only for modified rows
			var changeLogsList = new List<LoggingBase>();
			
			foreach (var item in this)
			{
				// Changes must be collected before base.Save, which accepts them and clears the
				// original values.
				item.LogChanges(changeLogsList);
				item.SetSearchText();
			}
			
			base.Save();

		
			if (changeLogsList.Count > 0)
				DataLog.ProcessLog(changeLogsList);
		

			var afterLogTime = DateTime.UtcNow;

			// The row count logged is the number of items in the collection, whatever their row
			// states.
			LinehaulRoute.LogDatabasePerformance(beforeLogTime, afterLogTime, QueryTypes.Save, base.Count, this.Query.es.LastQuery);
		}

    
	}
}
