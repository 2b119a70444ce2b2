/*
 * Records and clears client alerts. InsertAlert skips creating an alert when one of the same
 * client and type was made within the last hour, and otherwise saves a new active alert.
 * ClearAlert marks an alert completed, but only when it belongs to the given client.
 */
using BusinessObjects;
using System;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    public class AlertHelper
    {
        public static void InsertAlert(long idClient, DortaNix.Common.Enumerator.AlertType alertType, long tableId, long limitShowToIdUser)
        {
            // This overload passes an empty note, so the stored note is empty unless the alert
            // type adds its own text.
            InsertAlert(idClient, alertType, tableId, limitShowToIdUser, string.Empty);
        }


        public static void InsertAlert(long idClient, DortaNix.Common.Enumerator.AlertType alertType, long tableId, long limitShowToIdUser, string note)
        {
            var q = new AlertQuery();
            // Duplicate check: any alert for this client and type created in the last hour,
            // compared in UTC, blocks a new one.
            q.Where(q.IdClient == idClient, q.AlertType == alertType.ToInt(),
                q.AlertCreatedDateTime > DateTime.UtcNow.AddHours(-1));
            // With a positive tableId, the duplicate check is narrowed to alerts for that same
            // table row. With zero, any matching alert in the hour blocks the insert.
            if (tableId > 0)
            {
                q.Where(q.AlertTableId == tableId);
            }

            if (q.GetRecordCount() > 0)
            {
                return;
            }

            if (alertType == DortaNix.Common.Enumerator.AlertType.ExportRuleImportedFromCustomer)
            {
                // The text is appended straight after any caller note, with no separator.
                note +=
                    "A customer has requested a new data export rule. You need to review and enable this rule.";
            }

            var alert = new Alert();
            // Table id and user are set only when positive, so zero leaves those columns unset
            // rather than storing 0.
            if (tableId > 0)
            {
                alert.AlertTableId = tableId;
            }

            if (limitShowToIdUser > 0)
            {
                alert.IdUser = limitShowToIdUser;
            }

            alert.AlertType = alertType.ToInt();
            alert.IdClient = idClient;
            alert.AlertStatus = AlertStatus.Active.ToInt();
            alert.AlertNote = note;
            alert.AlertCreatedDateTime = DateTime.UtcNow;
            alert.Save();
        }


        public static void ClearAlert(long idClient, long idUser, long idAlert)
        {
            var alert = new Alert();
            if (alert.LoadByPrimaryKey(idAlert))
            {
                // A stored null client id is compared as 0, so such an alert is cleared only when
                // idClient is also 0. A mismatched client leaves the alert unchanged, with no
                // error raised.
                if (alert.IdClient.GetValueOrDefault(0) == idClient)
                {
                    alert.AlertStatus = AlertStatus.Completed.ToInt();
                    alert.AlertClearedByIdUser = idUser;
                    alert.AlertClearedDateTime = DateTime.UtcNow;
                    alert.Save();
                }
            }
        }
    }
}
