/*
 * Exposes a group of consignment columns as text by reading and writing the typed, nullable
 * properties of the shared entity reference. The columns are dates and times, booleans, 32-bit and
 * 64-bit integers, decimals and plain strings. Every getter turns a null into an empty string and
 * otherwise formats the value with Convert.ToString under the current culture. Every setter turns
 * null or empty input into null and otherwise parses the text with the Convert method that matches
 * the column type. Nothing is cached here, so each read or write goes straight to the entity, and
 * the properties can be used in any order.
 */
using System;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
	abstract public partial class esConsignment : esEntity
	{
		#region Strongly Typed Helper Functions

		public sealed partial class esStrings
		{
			/// <summary>
			/// Text view of a nullable DateTime column: an empty string means no value, and any
			/// other text is parsed into a DateTime before it is stored.
			/// </summary>
			public string ConsignmentExportCheckReqDateTime
			{
				get
				{
					// The value is copied into a local, so the null test and the formatting both
					// use the same read of the entity property.
					System.DateTime? data = entity.ConsignmentExportCheckReqDateTime;
					// Formatting uses the current culture's general pattern, which has no
					// fractional seconds. A stored time of 14:05:30.750 reads back as text ending
					// in 14:05:30, so writing that text back drops the 750 ms.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Null and zero-length input both clear the column. A single space has length
					// 1, so it goes on to Convert.ToDateTime, which throws FormatException. The
					// entity keeps its old value because the assignment only runs after the
					// conversion succeeds.
					if(value == null || value.Length == 0)
						entity.ConsignmentExportCheckReqDateTime = null;
					else
						entity.ConsignmentExportCheckReqDateTime = Convert.ToDateTime(value);
				}
			}	
	
			/// <summary>
			/// A plain string column: the only change made on the way in or out is that null and
			/// empty are treated as the same value.
			/// </summary>
			public string ConsignmentApiImportTag
			{
				get
				{
					System.String data = entity.ConsignmentApiImportTag;
					// Convert.ToString on a string returns it as is, so the only effect here is
					// that a stored null reads back as "". Callers therefore cannot tell null from
					// empty through this property.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Whitespace-only text is not trimmed or cleared for string columns. Writing "
					// " stores " ", while writing "" stores null.
					if(value == null || value.Length == 0)
						entity.ConsignmentApiImportTag = null;
					else
						entity.ConsignmentApiImportTag = Convert.ToString(value);
				}
			}	
	
			/// <summary>
			/// Text view of a nullable Int64 column.
			/// </summary>
			public string LinkedIdManifest
			{
				get
				{
					System.Int64? data = entity.LinkedIdManifest;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToInt64 accepts an optional sign and surrounding whitespace. "007"
					// is stored as 7 and reads back as "7". "12.5" throws FormatException, and a
					// value beyond the Int64 range throws OverflowException.
					if(value == null || value.Length == 0)
						entity.LinkedIdManifest = null;
					else
						entity.LinkedIdManifest = Convert.ToInt64(value);
				}
			}	
	
			/// <summary>
			/// Text view of a nullable Boolean column.
			/// </summary>
			public string ConsignExpectedDeliveryDateSetViaImport
			{
				get
				{
					System.Boolean? data = entity.ConsignExpectedDeliveryDateSetViaImport;
					// A stored true reads back as "True" and false as "False", capitalised,
					// whatever text was used to set it.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToBoolean on a string accepts only "true" or "false", in any letter
					// case and with surrounding whitespace. "1", "0" or "yes" throw
					// FormatException, so numeric or yes/no input must be mapped before it reaches
					// this setter.
					if(value == null || value.Length == 0)
						entity.ConsignExpectedDeliveryDateSetViaImport = null;
					else
						entity.ConsignExpectedDeliveryDateSetViaImport = Convert.ToBoolean(value);
				}
			}	
	
			public string ConsignExpectedFirstScanDateSetViaImport
			{
				get
				{
					System.Boolean? data = entity.ConsignExpectedFirstScanDateSetViaImport;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignExpectedFirstScanDateSetViaImport = null;
					else
						entity.ConsignExpectedFirstScanDateSetViaImport = Convert.ToBoolean(value);
				}
			}	
	
			/// <summary>
			/// Same DateTime text handling as above; the value is only converted to and from text,
			/// with no check against other times on the entity.
			/// </summary>
			public string ConsignLatestPickupEta
			{
				get
				{
					System.DateTime? data = entity.ConsignLatestPickupEta;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				// Parsing follows the current culture, so the order of day and month in the text
				// depends on the culture the process runs under. Text produced by the getter on
				// one culture may not parse, or may parse to a different value, on another.
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignLatestPickupEta = null;
					else
						entity.ConsignLatestPickupEta = Convert.ToDateTime(value);
				}
			}	
	
			public string ConsignLatestDeliveryEta
			{
				get
				{
					System.DateTime? data = entity.ConsignLatestDeliveryEta;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignLatestDeliveryEta = null;
					else
						entity.ConsignLatestDeliveryEta = Convert.ToDateTime(value);
				}
			}	
	
			/// <summary>
			/// Stored as a full DateTime even if only the time of day is meaningful; any date part
			/// in the text is kept as given.
			/// </summary>
			public string ConsignmentPickupCloseTime
			{
				get
				{
					System.DateTime? data = entity.ConsignmentPickupCloseTime;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				// An unparseable time string throws before assignment and leaves the stored value
				// unchanged.
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentPickupCloseTime = null;
					else
						entity.ConsignmentPickupCloseTime = Convert.ToDateTime(value);
				}
			}	
	
			public string ConsignmentDeliveryCloseTime
			{
				get
				{
					System.DateTime? data = entity.ConsignmentDeliveryCloseTime;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentDeliveryCloseTime = null;
					else
						entity.ConsignmentDeliveryCloseTime = Convert.ToDateTime(value);
				}
			}	
	
			/// <summary>
			/// Boolean flag; an empty string clears it to null, which is a third state besides true
			/// and false.
			/// </summary>
			public string ConsignmentPriceCheck
			{
				get
				{
					System.Boolean? data = entity.ConsignmentPriceCheck;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentPriceCheck = null;
					else
						entity.ConsignmentPriceCheck = Convert.ToBoolean(value);
				}
			}	
	
			/// <summary>
			/// Text view of a nullable decimal amount.
			/// </summary>
			public string ConsignmentCustomerBaseTotal
			{
				get
				{
					System.Decimal? data = entity.ConsignmentCustomerBaseTotal;
					// Decimal keeps its scale, so 12.50m reads back as "12.50", not "12.5". The
					// decimal separator comes from the current culture.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToDecimal parses with the current culture: "12.50" gives 12.50m
					// where the dot is the decimal separator, but the same text is read
					// differently or rejected where the separator is a comma. Values outside the
					// decimal range throw OverflowException.
					if(value == null || value.Length == 0)
						entity.ConsignmentCustomerBaseTotal = null;
					else
						entity.ConsignmentCustomerBaseTotal = Convert.ToDecimal(value);
				}
			}	
	
			public string ConsignmentCustomerAdditionalServiceTotal
			{
				get
				{
					System.Decimal? data = entity.ConsignmentCustomerAdditionalServiceTotal;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentCustomerAdditionalServiceTotal = null;
					else
						entity.ConsignmentCustomerAdditionalServiceTotal = Convert.ToDecimal(value);
				}
			}	
	
			public string ConsignmentCustomerLevyTotal
			{
				get
				{
					System.Decimal? data = entity.ConsignmentCustomerLevyTotal;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentCustomerLevyTotal = null;
					else
						entity.ConsignmentCustomerLevyTotal = Convert.ToDecimal(value);
				}
			}	
	
			public string ConsignmentCustomerTaxTotal
			{
				get
				{
					System.Decimal? data = entity.ConsignmentCustomerTaxTotal;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentCustomerTaxTotal = null;
					else
						entity.ConsignmentCustomerTaxTotal = Convert.ToDecimal(value);
				}
			}	
	
			/// <summary>
			/// Stored as given: nothing here ties this total to the base, additional service, levy
			/// or tax totals, so setting one does not recompute the others.
			/// </summary>
			public string ConsignmentCustomerGrandTotal
			{
				get
				{
					System.Decimal? data = entity.ConsignmentCustomerGrandTotal;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				// Changing a component total through its own property does not update this value;
				// keeping the totals consistent is left to the caller.
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentCustomerGrandTotal = null;
					else
						entity.ConsignmentCustomerGrandTotal = Convert.ToDecimal(value);
				}
			}	
	
			public string ConsignmentSupplierBaseTotal
			{
				get
				{
					System.Decimal? data = entity.ConsignmentSupplierBaseTotal;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentSupplierBaseTotal = null;
					else
						entity.ConsignmentSupplierBaseTotal = Convert.ToDecimal(value);
				}
			}	
	
			public string ConsignmentSupplierAdditionalServiceTotal
			{
				get
				{
					System.Decimal? data = entity.ConsignmentSupplierAdditionalServiceTotal;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentSupplierAdditionalServiceTotal = null;
					else
						entity.ConsignmentSupplierAdditionalServiceTotal = Convert.ToDecimal(value);
				}
			}	
	
			public string ConsignmentSupplierLevyTotal
			{
				get
				{
					System.Decimal? data = entity.ConsignmentSupplierLevyTotal;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentSupplierLevyTotal = null;
					else
						entity.ConsignmentSupplierLevyTotal = Convert.ToDecimal(value);
				}
			}	
	
			public string ConsignmentSupplierTaxTotal
			{
				get
				{
					System.Decimal? data = entity.ConsignmentSupplierTaxTotal;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentSupplierTaxTotal = null;
					else
						entity.ConsignmentSupplierTaxTotal = Convert.ToDecimal(value);
				}
			}	
	
			/// <summary>
			/// As with the customer grand total, this value is independent of the supplier
			/// component totals in this class.
			/// </summary>
			public string ConsignmentSupplierGrandTotal
			{
				get
				{
					System.Decimal? data = entity.ConsignmentSupplierGrandTotal;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentSupplierGrandTotal = null;
					else
						entity.ConsignmentSupplierGrandTotal = Convert.ToDecimal(value);
				}
			}	
	
			/// <summary>
			/// Boolean flag using the same true/false text rules as the other flags.
			/// </summary>
			public string ConsignmentIsPointToPoint
			{
				get
				{
					System.Boolean? data = entity.ConsignmentIsPointToPoint;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentIsPointToPoint = null;
					else
						entity.ConsignmentIsPointToPoint = Convert.ToBoolean(value);
				}
			}	
	
			/// <summary>
			/// Decimal rating input; it is converted to and from text only, with no unit conversion
			/// or rounding in either direction.
			/// </summary>
			public string ConsignmentDistanceForRating
			{
				get
				{
					System.Decimal? data = entity.ConsignmentDistanceForRating;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentDistanceForRating = null;
					else
						entity.ConsignmentDistanceForRating = Convert.ToDecimal(value);
				}
			}	
	
			/// <summary>
			/// Decimal, not a TimeSpan: text such as "01:30" throws FormatException rather than
			/// being read as a duration.
			/// </summary>
			public string ConsignmentTimeForRating
			{
				get
				{
					System.Decimal? data = entity.ConsignmentTimeForRating;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentTimeForRating = null;
					else
						entity.ConsignmentTimeForRating = Convert.ToDecimal(value);
				}
			}	
	
			/// <summary>
			/// Decimal distance, parsed with the same culture-dependent rules as the other amounts.
			/// </summary>
			public string ConsignmentAgentPickupDistanceForRating
			{
				get
				{
					System.Decimal? data = entity.ConsignmentAgentPickupDistanceForRating;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentAgentPickupDistanceForRating = null;
					else
						entity.ConsignmentAgentPickupDistanceForRating = Convert.ToDecimal(value);
				}
			}	
	
			public string ConsignmentAgentPickupTimeForRating
			{
				get
				{
					System.Decimal? data = entity.ConsignmentAgentPickupTimeForRating;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentAgentPickupTimeForRating = null;
					else
						entity.ConsignmentAgentPickupTimeForRating = Convert.ToDecimal(value);
				}
			}	
	
			public string ConsignmentAgentDeliveryDistanceForRating
			{
				get
				{
					System.Decimal? data = entity.ConsignmentAgentDeliveryDistanceForRating;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentAgentDeliveryDistanceForRating = null;
					else
						entity.ConsignmentAgentDeliveryDistanceForRating = Convert.ToDecimal(value);
				}
			}	
	
			public string ConsignmentAgentDeliveryTimeForRating
			{
				get
				{
					System.Decimal? data = entity.ConsignmentAgentDeliveryTimeForRating;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentAgentDeliveryTimeForRating = null;
					else
						entity.ConsignmentAgentDeliveryTimeForRating = Convert.ToDecimal(value);
				}
			}	
	
			/// <summary>
			/// Int64 reference stored as a number, so formatting details of the text such as
			/// leading zeros are lost.
			/// </summary>
			public string ConsignmentIdDangerousGoods
			{
				get
				{
					System.Int64? data = entity.ConsignmentIdDangerousGoods;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentIdDangerousGoods = null;
					else
						entity.ConsignmentIdDangerousGoods = Convert.ToInt64(value);
				}
			}	
	
			/// <summary>
			/// A single string column; any list held in it is stored and returned verbatim, and
			/// nothing here splits or validates the entries.
			/// </summary>
			public string ConsignmentIdDangerousGoodsMulti
			{
				get
				{
					System.String data = entity.ConsignmentIdDangerousGoodsMulti;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentIdDangerousGoodsMulti = null;
					else
						entity.ConsignmentIdDangerousGoodsMulti = Convert.ToString(value);
				}
			}	
	
			/// <summary>
			/// Int64 column; an empty string clears the link to null rather than storing 0.
			/// </summary>
			public string IdQuote
			{
				get
				{
					System.Int64? data = entity.IdQuote;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IdQuote = null;
					else
						entity.IdQuote = Convert.ToInt64(value);
				}
			}	
	
			/// <summary>
			/// String column; the text is stored exactly as given apart from the empty-to-null
			/// rule.
			/// </summary>
			public string ConsignmentExportCheckTriggerFromImportRule
			{
				get
				{
					System.String data = entity.ConsignmentExportCheckTriggerFromImportRule;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentExportCheckTriggerFromImportRule = null;
					else
						entity.ConsignmentExportCheckTriggerFromImportRule = Convert.ToString(value);
				}
			}	
	
			public string ConsignmentGeneralNote
			{
				get
				{
					System.String data = entity.ConsignmentGeneralNote;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentGeneralNote = null;
					else
						entity.ConsignmentGeneralNote = Convert.ToString(value);
				}
			}	
	
			public string ConsignmentOrderSummary
			{
				get
				{
					System.String data = entity.ConsignmentOrderSummary;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentOrderSummary = null;
					else
						entity.ConsignmentOrderSummary = Convert.ToString(value);
				}
			}	
	
			/// <summary>
			/// Decimal charge, unlike the weight charge below, which is an integer column.
			/// </summary>
			public string ConsignmentTotalCubicCustCharge
			{
				get
				{
					System.Decimal? data = entity.ConsignmentTotalCubicCustCharge;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentTotalCubicCustCharge = null;
					else
						entity.ConsignmentTotalCubicCustCharge = Convert.ToDecimal(value);
				}
			}	
	
			/// <summary>
			/// Int32 column: "10.5" throws FormatException even though the neighbouring cubic
			/// charge accepts decimals, and "2147483648" throws OverflowException.
			/// </summary>
			public string ConsignmentTotalWeightCustCharge
			{
				get
				{
					System.Int32? data = entity.ConsignmentTotalWeightCustCharge;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentTotalWeightCustCharge = null;
					else
						entity.ConsignmentTotalWeightCustCharge = Convert.ToInt32(value);
				}
			}	
	
			/// <summary>
			/// Decimal quantity, so fractional values such as "2.5" are kept.
			/// </summary>
			public string ConsignmentTotalQtyDecimal
			{
				get
				{
					System.Decimal? data = entity.ConsignmentTotalQtyDecimal;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentTotalQtyDecimal = null;
					else
						entity.ConsignmentTotalQtyDecimal = Convert.ToDecimal(value);
				}
			}	
	
			/// <summary>
			/// Int32 count; negative text such as "-1" parses and is stored, because no range check
			/// is made here.
			/// </summary>
			public string ConsignmentUniqueItemScanCount
			{
				get
				{
					System.Int32? data = entity.ConsignmentUniqueItemScanCount;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentUniqueItemScanCount = null;
					else
						entity.ConsignmentUniqueItemScanCount = Convert.ToInt32(value);
				}
			}	
	
			/// <summary>
			/// Boolean flag, cleared to null by empty input.
			/// </summary>
			public string ConsignmentPrintReq
			{
				get
				{
					System.Boolean? data = entity.ConsignmentPrintReq;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentPrintReq = null;
					else
						entity.ConsignmentPrintReq = Convert.ToBoolean(value);
				}
			}	
	
			/// <summary>
			/// DateTime column with the same formatting and parsing behaviour as the other date
			/// properties, including the loss of fractional seconds on a round trip through text.
			/// </summary>
			public string ConsignmentFirstPrint
			{
				get
				{
					System.DateTime? data = entity.ConsignmentFirstPrint;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentFirstPrint = null;
					else
						entity.ConsignmentFirstPrint = Convert.ToDateTime(value);
				}
			}	
	
			/// <summary>
			/// String zone code, stored verbatim with no lookup or case change.
			/// </summary>
			public string ConsignmentLabelRouteZone
			{
				get
				{
					System.String data = entity.ConsignmentLabelRouteZone;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentLabelRouteZone = null;
					else
						entity.ConsignmentLabelRouteZone = Convert.ToString(value);
				}
			}	
	
			public string ConsignmentRouteScanZone
			{
				get
				{
					System.String data = entity.ConsignmentRouteScanZone;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentRouteScanZone = null;
					else
						entity.ConsignmentRouteScanZone = Convert.ToString(value);
				}
			}	
	
			public string ConsignmentAutoAllocateZone
			{
				get
				{
					System.String data = entity.ConsignmentAutoAllocateZone;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentAutoAllocateZone = null;
					else
						entity.ConsignmentAutoAllocateZone = Convert.ToString(value);
				}
			}	
	
			/// <summary>
			/// A string column, not a boolean: "true" is stored as the text "true" with no parsing.
			/// </summary>
			public string ConsignmentPrePaid
			{
				get
				{
					System.String data = entity.ConsignmentPrePaid;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentPrePaid = null;
					else
						entity.ConsignmentPrePaid = Convert.ToString(value);
				}
			}	
	
			/// <summary>
			/// Int64 reference to another consignment row; nothing here checks that the row exists
			/// or differs from this one.
			/// </summary>
			public string ConsignmentParentIdConsignment
			{
				get
				{
					System.Int64? data = entity.ConsignmentParentIdConsignment;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentParentIdConsignment = null;
					else
						entity.ConsignmentParentIdConsignment = Convert.ToInt64(value);
				}
			}	
	
			/// <summary>
			/// Int32 count; out-of-range text throws OverflowException before anything is stored.
			/// </summary>
			public string ConsignmentTaxiStopCount
			{
				get
				{
					System.Int32? data = entity.ConsignmentTaxiStopCount;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentTaxiStopCount = null;
					else
						entity.ConsignmentTaxiStopCount = Convert.ToInt32(value);
				}
			}	
	
			public string ConsignmentOtherReferences2
			{
				get
				{
					System.String data = entity.ConsignmentOtherReferences2;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentOtherReferences2 = null;
					else
						entity.ConsignmentOtherReferences2 = Convert.ToString(value);
				}
			}	
	
			/// <summary>
			/// Decimal distance, converted with the current culture like the other amounts.
			/// </summary>
			public string ConsignmentTaxiPreStartDistance
			{
				get
				{
					System.Decimal? data = entity.ConsignmentTaxiPreStartDistance;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentTaxiPreStartDistance = null;
					else
						entity.ConsignmentTaxiPreStartDistance = Convert.ToDecimal(value);
				}
			}	
	
			public string ConsignmentTaxiPreStartTime
			{
				get
				{
					System.Decimal? data = entity.ConsignmentTaxiPreStartTime;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentTaxiPreStartTime = null;
					else
						entity.ConsignmentTaxiPreStartTime = Convert.ToDecimal(value);
				}
			}	
	
			public string ConsignmentTaxiPostEndDistance
			{
				get
				{
					System.Decimal? data = entity.ConsignmentTaxiPostEndDistance;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentTaxiPostEndDistance = null;
					else
						entity.ConsignmentTaxiPostEndDistance = Convert.ToDecimal(value);
				}
			}	
	
			/// <summary>
			/// Decimal time value; as with the other time-for-rating columns, duration text is not
			/// accepted.
			/// </summary>
			public string ConsignmentTaxiPostEndTime
			{
				get
				{
					System.Decimal? data = entity.ConsignmentTaxiPostEndTime;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentTaxiPostEndTime = null;
					else
						entity.ConsignmentTaxiPostEndTime = Convert.ToDecimal(value);
				}
			}	
	
			public string ConsignmentTaxiFirstToLastDistance
			{
				get
				{
					System.Decimal? data = entity.ConsignmentTaxiFirstToLastDistance;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentTaxiFirstToLastDistance = null;
					else
						entity.ConsignmentTaxiFirstToLastDistance = Convert.ToDecimal(value);
				}
			}	
	
			public string ConsignmentTaxiFirstToLastTime
			{
				get
				{
					System.Decimal? data = entity.ConsignmentTaxiFirstToLastTime;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentTaxiFirstToLastTime = null;
					else
						entity.ConsignmentTaxiFirstToLastTime = Convert.ToDecimal(value);
				}
			}	
	
			/// <summary>
			/// Boolean flag; the getter's "True"/"False" output can be fed straight back to the
			/// setter.
			/// </summary>
			public string ConsignmentTaxiIncPreStart
			{
				get
				{
					System.Boolean? data = entity.ConsignmentTaxiIncPreStart;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentTaxiIncPreStart = null;
					else
						entity.ConsignmentTaxiIncPreStart = Convert.ToBoolean(value);
				}
			}	
	
			public string ConsignmentTaxiIncPostEnd
			{
				get
				{
					System.Boolean? data = entity.ConsignmentTaxiIncPostEnd;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentTaxiIncPostEnd = null;
					else
						entity.ConsignmentTaxiIncPostEnd = Convert.ToBoolean(value);
				}
			}	
	
			/// <summary>
			/// String value stored verbatim; nothing here computes or checks it against other
			/// fields.
			/// </summary>
			public string ConsignmentBiCrc
			{
				get
				{
					System.String data = entity.ConsignmentBiCrc;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentBiCrc = null;
					else
						entity.ConsignmentBiCrc = Convert.ToString(value);
				}
			}	
	
			public string ConsignmentLabelRouteFromZone
			{
				get
				{
					System.String data = entity.ConsignmentLabelRouteFromZone;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentLabelRouteFromZone = null;
					else
						entity.ConsignmentLabelRouteFromZone = Convert.ToString(value);
				}
			}	
	
			public string ConsignmentRouteScanFromZone
			{
				get
				{
					System.String data = entity.ConsignmentRouteScanFromZone;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentRouteScanFromZone = null;
					else
						entity.ConsignmentRouteScanFromZone = Convert.ToString(value);
				}
			}	
	
			public string ConsignmentAutoAllocateFromZone
			{
				get
				{
					System.String data = entity.ConsignmentAutoAllocateFromZone;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentAutoAllocateFromZone = null;
					else
						entity.ConsignmentAutoAllocateFromZone = Convert.ToString(value);
				}
			}	
	
			/// <summary>
			/// String zone code with the same empty-to-null handling as the other zone properties.
			/// </summary>
			public string ConsignmentCustomerPriceFromZone
			{
				get
				{
					System.String data = entity.ConsignmentCustomerPriceFromZone;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentCustomerPriceFromZone = null;
					else
						entity.ConsignmentCustomerPriceFromZone = Convert.ToString(value);
				}
			}	
	
			/// <summary>
			/// Last of the zone strings; a null stored value reads as "", like every other property
			/// here.
			/// </summary>
			public string ConsignmentCustomerPriceToZone
			{
				get
				{
					System.String data = entity.ConsignmentCustomerPriceToZone;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentCustomerPriceToZone = null;
					else
						entity.ConsignmentCustomerPriceToZone = Convert.ToString(value);
				}
			}	
	
		}
		#endregion
	}
}
