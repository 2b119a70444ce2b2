/*
 * Saves a batch of PbxEndpoint rows. When SessionData lists other groups for the table, each row
 * is forced to the collection's group and saved alone, so the entity's Save replicates it and logs
 * its changes. Otherwise one base save writes the whole batch, after change logs are gathered from
 * every row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Diagnostics;
using BusinessObjects;
using System.Xml.Serialization;

using DataAccess;

namespace BusinessObjects
{
	[Serializable, DebuggerDisplay("Count = {Count}"), XmlType("PbxEndpointCollection")]
	public class PbxEndpointCollection : esPbxEndpointCollection, IEnumerable<PbxEndpoint>
	{
	
		
		public PbxEndpointCollection()
		{
		}



        public PbxEndpoint FindByPrimaryKey(long idPbxEndpoint)
        {
            // SingleOrDefault returns null when no row has the key and throws if more than one
            // does.
            return this.SingleOrDefault(e => e.IdPbxEndpoint == idPbxEndpoint);
        }
        /// <summary>
        /// Fills the collection from raw SQL text and returns the result of the base Load.
        /// </summary>
        public bool LoadFromSql(string sql)
        {
            return base.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
        }



public override void Save()
{
base.es.Connection.Name =SessionData.Instance.GetSqlConnName(
					SessionData.SQL1, forceDatabaseGroup, "PbxEndpoint", "Save"); 

List<int> list= SessionData.IfCommonSavetoOtherGroupNumbers("PbxEndpoint",
					forceDatabaseGroup);
	    	
// The per-row saves take the place of the batch save, so the code after this block runs only when
// no other group is listed.
if (list.Count>0)
{
	
foreach (PbxEndpoint temp in this)
{
	temp.ForceDataBaseGroup(forceDatabaseGroup);
	temp.Save();

}
return;
}

DateTime t0 = DateTime.UtcNow;
List<LoggingBase> changeLogList = new List<LoggingBase>( );

// Loop Through All Records
foreach (PbxEndpoint temp in this)
{
  temp.LogChanges(changeLogList);
  temp.SetSearchText();
 
}
base.Save();

if (changeLogList.Count > 0)
{

DataLog.ProcessLog(changeLogList);

}

DateTime t1 = DateTime.UtcNow;
// The collection's Count is reported as the number of rows in the save.
PbxEndpoint.LogDatabasePerformance(t0,t1,QueryTypes.Save, this.Count,this.Query.es.LastQuery); 
}
  }
}
