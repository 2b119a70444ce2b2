/*
 * Provides the FtpSent collection with a key lookup, a raw SQL load and a Save that logs changes
 * for the whole batch. When the FtpSent table is copied to other database groups, Save hands each
 * entity to FtpSent.Save instead, so copying and logging are done row by row.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("FtpSentCollection")]
	public class FtpSentCollection : esFtpSentCollection, IEnumerable<FtpSent>
	{
		#region FindByPrimaryKey Method
		public FtpSent FindByPrimaryKey(System.Int64 idFtpSent)
		{
			// Returns null when no item matches; SingleOrDefault throws when more than one item
			// has the key.
			return this.SingleOrDefault(i => i.IdFtpSent == idFtpSent);
		}
		#endregion
		
		#region Collection Load Methods

		public bool LoadFromSql(string sql)
		{
			// Runs the given text as raw SQL and returns the result of the base Load.
			return this.Load(esQueryType.SQL, sql);
		}
		#endregion
		
		#region Overrides

		public override void Save()
		{
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "FtpSent", "Save");
			//NOTE: Not the best way to saving your group, but this function doesn't currently support same lookup logic as simpler method (eg loop through all collection objects, save() those)
			if(DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("FtpSent", this.forceDatabaseGroup).Count > 0)
			{
				foreach(var entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
					entity.Save();
				}

				return;
			}

			DateTime startDbLog = DateTime.UtcNow;
			var changeLogs = new System.Collections.Generic.List<DataAccess.LoggingBase>();
			// Change entries are collected from every entity before base.Save, while their
			// original values are still there.
			foreach(var entity in this)
			{
				entity.LogChanges(changeLogs);
				entity.SetSearchText();
			}
			base.Save();
			
			if (changeLogs.Count > 0)
			{
				DataAccess.DataLog.ProcessLog(changeLogs);
			}

			var endDbLog = DateTime.UtcNow;
			// The row count logged is the number of entities in the collection.
			FtpSent.LogDatabasePerformance(startDbLog, endDbLog, DataAccess.QueryTypes.Save, base.Count, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
		}

		#endregion
	}
}
