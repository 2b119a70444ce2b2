/*
 * Copies one status change's arguments into instance fields, then calls the parameterless
 * SetStatus overload and turns its nullable result into a success flag, logging a trace on
 * failure.
 */
using System;
using DortaNix.Common.Logging;

namespace DortaNix.Common.DataAssistance
{
    public partial class ConsignmentHelper
    {
        #region SetStatus
	public bool SetStatus(long idConsignment, long idClient, DortaNix.Common.Enumerator.ConsignmentStatus newStatus, DateTime statusChangeDate, long idTimeZone, DortaNix.Common.Enumerator.ReplicateStatus repStatus, string apiImportTag, long idImportRule, long agentIdClient, long overrideIdUser, string newStatusTag)
        {
            statusReplicateStatus = repStatus;
            statusIdTimeZone = idTimeZone;
            statusChangeDateThreaded = statusChangeDate;
            //Instead of trying to do this within a thread let's just try doing it normally
            idConsignment_SetStatusThreaded = idConsignment;
            newStatus_SetStatusThreaded = newStatus;
            apiImportTagThreaded = apiImportTag;
            idImportRuleThreaded = idImportRule;
            statusAgentIdClient = agentIdClient;
            this.overrideIdUser = overrideIdUser;
            statusIdClient = idClient;
            statusTag = newStatusTag;


            // Called after all assignments above, so the parameterless overload sees this call's
            // values.
            SetStatus();
	    // A null result counts as failure, so the trace is written both when the overload reports
	    // false and when it leaves no result.
	    if (!result_SetStatusThread.GetValueOrDefault(false)) {
		LoggingManager.LogTrace("Failed to set status:" + idConsignment + " " + newStatus);
	    }

	    return result_SetStatusThread.GetValueOrDefault(false);
        }
	#endregion
    }
}
