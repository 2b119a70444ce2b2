/*
 * Maps a Consignment property name to the full .NET type name of the value that column holds,
 * returned as text such as "System.Int64". It does this with a single switch whose labels are
 * built with nameof, so each label matches a property name exactly and follows it if the property
 * is renamed. A name that matches no label yields an empty string rather than null or an
 * exception. The method reads no instance fields, so it returns the same answer on any
 * Consignment, whether or not that instance holds data.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;


namespace BusinessObjects
{
	public partial class Consignment : esConsignment
	{
		/// <summary>
		/// Every case returns one of six names, which are System.Int64, System.Int32,
		/// System.String, System.DateTime, System.Boolean and System.Decimal. The default case
		/// returns an empty string. The names use the Type.FullName form, so
		/// Type.GetType("System.Decimal") resolves a result back to a Type. The strings say nothing
		/// about nullability, so a DateTime column is reported as "System.DateTime" with no mark of
		/// whether it may be empty.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			// A switch on a string compares ordinally and case-sensitively. For example,
			// "IdClient" returns "System.Int64", but "idclient" or "IdClient " (with a trailing
			// space) reaches the default case. A null columnName matches no label and also reaches
			// the default case. The compiler rejects two identical constant labels, so each
			// property name can appear only once here. A second case for a name that already has
			// one will not compile.
			switch (columnName)
			{
				// The identifier keys are 64-bit. A caller building a value for them from an int
				// has to widen it, so 42 becomes 42L, or a type comparison against "System.Int64"
				// will fail.
				case nameof(IdConsignment): return "System.Int64";
				case nameof(IdClient): return "System.Int64";
				case nameof(ConsignExpectedDeliveryDate): return "System.DateTime";
				case nameof(ConsignmentDate): return "System.DateTime";
				case nameof(ConsignmentCreatedDate): return "System.DateTime";
				case nameof(ConsignmentCreatedBy): return "System.String";
				case nameof(SenderName): return "System.String";
				case nameof(SenderAddress): return "System.String";
				case nameof(SenderAddress2): return "System.String";
				case nameof(SenderIdSuburb): return "System.Int64";
				case nameof(ReceiverName): return "System.String";
				case nameof(ReceiverAddress): return "System.String";
				case nameof(ReceiverAddress2): return "System.String";
				case nameof(ReceiverIdSuburb): return "System.Int64";
				case nameof(SenderReference): return "System.String";
				case nameof(ReceiverReference): return "System.String";
				case nameof(SpecialInstructions): return "System.String";
				case nameof(ConsignmentNumber): return "System.String";
				case nameof(ConsignmentCrc): return "System.String";
				// ConsignmentStatus and ConsignmentSubStatus are reported as text, while
				// ConsignmentServiceStatus a few lines below is reported as System.Int32. Code
				// that treats every status column alike will get different types back.
				case nameof(ConsignmentStatus): return "System.String";
				case nameof(ConsignmentHighLevelCrc): return "System.String";
				case nameof(ConsignmentSubStatus): return "System.String";
				case nameof(ConsignmentRemoteUniqueId): return "System.String";
				case nameof(CustomerName): return "System.String";
				case nameof(ConsignmentServiceStatus): return "System.Int32";
				case nameof(HeadportFromIdZone): return "System.Int64";
				case nameof(HeadportToIdZone): return "System.Int64";
				// IsPickupRequest is the first Boolean column in the list. Like the later flags,
				// it is reported as "System.Boolean" and not as an integer, even where the stored
				// value might be a bit.
				case nameof(IsPickupRequest): return "System.Boolean";
				case nameof(ConsignmentCreatedIdUser): return "System.Int64";
				case nameof(SenderIdAddressPoint): return "System.Int64";
				case nameof(ReceiverIdAddressPoint): return "System.Int64";
				case nameof(ConsignmentBookingDateTime): return "System.DateTime";
				case nameof(ConsignmentHasHadShortDel): return "System.Boolean";
				case nameof(ConsignmentHasHadCardLeft): return "System.Boolean";
				// ConsignmentIdImportRule is a 64-bit key, while ConsignmentImportForceAssignment
				// on the next lines is text.
				case nameof(ConsignmentIdImportRule): return "System.Int64";
				case nameof(ConsignmentLastMainStatusChange): return "System.DateTime";
				case nameof(ConsignmentImportForceAssignment): return "System.String";
				case nameof(ConsignmentSenderContact): return "System.String";
				case nameof(ConsignmentSenderPhone): return "System.String";
				case nameof(ConsignmentReceiverContact): return "System.String";
				case nameof(ConsignmentReceiverPhone): return "System.String";
				case nameof(ConsignCustomerIdClient): return "System.Int64";
				case nameof(ConsignmentIsSubconsignment): return "System.Boolean";
				case nameof(ConsignmentDangerousGoodsNote): return "System.String";
				case nameof(ConsignmentLengthUnitOfMeasure): return "System.String";
				case nameof(PickupSpecialInstructions): return "System.String";
				case nameof(ConsignmentDriverPopupAlert): return "System.String";
				case nameof(PickupDriverPopupAlert): return "System.String";
				// Quantity and weight totals are reported as System.Int32 and only cubic is
				// System.Decimal. A value such as 12.5 matches the cubic column's type, but a
				// weight reported as Int32 holds only whole numbers, so 12.5 would have to become
				// 12 or 13 first.
				case nameof(ConsignmentTotalQty): return "System.Int32";
				case nameof(ConsignmentTotalWeight): return "System.Int32";
				case nameof(ConsignmentTotalCubic): return "System.Decimal";
				case nameof(ConsignExpectedFirstScanDate): return "System.DateTime";
				case nameof(ConsignmentOtherReferences): return "System.String";
				case nameof(ConsignmentBookingReference): return "System.String";
				case nameof(ConsignmentPickupBookingTime): return "System.DateTime";
				case nameof(ConsignmentPickupBookingReference): return "System.String";
				case nameof(ConsignmentTotalWeightOverride): return "System.Int32";
				case nameof(ConsignmentSenderEmail): return "System.String";
				case nameof(ConsignmentReceiverEmail): return "System.String";
				case nameof(ConsignmentWeightUomDisplaySummary): return "System.String";
				case nameof(ConsignmentExportCheckReq): return "System.Boolean";
				case nameof(ConsignmentBookingDateTimeIdTimeZone): return "System.Int64";
				case nameof(ConsignmentPickupBookingTimeIdTimeZone): return "System.Int64";
				case nameof(ConsignmentCreatedType): return "System.Int32";
				case nameof(ConsignmentFirstScansCompletedDate): return "System.DateTime";
				case nameof(ConsignmentPickupCompleteDate): return "System.DateTime";
				case nameof(ConsignmentDeliveryFirstCompleteDate): return "System.DateTime";
				case nameof(ConsignmentDeliveryFirstCompleteType): return "System.String";
				case nameof(ConsignmentExportCheckReqReason): return "System.Int32";
				// The "Orginal" columns mirror the types of the totals above them: quantity and
				// weight are Int32, and cubic is Decimal. The labels must be spelled exactly as
				// the properties are, because nameof takes the identifier as written.
				case nameof(ConsignmentTotalQtyOrginal): return "System.Int32";
				case nameof(ConsignmentTotalWeightOrginal): return "System.Int32";
				case nameof(ConsignmentTotalCubicOrginal): return "System.Decimal";
				case nameof(ConsignmentDescDisplaySummary): return "System.String";
				case nameof(ConsignmentServiceType): return "System.String";
				case nameof(ConsignmentPickupArrivalTime): return "System.DateTime";
				case nameof(ConsignmentExportCheckReqDateTime): return "System.DateTime";
				case nameof(ConsignmentApiImportTag): return "System.String";
				case nameof(LinkedIdManifest): return "System.Int64";
				case nameof(ConsignExpectedDeliveryDateSetViaImport): return "System.Boolean";
				case nameof(ConsignExpectedFirstScanDateSetViaImport): return "System.Boolean";
				case nameof(ConsignLatestPickupEta): return "System.DateTime";
				case nameof(ConsignLatestDeliveryEta): return "System.DateTime";
				case nameof(ConsignmentPickupCloseTime): return "System.DateTime";
				case nameof(ConsignmentDeliveryCloseTime): return "System.DateTime";
				case nameof(ConsignmentPriceCheck): return "System.Boolean";
				// Customer and supplier money totals are all reported as System.Decimal, so they
				// keep fractional cents without binary rounding.
				case nameof(ConsignmentCustomerBaseTotal): return "System.Decimal";
				case nameof(ConsignmentCustomerAdditionalServiceTotal): return "System.Decimal";
				case nameof(ConsignmentCustomerLevyTotal): return "System.Decimal";
				case nameof(ConsignmentCustomerTaxTotal): return "System.Decimal";
				case nameof(ConsignmentCustomerGrandTotal): return "System.Decimal";
				case nameof(ConsignmentSupplierBaseTotal): return "System.Decimal";
				case nameof(ConsignmentSupplierAdditionalServiceTotal): return "System.Decimal";
				case nameof(ConsignmentSupplierLevyTotal): return "System.Decimal";
				case nameof(ConsignmentSupplierTaxTotal): return "System.Decimal";
				case nameof(ConsignmentSupplierGrandTotal): return "System.Decimal";
				case nameof(ConsignmentIsPointToPoint): return "System.Boolean";
				// Distance and time values used for rating are Decimal, not DateTime or TimeSpan.
				// A time here is a number, such as 1.5, and not a clock value.
				case nameof(ConsignmentDistanceForRating): return "System.Decimal";
				case nameof(ConsignmentTimeForRating): return "System.Decimal";
				case nameof(ConsignmentAgentPickupDistanceForRating): return "System.Decimal";
				case nameof(ConsignmentAgentPickupTimeForRating): return "System.Decimal";
				case nameof(ConsignmentAgentDeliveryDistanceForRating): return "System.Decimal";
				case nameof(ConsignmentAgentDeliveryTimeForRating): return "System.Decimal";
				case nameof(ConsignmentIdDangerousGoods): return "System.Int64";
				// The single dangerous-goods key above is Int64, but the multi variant is reported
				// as System.String, so it cannot be converted with the same code path as the
				// single key.
				case nameof(ConsignmentIdDangerousGoodsMulti): return "System.String";
				case nameof(IdQuote): return "System.Int64";
				case nameof(ConsignmentExportCheckTriggerFromImportRule): return "System.String";
				case nameof(ConsignmentGeneralNote): return "System.String";
				case nameof(ConsignmentOrderSummary): return "System.String";
				case nameof(ConsignmentTotalCubicCustCharge): return "System.Decimal";
				case nameof(ConsignmentTotalWeightCustCharge): return "System.Int32";
				// ConsignmentTotalQtyDecimal is reported as Decimal, while ConsignmentTotalQty is
				// Int32. Asking for one name or the other gives different type strings.
				case nameof(ConsignmentTotalQtyDecimal): return "System.Decimal";
				case nameof(ConsignmentUniqueItemScanCount): return "System.Int32";
				case nameof(ConsignmentPrintReq): return "System.Boolean";
				case nameof(ConsignmentFirstPrint): return "System.DateTime";
				case nameof(ConsignmentLabelRouteZone): return "System.String";
				case nameof(ConsignmentRouteScanZone): return "System.String";
				case nameof(ConsignmentAutoAllocateZone): return "System.String";
				// ConsignmentPrePaid is reported as text, not Boolean, so a caller should not
				// parse it as true or false from its type alone.
				case nameof(ConsignmentPrePaid): return "System.String";
				case nameof(ConsignmentParentIdConsignment): return "System.Int64";
				// The taxi stop count is Int32, while the taxi distance and time columns that
				// follow are Decimal.
				case nameof(ConsignmentTaxiStopCount): return "System.Int32";
				case nameof(ConsignmentOtherReferences2): return "System.String";
				case nameof(ConsignmentTaxiPreStartDistance): return "System.Decimal";
				case nameof(ConsignmentTaxiPreStartTime): return "System.Decimal";
				case nameof(ConsignmentTaxiPostEndDistance): return "System.Decimal";
				case nameof(ConsignmentTaxiPostEndTime): return "System.Decimal";
				case nameof(ConsignmentTaxiFirstToLastDistance): return "System.Decimal";
				case nameof(ConsignmentTaxiFirstToLastTime): return "System.Decimal";
				case nameof(ConsignmentTaxiIncPreStart): return "System.Boolean";
				case nameof(ConsignmentTaxiIncPostEnd): return "System.Boolean";
				case nameof(ConsignmentBiCrc): return "System.String";
				case nameof(ConsignmentLabelRouteFromZone): return "System.String";
				case nameof(ConsignmentRouteScanFromZone): return "System.String";
				case nameof(ConsignmentAutoAllocateFromZone): return "System.String";
				case nameof(ConsignmentCustomerPriceFromZone): return "System.String";
				case nameof(ConsignmentCustomerPriceToZone): return "System.String";
				case nameof(ConsignmentBookingRequiredReportableOnly): return "System.Boolean";
				case nameof(ConsignmentStatusSummary): return "System.String";
				// The weight captured before the weight and cube check is reported as Decimal,
				// although ConsignmentTotalWeight is Int32. Copying one into the other means a
				// conversion that can drop a fraction, for example 10.4 becoming 10.
				case nameof(ConsignmentTotalWeightPreCheckWeightCube): return "System.Decimal";
				case nameof(ConsignmentTotalCubicPreCheckWeightCube): return "System.Decimal";
				case nameof(ConsignmentCustomerBaseTotalPreCheckWeightCube): return "System.Decimal";
				case nameof(ConsignmentCheckWeightCubePerformed): return "System.Boolean";
				case nameof(ConsignmentDeliveredInFullOnTime): return "System.Boolean";
				// The DIFOT exception column is an Int32 code, while its comment is text and its
				// review flag is Boolean.
				case nameof(ConsignmentDifotException): return "System.Int32";
				case nameof(ConsignmentDifotComment): return "System.String";
				case nameof(ConsignmentDifotReviewComplete): return "System.Boolean";
				case nameof(ConsignmentInternalPickupMemo): return "System.String";
				case nameof(ConsignmentReportableCostPreTaxTotal): return "System.Decimal";
				case nameof(ConsignmentCustomerPreTaxTotal): return "System.Decimal";
				case nameof(ConsignmentSupplierPreTaxTotal): return "System.Decimal";
				case nameof(ConsignmentSupplierAndReportableTotal): return "System.Decimal";
				case nameof(ConsignmentMarginPercentage): return "System.Decimal";
				case nameof(ConsignmentReportableCostPreTaxTotalOperational): return "System.Decimal";
				case nameof(ConsignmentReportableCostPreTaxTotalRunsheet): return "System.Decimal";
				case nameof(ConsignmentReportableCostPreTaxTotalLinehaul): return "System.Decimal";
				case nameof(ConsignmentCustomerAutoPriceInvoice): return "System.String";
				case nameof(ConsignmentPickupAutoPriceInvoice): return "System.String";
				case nameof(ConsignmentDeliveryAutoPriceInvoice): return "System.String";
				case nameof(ConsignmentCustomerManualPriceInvoice): return "System.String";
				case nameof(ConsignmentSupplierManualPriceInvoice): return "System.String";
				// ConsignmentPerformBackgroudTask is reported as Int32, not Boolean. The label
				// keeps the property's spelling as it stands.
				case nameof(ConsignmentPerformBackgroudTask): return "System.Int32";
				case nameof(ConsignmentSenderLocationType): return "System.Int32";
				case nameof(ConsignmentReceiverLocationType): return "System.Int32";
				case nameof(ConsignmentTotalPodMinutesOnSite): return "System.Decimal";
				case nameof(ConsignmentExportCheckReqReason2): return "System.Int32";
				case nameof(ConsignmentExportCheckReqReason3): return "System.Int32";
				// The onforward contact columns are text, and only OnforwardIdSuburb is a 64-bit
				// key.
				case nameof(OnforwardName): return "System.String";
				case nameof(OnforwardAddress1): return "System.String";
				case nameof(OnforwardAddress2): return "System.String";
				case nameof(OnforwardContactName): return "System.String";
				case nameof(OnforwardContactPhone): return "System.String";
				case nameof(OnforwardContactEmail): return "System.String";
				case nameof(OnforwardIdSuburb): return "System.Int64";
				case nameof(ConsignmentCheapestCostExTaxOnCreation): return "System.Decimal";
				case nameof(ConsignmentNextActionDate): return "System.DateTime";
				case nameof(ConsignmentNextActionType): return "System.String";
				// ConsignmentPriceOfferedOnCreationDto is reported as System.String, so whatever
				// it holds is handled as text by anything that goes by this type name.
				case nameof(ConsignmentPriceOfferedOnCreationDto): return "System.String";
				case nameof(ConsignmentTransitTimeText): return "System.String";
				case nameof(ConsignExpectedDeliveryDateMin): return "System.DateTime";
				case nameof(ConsignmentEtaBasedOffScans): return "System.DateTime";
				case nameof(ConsignmentPriceCheckUrgent): return "System.Boolean";
				case nameof(ConsignmentSupplierPreImportPreTaxTotal): return "System.Decimal";
				case nameof(ConsignmentCustomerPreImportPreTaxTotal): return "System.Decimal";
				case nameof(ConsignmentCurrentAssignedIdUser): return "System.Int64";
				case nameof(ConsignmentCurrentAssignedAgentIdClient): return "System.Int64";
				case nameof(ConsignmentRedeliveryDate): return "System.DateTime";
				case nameof(ConsignmentPickupBookingTimeTo): return "System.DateTime";
				case nameof(ConsignmentBookingDateTimeTo): return "System.DateTime";
				// The three export-check user keys and the expected-assignment user and agent keys
				// are all Int64, matching the other user and client keys above.
				case nameof(ConsignmentExportCheckReqIdUser): return "System.Int64";
				case nameof(ConsignmentExportCheckReqIdUser2): return "System.Int64";
				case nameof(ConsignmentExportCheckReqIdUser3): return "System.Int64";
				case nameof(ExpectedAssignmentIdUser): return "System.Int64";
				case nameof(ExpectedAssignmentIdAgent): return "System.Int64";
				case nameof(ExpectedAssignmentRuleName): return "System.String";
				case nameof(ConsignmentVip): return "System.Boolean";
				case nameof(ConsignmentItemRefSummary): return "System.String";
				case nameof(ConsignmentOriginalReceiverAddress): return "System.String";
				case nameof(ConsignmentOriginalSenderAddress): return "System.String";
				case nameof(ConsignmentSignatureRequired): return "System.Boolean";
				case nameof(ConsignmentContainsLarge): return "System.Boolean";
				case nameof(ConsignmentServiceTypeSub): return "System.String";
				case nameof(ConsignmentTotalPodMinutesOnSitePickup): return "System.Decimal";
				// ConsignmentRedeliveryDateSetVia is an Int32, while the redelivery date itself is
				// a DateTime.
				case nameof(ConsignmentRedeliveryDateSetVia): return "System.Int32";
				// ConsignmentOnHold is reported as System.String, not System.Boolean, so a caller
				// choosing a parser from this result will treat it as text.
				case nameof(ConsignmentOnHold): return "System.String";
				// The start and end times for rating are DateTime, unlike the Decimal
				// time-for-rating values above. A duration must be computed from these two, not
				// read from them.
				case nameof(ConsignmentTimeStartForRating): return "System.DateTime";
				case nameof(ConsignmentTimeEndForRating): return "System.DateTime";
				case nameof(ConsignmentOverrideCustomerEmail): return "System.String";
				case nameof(ConsignmentThirdPartyChargeCode): return "System.String";
				// The geofence on-site minute totals are Decimal, like the other POD on-site
				// minute totals.
				case nameof(ConsignmentTotalPodMinutesOnSitePuGeofence): return "System.Decimal";
				case nameof(ConsignmentTotalPodMinutesOnSiteDelGeofence): return "System.Decimal";
				// Any name not listed, including null, a differently cased name or a property that
				// has no label here, returns an empty string. Callers should test with
				// string.IsNullOrEmpty rather than against null, and Type.GetType cannot resolve
				// that result to a type.
				default: return "";
			}
		}
	}
}
