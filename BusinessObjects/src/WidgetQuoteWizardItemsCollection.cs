/*
 * Holds a set of WidgetQuoteWizardItems rows and saves them together. When the table also copies
 * to other database groups, Save hands each row to its own Save so every row spreads to those
 * groups and logs on its own. Otherwise it gathers change logs from every row, saves in one batch
 * and logs one performance entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("WidgetQuoteWizardItemsCollection")]
	public class WidgetQuoteWizardItemsCollection : esWidgetQuoteWizardItemsCollection, IEnumerable<WidgetQuoteWizardItems>
	{
    public WidgetQuoteWizardItemsCollection()
    {

    }

    public WidgetQuoteWizardItems FindByPrimaryKey(Int64 idWidgetQuoteWizardItems)
    {
      // Returns null when no row matches. SingleOrDefault throws if two loaded rows share the key.
      return this.SingleOrDefault(e => e.IdWidgetQuoteWizardItems == idWidgetQuoteWizardItems);
    }

    /// <summary>
    /// Loads this collection using handwritten SQL.  
    /// </summary>
    /// <remarks>
    /// It's recommended that you avoid this method and use the Parameterized 
    /// WHERE clauses in most situations.
    /// </remarks>
    public bool LoadFromSql(string sql)
    {
      // Loads the given text as a plain SQL query.
      return this.Load(esQueryType.Text, sql);
    }

    public override void Save()
    {
      base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup,
                                                              "WidgetQuoteWizardItems", "Save");

      if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("WidgetQuoteWizardItems", forceDatabaseGroup).Count > 0)
      {
        foreach (WidgetQuoteWizardItems widgetquotewizarditems in this)
        {
          // Each row is forced to the collection's own group before its Save runs.
          widgetquotewizarditems.ForceDataBaseGroup(forceDatabaseGroup);
          widgetquotewizarditems.Save();
        }
        // No collection-level change or performance log on this path; each row's Save does its own
        // logging.
        return;
      }


        var perforamceLogStartTime = DateTime.UtcNow;
        List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();

            foreach (WidgetQuoteWizardItems widgetquotewizarditems in this)
            {
                // Gathered before base.Save, while each row still holds its original values to
                // compare against.
                widgetquotewizarditems.LogChanges(changeLogsList);
                widgetquotewizarditems.SetSearchText();
            }


            base.Save();

            if (changeLogsList.Count > 0)
            {
                DataAccess.DataLog.ProcessLog(changeLogsList);
            }
        
        var performanceLogEndTime = DateTime.UtcNow;
        // Logs the whole batch as one entry, with the row count set to the number of rows in the
        // collection.
        WidgetQuoteWizardItems.LogDatabasePerformance(perforamceLogStartTime, performanceLogEndTime,
          DataAccess.QueryTypes.Save, this.Count, this.Query.es.LastQuery);
    }
	}
}
