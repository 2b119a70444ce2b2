/*
 * A collection of WidgetQuoteWizardPrice entities whose Save takes one of two paths. When this
 * table is also written to other database groups, each entity is forced to the collection's group
 * and saved on its own, so each entity's Save handles copies, change logging and timing.
 * Otherwise, changes are gathered from all entities, the batch goes through one base.Save, and
 * then the change log and one timing entry covering Count rows follow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;


namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("WidgetQuoteWizardPriceCollection")]
	public class WidgetQuoteWizardPriceCollection : esWidgetQuoteWizardPriceCollection
	{
		public WidgetQuoteWizardPriceCollection()
		{
		}
		
		
	    /// <summary>
        /// Gets a WidgetQuoteWizardPrice object in the collection. 
        /// </summary>
        /// <param name="idWidgetQuoteWizardPrice">The primary key value.</param>
        /// <returns>WidgetQuoteWizardPrice or null</returns>
        public WidgetQuoteWizardPrice FindByPrimaryKey(Int64 idWidgetQuoteWizardPrice)
        {
            // SingleOrDefault returns null when no loaded entity has the key and throws if more
            // than one does.
            return this.SingleOrDefault(e => e.IdWidgetQuoteWizardPrice == idWidgetQuoteWizardPrice);
        }        

	    /// <summary>
        /// Populates the collection using a raw SQL statement
        /// </summary>
        /// <returns></returns>
		public bool LoadFromSql(string sql) 
		{
		    // Runs the text as a raw SQL query to fill the collection and returns what Load
		    // reports.
		    return this.Load(esQueryType.SQL, sql);
		}
        
        
		
		public override void Save()
		{  
  		    this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "WidgetQuoteWizardPrice", "Save" );		
		    
		    if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("WidgetQuoteWizardPrice", this.forceDatabaseGroup).Count > 0)
		    {
                foreach (WidgetQuoteWizardPrice widgetQuoteWizardPrice in this)
                {
                    widgetQuoteWizardPrice.ForceDataBaseGroup(this.forceDatabaseGroup);
                    widgetQuoteWizardPrice.Save();
                }  
                // Returning here skips the collection-level logging below, since each entity's
                // Save has already logged its own changes and timing.
                return;      
            }
            
			#region DataChangeLogging
			DateTime startQuery = DateTime.UtcNow;
			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			
			foreach(WidgetQuoteWizardPrice widgetQuoteWizardPrice in this)
			{
				widgetQuoteWizardPrice.LogChanges(changeLogsList);
				widgetQuoteWizardPrice.SetSearchText();
			}
			#endregion
						
			
			base.Save();          	
			
			#region DataChangeLogging
			if(changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}
			
			DateTime endQuery = DateTime.UtcNow;
			WidgetQuoteWizardPrice.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
			#endregion
		}
	}
}
