using System;
using BusinessObjects;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    /// <summary>
    /// Records an event against a row of another table (named by foreignTable, keyed by
    /// idForeignKey), with the time it happened and notes.
    /// </summary>
    public class EventActionHelper
    {
        public void Add(long idForeignKey, string foreignTable, EventActionType eventActionType, string notes)
        {
            try
            {
                EventAction eventAction = new EventAction();
                eventAction.EventActionIdForeignKey = idForeignKey;
                eventAction.EventActionForeignTable = foreignTable;
                eventAction.EventActionType = eventActionType.ToString();
                eventAction.EventActionDateTime = DateTime.UtcNow;
                eventAction.EventActionNotes = notes;
                eventAction.Save();
            }
            catch (Exception x)
            {
                x.Log();
            }
        }
    }
}
