/*
 * Builds the rows of a report's temporary table that list every additional charge for one rate
 * schedule: extra charges set per service level, the client's default extra charge types, and rate
 * levies that are valid now. ListTempTableAllAdditionalServices first clears earlier rows through
 * ClearListTempTableAllAdditionalServices. It then checks the schedule's rates to decide whether
 * it is on the customer side or the supplier side, and that flag chooses which default rates and
 * which levy rate types are used. An exclusion list of extra charge type ids, filled by the
 * service-level pass, stops the client defaults from listing the same charge again. New rows are
 * added to one collection and written by a single Save at the end. Each row is grouped by schedule
 * id and tagged with one of two TempTableIdUser markers, which is how the clear method finds it.
 */
using BusinessObjects;
using Stimulsoft.Report;
using EntitySpaces.DynamicQuery;
using DortaNix.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;
using System.Data;
using DortaNix.Common.LogicTree;
using DortaNix.Common.Enumerator;
using DortaNix.Common.DataAssistance;

namespace DortaNix.Common.Dto
{
    public partial class StiReportBase : StiReport
    {

        /// <summary>
        /// idClient and idRateSchedule are unboxed with (long), so each must hold a boxed long; a
        /// boxed int throws InvalidCastException. customerAgentIdClient is unboxed the same way
        /// when a default levy is evaluated.
        /// </summary>
        protected void ListTempTableAllAdditionalServices(object idClient, object idRateSchedule, object customerAgentIdClient)
        {
            // Earlier rows for this schedule are removed first so that a rerun does not stack
            // duplicates. The clear call logs and swallows its own errors, so new rows are still
            // built if the delete fails.
            this.ClearListTempTableAllAdditionalServices(idClient, idRateSchedule);

            bool isCustomerRatingWizard = true;

            BusinessObjects.RateScheduleQuery q100 = new BusinessObjects.RateScheduleQuery("q100");
            BusinessObjects.RateQuery q101 = new BusinessObjects.RateQuery("q101");
            q100.ForceDataBaseGroup(GetDatabaseGroupForced());
            q101.ForceDataBaseGroup(GetDatabaseGroupForced());
            q100.Where(q100.IdRateSchedule.Equal((long)idRateSchedule));
            q100.Select(q100.IdRate);

            q101.Where(q101.IdRate.In(q100),
                        q101.Or(q101.RateType.Equal((int)Enumerator.RateType.ProductSupplier), q101.RateType.Equal((int)Enumerator.RateType.ServiceSupplier))
                        );

            // The schedule counts as customer-side when none of its rates has a supplier product
            // or supplier service type. For example, a record count of 0 makes the flag true, and
            // a count of 1 or more makes it false.
            isCustomerRatingWizard = (q101.GetRecordCount() <= 0);

            BusinessObjects.RateServiceLevelExtraChargesQuery q = new BusinessObjects.RateServiceLevelExtraChargesQuery("q");
            BusinessObjects.ExtraChargeTypeQuery q2 = new BusinessObjects.ExtraChargeTypeQuery("q2");
            BusinessObjects.RateServiceLevelQuery q3 = new BusinessObjects.RateServiceLevelQuery("q3");

            q.ForceDataBaseGroup(GetDatabaseGroupForced());
            q2.ForceDataBaseGroup(GetDatabaseGroupForced());
            q3.ForceDataBaseGroup(GetDatabaseGroupForced());

            // Left joins keep charges that have no matching type or service level. For those rows
            // the name and the title read through GetColumn fall back to "".
            q.LeftJoin(q2).On(q.IdExtraChargeTypes.Equal(q2.IdExtraChargeTypes));
            q.LeftJoin(q3).On(q.IdRateServiceLevel.Equal(q3.IdRateServiceLevel));

            q.Where(q.IdRateSchedule.Equal((long)idRateSchedule),
                        q.RateServiceLevelExtraChargeStatus.Equal((int)Enumerator.RateServiceLevelExtraChargeStatus.Active)
                   );

            q.Select
                    (
                        q.IdRateServiceLevel
                        , q.IdExtraChargeTypes
                        , q2.ExtraChargeName
                        , q.RateServiceLevelExtraChargeDefaultRate
                        , q.RateServiceLevelExtraChargePercentOfRate
                        , q3.RateServiceLevelStatus
                        , q3.RateServiceLevelTitle
                    );

            BusinessObjects.RateServiceLevelExtraChargesCollection colRateServiceLevelExtraCharge = new BusinessObjects.RateServiceLevelExtraChargesCollection();
            colRateServiceLevelExtraCharge.Load(q);

            List<long> listExclude = new List<long>();
            List<string> listIncludedString = new List<string>();
            BusinessObjects.TempTableCollection colTempTable = new BusinessObjects.TempTableCollection();
            colTempTable.ForceDataBaseGroup(GetDatabaseGroupForced());
            foreach (BusinessObjects.RateServiceLevelExtraCharges item in colRateServiceLevelExtraCharge)
            {
                // A negative value in either column suppresses the charge type: its id goes into
                // the exclusion list and no row is written. A null column compares false under
                // lifted comparison, so a null does not trigger this branch.
                if (item.RateServiceLevelExtraChargePercentOfRate < 0 || item.RateServiceLevelExtraChargeDefaultRate < 0)
                {
                    if (!listExclude.Contains(item.IdExtraChargeTypes.GetValueOrDefault(0)))
                    {
                        listExclude.Add(item.IdExtraChargeTypes.GetValueOrDefault(0));
                    }
                    continue;
                }
                else if (item.RateServiceLevelExtraChargePercentOfRate.GetValueOrDefault(0) == 0 && item.RateServiceLevelExtraChargeDefaultRate == 0)
                {
                    continue;
                }
                // Every charge listed here is excluded, so the client-default pass cannot add a
                // second row for the same type.
                if (!listExclude.Contains(item.IdExtraChargeTypes.GetValueOrDefault(0)))
                {
                    listExclude.Add(item.IdExtraChargeTypes.GetValueOrDefault(0));
                }

                string tempTableVar1 = (string)item.GetColumn("ExtraChargeName", "");
                // A positive percent takes priority. Otherwise the default rate is formatted as
                // currency.
                string value = (item.RateServiceLevelExtraChargePercentOfRate > 0) ? item.RateServiceLevelExtraChargePercentOfRate.GetValueOrDefault(0).ToPercentage() : FormatCurrency(item.RateServiceLevelExtraChargeDefaultRate);

                // The key is the name joined with the formatted value. If two service levels both
                // give "Tailgate" with the same value, the first row keeps "Tailgate" and the
                // second becomes "Tailgate (Express)" from its service level title. Only the first
                // occurrence is stored, so a third duplicate also gets its own title suffix.
                if (listIncludedString.Contains(tempTableVar1 + value))
                {
                    tempTableVar1 = tempTableVar1 + " (" + item.GetColumn("RateServiceLevelTitle", "") + ")";
                }
                else
                {
                    listIncludedString.Add(tempTableVar1 + value);
                }

                BusinessObjects.TempTable tempTable = colTempTable.AddNew();
                tempTable.TempTableVar1 = tempTableVar1;
                tempTable.TempTableVar2 = value;
                // This marker, together with TempTableGroup set to the schedule id, is what
                // ClearListTempTableAllAdditionalServices matches when it deletes.
                tempTable.TempTableIdUser = (long)TempTableIdUserUsedForReports.ClearListTempTableAllAdditionalServices;
                tempTable.TempTableFkId = 0L;
                tempTable.TempTableCreatedDate = DateTime.UtcNow;
                tempTable.TempTableGroup = (long)idRateSchedule;
            }

            BusinessObjects.ExtraChargeTypeQuery q5 = new BusinessObjects.ExtraChargeTypeQuery("q5");
            q5.ForceDataBaseGroup(GetDatabaseGroupForced());
            // The query returns enabled types of the client that have at least one positive
            // default on either the customer side or the agent side. The loop below checks the
            // side that applies.
            q5.Where(q5.IdClient.Equal((long)idClient),
                        q5.ExtraChargeTypeEnabled.Equal(true),
                        q5.Or(
                            q5.ExtraChargeDefaultCustomerRate.GreaterThan(0),
                            q5.ExtraChargeDefaultCustomerRatePercent.GreaterThan(0),
                            q5.ExtraChargeDefaultAgentRatePercent.GreaterThan(0),
                            q5.ExtraChargeDefaultAgentRate.GreaterThan(0)
                        )
                    );
            BusinessObjects.ExtraChargeTypeCollection colExtraChargeTypes = new BusinessObjects.ExtraChargeTypeCollection();
            colExtraChargeTypes.Load(q5);
            foreach (BusinessObjects.ExtraChargeType item in colExtraChargeTypes)
            {
                if (!listExclude.Contains(item.IdExtraChargeTypes))
                {
                    string tempTableVar1 = item.ExtraChargeName;
                    string value = "";
                    if (isCustomerRatingWizard)
                    {
                        // A type that passed the query only through its agent values has nothing
                        // on the customer side, so it is skipped here. The supplier branch does
                        // the same in the other direction.
                        if (item.ExtraChargeDefaultCustomerRatePercent.GetValueOrDefault(0) <= 0 && item.ExtraChargeDefaultCustomerRate <= 0) { continue; }
                        value = (item.ExtraChargeDefaultCustomerRatePercent > 0) ? item.ExtraChargeDefaultCustomerRatePercent.GetValueOrDefault(0).ToPercentage() : FormatCurrency(item.ExtraChargeDefaultCustomerRate);
                    }
                    else
                    {
                        if (item.ExtraChargeDefaultAgentRatePercent.GetValueOrDefault(0) <= 0 && item.ExtraChargeDefaultAgentRate.GetValueOrDefault(0) <= 0) { continue; }
                        value = (item.ExtraChargeDefaultAgentRatePercent > 0) ? item.ExtraChargeDefaultAgentRatePercent.GetValueOrDefault(0).ToPercentage() : FormatCurrency(item.ExtraChargeDefaultAgentRate.GetValueOrDefault(0));
                    }

                    BusinessObjects.TempTable tempTable = colTempTable.AddNew();
                    tempTable.TempTableVar1 = tempTableVar1;
                    tempTable.TempTableVar2 = value;
                    tempTable.TempTableIdUser = (long)TempTableIdUserUsedForReports.ClearListTempTableAllAdditionalServices;
                    tempTable.TempTableFkId = 0L;
                    tempTable.TempTableCreatedDate = DateTime.UtcNow;
                    tempTable.TempTableGroup = (long)idRateSchedule;
                }
            }

            // This subquery returns the ids of active levies assigned to this client for the given
            // customer or agent.
            BusinessObjects.RateLevyCustomerAgentQuery qA1 = new BusinessObjects.RateLevyCustomerAgentQuery("qA1");
            qA1.ForceDataBaseGroup(GetDatabaseGroupForced());
            qA1.Select(
                            qA1.IdRateLevy
                       );
            qA1.Where(qA1.IdClient.Equal((long)idClient),
                        qA1.CustomerAgentIdClient.Equal(customerAgentIdClient),
                        qA1.RateLevyCustomerAgentStatus.Equal((int)Enumerator.RateLevyCustomerAgentStatus.Active)
                     );
            BusinessObjects.RateLevyQuery qA2 = new BusinessObjects.RateLevyQuery("qA2");
            qA2.ForceDataBaseGroup(GetDatabaseGroupForced());
            // A levy qualifies when it is assigned or is a default fuel levy, and it must also be
            // active. The Where calls below narrow it further by rate type to the chosen side.
            qA2.Where(qA2.IdClient.Equal((long)idClient),
                        qA2.Or(qA2.IdRateLevy.In(qA1),
                            qA2.And(qA2.RateLevyIsDefault.Equal(true), qA2.RateLevyType.Equal((int)Enumerator.RateLevyType.FuelLevy)) //For Fuel Levy always include
                        ),
                    qA2.RateLevyStatus.Equal((int)Enumerator.RateLevyStatus.Active)
                    );
            if (isCustomerRatingWizard) //Customer
            {
                qA2.Where(qA2.Or(qA2.RateType.Equal((int)Enumerator.RateType.ServiceCustomer), qA2.RateType.Equal((int)Enumerator.RateType.ProductCustomer)));
            }
            else //Supplier
            {
                qA2.Where(qA2.Or(qA2.RateType.Equal((int)Enumerator.RateType.ProductSupplier), qA2.RateType.Equal((int)Enumerator.RateType.ServiceSupplier)));
            }
            BusinessObjects.RateLevyCollection colRateLevy = new BusinessObjects.RateLevyCollection();
            colRateLevy.Load(qA2);

            List<long> rateLevyRateList = new List<long>();
            Dictionary<long, RateLevy> rateLevyRateListNameForIt = new Dictionary<long, RateLevy>();
            RateLevy fuelLevyDefaultLogicMatch = null;
            bool fuelLevyDefaultMatchFound = false;
            RateLevy fuelLevyDefaultFirstOne = null;
            foreach (RateLevy item in colRateLevy)
            {
                // A default levy's logic filter is tested against the customer or agent name, code
                // and data filter tag. The key names change with the side, so the filter text must
                // use the keys of the side being rated.
                if (item.RateLevyIsDefault.GetValueOrDefault(false))
                {
                    Dictionary<string, object> dataObjects = new Dictionary<string, object>();
                    if (isCustomerRatingWizard) //Customer
                    {
                        dataObjects.Add("CustomerNameClient", new DataAssistance.ClientHelper().GetClientName((long)customerAgentIdClient));
                        dataObjects.Add("CustomerCode", new DataAssistance.ClientHelper().GetClientCustomerCode((long)customerAgentIdClient));
                        dataObjects.Add("CustomerDataFilterTag", new DataAssistance.ClientHelper().GetClientDataFilterTag((long)customerAgentIdClient));
                    }
                    else //Supplier
                    {
                        dataObjects.Add("AgentNameClient", new DataAssistance.ClientHelper().GetClientName((long)customerAgentIdClient));
                        dataObjects.Add("AgentCode", new DataAssistance.ClientHelper().GetClientCustomerCode((long)customerAgentIdClient));
                        dataObjects.Add("AgentDataFilterTag", new DataAssistance.ClientHelper().GetClientDataFilterTag((long)customerAgentIdClient));
                    }

                    LogicTree.LogicTree logicTree = new LogicTree.LogicTree();
                    var logicTreeString = item.RateLevyLogicFilter;
                    bool logicMatch = logicTree.IsMatch(dataObjects, logicTreeString);

                    // A later match overwrites an earlier one, so the last matching default levy
                    // in load order is kept. Matched and unmatched defaults are both added to the
                    // lists below.
                    if (logicMatch) //attach this one
                    {
                        fuelLevyDefaultLogicMatch = item;
                    }
                    else if (fuelLevyDefaultFirstOne == null && item.RateLevyType == ((int)Enumerator.RateLevyType.FuelLevy))
                    {
                        fuelLevyDefaultFirstOne = item; //attach the first one
                    }
                }
                else if (item.RateLevyType == ((int)Enumerator.RateLevyType.FuelLevy))
                {
                    // Any non-default fuel levy in the result sets the flag.
                    fuelLevyDefaultMatchFound = true;
                }
                rateLevyRateList.Add(item.IdRateLevy);
                rateLevyRateListNameForIt.Add(item.IdRateLevy, item);
            }
            // An unmatched default fuel levy also sets the flag. After this line the flag is false
            // only when the result has neither kind of fuel levy.
            if (!fuelLevyDefaultMatchFound && fuelLevyDefaultFirstOne != null)
            {
                fuelLevyDefaultMatchFound = true;
            }


            // The rate lookup is skipped when no levy qualified, which avoids an In filter over an
            // empty array.
            if (rateLevyRateList.Count > 0)
            {
                RateLevyRateQuery qA3 = new RateLevyRateQuery();
                qA3.ForceDataBaseGroup(GetDatabaseGroupForced());
                // Only rates valid at this moment are loaded: the start is at or before now, and
                // the end is strictly after now.
                qA3.Where(qA3.IdRateLevy.In(rateLevyRateList.ToArray()),
                            qA3.RateLevyRateStartDate.LessThanOrEqual(DateTime.UtcNow),
                            qA3.RateLevyRateEndDate.GreaterThan(DateTime.UtcNow),
                            qA3.RateLevyRateStatus.Equal((int)Enumerator.RateLevyStatus.Active)
                        );
                RateLevyRateCollection colRateLevyRate = new RateLevyRateCollection();
                colRateLevyRate.Load(qA3);
                foreach (RateLevyRate item in colRateLevyRate)
                {
                    RateLevy temp = null;
                    if (rateLevyRateListNameForIt.ContainsKey(item.IdRateLevy.GetValueOrDefault(0)))
                    {
                        temp = rateLevyRateListNameForIt[item.IdRateLevy.GetValueOrDefault(0)];
                        // When the flag is true, the rates of the logic-matched default levy are
                        // left out and the rates of every other levy are listed.
                        if ((fuelLevyDefaultMatchFound) && temp == fuelLevyDefaultLogicMatch) { continue; } // skip this one
                        if (item.RateLevyRate.GetValueOrDefault(0) == 0) { continue; }
                        // When the flag is false and no default matched, every rate is skipped.
                        // When the flag is false and a default matched, the check above does not
                        // apply, so rates are listed, including the matched levy's own rates.
                        if (!fuelLevyDefaultMatchFound && fuelLevyDefaultLogicMatch == null) { continue; }
                        decimal fuelLevyAdd = 0;
                        // If the levy names a base levy, the base levy's newest rate (highest
                        // IdRateLevyRate) is added. That rate must have the same rate type, be
                        // active and be valid now, with an inclusive end date here, and the base
                        // levy itself must be active. For example, a rate of 10 on a base of 2 is
                        // written as the sum 12.
                        if (temp.AddToBaseIdRateLevey.GetValueOrDefault(0) > 0)
                        {
                            RateLevyQuery qA5 = new RateLevyQuery("q5");
                            qA5.ForceDataBaseGroup(GetDatabaseGroupForced());
                            qA5.Where(qA5.IdRateLevy.Equal(temp.AddToBaseIdRateLevey.GetValueOrDefault(0)), qA5.RateLevyStatus.Equal((int)Enumerator.RateLevyStatus.Active));
                            qA5.Select(qA5.IdRateLevy);
                            RateLevyRateQuery qA25 = new RateLevyRateQuery("q25");
                            qA25.ForceDataBaseGroup(GetDatabaseGroupForced());
                            qA25.Where(qA25.IdRateLevy.In(qA5),
                                        qA25.RateLevyRateType.Equal(item.RateLevyRateType),
                                        qA25.RateLevyRateStartDate.LessThanOrEqual(DateTime.UtcNow),
                                        qA25.RateLevyRateEndDate.GreaterThanOrEqual(DateTime.UtcNow),
                                        qA25.RateLevyRateStatus.Equal((int)Enumerator.RateLevyRateStatus.Active)
                                    );
                            qA25.Select(qA25.RateLevyRate);
                            qA25.OrderBy(qA25.IdRateLevyRate.Descending);
                            RateLevyRateCollection colToAddOn = new RateLevyRateCollection();
                            colToAddOn.Load(qA25);
                            if (colToAddOn.Count > 0) { fuelLevyAdd = colToAddOn[0].RateLevyRate.GetValueOrDefault(0); }
                        }

                        // Both spellings of the [rate] placeholder are removed from the levy name
                        // before it is used as the label.
                        string tempTableVar1 = temp.RateLevyName.Replace("[rate]", "").Replace("[Rate]", "").Trim();
                        string tempTableVar2 = "";
                        if (item.RateLevyRateType == ((int)Enumerator.RateLevyRateType.Flat))
                        {
                            tempTableVar2 = FormatCurrency(item.RateLevyRate.GetValueOrDefault(0) + fuelLevyAdd);
                        }
                        else
                        {
                            tempTableVar2 = (item.RateLevyRate.GetValueOrDefault(0) + fuelLevyAdd).ToPercentage();
                        }

                        BusinessObjects.TempTable tempTable = colTempTable.AddNew();
                        tempTable.TempTableVar1 = tempTableVar1;
                        tempTable.TempTableVar2 = tempTableVar2;
                        // Levy rows use the second marker, and the clear method deletes both
                        // markers.
                        tempTable.TempTableIdUser = (long)TempTableIdUserUsedForReports.ClearListTempTableAllAdditionalServices2;
                        tempTable.TempTableFkId = 0L;
                        tempTable.TempTableCreatedDate = DateTime.UtcNow;
                        tempTable.TempTableGroup = (long)idRateSchedule;
                    }
                }
            }

            // All rows are written in one Save. An exception thrown earlier leaves the old rows
            // deleted and no new rows written.
            colTempTable.Save();
        }

        /// <summary>
        /// Deletes the rows under either marker whose group equals the schedule id. Any exception
        /// is logged and swallowed, so the caller always goes on.
        /// </summary>
        protected void ClearListTempTableAllAdditionalServices(object idClient, object idRateSchedule)
        {
            try
            {
                BusinessObjects.TempTableCollection colDummy = new BusinessObjects.TempTableCollection();
                BusinessObjects.TempTableQuery qDummy = new BusinessObjects.TempTableQuery();
                qDummy.ForceDataBaseGroup(GetDatabaseGroupForced());
                // The two markers are combined with Or, and that result is combined with the group
                // filter by And, so rows of other schedules are kept.
                qDummy.Where(qDummy.Or(
                    qDummy.TempTableIdUser.Equal((int)TempTableIdUserUsedForReports.ClearListTempTableAllAdditionalServices),
                    qDummy.TempTableIdUser.Equal((int)TempTableIdUserUsedForReports.ClearListTempTableAllAdditionalServices2)),
                    qDummy.TempTableGroup.Equal((long)idRateSchedule)
                );
                colDummy.Load(qDummy);
                colDummy.MarkAllAsDeleted();
                colDummy.Save();
            }
            catch (Exception ex)
            {
                ex.Log();
            }
        }

    }

}
