using System;
using System.Linq;
using System.Collections.Generic;

using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("EquipmentTransactionPhotoCollection")]
	public class EquipmentTransactionPhotoCollection : esEquipmentTransactionPhotoCollection, IEnumerable<EquipmentTransactionPhoto>
	{
		public EquipmentTransactionPhotoCollection()
		{
	
		}


		/// <summary>
		/// Assumes that Id is the primary key. NULL is returned if nothing is found.
		/// </summary>
		/// <param name="idEquipmentTransactionPhoto"></param>
		/// <returns>BusinessObjects.EquipmentTransactionPhoto</returns>
		public EquipmentTransactionPhoto FindByPrimaryKey(long idEquipmentTransactionPhoto)
		{
			// SingleOrDefault throws if more than one loaded item has the same key.
			return this.SingleOrDefault(e => e.IdEquipmentTransactionPhoto == idEquipmentTransactionPhoto);
		}

		/// <summary>
		/// Loads data from a SQL statement
		/// </summary>
		/// <returns></returns>
		public bool LoadFromSql(string sql)
		{
			// The SQL text is run as given, with no parameters.
			return this.Load(EntitySpaces.DynamicQuery.esQueryType.Text, sql);
		}

		/// <summary>
		/// Used to save the entire collection should speed up performance, if an insert or update is performed.
		/// </summary>
		public override void Save()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "EquipmentTransactionPhoto", "Save");

			// Save to Other SQL Connection Groups if Setup This to Happen
			List<int> dataBaseGroups = SessionData.IfCommonSavetoOtherGroupNumbers("EquipmentTransactionPhoto", this.forceDatabaseGroup);
			// When other groups are configured, each item is saved on its own so every item can
			// fan out to the other groups; the batch save, change log and performance log below
			// are then skipped.
			if (dataBaseGroups.Count > 0)
			{
				foreach (EquipmentTransactionPhoto entity in this)
				{
					// Each item takes the collection's forced group before it is saved.
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
					entity.Save();
				}
				return; // done saving entity, don't want to recurse
			}

			// Get start time for logging purposes
			DateTime startLogTime = DateTime.UtcNow;

			// set up changelogging
			List<LoggingBase> logLosteList = new List<LoggingBase>();

			// Changes are collected from every item before the batch save, while original values
			// are still available.
			foreach (EquipmentTransactionPhoto item in this)
			{
				item.LogChanges(logLosteList);
				item.SetSearchText();
			}

			// Base is run to save database
			base.Save();

			// Log Changes if record was updated
			if (logLosteList.Count > 0)
			{
				DataLog.ProcessLog(logLosteList);
			}

			DateTime endLogTime = DateTime.UtcNow;
			EquipmentTransactionPhoto.LogDatabasePerformance(startLogTime, endLogTime, DataAccess.QueryTypes.Save, base.Count, ((EntitySpaces.DynamicQuery.esDynamicQuerySerializable)this.Query).es.LastQuery);
		}
	
	}
}
