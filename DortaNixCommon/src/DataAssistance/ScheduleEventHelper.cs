/*
 * Gets or creates the schedule event tied to a client, table and foreign key. When none exists, a
 * new active event is created and saved, stamped with the UTC time and user.
 */
using System;
using System.Linq;
using BusinessObjects;
using Newtonsoft.Json;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
	public class ScheduleEventHelper
	{
		public static ScheduleEvent GetScheduleEvent(long idClient, long idUser, ScheduleEventTable eventTable, long idFk)
		{
			ScheduleEventQuery wQry = new ScheduleEventQuery();

			wQry.Where(wQry.IdClient == idClient,
				wQry.ScheduleEventTable == eventTable.ToInt(),
				wQry.ScheduleEventFkId == idFk);

			// The count is checked before loading. When several events match, the first loaded one
			// is returned.
			if (wQry.GetRecordCount() > 0)
			{
				ScheduleEventCollection ctCol = new ScheduleEventCollection();
				ctCol.Load(wQry);
				if (ctCol.Count > 0)
				{
					return ctCol[0]; 
				}
			}

			ScheduleEvent item = new ScheduleEvent();
			item.IdClient = idClient;
			item.ScheduleEventStatus = ScheduleEventStatus.Active.ToInt();
			item.ScheduleEventTable = eventTable.ToInt();
			item.ScheduleEventFkId = idFk;
			item.ScheduleEventCreatedDate = DateTime.UtcNow;
			item.ScheduleEventCreatedIdUser = idUser;
			// The new event starts with the serialized form of a freshly constructed timetable
			// DTO.
			item.ScheduleEventTimetableDto = new ReportExportTimetableDto().Serialize();
			item.Save();
			return item;
		}
	}
}
