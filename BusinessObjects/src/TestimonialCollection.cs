/*
 * Holds Testimonial rows loaded together and saves them in one of two ways. When the table also
 * lives in other database groups, each row is saved one by one, so each row's Save copies it
 * there. Otherwise the rows are saved as a single batch, followed by change and performance
 * logging.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[XmlType("TestimonialCollection")]
	public class TestimonialCollection : esTestimonialCollection, IEnumerable<Testimonial>
	{
		#region Methods inside Class

		/// <summary>
		/// Looks only among the loaded rows. It returns null when none matches and throws when more
		/// than one does.
		/// </summary>
		public Testimonial FindByPrimaryKey(long idTestimonial)
		{
			return this.SingleOrDefault(e => e.IdTestimonial.Equals(idTestimonial));
		}

		#endregion

		#region Generate SQL 
        public bool LoadFromSql(string sql)
		{
		

		return this.Load (esQueryType.SQL, sql);
		}
		#endregion

		#region Save Methods Override

		public override void Save()
		{
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Testimonial", "Save");

			// Forcing each row into the collection's group makes the row's own Save route it the
			// same way before it copies itself elsewhere.
			if (SessionData.IfCommonSavetoOtherGroupNumbers("Testimonial", forceDatabaseGroup).Count > 0)
			{
				foreach (Testimonial entity in this)
				{
					entity.ForceDataBaseGroup(forceDatabaseGroup);
					entity.Save();
				}
				return;
			}

			#region Save Log
			
			var startSave = DateTime.UtcNow;
			var updateChangeListLog = new List<LoggingBase>();
			
			foreach (Testimonial entity in this)
			{
				 entity.LogChanges(updateChangeListLog);
				entity.SetSearchText();
			}

			#endregion
			
			base.Save();

			if (updateChangeListLog.Count > 0)
			{
				DataLog.ProcessLog(updateChangeListLog);
			}

			var endSave = DateTime.UtcNow;
			Testimonial.LogDatabasePerformance(startSave, endSave, QueryTypes.Save, this.Count, Query.es.LastQuery);

		}

		#endregion

	}
}
