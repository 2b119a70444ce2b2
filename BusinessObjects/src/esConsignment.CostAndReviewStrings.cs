/*
 * Exposes nullable consignment columns as text: each property turns a stored value into a string
 * and parses a string back into the column's type. Every getter returns an empty string for a null
 * column and otherwise the value's Convert.ToString form under the current culture. Every setter
 * maps null or empty text to a null column and otherwise converts with the Convert method that
 * matches the column: bool, int, long, decimal, DateTime or string. The properties share only the
 * entity they read and write, and no call order is required between them.
 */
using System;
using System.Data.SqlClient;
using BusinessObjects;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
	abstract public partial class esConsignment : esEntity
	{
		public sealed partial class esStrings
		{
			/// <summary>
			/// Text view of a nullable bool column; the getter yields "True", "False" or an empty
			/// string for null.
			/// </summary>
			public string ConsignmentBookingRequiredReportableOnly
			{
				get
				{
					bool? data = entity.ConsignmentBookingRequiredReportableOnly;
					// Testing for null before converting keeps a null column as an empty string,
					// so callers never receive a null string from any property here.
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					// Only null and zero-length text clear the column; text of spaces is not empty
					// and goes to Convert.ToBoolean, which trims it and then throws
					// FormatException because it is not "true" or "false".
					if(value == null || value.Length == 0)
						entity.ConsignmentBookingRequiredReportableOnly = null;
					else
						entity.ConsignmentBookingRequiredReportableOnly = Convert.ToBoolean(value);
				}
			}
			/// <summary>
			/// Text column passed through unchanged; the only mapping is null to an empty string
			/// when read and empty to null when written.
			/// </summary>
			public string ConsignmentStatusSummary
			{
				get
				{
					string data = entity.ConsignmentStatusSummary;
					// Convert.ToString on a non-null string returns that same string, so only the
					// null case is altered.
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					// Empty text becomes null rather than an empty string, so a cleared field is
					// stored as null; a value of spaces is not empty and is stored as it is.
					if(value == null || value.Length == 0)
						entity.ConsignmentStatusSummary = null;
					else
						entity.ConsignmentStatusSummary = Convert.ToString(value);
				}
			}
			/// <summary>
			/// Nullable decimal shown as text; decimal keeps its scale, so a stored 12.50 reads
			/// back as "12.50" rather than "12.5" under a culture that uses a dot.
			/// </summary>
			public string ConsignmentTotalWeightPreCheckWeightCube
			{
				get
				{
					decimal? data = entity.ConsignmentTotalWeightPreCheckWeightCube;
					// Formatting uses the current culture, so the same 12.50 reads as "12,50"
					// under a culture with a comma separator.
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					// Convert.ToDecimal also parses with the current culture, so text produced by
					// the getter parses back under the same culture; "abc" throws FormatException
					// and the column keeps its old value.
					if(value == null || value.Length == 0)
						entity.ConsignmentTotalWeightPreCheckWeightCube = null;
					else
						entity.ConsignmentTotalWeightPreCheckWeightCube = Convert.ToDecimal(value);
				}
			}
			/// <summary>
			/// Same decimal mapping as the total weight property, applied to the cubic total
			/// column.
			/// </summary>
			public string ConsignmentTotalCubicPreCheckWeightCube
			{
				get
				{
					decimal? data = entity.ConsignmentTotalCubicPreCheckWeightCube;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentTotalCubicPreCheckWeightCube = null;
					else
						entity.ConsignmentTotalCubicPreCheckWeightCube = Convert.ToDecimal(value);
				}
			}
			/// <summary>
			/// Same decimal mapping, applied to the customer base total column.
			/// </summary>
			public string ConsignmentCustomerBaseTotalPreCheckWeightCube
			{
				get
				{
					decimal? data = entity.ConsignmentCustomerBaseTotalPreCheckWeightCube;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentCustomerBaseTotalPreCheckWeightCube = null;
					else
						entity.ConsignmentCustomerBaseTotalPreCheckWeightCube = Convert.ToDecimal(value);
				}
			}
			/// <summary>
			/// Bool column; "true", "True" and " TRUE " all parse to true, while "1" or "yes" throw
			/// FormatException.
			/// </summary>
			public string ConsignmentCheckWeightCubePerformed
			{
				get
				{
					bool? data = entity.ConsignmentCheckWeightCubePerformed;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					// The setter cannot store false by passing empty text: empty always means
					// null, so false must be written as "False" or "false".
					if(value == null || value.Length == 0)
						entity.ConsignmentCheckWeightCubePerformed = null;
					else
						entity.ConsignmentCheckWeightCubePerformed = Convert.ToBoolean(value);
				}
			}
			/// <summary>
			/// Same bool mapping: empty text gives null, "True" or "False" (any case) gives the
			/// value, anything else throws.
			/// </summary>
			public string ConsignmentDeliveredInFullOnTime
			{
				get
				{
					bool? data = entity.ConsignmentDeliveredInFullOnTime;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentDeliveredInFullOnTime = null;
					else
						entity.ConsignmentDeliveredInFullOnTime = Convert.ToBoolean(value);
				}
			}
			/// <summary>
			/// Nullable int column shown as digits, for example 42 reads as "42" and null as an
			/// empty string.
			/// </summary>
			public string ConsignmentDifotException
			{
				get
				{
					int? data = entity.ConsignmentDifotException;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					// Convert.ToInt32 accepts "42" or " 42 " but throws FormatException for "4.2"
					// and OverflowException for "3000000000", which is beyond the int range.
					if(value == null || value.Length == 0)
						entity.ConsignmentDifotException = null;
					else
						entity.ConsignmentDifotException = Convert.ToInt32(value);
				}
			}
			/// <summary>
			/// String column using the same pass-through and empty-to-null mapping as the status
			/// summary.
			/// </summary>
			public string ConsignmentDifotComment
			{
				get
				{
					string data = entity.ConsignmentDifotComment;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					// Because empty text stores null, a getter call afterward returns an empty
					// string again, so an empty value read and written back leaves the column
					// null.
					if(value == null || value.Length == 0)
						entity.ConsignmentDifotComment = null;
					else
						entity.ConsignmentDifotComment = Convert.ToString(value);
				}
			}
			public string ConsignmentDifotReviewComplete
			{
				get
				{
					bool? data = entity.ConsignmentDifotReviewComplete;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentDifotReviewComplete = null;
					else
						entity.ConsignmentDifotReviewComplete = Convert.ToBoolean(value);
				}
			}
			/// <summary>
			/// Another pass-through string column with the empty-to-null rule on write.
			/// </summary>
			public string ConsignmentInternalPickupMemo
			{
				get
				{
					string data = entity.ConsignmentInternalPickupMemo;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentInternalPickupMemo = null;
					else
						entity.ConsignmentInternalPickupMemo = Convert.ToString(value);
				}
			}
			/// <summary>
			/// Decimal cost column; a value such as 100.00 reads as "100.00" and writing "100"
			/// stores 100 with no decimal places.
			/// </summary>
			public string ConsignmentReportableCostPreTaxTotal
			{
				get
				{
					decimal? data = entity.ConsignmentReportableCostPreTaxTotal;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					// A failed parse throws before the assignment, so the stored cost is unchanged
					// when the text is not a number.
					if(value == null || value.Length == 0)
						entity.ConsignmentReportableCostPreTaxTotal = null;
					else
						entity.ConsignmentReportableCostPreTaxTotal = Convert.ToDecimal(value);
				}
			}
			/// <summary>
			/// Decimal customer total with the same culture-dependent text form and parsing.
			/// </summary>
			public string ConsignmentCustomerPreTaxTotal
			{
				get
				{
					decimal? data = entity.ConsignmentCustomerPreTaxTotal;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentCustomerPreTaxTotal = null;
					else
						entity.ConsignmentCustomerPreTaxTotal = Convert.ToDecimal(value);
				}
			}
			/// <summary>
			/// Decimal supplier total with the same culture-dependent text form and parsing.
			/// </summary>
			public string ConsignmentSupplierPreTaxTotal
			{
				get
				{
					decimal? data = entity.ConsignmentSupplierPreTaxTotal;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentSupplierPreTaxTotal = null;
					else
						entity.ConsignmentSupplierPreTaxTotal = Convert.ToDecimal(value);
				}
			}
			/// <summary>
			/// Decimal combined total; the value is read and written as given, with no sum worked
			/// out from the other totals here.
			/// </summary>
			public string ConsignmentSupplierAndReportableTotal
			{
				get
				{
					decimal? data = entity.ConsignmentSupplierAndReportableTotal;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentSupplierAndReportableTotal = null;
					else
						entity.ConsignmentSupplierAndReportableTotal = Convert.ToDecimal(value);
				}
			}
			/// <summary>
			/// Decimal percentage column stored exactly as parsed, so "25" is kept as 25, with no
			/// scaling to 0.25 or back.
			/// </summary>
			public string ConsignmentMarginPercentage
			{
				get
				{
					decimal? data = entity.ConsignmentMarginPercentage;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentMarginPercentage = null;
					else
						entity.ConsignmentMarginPercentage = Convert.ToDecimal(value);
				}
			}
			/// <summary>
			/// Decimal operational cost column using the same mapping as the other cost totals.
			/// </summary>
			public string ConsignmentReportableCostPreTaxTotalOperational
			{
				get
				{
					decimal? data = entity.ConsignmentReportableCostPreTaxTotalOperational;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentReportableCostPreTaxTotalOperational = null;
					else
						entity.ConsignmentReportableCostPreTaxTotalOperational = Convert.ToDecimal(value);
				}
			}
			/// <summary>
			/// Decimal runsheet cost column using the same mapping as the other cost totals.
			/// </summary>
			public string ConsignmentReportableCostPreTaxTotalRunsheet
			{
				get
				{
					decimal? data = entity.ConsignmentReportableCostPreTaxTotalRunsheet;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentReportableCostPreTaxTotalRunsheet = null;
					else
						entity.ConsignmentReportableCostPreTaxTotalRunsheet = Convert.ToDecimal(value);
				}
			}
			/// <summary>
			/// Decimal linehaul cost column using the same mapping as the other cost totals.
			/// </summary>
			public string ConsignmentReportableCostPreTaxTotalLinehaul
			{
				get
				{
					decimal? data = entity.ConsignmentReportableCostPreTaxTotalLinehaul;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentReportableCostPreTaxTotalLinehaul = null;
					else
						entity.ConsignmentReportableCostPreTaxTotalLinehaul = Convert.ToDecimal(value);
				}
			}
			/// <summary>
			/// String invoice reference column; text passes through and empty becomes null.
			/// </summary>
			public string ConsignmentCustomerAutoPriceInvoice
			{
				get
				{
					string data = entity.ConsignmentCustomerAutoPriceInvoice;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentCustomerAutoPriceInvoice = null;
					else
						entity.ConsignmentCustomerAutoPriceInvoice = Convert.ToString(value);
				}
			}
			/// <summary>
			/// String invoice reference column with the same pass-through rule.
			/// </summary>
			public string ConsignmentPickupAutoPriceInvoice
			{
				get
				{
					string data = entity.ConsignmentPickupAutoPriceInvoice;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentPickupAutoPriceInvoice = null;
					else
						entity.ConsignmentPickupAutoPriceInvoice = Convert.ToString(value);
				}
			}
			/// <summary>
			/// String invoice reference column with the same pass-through rule.
			/// </summary>
			public string ConsignmentDeliveryAutoPriceInvoice
			{
				get
				{
					string data = entity.ConsignmentDeliveryAutoPriceInvoice;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentDeliveryAutoPriceInvoice = null;
					else
						entity.ConsignmentDeliveryAutoPriceInvoice = Convert.ToString(value);
				}
			}
			/// <summary>
			/// String invoice reference column with the same pass-through rule.
			/// </summary>
			public string ConsignmentCustomerManualPriceInvoice
			{
				get
				{
					string data = entity.ConsignmentCustomerManualPriceInvoice;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentCustomerManualPriceInvoice = null;
					else
						entity.ConsignmentCustomerManualPriceInvoice = Convert.ToString(value);
				}
			}
			/// <summary>
			/// String invoice reference column with the same pass-through rule.
			/// </summary>
			public string ConsignmentSupplierManualPriceInvoice
			{
				get
				{
					string data = entity.ConsignmentSupplierManualPriceInvoice;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentSupplierManualPriceInvoice = null;
					else
						entity.ConsignmentSupplierManualPriceInvoice = Convert.ToString(value);
				}
			}
			/// <summary>
			/// Nullable int column; text must be a whole number within the int range, or the setter
			/// throws.
			/// </summary>
			public string ConsignmentPerformBackgroudTask
			{
				get
				{
					int? data = entity.ConsignmentPerformBackgroudTask;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentPerformBackgroudTask = null;
					else
						entity.ConsignmentPerformBackgroudTask = Convert.ToInt32(value);
				}
			}
			/// <summary>
			/// Nullable int column, read as digits and parsed with Convert.ToInt32; null reads as
			/// an empty string.
			/// </summary>
			public string ConsignmentSenderLocationType
			{
				get
				{
					int? data = entity.ConsignmentSenderLocationType;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentSenderLocationType = null;
					else
						entity.ConsignmentSenderLocationType = Convert.ToInt32(value);
				}
			}
			/// <summary>
			/// Nullable int column with the same digits-only parsing and null-to-empty reading.
			/// </summary>
			public string ConsignmentReceiverLocationType
			{
				get
				{
					int? data = entity.ConsignmentReceiverLocationType;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentReceiverLocationType = null;
					else
						entity.ConsignmentReceiverLocationType = Convert.ToInt32(value);
				}
			}
			/// <summary>
			/// Minutes are held as a decimal, so fractional values such as "12.5" parse, unlike the
			/// int columns.
			/// </summary>
			public string ConsignmentTotalPodMinutesOnSite
			{
				get
				{
					decimal? data = entity.ConsignmentTotalPodMinutesOnSite;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentTotalPodMinutesOnSite = null;
					else
						entity.ConsignmentTotalPodMinutesOnSite = Convert.ToDecimal(value);
				}
			}
			/// <summary>
			/// Nullable int column; no range or allowed-value check is made beyond what
			/// Convert.ToInt32 enforces.
			/// </summary>
			public string ConsignmentExportCheckReqReason2
			{
				get
				{
					int? data = entity.ConsignmentExportCheckReqReason2;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentExportCheckReqReason2 = null;
					else
						entity.ConsignmentExportCheckReqReason2 = Convert.ToInt32(value);
				}
			}
			/// <summary>
			/// Same int mapping as the second reason column.
			/// </summary>
			public string ConsignmentExportCheckReqReason3
			{
				get
				{
					int? data = entity.ConsignmentExportCheckReqReason3;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentExportCheckReqReason3 = null;
					else
						entity.ConsignmentExportCheckReqReason3 = Convert.ToInt32(value);
				}
			}
			/// <summary>
			/// String column using the same pass-through and empty-to-null mapping.
			/// </summary>
			public string OnforwardName
			{
				get
				{
					string data = entity.OnforwardName;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.OnforwardName = null;
					else
						entity.OnforwardName = Convert.ToString(value);
				}
			}
			/// <summary>
			/// String column using the same pass-through and empty-to-null mapping.
			/// </summary>
			public string OnforwardAddress1
			{
				get
				{
					string data = entity.OnforwardAddress1;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.OnforwardAddress1 = null;
					else
						entity.OnforwardAddress1 = Convert.ToString(value);
				}
			}
			/// <summary>
			/// String column using the same pass-through and empty-to-null mapping.
			/// </summary>
			public string OnforwardAddress2
			{
				get
				{
					string data = entity.OnforwardAddress2;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.OnforwardAddress2 = null;
					else
						entity.OnforwardAddress2 = Convert.ToString(value);
				}
			}
			/// <summary>
			/// String column using the same pass-through and empty-to-null mapping.
			/// </summary>
			public string OnforwardContactName
			{
				get
				{
					string data = entity.OnforwardContactName;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.OnforwardContactName = null;
					else
						entity.OnforwardContactName = Convert.ToString(value);
				}
			}
			/// <summary>
			/// Stored as a string, so the text is kept exactly as given, with no number parsing.
			/// </summary>
			public string OnforwardContactPhone
			{
				get
				{
					string data = entity.OnforwardContactPhone;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.OnforwardContactPhone = null;
					else
						entity.OnforwardContactPhone = Convert.ToString(value);
				}
			}
			/// <summary>
			/// String column; any non-empty text is stored, as no format is checked here.
			/// </summary>
			public string OnforwardContactEmail
			{
				get
				{
					string data = entity.OnforwardContactEmail;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.OnforwardContactEmail = null;
					else
						entity.OnforwardContactEmail = Convert.ToString(value);
				}
			}
			/// <summary>
			/// Nullable long identifier column read as digits, for example 3000000000 reads as
			/// "3000000000", a value that fits in a long but not in an int.
			/// </summary>
			public string OnforwardIdSuburb
			{
				get
				{
					long? data = entity.OnforwardIdSuburb;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					// Convert.ToInt64 throws FormatException for non-digit text and
					// OverflowException beyond the long range.
					if(value == null || value.Length == 0)
						entity.OnforwardIdSuburb = null;
					else
						entity.OnforwardIdSuburb = Convert.ToInt64(value);
				}
			}
			/// <summary>
			/// Decimal cost column using the same culture-dependent text and parsing as the other
			/// totals.
			/// </summary>
			public string ConsignmentCheapestCostExTaxOnCreation
			{
				get
				{
					decimal? data = entity.ConsignmentCheapestCostExTaxOnCreation;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentCheapestCostExTaxOnCreation = null;
					else
						entity.ConsignmentCheapestCostExTaxOnCreation = Convert.ToDecimal(value);
				}
			}
			/// <summary>
			/// Nullable DateTime column shown through Convert.ToString, which uses the current
			/// culture's general date and time pattern.
			/// </summary>
			public string ConsignmentNextActionDate
			{
				get
				{
					DateTime? data = entity.ConsignmentNextActionDate;
					// That pattern shows whole seconds only, so text read here and written back
					// gives a value with no fraction of a second.
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					// Convert.ToDateTime parses with the current culture, so a day-month order
					// that suits one culture can be read as month-day in another, or throw
					// FormatException.
					if(value == null || value.Length == 0)
						entity.ConsignmentNextActionDate = null;
					else
						entity.ConsignmentNextActionDate = Convert.ToDateTime(value);
				}
			}
			/// <summary>
			/// String column using the same pass-through and empty-to-null mapping.
			/// </summary>
			public string ConsignmentNextActionType
			{
				get
				{
					string data = entity.ConsignmentNextActionType;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentNextActionType = null;
					else
						entity.ConsignmentNextActionType = Convert.ToString(value);
				}
			}
			/// <summary>
			/// Held as plain text; the setter stores it unchanged and does not parse or check its
			/// contents.
			/// </summary>
			public string ConsignmentPriceOfferedOnCreationDto
			{
				get
				{
					string data = entity.ConsignmentPriceOfferedOnCreationDto;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentPriceOfferedOnCreationDto = null;
					else
						entity.ConsignmentPriceOfferedOnCreationDto = Convert.ToString(value);
				}
			}
			/// <summary>
			/// String column using the same pass-through and empty-to-null mapping.
			/// </summary>
			public string ConsignmentTransitTimeText
			{
				get
				{
					string data = entity.ConsignmentTransitTimeText;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentTransitTimeText = null;
					else
						entity.ConsignmentTransitTimeText = Convert.ToString(value);
				}
			}
			/// <summary>
			/// DateTime column with the same culture-based format and parsing as the next action
			/// date.
			/// </summary>
			public string ConsignExpectedDeliveryDateMin
			{
				get
				{
					DateTime? data = entity.ConsignExpectedDeliveryDateMin;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignExpectedDeliveryDateMin = null;
					else
						entity.ConsignExpectedDeliveryDateMin = Convert.ToDateTime(value);
				}
			}
			/// <summary>
			/// DateTime column with the same culture-based format and parsing as the next action
			/// date.
			/// </summary>
			public string ConsignmentEtaBasedOffScans
			{
				get
				{
					DateTime? data = entity.ConsignmentEtaBasedOffScans;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentEtaBasedOffScans = null;
					else
						entity.ConsignmentEtaBasedOffScans = Convert.ToDateTime(value);
				}
			}
			/// <summary>
			/// Bool column; empty text stores null, while "True" or "False" in any case store the
			/// value.
			/// </summary>
			public string ConsignmentPriceCheckUrgent
			{
				get
				{
					bool? data = entity.ConsignmentPriceCheckUrgent;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentPriceCheckUrgent = null;
					else
						entity.ConsignmentPriceCheckUrgent = Convert.ToBoolean(value);
				}
			}
			/// <summary>
			/// Decimal total column using the same culture-dependent text and parsing.
			/// </summary>
			public string ConsignmentSupplierPreImportPreTaxTotal
			{
				get
				{
					decimal? data = entity.ConsignmentSupplierPreImportPreTaxTotal;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentSupplierPreImportPreTaxTotal = null;
					else
						entity.ConsignmentSupplierPreImportPreTaxTotal = Convert.ToDecimal(value);
				}
			}
			/// <summary>
			/// Decimal total column using the same culture-dependent text and parsing.
			/// </summary>
			public string ConsignmentCustomerPreImportPreTaxTotal
			{
				get
				{
					decimal? data = entity.ConsignmentCustomerPreImportPreTaxTotal;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentCustomerPreImportPreTaxTotal = null;
					else
						entity.ConsignmentCustomerPreImportPreTaxTotal = Convert.ToDecimal(value);
				}
			}
			/// <summary>
			/// Nullable long user identifier, read as digits or as an empty string when null.
			/// </summary>
			public string ConsignmentCurrentAssignedIdUser
			{
				get
				{
					long? data = entity.ConsignmentCurrentAssignedIdUser;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					// Only the text's form is checked here; any number in the long range is
					// stored, whether or not it matches an existing record.
					if(value == null || value.Length == 0)
						entity.ConsignmentCurrentAssignedIdUser = null;
					else
						entity.ConsignmentCurrentAssignedIdUser = Convert.ToInt64(value);
				}
			}
			/// <summary>
			/// Nullable long identifier with the same Convert.ToInt64 parsing.
			/// </summary>
			public string ConsignmentCurrentAssignedAgentIdClient
			{
				get
				{
					long? data = entity.ConsignmentCurrentAssignedAgentIdClient;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentCurrentAssignedAgentIdClient = null;
					else
						entity.ConsignmentCurrentAssignedAgentIdClient = Convert.ToInt64(value);
				}
			}
			/// <summary>
			/// DateTime column; text such as a date alone parses to midnight of that day.
			/// </summary>
			public string ConsignmentRedeliveryDate
			{
				get
				{
					DateTime? data = entity.ConsignmentRedeliveryDate;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentRedeliveryDate = null;
					else
						entity.ConsignmentRedeliveryDate = Convert.ToDateTime(value);
				}
			}
			/// <summary>
			/// DateTime column with the same culture-based format and parsing.
			/// </summary>
			public string ConsignmentPickupBookingTimeTo
			{
				get
				{
					DateTime? data = entity.ConsignmentPickupBookingTimeTo;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentPickupBookingTimeTo = null;
					else
						entity.ConsignmentPickupBookingTimeTo = Convert.ToDateTime(value);
				}
			}
			/// <summary>
			/// DateTime column with the same culture-based format and parsing.
			/// </summary>
			public string ConsignmentBookingDateTimeTo
			{
				get
				{
					DateTime? data = entity.ConsignmentBookingDateTimeTo;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentBookingDateTimeTo = null;
					else
						entity.ConsignmentBookingDateTimeTo = Convert.ToDateTime(value);
				}
			}
			/// <summary>
			/// Nullable long identifier with the same digits-only parsing and overflow rule.
			/// </summary>
			public string ConsignmentExportCheckReqIdUser
			{
				get
				{
					long? data = entity.ConsignmentExportCheckReqIdUser;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentExportCheckReqIdUser = null;
					else
						entity.ConsignmentExportCheckReqIdUser = Convert.ToInt64(value);
				}
			}
			/// <summary>
			/// Nullable long identifier with the same digits-only parsing and overflow rule.
			/// </summary>
			public string ConsignmentExportCheckReqIdUser2
			{
				get
				{
					long? data = entity.ConsignmentExportCheckReqIdUser2;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentExportCheckReqIdUser2 = null;
					else
						entity.ConsignmentExportCheckReqIdUser2 = Convert.ToInt64(value);
				}
			}
			/// <summary>
			/// Nullable long identifier with the same digits-only parsing and overflow rule.
			/// </summary>
			public string ConsignmentExportCheckReqIdUser3
			{
				get
				{
					long? data = entity.ConsignmentExportCheckReqIdUser3;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentExportCheckReqIdUser3 = null;
					else
						entity.ConsignmentExportCheckReqIdUser3 = Convert.ToInt64(value);
				}
			}
			/// <summary>
			/// Nullable long identifier with the same digits-only parsing and overflow rule.
			/// </summary>
			public string ExpectedAssignmentIdUser
			{
				get
				{
					long? data = entity.ExpectedAssignmentIdUser;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ExpectedAssignmentIdUser = null;
					else
						entity.ExpectedAssignmentIdUser = Convert.ToInt64(value);
				}
			}
			/// <summary>
			/// Nullable long identifier with the same digits-only parsing and overflow rule.
			/// </summary>
			public string ExpectedAssignmentIdAgent
			{
				get
				{
					long? data = entity.ExpectedAssignmentIdAgent;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ExpectedAssignmentIdAgent = null;
					else
						entity.ExpectedAssignmentIdAgent = Convert.ToInt64(value);
				}
			}
			/// <summary>
			/// String column using the same pass-through and empty-to-null mapping.
			/// </summary>
			public string ExpectedAssignmentRuleName
			{
				get
				{
					string data = entity.ExpectedAssignmentRuleName;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ExpectedAssignmentRuleName = null;
					else
						entity.ExpectedAssignmentRuleName = Convert.ToString(value);
				}
			}
			/// <summary>
			/// Bool column; the getter yields "True", "False", or an empty string when null.
			/// </summary>
			public string ConsignmentVip
			{
				get
				{
					bool? data = entity.ConsignmentVip;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					// Empty text clears the flag to null rather than false, so "not set" and
					// "false" stay distinct.
					if(value == null || value.Length == 0)
						entity.ConsignmentVip = null;
					else
						entity.ConsignmentVip = Convert.ToBoolean(value);
				}
			}
		}
	}
}
