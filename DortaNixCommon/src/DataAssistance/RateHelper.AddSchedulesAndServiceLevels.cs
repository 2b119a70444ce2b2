using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Data.SqlClient;
using BusinessObjects;

namespace DortaNix.Common.DataAssistance
{
    public partial class RateHelper
    {
        /// <summary>
        /// Helper function to add a rate levy rate
        /// </summary>
        /// <param name="idRateLevy"></param>
        /// <param name="startDate"></param>
        /// <param name="idClient"></param>
        /// <param name="idUser"></param>
        /// <returns></returns>
        public static bool AddRateLevyRate(long idRateLevy, DateTime startDate, long idClient, long idUser)
        {
            //set the default enddate, i.e. end far in the future. we will change this later to be the start date - 1 day of the after rate record
            DateTime endDate = DateTime.Today.AddYears(25);

            //load in the rates for this rate level
            RateLevyRateQuery rlrq = new RateLevyRateQuery();

            // Deleted rates are excluded, so a deleted rate on the same start date does not block
            // the insert and is never re-dated.
            rlrq.Where(
                rlrq.IdRateLevy == idRateLevy,
                rlrq.RateLevyRateStatus != (int)DortaNix.Common.Enumerator.RateLevyRateStatus.Deleted
                );
            // Ascending start order is required: the loop relies on every rate before the first
            // later one being earlier than the new date.
            rlrq.OrderBy(rlrq.RateLevyRateStartDate.Ascending);

            RateLevyRateCollection rlrc = new RateLevyRateCollection();
            rlrc.Load(rlrq);

            //run through them
            RateLevyRate prevRLR = null;
            // Example: rates start 1 Jan and 1 Jul, new start 1 Apr. 1 Jan now ends 31 Mar, the
            // new rate ends 30 Jun, 1 Jul is untouched. With no later rate the new one ends 25
            // years from today.
            foreach (RateLevyRate rlr in rlrc)
            {
                //check that there is not a live item already on the same date 
                if (rlr.RateLevyRateStartDate == startDate)
                {
                    //can't do it,bail out
                    return true;
                }

                //if this rate's start date is greater than the new start date 
                if (rlr.RateLevyRateStartDate > startDate)
                {
                    //get the end date for the new rate, this is this rate's start date - 1 day
                    endDate = rlr.RateLevyRateStartDate.AddDays(-1);

                    //and update our previous rate's end date to be the new start date - 1 day
                    if (prevRLR != null)
                        prevRLR.RateLevyRateEndDate = startDate.AddDays(-1);

                    // Cleared so the trim after the loop does not run a second time; the earlier
                    // rate was already trimmed above.
                    prevRLR = null;

                    //we got the info we needed, bail out
                    break;
                }

                // Tracks the latest rate starting before the new date; its end date is trimmed to
                // the day before the new start so periods never overlap.
                prevRLR = rlr;
            }

            //still here, no rate starts after our given date
            if (prevRLR != null)
                prevRLR.RateLevyRateEndDate = startDate.AddDays(-1);

            //create a new rate level rate
            RateLevyRate newRLR = new RateLevyRate();

            newRLR.IdClient = idClient;
            newRLR.RateLevyRateCreatedDate = DateTime.UtcNow;
            newRLR.RateLevyRateCreatedByIdUser = idUser;
            newRLR.RateLevyRateStartDate = startDate;
            newRLR.RateLevyRateEndDate = endDate;
            newRLR.RateLevyRateStatus = (int)DortaNix.Common.Enumerator.RateLevyRateStatus.Active;
            newRLR.IdRateLevy = idRateLevy;
            // The new rate is saved before the trimmed existing rates; if that later save fails,
            // periods can overlap until it is repeated.
            newRLR.Save();

            //save our rates to the db
            rlrc.Save();
            // A duplicate start date also returns true, so callers cannot tell an insert from a
            // skip by this value.
            return true;
        }

        /// <summary>
        /// Same period rules as AddRateLevyRate; returns the new schedule id, or 0 when a
        /// non-deleted schedule already starts on this date.
        /// </summary>
        public static long AddRateSchedule(long idRate, DateTime startDate, long idClient, long idUser)
        {
            //set the default enddate, i.e. end far in the future. we will change this later to be the start date - 1 day of the after rate record
            DateTime endDate = DateTime.Today.AddYears(25);

            //load in the rates for this rate level
            RateScheduleQuery rlrq = new RateScheduleQuery();

            rlrq.Where(
                rlrq.IdRate == idRate,
                rlrq.RateScheduleStatus != (int)DortaNix.Common.Enumerator.RateScheduleStatus.Deleted
                );
            // Must stay ascending, for the same reason as the levy rate loop.
            rlrq.OrderBy(rlrq.RateScheduleStartDate.Ascending);

            RateScheduleCollection rlrc = new RateScheduleCollection();
            rlrc.Load(rlrq);

            //run through them
            RateSchedule prevRLR = null;
            foreach (RateSchedule rlr in rlrc)
            {
                //check that there is not a live item already on the same date 
                if (rlr.RateScheduleStartDate == startDate)
                {
                    //can't do it,bail out
                    return 0;
                }

                //if this rate's start date is greater than the new start date 
                if (rlr.RateScheduleStartDate > startDate)
                {
                    //get the end date for the new rate, this is this rate's start date - 1 day
                    endDate = rlr.RateScheduleStartDate.AddDays(-1);

                    //and update our previous rate's end date to be the new start date - 1 day
                    if (prevRLR != null)
                        prevRLR.RateScheduleEndDate = startDate.AddDays(-1);

                    // Cleared so the earlier schedule is not trimmed again after the loop.
                    prevRLR = null;

                    //we got the info we needed, bail out
                    break;
                }

                prevRLR = rlr;
            }

            //still here, no rate starts after our given date
            if (prevRLR != null)
                prevRLR.RateScheduleEndDate = startDate.AddDays(-1);

            //create a new rate schedule
            RateScheduleQuery enabledRateQuery = new RateScheduleQuery();

            enabledRateQuery.Where(
                enabledRateQuery.IdRate == idRate,
                enabledRateQuery.RateScheduleStatus != (int)DortaNix.Common.Enumerator.RateScheduleStatus.Deleted
                );

            RateSchedule newRateSchedule = new RateSchedule();


            newRateSchedule.IdClient = idClient;
            newRateSchedule.RateScheduleCreatedDate = DateTime.UtcNow;
            newRateSchedule.RateScheduleCreatedIdUser = idUser;
            newRateSchedule.RateScheduleStartDate = startDate;
            newRateSchedule.RateScheduleEndDate = endDate;
            newRateSchedule.RateScheduleStatus = (int)DortaNix.Common.Enumerator.RateScheduleStatus.Active;
            newRateSchedule.IdRate = idRate;
            // The first schedule for a rate (no non-deleted schedules counted) becomes the
            // default; the count is taken before the new one is saved, so it cannot count itself.
            newRateSchedule.RateScheduleIsDefault = enabledRateQuery.GetRecordCount() <= 0;
            newRateSchedule.Save();

            //save our rates to the db
            rlrc.Save();
            // The id is read after Save, once the database has assigned it.
            return newRateSchedule.IdRateSchedule;
        }



        /// <summary>
        /// Returns null when an active row for this service type already sits under an active
        /// service level of the schedule, or when the given level belongs to another client;
        /// otherwise returns the level the row was linked to.
        /// </summary>
        public static RateServiceLevel AddServiceLevelToRate(long idRate, long IdRateSchedule, long idRateServiceLevel, long idClient, long idConsignmentServiceType, long idUser)
        {
            //first check for a live rate service level
            RateServiceLevelRowQuery rateServiceLevelRowQ = new RateServiceLevelRowQuery("q2");
            RateServiceLevelQuery rateServiceLevelQ = new RateServiceLevelQuery("q1");
            rateServiceLevelQ.Where(rateServiceLevelQ.IdRateSchedule == IdRateSchedule,
                                    rateServiceLevelQ.RateServiceLevelStatus == (int)DortaNix.Common.Enumerator.RateServiceLevelStatus.Active);
            // Only the id is selected so this query works as the IN subquery below.
            rateServiceLevelQ.Select(rateServiceLevelQ.IdRateServiceLevel);

            rateServiceLevelRowQ.Where(rateServiceLevelRowQ.IdConsignmentServiceType == idConsignmentServiceType,
                                        rateServiceLevelRowQ.IdRateServiceLevel.In(rateServiceLevelQ),
                                        rateServiceLevelRowQ.RateServiceLevelRowStatus == (int)DortaNix.Common.Enumerator.RateServiceLevelRowStatus.Active
                                       );

            RateServiceLevelRowCollection rateServiceLevelRowC = new RateServiceLevelRowCollection();
            rateServiceLevelRowC.Load(rateServiceLevelRowQ);

            if (rateServiceLevelRowC.Count > 0)
            {
                //skip as a live service level row is already there
                return null;
            }

            RateServiceLevel rateServiceLevel = new RateServiceLevel();
            //get the primary row out our matching rate service level if possible
            if (idRateServiceLevel <= 0)
            {
                string title = ConsignmentServiceTypeHelper.GetConsginmentServiceTypeTitle(idConsignmentServiceType);

                //if this is a disabled row, check, and if present, enable it
                rateServiceLevelQ = new RateServiceLevelQuery("q1");
                // No status filter, so a disabled level with the same title is reused and
                // reactivated rather than duplicated; with several matches the first loaded is
                // taken.
                rateServiceLevelQ.Where(rateServiceLevelQ.IdRateSchedule == IdRateSchedule,
                                        rateServiceLevelQ.RateServiceLevelTitle == title);

                RateServiceLevelCollection rateServiceLevelC = new RateServiceLevelCollection();
                rateServiceLevelC.Load(rateServiceLevelQ);

                if (rateServiceLevelC.Count > 0)
                {

                    rateServiceLevel = rateServiceLevelC[0];

                    rateServiceLevel.RateServiceLevelStatus = (int)DortaNix.Common.Enumerator.RateServiceLevelStatus.Active;
                    rateServiceLevel.Save();


                }
                else
                {

                    //the new service level is the default if this schedule has no active service level yet
                    RateServiceLevelQuery enabledRQ = new RateServiceLevelQuery();
                    enabledRQ.Where(enabledRQ.IdRateSchedule == IdRateSchedule,
                                       enabledRQ.RateServiceLevelStatus == (int)DortaNix.Common.Enumerator.RateServiceLevelStatus.Active);

                    rateServiceLevel.IdRateSchedule = IdRateSchedule;
                    rateServiceLevel.IdRate = idRate;
                    rateServiceLevel.IdClient = idClient;
                    rateServiceLevel.RateServiceLevelCreatedDate = DateTime.UtcNow;
                    rateServiceLevel.RateServiceLevelCreatedIdUser = idUser;
                    // Counted before this level is saved, so it becomes the default only when the
                    // schedule had no active level.
                    rateServiceLevel.RateServiceLevelDefault = enabledRQ.GetRecordCount() <= 0;
                    rateServiceLevel.RateServiceLevelStatus = (int)DortaNix.Common.Enumerator.RateServiceLevelStatus.Active;
                    rateServiceLevel.RateServiceLevelTitle = title;
                    rateServiceLevel.Save();

                    //add in any service types from any other rate service levels
                    AddRateServiceTypeFromOtherRateServiceLevels(rateServiceLevel, idUser);
                }
            }
            else
            {
                //get the info from the existing level
                rateServiceLevel.LoadByPrimaryKey(idRateServiceLevel);

                // Guards against linking a level owned by another client; a missing key leaves
                // IdClient unset and also returns null here.
                if (rateServiceLevel.IdClient != idClient)
                {
                    //the service level does not belong to this client
                    return null;
                }
            }

            //ok, check again, on the off chance there is an unlinked/disabled service level row, enable that if so and return
            rateServiceLevelRowQ = new RateServiceLevelRowQuery("q2");
            rateServiceLevelQ = new RateServiceLevelQuery("q1");
            rateServiceLevelQ.Where(rateServiceLevelQ.IdRateSchedule == IdRateSchedule,
                                    rateServiceLevelQ.IdRateServiceLevel == rateServiceLevel.IdRateServiceLevel);
            rateServiceLevelQ.Select(rateServiceLevelQ.IdRateServiceLevel);

            // No status filter here, unlike the first check, so a disabled row for this level and
            // type is re-enabled instead of adding a duplicate.
            rateServiceLevelRowQ.Where(rateServiceLevelRowQ.IdConsignmentServiceType == idConsignmentServiceType,
                rateServiceLevelRowQ.IdRateServiceLevel.In(rateServiceLevelQ)
                );

            rateServiceLevelRowC = new RateServiceLevelRowCollection();
            rateServiceLevelRowC.Load(rateServiceLevelRowQ);

            if (rateServiceLevelRowC.Count > 0)
            {
                //skip by enabling this row
                rateServiceLevelRowC[0].RateServiceLevelRowStatus = (int)DortaNix.Common.Enumerator.RateServiceLevelRowStatus.Active;
                rateServiceLevelRowC[0].Save();

                // Extra charges are not copied on this path; only a new row triggers the copy
                // below.
                return rateServiceLevel;
            }

            //still here, add in the row
            RateServiceLevelRow newRateServiceLevelRow = new RateServiceLevelRow();
            newRateServiceLevelRow.IdRateServiceLevel = rateServiceLevel.IdRateServiceLevel;
            newRateServiceLevelRow.IdConsignmentServiceType = idConsignmentServiceType;
            newRateServiceLevelRow.RateServiceLevelRowStatus = (int)DortaNix.Common.Enumerator.RateServiceLevelRowStatus.Active;
            newRateServiceLevelRow.Save();

            //now copy the extra charges of the most recent other active service level in this rate schedule into this one

            RateServiceLevelQuery olderServiceLevelQ = new RateServiceLevelQuery("q61");
            olderServiceLevelQ.Where(olderServiceLevelQ.IdRateSchedule == IdRateSchedule,
                olderServiceLevelQ.IdRateServiceLevel != rateServiceLevel.IdRateServiceLevel,
                olderServiceLevelQ.RateServiceLevelStatus == (int)DortaNix.Common.Enumerator.RateServiceLevelStatus.Active
                );
            // Highest id first with a page size of one picks the most recently created other
            // active level.
            olderServiceLevelQ.OrderBy(olderServiceLevelQ.IdRateServiceLevel.Descending);

            olderServiceLevelQ.es.PageNumber = 1;
            olderServiceLevelQ.es.PageSize = 1;
            olderServiceLevelQ.Select(olderServiceLevelQ.IdRateServiceLevel);

            RateServiceLevelCollection olderServiceLevelC = new RateServiceLevelCollection();
            olderServiceLevelC.Load(olderServiceLevelQ);

            if (olderServiceLevelC.Count > 0)
            {
                RateServiceLevelExtraChargesQuery rateServiceLevelExtraChargesQ = new RateServiceLevelExtraChargesQuery("q6");
                // Only active charges carrying a nonzero default rate or percentage are copied.
                rateServiceLevelExtraChargesQ.Where(
                    rateServiceLevelExtraChargesQ.IdRateServiceLevel == olderServiceLevelC[0].IdRateServiceLevel,
                    rateServiceLevelExtraChargesQ.RateServiceLevelExtraChargeStatus == (int)DortaNix.Common.Enumerator.RateServiceLevelExtraChargeStatus.Active,
                    rateServiceLevelExtraChargesQ.Or(
                            rateServiceLevelExtraChargesQ.RateServiceLevelExtraChargeDefaultRate > 0,
                            rateServiceLevelExtraChargesQ.RateServiceLevelExtraChargePercentOfRate > 0
                            )
                    );

                RateServiceLevelExtraChargesCollection rateServiceLevelExtraChargesC = new RateServiceLevelExtraChargesCollection();
                RateServiceLevelExtraChargesCollection newRateServiceLevelExtraChargesC = new RateServiceLevelExtraChargesCollection();
                rateServiceLevelExtraChargesC.Load(rateServiceLevelExtraChargesQ);
                foreach (RateServiceLevelExtraCharges rateServiceLevelExtraCharges in rateServiceLevelExtraChargesC)
                {
                    RateServiceLevelExtraChargesQuery alreadyPresentRQ = new RateServiceLevelExtraChargesQuery();
                    alreadyPresentRQ.Where(
                        alreadyPresentRQ.IdRateServiceLevel == rateServiceLevel.IdRateServiceLevel,
                        alreadyPresentRQ.IdExtraChargeTypes == rateServiceLevelExtraCharges.IdExtraChargeTypes);

                    // Skips charge types the level already has in any status, so a repeated call
                    // adds no duplicates.
                    if (alreadyPresentRQ.GetRecordCount() <= 0)
                    {
                        //add the row
                        RateServiceLevelExtraCharges rateServiceLevelExtraCharge = newRateServiceLevelExtraChargesC.AddNew();
                        rateServiceLevelExtraCharge.RateServiceLevelExtraChargeStatus = (int)DortaNix.Common.Enumerator.RateServiceLevelExtraChargeStatus.Active;
                        rateServiceLevelExtraCharge.RateServiceLevelExtraChargeDefaultRate = rateServiceLevelExtraCharges.RateServiceLevelExtraChargeDefaultRate;
                        rateServiceLevelExtraCharge.RateServiceLevelExtraChargePercentOfRate = rateServiceLevelExtraCharges.RateServiceLevelExtraChargePercentOfRate;
                        // Uses the level's creation time, so for a loaded or reactivated level
                        // this is its original date, not now.
                        rateServiceLevelExtraCharge.RateServiceLevelExtraChargeCreatedDate = rateServiceLevel.RateServiceLevelCreatedDate;
                        rateServiceLevelExtraCharge.RateServiceLevelExtraChargeCreatedIdUser = idUser;
                        rateServiceLevelExtraCharge.IdRate = rateServiceLevelExtraCharges.IdRate;
                        rateServiceLevelExtraCharge.IdRateSchedule = rateServiceLevelExtraCharges.IdRateSchedule;
                        rateServiceLevelExtraCharge.IdRateServiceLevel = rateServiceLevel.IdRateServiceLevel;
                        rateServiceLevelExtraCharge.IdExtraChargeTypes = rateServiceLevelExtraCharges.IdExtraChargeTypes;
                        rateServiceLevelExtraCharge.RateServiceLeveExtraChargeUniqueId = Guid.NewGuid();
                    }
                }

                // All new charges are saved together in one collection save.
                if (newRateServiceLevelExtraChargesC.Count > 0)
                    newRateServiceLevelExtraChargesC.Save();
            }
            return rateServiceLevel;
        }

        /// <summary>
        /// Add all the service types from all the service levels in this rate/schedule to the new service level
        /// </summary>
        /// <param name="rateServiceLevel"></param>
        /// <param name="idUser"></param>
        private static void AddRateServiceTypeFromOtherRateServiceLevels(RateServiceLevel rateServiceLevel, long idUser)
        {
            //get the existing rate service types from the rate service levels in this rate
            RateServiceLevelQuery rateServiceLevelQ = new RateServiceLevelQuery("q5");
            rateServiceLevelQ.Select(rateServiceLevelQ.IdRateServiceLevel);
            rateServiceLevelQ.Where(rateServiceLevelQ.IdRateSchedule == rateServiceLevel.IdRateSchedule.GetValueOrDefault(0),
                rateServiceLevelQ.RateServiceLevelStatus == (int)DortaNix.Common.Enumerator.RateServiceLevelStatus.Active
            );

            RateServiceTypeQuery rateServiceTypeQ = new RateServiceTypeQuery("q6");
            rateServiceTypeQ.Where(rateServiceTypeQ.IdRateServiceLevel.In(rateServiceLevelQ),
                rateServiceTypeQ.RateServiceTypeStatus == (int)DortaNix.Common.Enumerator.RateServiceTypeStatus.Active
                );



            // Distinct plus group by yields one row per title, so each title is copied once.
            rateServiceTypeQ.Select(rateServiceTypeQ.RateServiceTypeTitle.Distinct());
            rateServiceTypeQ.GroupBy(rateServiceTypeQ.RateServiceTypeTitle);

            RateServiceTypeCollection rateServiceTypeC = new RateServiceTypeCollection();
            rateServiceTypeC.Load(rateServiceTypeQ);

            if (rateServiceTypeC.Count > 0)
            {
                //get the titles in this rate's service level and check if it is already there - if so, don't add from the other rate service levels
                //the assumption here is that there may be service level rows in the original rate's service level that are no longer relevant
                foreach (RateServiceType rateServiceType in rateServiceTypeC)
                {
                    RateServiceTypeQuery alreadyRST = new RateServiceTypeQuery();
                    alreadyRST.Where(alreadyRST.IdRateSchedule == rateServiceLevel.IdRateSchedule.GetValueOrDefault(0),
                            alreadyRST.RateServiceTypeTitle == rateServiceType.RateServiceTypeTitle,
                            alreadyRST.RateServiceTypeStatus == (int)DortaNix.Common.Enumerator.RateServiceTypeStatus.Active);
                    alreadyRST.es.PageNumber = 1;
                    alreadyRST.es.PageSize = 1;
                    // The lowest id with that title in the schedule is the source whose item rows
                    // are copied.
                    alreadyRST.OrderBy(alreadyRST.IdRateServiceType.Ascending);

                    RateServiceTypeCollection alreadyRSTC = new RateServiceTypeCollection();
                    alreadyRSTC.Load(alreadyRST);

                    if (alreadyRSTC.Count > 0)
                    {
                        RateServiceTypeQuery alreadyRSTQ = new RateServiceTypeQuery();
                        alreadyRSTQ.Where(alreadyRSTQ.IdRateServiceLevel == rateServiceLevel.IdRateServiceLevel,
                            alreadyRSTQ.RateServiceTypeTitle == rateServiceType.RateServiceTypeTitle
                            );
                        // No status filter, so a title present on this level even as inactive is
                        // not copied again.
                        if (alreadyRSTQ.GetRecordCount() <= 0)
                        {
                            RateServiceType rateServiceType2 = null;
                            foreach (RateServiceTypeRow rateServiceTypeRow in alreadyRSTC[0].RateServiceTypeRowCollectionByIdRateServiceType)
                            {
                                // Cancelled rows and rows without a positive item type are not
                                // copied.
                                if (rateServiceTypeRow.RateServiceTypeRowStatus != (int)DortaNix.Common.Enumerator.RateServiceTypeRowStatus.Cancelled)
                                {
                                    if (rateServiceTypeRow.IdItemType.GetValueOrDefault(0) > 0)
                                    {
                                        //still here, then add in the rate service type - the first one is created, the rest linked to that type
                                        if (rateServiceType2 == null)
                                        {
                                            rateServiceType2 = AddServiceTypeToRate(rateServiceLevel.IdRate.GetValueOrDefault(0),
                                            rateServiceLevel.IdRateSchedule.GetValueOrDefault(0),
                                            rateServiceLevel.IdRateServiceLevel,
                                            0,
                                            rateServiceLevel.IdClient.GetValueOrDefault(0),
                                            rateServiceTypeRow.IdItemType.GetValueOrDefault(0),
                                            idUser,
                                            alreadyRSTC[0].RateServiceTypeTitle
                                            );
                                        }
                                        else
                                        {
                                            AddServiceTypeToRate(rateServiceType2.IdRateServiceType, rateServiceTypeRow.IdItemType.GetValueOrDefault(0));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }


        public static RateServiceType AddServiceTypeToRate(long idRate, long IdRateSchedule, long idRateServiceLevel, long idRateServiceType, long idClient, long idItemType, long idUser)
        {
            // An empty title here is passed on unchanged to the longer overload.
            return AddServiceTypeToRate(idRate, IdRateSchedule, idRateServiceLevel, idRateServiceType, idClient, idItemType, idUser, string.Empty);
        }

        public static RateServiceType AddServiceTypeToRate(long idRate, long IdRateSchedule, long idRateServiceLevel, long idRateServiceType, long idClient, long idItemType, long idUser, string overrideTitle)
        {
            return AddServiceTypeToRate(idRate, IdRateSchedule, idRateServiceLevel, idRateServiceType, idClient, idItemType, idUser, overrideTitle, true);
        }
    }
}
