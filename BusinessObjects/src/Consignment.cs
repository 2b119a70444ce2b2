/*
 * Extends the generated consignment entity so that saving recomputes derived data and can mirror
 * the row into other database groups. Save with an access type recalculates two change hashes
 * before the base save, unless SaveNoChecks is set, and then sets SaveNoChecks so later saves of
 * the same instance skip that work. The high-level pass reloads item row summaries and device and
 * agent assignments to rebuild totals, summaries, the current assignee, margins and the next
 * action date and type. The parameterless Save logs changes and saves this row, then saves copies
 * for other groups that were prepared before the save, giving new copies the id this row received.
 */
using DataAccess;
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Diagnostics;


namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("Consignment")]
	public partial class Consignment : esConsignment
	{
		/// <summary>
		/// Each field holds a collection of related rows tied to this consignment; the agent map
		/// has two of them, one by parent id and one by child id.
		/// </summary>
		ConsignmentAgentMapCollection _ConsignmentAgentMapCollectionByParentIdConsignment;

		ConsignmentAgentMapCollection _ConsignmentAgentMapCollectionByChildIdConsignment;
		ConsignmentExtraChargeCollection _ConsignmentExtraChargeCollectionByIdConsignment;
		ConsignmentImageCollection _ConsignmentImageCollectionByIdConsignment;
		ConsignmentItemCollection _ConsignmentItemCollectionByIdConsignment;
		ConsignmentOnDeviceCollection _ConsignmentOnDeviceCollectionByIdConsignment;
		ConsignmentPodCollection _ConsignmentPodCollectionByIdConsignment;
		ConsignmentRowSummaryCollection _ConsignmentRowSummaryCollectionByIdConsignment;
		ConsignmentStatusChangeCollection _ConsignmentStatusChangeCollectionByIdConsignment;
		ConsignmentZoneValuesCollection _ConsignmentZoneValuesCollectionByIdConsignment;
		ImportConsignmentValidationCollection _ImportConsignmentValidationCollectionByIdConsignment;
		ManifestConsignmentCollection _ManifestConsignmentCollectionByIdConsignment;
		RunsheetRowCollection _RunsheetRowCollectionByIdConsignment;
		ScanEventCollection _ScanEventCollectionByIdConsignment;

        /// <summary>
        /// When true, Save() also writes the record into the other database groups. Copies made
        /// there get false, so they save only into their own group.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;
        /// <summary>
        /// SaveNoChecks starts false, so the first save of a new instance recomputes both hashes.
        /// </summary>
        public Consignment()
        {
            this.SaveNoChecks = false;
            this.AssignmentBeenUpdated = false;
        }
        internal bool SaveNoChecks { get; set; }
        public bool AssignmentBeenUpdated { get; set; }
        /// <summary>
        /// An unchanged row goes straight to the base save with no recalculation. Otherwise, after
        /// the save SaveNoChecks becomes true, so saving the same instance again skips the hash and
        /// totals work.
        /// </summary>
        public override void Save(esSqlAccessType sqlAccessType)
        {
            if (this.RowState == esDataRowState.Unchanged)
            {
                    base.Save(sqlAccessType);
                    return;
            }
            if (!this.SaveNoChecks)
            {
                Consignment.CalcConsignmentCrc(this);
                Consignment.CalcConsignmentHighLevelCrc(this);
            }

            try
            {
                // Passes the check setting on to the row summary collection. Any failure in
                // reaching that collection is swallowed, so the consignment save still goes ahead.
                this.ConsignmentRowSummaryCollectionByIdConsignment.SaveNoChecks = this.SaveNoChecks;
            }
            catch
            {
            }
            base.Save(sqlAccessType);
            this.SaveNoChecks = true;
        }
		/// <summary>
		/// Builds two hashes from the consignment's fields: the main one from delivery details, and
		/// a BI one that also covers financial and DIFOT fields. Each hash is written back only
		/// when it differs from the stored value.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "<Pending>")]
		internal static void CalcConsignmentCrc(Consignment consignment)
		{
            // Fields are joined with underscores, and a null string contributes empty text, so
            // null and empty hash the same. Nullable numbers, flags and dates fall back to 0,
            // false and DateTime.MinValue. The suburb is included by name through GetSuburb, not
            // by id.
            string toProcess = consignment.ConsignmentNumber + "_" +
                consignment.SenderName + "_" +
                consignment.ReceiverName + "_" +
                consignment.ReceiverAddress + "_" +
                consignment.ReceiverAddress2 + "_" +
                Consignment.GetSuburb(consignment.ReceiverIdSuburb.GetValueOrDefault(0)) + "_" +
                consignment.SpecialInstructions + "_" +
                consignment.ReceiverReference + "_" +
                consignment.SenderReference + "_" +
                consignment.ConsignmentStatus + "_" +
                consignment.ConsignmentSubStatus + "_" +
                consignment.IsPickupRequest.GetValueOrDefault(false).ToString() +
                "_" + consignment.HeadportFromIdZone.GetValueOrDefault(0).ToString() +
                "_" + consignment.HeadportToIdZone.GetValueOrDefault(0).ToString();

            // Booking and pickup times enter through DateTime.ToString, which depends on the
            // current culture, while the two ETAs enter as Ticks.
            string toProcess2 = "_" + consignment.ConsignmentDriverPopupAlert + "_" +
                consignment.PickupDriverPopupAlert + "_" +
                consignment.PickupSpecialInstructions + "_" +
                consignment.ConsignmentSenderContact + "_" +
                consignment.ConsignmentSenderPhone + "_" +
                consignment.ConsignmentReceiverContact + "_" +
                consignment.ConsignmentReceiverPhone + "_" +
                consignment.ConsignmentDangerousGoodsNote + "_" +
                consignment.ConsignmentLengthUnitOfMeasure + "_" +
                consignment.ConsignmentBookingDateTime.GetValueOrDefault(DateTime.MinValue).ToString() + "_" +
                consignment.ConsignmentPickupBookingTime.GetValueOrDefault(DateTime.MinValue).ToString() + "_" +
                consignment.ConsignmentPickupBookingReference + "_" +
                consignment.ConsignmentBookingReference + "_" +
                consignment.ConsignmentOtherReferences + "_" +
                consignment.ConsignmentTotalWeightOverride.GetValueOrDefault(0).ToString() +
                "_" + consignment.ConsignLatestDeliveryEta.GetValueOrDefault(DateTime.MinValue).Ticks.ToString() +
                "_" + consignment.ConsignLatestPickupEta.GetValueOrDefault(DateTime.MinValue).Ticks.ToString() +
                "_" + consignment.ConsignmentIsPointToPoint.GetValueOrDefault(false).ToString() +
                "_" + consignment.ConsignmentServiceType;
            // The second group is appended only when something other than underscores is left
            // after removing them.
            if (toProcess2.Replace("_", "") != String.Empty)
            {
                toProcess += toProcess2;
            }

            string newCrc = Helpers.CalcCrc32(toProcess);
            // DeliveredInFullOnTime contributes empty text when it has no value instead of False,
            // so null and false give different BI hashes.
            string newBiCrc = Helpers.CalcCrc32(
                toProcess +
                consignment.ConsignmentCustomerGrandTotal.GetValueOrDefault(0).ToString() + "_" +
                consignment.ConsignmentSupplierGrandTotal.GetValueOrDefault(0).ToString() + "_" +
                consignment.ConsignmentDifotComment + "_" +
                consignment.ConsignmentDifotException.GetValueOrDefault(0).ToString() + "_" +
                consignment.ConsignmentDifotReviewComplete.GetValueOrDefault(false).ToString() + "_" +
                (consignment.ConsignmentDeliveredInFullOnTime.HasValue ? consignment.ConsignmentDeliveredInFullOnTime.GetValueOrDefault(false).ToString() : "") + "_" +
                consignment.ConsignmentTotalPodMinutesOnSiteDelGeofence.GetValueOrDefault(0).ToString() + "_" +
                consignment.ConsignmentTotalPodMinutesOnSitePuGeofence.GetValueOrDefault(0).ToString());
            // Assigning only on a difference leaves the column untouched when the hash is
            // unchanged.
            if (consignment.ConsignmentCrc==null || consignment.ConsignmentCrc!=newCrc)
            {
                consignment.ConsignmentCrc = newCrc;
            }
            if (consignment.ConsignmentBiCrc==null || consignment.ConsignmentBiCrc!=newBiCrc)
            {
                consignment.ConsignmentBiCrc = newBiCrc;
            }
		}
		/// <summary>
		/// Warning. Can potentially calculate wrong 'HighLevelCrc' and therefore cause consigments to not be distributed, if this method is called with incorrect data.
		/// </summary>
		/// <param name="consignment"></param>
		internal static void CalcConsignmentHighLevelCrc(Consignment consignment)
		{
			// totalQty is the integer quantity total and totalQty2 the decimal one.
			// totalWeightCust and totalCubicCust collect the per-row chargeable amounts.
			// marginPercentage is the margin written when the customer total is positive but there
			// is no cost.
			int totalQty = 0;
			decimal totalQty2 = 0;
			decimal totalWeight = 0;
			decimal totalCubic = 0;
			int totalWeightCust = 0;
			decimal totalCubicCust = 0;
			string weightUomSummary = String.Empty;
			string descSummary = String.Empty;
			string itemRefSummary = String.Empty;
            bool containsLarge = false;
            List<string> itemDescs = new List<string>();
            List<string> itemRefs = new List<string>();
            long idClient = 0;
            long agentClient = 0;
            int marginPercentage = 1;

            // Row summaries are read from the database only for rows that already exist. For a
            // newly added consignment, all totals stay zero and all summaries stay empty.
            if (consignment.RowState!=esDataRowState.Added)
            {
                ConsignmentRowSummaryQuery consignmentRowSummaryQuery = new ConsignmentRowSummaryQuery();
                consignmentRowSummaryQuery.ReadWriteDb();
                // The query keeps rows whose status is 1 or null, and the loop checks the same
                // condition again through ?? 1.
                consignmentRowSummaryQuery.Where(consignmentRowSummaryQuery.IdConsignment.Equal(consignment.IdConsignment), (consignmentRowSummaryQuery.ConsignmentRowSummaryStatus.Equal(1) | consignmentRowSummaryQuery.ConsignmentRowSummaryStatus.IsNull()));
                ConsignmentRowSummaryCollection consignmentRowSummaryCollection = new ConsignmentRowSummaryCollection();
                consignmentRowSummaryCollection.Load(consignmentRowSummaryQuery);
                foreach (ConsignmentRowSummary consignmentRowSummary in consignmentRowSummaryCollection)
                {
                    if ((consignmentRowSummary.ConsignmentRowSummaryStatus ?? 1) == 1)
                    {
                        totalQty += consignmentRowSummary.Quantity;
                        // The decimal quantity and decimal weight fall back to the integer columns
                        // when they are null.
                        totalQty2 += consignmentRowSummary.QuantityDecimal ?? consignmentRowSummary.Quantity;
                        totalWeight += consignmentRowSummary.WeightDecimal ?? consignmentRowSummary.Weight;
                        totalCubic += consignmentRowSummary.Cubic ?? 0;
                        // Each row adds the larger of its actual and charge weight; on a tie the
                        // charge weight is used. For example, Weight 10 with charge 12 adds 12,
                        // and Weight 15 with charge 12 adds 15. Cubic works the same way on the
                        // next line.
                        totalWeightCust += (consignmentRowSummary.Weight <= (consignmentRowSummary.ConsignmentRowChargeWeight ?? 0)) ? consignmentRowSummary.ConsignmentRowChargeWeight ?? 0 : consignmentRowSummary.Weight;
                        totalCubicCust += (consignmentRowSummary.Cubic ?? 0) > (consignmentRowSummary.ConsignmentRowChargeCubic ?? 0) ? (consignmentRowSummary.Cubic ?? 0) : (consignmentRowSummary.ConsignmentRowChargeCubic ?? 0);
                        // Each non-empty Uom is checked against the comma-joined summary text
                        // itself before being appended.
                        if (!weightUomSummary.Contains(consignmentRowSummary.Uom) && consignmentRowSummary.Uom != String.Empty)
                        {
                            weightUomSummary += (weightUomSummary == String.Empty ? "" : ",") + consignmentRowSummary.Uom;
                        }
                        // Descriptions are de-duplicated without regard to case through the
                        // lowercased list, while the summary keeps the casing of the first
                        // occurrence: Box followed by box gives Box.
                        if (!itemDescs.Contains(consignmentRowSummary.Description.ToLower()))
                        { 
                            itemDescs.Add(consignmentRowSummary.Description.ToLower());
                            descSummary += (descSummary == String.Empty ? "" : ",") + consignmentRowSummary.Description;
                        }
                        // References are de-duplicated with exact case, and empty ones are left
                        // out.
                        if (consignmentRowSummary.Reference != string.Empty && !itemRefs.Contains(consignmentRowSummary.Reference))
                        {
                            itemRefs.Add(consignmentRowSummary.Reference);
                            itemRefSummary += (itemRefSummary == String.Empty ? "" : ",") + consignmentRowSummary.Reference;
                        }
                        if ((consignmentRowSummary.ConsignmentRowContainsLarge??false))
                        {
                            containsLarge = true;
                        }
                    }
                }
            }

            // Any exception from the assignment lookups is swallowed. idClient and agentClient
            // then keep whatever values they had reached, and the rest of the method runs as
            // normal.
            try
            {
                if (consignment.RowState != esDataRowState.Added)
                {
                    // Without a device row, this cutoff means only agent maps created in the last
                    // ten years can count.
                    DateTime oldestDate = DateTime.Today.AddYears(-10);
                    ConsignmentOnDeviceQuery consignmentOnDeviceQuery = new ConsignmentOnDeviceQuery();
                    consignmentOnDeviceQuery.ReadWriteDb();
                    // Only the newest device row not in status 3 is fetched: a single row on page
                    // one, ordered by DateCreated descending.
                    consignmentOnDeviceQuery.Where(consignmentOnDeviceQuery.IdConsignment.Equal(consignment.IdConsignment),
                        consignmentOnDeviceQuery.Status.NotEqual(3));
                    consignmentOnDeviceQuery.Select(new object[] { consignmentOnDeviceQuery.IdUser, consignmentOnDeviceQuery.DateCreated });
                    consignmentOnDeviceQuery.es.PageNumber = 1;
                    consignmentOnDeviceQuery.es.PageSize = 1;
                    consignmentOnDeviceQuery.OrderBy(consignmentOnDeviceQuery.DateCreated.Descending);
                    ConsignmentOnDeviceCollection consignmentOnDeviceCollection = new ConsignmentOnDeviceCollection();
                    consignmentOnDeviceCollection.Load(consignmentOnDeviceQuery);
                    if (consignmentOnDeviceCollection.Count > 0)
                    {
                        idClient = consignmentOnDeviceCollection[0].IdUser ?? 0;
                        oldestDate = consignmentOnDeviceCollection[0].DateCreated;
                    }
                    // An agent map counts only if it is not in status 4 and was created after the
                    // cutoff. The cutoff then moves to that map's date, so the agent kept is the
                    // newest map created after the latest device row.
                    foreach (ConsignmentAgentMap cam in consignment.ConsignmentAgentMapCollectionByParentIdConsignment)
                    {
                        if (cam.ConsignmentAgentMapStatus != 4 && cam.ConsignmentAgentMapCreated > oldestDate)
                        {
                            agentClient = cam.AgentIdClient ?? 0;
                            oldestDate = cam.ConsignmentAgentMapCreated;
                        }
                    }
                }
            }
            catch
            {
            }

            // Unlike the main hash, this one uses aggregated totals and the current assignees
            // instead of contacts, notes and references. Quantity and weight are formatted to
            // whole numbers and cubic to three decimals.
            string toProcess = consignment.ConsignmentNumber + "_" +
                consignment.SenderName + "_" +
                consignment.ReceiverName + "_" +
                consignment.ReceiverAddress + "_" +
                consignment.ReceiverAddress2 + "_" +
                Consignment.GetSuburb(consignment.ReceiverIdSuburb.GetValueOrDefault(0)) + "_" +
                totalQty.ToString("f0") + "_" +
                totalWeight.ToString("f0") + "_" +
                totalCubic.ToString("f3") + "_" +
                consignment.ConsignmentStatus + "_" +
                consignment.ConsignmentSubStatus + "_" +
                idClient.ToString() + "_" +
                agentClient.ToString() + "_" +
                consignment.IsPickupRequest.GetValueOrDefault(false).ToString() +
                "_" + consignment.HeadportFromIdZone.GetValueOrDefault(0).ToString() +
                "_" + consignment.HeadportToIdZone.GetValueOrDefault(0).ToString();
            string newCrc = DataAccess.Helpers.CalcCrc32(toProcess);

			// Written every time, unlike the two change hashes.
			consignment.ConsignmentHighLevelCrc = newCrc;

            consignment.ConsignmentContainsLarge = containsLarge;
            // An agent takes priority over a device user. With an agent, the user is cleared.
            // Without one, the agent is cleared and the user is set only when a device row
            // supplied one; otherwise the existing user stays.
            if (agentClient == 0)
            {
                consignment.ConsignmentCurrentAssignedAgentIdClient = null;
                if (idClient > 0)
                {
                    consignment.ConsignmentCurrentAssignedIdUser = idClient;
                }
            }
            else
            {
                consignment.ConsignmentCurrentAssignedAgentIdClient = agentClient;
                consignment.ConsignmentCurrentAssignedIdUser = null;
            }

            // Charge totals are cleared first and set only when the chargeable sum exceeds the
            // actual sum. For example, actual weight 25 with chargeable 27 stores 27, while 25
            // with 25 leaves null.
            consignment.ConsignmentTotalCubicCustCharge = null;
            consignment.ConsignmentTotalWeightCustCharge = null;
            if (totalCubicCust > 0 && totalCubicCust > totalCubic)
            {
                consignment.ConsignmentTotalCubicCustCharge = totalCubicCust;
            }
            if (totalWeightCust > 0 && totalWeightCust > totalWeight)
            {
                consignment.ConsignmentTotalWeightCustCharge = totalWeightCust;
            }

            consignment.ConsignmentTotalCubic = totalCubic;
            // Order matters here. The setter of ConsignmentTotalQtyDecimal rewrites
            // ConsignmentTotalQty as the floor of the capped decimal, replacing the integer total
            // set on this line. For example, totalQty2 of 12500 stores 10000 in both columns.
            consignment.ConsignmentTotalQty = totalQty;
            consignment.ConsignmentTotalQtyDecimal = totalQty2 > 10000 ? 10000: totalQty2;
            // Weights between 0 and 1 become 1. Others go through Convert.ToInt32, which rounds
            // halves to even: 0.4 gives 1, 2.5 gives 2 and 3.5 gives 4.
            consignment.ConsignmentTotalWeight = totalWeight <1 && totalWeight > 0 ?1: Convert.ToInt32(totalWeight);
            consignment.ConsignmentWeightUomDisplaySummary = weightUomSummary;
            consignment.ConsignmentDescDisplaySummary = descSummary;
            consignment.ConsignmentItemRefSummary = itemRefSummary;

            // The original totals are captured once: only while they are still null and only from
            // a non-zero total, so later edits leave them alone.
            if (consignment.ConsignmentTotalQtyOrginal == null && totalQty != 0)
            {
                consignment.ConsignmentTotalQtyOrginal = totalQty;
            }
            if (consignment.ConsignmentTotalCubicOrginal == null && totalCubic != 0)
            {
                consignment.ConsignmentTotalCubicOrginal = totalCubic;
            }
            if (consignment.ConsignmentTotalWeightOrginal == null && totalWeight != 0)
            {
                consignment.ConsignmentTotalWeightOrginal = totalWeight < 1 && totalWeight > 0 ? 1 : Convert.ToInt32(totalWeight);
            }

            // customer-supplier
            consignment.ConsignmentCustomerPreTaxTotal = (consignment.ConsignmentCustomerGrandTotal ?? 0) - (consignment.ConsignmentCustomerTaxTotal ?? 0);
            // Pre-tax totals are the grand total minus tax, clamped at zero. For example, 110 and
            // 10 give 100, while 5 and 10 give 0.
            if ((consignment.ConsignmentCustomerPreTaxTotal ?? 0) < 0)
            {
                consignment.ConsignmentCustomerPreTaxTotal = 0;
            }

            consignment.ConsignmentSupplierPreTaxTotal = (consignment.ConsignmentSupplierGrandTotal ?? 0) - (consignment.ConsignmentSupplierTaxTotal ?? 0);
            if ((consignment.ConsignmentSupplierPreTaxTotal ?? 0) < 0)
            {
                consignment.ConsignmentSupplierPreTaxTotal = 0;
            }
            // Reportable cost is added to the supplier pre-tax total to form the cost side of the
            // margin.
            consignment.ConsignmentSupplierAndReportableTotal = (consignment.ConsignmentSupplierPreTaxTotal ?? 0) + ((consignment.ConsignmentReportableCostPreTaxTotal ?? 0));

            // The margin is stored as a fraction: customer 100 and cost 80 give 0.2. A customer
            // total at or below zero gives 0. A positive customer total with no cost keeps the
            // value 1.
            consignment.ConsignmentMarginPercentage = marginPercentage;
            if ((consignment.ConsignmentCustomerPreTaxTotal ?? 0) > 0 && (consignment.ConsignmentSupplierAndReportableTotal ?? 0) > 0)
            {
                consignment.ConsignmentMarginPercentage = ((consignment.ConsignmentCustomerPreTaxTotal ?? 0) - (consignment.ConsignmentSupplierAndReportableTotal ?? 0)) / (consignment.ConsignmentCustomerPreTaxTotal ?? 0);
            }
            else if ((consignment.ConsignmentCustomerPreTaxTotal ?? 0) <= 0)
            {
                consignment.ConsignmentMarginPercentage = 0;
            }

            // The next action follows a fixed priority. Pickup requests use the pickup booking
            // time or else the consignment date. Other consignments use, in order, the redelivery
            // date, the delivery booking time, the scan-based ETA, the expected delivery date, and
            // finally the consignment date. Dates in the year 2000 or earlier are treated as not
            // set.
            if ((consignment.IsPickupRequest ?? false))
            {
                if (consignment.ConsignmentPickupBookingTime != null && consignment.ConsignmentPickupBookingTime.Value.Year > 2000)
                {
                    // Booking times are moved one second later before use; the redelivery and scan
                    // dates are used as they are.
                    consignment.ConsignmentNextActionDate = consignment.ConsignmentPickupBookingTime.Value.AddSeconds(1);
                    consignment.ConsignmentNextActionType = "PuBooking";
                }
                else
                {
                    consignment.ConsignmentNextActionDate = consignment.ConsignmentDate;
                    consignment.ConsignmentNextActionType = "PickupConDate";
                }
            }
            else if (consignment.ConsignmentRedeliveryDate != null && consignment.ConsignmentRedeliveryDate.Value.Year > 2000)
            {
                consignment.ConsignmentNextActionDate = consignment.ConsignmentRedeliveryDate.Value;
                consignment.ConsignmentNextActionType = "ReDel";
            }
            else if (consignment.ConsignmentBookingDateTime != null && consignment.ConsignmentBookingDateTime.Value.Year>2000)
            {
                consignment.ConsignmentNextActionDate = consignment.ConsignmentBookingDateTime.Value.AddSeconds(1);
                consignment.ConsignmentNextActionType = "DelBooking";
            }
            else if (consignment.ConsignmentEtaBasedOffScans != null && consignment.ConsignmentEtaBasedOffScans.Value >= consignment.ConsignmentDate)
            {
                consignment.ConsignmentNextActionDate = consignment.ConsignmentEtaBasedOffScans.GetValueOrDefault(consignment.ConsignmentDate);
                consignment.ConsignmentNextActionType = "DelBaseScans";
            }
            else if ((consignment.ConsignExpectedDeliveryDateMin != null && consignment.ConsignExpectedDeliveryDateMin.Value >= consignment.ConsignmentDate) ||
                (consignment.ConsignExpectedDeliveryDate != null && consignment.ConsignExpectedDeliveryDate.Value >= consignment.ConsignmentDate))
            {
                // The minimum expected date is taken whenever it has a value, even when only the
                // plain expected date passed the check above.
                consignment.ConsignmentNextActionDate = consignment.ConsignExpectedDeliveryDateMin.GetValueOrDefault(consignment.ConsignExpectedDeliveryDate.GetValueOrDefault(consignment.ConsignmentDate));
                consignment.ConsignmentNextActionType = "DelExpDate";
            }
            else
            {
                consignment.ConsignmentNextActionDate = consignment.ConsignmentDate;
                consignment.ConsignmentNextActionType = "DelConDate";
            }
        }

        /// <summary>
        /// Caches suburb names in the shared suburbLookup. The lock also covers the database load,
        /// so concurrent misses wait for each other. An id with no row, including 0 from a missing
        /// suburb, returns empty text and is not cached, so each such call reaches the database
        /// again.
        /// </summary>
        static string GetSuburb(long idSuburb)
        {
            lock (Consignment.suburbLookup)
            {
				if (Consignment.suburbLookup.ContainsKey(idSuburb))
                {
                    return Consignment.suburbLookup[idSuburb];
                }
                else
                {
                    Suburbs suburb = new Suburbs();
                    if (suburb.LoadByPrimaryKey(idSuburb))
                    {
                        Consignment.suburbLookup.Add(idSuburb, suburb.Suburb);
                        return suburb.Suburb;
                    }
                    else
                    {
                        return String.Empty;
                    }
                }
			}
        }

		/// <summary>
		/// The getter falls back to the integer quantity when the decimal column is null. The
		/// setter keeps the integer column in step, storing 0 when the value is null, zero or
		/// negative.
		/// </summary>
		public override decimal? ConsignmentTotalQtyDecimal
        {
            get
            {
                return base.ConsignmentTotalQtyDecimal ?? (this.ConsignmentTotalQty == null ? (decimal?)null : this.ConsignmentTotalQty.GetValueOrDefault());
            }
            set
            {
                base.ConsignmentTotalQtyDecimal = value;
                if (value <= 0 || value==null)
                {
                    base.ConsignmentTotalQty = 0;
                }
                else
                {
                    // Positive values are floored, so 3.7 stores 3 and 0.5 stores 0.
                    int totalQty = Convert.ToInt32(Math.Floor((double)value));
                    base.ConsignmentTotalQty = totalQty;
                }
            }
        }

        /// <summary>
        /// Shows the base entity's debugger view with its root level hidden, backing the Debug used
        /// by the class's DebuggerDisplay.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}

		/// <summary>
		/// Returns this subclass, so instances made through CreateInstance carry the overridden
		/// Save and property logic.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new Consignment();
		}

/// <summary>
/// Creates a T and copies every current column whose name does not start with id in any casing.
/// Keys and any other id-prefixed columns therefore stay at their defaults. Save() uses this to
/// build copies for other groups and then sets IdConsignment itself.
/// </summary>
public override T Clone<T>()
{
    T clone = Activator.CreateInstance<T>();

    foreach (string column in this.GetCurrentListOfColumns())
    {
        if (!column.ToLower().StartsWith("id")) // if row does not exist in new db new on will be added with same Id :( since stored procedure uses the value if there.
        {
            object value = this.GetColumn(column);
            clone.SetColumn(column, value);
        }
    }
    return clone;
}

/// <summary>
/// Copies the same non-id columns onto an existing entity. Save() uses it to overwrite a copy
/// loaded from another group with this row's current values.
/// </summary>
public void Clone(esEntity entity)
{
    foreach (string column in this.GetCurrentListOfColumns())
    {
        if (!column.ToLower().StartsWith("id")) // if row does not exist in new db new on will be added with same Id :( since stored procedure uses the value if there.
        {
            object value = this.GetColumn(column);
            entity.SetColumn(column, value);
        }
    }
}

#region Overriding Save()
/// <summary>
/// Every save first picks the connection name for this table and its forced group. With
/// lookForOtherTablesToSave off, the row is saved plainly, with no change logging and no timing;
/// the copies built here take that path.
/// </summary>
public override void Save()
{
    base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Consignment", "Save");

    // Captured before base.Save, so the copies can still be treated as new after this row has been
    // saved.
    bool isNew = base.RowState == esDataRowState.Added;
    List<Consignment> restOfTheList = new List<Consignment>();

    if (this.lookForOtherTablesToSave==true)
    {
        // Each other group number gets at most one copy. Modified rows update or create a copy in
        // that group, and added rows always get a fresh clone.
        List<int> otherGroups = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("Consignment", this.forceDatabaseGroup);
        foreach (int grp in otherGroups)
        {
            if (this.RowState == esDataRowState.Modified)
            {
                Consignment newRecord = new Consignment();
                newRecord.ForceDataBaseGroup(grp);
                // A missing copy is built as a new row with the same IdConsignment, with
                // auto-increment turned off so that id is kept. In group 0 a missing copy is
                // skipped instead.
                if (!newRecord.LoadByPrimaryKey(this.IdConsignment))
                {
                    if (grp != 0)
                    {
                        newRecord = this.Clone<Consignment>();
                        newRecord.IdConsignment = this.IdConsignment;
                        newRecord.Meta.Columns.FindByColumnName("IdConsignment").IsAutoIncrement = false;
                        newRecord.ForceDataBaseGroup(grp);
                        newRecord.RowState = esDataRowState.Added; // esDataRowState
                    }
                    else
                    {
                        continue;
                    }
                }
                // Copies must not look for other groups themselves, or each copy would fan out
                // again.
                newRecord.lookForOtherTablesToSave = false;
                this.Clone(newRecord);
                restOfTheList.Add(newRecord);
            }
            else if (this.RowState == esDataRowState.Added)
            {
                // For a new row the id is not known yet, so it is assigned after base.Save below.
                Consignment newRecord = this.Clone<Consignment>();
                newRecord.ForceDataBaseGroup(grp);
                newRecord.lookForOtherTablesToSave = false;
                restOfTheList.Add(newRecord);
            }
        }
    }
    else
    {
        
        base.Save();
        return;
    }

    DateTime before = DateTime.UtcNow;
    List<LoggingBase> changed = new List<LoggingBase>();
    // Changes are gathered before base.Save so they describe the pending values, and they are
    // handed to DataLog only when something changed.
    LogChanges(changed);
    SetSearchText();
    base.Save();
    if (changed.Count > 0)
    {
        DataLog.ProcessLog(changed);
    }
    DateTime after = DateTime.UtcNow;
    // The timing covers change logging, search text, the save itself and log processing.
    LogDatabasePerformance(before, after, QueryTypes.Save, 1, this.Query.es.LastQuery);

    // Copies are saved after this row, so new copies can take the id this row was just given.
    foreach (Consignment con in restOfTheList)
    {
        if (isNew)
        {
            con.IdConsignment = this.IdConsignment;
            con.Meta.Columns.FindByColumnName("IdConsignment").IsAutoIncrement = false;
        }
        con.Save();
    }
}
#endregion Overriding Save()

        /// <summary>
        /// Called from Save() between change logging and base.Save. It returns at once for rows
        /// that are neither added nor modified.
        /// </summary>
        internal void SetSearchText()
        {
            if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
            {
                return;
            }
            string searchStr = String.Empty;
        }
	}
}
