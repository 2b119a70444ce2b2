/*
 * Holds BarcodeImportData rows and saves them per row or in one batch. If SessionData names other
 * groups for this table, each row runs its own Save, so it is copied and logged individually.
 * Otherwise all rows are change-logged first, saved by one base call, and timed as a single entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;
using BusinessObjects;

namespace BusinessObjects
{
	#region [ Collection ]
	/// <summary>
	/// Encapsulates a collection of BarcodeImportData objects.
	/// </summary>
	[Serializable()]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[XmlType("BarcodeImportDataCollection")]
	public class BarcodeImportDataCollection : esBarcodeImportDataCollection, IEnumerable<BarcodeImportData>
	{	
		#region [ Constructors ]
		public BarcodeImportDataCollection() {}
		#endregion		

		#region [ FindByPrimaryKey ]
		public BarcodeImportData FindByPrimaryKey(long idBarcodeImportData)
		{
			// Looks only at rows already loaded; null if none matches, an exception if the key
			// occurs more than once.
			return this.SingleOrDefault(p => p.IdBarcodeImportData == idBarcodeImportData);
		}
		#endregion
		
		
		#region [ LoadFromSql ]
		/// <summary>
		/// Loads the collection using SqlClientInterface
		/// </summary>
		/// <param name="sql">The loaded table data as SQL string.</param>
		/// <returns>true if success; false otherwise.</returns>
		public bool LoadFromSql(string sql)
		{
			// Fills the collection from the rows returned by the given SQL text.
			return Load(esQueryType.Text, sql);
		}
		#endregion	
		
		#region [ Save ]
		public override void Save()
		{
				es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, base.forceDatabaseGroup, "BarcodeImportData", "Save");
				
			// Any configured group at all sends every row through its own Save.
			var isCommonSavings = SessionData.IfCommonSavetoOtherGroupNumbers("BarcodeImportData", forceDatabaseGroup).Count > 0;
			if (isCommonSavings)
			{
				foreach (BarcodeImportData entity in this)
				{
					// The collection's forced group is passed to each row first, so the row's Save
					// uses the same connection and groups.
					entity.ForceDataBaseGroup(forceDatabaseGroup);
					entity.Save();
				}
			}
			else
			{
				DateTime StartQuery = DateTime.UtcNow;
				List<LoggingBase> changeLogsList = new List<LoggingBase>();
				foreach (BarcodeImportData entity in this)
				{
					// Logging for all rows happens before the single base save, while original
					// values are still available.
					entity.LogChanges(changeLogsList);
					entity.SetSearchText();
				}
				base.Save();
				if (changeLogsList.Count > 0)
				{
					DataLog.ProcessLog(changeLogsList);
				}
				DateTime EndQuery = DateTime.UtcNow;
				// Times the whole batch as one entry and reports this.Count as the row count.
				BarcodeImportData.LogDatabasePerformance(StartQuery, EndQuery, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
			}
		}
		#endregion
	}	
	#endregion
}
