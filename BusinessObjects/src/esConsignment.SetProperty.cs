/*
 * Sets one field of a consignment entity by its property name, accepting either text or an
 * already-typed value. The name is first looked up in the entity's column metadata. If it is
 * found, a null or string value is handed to the same-named member of str. Any other value is
 * assigned through the typed property only when its runtime type matches exactly, and
 * OnPropertyChanged is then called. Names unknown to the metadata fall back to the base entity's
 * ContainsColumn and SetColumn, and any other name throws.
 */
using System;
using System.Data.Common;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	abstract public partial class esConsignment : esEntity
	{
		/// <summary>
		/// The outcome depends first on name. A metadata property name is dispatched through one of
		/// two switches, a name the base reports as a column is written with SetColumn, and any
		/// other name throws. Both switches compare strings exactly and case-sensitively, so a name
		/// that FindByPropertyName returns a column for but that differs from every label lands in
		/// a default and changes nothing. Because value is declared as object, only its runtime
		/// type matters for the routing; its static type at the call site plays no part.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			
			// The metadata lookup runs before either switch, so a case label only takes effect
			// when FindByPropertyName also returns a column for that same name. Adding a case
			// below without a matching metadata entry sends that name to the ContainsColumn
			// fallback instead. A null result is the only signal this method uses to decide that
			// the name is not a mapped property.
			esColumnMetadata column = this.Meta.Columns.FindByPropertyName(name);
			// The column found is used purely as a gate. Its contents are never read below, and
			// the branch chosen inside depends on the type of value, not on any property of the
			// column.
			if (column != null)
			{
				// Null and strings share this branch, so clearing a field always goes through str
				// rather than through the typed properties. For example, SetProperty("IdClient",
				// null) reaches the IdClient string case and passes a null string to str.IdClient,
				// while SetProperty("IdClient", 7L) skips this branch and lands in the typed
				// switch. Because null is caught here, the typed branch below only ever receives
				// non-null values, and none of its casts unbox null.
				if (value == null || value is System.String)
				{
					// Every case in this switch has the same shape: cast the value to string and
					// assign it to the member of str with the same name as the case. A name the
					// metadata knows but that has no label here falls to default and is ignored,
					// with no exception and no call to OnPropertyChanged.
					switch (name)
					{
						#region String Cases
						// The string cases make no call to OnPropertyChanged in this method,
						// unlike every typed case below. The cast to string cannot throw here,
						// because the enclosing test has already confirmed that the value is null
						// or a System.String.
						case "IdConsignment": str.IdConsignment = (string)value; break;
						// A textual id such as "7" is not converted to a number in this method. It
						// reaches str.IdClient as the string "7", whereas a boxed long 7L would be
						// assigned to the typed IdClient property instead.
						case "IdClient": str.IdClient = (string)value; break;
						// Date-valued columns such as this one take their text unchanged at this
						// point. No parsing or validation happens in this method, so whatever
						// string the caller supplies reaches str.ConsignExpectedDeliveryDate
						// exactly as given.
						case "ConsignExpectedDeliveryDate": str.ConsignExpectedDeliveryDate = (string)value; break;
						case "ConsignmentDate": str.ConsignmentDate = (string)value; break;
						case "ConsignmentCreatedDate": str.ConsignmentCreatedDate = (string)value; break;
						case "ConsignmentCreatedBy": str.ConsignmentCreatedBy = (string)value; break;
						// SenderName is one of the names that appear only in this string switch
						// and have no typed case below. Text such as "Warehouse A" is assigned
						// here. A non-string value for the same name skips this branch and reaches
						// the typed switch's default, where nothing is written.
						case "SenderName": str.SenderName = (string)value; break;
						case "SenderAddress": str.SenderAddress = (string)value; break;
						case "SenderAddress2": str.SenderAddress2 = (string)value; break;
						case "SenderIdSuburb": str.SenderIdSuburb = (string)value; break;
						case "ReceiverName": str.ReceiverName = (string)value; break;
						case "ReceiverAddress": str.ReceiverAddress = (string)value; break;
						case "ReceiverAddress2": str.ReceiverAddress2 = (string)value; break;
						case "ReceiverIdSuburb": str.ReceiverIdSuburb = (string)value; break;
						case "SenderReference": str.SenderReference = (string)value; break;
						case "ReceiverReference": str.ReceiverReference = (string)value; break;
						case "SpecialInstructions": str.SpecialInstructions = (string)value; break;
						case "ConsignmentNumber": str.ConsignmentNumber = (string)value; break;
						// ConsignmentCrc, like ConsignmentStatus beside it, exists only as a
						// string case. Text is therefore the only input this method stores for
						// either name; passing a number for either ends in the typed default with
						// no assignment.
						case "ConsignmentCrc": str.ConsignmentCrc = (string)value; break;
						case "ConsignmentStatus": str.ConsignmentStatus = (string)value; break;
						case "ConsignmentHighLevelCrc": str.ConsignmentHighLevelCrc = (string)value; break;
						case "ConsignmentSubStatus": str.ConsignmentSubStatus = (string)value; break;
						case "ConsignmentRemoteUniqueId": str.ConsignmentRemoteUniqueId = (string)value; break;
						case "CustomerName": str.CustomerName = (string)value; break;
						case "ConsignmentServiceStatus": str.ConsignmentServiceStatus = (string)value; break;
						case "HeadportFromIdZone": str.HeadportFromIdZone = (string)value; break;
						case "HeadportToIdZone": str.HeadportToIdZone = (string)value; break;
						// Boolean columns accept text through this path.
						// SetProperty("IsPickupRequest", "true") assigns the string "true" to
						// str.IsPickupRequest, whereas SetProperty("IsPickupRequest", true) goes
						// to the typed case and assigns the boxed bool directly. Only the typed
						// route calls OnPropertyChanged within this method.
						case "IsPickupRequest": str.IsPickupRequest = (string)value; break;
						case "ConsignmentCreatedIdUser": str.ConsignmentCreatedIdUser = (string)value; break;
						case "SenderIdAddressPoint": str.SenderIdAddressPoint = (string)value; break;
						case "ReceiverIdAddressPoint": str.ReceiverIdAddressPoint = (string)value; break;
						// Booking date-times given as text keep whatever format the caller chose,
						// because this case neither parses nor reformats them. The typed
						// ConsignmentBookingDateTime case below is reached only by a boxed
						// System.DateTime.
						case "ConsignmentBookingDateTime": str.ConsignmentBookingDateTime = (string)value; break;
						case "ConsignmentHasHadShortDel": str.ConsignmentHasHadShortDel = (string)value; break;
						case "ConsignmentHasHadCardLeft": str.ConsignmentHasHadCardLeft = (string)value; break;
						case "ConsignmentIdImportRule": str.ConsignmentIdImportRule = (string)value; break;
						case "ConsignmentLastMainStatusChange": str.ConsignmentLastMainStatusChange = (string)value; break;
						case "ConsignmentImportForceAssignment": str.ConsignmentImportForceAssignment = (string)value; break;
						case "ConsignmentSenderContact": str.ConsignmentSenderContact = (string)value; break;
						case "ConsignmentSenderPhone": str.ConsignmentSenderPhone = (string)value; break;
						case "ConsignmentReceiverContact": str.ConsignmentReceiverContact = (string)value; break;
						case "ConsignmentReceiverPhone": str.ConsignmentReceiverPhone = (string)value; break;
						case "ConsignCustomerIdClient": str.ConsignCustomerIdClient = (string)value; break;
						case "ConsignmentIsSubconsignment": str.ConsignmentIsSubconsignment = (string)value; break;
						case "ConsignmentDangerousGoodsNote": str.ConsignmentDangerousGoodsNote = (string)value; break;
						case "ConsignmentLengthUnitOfMeasure": str.ConsignmentLengthUnitOfMeasure = (string)value; break;
						case "PickupSpecialInstructions": str.PickupSpecialInstructions = (string)value; break;
						case "ConsignmentDriverPopupAlert": str.ConsignmentDriverPopupAlert = (string)value; break;
						case "PickupDriverPopupAlert": str.PickupDriverPopupAlert = (string)value; break;
						// Numeric totals can arrive here as text too.
						// SetProperty("ConsignmentTotalQty", "12") writes "12" to
						// str.ConsignmentTotalQty, while a boxed int 12 is assigned to the typed
						// property. A boxed long 12L gets neither assignment, because it is not a
						// string and it fails the Int32 test in the typed case.
						case "ConsignmentTotalQty": str.ConsignmentTotalQty = (string)value; break;
						case "ConsignmentTotalWeight": str.ConsignmentTotalWeight = (string)value; break;
						case "ConsignmentTotalCubic": str.ConsignmentTotalCubic = (string)value; break;
						case "ConsignExpectedFirstScanDate": str.ConsignExpectedFirstScanDate = (string)value; break;
						case "ConsignmentOtherReferences": str.ConsignmentOtherReferences = (string)value; break;
						case "ConsignmentBookingReference": str.ConsignmentBookingReference = (string)value; break;
						case "ConsignmentPickupBookingTime": str.ConsignmentPickupBookingTime = (string)value; break;
						case "ConsignmentPickupBookingReference": str.ConsignmentPickupBookingReference = (string)value; break;
						case "ConsignmentTotalWeightOverride": str.ConsignmentTotalWeightOverride = (string)value; break;
						case "ConsignmentSenderEmail": str.ConsignmentSenderEmail = (string)value; break;
						case "ConsignmentReceiverEmail": str.ConsignmentReceiverEmail = (string)value; break;
						case "ConsignmentWeightUomDisplaySummary": str.ConsignmentWeightUomDisplaySummary = (string)value; break;
						case "ConsignmentExportCheckReq": str.ConsignmentExportCheckReq = (string)value; break;
						case "ConsignmentBookingDateTimeIdTimeZone": str.ConsignmentBookingDateTimeIdTimeZone = (string)value; break;
						case "ConsignmentPickupBookingTimeIdTimeZone": str.ConsignmentPickupBookingTimeIdTimeZone = (string)value; break;
						case "ConsignmentCreatedType": str.ConsignmentCreatedType = (string)value; break;
						// Completion dates given as text go to str like every other name in this
						// switch. The typed case for the same name accepts only a DateTime, so the
						// choice of branch decides which member receives the value.
						case "ConsignmentFirstScansCompletedDate": str.ConsignmentFirstScansCompletedDate = (string)value; break;
						case "ConsignmentPickupCompleteDate": str.ConsignmentPickupCompleteDate = (string)value; break;
						case "ConsignmentDeliveryFirstCompleteDate": str.ConsignmentDeliveryFirstCompleteDate = (string)value; break;
						case "ConsignmentDeliveryFirstCompleteType": str.ConsignmentDeliveryFirstCompleteType = (string)value; break;
						case "ConsignmentExportCheckReqReason": str.ConsignmentExportCheckReqReason = (string)value; break;
						case "ConsignmentTotalQtyOrginal": str.ConsignmentTotalQtyOrginal = (string)value; break;
						case "ConsignmentTotalWeightOrginal": str.ConsignmentTotalWeightOrginal = (string)value; break;
						case "ConsignmentTotalCubicOrginal": str.ConsignmentTotalCubicOrginal = (string)value; break;
						case "ConsignmentDescDisplaySummary": str.ConsignmentDescDisplaySummary = (string)value; break;
						case "ConsignmentServiceType": str.ConsignmentServiceType = (string)value; break;
						case "ConsignmentPickupArrivalTime": str.ConsignmentPickupArrivalTime = (string)value; break;
						case "ConsignmentExportCheckReqDateTime": str.ConsignmentExportCheckReqDateTime = (string)value; break;
						case "ConsignmentApiImportTag": str.ConsignmentApiImportTag = (string)value; break;
						// Identifier columns such as LinkedIdManifest follow the same routing.
						// Passing null here is the only way this method clears such an id, because
						// a null value can never reach the typed LinkedIdManifest case.
						case "LinkedIdManifest": str.LinkedIdManifest = (string)value; break;
						case "ConsignExpectedDeliveryDateSetViaImport": str.ConsignExpectedDeliveryDateSetViaImport = (string)value; break;
						case "ConsignExpectedFirstScanDateSetViaImport": str.ConsignExpectedFirstScanDateSetViaImport = (string)value; break;
						case "ConsignLatestPickupEta": str.ConsignLatestPickupEta = (string)value; break;
						case "ConsignLatestDeliveryEta": str.ConsignLatestDeliveryEta = (string)value; break;
						case "ConsignmentPickupCloseTime": str.ConsignmentPickupCloseTime = (string)value; break;
						case "ConsignmentDeliveryCloseTime": str.ConsignmentDeliveryCloseTime = (string)value; break;
						case "ConsignmentPriceCheck": str.ConsignmentPriceCheck = (string)value; break;
						case "ConsignmentCustomerBaseTotal": str.ConsignmentCustomerBaseTotal = (string)value; break;
						case "ConsignmentCustomerAdditionalServiceTotal": str.ConsignmentCustomerAdditionalServiceTotal = (string)value; break;
						case "ConsignmentCustomerLevyTotal": str.ConsignmentCustomerLevyTotal = (string)value; break;
						case "ConsignmentCustomerTaxTotal": str.ConsignmentCustomerTaxTotal = (string)value; break;
						case "ConsignmentCustomerGrandTotal": str.ConsignmentCustomerGrandTotal = (string)value; break;
						case "ConsignmentSupplierBaseTotal": str.ConsignmentSupplierBaseTotal = (string)value; break;
						case "ConsignmentSupplierAdditionalServiceTotal": str.ConsignmentSupplierAdditionalServiceTotal = (string)value; break;
						case "ConsignmentSupplierLevyTotal": str.ConsignmentSupplierLevyTotal = (string)value; break;
						case "ConsignmentSupplierTaxTotal": str.ConsignmentSupplierTaxTotal = (string)value; break;
						case "ConsignmentSupplierGrandTotal": str.ConsignmentSupplierGrandTotal = (string)value; break;
						case "ConsignmentIsPointToPoint": str.ConsignmentIsPointToPoint = (string)value; break;
						case "ConsignmentDistanceForRating": str.ConsignmentDistanceForRating = (string)value; break;
						case "ConsignmentTimeForRating": str.ConsignmentTimeForRating = (string)value; break;
						case "ConsignmentAgentPickupDistanceForRating": str.ConsignmentAgentPickupDistanceForRating = (string)value; break;
						case "ConsignmentAgentPickupTimeForRating": str.ConsignmentAgentPickupTimeForRating = (string)value; break;
						case "ConsignmentAgentDeliveryDistanceForRating": str.ConsignmentAgentDeliveryDistanceForRating = (string)value; break;
						case "ConsignmentAgentDeliveryTimeForRating": str.ConsignmentAgentDeliveryTimeForRating = (string)value; break;
						case "ConsignmentIdDangerousGoods": str.ConsignmentIdDangerousGoods = (string)value; break;
						// ConsignmentIdDangerousGoodsMulti has only this string case, while its
						// neighbour ConsignmentIdDangerousGoods has both a string case and a typed
						// case. A boxed long therefore sets the single-value column but is dropped
						// for the Multi one.
						case "ConsignmentIdDangerousGoodsMulti": str.ConsignmentIdDangerousGoodsMulti = (string)value; break;
						case "IdQuote": str.IdQuote = (string)value; break;
						case "ConsignmentExportCheckTriggerFromImportRule": str.ConsignmentExportCheckTriggerFromImportRule = (string)value; break;
						case "ConsignmentGeneralNote": str.ConsignmentGeneralNote = (string)value; break;
						case "ConsignmentOrderSummary": str.ConsignmentOrderSummary = (string)value; break;
						case "ConsignmentTotalCubicCustCharge": str.ConsignmentTotalCubicCustCharge = (string)value; break;
						case "ConsignmentTotalWeightCustCharge": str.ConsignmentTotalWeightCustCharge = (string)value; break;
						case "ConsignmentTotalQtyDecimal": str.ConsignmentTotalQtyDecimal = (string)value; break;
						case "ConsignmentUniqueItemScanCount": str.ConsignmentUniqueItemScanCount = (string)value; break;
						case "ConsignmentPrintReq": str.ConsignmentPrintReq = (string)value; break;
						case "ConsignmentFirstPrint": str.ConsignmentFirstPrint = (string)value; break;
						case "ConsignmentLabelRouteZone": str.ConsignmentLabelRouteZone = (string)value; break;
						case "ConsignmentRouteScanZone": str.ConsignmentRouteScanZone = (string)value; break;
						case "ConsignmentAutoAllocateZone": str.ConsignmentAutoAllocateZone = (string)value; break;
						case "ConsignmentPrePaid": str.ConsignmentPrePaid = (string)value; break;
						case "ConsignmentParentIdConsignment": str.ConsignmentParentIdConsignment = (string)value; break;
						case "ConsignmentTaxiStopCount": str.ConsignmentTaxiStopCount = (string)value; break;
						case "ConsignmentOtherReferences2": str.ConsignmentOtherReferences2 = (string)value; break;
						case "ConsignmentTaxiPreStartDistance": str.ConsignmentTaxiPreStartDistance = (string)value; break;
						case "ConsignmentTaxiPreStartTime": str.ConsignmentTaxiPreStartTime = (string)value; break;
						case "ConsignmentTaxiPostEndDistance": str.ConsignmentTaxiPostEndDistance = (string)value; break;
						case "ConsignmentTaxiPostEndTime": str.ConsignmentTaxiPostEndTime = (string)value; break;
						case "ConsignmentTaxiFirstToLastDistance": str.ConsignmentTaxiFirstToLastDistance = (string)value; break;
						case "ConsignmentTaxiFirstToLastTime": str.ConsignmentTaxiFirstToLastTime = (string)value; break;
						case "ConsignmentTaxiIncPreStart": str.ConsignmentTaxiIncPreStart = (string)value; break;
						case "ConsignmentTaxiIncPostEnd": str.ConsignmentTaxiIncPostEnd = (string)value; break;
						// ConsignmentBiCrc is text-only in this method, as is
						// ConsignmentHighLevelCrc above. Any non-string value for these names
						// reaches the typed default and is discarded.
						case "ConsignmentBiCrc": str.ConsignmentBiCrc = (string)value; break;
						case "ConsignmentLabelRouteFromZone": str.ConsignmentLabelRouteFromZone = (string)value; break;
						case "ConsignmentRouteScanFromZone": str.ConsignmentRouteScanFromZone = (string)value; break;
						case "ConsignmentAutoAllocateFromZone": str.ConsignmentAutoAllocateFromZone = (string)value; break;
						case "ConsignmentCustomerPriceFromZone": str.ConsignmentCustomerPriceFromZone = (string)value; break;
						case "ConsignmentCustomerPriceToZone": str.ConsignmentCustomerPriceToZone = (string)value; break;
						case "ConsignmentBookingRequiredReportableOnly": str.ConsignmentBookingRequiredReportableOnly = (string)value; break;
						case "ConsignmentStatusSummary": str.ConsignmentStatusSummary = (string)value; break;
						case "ConsignmentTotalWeightPreCheckWeightCube": str.ConsignmentTotalWeightPreCheckWeightCube = (string)value; break;
						case "ConsignmentTotalCubicPreCheckWeightCube": str.ConsignmentTotalCubicPreCheckWeightCube = (string)value; break;
						case "ConsignmentCustomerBaseTotalPreCheckWeightCube": str.ConsignmentCustomerBaseTotalPreCheckWeightCube = (string)value; break;
						case "ConsignmentCheckWeightCubePerformed": str.ConsignmentCheckWeightCubePerformed = (string)value; break;
						case "ConsignmentDeliveredInFullOnTime": str.ConsignmentDeliveredInFullOnTime = (string)value; break;
						case "ConsignmentDifotException": str.ConsignmentDifotException = (string)value; break;
						// ConsignmentDifotComment is text-only here, whereas
						// ConsignmentDifotException and ConsignmentDifotReviewComplete also have
						// typed cases. A caller updating all three from typed values must still
						// pass the comment as a string.
						case "ConsignmentDifotComment": str.ConsignmentDifotComment = (string)value; break;
						case "ConsignmentDifotReviewComplete": str.ConsignmentDifotReviewComplete = (string)value; break;
						case "ConsignmentInternalPickupMemo": str.ConsignmentInternalPickupMemo = (string)value; break;
						case "ConsignmentReportableCostPreTaxTotal": str.ConsignmentReportableCostPreTaxTotal = (string)value; break;
						case "ConsignmentCustomerPreTaxTotal": str.ConsignmentCustomerPreTaxTotal = (string)value; break;
						case "ConsignmentSupplierPreTaxTotal": str.ConsignmentSupplierPreTaxTotal = (string)value; break;
						case "ConsignmentSupplierAndReportableTotal": str.ConsignmentSupplierAndReportableTotal = (string)value; break;
						case "ConsignmentMarginPercentage": str.ConsignmentMarginPercentage = (string)value; break;
						case "ConsignmentReportableCostPreTaxTotalOperational": str.ConsignmentReportableCostPreTaxTotalOperational = (string)value; break;
						case "ConsignmentReportableCostPreTaxTotalRunsheet": str.ConsignmentReportableCostPreTaxTotalRunsheet = (string)value; break;
						case "ConsignmentReportableCostPreTaxTotalLinehaul": str.ConsignmentReportableCostPreTaxTotalLinehaul = (string)value; break;
						case "ConsignmentCustomerAutoPriceInvoice": str.ConsignmentCustomerAutoPriceInvoice = (string)value; break;
						case "ConsignmentPickupAutoPriceInvoice": str.ConsignmentPickupAutoPriceInvoice = (string)value; break;
						case "ConsignmentDeliveryAutoPriceInvoice": str.ConsignmentDeliveryAutoPriceInvoice = (string)value; break;
						case "ConsignmentCustomerManualPriceInvoice": str.ConsignmentCustomerManualPriceInvoice = (string)value; break;
						case "ConsignmentSupplierManualPriceInvoice": str.ConsignmentSupplierManualPriceInvoice = (string)value; break;
						// Labels must match the caller's string character for character. A name
						// differing by even one letter from this label finds no case here. If the
						// metadata also does not know that name, it reaches the ContainsColumn
						// fallback or the exception.
						case "ConsignmentPerformBackgroudTask": str.ConsignmentPerformBackgroudTask = (string)value; break;
						case "ConsignmentSenderLocationType": str.ConsignmentSenderLocationType = (string)value; break;
						case "ConsignmentReceiverLocationType": str.ConsignmentReceiverLocationType = (string)value; break;
						case "ConsignmentTotalPodMinutesOnSite": str.ConsignmentTotalPodMinutesOnSite = (string)value; break;
						case "ConsignmentExportCheckReqReason2": str.ConsignmentExportCheckReqReason2 = (string)value; break;
						case "ConsignmentExportCheckReqReason3": str.ConsignmentExportCheckReqReason3 = (string)value; break;
						case "OnforwardName": str.OnforwardName = (string)value; break;
						case "OnforwardAddress1": str.OnforwardAddress1 = (string)value; break;
						case "OnforwardAddress2": str.OnforwardAddress2 = (string)value; break;
						case "OnforwardContactName": str.OnforwardContactName = (string)value; break;
						case "OnforwardContactPhone": str.OnforwardContactPhone = (string)value; break;
						case "OnforwardContactEmail": str.OnforwardContactEmail = (string)value; break;
						case "OnforwardIdSuburb": str.OnforwardIdSuburb = (string)value; break;
						case "ConsignmentCheapestCostExTaxOnCreation": str.ConsignmentCheapestCostExTaxOnCreation = (string)value; break;
						case "ConsignmentNextActionDate": str.ConsignmentNextActionDate = (string)value; break;
						case "ConsignmentNextActionType": str.ConsignmentNextActionType = (string)value; break;
						// ConsignmentPriceOfferedOnCreationDto has no typed case, so this method
						// can only set it from a string or null. An object of any other type for
						// this name is dropped in the typed switch's default.
						case "ConsignmentPriceOfferedOnCreationDto": str.ConsignmentPriceOfferedOnCreationDto = (string)value; break;
						case "ConsignmentTransitTimeText": str.ConsignmentTransitTimeText = (string)value; break;
						case "ConsignExpectedDeliveryDateMin": str.ConsignExpectedDeliveryDateMin = (string)value; break;
						case "ConsignmentEtaBasedOffScans": str.ConsignmentEtaBasedOffScans = (string)value; break;
						case "ConsignmentPriceCheckUrgent": str.ConsignmentPriceCheckUrgent = (string)value; break;
						case "ConsignmentSupplierPreImportPreTaxTotal": str.ConsignmentSupplierPreImportPreTaxTotal = (string)value; break;
						case "ConsignmentCustomerPreImportPreTaxTotal": str.ConsignmentCustomerPreImportPreTaxTotal = (string)value; break;
						// The current-assignment ids can be given as text here or as Int64 in the
						// typed switch. A string such as "15" lands on
						// str.ConsignmentCurrentAssignedIdUser unchanged.
						case "ConsignmentCurrentAssignedIdUser": str.ConsignmentCurrentAssignedIdUser = (string)value; break;
						case "ConsignmentCurrentAssignedAgentIdClient": str.ConsignmentCurrentAssignedAgentIdClient = (string)value; break;
						case "ConsignmentRedeliveryDate": str.ConsignmentRedeliveryDate = (string)value; break;
						case "ConsignmentPickupBookingTimeTo": str.ConsignmentPickupBookingTimeTo = (string)value; break;
						case "ConsignmentBookingDateTimeTo": str.ConsignmentBookingDateTimeTo = (string)value; break;
						case "ConsignmentExportCheckReqIdUser": str.ConsignmentExportCheckReqIdUser = (string)value; break;
						case "ConsignmentExportCheckReqIdUser2": str.ConsignmentExportCheckReqIdUser2 = (string)value; break;
						case "ConsignmentExportCheckReqIdUser3": str.ConsignmentExportCheckReqIdUser3 = (string)value; break;
						case "ExpectedAssignmentIdUser": str.ExpectedAssignmentIdUser = (string)value; break;
						case "ExpectedAssignmentIdAgent": str.ExpectedAssignmentIdAgent = (string)value; break;
						case "ExpectedAssignmentRuleName": str.ExpectedAssignmentRuleName = (string)value; break;
						// ConsignmentVip given as text goes to str, while a boxed bool goes to the
						// typed Boolean case. The integers 1 or 0 reach the typed case and fail
						// its test.
						case "ConsignmentVip": str.ConsignmentVip = (string)value; break;
						case "ConsignmentItemRefSummary": str.ConsignmentItemRefSummary = (string)value; break;
						case "ConsignmentOriginalReceiverAddress": str.ConsignmentOriginalReceiverAddress = (string)value; break;
						case "ConsignmentOriginalSenderAddress": str.ConsignmentOriginalSenderAddress = (string)value; break;
						case "ConsignmentSignatureRequired": str.ConsignmentSignatureRequired = (string)value; break;
						case "ConsignmentContainsLarge": str.ConsignmentContainsLarge = (string)value; break;
						case "ConsignmentServiceTypeSub": str.ConsignmentServiceTypeSub = (string)value; break;
						case "ConsignmentTotalPodMinutesOnSitePickup": str.ConsignmentTotalPodMinutesOnSitePickup = (string)value; break;
						case "ConsignmentRedeliveryDateSetVia": str.ConsignmentRedeliveryDateSetVia = (string)value; break;
						case "ConsignmentOnHold": str.ConsignmentOnHold = (string)value; break;
						case "ConsignmentTimeStartForRating": str.ConsignmentTimeStartForRating = (string)value; break;
						case "ConsignmentTimeEndForRating": str.ConsignmentTimeEndForRating = (string)value; break;
						// ConsignmentOverrideCustomerEmail and ConsignmentThirdPartyChargeCode are
						// also string-only. An object of any other type for either is ignored
						// without error.
						case "ConsignmentOverrideCustomerEmail": str.ConsignmentOverrideCustomerEmail = (string)value; break;
						case "ConsignmentThirdPartyChargeCode": str.ConsignmentThirdPartyChargeCode = (string)value; break;
						case "ConsignmentTotalPodMinutesOnSitePuGeofence": str.ConsignmentTotalPodMinutesOnSitePuGeofence = (string)value; break;
						case "ConsignmentTotalPodMinutesOnSiteDelGeofence": str.ConsignmentTotalPodMinutesOnSiteDelGeofence = (string)value; break;
						// Reached when the metadata knows the name but this switch has no label
						// for it. The value is discarded and the method returns normally, so a
						// caller cannot tell from the outcome whether anything was stored.
						default: break;
						#endregion
					}
				}
				else
				{
					// Here value is non-null and not a string. Each case tests the runtime type
					// with is, which for a boxed value type matches only that exact type. A boxed
					// int is not System.Int64 and a boxed double is not System.Decimal, because C#
					// performs no numeric conversion in a type test. On a mismatch the assignment
					// is skipped, but OnPropertyChanged is still called with the name.
					switch (name)
					{
						#region Cases
						// IdConsignment is cast to plain long rather than to long?, unlike the
						// other Int64 cases. The cast holds because null cannot reach this branch.
						// For example, SetProperty("IdConsignment", 42L) assigns 42 and calls
						// OnPropertyChanged("IdConsignment"). SetProperty("IdConsignment", 42)
						// passes a boxed int, which fails the Int64 test, leaves IdConsignment
						// unchanged and still calls OnPropertyChanged.
						case "IdConsignment": if (value == null || value is System.Int64) { IdConsignment = (long)value; } OnPropertyChanged("IdConsignment"); break;
						// Unboxing a boxed long into long? succeeds in C#, so the nullable cast
						// works for every value that passed the is test. An id held as an int must
						// be widened to long by the caller before this case will store it.
						case "IdClient": if (value == null || value is System.Int64) { IdClient = (System.Int64?)value; } OnPropertyChanged("IdClient"); break;
						// DateTime cases accept only a boxed System.DateTime. A DateTimeOffset
						// fails the is test and is not stored. A date written as a string never
						// gets here, because strings were already routed to str above.
						case "ConsignExpectedDeliveryDate": if (value == null || value is System.DateTime) { ConsignExpectedDeliveryDate = (System.DateTime?)value; } OnPropertyChanged("ConsignExpectedDeliveryDate"); break;
						// ConsignmentDate and ConsignmentCreatedDate use the non-nullable DateTime
						// cast, following the same pattern as IdConsignment. With null already
						// diverted, the unboxing is always from a real DateTime.
						case "ConsignmentDate": if (value == null || value is System.DateTime) { ConsignmentDate = (System.DateTime)value; } OnPropertyChanged("ConsignmentDate"); break;
						case "ConsignmentCreatedDate": if (value == null || value is System.DateTime) { ConsignmentCreatedDate = (System.DateTime)value; } OnPropertyChanged("ConsignmentCreatedDate"); break;
						case "SenderIdSuburb": if (value == null || value is System.Int64) { SenderIdSuburb = (System.Int64?)value; } OnPropertyChanged("SenderIdSuburb"); break;
						case "ReceiverIdSuburb": if (value == null || value is System.Int64) { ReceiverIdSuburb = (System.Int64?)value; } OnPropertyChanged("ReceiverIdSuburb"); break;
						// An Int32 column. SetProperty("ConsignmentServiceStatus", 3) assigns 3,
						// while 3L or (short)3 fails the test and leaves the property as it was.
						// Enum values also fail, since the is operator does not treat a boxed enum
						// as a boxed System.Int32.
						case "ConsignmentServiceStatus": if (value == null || value is System.Int32) { ConsignmentServiceStatus = (System.Int32?)value; } OnPropertyChanged("ConsignmentServiceStatus"); break;
						case "HeadportFromIdZone": if (value == null || value is System.Int64) { HeadportFromIdZone = (System.Int64?)value; } OnPropertyChanged("HeadportFromIdZone"); break;
						case "HeadportToIdZone": if (value == null || value is System.Int64) { HeadportToIdZone = (System.Int64?)value; } OnPropertyChanged("HeadportToIdZone"); break;
						// Boolean cases need a real boxed bool. The integers 0 and 1 do not match,
						// and neither does the text "true", which has already taken the string
						// branch.
						case "IsPickupRequest": if (value == null || value is System.Boolean) { IsPickupRequest = (System.Boolean?)value; } OnPropertyChanged("IsPickupRequest"); break;
						case "ConsignmentCreatedIdUser": if (value == null || value is System.Int64) { ConsignmentCreatedIdUser = (System.Int64?)value; } OnPropertyChanged("ConsignmentCreatedIdUser"); break;
						case "SenderIdAddressPoint": if (value == null || value is System.Int64) { SenderIdAddressPoint = (System.Int64?)value; } OnPropertyChanged("SenderIdAddressPoint"); break;
						case "ReceiverIdAddressPoint": if (value == null || value is System.Int64) { ReceiverIdAddressPoint = (System.Int64?)value; } OnPropertyChanged("ReceiverIdAddressPoint"); break;
						case "ConsignmentBookingDateTime": if (value == null || value is System.DateTime) { ConsignmentBookingDateTime = (System.DateTime?)value; } OnPropertyChanged("ConsignmentBookingDateTime"); break;
						case "ConsignmentHasHadShortDel": if (value == null || value is System.Boolean) { ConsignmentHasHadShortDel = (System.Boolean?)value; } OnPropertyChanged("ConsignmentHasHadShortDel"); break;
						case "ConsignmentHasHadCardLeft": if (value == null || value is System.Boolean) { ConsignmentHasHadCardLeft = (System.Boolean?)value; } OnPropertyChanged("ConsignmentHasHadCardLeft"); break;
						case "ConsignmentIdImportRule": if (value == null || value is System.Int64) { ConsignmentIdImportRule = (System.Int64?)value; } OnPropertyChanged("ConsignmentIdImportRule"); break;
						// The last-status-change time is stored only from a DateTime. A tick count
						// passed as a long fails the test, so the property keeps its previous
						// value.
						case "ConsignmentLastMainStatusChange": if (value == null || value is System.DateTime) { ConsignmentLastMainStatusChange = (System.DateTime?)value; } OnPropertyChanged("ConsignmentLastMainStatusChange"); break;
						case "ConsignCustomerIdClient": if (value == null || value is System.Int64) { ConsignCustomerIdClient = (System.Int64?)value; } OnPropertyChanged("ConsignCustomerIdClient"); break;
						case "ConsignmentIsSubconsignment": if (value == null || value is System.Boolean) { ConsignmentIsSubconsignment = (System.Boolean?)value; } OnPropertyChanged("ConsignmentIsSubconsignment"); break;
						// ConsignmentTotalQty and ConsignmentTotalWeight are both Int32 here,
						// while ConsignmentTotalCubic is Decimal. A weight of 12.5m fails the
						// Int32 test and is neither rounded nor stored.
						case "ConsignmentTotalQty": if (value == null || value is System.Int32) { ConsignmentTotalQty = (System.Int32?)value; } OnPropertyChanged("ConsignmentTotalQty"); break;
						case "ConsignmentTotalWeight": if (value == null || value is System.Int32) { ConsignmentTotalWeight = (System.Int32?)value; } OnPropertyChanged("ConsignmentTotalWeight"); break;
						// Decimal cases reject double and float.
						// SetProperty("ConsignmentTotalCubic", 0.75m) stores 0.75.
						// SetProperty("ConsignmentTotalCubic", 0.75) passes a boxed double, so the
						// property keeps its previous value while OnPropertyChanged is still
						// called.
						case "ConsignmentTotalCubic": if (value == null || value is System.Decimal) { ConsignmentTotalCubic = (System.Decimal?)value; } OnPropertyChanged("ConsignmentTotalCubic"); break;
						case "ConsignExpectedFirstScanDate": if (value == null || value is System.DateTime) { ConsignExpectedFirstScanDate = (System.DateTime?)value; } OnPropertyChanged("ConsignExpectedFirstScanDate"); break;
						case "ConsignmentPickupBookingTime": if (value == null || value is System.DateTime) { ConsignmentPickupBookingTime = (System.DateTime?)value; } OnPropertyChanged("ConsignmentPickupBookingTime"); break;
						case "ConsignmentTotalWeightOverride": if (value == null || value is System.Int32) { ConsignmentTotalWeightOverride = (System.Int32?)value; } OnPropertyChanged("ConsignmentTotalWeightOverride"); break;
						// The export-check flag is a Boolean here, whereas the reason fields that
						// follow are Int32. Setting the flag and a reason therefore takes two
						// calls with two different value types.
						case "ConsignmentExportCheckReq": if (value == null || value is System.Boolean) { ConsignmentExportCheckReq = (System.Boolean?)value; } OnPropertyChanged("ConsignmentExportCheckReq"); break;
						case "ConsignmentBookingDateTimeIdTimeZone": if (value == null || value is System.Int64) { ConsignmentBookingDateTimeIdTimeZone = (System.Int64?)value; } OnPropertyChanged("ConsignmentBookingDateTimeIdTimeZone"); break;
						case "ConsignmentPickupBookingTimeIdTimeZone": if (value == null || value is System.Int64) { ConsignmentPickupBookingTimeIdTimeZone = (System.Int64?)value; } OnPropertyChanged("ConsignmentPickupBookingTimeIdTimeZone"); break;
						case "ConsignmentCreatedType": if (value == null || value is System.Int32) { ConsignmentCreatedType = (System.Int32?)value; } OnPropertyChanged("ConsignmentCreatedType"); break;
						case "ConsignmentFirstScansCompletedDate": if (value == null || value is System.DateTime) { ConsignmentFirstScansCompletedDate = (System.DateTime?)value; } OnPropertyChanged("ConsignmentFirstScansCompletedDate"); break;
						case "ConsignmentPickupCompleteDate": if (value == null || value is System.DateTime) { ConsignmentPickupCompleteDate = (System.DateTime?)value; } OnPropertyChanged("ConsignmentPickupCompleteDate"); break;
						case "ConsignmentDeliveryFirstCompleteDate": if (value == null || value is System.DateTime) { ConsignmentDeliveryFirstCompleteDate = (System.DateTime?)value; } OnPropertyChanged("ConsignmentDeliveryFirstCompleteDate"); break;
						// ConsignmentExportCheckReqReason and its numbered siblings later in this
						// switch are each Int32. Each takes its own boxed int and is set
						// independently, with no case writing more than one of them.
						case "ConsignmentExportCheckReqReason": if (value == null || value is System.Int32) { ConsignmentExportCheckReqReason = (System.Int32?)value; } OnPropertyChanged("ConsignmentExportCheckReqReason"); break;
						case "ConsignmentTotalQtyOrginal": if (value == null || value is System.Int32) { ConsignmentTotalQtyOrginal = (System.Int32?)value; } OnPropertyChanged("ConsignmentTotalQtyOrginal"); break;
						case "ConsignmentTotalWeightOrginal": if (value == null || value is System.Int32) { ConsignmentTotalWeightOrginal = (System.Int32?)value; } OnPropertyChanged("ConsignmentTotalWeightOrginal"); break;
						case "ConsignmentTotalCubicOrginal": if (value == null || value is System.Decimal) { ConsignmentTotalCubicOrginal = (System.Decimal?)value; } OnPropertyChanged("ConsignmentTotalCubicOrginal"); break;
						case "ConsignmentPickupArrivalTime": if (value == null || value is System.DateTime) { ConsignmentPickupArrivalTime = (System.DateTime?)value; } OnPropertyChanged("ConsignmentPickupArrivalTime"); break;
						case "ConsignmentExportCheckReqDateTime": if (value == null || value is System.DateTime) { ConsignmentExportCheckReqDateTime = (System.DateTime?)value; } OnPropertyChanged("ConsignmentExportCheckReqDateTime"); break;
						case "LinkedIdManifest": if (value == null || value is System.Int64) { LinkedIdManifest = (System.Int64?)value; } OnPropertyChanged("LinkedIdManifest"); break;
						case "ConsignExpectedDeliveryDateSetViaImport": if (value == null || value is System.Boolean) { ConsignExpectedDeliveryDateSetViaImport = (System.Boolean?)value; } OnPropertyChanged("ConsignExpectedDeliveryDateSetViaImport"); break;
						case "ConsignExpectedFirstScanDateSetViaImport": if (value == null || value is System.Boolean) { ConsignExpectedFirstScanDateSetViaImport = (System.Boolean?)value; } OnPropertyChanged("ConsignExpectedFirstScanDateSetViaImport"); break;
						case "ConsignLatestPickupEta": if (value == null || value is System.DateTime) { ConsignLatestPickupEta = (System.DateTime?)value; } OnPropertyChanged("ConsignLatestPickupEta"); break;
						case "ConsignLatestDeliveryEta": if (value == null || value is System.DateTime) { ConsignLatestDeliveryEta = (System.DateTime?)value; } OnPropertyChanged("ConsignLatestDeliveryEta"); break;
						case "ConsignmentPickupCloseTime": if (value == null || value is System.DateTime) { ConsignmentPickupCloseTime = (System.DateTime?)value; } OnPropertyChanged("ConsignmentPickupCloseTime"); break;
						case "ConsignmentDeliveryCloseTime": if (value == null || value is System.DateTime) { ConsignmentDeliveryCloseTime = (System.DateTime?)value; } OnPropertyChanged("ConsignmentDeliveryCloseTime"); break;
						// ConsignmentPriceCheck and ConsignmentPriceCheckUrgent are separate
						// Boolean cases. Setting one does not change the other in this method.
						case "ConsignmentPriceCheck": if (value == null || value is System.Boolean) { ConsignmentPriceCheck = (System.Boolean?)value; } OnPropertyChanged("ConsignmentPriceCheck"); break;
						// The customer totals for base, additional service, levy, tax and grand
						// total are each stored independently. This method does no arithmetic, so
						// setting ConsignmentCustomerBaseTotal to 100m leaves
						// ConsignmentCustomerGrandTotal and every other total as they were.
						case "ConsignmentCustomerBaseTotal": if (value == null || value is System.Decimal) { ConsignmentCustomerBaseTotal = (System.Decimal?)value; } OnPropertyChanged("ConsignmentCustomerBaseTotal"); break;
						case "ConsignmentCustomerAdditionalServiceTotal": if (value == null || value is System.Decimal) { ConsignmentCustomerAdditionalServiceTotal = (System.Decimal?)value; } OnPropertyChanged("ConsignmentCustomerAdditionalServiceTotal"); break;
						case "ConsignmentCustomerLevyTotal": if (value == null || value is System.Decimal) { ConsignmentCustomerLevyTotal = (System.Decimal?)value; } OnPropertyChanged("ConsignmentCustomerLevyTotal"); break;
						case "ConsignmentCustomerTaxTotal": if (value == null || value is System.Decimal) { ConsignmentCustomerTaxTotal = (System.Decimal?)value; } OnPropertyChanged("ConsignmentCustomerTaxTotal"); break;
						case "ConsignmentCustomerGrandTotal": if (value == null || value is System.Decimal) { ConsignmentCustomerGrandTotal = (System.Decimal?)value; } OnPropertyChanged("ConsignmentCustomerGrandTotal"); break;
						case "ConsignmentSupplierBaseTotal": if (value == null || value is System.Decimal) { ConsignmentSupplierBaseTotal = (System.Decimal?)value; } OnPropertyChanged("ConsignmentSupplierBaseTotal"); break;
						case "ConsignmentSupplierAdditionalServiceTotal": if (value == null || value is System.Decimal) { ConsignmentSupplierAdditionalServiceTotal = (System.Decimal?)value; } OnPropertyChanged("ConsignmentSupplierAdditionalServiceTotal"); break;
						case "ConsignmentSupplierLevyTotal": if (value == null || value is System.Decimal) { ConsignmentSupplierLevyTotal = (System.Decimal?)value; } OnPropertyChanged("ConsignmentSupplierLevyTotal"); break;
						case "ConsignmentSupplierTaxTotal": if (value == null || value is System.Decimal) { ConsignmentSupplierTaxTotal = (System.Decimal?)value; } OnPropertyChanged("ConsignmentSupplierTaxTotal"); break;
						case "ConsignmentSupplierGrandTotal": if (value == null || value is System.Decimal) { ConsignmentSupplierGrandTotal = (System.Decimal?)value; } OnPropertyChanged("ConsignmentSupplierGrandTotal"); break;
						case "ConsignmentIsPointToPoint": if (value == null || value is System.Boolean) { ConsignmentIsPointToPoint = (System.Boolean?)value; } OnPropertyChanged("ConsignmentIsPointToPoint"); break;
						// Rating distances and times are Decimal. A distance computed as a double
						// must be converted, for instance with Convert.ToDecimal, before this case
						// will accept it.
						case "ConsignmentDistanceForRating": if (value == null || value is System.Decimal) { ConsignmentDistanceForRating = (System.Decimal?)value; } OnPropertyChanged("ConsignmentDistanceForRating"); break;
						case "ConsignmentTimeForRating": if (value == null || value is System.Decimal) { ConsignmentTimeForRating = (System.Decimal?)value; } OnPropertyChanged("ConsignmentTimeForRating"); break;
						case "ConsignmentAgentPickupDistanceForRating": if (value == null || value is System.Decimal) { ConsignmentAgentPickupDistanceForRating = (System.Decimal?)value; } OnPropertyChanged("ConsignmentAgentPickupDistanceForRating"); break;
						case "ConsignmentAgentPickupTimeForRating": if (value == null || value is System.Decimal) { ConsignmentAgentPickupTimeForRating = (System.Decimal?)value; } OnPropertyChanged("ConsignmentAgentPickupTimeForRating"); break;
						case "ConsignmentAgentDeliveryDistanceForRating": if (value == null || value is System.Decimal) { ConsignmentAgentDeliveryDistanceForRating = (System.Decimal?)value; } OnPropertyChanged("ConsignmentAgentDeliveryDistanceForRating"); break;
						case "ConsignmentAgentDeliveryTimeForRating": if (value == null || value is System.Decimal) { ConsignmentAgentDeliveryTimeForRating = (System.Decimal?)value; } OnPropertyChanged("ConsignmentAgentDeliveryTimeForRating"); break;
						case "ConsignmentIdDangerousGoods": if (value == null || value is System.Int64) { ConsignmentIdDangerousGoods = (System.Int64?)value; } OnPropertyChanged("ConsignmentIdDangerousGoods"); break;
						// IdQuote follows the nullable Int64 pattern. A quote id held as an int is
						// skipped, so callers pass a long.
						case "IdQuote": if (value == null || value is System.Int64) { IdQuote = (System.Int64?)value; } OnPropertyChanged("IdQuote"); break;
						case "ConsignmentTotalCubicCustCharge": if (value == null || value is System.Decimal) { ConsignmentTotalCubicCustCharge = (System.Decimal?)value; } OnPropertyChanged("ConsignmentTotalCubicCustCharge"); break;
						// ConsignmentTotalWeightCustCharge is Int32, while the cubic charge above
						// is Decimal. A charge value of 12.5 can be stored in the cubic field only
						// when passed as a decimal, and it does not fit this one at all.
						case "ConsignmentTotalWeightCustCharge": if (value == null || value is System.Int32) { ConsignmentTotalWeightCustCharge = (System.Int32?)value; } OnPropertyChanged("ConsignmentTotalWeightCustCharge"); break;
						// ConsignmentTotalQtyDecimal is Decimal, while ConsignmentTotalQty above
						// is Int32. Each must be set by its own call with its own type, because
						// neither case writes the other.
						case "ConsignmentTotalQtyDecimal": if (value == null || value is System.Decimal) { ConsignmentTotalQtyDecimal = (System.Decimal?)value; } OnPropertyChanged("ConsignmentTotalQtyDecimal"); break;
						case "ConsignmentUniqueItemScanCount": if (value == null || value is System.Int32) { ConsignmentUniqueItemScanCount = (System.Int32?)value; } OnPropertyChanged("ConsignmentUniqueItemScanCount"); break;
						case "ConsignmentPrintReq": if (value == null || value is System.Boolean) { ConsignmentPrintReq = (System.Boolean?)value; } OnPropertyChanged("ConsignmentPrintReq"); break;
						case "ConsignmentFirstPrint": if (value == null || value is System.DateTime) { ConsignmentFirstPrint = (System.DateTime?)value; } OnPropertyChanged("ConsignmentFirstPrint"); break;
						case "ConsignmentParentIdConsignment": if (value == null || value is System.Int64) { ConsignmentParentIdConsignment = (System.Int64?)value; } OnPropertyChanged("ConsignmentParentIdConsignment"); break;
						// ConsignmentTaxiStopCount is an Int32, while the taxi distance and time
						// cases that follow are Decimal. Callers therefore pass an int for the
						// count and a decimal for each of the others.
						case "ConsignmentTaxiStopCount": if (value == null || value is System.Int32) { ConsignmentTaxiStopCount = (System.Int32?)value; } OnPropertyChanged("ConsignmentTaxiStopCount"); break;
						case "ConsignmentTaxiPreStartDistance": if (value == null || value is System.Decimal) { ConsignmentTaxiPreStartDistance = (System.Decimal?)value; } OnPropertyChanged("ConsignmentTaxiPreStartDistance"); break;
						case "ConsignmentTaxiPreStartTime": if (value == null || value is System.Decimal) { ConsignmentTaxiPreStartTime = (System.Decimal?)value; } OnPropertyChanged("ConsignmentTaxiPreStartTime"); break;
						case "ConsignmentTaxiPostEndDistance": if (value == null || value is System.Decimal) { ConsignmentTaxiPostEndDistance = (System.Decimal?)value; } OnPropertyChanged("ConsignmentTaxiPostEndDistance"); break;
						case "ConsignmentTaxiPostEndTime": if (value == null || value is System.Decimal) { ConsignmentTaxiPostEndTime = (System.Decimal?)value; } OnPropertyChanged("ConsignmentTaxiPostEndTime"); break;
						case "ConsignmentTaxiFirstToLastDistance": if (value == null || value is System.Decimal) { ConsignmentTaxiFirstToLastDistance = (System.Decimal?)value; } OnPropertyChanged("ConsignmentTaxiFirstToLastDistance"); break;
						case "ConsignmentTaxiFirstToLastTime": if (value == null || value is System.Decimal) { ConsignmentTaxiFirstToLastTime = (System.Decimal?)value; } OnPropertyChanged("ConsignmentTaxiFirstToLastTime"); break;
						case "ConsignmentTaxiIncPreStart": if (value == null || value is System.Boolean) { ConsignmentTaxiIncPreStart = (System.Boolean?)value; } OnPropertyChanged("ConsignmentTaxiIncPreStart"); break;
						case "ConsignmentTaxiIncPostEnd": if (value == null || value is System.Boolean) { ConsignmentTaxiIncPostEnd = (System.Boolean?)value; } OnPropertyChanged("ConsignmentTaxiIncPostEnd"); break;
						case "ConsignmentBookingRequiredReportableOnly": if (value == null || value is System.Boolean) { ConsignmentBookingRequiredReportableOnly = (System.Boolean?)value; } OnPropertyChanged("ConsignmentBookingRequiredReportableOnly"); break;
						case "ConsignmentTotalWeightPreCheckWeightCube": if (value == null || value is System.Decimal) { ConsignmentTotalWeightPreCheckWeightCube = (System.Decimal?)value; } OnPropertyChanged("ConsignmentTotalWeightPreCheckWeightCube"); break;
						case "ConsignmentTotalCubicPreCheckWeightCube": if (value == null || value is System.Decimal) { ConsignmentTotalCubicPreCheckWeightCube = (System.Decimal?)value; } OnPropertyChanged("ConsignmentTotalCubicPreCheckWeightCube"); break;
						case "ConsignmentCustomerBaseTotalPreCheckWeightCube": if (value == null || value is System.Decimal) { ConsignmentCustomerBaseTotalPreCheckWeightCube = (System.Decimal?)value; } OnPropertyChanged("ConsignmentCustomerBaseTotalPreCheckWeightCube"); break;
						// The check-weight-cube flag is stored separately from the pre-check
						// weight, cubic and base-total values above. This method does not link
						// them, so setting the flag changes none of those figures.
						case "ConsignmentCheckWeightCubePerformed": if (value == null || value is System.Boolean) { ConsignmentCheckWeightCubePerformed = (System.Boolean?)value; } OnPropertyChanged("ConsignmentCheckWeightCubePerformed"); break;
						case "ConsignmentDeliveredInFullOnTime": if (value == null || value is System.Boolean) { ConsignmentDeliveredInFullOnTime = (System.Boolean?)value; } OnPropertyChanged("ConsignmentDeliveredInFullOnTime"); break;
						case "ConsignmentDifotException": if (value == null || value is System.Int32) { ConsignmentDifotException = (System.Int32?)value; } OnPropertyChanged("ConsignmentDifotException"); break;
						case "ConsignmentDifotReviewComplete": if (value == null || value is System.Boolean) { ConsignmentDifotReviewComplete = (System.Boolean?)value; } OnPropertyChanged("ConsignmentDifotReviewComplete"); break;
						case "ConsignmentReportableCostPreTaxTotal": if (value == null || value is System.Decimal) { ConsignmentReportableCostPreTaxTotal = (System.Decimal?)value; } OnPropertyChanged("ConsignmentReportableCostPreTaxTotal"); break;
						case "ConsignmentCustomerPreTaxTotal": if (value == null || value is System.Decimal) { ConsignmentCustomerPreTaxTotal = (System.Decimal?)value; } OnPropertyChanged("ConsignmentCustomerPreTaxTotal"); break;
						case "ConsignmentSupplierPreTaxTotal": if (value == null || value is System.Decimal) { ConsignmentSupplierPreTaxTotal = (System.Decimal?)value; } OnPropertyChanged("ConsignmentSupplierPreTaxTotal"); break;
						case "ConsignmentSupplierAndReportableTotal": if (value == null || value is System.Decimal) { ConsignmentSupplierAndReportableTotal = (System.Decimal?)value; } OnPropertyChanged("ConsignmentSupplierAndReportableTotal"); break;
						// ConsignmentMarginPercentage is stored exactly as given. The method
						// neither computes it from the supplier and customer totals nor checks its
						// range, so 12.5m and 1250m are both accepted.
						case "ConsignmentMarginPercentage": if (value == null || value is System.Decimal) { ConsignmentMarginPercentage = (System.Decimal?)value; } OnPropertyChanged("ConsignmentMarginPercentage"); break;
						case "ConsignmentReportableCostPreTaxTotalOperational": if (value == null || value is System.Decimal) { ConsignmentReportableCostPreTaxTotalOperational = (System.Decimal?)value; } OnPropertyChanged("ConsignmentReportableCostPreTaxTotalOperational"); break;
						case "ConsignmentReportableCostPreTaxTotalRunsheet": if (value == null || value is System.Decimal) { ConsignmentReportableCostPreTaxTotalRunsheet = (System.Decimal?)value; } OnPropertyChanged("ConsignmentReportableCostPreTaxTotalRunsheet"); break;
						case "ConsignmentReportableCostPreTaxTotalLinehaul": if (value == null || value is System.Decimal) { ConsignmentReportableCostPreTaxTotalLinehaul = (System.Decimal?)value; } OnPropertyChanged("ConsignmentReportableCostPreTaxTotalLinehaul"); break;
						// Int32 columns such as this one accept any int, including negative
						// values, because only the type is tested.
						case "ConsignmentPerformBackgroudTask": if (value == null || value is System.Int32) { ConsignmentPerformBackgroudTask = (System.Int32?)value; } OnPropertyChanged("ConsignmentPerformBackgroudTask"); break;
						case "ConsignmentSenderLocationType": if (value == null || value is System.Int32) { ConsignmentSenderLocationType = (System.Int32?)value; } OnPropertyChanged("ConsignmentSenderLocationType"); break;
						case "ConsignmentReceiverLocationType": if (value == null || value is System.Int32) { ConsignmentReceiverLocationType = (System.Int32?)value; } OnPropertyChanged("ConsignmentReceiverLocationType"); break;
						case "ConsignmentTotalPodMinutesOnSite": if (value == null || value is System.Decimal) { ConsignmentTotalPodMinutesOnSite = (System.Decimal?)value; } OnPropertyChanged("ConsignmentTotalPodMinutesOnSite"); break;
						case "ConsignmentExportCheckReqReason2": if (value == null || value is System.Int32) { ConsignmentExportCheckReqReason2 = (System.Int32?)value; } OnPropertyChanged("ConsignmentExportCheckReqReason2"); break;
						case "ConsignmentExportCheckReqReason3": if (value == null || value is System.Int32) { ConsignmentExportCheckReqReason3 = (System.Int32?)value; } OnPropertyChanged("ConsignmentExportCheckReqReason3"); break;
						// OnforwardIdSuburb is the only onforward column with a typed case. The
						// onforward name, address, contact and email names exist only in the
						// string switch, so non-string input for them falls to the default here.
						case "OnforwardIdSuburb": if (value == null || value is System.Int64) { OnforwardIdSuburb = (System.Int64?)value; } OnPropertyChanged("OnforwardIdSuburb"); break;
						case "ConsignmentCheapestCostExTaxOnCreation": if (value == null || value is System.Decimal) { ConsignmentCheapestCostExTaxOnCreation = (System.Decimal?)value; } OnPropertyChanged("ConsignmentCheapestCostExTaxOnCreation"); break;
						case "ConsignmentNextActionDate": if (value == null || value is System.DateTime) { ConsignmentNextActionDate = (System.DateTime?)value; } OnPropertyChanged("ConsignmentNextActionDate"); break;
						case "ConsignExpectedDeliveryDateMin": if (value == null || value is System.DateTime) { ConsignExpectedDeliveryDateMin = (System.DateTime?)value; } OnPropertyChanged("ConsignExpectedDeliveryDateMin"); break;
						case "ConsignmentEtaBasedOffScans": if (value == null || value is System.DateTime) { ConsignmentEtaBasedOffScans = (System.DateTime?)value; } OnPropertyChanged("ConsignmentEtaBasedOffScans"); break;
						case "ConsignmentPriceCheckUrgent": if (value == null || value is System.Boolean) { ConsignmentPriceCheckUrgent = (System.Boolean?)value; } OnPropertyChanged("ConsignmentPriceCheckUrgent"); break;
						case "ConsignmentSupplierPreImportPreTaxTotal": if (value == null || value is System.Decimal) { ConsignmentSupplierPreImportPreTaxTotal = (System.Decimal?)value; } OnPropertyChanged("ConsignmentSupplierPreImportPreTaxTotal"); break;
						case "ConsignmentCustomerPreImportPreTaxTotal": if (value == null || value is System.Decimal) { ConsignmentCustomerPreImportPreTaxTotal = (System.Decimal?)value; } OnPropertyChanged("ConsignmentCustomerPreImportPreTaxTotal"); break;
						// The current-assignment ids are Int64 like the other id columns. A boxed
						// int must be widened to long first, or the assignment is skipped.
						case "ConsignmentCurrentAssignedIdUser": if (value == null || value is System.Int64) { ConsignmentCurrentAssignedIdUser = (System.Int64?)value; } OnPropertyChanged("ConsignmentCurrentAssignedIdUser"); break;
						case "ConsignmentCurrentAssignedAgentIdClient": if (value == null || value is System.Int64) { ConsignmentCurrentAssignedAgentIdClient = (System.Int64?)value; } OnPropertyChanged("ConsignmentCurrentAssignedAgentIdClient"); break;
						case "ConsignmentRedeliveryDate": if (value == null || value is System.DateTime) { ConsignmentRedeliveryDate = (System.DateTime?)value; } OnPropertyChanged("ConsignmentRedeliveryDate"); break;
						case "ConsignmentPickupBookingTimeTo": if (value == null || value is System.DateTime) { ConsignmentPickupBookingTimeTo = (System.DateTime?)value; } OnPropertyChanged("ConsignmentPickupBookingTimeTo"); break;
						case "ConsignmentBookingDateTimeTo": if (value == null || value is System.DateTime) { ConsignmentBookingDateTimeTo = (System.DateTime?)value; } OnPropertyChanged("ConsignmentBookingDateTimeTo"); break;
						case "ConsignmentExportCheckReqIdUser": if (value == null || value is System.Int64) { ConsignmentExportCheckReqIdUser = (System.Int64?)value; } OnPropertyChanged("ConsignmentExportCheckReqIdUser"); break;
						case "ConsignmentExportCheckReqIdUser2": if (value == null || value is System.Int64) { ConsignmentExportCheckReqIdUser2 = (System.Int64?)value; } OnPropertyChanged("ConsignmentExportCheckReqIdUser2"); break;
						case "ConsignmentExportCheckReqIdUser3": if (value == null || value is System.Int64) { ConsignmentExportCheckReqIdUser3 = (System.Int64?)value; } OnPropertyChanged("ConsignmentExportCheckReqIdUser3"); break;
						case "ExpectedAssignmentIdUser": if (value == null || value is System.Int64) { ExpectedAssignmentIdUser = (System.Int64?)value; } OnPropertyChanged("ExpectedAssignmentIdUser"); break;
						case "ExpectedAssignmentIdAgent": if (value == null || value is System.Int64) { ExpectedAssignmentIdAgent = (System.Int64?)value; } OnPropertyChanged("ExpectedAssignmentIdAgent"); break;
						// ConsignmentVip, ConsignmentSignatureRequired and
						// ConsignmentContainsLarge are independent Boolean cases. Each call sets
						// exactly one of them.
						case "ConsignmentVip": if (value == null || value is System.Boolean) { ConsignmentVip = (System.Boolean?)value; } OnPropertyChanged("ConsignmentVip"); break;
						case "ConsignmentSignatureRequired": if (value == null || value is System.Boolean) { ConsignmentSignatureRequired = (System.Boolean?)value; } OnPropertyChanged("ConsignmentSignatureRequired"); break;
						case "ConsignmentContainsLarge": if (value == null || value is System.Boolean) { ConsignmentContainsLarge = (System.Boolean?)value; } OnPropertyChanged("ConsignmentContainsLarge"); break;
						case "ConsignmentTotalPodMinutesOnSitePickup": if (value == null || value is System.Decimal) { ConsignmentTotalPodMinutesOnSitePickup = (System.Decimal?)value; } OnPropertyChanged("ConsignmentTotalPodMinutesOnSitePickup"); break;
						// ConsignmentRedeliveryDateSetVia is an Int32, unlike the similarly named
						// Boolean SetViaImport cases earlier, so passing true for it fails the
						// type test.
						case "ConsignmentRedeliveryDateSetVia": if (value == null || value is System.Int32) { ConsignmentRedeliveryDateSetVia = (System.Int32?)value; } OnPropertyChanged("ConsignmentRedeliveryDateSetVia"); break;
						case "ConsignmentTimeStartForRating": if (value == null || value is System.DateTime) { ConsignmentTimeStartForRating = (System.DateTime?)value; } OnPropertyChanged("ConsignmentTimeStartForRating"); break;
						case "ConsignmentTimeEndForRating": if (value == null || value is System.DateTime) { ConsignmentTimeEndForRating = (System.DateTime?)value; } OnPropertyChanged("ConsignmentTimeEndForRating"); break;
						// The two geofence minute columns, like the pickup one above, are Decimal,
						// matching ConsignmentTotalPodMinutesOnSite. Fractional minutes such as
						// 7.5m can therefore be stored.
						case "ConsignmentTotalPodMinutesOnSitePuGeofence": if (value == null || value is System.Decimal) { ConsignmentTotalPodMinutesOnSitePuGeofence = (System.Decimal?)value; } OnPropertyChanged("ConsignmentTotalPodMinutesOnSitePuGeofence"); break;
						case "ConsignmentTotalPodMinutesOnSiteDelGeofence": if (value == null || value is System.Decimal) { ConsignmentTotalPodMinutesOnSiteDelGeofence = (System.Decimal?)value; } OnPropertyChanged("ConsignmentTotalPodMinutesOnSiteDelGeofence"); break;
						// Reached for a known name that has no typed case, which covers the
						// string-only columns such as SenderName or CustomerName when given a
						// non-string value. Unlike a type mismatch inside a matching case, this
						// path makes no call to OnPropertyChanged.
						default: break;
						#endregion
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// This is the path for names the metadata does not list as properties. If the base
				// entity reports a column with that name, the value goes to SetColumn unchanged,
				// with no type test and no split between strings and typed values.
				this.SetColumn(name, value);
			}
			else
			{
				// Reached only when the name is neither a metadata property nor a column. A
				// misspelled name therefore fails with an exception here, whereas a known name
				// with no case is silently ignored. The message embeds the requested name so the
				// failing call can be identified.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
	}
}
