/*
 * Builds the input for a freight rating request, either from a stored consignment with its rows,
 * extra charges and child taxi stops, or from values a caller sets directly. The consignment
 * constructor copies sender, receiver, client and travel data. It also chooses which row
 * measurements and freight item names apply for the given price type, and collects the
 * consignment's extra charges with any locked prices. CheckAddAutoExtraCharges reduces the rows to
 * totals and flags and puts them in a rule dictionary. It then appends every enabled auto-add
 * charge type whose logic matches, in two passes. Init fills client names, codes and suburb state
 * and postcode for a request whose ids were set by hand.
 */
using System;
using System.Collections.Generic;
using BusinessObjects;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Enumerator;
using ExtraChargeTypeRules = DortaNix.Common.Enumerator.LogicRuleFields.ExtraChargeTypeRules;

namespace DortaNix.Common.Dto
{
    /// <summary>
    /// Carries one rating request: item rows in List, extra charges in AdditionalServices, plus
    /// route, client, date and travel values. Every collection and most strings start non-null from
    /// the parameterless constructor, which the consignment constructor chains to before
    /// overwriting fields.
    /// </summary>
    public class RateServiceRequestDto
    {
        public Dictionary<string, long> AdhocLookupForLong { get; set; }
        public Dictionary<string, decimal> PriceServiceLevelLookupViaApi { get; set; }
        /// <summary>
        /// Defaults to Unknown; the consignment constructor converts the stored int into this enum,
        /// and CheckAddAutoExtraCharges passes the enum name to the rules.
        /// </summary>
        public LocationType LocationTypeReceiver { get; set; }
        public LocationType LocationTypeSender { get; set; }
        /// <summary>
        /// Copied as stored from the consignment by its constructor; CheckAddAutoExtraCharges
        /// passes empty label route values to the rules rather than these.
        /// </summary>
        public string ConsignmentLabelRouteFromZone { get; set; }
        public string ConsignmentLabelRouteZone { get; set; }
        public long ForceIdRate { get; set; }

        /// <summary>
        /// Comma-joined names of the child taxi stops' suburbs, filled only by the consignment
        /// constructor when the consignment has taxi stops, and wrapped as [[a,b]] once it holds
        /// more than one name.
        /// </summary>
        public string TaxiChildSenderSuburbList { get; set; }
        public string TaxiChildReceiverSuburbList { get; set; }

        /// <summary>
        /// Child consignments of a taxi job in ascending id order, excluding cancelled ones; every
        /// loaded child is kept even when its suburbs are not found.
        /// </summary>
        public List<Consignment> TaxiJobs { get; set; }

        public string ConsignmentNumber { get; set; }

        public string SenderState { get; set; }
        public string ReceiverState { get; set; }
        public string SenderPostcode { get; set; }
        public string ReceiverPostcode { get; set; }
        /// <summary>
        /// Filled from the consignment's customer name field by the consignment constructor,
        /// separately from CustomerName, which comes from the customer client record.
        /// </summary>
        public string CustomerIdentifier { get; set; }
        public bool HasDangerousGoods { get; set; }
        /// <summary>
        /// Zone names looked up by the consignment constructor from the headport zone ids;
        /// CheckAddAutoExtraCharges takes its headports as arguments instead of reading these.
        /// </summary>
        public string HeadportFrom { get; set; }
        public string HeadportTo { get; set; }
        public string CustomerName { get; set; }
        public string AgentName { get; set; }
        public string CustomerCode { get; set; }
        public string AgentCode { get; set; }
        public string CustomerDataFilterTag { get; set; }
        public string AgentDataFilterTag { get; set; }
        public string RateScheduleFilterOverride { get; set; }
        public long IdConsignment { get; set; }

        public bool AllowReverseRouteLookup { get; set; }
        public bool PriceIgnoreCubicConversion { get; set; }

        /// <summary>
        /// Suburb ids drive the state, suburb and postcode lookups in the consignment constructor
        /// and Init; zero means not set, and a zero id leaves those text fields empty.
        /// </summary>
        public long SenderIdSuburb { get; set; }
        public long ReceiverIdSuburb { get; set; }
        public string SenderSuburb { get; set; }
        public string ReceiverSuburb { get; set; }


        public string SenderName { get; set; }
        public string ReceiverName { get; set; }
        public string SenderAddress { get; set; }
        public string ReceiverAddress { get; set; }

        /// <summary>
        /// Address point ids copied from the consignment; the depot check in
        /// CheckAddAutoExtraCharges uses the address points passed to it as arguments, not these.
        /// </summary>
        public long SenderIdAddressPoint { get; set; }
        public long ReceiverIdAddressPoint { get; set; }

        public string ServiceType { get; set; }
        public long IdConsignmentServiceType { get; set; }
        /// <summary>
        /// Item rows to be rated. The consignment constructor adds one per active row summary, with
        /// the measurements and description already chosen for the price type.
        /// </summary>
        public List<RateServiceRequestRowDto> List { get; set; }

        /// <summary>
        /// ad hoc service types
        /// </summary>
        public List<RateServiceAdditionalServiceRequestRowDto> AdditionalServices { get; set; }

        /// <summary>
        /// if client get price check for customer
        /// </summary>
        public long CustomerIdClient { get; set; }

        /// <summary>
        /// if client get price check for agent
        /// </summary>
        public long AgentIdClient { get; set; }
        /// <summary>
        /// Owning client id, zero when unknown. Init does nothing while it is zero or less, and the
        /// charge type, item type, warehouse and depot lookups are all scoped by it.
        /// </summary>
        public long IdClient { get; set; }

        public bool IsPointToPoint { get; set; }

        /// <summary>
        /// Defaults to the current UTC date with no time part; the consignment constructor replaces
        /// it with the consignment date, and CheckAddAutoExtraCharges uses its day of week.
        /// </summary>
        public DateTime Date { get; set; }
        /// <summary>
        /// Set only when the consignment has a first completed delivery, converted from UTC into
        /// the owning client's time zone; stays null otherwise.
        /// </summary>
        public DateTime? ConsignmentFirstDeliveryDate { get; set; }

        /// <summary>
        /// Computed on each read rather than stored: true whenever a customer client id above zero
        /// is set. RequestAgentPrice below works the same way for the agent id.
        /// </summary>
        public bool RequestCustomerPrice => CustomerIdClient > 0;

        public bool RequestAgentPrice => AgentIdClient > 0;
        /// <summary>
        /// Set by the consignment constructor from the travel fields that match the price type, and
        /// left at zero for price types its switch does not list.
        /// </summary>
        public decimal DistanceTravelled { get; set; }
        public decimal TimeTravelled { get; set; }

        public string DeliverySpecialInstructions { get; set; }
        public string PickupSpecialInstructions { get; set; }

        /// <summary>
        /// Gives most strings an empty value and every collection a new instance, so later code can
        /// append to lists and call string methods on these fields without null checks. Ids start
        /// at zero, both location types at Unknown, and AllowReverseRouteLookup at true.
        /// </summary>
        public RateServiceRequestDto()
        {
            AdhocLookupForLong = new Dictionary<string, long>();
            PriceServiceLevelLookupViaApi = new Dictionary<string, decimal>();
            ForceIdRate = 0;
            SenderIdSuburb = 0;
            ReceiverIdSuburb = 0;
            IdConsignmentServiceType = 0;
            ServiceType = string.Empty;
            List = new List<RateServiceRequestRowDto>();
            AdditionalServices = new List<RateServiceAdditionalServiceRequestRowDto>();
            // UtcNow.Date keeps midnight of the current UTC day, so the default date carries no
            // time of day.
            Date = System.DateTime.UtcNow.Date;
            SenderIdAddressPoint = 0;
            ReceiverIdAddressPoint = 0;
            IdClient = 0;
            ConsignmentNumber = string.Empty;
            CustomerIdentifier = string.Empty;
            ReceiverState = string.Empty;
            SenderState = string.Empty;
            ReceiverPostcode = string.Empty;
            SenderPostcode = string.Empty;
            CustomerName = string.Empty;
            AgentName = string.Empty;
            CustomerCode = string.Empty;
            AgentCode = string.Empty;
            DistanceTravelled = 0;
            TimeTravelled = 0;
            IsPointToPoint = false;
            ReceiverSuburb = string.Empty;
            SenderSuburb = string.Empty;
            PriceIgnoreCubicConversion = false;
            AllowReverseRouteLookup = true;
            SenderName = string.Empty;
            ReceiverName = string.Empty;
            SenderAddress = string.Empty;
            ReceiverAddress = string.Empty;
            IdConsignment = 0;
            CustomerDataFilterTag = string.Empty;
            AgentDataFilterTag = string.Empty;
            HeadportFrom = string.Empty;
            HeadportTo = string.Empty;
            TaxiChildSenderSuburbList = string.Empty;
            TaxiChildReceiverSuburbList = string.Empty;
            RateScheduleFilterOverride = string.Empty;
            LocationTypeReceiver = LocationType.Unknown;
            LocationTypeSender = LocationType.Unknown;
            TaxiJobs = new List<Consignment>();
            ConsignmentLabelRouteFromZone = string.Empty;
            ConsignmentLabelRouteZone = string.Empty;
            DeliverySpecialInstructions = string.Empty;
            PickupSpecialInstructions = string.Empty;
        }

        /// <summary>
        /// Fills the request from a stored consignment for one price type, reading row summaries,
        /// extra charges and child consignments from the database. With a null consignment it
        /// returns at once, keeping the defaults. agentIdClient selects the agent whose setup
        /// settings and extra charges apply; zero means no agent.
        /// </summary>
        public RateServiceRequestDto(Consignment con, PriceType priceType, long agentIdClient) : this()
        {
            if (con == null) return;

            #region add auto service types

            // Runs before the extra-charge query further down, so that query reads the
            // consignment's charges after this call has been made.
            ExtraChargeTypeHelper.AddAutoExtraCharges(con, priceType, agentIdClient);
            #endregion

            //if price type is service agent pickup check we need cubic check this is customer flag check
            bool isConsignmentServiceCustomerPriceType = priceType == PriceType.ConsignmentServiceCustomer || priceType == PriceType.ConsignmentManualCustomer;


            // Copies identifying text first; client names and codes are looked up next through a
            // single ClientHelper instance.
            ConsignmentNumber = con.ConsignmentNumber;

            CustomerIdentifier = con.CustomerName;

            // Any non-blank dangerous goods note marks the request as having dangerous goods; a
            // note of only whitespace counts as none.
            HasDangerousGoods = con.ConsignmentDangerousGoodsNote.Trim() != string.Empty;

            ClientHelper clientHelper = new ClientHelper();
            // Customer name, code and data filter tag come from the customer client record and
            // keep their empty defaults when the consignment has no customer client.
            if (con.ConsignCustomerIdClient.GetValueOrDefault(0) > 0)
            {
                CustomerName = clientHelper.GetClientName(con.ConsignCustomerIdClient.GetValueOrDefault(0));
                CustomerCode = clientHelper.GetClientCustomerCode(con.ConsignCustomerIdClient.GetValueOrDefault(0));
                CustomerDataFilterTag = clientHelper.GetClientDataFilterTag(con.ConsignCustomerIdClient.GetValueOrDefault(0));
            }
            ServiceType = con.ConsignmentServiceType;


            // Turned on only when an agent is given and that agent's setup settings for the owning
            // client ask for it; it makes the row charge measurements below apply to agent pricing
            // as well as customer pricing.
            bool alwaysUseCustomerWeightForFinance = false;
            CustomerIdClient = con.ConsignCustomerIdClient.GetValueOrDefault(0);
            AgentIdClient = agentIdClient;

            if (AgentIdClient > 0)
            {
                AgentCode = clientHelper.GetClientCustomerCode(AgentIdClient);
                AgentName = clientHelper.GetClientName(AgentIdClient);
                AgentDataFilterTag = clientHelper.GetClientDataFilterTag(AgentIdClient);

                // Settings are looked up for the pair of owning client and agent; a null result
                // leaves the flag off.
                ClientSetupSettingsDto clientSetupSettingsDto = ClientHelper.GetClientSetupSettings(con.IdClient.GetValueOrDefault(0), AgentIdClient);
                if (clientSetupSettingsDto != null && clientSetupSettingsDto.AlwaysUseCustomerWeightForFinance)
                {
                    alwaysUseCustomerWeightForFinance = true;
                }
            }


            // A consignment with no completed delivery leaves ConsignmentFirstDeliveryDate null.
            if (con.ConsignmentDeliveryFirstCompleteDate != null)
            {
                ConsignmentFirstDeliveryDate = con.ConsignmentDeliveryFirstCompleteDate.Value.ConvertTimeFromUtc(new ClientHelper().GetClientTimeZone(con.IdClient.GetValueOrDefault(0)));
            }

            SenderIdSuburb = con.SenderIdSuburb.GetValueOrDefault(0);
            ReceiverIdSuburb = con.ReceiverIdSuburb.GetValueOrDefault(0);
            SenderIdAddressPoint = con.SenderIdAddressPoint.GetValueOrDefault(0);
            ReceiverIdAddressPoint = con.ReceiverIdAddressPoint.GetValueOrDefault(0);

            // One local holds the sender suburb and is reused for the receiver below. When an id
            // is zero or not found, state, suburb and postcode keep their empty defaults.
            Suburbs suburb = SuburbHelper.GetSuburb(SenderIdSuburb);

            if (suburb != null)
            {
                SenderState = suburb.State;
                SenderSuburb = suburb.Suburb;
                SenderPostcode = suburb.Postcode;
            }

            suburb = SuburbHelper.GetSuburb(ReceiverIdSuburb);

            if (suburb != null)
            {
                ReceiverState = suburb.State;
                ReceiverSuburb = suburb.Suburb;
                ReceiverPostcode = suburb.Postcode;
            }

            // IdClient has to be set before the headport zone names are looked up further down,
            // since those lookups are scoped by it.
            IdClient = con.IdClient.GetValueOrDefault(0);

            // Replaces the UTC-date default with the consignment's own date.
            Date = con.ConsignmentDate;



            // Chooses which time and distance are rated. Customer service pricing reads the
            // consignment's own values, agent pickup and combined pickup-delivery read the agent
            // pickup values, and agent delivery reads the agent delivery values. Any other price
            // type, such as ConsignmentManualCustomer, leaves both at zero.
            switch (priceType)
            {
                case PriceType.ConsignmentServiceCustomer:
                    TimeTravelled = con.ConsignmentTimeForRating.GetValueOrDefault(0);
                    DistanceTravelled = con.ConsignmentDistanceForRating.GetValueOrDefault(0);
                    break;
                case PriceType.ConsignmentServicePickup:
                case PriceType.ConsignmentServicePickupDelivery:
                    //if we are doing both a pickup and delivery in one job then we need to yank the delivery time and distance and put them
                    //in the pickup so that it can be calced
                    TimeTravelled = con.ConsignmentAgentPickupTimeForRating.GetValueOrDefault(0);
                    DistanceTravelled = con.ConsignmentAgentPickupDistanceForRating.GetValueOrDefault(0);
                    break;
                case PriceType.ConsignmentServiceDelivery:
                    TimeTravelled = con.ConsignmentAgentDeliveryTimeForRating.GetValueOrDefault(0);
                    DistanceTravelled = con.ConsignmentAgentDeliveryDistanceForRating.GetValueOrDefault(0);
                    break;
            }

            // A null point-to-point flag counts as false.
            IsPointToPoint = con.ConsignmentIsPointToPoint.GetValueOrDefault(false);

            // Loads only the active row summaries of this consignment; each one becomes exactly
            // one request row, in the order the collection returns them.
            ConsignmentRowSummaryQuery consignmentRowSummaryQuery = new ConsignmentRowSummaryQuery();
            consignmentRowSummaryQuery.Where(consignmentRowSummaryQuery.IdConsignment == con.IdConsignment, consignmentRowSummaryQuery.ConsignmentRowSummaryStatus == ConsignmentItemStatus.Active.ToInt());
            ConsignmentRowSummaryCollection consignmentRowSummaryCollection = new ConsignmentRowSummaryCollection();
            consignmentRowSummaryCollection.Load(consignmentRowSummaryQuery);

            foreach (var crs in consignmentRowSummaryCollection)
            {
                // Decimal weight and quantity are preferred, falling back to the whole-number
                // Weight and Quantity when the decimal field is null; missing dimensions and cubic
                // quantity become zero.
                decimal rowWeight = crs.WeightDecimal.GetValueOrDefault(crs.Weight);
                decimal rowLength = crs.Length.GetValueOrDefault(0);
                decimal rowWidth = crs.Width.GetValueOrDefault(0);
                decimal rowHeight = crs.Height.GetValueOrDefault(0);
                decimal rowCubicQty = crs.CubicQty.GetValueOrDefault(0);
                decimal rowQty = crs.QuantityDecimal.GetValueOrDefault(crs.Quantity);


                // Charge measurements can replace the recorded ones only for customer service
                // pricing, or for agent pricing when the agent's settings demand customer weights.
                if (priceType == PriceType.ConsignmentServiceCustomer || alwaysUseCustomerWeightForFinance)
                {
                    // The charge weight wins only when it is larger. Example: recorded 12 with
                    // charge weight 15 gives 15, while charge weight 10 keeps 12.
                    if (crs.ConsignmentRowChargeWeight.GetValueOrDefault(0) > rowWeight)
                    {
                        rowWeight = crs.ConsignmentRowChargeWeight.GetValueOrDefault(0);
                    }


                    // Dimensions are swapped as one set, and only when at least one charge
                    // dimension is larger and all four charge values (length, width, height and
                    // cubic quantity) are above zero. Example: recorded 100 x 50 x 40 with a
                    // charge of 120 x 50 x 40 and cubic quantity 1 takes all four charge values;
                    // the same charge with height 0 keeps the recorded set.
                    if (crs.ConsignmentRowChargeLength.GetValueOrDefault(0) > rowLength || crs.ConsignmentRowChargeWidth.GetValueOrDefault(0) > rowWidth || crs.ConsignmentRowChargeHeight.GetValueOrDefault(0) > rowHeight)
                    {
                        if (crs.ConsignmentRowChargeLength.GetValueOrDefault(0) > 0 && crs.ConsignmentRowChargeWidth.GetValueOrDefault(0) > 0 && crs.ConsignmentRowChargeHeight.GetValueOrDefault(0) > 0 && crs.ConsignmentRowChargeCubicQty.GetValueOrDefault(0) > 0)
                        {
                            rowLength = crs.ConsignmentRowChargeLength.GetValueOrDefault(0);
                            rowWidth = crs.ConsignmentRowChargeWidth.GetValueOrDefault(0);
                            rowHeight = crs.ConsignmentRowChargeHeight.GetValueOrDefault(0);
                            rowCubicQty = crs.ConsignmentRowChargeCubicQty.GetValueOrDefault(0);
                        }
                    }

                    // Unlike weight and dimensions, any positive charge quantity replaces the
                    // recorded one, even a smaller one.
                    if (crs.ConsignmentRowChargeQty.GetValueOrDefault(0) > 0)
                    {
                        rowQty = crs.ConsignmentRowChargeQty.GetValueOrDefault(0);
                    }

                }

                // The row description is the freight item name used for rating; a forced item name
                // for the price type replaces it when one is set.
                string rowDescription = crs.Description;
                
                // Branches are tried in order. For combined pickup-delivery the agent pickup item
                // is tried first, and only when it is empty does the third branch use the general
                // agent item. Customer service pricing with no forced item keeps the row
                // description.
                if (priceType == PriceType.ConsignmentServiceCustomer && crs.ConsignmentRowForceFreightItem != string.Empty)
                {
                    rowDescription = crs.ConsignmentRowForceFreightItem;
                }
                else if ((priceType == PriceType.ConsignmentServicePickup || priceType == PriceType.ConsignmentServicePickupDelivery) && crs.ConsignmentRowForceFreightItemAgentsPickup != string.Empty)
                {
                    rowDescription = crs.ConsignmentRowForceFreightItemAgentsPickup;
                }
                else if (priceType == PriceType.ConsignmentServiceDelivery || priceType == PriceType.ConsignmentServicePickupDelivery)
                {
                    if (crs.ConsignmentRowForceFreightItemAgents != string.Empty)
                    {
                        rowDescription = crs.ConsignmentRowForceFreightItemAgents;
                    }
                }


                // ConsignmentRowSum keeps the source row summary alongside the values chosen
                // above.
                List.Add(new RateServiceRequestRowDto
                {
                    Qty = rowQty,
                    Description = rowDescription,
                    Weight = rowWeight,
                    Height = rowHeight,
                    Width = rowWidth,
                    Length = rowLength,
                    CubicQty = rowCubicQty,
                    ConsignmentRowSum = crs
                });
            }

            // Collects this consignment's extra charges that are not cancelled.
            ConsignmentExtraChargeQuery consignmentExtraChargeQuery = new ConsignmentExtraChargeQuery("q4");
            consignmentExtraChargeQuery.Where(consignmentExtraChargeQuery.IdConsignment == con.IdConsignment, consignmentExtraChargeQuery.ConsignmentExtraChargeStatus != ConsignmentExtraChargeStatus.Cancelled.ToString());

            // For every price type except ConsignmentServiceCustomer and
            // ConsignmentManualCustomer, only charges belonging to the given agent are loaded;
            // those two customer types see charges of all agents.
            if (!isConsignmentServiceCustomerPriceType)
            {
                consignmentExtraChargeQuery.Where(consignmentExtraChargeQuery.ConsignmentExtraChargeAgentIdClient == agentIdClient);
            }

            consignmentExtraChargeQuery.ReadWriteDb();

            ConsignmentExtraChargeCollection consignmentExtraChargeCollection = new ConsignmentExtraChargeCollection();
            consignmentExtraChargeCollection.Load(consignmentExtraChargeQuery);

            foreach (var ecc in consignmentExtraChargeCollection)
            {
                // Not-approved charges are dropped here in the loop rather than in the query.
                if (ecc.ConsignmentExtraChargeStatus == ConsignmentExtraChargeStatus.NotApproved.ToString())
                    continue;

                // The charge title is resolved to a charge type id for the owning client; a title
                // with no matching type, giving zero or less, is skipped.
                long chargeId = ExtraChargeTypeHelper.GetIdExtraChargeByName(con.IdClient.GetValueOrDefault(0), ecc.ConsignmentExtraChargeTitle);
                if (chargeId <= 0) continue;

                // -1 marks that no fixed price applies. It becomes a locked price from an active
                // price detail, or otherwise the charge's own value when that is above zero.
                decimal lockPrice = -1;

                // A locked customer price is honoured only for customer service pricing, and only
                // when the linked price detail loads and is active.
                if (priceType == PriceType.ConsignmentServiceCustomer && ecc.ConsignmentExtraChargeLockCustomerPrice.GetValueOrDefault(false))
                {
                    //we need to check if it is lockedl
                    if (ecc.CustomerIdPriceDetail.GetValueOrDefault(0) > 0)
                    {
                        PriceDetail priceDetail = new PriceDetail();
                        if (priceDetail.LoadByPrimaryKey(ecc.CustomerIdPriceDetail.GetValueOrDefault(0)))
                        {
                            if (priceDetail.PriceDetailStatus.Equals(DortaNix.Common.Enumerator.PriceDetailStatus.Active.ToInt()))
                            {
                                lockPrice = priceDetail.PriceDetailValue;
                            }

                        }
                    }

                }
                // The agent lock applies to the three agent price types. Since these never overlap
                // the customer type above, at most one of the two blocks can set lockPrice.
                if ((priceType == PriceType.ConsignmentServiceDelivery || priceType == PriceType.ConsignmentServicePickup || priceType == PriceType.ConsignmentServicePickupDelivery) && ecc.ConsignmentExtraChargeLockAgentPrice.GetValueOrDefault(false))
                {

                    //we need to check if it is lockedl
                    if (ecc.AgentIdPriceDetail.GetValueOrDefault(0) > 0)
                    {
                        PriceDetail priceDetail = new PriceDetail();
                        if (priceDetail.LoadByPrimaryKey(ecc.AgentIdPriceDetail.GetValueOrDefault(0)))
                        {
                            if (priceDetail.PriceDetailStatus.Equals(DortaNix.Common.Enumerator.PriceDetailStatus.Active.ToInt()))
                            {
                                lockPrice = priceDetail.PriceDetailValue;
                            }

                        }
                    }
                }

                //if not locked still set custom value if > 0
                if (lockPrice == -1 && ecc.ConsignmentExtraChargeValue > 0)
                {
                    // Example: no lock and a charge value of 25 gives LockPrice 25, while a value
                    // of 0 leaves -1.
                    lockPrice = ecc.ConsignmentExtraChargeValue;
                }

                // AddedDueToAdditionalService carries the charge's stored merge name.
                AdditionalServices.Add(new RateServiceAdditionalServiceRequestRowDto
                {
                    LockPrice = lockPrice,
                    ChargeUnits = ecc.ConsignmentExtraChargeUnits,
                    IdExtraChargeType = chargeId,
                    IdConsignmentExtraCharge = ecc.IdConsignmentExtraCharge,
                    Description = ecc.ConsignmentExtraChargeTitle,
                    AddedDueToAdditionalService = ecc.ConsignmentExtraChargeMergeName
                });

            }

            SenderName = con.SenderName;
            ReceiverName = con.ReceiverName;
            // The two address lines are joined with one space.
            SenderAddress = con.SenderAddress + " " + con.SenderAddress2;
            ReceiverAddress = con.ReceiverAddress + " " + con.ReceiverAddress2;

            IdConsignment = con.IdConsignment;

            // Headport zone ids are turned into zone names within the owning client; a missing id
            // is passed as zero.
            HeadportFrom = ZoneHelper.GetZoneName(con.HeadportFromIdZone.GetValueOrDefault(0), IdClient);
            HeadportTo = ZoneHelper.GetZoneName(con.HeadportToIdZone.GetValueOrDefault(0), IdClient);

            // A null stored location type becomes Unknown before the int is converted to the enum.
            LocationTypeReceiver = con.ConsignmentReceiverLocationType.GetValueOrDefault(LocationType.Unknown.ToInt()).ToEnum<LocationType>();
            LocationTypeSender = con.ConsignmentSenderLocationType.GetValueOrDefault(LocationType.Unknown.ToInt()).ToEnum<LocationType>();


            ConsignmentLabelRouteFromZone = con.ConsignmentLabelRouteFromZone;
            ConsignmentLabelRouteZone = con.ConsignmentLabelRouteZone;

            DeliverySpecialInstructions = con.SpecialInstructions;
            PickupSpecialInstructions = con.PickupSpecialInstructions;

            // only add taxi child suburbs if we really need to
            if (con.ConsignmentTaxiStopCount.GetValueOrDefault(0) > 0)
            {
                // Loads the non-cancelled child consignments of this one in ascending id order, so
                // both suburb lists and TaxiJobs follow that order.
                ConsignmentQuery consignmentQuery = new ConsignmentQuery();
                consignmentQuery.Where(consignmentQuery.ConsignmentParentIdConsignment == con.IdConsignment,
                    consignmentQuery.ConsignmentStatus != ConsignmentStatus.Cancelled.ToString());

                consignmentQuery.OrderBy(consignmentQuery.IdConsignment.Ascending);

                ConsignmentCollection consignmentCollection = new ConsignmentCollection();
                consignmentCollection.Load(consignmentQuery);

                foreach (var childCon in consignmentCollection)
                {
                    Suburbs childConSender = SuburbHelper.GetSuburb(childCon.SenderIdSuburb.GetValueOrDefault(0));

                    // A suburb is appended only when String.Contains does not already find its
                    // name in the joined list, and the comma is left off for the first entry.
                    if (childConSender != null && !TaxiChildSenderSuburbList.Contains(childConSender.Suburb))
                    {
                        TaxiChildSenderSuburbList += (TaxiChildSenderSuburbList == string.Empty ? "" : ",") + childConSender.Suburb;
                    }

                    // The same local is reused for the child's receiver suburb.
                    childConSender = SuburbHelper.GetSuburb(childCon.ReceiverIdSuburb.GetValueOrDefault(0));

                    if (childConSender != null && !TaxiChildReceiverSuburbList.Contains(childConSender.Suburb))
                    {
                        TaxiChildReceiverSuburbList += (TaxiChildReceiverSuburbList == string.Empty ? "" : ",") + childConSender.Suburb;
                    }

                    // Every loaded child is kept here, whether or not its suburbs were found.
                    TaxiJobs.Add(childCon);

                }

                // A list that holds more than one name is wrapped as [[a,b]], and a single name
                // stays bare. Example: Alpha and Beta give [[Alpha,Beta]], Alpha alone gives
                // Alpha. CheckAddAutoExtraCharges uses the same form for freight item names and
                // additional service names.
                if (TaxiChildSenderSuburbList.Contains(","))
                {
                    TaxiChildSenderSuburbList = string.Format("[[{0}]]", TaxiChildSenderSuburbList);
                }

                if (TaxiChildReceiverSuburbList.Contains(","))
                {
                    TaxiChildReceiverSuburbList = string.Format("[[{0}]]", TaxiChildReceiverSuburbList);
                }

            }

        }

        /// <summary>
        /// Public field, true by default; nothing in this class changes it.
        /// </summary>
        public bool AllowCalcRateScheduleMarginAgainstRateType = true;

        /// <summary>
        /// using for public Api from import wizard and some public check methods
        /// </summary>
        public Dictionary<string, object> CheckAddAutoExtraChargesForPriceCheck(LoginEntityType loginEntity, string puSpecialIns, string delSpecialIns, string headportSender, string headportDest, string senderPhone, string receiverPhone, string dgsNote, string refOther1, string refOther2, long senderIdAddressPoint, long receiverIdAddressPoint, string receiverReference, string senderReference, string consignmentServiceType, bool signatureRequired)
        {

            // Builds the rule values that each charge type's auto-add logic is matched against,
            // and returns them keyed by rule name. As a side effect it appends matching charge
            // types to AdditionalServices. Keys are added with Dictionary.Add, which throws on a
            // repeated key, so each rule can go in once only.
            Dictionary<string, object> ruleList = new Dictionary<string, object>();

            //from query value check
            ExtraChargeTypeQuery extraChargeTypeQuery = new ExtraChargeTypeQuery();
            // Only enabled charge types of the owning client whose auto-add logic is not null and
            // not empty take part.
            extraChargeTypeQuery.Where(extraChargeTypeQuery.IdClient == IdClient,
                extraChargeTypeQuery.ExtraChargeTypeEnabled == true,
                extraChargeTypeQuery.ExtraChargeAutoAddLogic.IsNotNull(),
                extraChargeTypeQuery.ExtraChargeAutoAddLogic.NotEqual(string.Empty));
            extraChargeTypeQuery.ReadWriteDb();
            ExtraChargeTypeCollection extraChargeTypeCollection = new ExtraChargeTypeCollection();
            extraChargeTypeCollection.Load(extraChargeTypeQuery);

            // With no candidate types it returns an empty dictionary at once, computing no rule
            // values and leaving AdditionalServices untouched.
            if (extraChargeTypeCollection.Count <= 0)
            {
                return ruleList;
            }



            // Maps the login entity to a creation type; any entity other than agent or customer
            // stays Unknown.
            ConsignmentCreatedType consignmentCreatedType = ConsignmentCreatedType.Unknown;
            if (loginEntity == LoginEntityType.Agent)
            {
                consignmentCreatedType = ConsignmentCreatedType.AgentEntry;
            }
            else if (loginEntity == LoginEntityType.Customer)
            {
                consignmentCreatedType = ConsignmentCreatedType.CustomerEntry;
            }

            // customerName comes from the request, while customer identifier, consignment number
            // and import rule name go to the rules as empty strings.
            string customerName = CustomerName;

            string customerIdentifier = string.Empty;

            string consignmentNumber = string.Empty;

            string importRuleName = string.Empty;

            decimal greatestLengthWidthSolvedCalc = 0;
            decimal greatestHeightSolvedCalc = 0;

            decimal greatestWeightOrCubicWeight250 = 0;
            decimal greatestWeightOrCubicWeight333 = 0;

            // Warehouse flags start as true and stay true when the lookup below is skipped or
            // throws; depot flags start as false.
            bool senderSuburbIsWarehouse = true;
            bool receiverSuburbIsWarehouse = true;
            bool senderSuburbIsSilentDepot = false;
            bool receiverSuburbIsSilentDepot = false;

            decimal totalCubic = 0;
            decimal totalQty = 0;
            decimal totalWeight = 0;

            string freightItemNames = string.Empty;
            List<string> freightItemNamesList = new List<string>();
            // Maps a row description to its item type name so repeated descriptions skip the
            // lookup. A description is cached only when its item name was newly added to the list.
            Dictionary<string, string> decriptionAndItemNameCache = new Dictionary<string, string>();

            // One pass over the rows gathers distinct freight item names, the largest
            // length-or-width and height, the totals of cubic, quantity and weight, and the
            // largest per-item weight-or-cubic-weight.
            foreach (RateServiceRequestRowDto row in List)
            {
                if (!decriptionAndItemNameCache.ContainsKey(row.Description))
                {
                    ItemType itemType = ItemTypeHelper.GetItemName(IdClient, row.Description);
                    if (itemType != null && !freightItemNamesList.Contains(itemType.ItemTypeName))
                    {
                        freightItemNames += (freightItemNames == string.Empty ? "" : ",") + itemType.ItemTypeName;
                        freightItemNamesList.Add(itemType.ItemTypeName);
                        decriptionAndItemNameCache.Add(row.Description, itemType.ItemTypeName);
                    }
                }


                // Length and width share one maximum; height has its own.
                if (row.Length > greatestLengthWidthSolvedCalc) greatestLengthWidthSolvedCalc = row.Length;
                if (row.Width > greatestLengthWidthSolvedCalc) greatestLengthWidthSolvedCalc = row.Width;
                if (row.Height > greatestHeightSolvedCalc) greatestHeightSolvedCalc = row.Height;

                // Row cubic is cubic quantity times height, length and width. Example: cubic
                // quantity 2 with 0.3 x 0.5 x 0.4 gives 0.12.
                decimal cubic = row.CubicQty * row.Height * row.Length * row.Width;
                totalCubic += cubic;
                totalQty += row.Qty;
                totalWeight += row.Weight;

                decimal weightForGreaterCubic250 = row.Weight;
                decimal weightForGreaterCubic333 = row.Weight;

                // Cubic weight is the row cubic times 250 or times 333; both factors are carried
                // side by side through the rest of the method.
                decimal cubicWeight250 = cubic * 250;
                decimal cubicWeight333 = cubic * 333;

                // Rows with zero quantity still count in the totals but are left out of the
                // greatest per-item values, so no division by zero happens.
                if (row.Qty != 0)
                {

                    // Weight and cubic weight become per-item values and the larger of the two is
                    // kept. Example: weight 20, cubic 0.12 and quantity 2 give 10 against 0.12 x
                    // 250 / 2 = 15, so 15 is the per-item value for 250.
                    weightForGreaterCubic250 /= row.Qty;
                    weightForGreaterCubic333 /= row.Qty;
                    cubicWeight250 /= row.Qty;
                    cubicWeight333 /= row.Qty;


                    if (weightForGreaterCubic250 < cubicWeight250)
                    {
                        weightForGreaterCubic250 = cubicWeight250;
                    }

                    if (weightForGreaterCubic333 < cubicWeight333)
                    {
                        weightForGreaterCubic333 = cubicWeight333;
                    }

                    // The greatest values start at zero, so only positive per-item values are
                    // recorded.
                    if (weightForGreaterCubic250 > greatestWeightOrCubicWeight250)
                    {
                        greatestWeightOrCubicWeight250 = weightForGreaterCubic250;
                    }

                    if (weightForGreaterCubic333 > greatestWeightOrCubicWeight333)
                    {
                        greatestWeightOrCubicWeight333 = weightForGreaterCubic333;
                    }
                }
            }

            // More than one freight item name is wrapped as [[a,b]]; a single name stays bare.
            if (freightItemNames.Contains(","))
            {
                freightItemNames = string.Format("[[{0}]]", freightItemNames);
            }

            try
            {
                // The warehouse check needs both the owning client and a customer client;
                // otherwise the true defaults stand.
                if (IdClient > 0 && CustomerIdClient > 0)
                {
                    senderSuburbIsWarehouse = ClientContactHelper.IsAnyWarehouseSuburb(IdClient, CustomerIdClient,
                                SenderIdSuburb);

                    receiverSuburbIsWarehouse = ClientContactHelper.IsAnyWarehouseSuburb(IdClient, CustomerIdClient,
                        ReceiverIdSuburb);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed so the rule values are still built.
                ex.Log();
            }

            // A failure in the depot lookup is logged below and leaves both depot flags false.
            try
            {
                //get all the silent depots address point list and check if my point is included
                var silentDepotAddressPointList =
                    ZoneHelper.GetSilentDepotIdAddressPointList(IdClient);

                // The depot check uses the address point ids passed as arguments, not the
                // request's own properties; an id of zero or less leaves the flag false.
                if (senderIdAddressPoint > 0)
                {
                    senderSuburbIsSilentDepot = silentDepotAddressPointList.Contains(
                        senderIdAddressPoint);
                }

                if (receiverIdAddressPoint > 0)
                {
                    receiverSuburbIsSilentDepot = silentDepotAddressPointList.Contains(
                        receiverIdAddressPoint);
                }
            }
            catch (Exception ex)
            {
                ex.Log();
            }


            // Day name taken from Date through DayOfWeek.ToString, such as Monday.
            string consignmentDateDay = Date.DayOfWeek.ToString();

            // First delivery day and both booking days go to the rules as empty strings.
            string firstDeliveryDateDay = string.Empty;

            string firstDeliveryBookingDateDay = string.Empty;

            string pickupBookingDateDay = string.Empty;

            // The total weight-or-cubic-weight starts as the total weight, and the flag saying
            // weight is greater stays true unless the cubic weight is strictly larger. With zero
            // total cubic the weight always stands.
            decimal totalWeightForGreaterCubicreight250Two = totalWeight;
            decimal totalWeightForGreaterCubicreight333Two = totalWeight;
            bool totalWeightIsGreaterThanCubic250 = true;
            bool totalWeightIsGreaterThanCubic333 = true;

            if (totalCubic > 0)
            {
                // Example: total cubic 0.12 and total weight 20 give 30 for 250, so the value
                // becomes 30 and the flag false. For 333, 39.96 also exceeds 20, with the same
                // result.
                decimal cubicWeight250 = totalCubic * 250;
                if (cubicWeight250 > totalWeightForGreaterCubicreight250Two)
                {
                    totalWeightIsGreaterThanCubic250 = false;
                    totalWeightForGreaterCubicreight250Two = cubicWeight250;
                }

                decimal cubicWeight333 = totalCubic * 333;
                if (cubicWeight333 > totalWeightForGreaterCubicreight333Two)
                {
                    totalWeightIsGreaterThanCubic333 = false;
                    totalWeightForGreaterCubicreight333Two = cubicWeight333;
                }
            }

            // The average values start from the totals and are divided by total quantity when it
            // is not zero; with zero quantity they equal the totals.
            decimal averageWeightForGreaterCubicreight250 = totalWeightForGreaterCubicreight250Two;
            decimal averageWeightForGreaterCubicreight333 = totalWeightForGreaterCubicreight333Two;
            bool averageWeightIsGreaterThanCubic250 = totalWeightIsGreaterThanCubic250;
            bool averageWeightIsGreaterThanCubic333 = totalWeightIsGreaterThanCubic333;

            if (totalQty != 0)
            {
                averageWeightForGreaterCubicreight250 /= totalQty;
                averageWeightForGreaterCubicreight333 /= totalQty;

                if (totalCubic * 250 / totalQty > averageWeightForGreaterCubicreight250)
                {
                    averageWeightIsGreaterThanCubic250 = false;
                }

                if (totalCubic * 333 / totalQty > averageWeightForGreaterCubicreight333)
                {
                    averageWeightIsGreaterThanCubic333 = false;
                }
            }

            // The logic tree matches each charge type's logic text against ruleList.
            LogicTree.LogicTree logicTree = new LogicTree.LogicTree();

            // Keys are rule enum names. Some are lowercased and some keep their enum casing, and
            // the dictionary's default comparer is case-sensitive. Each key's casing must
            // therefore stay as it is, including the later reassignment of
            // AdditionalServiceAlsoExists, which uses the lowercased name.
            ruleList.Add(ExtraChargeTypeRules.CustomerIdentifier.ToString().ToLower(),
                customerIdentifier.ToLower());

            ruleList.Add(ExtraChargeTypeRules.ConsignmentNumber.ToString().ToLower(),
               consignmentNumber.ToLower());

            ruleList.Add(ExtraChargeTypeRules.CustomerNameClient.ToString().ToLower(),
                customerName.ToLower());

            ruleList.Add(ExtraChargeTypeRules.ImportRuleName.ToString().ToLower(),
                importRuleName.ToLower());

            // Text values are mostly lowercased here, while flags use yes or no.
            ruleList.Add(ExtraChargeTypeRules.SenderName.ToString().ToLower(),
                SenderName.ToLower());

            ruleList.Add(ExtraChargeTypeRules.SenderSuburb.ToString().ToLower(),
                SenderSuburb.ToLower());

            ruleList.Add(ExtraChargeTypeRules.ReceiverName.ToString().ToLower(),
                ReceiverName.ToLower());

            ruleList.Add(ExtraChargeTypeRules.ReceiverSuburb.ToString().ToLower(),
                ReceiverSuburb.ToLower());

            ruleList.Add(ExtraChargeTypeRules.PickupSpecialInstructions.ToString().ToLower(),
                puSpecialIns.ToLower());

            ruleList.Add(ExtraChargeTypeRules.DeliverySpecialInstructions.ToString().ToLower(),
                delSpecialIns.ToLower());

            ruleList.Add(ExtraChargeTypeRules.PreviousStatusAny.ToString().ToLower(),
                "");

            // State and postcode values go in as stored, without lowercasing.
            ruleList.Add(ExtraChargeTypeRules.ReceiverState.ToString(),
                ReceiverState);

            ruleList.Add(ExtraChargeTypeRules.SenderState.ToString(),
                SenderState);

            ruleList.Add(ExtraChargeTypeRules.SenderHeadport.ToString(),
                headportSender.ToLower());

            ruleList.Add(ExtraChargeTypeRules.ReceiverHeadport.ToString(),
                headportDest.ToLower());

            ruleList.Add(ExtraChargeTypeRules.ContainsDangerousGoods.ToString(),
                HasDangerousGoods ? "yes" : "no");

            ruleList.Add(ExtraChargeTypeRules.CustomerDataFilterTag.ToString(),
                CustomerDataFilterTag.ToLower());

            ruleList.Add(ExtraChargeTypeRules.FreightItemName.ToString(),
                freightItemNames.ToLower());

            ruleList.Add(ExtraChargeTypeRules.ServiceLevel.ToString(),
                consignmentServiceType.ToLower());

            ruleList.Add(ExtraChargeTypeRules.ReceiverReference.ToString(),
                receiverReference.ToLower());

            ruleList.Add(ExtraChargeTypeRules.SenderReference.ToString(),
                senderReference.ToLower());

            // Always no in this check.
            ruleList.Add(ExtraChargeTypeRules.BookingCurrentlyRequired.ToString().ToLower(),
                false ? "yes" : "no");

            // Numeric rules are stored as decimals, not as strings.
            ruleList.Add(ExtraChargeTypeRules.TotalCubic.ToString(),
                totalCubic);           

            ruleList.Add(ExtraChargeTypeRules.TotalQty.ToString(),
                totalQty);

            ruleList.Add(ExtraChargeTypeRules.TotalWeight.ToString(),
                totalWeight);

            // Example: weight 20 over quantity 2 gives 10; zero quantity gives 0.
            ruleList.Add(ExtraChargeTypeRules.AverageWeight.ToString(),
                totalQty > 0 ? totalWeight / totalQty : 0);


            ruleList.Add(ExtraChargeTypeRules.CreatedByEntity.ToString(),
                loginEntity.ToString());

            ruleList.Add(ExtraChargeTypeRules.GreatestLengthOrWidth.ToString(),
                greatestLengthWidthSolvedCalc);

            ruleList.Add(ExtraChargeTypeRules.GreatestHeight.ToString(),
                greatestHeightSolvedCalc);

            // Rules that need a saved consignment, such as tickets, vehicles, scans, redirects and
            // time on site, get empty, zero or no values here.
            ruleList.Add(ExtraChargeTypeRules.TicketCategoryExists.ToString().ToLower(),
                string.Empty);


            //2019 10 07 add all AdditionalServices to the rule so that ExtraChargeTypeRules.AdditionalServiceAlsoExists matches exact
            ruleList.Add(ExtraChargeTypeRules.AdditionalServiceAlsoExists.ToString().ToLower(),
                string.Empty);


            ruleList.Add(ExtraChargeTypeRules.VehicleType.ToString().ToLower(),
                string.Empty);

            ruleList.Add(ExtraChargeTypeRules.VehicleName.ToString().ToLower(),
                string.Empty);

            ruleList.Add(ExtraChargeTypeRules.VehicleRego.ToString().ToLower(),
                string.Empty);


            ruleList.Add(ExtraChargeTypeRules.VehicleMake.ToString().ToLower(),
                string.Empty);

            ruleList.Add(ExtraChargeTypeRules.VehicleModel.ToString().ToLower(),
                string.Empty);

            ruleList.Add(ExtraChargeTypeRules.VehicleAssestNumber.ToString().ToLower(),
                string.Empty);




            // Reference values go in without lowercasing.
            ruleList.Add(ExtraChargeTypeRules.ConsignmentReferenceOther.ToString().ToLower(),
                refOther1);

            ruleList.Add(ExtraChargeTypeRules.ConsignmentReferenceOther2.ToString().ToLower(),
                refOther2);


            ruleList.Add(ExtraChargeTypeRules.ConsignmentTotalMinutesOnSite.ToString().ToLower(),
                0);

            ruleList.Add(ExtraChargeTypeRules.ConsignmentTotalMinutesOnSitePickup.ToString().ToLower(),
                0);

            // Location types go in as enum names, Unknown when not set.
            ruleList.Add(ExtraChargeTypeRules.ConsignmentSenderLocationType.ToString().ToLower(),
                LocationTypeSender.ToString());

            ruleList.Add(ExtraChargeTypeRules.ConsignmentReceiverLocationType.ToString().ToLower(),
                LocationTypeReceiver.ToString());


            ruleList.Add(ExtraChargeTypeRules.SenderSuburbIsWarehouse.ToString().ToLower(),
                senderSuburbIsWarehouse ? "yes" : "no");

            ruleList.Add(ExtraChargeTypeRules.ReceiverSuburbIsWarehouse.ToString().ToLower(),
                receiverSuburbIsWarehouse ? "yes" : "no");

            ruleList.Add(ExtraChargeTypeRules.DangerousGoodsNotes.ToString().ToLower(),
                dgsNote);

            ruleList.Add(ExtraChargeTypeRules.SubdocketRelated.ToString().ToLower(),
                "no");


            ruleList.Add(ExtraChargeTypeRules.SenderIsDepot.ToString().ToLower(),
                senderSuburbIsSilentDepot ? "yes" : "no");

            ruleList.Add(ExtraChargeTypeRules.ReceiverIsDepot.ToString().ToLower(),
                receiverSuburbIsSilentDepot ? "yes" : "no");

            ruleList.Add(ExtraChargeTypeRules.PreviousScanAny.ToString().ToLower(),
                "");

            ruleList.Add(ExtraChargeTypeRules.PreviousScanScanTagAny.ToString().ToLower(),
                "");

            ruleList.Add(ExtraChargeTypeRules.SenderContactNumber.ToString().ToLower(),
                senderPhone);

            ruleList.Add(ExtraChargeTypeRules.ReceiverContactNumber.ToString().ToLower(),
                receiverPhone);

            ruleList.Add(ExtraChargeTypeRules.RedirectedDelivery.ToString().ToLower(),
                "no");

            ruleList.Add(ExtraChargeTypeRules.RedirectedPickup.ToString().ToLower(),
                "no");

            // The creation type chosen from the login entity above, as its enum name.
            ruleList.Add(ExtraChargeTypeRules.ConsignmentCreatedType.ToString().ToLower(),
                consignmentCreatedType.ToString());

            ruleList.Add(ExtraChargeTypeRules.ReceiverPostcode.ToString(),
                ReceiverPostcode);

            ruleList.Add(ExtraChargeTypeRules.SenderPostcode.ToString(),
                SenderPostcode);

            ruleList.Add(ExtraChargeTypeRules.ConsignmentDateDay.ToString(),
                consignmentDateDay);

            ruleList.Add(ExtraChargeTypeRules.FirstDeliveryDateDay.ToString(),
                firstDeliveryDateDay);

            ruleList.Add(ExtraChargeTypeRules.DangerousGoodsClass.ToString(),
                string.Empty);

            ruleList.Add(ExtraChargeTypeRules.EquipmentType1Count.ToString(),
                "0");

            ruleList.Add(ExtraChargeTypeRules.EquipmentType2Count.ToString(),
                "0");

            ruleList.Add(ExtraChargeTypeRules.EquipmentType3Count.ToString(),
                "0");

            ruleList.Add(ExtraChargeTypeRules.EquipmentType4Count.ToString(),
                "0");

            ruleList.Add(ExtraChargeTypeRules.EquipmentType5Count.ToString(),
                "0");

            ruleList.Add(ExtraChargeTypeRules.PickupBookingDay.ToString(),
                pickupBookingDateDay);

            ruleList.Add(ExtraChargeTypeRules.DeliveryBookingDay.ToString(),
                firstDeliveryBookingDateDay);

            ruleList.Add(ExtraChargeTypeRules.LabelRouteFromZone.ToString(),
                "");

            ruleList.Add(ExtraChargeTypeRules.LabelRouteZoneTo.ToString(),
                "");

            // Values from the total and average weight-or-cubic-weight calculation above; see the
            // worked example there.
            ruleList.Add(ExtraChargeTypeRules.TotalWeightOrCubicWeight250.ToString(),
                totalWeightForGreaterCubicreight250Two);

            ruleList.Add(ExtraChargeTypeRules.TotalWeightGreaterTotalCubicWeight250.ToString(),
                totalWeightIsGreaterThanCubic250 ? "yes" : "no");

            ruleList.Add(ExtraChargeTypeRules.TotalWeightOrCubicWeight333.ToString(),
                totalWeightForGreaterCubicreight333Two);

            ruleList.Add(ExtraChargeTypeRules.TotalWeightGreaterTotalCubicWeight333.ToString(),
                totalWeightIsGreaterThanCubic333 ? "yes" : "no");

            ruleList.Add(ExtraChargeTypeRules.RedeliveryRequestedType.ToString(),
                "0");

            ruleList.Add(ExtraChargeTypeRules.ExportRuleName.ToString(),
                "");

            ruleList.Add(ExtraChargeTypeRules.AverageWeightOrCubicWeight250.ToString(),
                averageWeightForGreaterCubicreight250);

            ruleList.Add(ExtraChargeTypeRules.AverageWeightGreaterTotalCubicWeight250.ToString(),
                averageWeightIsGreaterThanCubic250 ? "yes" : "no");

            ruleList.Add(ExtraChargeTypeRules.AverageWeightOrCubicWeight333.ToString(),
                averageWeightForGreaterCubicreight333);

            ruleList.Add(ExtraChargeTypeRules.AverageWeightGreaterTotalCubicWeight333.ToString(),
                averageWeightIsGreaterThanCubic333 ? "yes" : "no");

            // Largest per-item weight-or-cubic-weight over rows with non-zero quantity.
            ruleList.Add(ExtraChargeTypeRules.GreatestWeightOrCubicWeight250.ToString(),
                greatestWeightOrCubicWeight250);

            ruleList.Add(ExtraChargeTypeRules.GreatestWeightOrCubicWeight333.ToString(),
                greatestWeightOrCubicWeight333);


            ruleList.Add(ExtraChargeTypeRules.SignatureRequired.ToString(),
                signatureRequired ? "yes" : "no");

            //condition only need to be tested if the current result means the AdditionalServices property could have been added to incase
            //of a result like "stat is true or carded = true" and carded was false, before this would not generate the correct export rule name
            //which would be  false and it would return the previous name

            List<string> addChargesList = new List<string>();
            //extra charges at the lowest level here are from the agents pricing record
            foreach (RateServiceAdditionalServiceRequestRowDto ac in AdditionalServices)
            {
                // Seeds the list with the descriptions of charges already on the request, so a
                // charge type of the same name is not added again.
                if (!addChargesList.Contains(ac.Description))
                {
                    addChargesList.Add(ac.Description);
                }
            }

            foreach (ExtraChargeType extraChargeTypes in extraChargeTypeCollection)
            {
                // Charge types are compared to the list by name.
                if (addChargesList.Contains(extraChargeTypes.ExtraChargeName)) continue;

                string logic = extraChargeTypes.ExtraChargeAutoAddLogic;

                // A matching type is added with only its id and name, and its name joins the list
                // so the second pass can see it.
                if (logicTree.IsMatch(ruleList, logic))
                {
                    addChargesList.Add(extraChargeTypes.ExtraChargeName);

                    AdditionalServices.Add(new RateServiceAdditionalServiceRequestRowDto
                    {
                        IdExtraChargeType = extraChargeTypes.IdExtraChargeTypes,
                        Description = extraChargeTypes.ExtraChargeName                       
                    });
                }
            }

            // The second pass runs only when at least one charge is present. The joined charge
            // names become the AdditionalServiceAlsoExists value, so logic that depends on another
            // charge being present can now match.
            if (addChargesList.Count > 0)
            {
                string allServiceTypes = string.Empty;

                foreach (var str in addChargesList)
                {
                    allServiceTypes += (allServiceTypes == string.Empty ? "" : ",") + str;
                }

                // Example: Tail Lift alone stays Tail Lift, but with Residential it becomes [[Tail
                // Lift,Residential]].
                if (addChargesList.Count > 1)
                {
                    allServiceTypes = string.Format("[[{0}]]", allServiceTypes);
                }


                ruleList[ExtraChargeTypeRules.AdditionalServiceAlsoExists.ToString().ToLower()] = allServiceTypes;

                //do another loop to now check rules like "stat is true or carded = true"

                foreach (ExtraChargeType extraChargeTypes in extraChargeTypeCollection)
                {
                    // Only types not yet present are considered, and only if their logic text
                    // contains the AdditionalServiceAlsoExists rule name, compared in lowercase by
                    // substring.
                    if (!addChargesList.Contains(extraChargeTypes.ExtraChargeName))
                    {
                        string logic = extraChargeTypes.ExtraChargeAutoAddLogic;

                        if (logic.ToLower().Contains(ExtraChargeTypeRules.AdditionalServiceAlsoExists.ToString().ToLower()) && logicTree.IsMatch(ruleList, logic))
                        {
                            string priorityServiceType = string.Empty;

                            // When merging is allowed, the charge is tied to the last name in the
                            // list that appears in its logic text, compared in lowercase;
                            // otherwise AddedDueToAdditionalService stays empty.
                            if (extraChargeTypes.ExtraChargeAllowMergeWithParent.GetValueOrDefault(false))
                            {
                                foreach (string str in addChargesList)
                                {
                                    if (logic.ToLower().Contains(str.ToLower()))
                                    {
                                        priorityServiceType = str;
                                    }
                                }
                            }

                            // Charges added in this pass are not put into addChargesList or the
                            // rule value, so logic that depends on them gets no further pass.
                            AdditionalServices.Add(new RateServiceAdditionalServiceRequestRowDto
                            {
                                IdExtraChargeType = extraChargeTypes.IdExtraChargeTypes,
                                Description = extraChargeTypes.ExtraChargeName,
                                AddedDueToAdditionalService = priorityServiceType
                            });
                        }
                    }
                }


            }

            // When the second pass ran, the returned values hold the final
            // AdditionalServiceAlsoExists value.
            return ruleList;
        }


        /// <summary>
        /// Fills client name, code and filter tag, plus suburb state and postcode, for a request
        /// whose ids were set directly. It does nothing unless IdClient is above zero and a
        /// customer or agent client id is set.
        /// </summary>
        public void Init()
        {

            if (IdClient <= 0 || (CustomerIdClient <= 0 && AgentIdClient <= 0)) return;

            // The customer takes precedence: when both ids are set, only the customer fields are
            // refreshed.
            if (CustomerIdClient > 0)
            {
                var client = new ClientHelper().GetClient(CustomerIdClient);

                // Name and code are cleared first, so a client that is not found leaves them
                // empty; the data filter tag keeps its previous value in that case.
                CustomerName = "";
                CustomerCode = "";

                if (client != null)
                {
                    CustomerName = client.ClientName;
                    CustomerCode = client.ClientCustomerCode;
                    CustomerDataFilterTag = client.ClientAdhocDataFilterTag;
                }

            }
            else if (AgentIdClient > 0)
            {
                var client = new ClientHelper().GetClient(AgentIdClient);

                AgentName = "";
                AgentCode = "";

                if (client != null)
                {
                    AgentName = client.ClientName;
                    AgentCode = client.ClientCustomerCode;
                    AgentDataFilterTag = client.ClientAdhocDataFilterTag;
                }

            }


            // Only state and postcode are refreshed, and the suburb name is left as it was.
            if (SenderIdSuburb > 0)
            {
                Suburbs suburb = SuburbHelper.GetSuburb(SenderIdSuburb);

                if (suburb != null)
                {
                    SenderState = suburb.State;
                    SenderPostcode = suburb.Postcode;
                }
            }

            if (ReceiverIdSuburb > 0)
            {
                Suburbs suburb = SuburbHelper.GetSuburb(ReceiverIdSuburb);

                if (suburb != null)
                {
                    ReceiverState = suburb.State;
                    ReceiverPostcode = suburb.Postcode;
                }
            }

        }

    }
}
