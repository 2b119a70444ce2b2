/*
 * Collects the rate schedules that can price a request for one client and customer agent on a
 * given date. Each result pairs the schedule to rate from with the schedule it was reached from,
 * either as a translation-link original or as a parent shadow. It starts from active schedules of
 * active rates assigned to the agent, or of one forced rate, and follows each schedule's
 * translation link or shadow reference to the schedules actually used. Shadow-linked schedules are
 * grouped by rate and resolved through LookForLinkedRateSchedules. When nothing is found and an
 * agent is given, it falls back to the client's default service rates. Every step runs its own
 * database load, so the query count grows with the schedules and shadow chains it meets.
 */
using BusinessObjects;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    public partial class RateHelper
    {
        /// <summary>
        /// Always returns a list, empty when nothing matches. input is read only for ForceIdRate
        /// and, when not null, to defer shadow-linked schedules to the dictionary. Passing null
        /// therefore sends every shadow schedule down the direct shadow path.
        /// </summary>
        public static List<GetListOfPossibleRateScheduleResult> GetListOfPossibleRateSchedules(long idClient, long customerAgentIdClient,
            DateTime date, RateServiceRequestDto input = null)
        {
            var lstReturn = new List<GetListOfPossibleRateScheduleResult>();
            #region Step.1 Initial Query
            RateQuery q = new RateQuery("q6");
            q.Select(q.IdRate);

            // A ForceIdRate of zero or less is treated exactly like a null input, so the rate is
            // filtered by idClient instead.
            if (input != null && input.ForceIdRate > 0)
            {
                // Don't filter By idClient, cause we want to ignore rate IdClient for Warning Service Override
                q.Where(q.IdRate == input.ForceIdRate,
                    q.RateStatus == RateStatus.Active.ToInt());
            }
            else
            {
                q.Where(q.IdClient == idClient,
                q.RateStatus == RateStatus.Active.ToInt());
            }

            // Keeps only the rates from q that this agent has an active RateCustomerAgent row for
            // under the same client. A rate with no such row yields no schedules in the first
            // load.
            RateCustomerAgentQuery qRCA = new RateCustomerAgentQuery("q3");
            qRCA.Select(qRCA.IdRate);
            qRCA.Where(qRCA.IdClient == idClient,
                qRCA.IdRate.In(q),
                qRCA.RateCustomerAgentStatus == RateCustomerAgentStatus.Active.ToInt(),
                qRCA.CustomerAgentIdClient == customerAgentIdClient);

            // Shadow schedules pass whatever their own dates are, because the date is checked
            // later on the schedules they point to. Non-shadow schedules must cover date, with
            // both bounds inclusive.
            RateScheduleQuery q1 = new RateScheduleQuery("q1");
            q1.Where(q1.IdClient == idClient,
                q1.IdRate.In(qRCA),
                q1.Or(
                q1.RateScheduleShadowIdRate.IsNotNull(),
                    q1.And(
                    q1.RateScheduleStartDate <= date,
                    q1.RateScheduleEndDate >= date
                    )
                ),
                q1.RateScheduleStatus == RateScheduleStatus.Active.ToInt()
                );
            RateScheduleCollection pList = new RateScheduleCollection { };
            pList.Load(q1);

            // The retry runs only when a rate was forced and the agent-filtered load came back
            // empty. It loads the forced rate's schedules directly, skipping the rate and agent
            // checks, but the schedule must still belong to idClient.
            if (pList.Count <= 0)
            {
                // retry by ignoring agent
                if (input != null && input.ForceIdRate > 0)
                {
                    q1 = new RateScheduleQuery("q1");
                    q1.Where(q1.IdClient == idClient,
                    q1.IdRate == input.ForceIdRate,
                    q1.Or(
                     q1.RateScheduleShadowIdRate.IsNotNull(),
                     q1.And(
                         q1.RateScheduleStartDate <= date,
                         q1.RateScheduleEndDate >= date
                         )
                     ),
                     q1.RateScheduleStatus == RateScheduleStatus.Active.ToInt()
                     );
                    pList = new RateScheduleCollection();
                    pList.Load(q1);
                }
            }

            // Keyed by the schedule's own IdRate, so several shadow-linked schedules of one rate
            // end up in one list and produce a single lookup further down.
            var lDict = new Dictionary<long, List<RateSchedule>>(); //ParentIdRate, RateSchedules

            #endregion

            foreach (var schedule in pList)
            {
                var rs = schedule;
                // A null or non-positive shadow id marks a regular schedule. It is used as-is
                // unless it carries a translation link.
                if (rs.RateScheduleShadowIdRate.GetValueOrDefault(0) <= 0)
                {
                    //Check if has Link
                    if (rs.RateScheduleTransLinkedIdRate.GetValueOrDefault(0) > 0)
                    {
                        // Loads the linked rate's active schedules that cover date. Each one
                        // becomes a result with rs kept as the original. If none match, rs
                        // contributes no result at all.
                        var q2 = new RateScheduleQuery("q1");
                        q2.Where(
                            q2.IdRate == rs.RateScheduleTransLinkedIdRate.GetValueOrDefault(0),
                            q1.RateScheduleShadowIdRate.IsNull(),
                      q1.RateScheduleStartDate <= date,
                      q1.RateScheduleEndDate >= date,
                            q1.RateScheduleStatus == RateScheduleStatus.Active.ToInt()
                            );
                        RateScheduleCollection p2List = new RateScheduleCollection();
                        p2List.Load(q2);
                        foreach (RateSchedule rss in p2List)
                        {
                            //Add all from p2List
                            lstReturn.Add(new GetListOfPossibleRateScheduleResult
                            {
                                RateScheduleToRateFrom = rss,
                                RateScheduleToRateFromOriginal = rs
                            });
                        }
                    }
                    else
                    {
                        //This is the only one
                        lstReturn.Add(new GetListOfPossibleRateScheduleResult
                        {
                            RateScheduleToRateFrom = rs
                        });
                    }
                }
                else
                {
                    // Shadow-linked schedules are deferred only when input was supplied. Otherwise
                    // they are resolved right here like plain shadows.
                    if (input != null && rs.RateShadowLinkedRate.GetValueOrDefault(false))
                    {
                        if (!lDict.ContainsKey(rs.IdRate.GetValueOrDefault(0)))
                            lDict.Add(rs.IdRate.GetValueOrDefault(0), new List<RateSchedule>());

                        lDict[rs.IdRate.GetValueOrDefault(0)].Add(rs);
                    }
                    else
                    {
                        // Look if exists some other rates based on shadows 
                        q1 = new RateScheduleQuery("q1");
                        // Candidates are the shadowed rate's active schedules that either cover
                        // date or are themselves shadows. Shadow candidates are resolved further
                        // in the second pass.
                        q1.Where(q1.IdClient == idClient,
                            q1.IdRate == rs.RateScheduleShadowIdRate.GetValueOrDefault(0),
                            q1.Or(
                                q1.And(
                                    q1.RateScheduleStartDate <= date,
                                    q1.RateScheduleEndDate >= date
                                ),
                                q1.RateScheduleShadowIdRate > 0
                            ),
                            q1.RateScheduleStatus == RateScheduleStatus.Active.ToInt()
                        );
                        RateScheduleCollection s1List = new RateScheduleCollection();
                        s1List.Load(q1);

                        if (s1List.Count > 0)
                        {
                            // The first pass stops at the first usable candidate. That is either a
                            // non-shadow schedule, or a translation link whose linked rate has
                            // in-date schedules. Only that one candidate produces results.
                            var shadowApplied = false;
                            // Look frist for Main Shadow
                            foreach (var item in s1List)
                            {
                                if (item.RateScheduleShadowIdRate.GetValueOrDefault(0) <= 0)
                                {
                                    //This is a good one
                                    lstReturn.Add(new GetListOfPossibleRateScheduleResult
                                    {
                                        RateScheduleToRateFrom = item,
                                        ParentShadowSchedule = rs
                                    });
                                    shadowApplied = true;
                                    break;
                                }
                                // Only shadow candidates reach this check, because a non-shadow
                                // candidate has already broken out of the loop above.
                                if (item.RateScheduleTransLinkedIdRate.GetValueOrDefault(0) > 0)
                                {
                                    //Check if has Link
                                    var q2 = new RateScheduleQuery("q1");
                                    q2.Where(
                                        q2.IdRate == item.RateScheduleTransLinkedIdRate.GetValueOrDefault(0),
                                        q1.RateScheduleShadowIdRate.IsNull(),
                                        q1.RateScheduleStartDate <= date,
                                        q1.RateScheduleEndDate >= date,
                                        q1.RateScheduleStatus == RateScheduleStatus.Active.ToInt()
                                    );
                                    RateScheduleCollection p2List = new RateScheduleCollection();
                                    p2List.Load(q2);
                                    if (p2List.Count > 0)
                                    {
                                        foreach (RateSchedule rss in p2List)
                                        {
                                            //Add all from p2List
                                            lstReturn.Add(new GetListOfPossibleRateScheduleResult
                                            {
                                                RateScheduleToRateFrom = rss,
                                                RateScheduleToRateFromOriginal = item
                                            });
                                        }
                                        shadowApplied = true;
                                        break;
                                    }
                                }
                            }
                            // The second pass runs only when the first pass found nothing usable.
                            // It then yields up to one result per candidate, or several for a
                            // linked candidate, instead of stopping at the first.
                            if (!shadowApplied)
                            {
                                foreach (var shadowItem in s1List)
                                {
                                    var item = shadowItem;
                                    var oldSchedule = item;
                                    // With several candidates, rs is reloaded by primary key on
                                    // every iteration. This keeps the margin and filter inherited
                                    // along one chain out of the parent schedule of another. With
                                    // a single candidate, the schedule loaded in the main loop is
                                    // changed directly.
                                    if (s1List.Count > 1)
                                    {
                                        long idRateSchedule = rs.IdRateSchedule;
                                        rs = new RateSchedule();
                                        rs.LoadByPrimaryKey(idRateSchedule);
                                    }

                                    // Linked results use the candidate itself, held in
                                    // oldSchedule, as the original rather than the shadow schedule
                                    // rs.
                                    if (item.RateScheduleTransLinkedIdRate.GetValueOrDefault(0) > 0)
                                    {
                                        //Check if has Link
                                        var q2 = new RateScheduleQuery("q1");
                                        q2.Where(
                                            q2.IdRate == item.RateScheduleTransLinkedIdRate.GetValueOrDefault(0),
                                            q1.RateScheduleShadowIdRate.IsNull(),
                                            q1.RateScheduleStartDate <= date,
                                            q1.RateScheduleEndDate >= date,
                                            q1.RateScheduleStatus == RateScheduleStatus.Active.ToInt()
                                        );
                                        RateScheduleCollection p2List = new RateScheduleCollection();
                                        p2List.Load(q2);
                                        foreach (var rss in p2List)
                                        {
                                            //Add all from p2List
                                            lstReturn.Add(new GetListOfPossibleRateScheduleResult
                                            {
                                                RateScheduleToRateFrom = rss,
                                                RateScheduleToRateFromOriginal = oldSchedule
                                            });
                                        }
                                    }
                                    else
                                    {
                                        // A candidate that is not a shadow skips the walk and is
                                        // added with rs as its parent.
                                        if (item.RateScheduleShadowIdRate.GetValueOrDefault(0) > 0)
                                        {
                                            // Holds the shadow rate ids already followed, so a
                                            // cycle in the chain ends the walk. For example, if
                                            // rate 10 shadows 20 and 20 shadows 10, the walk loads
                                            // 20, then 10, then sees 20 already recorded and
                                            // stops.
                                            var loop = new List<long>();

                                            while (item != null
                                                && item.RateScheduleShadowIdRate.GetValueOrDefault(0) > 0
                                                && !loop.Contains(item.RateScheduleShadowIdRate.GetValueOrDefault(0)))
                                            {
                                                // The parent's own non-zero margin is kept. A zero
                                                // margin is filled by the first non-zero margin
                                                // found along the chain. For example, parent 0, then
                                                // link 5, then link 3 gives 5.
                                                if (item.RateScheduleShadowDefaultMargin.GetValueOrDefault(0M) != 0M)
                                                {
                                                    if (rs.RateScheduleShadowDefaultMargin.GetValueOrDefault(0) == 0)
                                                        rs.RateScheduleShadowDefaultMargin = item.RateScheduleShadowDefaultMargin;
                                                }

                                                // The filter follows the same first-found rule as
                                                // the margin: only an empty parent filter is
                                                // overwritten.
                                                if (item.RateScheduleFilter != string.Empty && rs.RateScheduleFilter == string.Empty)
                                                {
                                                    rs.RateScheduleFilter = item.RateScheduleFilter;
                                                }

                                                // The id is recorded before loading. If no schedule
                                                // is found, item keeps the same shadow id, the while
                                                // condition sees it in loop, and the walk ends.
                                                loop.Add(item.RateScheduleShadowIdRate.GetValueOrDefault(0));

                                                q1 = new RateScheduleQuery("q1");
                                                q1.Where(q1.IdClient == idClient,
                                                    q1.IdRate == item.RateScheduleShadowIdRate.GetValueOrDefault(0),
                                                    q1.RateScheduleStartDate <= date,
                                                    q1.RateScheduleEndDate >= date,
                                                    q1.RateScheduleStatus == RateScheduleStatus.Active.ToInt()
                                                );
                                                RateScheduleCollection s1List2 = new RateScheduleCollection();
                                                s1List2.Load(q1);
                                                // Only the first in-date schedule of the next rate
                                                // is followed. When none exists, the walk stops on
                                                // the current item, so the added result can itself
                                                // still be a shadow schedule.
                                                if (s1List2.Count > 0)
                                                {
                                                    item = s1List2[0];
                                                }
                                            }
                                        }
                                        // Not more shadows
                                        lstReturn.Add(new GetListOfPossibleRateScheduleResult
                                        {
                                            RateScheduleToRateFrom = item,
                                            ParentShadowSchedule = rs
                                        });
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // now let's explore Linked Hierarchy
            foreach (var item in lDict.Keys)
            {
                // Called once per rate id key with that rate's deferred schedules. A null answer
                // adds nothing.
                var shadowResult = LookForLinkedRateSchedules(lDict[item], input, idClient, date);
                if (shadowResult != null)
                {
                    lstReturn.Add(shadowResult);
                }
            }


            //Check if it is only Service is available
            if (lstReturn.Count <= 0 && customerAgentIdClient > 0)
            {

                // The fallback starts over from the client's active default rates and reuses q, q1
                // and pList for that purpose. It runs only when every step above produced nothing
                // and a positive agent id was given.
                q = new RateQuery("q6");
                q.Select(q.IdRate);
                q.Where(q.IdClient == idClient,
                    q.RateStatus == RateStatus.Active.ToInt(),
                    q.RateIsDefault == true
                    );

                // Looks for an active mapping between this client and the agent. The result
                // decides which service rate type the default rates must have.
                AgentClientMapQuery qAgentClientMap = new AgentClientMapQuery();
                qAgentClientMap.Where(qAgentClientMap.IdClient == idClient,
                    qAgentClientMap.Status == AgentClientMapStatus.Active.ToInt(),
                    qAgentClientMap.AgentIdClient == customerAgentIdClient
                    );
                // GetRecordCount runs a count query, and a single active map row is enough for the
                // agent to be treated as a supplier.
                if (qAgentClientMap.GetRecordCount() > 0)
                {
                    // Adds the rate-type condition to the default-rate query built above, next to
                    // the client, status and default checks.
                    q.Where(
                        q.RateType == RateType.ServiceSupplier.ToInt()
                        );
                }
                else
                {
                    q.Where(
                         q.RateType == RateType.ServiceCustomer.ToInt()
                        );
                }

                // Uses the same date and shadow rule as the first load, but without any agent
                // assignment check.
                q1 = new RateScheduleQuery("q1");
                q1.Where(q1.IdClient == idClient,
                    q1.IdRate.In(q),
                    q1.Or(
                        q1.RateScheduleShadowIdRate.IsNotNull(),
                        q1.And(
                            q1.RateScheduleStartDate <= date,
                            q1.RateScheduleEndDate >= date))
                    ,
                    q1.RateScheduleStatus == RateScheduleStatus.Active.ToInt()
                    );
                pList = new RateScheduleCollection { };
                pList.Load(q1);

                if (pList.Count > 0)
                {
                    // Shadows are followed only one level here, and translation links are not
                    // followed, so a linked schedule is returned unresolved.
                    foreach (var rs in pList)
                    {
                        //Check if has Link
                        if (rs.RateScheduleShadowIdRate.GetValueOrDefault(0) <= 0)
                        {
                            //This is the only one
                            lstReturn.Add(new GetListOfPossibleRateScheduleResult
                            {
                                RateScheduleToRateFrom = rs
                            });
                        }
                        else if (rs.RateScheduleShadowIdRate.GetValueOrDefault(0) > 0)
                        {
                            // The shadowed rate's schedule must itself cover date. Unlike the main
                            // path, candidates that are shadows are not admitted.
                            q1 = new RateScheduleQuery("q1");
                            q1.Where(q1.IdClient == idClient,
                                q1.IdRate == rs.RateScheduleShadowIdRate.GetValueOrDefault(0),
                                q1.RateScheduleStartDate <= date,
                                q1.RateScheduleEndDate >= date,
                                q1.RateScheduleStatus == RateScheduleStatus.Active.ToInt()
                            );
                            RateScheduleCollection s1List = new RateScheduleCollection();
                            s1List.Load(q1);
                            // Only the first matching schedule is used. When there is none, this
                            // default schedule adds no result.
                            if (s1List.Count > 0)
                            {
                                // Not more shadows
                                lstReturn.Add(new GetListOfPossibleRateScheduleResult
                                {
                                    RateScheduleToRateFrom = s1List[0],
                                    ParentShadowSchedule = rs
                                });
                            }
                        }
                    }
                }
            }
            // Results come in load order from the main path, then from the dictionary lookups.
            // Fallback results appear only when both of those produced nothing.
            return lstReturn;
        }
    }
}
