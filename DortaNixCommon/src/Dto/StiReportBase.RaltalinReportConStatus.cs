/*
 * Builds the rows of a consignment status report and turns lists of client or zone ids into
 * readable name lists for a Stimulsoft report. FixedReportRaltalinReportConStatus first calls
 * ClearFixedReportRaltalinReportConStatus to delete the rows it wrote earlier for the same client.
 * It then filters consignments by date, customer, zone and agent. From scan events, status changes
 * and closed agent manifests it finds the milestone times for each consignment. Finally it writes
 * one TempTable row per loaded consignment row, with the times formatted as text. The two Convert
 * methods are separate lookups that query only the forced database group.
 */
using BusinessObjects;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Stimulsoft.Report;

namespace DortaNix.Common.Dto
{
    public partial class StiReportBase : StiReport
    {
        /// <summary>
        /// Returns the client names for the ids held in the argument, sorted by name and joined
        /// with ", ". It returns an empty string when the argument is null, when its text is empty,
        /// or when tokenizing gives no ids. An id repeated in the input still produces only one
        /// name, because the ids are used in an IN filter rather than looked up one by one.
        /// </summary>
        public string ConvertCustomerIdClientToName(object arrayList)
        {
            if (arrayList == null || arrayList.ToString() == string.Empty) { return string.Empty; }
            List<long> List = StringExtensions.TokenizeToLong(arrayList.ToString(), true);
            if (List.Count <= 0) { return string.Empty; }
            ClientQuery Cq = new ClientQuery();
            Cq.ForceDataBaseGroup(GetDatabaseGroupForced());
            Cq.Where(Cq.IdClient.In(List));
            Cq.Select(Cq.ClientName);
            Cq.OrderBy(Cq.ClientName.Ascending);
            ClientCollection Cc = new ClientCollection();
            Cc.Load(Cq);
            string Result = string.Empty;
            // The separator goes in front of every name except the first. For example, names Bravo
            // and Alpha come back from the query as Alpha then Bravo and end up as "Alpha, Bravo".
            foreach (Client C in Cc) { Result += (Result == string.Empty ? "" : ", ") + C.ClientName; }
            return Result;
        }

        /// <summary>
        /// Works like ConvertCustomerIdClientToName, but for zones: it returns zone titles sorted
        /// ascending and joined with ", ".
        /// </summary>
        public string ConvertIdZoneToName(object arrayList)
        {
            if (arrayList == null || arrayList.ToString() == string.Empty) { return string.Empty; }
            // The C# literal "\\'" is a backslash followed by a single quote, so every such
            // two-character pair is removed before the text is tokenized into ids.
            List<long> List = StringExtensions.TokenizeToLong(arrayList.ToString().Replace("\\'", ""), true);
            if (List.Count <= 0) { return string.Empty; }
            ZoneQuery Cq = new ZoneQuery();
            Cq.ForceDataBaseGroup(GetDatabaseGroupForced());
            Cq.Where(Cq.IdZone.In(List));
            Cq.Select(Cq.ZoneTitle);
            Cq.OrderBy(Cq.ZoneTitle.Ascending);
            ZoneCollection Cc = new ZoneCollection();
            Cc.Load(Cq);
            string Result = string.Empty;
            foreach (Zone C in Cc) { Result += (Result == string.Empty ? "" : ", ") + C.ZoneTitle; }
            return Result;
        }

        /// <summary>
        /// Rebuilds the report rows for one client. All parameters arrive as objects. idClient and
        /// both dates are cast directly, so each must hold a long or a DateTime. Any list argument
        /// that is null leaves that filter off. Consignment ids are collected once as a subquery
        /// and reused to load each milestone source. The milestones are gathered into dictionaries
        /// keyed by consignment id and then copied into TempTable rows that are saved together.
        /// </summary>
        protected void FixedReportRaltalinReportConStatus(object idClient, object fromDate, object toDate, object limitedToCustomersArray, object excludeCustomersArray, object limitedToZoneArray, object excludeZoneArray, object limitedToAgentsArray, object excludeAgentsArray)
        {
            // Old rows are removed before anything else runs. Rows for this client are therefore
            // replaced, not added to earlier ones.
            ClearFixedReportRaltalinReportConStatus(idClient);
            long IdClient = (long)idClient;
            List<long> LimitedToCustomersArray = new List<long>();
            List<long> ExcludeCustomersArray = new List<long>();
            List<long> LimitedToZoneArray = new List<long>();
            List<long> ExcludeZoneArray = new List<long>();
            List<long> LimitedToAgentsArray = new List<long>();
            List<long> ExcludeAgentsArray = new List<long>();
            // An empty list and a null argument both end up with Count 0, and a count of 0 adds no
            // condition further down.
            if (limitedToCustomersArray != null) { LimitedToCustomersArray = limitedToCustomersArray.ConvertToListLong(); }
            if (excludeCustomersArray != null) { ExcludeCustomersArray = excludeCustomersArray.ConvertToListLong(); }
            if (limitedToZoneArray != null) { LimitedToZoneArray = limitedToZoneArray.ConvertToListLong(); }
            if (excludeZoneArray != null) { ExcludeZoneArray = excludeZoneArray.ConvertToListLong(); }
            if (limitedToAgentsArray != null) { LimitedToAgentsArray = limitedToAgentsArray.ConvertToListLong(); }
            if (excludeAgentsArray != null) { ExcludeAgentsArray = excludeAgentsArray.ConvertToListLong(); }
            // Both bounds are cut to midnight in client local time. The end moves one day on so
            // that the last day is covered in full, for example 5th..5th becomes 5th 00:00 to 6th
            // 00:00 and 5th..7th becomes 5th 00:00 to 8th 00:00.
            DateTime ToDate = ((DateTime)toDate).Date; DateTime FromDate = ((DateTime)fromDate).Date;
            if (ToDate >= FromDate) { ToDate = ToDate.Date.AddDays(1); }
            // Both midnights are converted from the client's time zone to UTC, because the date
            // filter compares against ConsignmentDate in UTC terms.
            ToDate = ToDate.ConvertTimeToUtc(new DortaNix.Common.DataAssistance.ClientHelper().GetClientTimeZone(IdClient));
            FromDate = FromDate.ConvertTimeToUtc(new DortaNix.Common.DataAssistance.ClientHelper().GetClientTimeZone(IdClient));
            ConsignmentQuery Cq = new ConsignmentQuery("q");
            // Both bounds are strict, so a consignment stamped exactly at the start midnight is
            // left out. Cancelled consignments are excluded by comparing against the enum name as
            // a string.
            Cq.Where(Cq.IdClient == this.IdClient, Cq.ConsignmentDate > FromDate, Cq.ConsignmentDate < ToDate, Cq.ConsignmentStatus != Enumerator.ConsignmentStatus.Cancelled.ToString());
            ConsignmentAgentMapQuery Cmq = new ConsignmentAgentMapQuery("q2");
            // The cancelled check sits in the join condition, not in the WHERE clause. A
            // consignment whose only agent map is cancelled is therefore kept, with NULL map
            // columns. A consignment with several live maps joins to several rows.
            Cq.LeftJoin(Cmq).On(Cq.IdConsignment == Cmq.ParentIdConsignment, Cmq.ConsignmentAgentMapStatus != Enumerator.ConsignmentAgentMapStatus.Cancelled.ToInt());
            if (LimitedToCustomersArray.Count > 0) { Cq.Where(Cq.ConsignCustomerIdClient.In(LimitedToCustomersArray.ToArray())); }
            if (ExcludeCustomersArray.Count > 0) { Cq.Where(Cq.ConsignCustomerIdClient.NotIn(ExcludeCustomersArray.ToArray())); }
            if (LimitedToZoneArray.Count > 0) { Cq.Where(Cq.HeadportToIdZone.In(LimitedToZoneArray.ToArray())); }
            if (ExcludeZoneArray.Count > 0) { Cq.Where(Cq.HeadportToIdZone.NotIn(ExcludeZoneArray.ToArray())); }
            // An agent filter tests the joined map columns. An include list therefore removes
            // consignments that have no map, while the exclude list keeps unmatched rows by
            // testing for NULL explicitly.
            if (LimitedToAgentsArray.Count > 0) { Cq.Where(Cmq.AgentIdClient.In(LimitedToAgentsArray.ToArray())); }
            if (ExcludeAgentsArray.Count > 0) { Cq.Where(Cmq.AgentIdClient.IsNull() | Cmq.AgentIdClient.NotIn(ExcludeAgentsArray.ToArray())); }
            Cq.Select(Cq.IdConsignment);

            ScanEventQuery Seq = new ScanEventQuery("q5");
            Seq.Where(Seq.IdConsignment.In(Cq));
            Seq.Select(Seq.IdConsignment, Seq.IdScanEvent, Seq.ScanDate);
            // Ascending scan dates matter: for the types that keep only the first value seen, the
            // first one is the earliest.
            Seq.OrderBy(Seq.ScanDate.Ascending);
            ScanEventCollection sec = new ScanEventCollection();
            sec.Load(Seq);
            ConsignmentStatusChangeQuery Csscq = new ConsignmentStatusChangeQuery("q6");
            Csscq.Where(Csscq.IdConsignment.In(Cq));
            Csscq.Select(Csscq.IdConsignment, Csscq.ConsignmentCurrentStatus, Csscq.ConsignmentStatusChangeDate);
            Csscq.OrderBy(Csscq.ConsignmentStatusChangeDate.Ascending);
            ConsignmentStatusChangeCollection csscc = new ConsignmentStatusChangeCollection();
            csscc.Load(Csscq);

            ConsignmentPodQuery Cpodq = new ConsignmentPodQuery("q7");
            Cpodq.Where(Cpodq.IdConsignment.In(Cq));
            Cpodq.OrderBy(Cpodq.ConsignmentPodDate.Ascending);
            Cpodq.Select(Cpodq.IdConsignment, Cpodq.ConsignmentPodDate, Cpodq.ConsignmentPodType);
            ConsignmentPodCollection podc = new ConsignmentPodCollection(); podc.Load(Cpodq);

            ManifestConsignmentQuery Mcq = new ManifestConsignmentQuery("q8");
            Mcq.Where(Mcq.IdConsignment.In(Cq));
            ManifestQuery Mq = new ManifestQuery("q9");
            // Only links that are not deleted and that sit on Agent-type manifests are kept. The
            // inner join drops every other row.
            Mcq.InnerJoin(Mq).On(Mcq.IdManifest == Mq.IdManifest, Mcq.ManifestConsignmentStatus != Enumerator.ManifestConsignmentStatus.Deleted.ToInt(), Mq.ManifestType == Enumerator.ManifestType.Agent.ToInt());
            Mcq.Select(Mcq.IdManifest, Mcq.IdConsignment, Mq.ManifestClosedTime);
            ManifestConsignmentCollection mc = new ManifestConsignmentCollection();
            mc.Load(Mcq);

            // Each dictionary holds one time per consignment id. AssignedToAgent takes the first
            // PickedUP scan. LinehaulPickup takes the earliest LinehaulOut scan or InTransit
            // status. LinehaulDelivery takes the latest DepotIn scan or InDepot status. ConArrive
            // takes the earliest AtLocation scan or Delivered/Completed status.
            Dictionary<long, DateTime> AssignedToAgent = new Dictionary<long, DateTime>();
            Dictionary<long, DateTime> LinehaulPickup = new Dictionary<long, DateTime>();
            Dictionary<long, DateTime> LinehaulDelivery = new Dictionary<long, DateTime>();
            Dictionary<long, DateTime> ConArrive = new Dictionary<long, DateTime>();
            Dictionary<long, DateTime> ArriveAgent = new Dictionary<long, DateTime>();

            foreach (ScanEvent se in sec)
            {
                if (se.ScanType == Enumerator.ScanTypes.PickedUP.ToDisplayName())
                {
                    // A null consignment id becomes key 0. No real consignment has that key, so
                    // these entries are never read back.
                    if (!AssignedToAgent.ContainsKey(se.IdConsignment.GetValueOrDefault(0))) { AssignedToAgent.Add(se.IdConsignment.GetValueOrDefault(0), se.ScanDate); }
                }
                if (se.ScanType == Enumerator.ScanTypes.LinehaulOut.ToDisplayName())
                {
                    if (!LinehaulPickup.ContainsKey(se.IdConsignment.GetValueOrDefault(0))) { LinehaulPickup.Add(se.IdConsignment.GetValueOrDefault(0), se.ScanDate); }
                }
                // DepotIn keeps the latest time rather than the first. Adding the first value and
                // then replacing it with any later one leaves the maximum in place.
                if (se.ScanType == Enumerator.ScanTypes.DepotIn.ToDisplayName())
                {
                    if (!LinehaulDelivery.ContainsKey(se.IdConsignment.GetValueOrDefault(0))) { LinehaulDelivery.Add(se.IdConsignment.GetValueOrDefault(0), se.ScanDate); }
                    if (LinehaulDelivery[se.IdConsignment.GetValueOrDefault(0)] < se.ScanDate)
                    {
                        LinehaulDelivery[se.IdConsignment.GetValueOrDefault(0)] = se.ScanDate;
                    }
                }
                // The earlier-than check keeps the minimum even if rows arrive out of order. With
                // ascending input it never replaces the first value.
                if (se.ScanType == Enumerator.ScanTypes.AtLocation.ToDisplayName())
                {
                    if (!ConArrive.ContainsKey(se.IdConsignment.GetValueOrDefault(0))) { ConArrive.Add(se.IdConsignment.GetValueOrDefault(0), se.ScanDate); }
                    if (ConArrive[se.IdConsignment.GetValueOrDefault(0)] > se.ScanDate)
                    {
                        ConArrive[se.IdConsignment.GetValueOrDefault(0)] = se.ScanDate;
                    }
                }
            }

            // Status changes are merged into the same dictionaries the scans filled, so here the
            // min and max checks compare across the two sources. For example, a LinehaulOut scan
            // at 10:00 and an InTransit change at 09:30 leave LinehaulPickup at 09:30.
            foreach (ConsignmentStatusChange scs in csscc)
            {
                if (scs.ConsignmentCurrentStatus == Enumerator.ConsignmentStatus.InTransit.ToInt())
                {
                    if (!LinehaulPickup.ContainsKey(scs.IdConsignment.GetValueOrDefault(0))) { LinehaulPickup.Add(scs.IdConsignment.GetValueOrDefault(0), scs.ConsignmentStatusChangeDate); }
                    if (LinehaulPickup[scs.IdConsignment.GetValueOrDefault(0)] > scs.ConsignmentStatusChangeDate)
                    {
                        LinehaulPickup[scs.IdConsignment.GetValueOrDefault(0)] = scs.ConsignmentStatusChangeDate;
                    }
                }
                if (scs.ConsignmentCurrentStatus == Enumerator.ConsignmentStatus.InDepot.ToInt())
                {
                    if (!LinehaulDelivery.ContainsKey(scs.IdConsignment.GetValueOrDefault(0))) { LinehaulDelivery.Add(scs.IdConsignment.GetValueOrDefault(0), scs.ConsignmentStatusChangeDate); }
                    if (LinehaulDelivery[scs.IdConsignment.GetValueOrDefault(0)] < scs.ConsignmentStatusChangeDate)
                    {
                        LinehaulDelivery[scs.IdConsignment.GetValueOrDefault(0)] = scs.ConsignmentStatusChangeDate;
                    }
                }
                // Delivered and Completed both feed ConArrive. Whichever comes first, among
                // themselves and the AtLocation scans, wins.
                if (scs.ConsignmentCurrentStatus == Enumerator.ConsignmentStatus.Delivered.ToInt())
                {
                    if (!ConArrive.ContainsKey(scs.IdConsignment.GetValueOrDefault(0))) { ConArrive.Add(scs.IdConsignment.GetValueOrDefault(0), scs.ConsignmentStatusChangeDate); }
                    if (ConArrive[scs.IdConsignment.GetValueOrDefault(0)] > scs.ConsignmentStatusChangeDate)
                    {
                        ConArrive[scs.IdConsignment.GetValueOrDefault(0)] = scs.ConsignmentStatusChangeDate;
                    }
                }
                if (scs.ConsignmentCurrentStatus == Enumerator.ConsignmentStatus.Completed.ToInt())
                {
                    if (!ConArrive.ContainsKey(scs.IdConsignment.GetValueOrDefault(0))) { ConArrive.Add(scs.IdConsignment.GetValueOrDefault(0), scs.ConsignmentStatusChangeDate); }
                    if (ConArrive[scs.IdConsignment.GetValueOrDefault(0)] > scs.ConsignmentStatusChangeDate)
                    {
                        ConArrive[scs.IdConsignment.GetValueOrDefault(0)] = scs.ConsignmentStatusChangeDate;
                    }
                }
            }

            Dictionary<long, DateTime> ManifestRun = new Dictionary<long, DateTime>();
            foreach (ManifestConsignment mcq in mc)
            {
                // DateTime.MinValue stands for a manifest with no closed time. Such links are
                // skipped, so only closed manifests give a ManifestRun value, and the earliest
                // close time is kept.
                DateTime ManifestClosedDateTime = (DateTime)mcq.GetColumn("ManifestClosedTime", DateTime.MinValue);
                if (ManifestClosedDateTime != DateTime.MinValue)
                {
                    if (!ManifestRun.ContainsKey(mcq.IdConsignment.GetValueOrDefault(0))) { ManifestRun.Add(mcq.IdConsignment.GetValueOrDefault(0), ManifestClosedDateTime); }
                    if (ManifestRun[mcq.IdConsignment.GetValueOrDefault(0)] > ManifestClosedDateTime) { ManifestRun[mcq.IdConsignment.GetValueOrDefault(0)] = ManifestClosedDateTime; }
                }
            }

            // The final load brings in the agent map columns from the left join. A consignment
            // with two live agent maps therefore gives two report rows, and one with none gives a
            // single row with empty agent data.
            Cq.Select(Cq.IdClient, Cq.ConsignmentNumber, Cmq.AgentIdClient, Cmq.ConsignmentAgentMapCreated);
            ConsignmentCollection cc = new ConsignmentCollection();
            cc.Load(Cq);
            // The client's time culture is read once and used to format every date column below.
            TimeCultureDto tt = new DortaNix.Common.DataAssistance.ClientHelper().GetClientDefaultTimeCultureDto(this.IdClient);
            DortaNix.Common.DataAssistance.UserHelper UsersHelper = new DortaNix.Common.DataAssistance.UserHelper();
            TempTableCollection CrC = new TempTableCollection();
            foreach (Consignment C in cc)
            {
                TempTable Ct = CrC.AddNew();
                // The report-type user id together with the client id in TempTableGroup is the key
                // that ClearFixedReportRaltalinReportConStatus uses to find and delete these rows.
                Ct.TempTableIdUser = (long)TempTableIdUserUsedForReports.AmesReportConStatus.ToInt();
                Ct.TempTableGroup = IdClient;
                Ct.TempTableFkId = 0;
                Ct.TempTableVarFkId = C.IdConsignment;
                Ct.TempTableCreatedDate = DateTime.Today;
                // When there is no agent map, the id passed is 0L. Var1 is whatever GetClientName
                // returns for that id.
                Ct.TempTableVar1 = new DortaNix.Common.DataAssistance.ClientHelper().GetClientName((long)C.GetColumn("AgentIdClient", 0L));
                Ct.TempTableVar2 = "";
                // A missing map creation time is read back as DateTime.MinValue and leaves Var2 as
                // an empty string. Var3 to Var7 likewise stay empty when their dictionary has no
                // entry.
                DateTime ConsignmentAgentMapCreated = (DateTime)C.GetColumn("ConsignmentAgentMapCreated", DateTime.MinValue);
                if (ConsignmentAgentMapCreated != DateTime.MinValue)
                {
                    Ct.TempTableVar2 = ConsignmentAgentMapCreated.ToString_SimpleDateTime(tt);
                }
                Ct.TempTableVar3 = "";
                if (AssignedToAgent.ContainsKey(C.IdConsignment))
                {
                    Ct.TempTableVar3 = AssignedToAgent[C.IdConsignment].ToString_SimpleDateTime(tt);
                }
                Ct.TempTableVar4 = "";
                if (LinehaulPickup.ContainsKey(C.IdConsignment))
                {
                    Ct.TempTableVar4 = LinehaulPickup[C.IdConsignment].ToString_SimpleDateTime(tt);
                }
                Ct.TempTableVar5 = "";
                if (LinehaulDelivery.ContainsKey(C.IdConsignment))
                {
                    Ct.TempTableVar5 = LinehaulDelivery[C.IdConsignment].ToString_SimpleDateTime(tt);
                }
                Ct.TempTableVar6 = "";
                if (ConArrive.ContainsKey(C.IdConsignment))
                {
                    Ct.TempTableVar6 = ConArrive[C.IdConsignment].ToString_SimpleDateTime(tt);
                }
                Ct.TempTableVar7 = "";
                if (ManifestRun.ContainsKey(C.IdConsignment))
                {
                    Ct.TempTableVar7 = ManifestRun[C.IdConsignment].ToString_SimpleDateTime(tt);
                }
            }
            // All new rows are saved in one call, after every consignment has been processed.
            CrC.Save();
        }

        /// <summary>
        /// Deletes the TempTable rows this report wrote for the given client, matching on the
        /// report-type user id and the client id as the group.
        /// </summary>
        protected void ClearFixedReportRaltalinReportConStatus(object idClient)
        {
            // Any exception, including a failed cast of idClient, is logged and swallowed. The
            // caller then carries on and writes new rows even if the old ones were not deleted.
            try
            {
                TempTableCollection tptc = new TempTableCollection();
                TempTableQuery tptq = new TempTableQuery();
                tptq.ForceDataBaseGroup(GetDatabaseGroupForced());
                tptq.Where(tptq.TempTableIdUser == (long)TempTableIdUserUsedForReports.AmesReportConStatus.ToInt(), tptq.TempTableGroup == (long)idClient);
                tptc.Load(tptq);
                tptc.MarkAllAsDeleted();
                tptc.Save();
            }
            catch (Exception e) { e.Log(); }
        }

    }
}
