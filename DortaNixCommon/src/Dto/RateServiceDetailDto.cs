/*
 * Holds one candidate rate for a rating request and works out its money totals from its lists. The
 * lists and flags start empty, false or zero, and are filled from outside. Priority scores the
 * candidate from its match flags so candidates can be ranked against each other. ValidateResult
 * keeps one row of each rate kind and applies minimum and maximum charges. It then folds
 * service-generated additional services into their parent and writes the readable summary. The
 * totals and completeness checks are worked out again on every read, so they show whatever
 * ValidateResult left in the lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DortaNix.Common.DataAssistance;
using DortaNix.Common.Enumerator;

using Newtonsoft.Json;

namespace DortaNix.Common.Dto
{
    /// <summary>
    /// Marked serializable. The constructor creates every list empty and zeroes every id and flag,
    /// so the totals and checks can iterate before anything is added.
    /// </summary>
    [Serializable()]
    public class RateServiceDetailDto
    {
        /// <summary>
        /// When true, RateIsComplete and RateIsCompleteIgnroeAdditionalServices both return true
        /// without looking at rows, and RateServiceResultDto.ValidateResults counts the candidate
        /// as complete.
        /// </summary>
        public bool IgnoreRateIsCompleteValidate;

        public RateServiceDetailDto(RateServiceRequestDto requestDto)
        {
            this.IsDefaultZoneUsed = false;
            this.RequestDto = requestDto;
            this.TaxList = new List<RateServiceTaxDto>() { };
            this.AdditionalServiceList = new List<RateServiceAdditionalServiceChargeDto>() { };
            this.ErrorList = new List<RateServiceErrorDto>() { };
            this.RateTitle = string.Empty;
            this.ItemRowList = new List<RateServiceDetailRowDto>() { };
            this.IdRate_Used = 0;
            this.IdRateSchedule_Used = 0;
            this.IdRateServiceLevel_Used = 0;
            this.MarkupMarginRate = 0;
            this.MarginCalc = false;
            this.ShadowMarginIdRateSchedule = 0;
            this.RateTypeOfRate = DortaNix.Common.Enumerator.RateType.Unknown;
            this.ShadowRateTypeOfRate = DortaNix.Common.Enumerator.RateType.Unknown;
            this.RatedCustomerAgentIdClient = new List<RateCustomerAgentDto>();
            this.ShadowRatedCustomerAgentIdClient = new List<RateCustomerAgentDto>();
            this.RateLevyList = new List<RateServiceLevyRowDto>();
            this.IdConsignmentServiceTypeList = new List<Int64>(); 
            this.RateLevelTitle = string.Empty;
            // RateCalcHelper starts non-null but can be replaced; ValidateResult handles a null
            // helper by writing the 'Unknown' zone line instead of zone names.
            this.RateCalcHelper = new DortaNix.Common.DataAssistance.RateCalculatorLogicHelperDto();
            this.RateScheduleFilterMatched = false;
            this.RateServiceLevelFullMatch = false;
            this.IsDefaultRateSchedule = false;
            this.IsDefaultRateLevel = false;
            this.IsDefaultFreightType = false;
            this.FromIdZoneUsed = 0;
            this.ToIdZoneUsed = 0;
            this.SummaryOfHowRateCalculatedExtra = string.Empty;
            this.IsFallbackRateOnly = false;
            this.RateScheduleHasDataFilter = false;
            this.AdditionalServiceListDeleted = new List<RateServiceAdditionalServiceChargeDto>();
        }

        /// <summary>
        /// RateServiceResultDto.ValidateResults keeps a complete candidate with this flag only when
        /// no complete non-fallback candidate exists.
        /// </summary>
        public bool IsFallbackRateOnly { get; set; }

        /// <summary>
        /// Inverted into hasZoneMatch in PriorityStep1Step2Step3, so true here means the zone did
        /// not match and lowers the step score.
        /// </summary>
        public bool IsDefaultZoneUsed { get; set; }

        /// <summary>
        /// Used in bookings to determine the IdZoneLinked that was used to rate the 
        /// consignment (the zone from:Id)
        /// </summary>
        public Int64 FromIdZoneUsed { get; set; }

        /// <summary>
        /// Used in bookings to determine the IdZoneLinked that was used to rate the 
        /// consignment (the zone to:Id)
        /// </summary>
        public Int64 ToIdZoneUsed { get; set; }

        /// <summary>
        /// Id of the rate that produced this candidate, zero until set; the two ids below do the
        /// same for schedule and service level.
        /// </summary>
        public Int64 IdRate_Used { get; set; }

        public Int64 IdRateSchedule_Used { get; set; }

        public Int64 IdRateServiceLevel_Used { get; set; }

        public List<Int64> IdConsignmentServiceTypeList { get; set; }
        /// <summary>
        /// A value above zero is what enables the per-agent bonus in Priority;
        /// RatedCustomerAgentIdClient is the list that bonus searches.
        /// </summary>
        public Int64 ShadowMarginIdRateSchedule { get; set; }

        public DortaNix.Common.Enumerator.RateType RateTypeOfRate { get; set; }

        public DortaNix.Common.Enumerator.RateType ShadowRateTypeOfRate { get; set; }

        public List<RateCustomerAgentDto> RatedCustomerAgentIdClient { get; set; }

        public List<RateCustomerAgentDto> ShadowRatedCustomerAgentIdClient { get; set; }

        public RateServiceRequestDto RequestDto { get; set; }

        public string RateTitle { get; set; }

        public string RateLevelTitle { get; set; }

        public DortaNix.Common.DataAssistance.RateCalculatorLogicHelperDto RateCalcHelper { get; set; }

        private string summaryOfHowRateCalculated = string.Empty;
        /// <summary>
        /// The getter returns SummaryOfHowRateCalculatedExtra whenever that is not empty, hiding
        /// the text built by ValidateResult. The setter is private, so only this class writes the
        /// built text.
        /// </summary>
        public string SummaryOfHowRateCalculated
        {
            get
            {
                if (this.SummaryOfHowRateCalculatedExtra != string.Empty)
                {
                    return this.SummaryOfHowRateCalculatedExtra;
                }
                return summaryOfHowRateCalculated;
            }
            private set { this.summaryOfHowRateCalculated = value; }
        }

        public string SummaryOfHowRateCalculatedExtra { get; set; }

        /// <summary>
        /// Used to select best rate - its the users default rate, useful if there is no 
        /// customer agent rate
        /// </summary>
        public bool IsDefaultRateSchedule { get; set; }

        /// <summary>
        /// Used to select best rate - its the users defauult rate, 
        /// but a consignment type was used, also useful if there is no agent
        /// </summary>
        public bool IsDefaultRateLevel { get; set; }

        /// <summary>
        /// Inverted into hasFreightMatch in PriorityStep1Step2Step3.
        /// </summary>
        public bool IsDefaultFreightType { get; set; }

        public bool RateServiceLevelFullMatch { get; set; }

        /// <summary>
        /// Worth 200 in Priority, more than one agent match plus the largest step score (100 + 39).
        /// </summary>
        public bool RateScheduleFilterMatched { get; set; }

        public bool RateScheduleHasDataFilter { get; set; }

        /// <summary>
        /// Adds 200 if the schedule filter matched. Adds 100 for each RatedCustomerAgentIdClient
        /// entry equal to the requested agent, counted only when that id and
        /// ShadowMarginIdRateSchedule are both positive. Then adds 0 to 39 from
        /// PriorityStep1Step2Step3. Example: filter matched, one matching agent entry, and a
        /// default schedule with zone, freight and full level match for service level "EXP" give
        /// 200 + 100 + 39 = 339.
        /// </summary>
        public int Priority(Int64 useRateIfCustomerAgentIdClientExists, string conServiceLevel)
        {
            int rate = 0;

            if (this.RateScheduleFilterMatched)
            {
                rate += 200;
            }

            //does rate vallid for this agent?

            if (useRateIfCustomerAgentIdClientExists > 0)
            {
                //use agent rate if exits (shadow margin rate only!!)
                if (this.ShadowMarginIdRateSchedule > 0)
                {
                    // Each matching entry is counted, so an agent listed twice adds 100 twice.
                    foreach (RateCustomerAgentDto dto in this.RatedCustomerAgentIdClient)
                    {
                        if (dto.CustomerAgentIdClient == useRateIfCustomerAgentIdClientExists)
                        {
                            rate += 100;
                        }
                    }
                }
            }
            
            //trick- the consignment may ask for a perticular service level or freight type
            //we want to use the default rate if its there, as we may be tweeking the prices
            //to get a good margin

            rate += this.PriorityStep1Step2Step3(this.IsDefaultRateSchedule, conServiceLevel);

            return rate;

        }

        /// <summary>
        /// Ranks the mix of default schedule, zone match, freight match, rate-level match and
        /// whether a service level was given. The first rule that matches wins, so the order of the
        /// if blocks is the ranking. The parameter hides the property of the same name; Priority
        /// passes the property. Example: a non-default schedule with default zone, default freight,
        /// no level match and no service level matches no rule and scores 1.
        /// </summary>
        private int PriorityStep1Step2Step3(bool IsDefaultRateSchedule, string conServiceLevel)
        {

            bool hasZoneMatch = !this.IsDefaultZoneUsed;
            bool hasFreightMatch = !this.IsDefaultFreightType;
            bool conServiceLevelProvided = conServiceLevel != null && conServiceLevel != string.Empty;
            // A full service-level match always counts. A default rate level counts only when the
            // consignment gave no service level, so a requested level that found no match fails
            // this test.
            bool hasRateLevelMatch = this.RateServiceLevelFullMatch || (this.IsDefaultRateLevel && !conServiceLevelProvided);

            // For this one client, a candidate with neither a full level match nor a default rate
            // level scores 0 here. Such a candidate can then rank only on the filter and agent
            // bonuses.
            if (this.RequestDto != null && this.RequestDto.IdClient == Consts.AllaRoIdClient)
            {
                //*required fix for this client, dont want to use default rate if no match was found
                if (!hasRateLevelMatch && !this.IsDefaultRateLevel)
                {
                    return 0;
                }
            }

            //Prioritise -> Match, Match, Default
            //Prioritise -> Match, Match, Match
            if (IsDefaultRateSchedule && hasZoneMatch && hasFreightMatch && hasRateLevelMatch && conServiceLevelProvided)
            {
                // Top step score: the user's default schedule with zone, freight and level all
                // matched for a requested service level. A non-default schedule with the same
                // matches gets 38 below.
                return 39;
            }
            if (!IsDefaultRateSchedule && hasZoneMatch && hasFreightMatch && hasRateLevelMatch && conServiceLevelProvided)
            {
                return 38;
            }
            if (IsDefaultRateSchedule && !hasZoneMatch && hasFreightMatch && hasRateLevelMatch && conServiceLevelProvided)
            {
                // Only the zone missed on the default schedule, and it still beats every case
                // where no service level was given.
                return 37;
            }

            //Prioritise -> Match, Match, Missing
            if (IsDefaultRateSchedule && hasZoneMatch && hasFreightMatch && hasRateLevelMatch && !conServiceLevelProvided)
            {
                // No service level was given here, so hasRateLevelMatch came from a full match or
                // a default rate level.
                return 36;
            }
            if (!IsDefaultRateSchedule && hasZoneMatch && hasFreightMatch && hasRateLevelMatch && !conServiceLevelProvided)
            {
                return 35;
            }

            //Prioritise -> Match, Match, Default
            if (IsDefaultRateSchedule && hasZoneMatch && hasFreightMatch && !hasRateLevelMatch && !conServiceLevelProvided)
            {
                // A default schedule with zone and freight matched but no level match still
                // outranks a non-default schedule with the same gaps, which scores 25 or 24.
                return 34;
            }
            if (IsDefaultRateSchedule && hasZoneMatch && hasFreightMatch && !hasRateLevelMatch && conServiceLevelProvided)
            {
                return 33;
            }

            //Priortise - Match, Default, Match
            if (IsDefaultRateSchedule && hasZoneMatch && !hasFreightMatch && hasRateLevelMatch && conServiceLevelProvided)
            {
                return 32;
            }
            if (IsDefaultRateSchedule && hasZoneMatch && !hasFreightMatch && hasRateLevelMatch && !conServiceLevelProvided)
            {
                return 31;
            }
            if (IsDefaultRateSchedule && hasZoneMatch && !hasFreightMatch && !hasRateLevelMatch && conServiceLevelProvided)
            {
                return 30;
            }
            if (IsDefaultRateSchedule && !hasZoneMatch && hasFreightMatch && hasRateLevelMatch && !conServiceLevelProvided)
            {
                return 29;
            }
            if (IsDefaultRateSchedule && hasZoneMatch && !hasFreightMatch && !hasRateLevelMatch && !conServiceLevelProvided)
            {
                return 28;
            }
            if (IsDefaultRateSchedule && !hasZoneMatch && hasFreightMatch && !hasRateLevelMatch && !conServiceLevelProvided)
            {
                return 27;
            }
            if (IsDefaultRateSchedule && !hasZoneMatch && hasFreightMatch && !hasRateLevelMatch && conServiceLevelProvided)
            {
                return 26;
            }
            if (!IsDefaultRateSchedule && hasZoneMatch && hasFreightMatch && !hasRateLevelMatch && conServiceLevelProvided)
            {
                return 25;
            }
            if (!IsDefaultRateSchedule && hasZoneMatch && hasFreightMatch && !hasRateLevelMatch && !conServiceLevelProvided)
            {
                return 24;
            }

            //Priortise - Default, Default, Match
            if (IsDefaultRateSchedule && !hasZoneMatch && !hasFreightMatch && hasRateLevelMatch && conServiceLevelProvided)
            {
                // A default schedule with both zone and freight defaulted ranks 21 to 23, above a
                // non-default schedule whose freight defaulted (17 to 20).
                return 23;
            }
            if (IsDefaultRateSchedule && !hasZoneMatch && !hasFreightMatch && hasRateLevelMatch && !conServiceLevelProvided)
            {
                return 22;
            }
            if (IsDefaultRateSchedule && !hasZoneMatch && !hasFreightMatch && !hasRateLevelMatch && conServiceLevelProvided)
            {
                return 21;
            }

            //Priortise - Match, Default, Match
            if (!IsDefaultRateSchedule && hasZoneMatch && !hasFreightMatch && hasRateLevelMatch && conServiceLevelProvided)
            {
                return 20;
            }
            if (!IsDefaultRateSchedule && hasZoneMatch && !hasFreightMatch && hasRateLevelMatch && !conServiceLevelProvided)
            {
                return 19;
            }
            if (!IsDefaultRateSchedule && hasZoneMatch && !hasFreightMatch && !hasRateLevelMatch && conServiceLevelProvided)
            {
                return 18;
            }
            if (!IsDefaultRateSchedule && hasZoneMatch && !hasFreightMatch && !hasRateLevelMatch && !conServiceLevelProvided)
            {
                return 17;
            }

            //Priorotoze Default, Match, Match
            if (!IsDefaultRateSchedule && !hasZoneMatch && hasFreightMatch && hasRateLevelMatch && conServiceLevelProvided)
            {
                return 16;
            }
            if (!IsDefaultRateSchedule && !hasZoneMatch && hasFreightMatch && hasRateLevelMatch && !conServiceLevelProvided)
            {
                return 15;
            }
            if (!IsDefaultRateSchedule && !hasZoneMatch && hasFreightMatch && !hasRateLevelMatch && conServiceLevelProvided)
            {
                return 14;
            }

            //need to carry on down the path, defaults were not hit with modify priority
            if (!IsDefaultRateSchedule && !hasZoneMatch && hasFreightMatch && !hasRateLevelMatch && !conServiceLevelProvided)
            {
                return 13;
            }
            if (!IsDefaultRateSchedule && !hasZoneMatch && !hasFreightMatch && !hasRateLevelMatch && conServiceLevelProvided)
            {
                return 12;
            }
            if (!IsDefaultRateSchedule && !hasZoneMatch && !hasFreightMatch && hasRateLevelMatch && conServiceLevelProvided)
            {
                return 11;
            }
            if (!IsDefaultRateSchedule && !hasZoneMatch && !hasFreightMatch && hasRateLevelMatch && !conServiceLevelProvided)
            {
                return 10;
            }
            if (IsDefaultRateSchedule && !hasZoneMatch && !hasFreightMatch && !hasRateLevelMatch && !conServiceLevelProvided)
            {
                return 9;
            }
            if (!IsDefaultRateSchedule && !hasZoneMatch && !hasFreightMatch && !hasRateLevelMatch && conServiceLevelProvided)
            {
                return 8;
            }
            // Left-over combinations: 1 when no service level was given, 0 when one was asked for
            // and matched no rule, which ranks lowest.
            if (conServiceLevel == null || conServiceLevel == string.Empty)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Needs rows, additional services, margins and RequestDto in place first, because it
        /// removes rows and measures min/max adjustments against TotalBase. The steps run in this
        /// order: keep one flat, distance and time row each; pick one min and one max charge;
        /// adjust to them; sort; merge generated additional services; build the summary.
        /// </summary>
        public void ValidateResult()
        {
            //ensure only one flat rate, if many have been producted then keep the highest rate
            //if destinationsuburbflatrate is being used, you will find multiple rates, (there must be a way the toalter this)
            //this will be the case when multiple freight types are used
            List<RateServiceDetailRowDto> toRemove = new List<RateServiceDetailRowDto>();
            // Keeps the flat-rate row with the highest Value, and strict < keeps the earliest on
            // ties. Example: flat rows of 30, 45 and 45 leave only the first 45.
            RateServiceDetailRowDto firstMinChargeDto = null;

            foreach (RateServiceDetailRowDto dto in this.ItemRowList)
            {
                if (dto.PriceType == RateServicePriceType.FlatRate)
                {
                    toRemove.Add(dto);
                    if (firstMinChargeDto == null || firstMinChargeDto.Value < dto.Value)
                    {
                        firstMinChargeDto = dto;
                    }
                }
            }

            // Rows are removed after the scan because removing while enumerating ItemRowList would
            // throw. The kept row is appended at the end, and the later sort fixes its position.
            foreach (RateServiceDetailRowDto removeDto in toRemove)
            {
                this.ItemRowList.Remove(removeDto);
            }

            if (firstMinChargeDto != null)
            {
                this.ItemRowList.Add(firstMinChargeDto);
            }


            //Ensure distance based measures only pass with highest rate
            toRemove = new List<RateServiceDetailRowDto>();
            // Same pattern as flat rates: every distance row is removed and only the
            // highest-valued one returns.
            RateServiceDetailRowDto firstDistanceDto = null;

            foreach (RateServiceDetailRowDto dto in this.ItemRowList)
            {
                if (dto.PriceType == RateServicePriceType.DistanceRate)
                {
                    toRemove.Add(dto);
                    if (firstDistanceDto == null || firstDistanceDto.Value < dto.Value)
                    {
                        firstDistanceDto = dto;
                    }
                }
            }

            foreach (RateServiceDetailRowDto removeDto in toRemove)
            {
                this.ItemRowList.Remove(removeDto);
            }

            if (firstDistanceDto != null)
            {
                this.ItemRowList.Add(firstDistanceDto);
            }


            //Ensure time based measues only pass with highest rate
            toRemove = new List<RateServiceDetailRowDto>();
            // Same pattern again for time-based rows.
            RateServiceDetailRowDto firstTimeRateDto = null;

            foreach (RateServiceDetailRowDto dto in this.ItemRowList)
            {
                if (dto.PriceType == RateServicePriceType.TimeRate)
                {
                    toRemove.Add(dto);
                    if (firstTimeRateDto == null || firstTimeRateDto.Value < dto.Value)
                    {
                        firstTimeRateDto = dto;
                    }
                }
            }

            foreach (RateServiceDetailRowDto removeDto in toRemove)
            {
                this.ItemRowList.Remove(removeDto);
            }

            if (firstTimeRateDto != null)
            {
                this.ItemRowList.Add(firstTimeRateDto);
            }


            //determine if grand total has reached the min charge or is bwlo the max charge
            //ensure only one min/max charge
            toRemove = new List<RateServiceDetailRowDto>();
            // Every min-charge row is removed. The one with the largest MinChargeValue is re-added
            // below only when the base total falls short of it or carries the day-total marker.
            RateServiceDetailRowDto minChargeDto = null;
            foreach (RateServiceDetailRowDto dto in this.ItemRowList)
            {
                if (dto.PriceType == RateServicePriceType.MinCharge)
                {
                    toRemove.Add(dto);

                    //is freight item dependant?
                    if (dto.FreightItemMinMax)
                    {
                        // For a freight-item minimum, the threshold grows by the Value of every
                        // other row with a different IdItemType, including other min-charge rows
                        // still listed. Example: MinChargeValue 50 with other-type rows worth 20
                        // and 15 becomes 85. The row's MinChargeValue is changed in place.
                        foreach (RateServiceDetailRowDto dtoRowItem in this.ItemRowList)
                        {
                            if (!object.ReferenceEquals(dtoRowItem, dto) && dtoRowItem.IdItemType != dto.IdItemType)
                            {
                                dto.MinChargeValue = dto.MinChargeValue + dtoRowItem.Value;
                            }
                        }
                    }

                    // Compared after the freight-item increase, so an item-dependent minimum can
                    // outrank a larger fixed one.
                    if (minChargeDto == null || minChargeDto.MinChargeValue < dto.MinChargeValue)
                    {
                        minChargeDto = dto;
                    }
                }
            }
            foreach (RateServiceDetailRowDto removeDto in toRemove)
            {
                this.ItemRowList.Remove(removeDto);
            }

            // Max charges follow the same pattern. The min-charge rows are already gone here, so
            // they no longer feed the freight-item sum.
            toRemove = new List<RateServiceDetailRowDto>();
            RateServiceDetailRowDto maxChargeDto = null;
            foreach (RateServiceDetailRowDto dto in this.ItemRowList)
            {
                if (dto.PriceType == RateServicePriceType.MaxCharge)
                {
                    toRemove.Add(dto);

                    //is freight item dependant?
                    if (dto.FreightItemMinMax)
                    {
                        foreach (RateServiceDetailRowDto dtoRowItem in this.ItemRowList)
                        {
                            if (!object.ReferenceEquals(dtoRowItem, dto) && dtoRowItem.IdItemType != dto.IdItemType)
                            {
                                dto.MaxChargeValue = dto.MaxChargeValue + dtoRowItem.Value;
                            }
                        }
                    }

                    if (maxChargeDto == null || maxChargeDto.MaxChargeValue < dto.MaxChargeValue)
                    {
                        maxChargeDto = dto;
                    }
                }
            }
            foreach (RateServiceDetailRowDto removeDto in toRemove)
            {
                this.ItemRowList.Remove(removeDto);
            }


            //if below mincharge, therefore create a fall back min charge rate
            if (minChargeDto != null)
            {
                // TotalBase now leaves out every min and max row. The target adds
                // BaseValueAddMargin to MinChargeValue and then applies the markup margin, unless
                // the row was overridden for the shadow rate.
                decimal currentBase = this.TotalBase;
                decimal finalBase = this.LookForMarginAddition(minChargeDto.BaseValueAddMargin + minChargeDto.MinChargeValue, minChargeDto.RateOverridenForShadow);
                
                //ExtraNotes is for hacking special rate, always add to rate
                if (currentBase < finalBase || minChargeDto.ExtraNotes.Contains("Day's Total Prices:"))
                {
                    // Calls ClearForRecalculate and then passes the shortfall to SpecialAddRate;
                    // rows totalling 40 against a target of 55 pass 15. A row whose ExtraNotes
                    // holds the day-total marker is re-added even when the difference is zero or
                    // negative. Otherwise a minimum already met leaves the row out.
                    minChargeDto.ClearForRecalculate(this);
                    minChargeDto.SpecialAddRate(finalBase - currentBase);
                    this.ItemRowList.Add(minChargeDto);
                }

            }

            //if above max charge, therefore create a fall back max charge rate
            if (maxChargeDto != null)
            {
                // TotalBase here includes any min-charge row added just above. A MaxChargeValue of
                // zero or less means no cap, and the margin is not applied to the cap. The
                // difference passed is negative: a total of 120 against a cap of 100 passes -20.
                decimal currentBase = this.TotalBase;
                decimal finalBase = maxChargeDto.MaxChargeValue;
                if (currentBase > finalBase && finalBase > 0)
                {
                    maxChargeDto.ClearForRecalculate(this);
                    maxChargeDto.SpecialAddRate(finalBase - currentBase);
                    this.ItemRowList.Add(maxChargeDto);
                }
            }

            //sort rows
            List<RateServiceDetailRowDto> minChargeSortedList = new List<RateServiceDetailRowDto>();
            // Rebuilds ItemRowList in the order from GetListOfSortedRateServicePriceTypes, and
            // rows of one type keep their relative order. A row whose PriceType is absent from
            // that list is not copied and drops out.
            foreach (RateServicePriceType sortedType in RateHelper.GetListOfSortedRateServicePriceTypes())
            {
                foreach (RateServiceDetailRowDto dto in this.ItemRowList)
                {
                    if (dto.PriceType == sortedType)
                    {
                        minChargeSortedList.Add(dto);
                    }
                }
            }

            this.ItemRowList = minChargeSortedList;

            //There are scenarios where a service is required, but also produces services needed to carry-out the original service - prime example air sec delivery
            //We use this dictionary map to keep a refernace of these services and use them to compress the original service

            Dictionary<string, string> extractAddServices = new Dictionary<string, string>();
            // Maps each parent service name, lowercased, to the Description of a request row added
            // because of it. Only the first child per parent is recorded.
            foreach (RateServiceAdditionalServiceRequestRowDto dto in this.RequestDto.AdditionalServices)
            {
                if (dto.AddedDueToAdditionalService != null && dto.AddedDueToAdditionalService != string.Empty && !extractAddServices.ContainsKey(dto.AddedDueToAdditionalService.ToLower()))
                {
                    extractAddServices.Add(dto.AddedDueToAdditionalService.ToLower(), dto.Description);
                }
            }

            // Indexes charges by exact Title, and the first charge wins when titles repeat. Child
            // lookups use this case-sensitive title, while the parent lookup uses the lowercased
            // key.
            Dictionary<string, RateServiceAdditionalServiceChargeDto> addServices = new Dictionary<string, RateServiceAdditionalServiceChargeDto>();
            foreach (RateServiceAdditionalServiceChargeDto dto in this.AdditionalServiceList)
            {
                if (!addServices.ContainsKey(dto.Title))
                {
                    addServices.Add(dto.Title, dto);
                }
            }

            // Rebuilt on every call, so it lists only the children merged in this run.
            this.AdditionalServiceListDeleted = new List<RateServiceAdditionalServiceChargeDto>(); ;
            foreach (RateServiceAdditionalServiceChargeDto dto in this.AdditionalServiceList)
            {
                // Only a parent charge priced at zero absorbs its child. The child's ChargeUnits
                // and RateUnit are added to the parent through AddValue, and the child is queued
                // for removal.
                if (dto.Value == 0 && extractAddServices.ContainsKey(dto.Title.ToLower()))
                {
                    //we have 0 value and details of other items it created
                    if (addServices.ContainsKey(extractAddServices[dto.Title.ToLower()]))
                    {
                        RateServiceAdditionalServiceChargeDto include = addServices[extractAddServices[dto.Title.ToLower()]];
                        dto.AddValue(include.ChargeUnits, include.RateUnit);
                        this.AdditionalServiceListDeleted.Add(include);
                    }
                }
            }
    
            //clean up
            foreach (RateServiceAdditionalServiceChargeDto dto in this.AdditionalServiceListDeleted)
            {
                // Removal waits until the merge loop ends, so AdditionalServiceList is not changed
                // while it is enumerated. The removed children stay readable in
                // AdditionalServiceListDeleted.
                this.AdditionalServiceList.Remove(dto);
            }

            //sort
            this.AdditionalServiceList.Sort(delegate (RateServiceAdditionalServiceChargeDto x, RateServiceAdditionalServiceChargeDto y) { 
                // String.CompareTo is culture-sensitive; a null Title throws here.
                return x.Title.CompareTo(y.Title);
            });



            //create summary
            this.SummaryOfHowRateCalculated = string.Empty;
            this.SummaryOfHowRateCalculated += string.Format("{0} ({1})", this.RateTitle, this.RateLevelTitle);
            // Both zones are trimmed before testing. A missing helper, or both zones blank, writes
            // the 'Unknown' line instead of the zone pair.
            if (this.RateCalcHelper == null || (this.RateCalcHelper.SenderZone.Trim() == string.Empty && this.RateCalcHelper.ReceiverZone.Trim() == string.Empty))
            {
                this.SummaryOfHowRateCalculated += string.Format("{0}Zones - 'Unknown. Check Zones'", Environment.NewLine);
            }
            else
            {
                // Builds the original-zone suffix. Example: a blank original sender with receiver
                // 'BNE' gives ' (Original: <>BNE)', while 'SYD' and 'BNE' give ' (Original:
                // SYD<>BNE)'.
                string original = string.Empty;
                if(this.RateCalcHelper.OrginalSenderZone != string.Empty)
                {
                    original = this.RateCalcHelper.OrginalSenderZone;
                }
                if (this.RateCalcHelper.OrginalReceiverZone != string.Empty)
                {
                    original = original + "<>" + this.RateCalcHelper.OrginalReceiverZone;
                }
                if(original != string.Empty)
                {
                    original = " (Original: " + original + ")";
                }

                // A blank side prints 'CheckZone', so sender 'SYD' with a blank receiver reads
                // 'SYD<>CheckZone'.
                this.SummaryOfHowRateCalculated += string.Format("{0}{1}<>{2}{3}", Environment.NewLine, this.RateCalcHelper.SenderZone.Trim() == string.Empty ? "CheckZone" : this.RateCalcHelper.SenderZone.Trim(), this.RateCalcHelper.ReceiverZone.Trim() == string.Empty ? "CheckZone" : this.RateCalcHelper.ReceiverZone.Trim(), original);
                if (this.RateCalcHelper.LinkedRouteTitle != string.Empty)
                {
                    this.SummaryOfHowRateCalculated += string.Format("[RouteLink Title:{0}]", this.RateCalcHelper.LinkedRouteTitle);
                    

                    // With a linked route, a positive override zone that differs replaces both the
                    // zone recorded as used and the helper's rating zone. So this summary step
                    // also changes FromIdZoneUsed and ToIdZoneUsed.
                    if ((this.FromIdZoneUsed != this.RateCalcHelper.OverrideOrginalFromIdZone) && this.RateCalcHelper.OverrideOrginalFromIdZone > 0)
                    {
                        this.FromIdZoneUsed = this.RateCalcHelper.OverrideOrginalFromIdZone;
                        this.RateCalcHelper.FromIdZoneRating = this.RateCalcHelper.OverrideOrginalFromIdZone;
                    }
                    if ((this.ToIdZoneUsed != this.RateCalcHelper.OverrideOrginalToIdZone) && this.RateCalcHelper.OverrideOrginalToIdZone > 0)
                    {
                        this.ToIdZoneUsed = this.RateCalcHelper.OverrideOrginalToIdZone;
                        this.RateCalcHelper.ToIdZoneRating = this.RateCalcHelper.OverrideOrginalToIdZone;
                    }
                }
            }

            // Each row appends its own summary text, given the markup rate and margin mode.
            foreach (RateServiceDetailRowDto dto in this.ItemRowList)
            {
                this.SummaryOfHowRateCalculated += dto.CreateSummary(this.MarkupMarginRate, this.MarginCalc);
            }

            // Read after rows and additional services are final, so the flag reflects the merged
            // list.
            if (!this.RateIsComplete)
            {
                this.SummaryOfHowRateCalculated += string.Format("{0}**INCOMPLETE RATE**", Environment.NewLine);
            }
        }


        /// <summary>
        /// Adds only positive cubic-weight equivalents; zero or negative entries count as nothing.
        /// </summary>
        public decimal CubicWeight
        {
            get
            {
                decimal kgs = 0;
                foreach (RateServiceDetailRowDto dto in this.ItemRowList)
                {
                    kgs += dto.CubicWeightEquilvent > 0 ? dto.CubicWeightEquilvent : 0;
                }
                return kgs; 
            }
        }

        /// <summary>
        /// Same positive-only sum for charged weight.
        /// </summary>
        public decimal ChargedWeight
        {
            get
            {
                decimal kgs = 0;
                foreach (RateServiceDetailRowDto dto in this.ItemRowList)
                {
                    kgs += dto.ChargedWeight > 0 ? dto.ChargedWeight : 0;
                }
                return kgs;
            }
        }

        /// <summary>
        /// True when every request row is covered by an item row with RateAdded, and no additional
        /// service is zero-priced unless it allows a zero rate. Contains compares references,
        /// because RateServiceRequestRowDto does not override Equals. So item rows must hold the
        /// same instances found in RequestDto.List.
        /// </summary>
        public bool RateIsComplete
        {
            get
            {
                if(this.RequestDto == null || this.IgnoreRateIsCompleteValidate)
                {
                    return true;
                }

                // Works on a copy so RequestDto.List is left unchanged; each request row removed
                // from the copy counts as rated.
                List<RateServiceRequestRowDto> requestRows = new List<RateServiceRequestRowDto>() { };
                foreach (RateServiceRequestRowDto dto in this.RequestDto.List)
                {
                    requestRows.Add(dto);
                }


                foreach (RateServiceDetailRowDto dto in this.ItemRowList)
                {
                    if (dto.RequestDto != null && dto.RateAdded)
                    {
                        foreach (RateServiceRequestRowDto requestDto in dto.RequestDto)
                        {
                            if (requestRows.Contains(requestDto))
                            {
                                requestRows.Remove(requestDto);
                            }
                        }
                    }
                }

                if (requestRows.Count > 0)
                {
                    return false;
                }

                foreach(RateServiceAdditionalServiceChargeDto dto in this.AdditionalServiceList)
                {
                    
                    // An empty AdditionalServiceList passes this step.
                    if(dto.Value == 0 && !dto.AllowZeroRate )
                    {
                        return false;
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Same row-coverage test without the zero-priced additional service check, so it is true
        /// whenever RateIsComplete is.
        /// </summary>
        public bool RateIsCompleteIgnroeAdditionalServices
        {
            get
            {
                if (this.RequestDto == null || this.IgnoreRateIsCompleteValidate)
                {
                    return true;
                }

                List<RateServiceRequestRowDto> requestRows = new List<RateServiceRequestRowDto>() { };
                foreach (RateServiceRequestRowDto dto in this.RequestDto.List)
                {
                    requestRows.Add(dto);
                }


                foreach (RateServiceDetailRowDto dto in this.ItemRowList)
                {
                    if (dto.RequestDto != null && dto.RateAdded)
                    {
                        foreach(RateServiceRequestRowDto requestDto in dto.RequestDto)
                        {
                            if (requestRows.Contains(requestDto))
                            {
                                requestRows.Remove(requestDto);
                            }
                        }
                    }
                }

                if (requestRows.Count > 0)
                {
                    return false;
                }

                return true;
            }
        }

        public decimal TotalLevy
        {
            get
            {
                decimal total = 0;
                // Sums levy values as stored; nothing here recomputes them from
                // TotalAdditionalServiceForLevyCalculation.
                foreach (RateServiceLevyRowDto dto in this.RateLevyList)
                {
                    total += dto.Value;
                }
                return total;
            }
        }

        /// <summary>
        /// Sum of row Values. ValidateResult reads it while min and max rows are out of the list,
        /// so its adjustments are measured against the remaining rows.
        /// </summary>
        public decimal TotalBase
        {
            get
            {
                decimal total = 0;
                foreach (RateServiceDetailRowDto dto in this.ItemRowList)
                {
                    total += dto.Value;
                }
                return total;
            }
        }

        public decimal TotalAdditionalService
        {
            get
            {
                decimal total = 0;
                foreach (RateServiceAdditionalServiceChargeDto dto in this.AdditionalServiceList)
                {
                    total += dto.Value;
                }
                return total;
            }
        }

        /// <summary>
        /// Like TotalAdditionalService but skips titles that ExcludeLeviesFromAdditionalService
        /// flags for the request's client; needs RequestDto.
        /// </summary>
        public decimal TotalAdditionalServiceForLevyCalculation
        {
            get
            {
                decimal total = 0;
                foreach (RateServiceAdditionalServiceChargeDto dto in this.AdditionalServiceList)
                {
                    if (!ExtraChargeTypeHelper.ExcludeLeviesFromAdditionalService(this.RequestDto.IdClient, dto.Title))
                    {
                        total += dto.Value;
                    }
                }
                return total;
            }
        }

        /// <summary>
        /// Taxes are held separately in TaxList and enter only through GrandTotal.
        /// </summary>
        public decimal TotalExTax
        {
            get
            {
                return 0 + this.TotalBase + this.TotalAdditionalService + this.TotalLevy;
            }
        }

        public decimal TotalTax
        {
            get
            {
                decimal totalTax = 0;
                foreach (RateServiceTaxDto dto in this.TaxList)
                {
                    totalTax += dto.Value;
                }
                return totalTax;
            }
        }

        public decimal GrandTotal
        {
            get
            {
                // Every part is read live from the lists with nothing cached, e.g. 100 base + 20
                // services + 5 levies + 12.5 tax = 137.5.
                return this.TotalExTax + this.TotalTax;
            }
        }

        /// <summary>
        /// Applies the markup through RateHelper.GetRateWithMargin unless the row was overridden
        /// for the shadow rate. With MarkupMarginRate 0 the value passes through unchanged.
        /// </summary>
        internal decimal LookForMarginAddition(decimal baseValue, bool rateOverridenForShadow)
        {
            if (!rateOverridenForShadow && this.MarkupMarginRate != 0)
            {
                return DortaNix.Common.DataAssistance.RateHelper.GetRateWithMargin(baseValue, this.MarkupMarginRate, this.MarginCalc);
            }
            return baseValue;
        }

        /// <summary>
        /// Markup rate and margin mode are used both for the min-charge target and in each row's
        /// summary.
        /// </summary>
        public decimal MarkupMarginRate { get; set; }
        public bool MarginCalc { get; set; }
        public List<RateServiceTaxDto> TaxList { get; set; }
        public List<RateServiceAdditionalServiceChargeDto> AdditionalServiceList { get; set; }
        public List<RateServiceAdditionalServiceChargeDto> AdditionalServiceListDeleted { get; set; }
        public List<RateServiceErrorDto> ErrorList { get; set; }
        public List<RateServiceDetailRowDto> ItemRowList { get; set; }
        public List<RateServiceLevyRowDto> RateLevyList { get; set; }


    }
}
