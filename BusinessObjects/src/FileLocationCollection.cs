/*
 * Holds a loaded set of FileLocation rows and saves them with change logging and timing. Save
 * first sets the connection name for the current database group. It then asks SessionData about
 * other groups for FileLocation. If that lookup returns any entries, each row is saved through its
 * own Save and the collection writes no logs itself. Otherwise every row's changes are gathered,
 * the batch goes through the base save, and the gathered logs plus one performance entry are
 * written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

using EntitySpaces.Core;
using DataAccess;
using BusinessObjects;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")] // Collection
	[XmlType("FileLocationCollection")]
	public partial class FileLocationCollection : esFileLocationCollection, IEnumerable<FileLocation>
	{
		public FileLocationCollection()
		{
				
		}

		public FileLocation FindByPrimaryKey(long idFileLocation)
		{
			// SingleOrDefault returns null when no loaded row has the key and throws when more
			// than one does.
			return this.SingleOrDefault(e => e.IdFileLocation == idFileLocation);
		}

		#region LoadFromSql

		/// <summary>
		/// Loads the collection from the given SQL text.
		/// </summary>
		/// <param name="sql">The SQL text to run.</param>	
		public bool LoadFromSql(string sql)
		{
			return this.Load(esQueryType.SQL, sql);
		}	

		#endregion

		#region Save
		/// <summary>
		/// Save all the rows currently loaded within the collection
		/// </summary>
		public override  void Save()
		{
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "FileLocation", "Save");
			var s = SessionData.IfCommonSavetoOtherGroupNumbers("FileLocation", forceDatabaseGroup);			
			if (s.Count > 0)
			{
				foreach (var b in this)				
				{
					b.ForceDataBaseGroup(forceDatabaseGroup);
					b.Save();						
				}
				return;
			}
			
			DateTime startQuery = DateTime.UtcNow;
			var allLists = new List<DataAccess.LoggingBase>();

			// Changes are gathered before base.Save, while the rows still carry their original
			// values to compare against.
			foreach (FileLocation fileLocation in this)
			{
				fileLocation.LogChanges(allLists);
				fileLocation.SetSearchText();
			}
			base.Save();
			if (allLists.Count > 0)
			{

				DataAccess.DataLog.ProcessLog(allLists);

			}
			DateTime endQuery = DateTime.UtcNow;
			FileLocation.LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, base.Count, base.Query.es.LastQuery);
		}

		#endregion
	}
}
