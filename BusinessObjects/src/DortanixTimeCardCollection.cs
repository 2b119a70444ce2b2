using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Diagnostics;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Linq;
namespace BusinessObjects
{
	/// <summary>
	/// Collection of time cards. Its Save sends each row through the entity's Save whenever copies
	/// to other groups are configured.
	/// </summary>
	[Serializable()]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("DortanixTimeCardCollection")]
	public class DortanixTimeCardCollection : esDortanixTimeCardCollection, IEnumerable<DortanixTimeCard>
	{
		public DortanixTimeCardCollection()
		{
		}
		
		public DortanixTimeCard FindByPrimaryKey(System.Int64 idDortanixTimeCard)
		{
			// SingleOrDefault throws if the key appears more than once. It returns null if the key
			// is not found.
			return this.SingleOrDefault(each => each.IdDortanixTimeCard == idDortanixTimeCard);
		}
		#region LoadFromSql

		/// <summary>
		/// Loads an instance of the collection from the underlying database.
		/// </summary>
		/// <param name="sql">A 'flat' SQL select statement</param>
		/// <returns>A bool indicated whether the records were succesfully delivered from the database.</returns>
		public Boolean LoadFromSql(string sql)
		{
			// The SQL text is run as given, with no parameters.
			return this.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
		}

		#endregion


		public override void Save()
		{
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,forceDatabaseGroup, "DortanixTimeCard", "Save");

			// When other groups are configured, each row is saved on its own so that its copies
			// are written too. This costs one round trip per row.
			if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("DortanixTimeCard", forceDatabaseGroup).Count > 0)
			{
				foreach (DortanixTimeCard obj in this)
				{
					// Each row is given the collection's group first, so that it saves to the same
					// database.
					obj.ForceDataBaseGroup(forceDatabaseGroup);
					obj.Save();
				}
				// Rows marked deleted are not enumerated above, so the base save writes them.
				base.Save();
			}
			else
			{

				DateTime start = DateTime.UtcNow;
				List<DataAccess.LoggingBase> changeLogs = new List<DataAccess.LoggingBase>();
				foreach (DortanixTimeCard obj in this)
				{
					// Change logs are gathered for every row before the batch save, while original
					// values can still be read.
					obj.LogChanges(changeLogs);
					// Set our search text field
					obj.SetSearchText();
				}
				base.Save();

				// Save Change Logs
				if (changeLogs.Count > 0)
					DataAccess.DataLog.ProcessLog(changeLogs);

				// Log database performance
				DateTime end = DateTime.UtcNow;
				// The row count is the collection's size, including rows that had no changes.
				DortanixTimeCard.LogDatabasePerformance(start, end, DataAccess.QueryTypes.Save, this.Count, this.Query.es.LastQuery);
			}


			}
	}
}
