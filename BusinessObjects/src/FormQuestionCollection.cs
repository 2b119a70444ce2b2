/*
 * Holds FormQuestion rows and saves them either row by row, when other database groups are
 * configured so that each row copies itself, or in a single batch with change logging and one
 * performance record.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;
using System.Diagnostics;

namespace BusinessObjects
{
    [Serializable]
    [XmlType("FormQuestionCollection")]
    [DebuggerDisplay("Count = {Count}")]
	public partial class FormQuestionCollection : esFormQuestionCollection, IEnumerable<FormQuestion>
	{
		public FormQuestionCollection()
		{
		}
	    /// <summary>
	    /// Searches the loaded items; SingleOrDefault returns null when no item has the key and
	    /// throws when two share it.
	    /// </summary>
	    public FormQuestion FindByPrimaryKey(long idFormQuestion)
	    {
	        return this.SingleOrDefault(e => e.IdFormQuestion == idFormQuestion);
	    }

        public bool LoadFromSql(string sql)
        {
            return Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
        }

        public override void Save() 
        {
             base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
                 DataAccess.SessionData.SQL1, forceDatabaseGroup, "FormQuestion", "Save");

            List<int> requestedDatabaseGroup = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("FormQuestion", forceDatabaseGroup);
            // Each row's own Save handles copying and logging, so this path returns before the
            // batch logging below.
            if (requestedDatabaseGroup.Count > 0)
			{
                //Save individually .. exhorbitant
                foreach (FormQuestion dataSet in this)
                {
                    dataSet.ForceDataBaseGroup(forceDatabaseGroup);
                    dataSet.Save();
                }
                return;
            }

            //Log Performance
            DateTime startQuery = System.DateTime.UtcNow;
           
            
            List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();
            // Change logs are gathered before base.Save while each row still reports its pre-save
            // state.
            foreach (FormQuestion dataSetInfo in this)
            {
                dataSetInfo.LogChanges(changeLogsList);
                dataSetInfo.SetSearchText();
                
            }

            base.Save();
            
           
            if (changeLogsList.Count > 0)
            {
                DataAccess.DataLog.ProcessLog(changeLogsList);
            }
            DateTime endQuery = System.DateTime.UtcNow;
            // The row count passed is the number of items in the collection.
            FormQuestion.LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, this.Count, this.Query.es.LastQuery);
        }

    }
}
