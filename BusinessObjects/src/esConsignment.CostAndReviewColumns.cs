/*
 * Exposes consignment table columns as typed, virtual properties on the abstract partial
 * esConsignment entity. Each property reads and writes its value through the esEntity base
 * accessors (GetSystemString, SetSystemDecimal and the like), keyed by a column-name string. Text
 * columns share one pattern: the getter turns a stored null into String.Empty, the setter trims
 * input to the length in the column metadata, and most of them have an OrDefaultValue method and
 * an IsNull property that can still see the raw null. Nullable numeric, boolean and date columns
 * pass null through unchanged. OnPropertyChanged runs only when the base setter returns true.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	abstract public partial class esConsignment : esEntity
	{
		/// <summary>
		/// Text column stored under the key "ConsignmentRouteScanFromZone". The getter, the
		/// metadata lookup, the setter and the notification all repeat that key, so renaming one
		/// without the others would read one column and write or announce another.
		/// </summary>
		virtual public System.String ConsignmentRouteScanFromZone
		{
			get
			{
				// A stored null comes back as String.Empty, so this getter cannot tell null from
				// an empty string. To tell them apart for this column, call GetSystemString
				// directly. The value is fetched again on the next line rather than kept in a
				// local.
				if(GetSystemString("ConsignmentRouteScanFromZone") == null) return String.Empty;
				
				return GetSystemString("ConsignmentRouteScanFromZone");
			}

			set
			{
				// The length limit comes from the entity's column metadata, found by property
				// name, not from a constant here. If no column matches, the null check below skips
				// trimming and the value is stored at full length.
				esColumnMetadata column = Meta.Columns.FindByPropertyName("ConsignmentRouteScanFromZone");
				if (column != null)
				{
					// CharacterMaxLength is cast to int before the comparison, so a text column
					// limited to 50 characters gives charMax 50.
					int charMax = (int)column.CharacterMaxLength;
					// Input that is too long is cut without any error. With charMax 10, a
					// 12-character value keeps only its first 10 characters. A charMax of zero or
					// less turns off trimming, and a null value is passed on as null.
					if (value != null && value.Length > charMax && charMax > 0) value = value.Substring(0, charMax);
				}
				// OnPropertyChanged runs only when SetSystemString returns true. When it returns
				// false, listeners get no notification for this assignment.
				if (SetSystemString("ConsignmentRouteScanFromZone", value)) OnPropertyChanged("ConsignmentRouteScanFromZone"); 
			}
		}
		/// <summary>
		/// Maps to Consignment.ConsignmentAutoAllocateFromZone
		/// 
		/// </summary>
		virtual public System.String ConsignmentAutoAllocateFromZone
		{
			// The getter works the same way as the other text columns: a raw null is reported as
			// String.Empty.
			get
			{
				if(GetSystemString("ConsignmentAutoAllocateFromZone") == null) return String.Empty;
				
				return GetSystemString("ConsignmentAutoAllocateFromZone");
			}

			set
			{
				// The length limit is looked up on every assignment. Changing the column's
				// metadata length changes where values are trimmed, without any edit here.
				esColumnMetadata column = Meta.Columns.FindByPropertyName("ConsignmentAutoAllocateFromZone");
				if (column != null)
				{
					int charMax = (int)column.CharacterMaxLength;
					// With charMax 4, "ABCDEF" is stored as "ABCD". Values of length 4 or less are
					// stored as given.
					if (value != null && value.Length > charMax && charMax > 0) value = value.Substring(0, charMax);
				}
				// The key passed to SetSystemString and to OnPropertyChanged must stay the same as
				// the property name, because binding code matches on that string.
				if (SetSystemString("ConsignmentAutoAllocateFromZone", value)) OnPropertyChanged("ConsignmentAutoAllocateFromZone"); 
			}
		}

		/// <summary>
		/// Returns defaultValue only when the stored value is null. A stored empty string is not
		/// null, so with defaultValue "X" a null gives "X" but "" gives "".
		/// </summary>
		virtual public System.String ConsignmentAutoAllocateFromZoneOrDefaultValue(System.String defaultValue)
		{
		    if(GetSystemString("ConsignmentAutoAllocateFromZone") == null) return defaultValue;
				
		    // Reads through the property getter. Its null-to-empty mapping never applies here,
		    // because the null case has already returned.
		    return ConsignmentAutoAllocateFromZone;
		}

		/// <summary>
		/// True only for a real stored null. This is the only way to see that state, since the
		/// getter hides it behind String.Empty.
		/// </summary>
		virtual public System.Boolean ConsignmentAutoAllocateFromZoneIsNull
		{
			get
			{
				return GetSystemString("ConsignmentAutoAllocateFromZone") == null;
			}
		}
		/// <summary>
		/// Maps to Consignment.ConsignmentCustomerPriceFromZone
		/// </summary>
		virtual public System.String ConsignmentCustomerPriceFromZone
		{
			// Null is shown as String.Empty, the same as the other text columns. Use
			// ConsignmentCustomerPriceFromZoneIsNull to find a stored null.
			get
			{
				if(GetSystemString("ConsignmentCustomerPriceFromZone") == null) return String.Empty;
				
				return GetSystemString("ConsignmentCustomerPriceFromZone");
			}

			set
			{
				// If the metadata has no column with this property name, the assignment is stored
				// without trimming.
				esColumnMetadata column = Meta.Columns.FindByPropertyName("ConsignmentCustomerPriceFromZone");
				if (column != null)
				{
					int charMax = (int)column.CharacterMaxLength;
					// Trimming keeps the leading characters and drops the tail.
					if (value != null && value.Length > charMax && charMax > 0) value = value.Substring(0, charMax);
				}
				if (SetSystemString("ConsignmentCustomerPriceFromZone", value)) OnPropertyChanged("ConsignmentCustomerPriceFromZone"); 
			}
		}

		/// <summary>
		/// A stored empty string returns "", not defaultValue. Only null falls back to the default.
		/// </summary>
		virtual public System.String ConsignmentCustomerPriceFromZoneOrDefaultValue(System.String defaultValue)
		{
		    if(GetSystemString("ConsignmentCustomerPriceFromZone") == null) return defaultValue;
				
		    return ConsignmentCustomerPriceFromZone;
		}

		/// <summary>
		/// Checks the raw stored value, before the getter's empty-string mapping.
		/// </summary>
		virtual public System.Boolean ConsignmentCustomerPriceFromZoneIsNull
		{
			get
			{
				return GetSystemString("ConsignmentCustomerPriceFromZone") == null;
			}
		}
		/// <summary>
		/// Maps to Consignment.ConsignmentCustomerPriceToZone
		/// 
		/// </summary>
		virtual public System.String ConsignmentCustomerPriceToZone
		{
			// Getter for the matching destination-side column. It follows the same null-to-empty
			// rule as ConsignmentCustomerPriceFromZone.
			get
			{
				if(GetSystemString("ConsignmentCustomerPriceToZone") == null) return String.Empty;
				
				return GetSystemString("ConsignmentCustomerPriceToZone");
			}

			set
			{
				// The metadata lookup uses the property name, not the database column name, so
				// both names must resolve through Meta.Columns.
				esColumnMetadata column = Meta.Columns.FindByPropertyName("ConsignmentCustomerPriceToZone");
				if (column != null)
				{
					int charMax = (int)column.CharacterMaxLength;
					if (value != null && value.Length > charMax && charMax > 0) value = value.Substring(0, charMax);
				}
				if (SetSystemString("ConsignmentCustomerPriceToZone", value)) OnPropertyChanged("ConsignmentCustomerPriceToZone"); 
			}
		}

		/// <summary>
		/// Returns defaultValue only for a stored null. Otherwise it returns the stored string
		/// unchanged.
		/// </summary>
		virtual public System.String ConsignmentCustomerPriceToZoneOrDefaultValue(System.String defaultValue)
		{
		    if(GetSystemString("ConsignmentCustomerPriceToZone") == null) return defaultValue;
				
		    return ConsignmentCustomerPriceToZone;
		}

		/// <summary>
		/// True only when the stored value is null. An empty string gives false.
		/// </summary>
		virtual public System.Boolean ConsignmentCustomerPriceToZoneIsNull
		{
			get
			{
				return GetSystemString("ConsignmentCustomerPriceToZone") == null;
			}
		}
		/// <summary>
		/// A nullable boolean passes straight through, so null, true and false are all stored and
		/// read back as given. Non-text columns have no length check or metadata lookup.
		/// </summary>
		virtual public System.Boolean? ConsignmentBookingRequiredReportableOnly
		{
			get
			{
				return GetSystemBoolean("ConsignmentBookingRequiredReportableOnly");
			}
			
			set
			{
				if(SetSystemBoolean("ConsignmentBookingRequiredReportableOnly", value)) OnPropertyChanged("ConsignmentBookingRequiredReportableOnly"); 
			}
		}
		/// <summary>
		/// Another text column with the same rules: empty on null when read, and trimmed to the
		/// metadata length when written.
		/// </summary>
		virtual public System.String ConsignmentStatusSummary
		{
			get
			{
				if(GetSystemString("ConsignmentStatusSummary") == null) return String.Empty;
				
				return GetSystemString("ConsignmentStatusSummary");
			}

			set
			{
				// A longer summary is cut at the column limit. Anything past that limit never
				// reaches the entity.
				esColumnMetadata column = Meta.Columns.FindByPropertyName("ConsignmentStatusSummary");
				if (column != null)
				{
					int charMax = (int)column.CharacterMaxLength;
					if (value != null && value.Length > charMax && charMax > 0) value = value.Substring(0, charMax);
				}
				if (SetSystemString("ConsignmentStatusSummary", value)) OnPropertyChanged("ConsignmentStatusSummary"); 
			}
		}

		/// <summary>
		/// Callers that need a placeholder only for missing data should use this method rather than
		/// the property. The property also returns "" for null.
		/// </summary>
		virtual public System.String ConsignmentStatusSummaryOrDefaultValue(System.String defaultValue)
		{
		    if(GetSystemString("ConsignmentStatusSummary") == null) return defaultValue;
				
		    return ConsignmentStatusSummary;
		}

		/// <summary>
		/// Use this flag to tell an unset summary from one set to "".
		/// </summary>
		virtual public System.Boolean ConsignmentStatusSummaryIsNull
		{
			get
			{
				return GetSystemString("ConsignmentStatusSummary") == null;
			}
		}
		/// <summary>
		/// A nullable decimal is handed to SetSystemDecimal as given. Nothing here rounds it or
		/// checks its scale or precision.
		/// </summary>
		virtual public System.Decimal? ConsignmentTotalWeightPreCheckWeightCube
		{
			get
			{
				return GetSystemDecimal("ConsignmentTotalWeightPreCheckWeightCube");
			}
			
			set
			{
				if(SetSystemDecimal("ConsignmentTotalWeightPreCheckWeightCube", value)) OnPropertyChanged("ConsignmentTotalWeightPreCheckWeightCube"); 
			}
		}
		/// <summary>
		/// A second pre-check figure, stored under its own key. Nothing in this class keeps it in
		/// step with the weight figure.
		/// </summary>
		virtual public System.Decimal? ConsignmentTotalCubicPreCheckWeightCube
		{
			get
			{
				return GetSystemDecimal("ConsignmentTotalCubicPreCheckWeightCube");
			}
			
			set
			{
				if(SetSystemDecimal("ConsignmentTotalCubicPreCheckWeightCube", value)) OnPropertyChanged("ConsignmentTotalCubicPreCheckWeightCube"); 
			}
		}
		/// <summary>
		/// Stored as its own value. Nothing in this class works it out from the weight or cubic
		/// figures.
		/// </summary>
		virtual public System.Decimal? ConsignmentCustomerBaseTotalPreCheckWeightCube
		{
			get
			{
				return GetSystemDecimal("ConsignmentCustomerBaseTotalPreCheckWeightCube");
			}
			
			set
			{
				if(SetSystemDecimal("ConsignmentCustomerBaseTotalPreCheckWeightCube", value)) OnPropertyChanged("ConsignmentCustomerBaseTotalPreCheckWeightCube"); 
			}
		}
		/// <summary>
		/// A null here is kept as null. It does not become false.
		/// </summary>
		virtual public System.Boolean? ConsignmentCheckWeightCubePerformed
		{
			get
			{
				return GetSystemBoolean("ConsignmentCheckWeightCubePerformed");
			}
			
			set
			{
				if(SetSystemBoolean("ConsignmentCheckWeightCubePerformed", value)) OnPropertyChanged("ConsignmentCheckWeightCubePerformed"); 
			}
		}
		/// <summary>
		/// Nullable flag. A getter result of null means the column holds no value, not false.
		/// </summary>
		virtual public System.Boolean? ConsignmentDeliveredInFullOnTime
		{
			get
			{
				return GetSystemBoolean("ConsignmentDeliveredInFullOnTime");
			}
			
			set
			{
				if(SetSystemBoolean("ConsignmentDeliveredInFullOnTime", value)) OnPropertyChanged("ConsignmentDeliveredInFullOnTime"); 
			}
		}
		/// <summary>
		/// The raw Int32 is stored with no range or lookup check in this class. Any mapping of the
		/// number to a meaning lives elsewhere.
		/// </summary>
		virtual public System.Int32? ConsignmentDifotException
		{
			get
			{
				return GetSystemInt32("ConsignmentDifotException");
			}
			
			set
			{
				if(SetSystemInt32("ConsignmentDifotException", value)) OnPropertyChanged("ConsignmentDifotException"); 
			}
		}
		/// <summary>
		/// Comment text. Input longer than the metadata length is cut at that limit without any
		/// error.
		/// </summary>
		virtual public System.String ConsignmentDifotComment
		{
			get
			{
				if(GetSystemString("ConsignmentDifotComment") == null) return String.Empty;
				
				return GetSystemString("ConsignmentDifotComment");
			}

			set
			{
				// If the metadata lookup fails, long comments are stored untrimmed.
				esColumnMetadata column = Meta.Columns.FindByPropertyName("ConsignmentDifotComment");
				if (column != null)
				{
					int charMax = (int)column.CharacterMaxLength;
					if (value != null && value.Length > charMax && charMax > 0) value = value.Substring(0, charMax);
				}
				if (SetSystemString("ConsignmentDifotComment", value)) OnPropertyChanged("ConsignmentDifotComment"); 
			}
		}

		/// <summary>
		/// Returns defaultValue only when the comment is null.
		/// </summary>
		virtual public System.String ConsignmentDifotCommentOrDefaultValue(System.String defaultValue)
		{
		    if(GetSystemString("ConsignmentDifotComment") == null) return defaultValue;
				
		    return ConsignmentDifotComment;
		}

		/// <summary>
		/// True only when the stored comment is null.
		/// </summary>
		virtual public System.Boolean ConsignmentDifotCommentIsNull
		{
			get
			{
				return GetSystemString("ConsignmentDifotComment") == null;
			}
		}
		/// <summary>
		/// A nullable flag that is independent of ConsignmentDifotComment. Setting one does not
		/// change the other.
		/// </summary>
		virtual public System.Boolean? ConsignmentDifotReviewComplete
		{
			get
			{
				return GetSystemBoolean("ConsignmentDifotReviewComplete");
			}
			
			set
			{
				if(SetSystemBoolean("ConsignmentDifotReviewComplete", value)) OnPropertyChanged("ConsignmentDifotReviewComplete"); 
			}
		}
		/// <summary>
		/// Memo text with the same read and write rules as the other text columns.
		/// </summary>
		virtual public System.String ConsignmentInternalPickupMemo
		{
			get
			{
				if(GetSystemString("ConsignmentInternalPickupMemo") == null) return String.Empty;
				
				return GetSystemString("ConsignmentInternalPickupMemo");
			}

			set
			{
				esColumnMetadata column = Meta.Columns.FindByPropertyName("ConsignmentInternalPickupMemo");
				if (column != null)
				{
					int charMax = (int)column.CharacterMaxLength;
					// With charMax 100, a 250-character memo keeps only its first 100 characters.
					if (value != null && value.Length > charMax && charMax > 0) value = value.Substring(0, charMax);
				}
				if (SetSystemString("ConsignmentInternalPickupMemo", value)) OnPropertyChanged("ConsignmentInternalPickupMemo"); 
			}
		}

		/// <summary>
		/// Returns defaultValue for a stored null, and the stored memo otherwise, including "".
		/// </summary>
		virtual public System.String ConsignmentInternalPickupMemoOrDefaultValue(System.String defaultValue)
		{
		    if(GetSystemString("ConsignmentInternalPickupMemo") == null) return defaultValue;
				
		    return ConsignmentInternalPickupMemo;
		}

		/// <summary>
		/// Reports a raw null that the getter would show as "".
		/// </summary>
		virtual public System.Boolean ConsignmentInternalPickupMemoIsNull
		{
			get
			{
				return GetSystemString("ConsignmentInternalPickupMemo") == null;
			}
		}
		/// <summary>
		/// Stored total. Nothing here sums it from ConsignmentReportableCostPreTaxTotalOperational,
		/// ConsignmentReportableCostPreTaxTotalRunsheet or
		/// ConsignmentReportableCostPreTaxTotalLinehaul.
		/// </summary>
		virtual public System.Decimal? ConsignmentReportableCostPreTaxTotal
		{
			get
			{
				return GetSystemDecimal("ConsignmentReportableCostPreTaxTotal");
			}
			
			set
			{
				if(SetSystemDecimal("ConsignmentReportableCostPreTaxTotal", value)) OnPropertyChanged("ConsignmentReportableCostPreTaxTotal"); 
			}
		}
		/// <summary>
		/// Plain decimal column. Its value is not checked against ConsignmentSupplierPreTaxTotal.
		/// </summary>
		virtual public System.Decimal? ConsignmentCustomerPreTaxTotal
		{
			get
			{
				return GetSystemDecimal("ConsignmentCustomerPreTaxTotal");
			}
			
			set
			{
				if(SetSystemDecimal("ConsignmentCustomerPreTaxTotal", value)) OnPropertyChanged("ConsignmentCustomerPreTaxTotal"); 
			}
		}
		/// <summary>
		/// Stored independently. Changing it does not update ConsignmentSupplierAndReportableTotal.
		/// </summary>
		virtual public System.Decimal? ConsignmentSupplierPreTaxTotal
		{
			get
			{
				return GetSystemDecimal("ConsignmentSupplierPreTaxTotal");
			}
			
			set
			{
				if(SetSystemDecimal("ConsignmentSupplierPreTaxTotal", value)) OnPropertyChanged("ConsignmentSupplierPreTaxTotal"); 
			}
		}
		/// <summary>
		/// Holds whatever was last assigned. No code in this class adds the supplier and reportable
		/// figures together, so callers must set it themselves after changing either of them.
		/// </summary>
		virtual public System.Decimal? ConsignmentSupplierAndReportableTotal
		{
			get
			{
				return GetSystemDecimal("ConsignmentSupplierAndReportableTotal");
			}
			
			set
			{
				if(SetSystemDecimal("ConsignmentSupplierAndReportableTotal", value)) OnPropertyChanged("ConsignmentSupplierAndReportableTotal"); 
			}
		}
		/// <summary>
		/// Stored, not calculated here. Changing any of the totals leaves this value as it was
		/// until it is assigned again.
		/// </summary>
		virtual public System.Decimal? ConsignmentMarginPercentage
		{
			get
			{
				return GetSystemDecimal("ConsignmentMarginPercentage");
			}
			
			set
			{
				if(SetSystemDecimal("ConsignmentMarginPercentage", value)) OnPropertyChanged("ConsignmentMarginPercentage"); 
			}
		}
		/// <summary>
		/// One of three component figures, each stored under its own key. None of their setters
		/// updates ConsignmentReportableCostPreTaxTotal.
		/// </summary>
		virtual public System.Decimal? ConsignmentReportableCostPreTaxTotalOperational
		{
			get
			{
				return GetSystemDecimal("ConsignmentReportableCostPreTaxTotalOperational");
			}
			
			set
			{
				if(SetSystemDecimal("ConsignmentReportableCostPreTaxTotalOperational", value)) OnPropertyChanged("ConsignmentReportableCostPreTaxTotalOperational"); 
			}
		}
		/// <summary>
		/// Stored separately, like the other component figures.
		/// </summary>
		virtual public System.Decimal? ConsignmentReportableCostPreTaxTotalRunsheet
		{
			get
			{
				return GetSystemDecimal("ConsignmentReportableCostPreTaxTotalRunsheet");
			}
			
			set
			{
				if(SetSystemDecimal("ConsignmentReportableCostPreTaxTotalRunsheet", value)) OnPropertyChanged("ConsignmentReportableCostPreTaxTotalRunsheet"); 
			}
		}
		/// <summary>
		/// Stored separately. Setting it raises a notification only for this property, not for any
		/// total.
		/// </summary>
		virtual public System.Decimal? ConsignmentReportableCostPreTaxTotalLinehaul
		{
			get
			{
				return GetSystemDecimal("ConsignmentReportableCostPreTaxTotalLinehaul");
			}
			
			set
			{
				if(SetSystemDecimal("ConsignmentReportableCostPreTaxTotalLinehaul", value)) OnPropertyChanged("ConsignmentReportableCostPreTaxTotalLinehaul"); 
			}
		}
		/// <summary>
		/// Text column with the same getter, trimming and helper pattern.
		/// </summary>
		virtual public System.String ConsignmentCustomerAutoPriceInvoice
		{
			get
			{
				if(GetSystemString("ConsignmentCustomerAutoPriceInvoice") == null) return String.Empty;
				
				return GetSystemString("ConsignmentCustomerAutoPriceInvoice");
			}

			set
			{
				// The length limit is read from the metadata on every set.
				esColumnMetadata column = Meta.Columns.FindByPropertyName("ConsignmentCustomerAutoPriceInvoice");
				if (column != null)
				{
					int charMax = (int)column.CharacterMaxLength;
					if (value != null && value.Length > charMax && charMax > 0) value = value.Substring(0, charMax);
				}
				if (SetSystemString("ConsignmentCustomerAutoPriceInvoice", value)) OnPropertyChanged("ConsignmentCustomerAutoPriceInvoice"); 
			}
		}

		/// <summary>
		/// Only a null stored value gives defaultValue.
		/// </summary>
		virtual public System.String ConsignmentCustomerAutoPriceInvoiceOrDefaultValue(System.String defaultValue)
		{
		    if(GetSystemString("ConsignmentCustomerAutoPriceInvoice") == null) return defaultValue;
				
		    return ConsignmentCustomerAutoPriceInvoice;
		}

		virtual public System.Boolean ConsignmentCustomerAutoPriceInvoiceIsNull
		{
			get
			{
				return GetSystemString("ConsignmentCustomerAutoPriceInvoice") == null;
			}
		}
		/// <summary>
		/// The same text-column rules apply to the pickup-side value.
		/// </summary>
		virtual public System.String ConsignmentPickupAutoPriceInvoice
		{
			get
			{
				if(GetSystemString("ConsignmentPickupAutoPriceInvoice") == null) return String.Empty;
				
				return GetSystemString("ConsignmentPickupAutoPriceInvoice");
			}

			set
			{
				esColumnMetadata column = Meta.Columns.FindByPropertyName("ConsignmentPickupAutoPriceInvoice");
				if (column != null)
				{
					int charMax = (int)column.CharacterMaxLength;
					// Values of charMax characters or fewer pass through unchanged. Longer ones
					// are cut to charMax.
					if (value != null && value.Length > charMax && charMax > 0) value = value.Substring(0, charMax);
				}
				if (SetSystemString("ConsignmentPickupAutoPriceInvoice", value)) OnPropertyChanged("ConsignmentPickupAutoPriceInvoice"); 
			}
		}

		/// <summary>
		/// Returns defaultValue only for a stored null.
		/// </summary>
		virtual public System.String ConsignmentPickupAutoPriceInvoiceOrDefaultValue(System.String defaultValue)
		{
		    if(GetSystemString("ConsignmentPickupAutoPriceInvoice") == null) return defaultValue;
				
		    return ConsignmentPickupAutoPriceInvoice;
		}

		/// <summary>
		/// True only for a stored null.
		/// </summary>
		virtual public System.Boolean ConsignmentPickupAutoPriceInvoiceIsNull
		{
			get
			{
				return GetSystemString("ConsignmentPickupAutoPriceInvoice") == null;
			}
		}
		/// <summary>
		/// The same text-column rules apply to the delivery-side value.
		/// </summary>
		virtual public System.String ConsignmentDeliveryAutoPriceInvoice
		{
			get
			{
				if(GetSystemString("ConsignmentDeliveryAutoPriceInvoice") == null) return String.Empty;
				
				return GetSystemString("ConsignmentDeliveryAutoPriceInvoice");
			}

			set
			{
				esColumnMetadata column = Meta.Columns.FindByPropertyName("ConsignmentDeliveryAutoPriceInvoice");
				if (column != null)
				{
					int charMax = (int)column.CharacterMaxLength;
					// A charMax of zero or less turns off trimming for this column.
					if (value != null && value.Length > charMax && charMax > 0) value = value.Substring(0, charMax);
				}
				if (SetSystemString("ConsignmentDeliveryAutoPriceInvoice", value)) OnPropertyChanged("ConsignmentDeliveryAutoPriceInvoice"); 
			}
		}

		/// <summary>
		/// Returns defaultValue only for a stored null.
		/// </summary>
		virtual public System.String ConsignmentDeliveryAutoPriceInvoiceOrDefaultValue(System.String defaultValue)
		{
		    if(GetSystemString("ConsignmentDeliveryAutoPriceInvoice") == null) return defaultValue;
				
		    return ConsignmentDeliveryAutoPriceInvoice;
		}

		virtual public System.Boolean ConsignmentDeliveryAutoPriceInvoiceIsNull
		{
			get
			{
				return GetSystemString("ConsignmentDeliveryAutoPriceInvoice") == null;
			}
		}
		/// <summary>
		/// The manual-price value is a separate column from ConsignmentCustomerAutoPriceInvoice.
		/// Neither property reads or writes the other.
		/// </summary>
		virtual public System.String ConsignmentCustomerManualPriceInvoice
		{
			get
			{
				if(GetSystemString("ConsignmentCustomerManualPriceInvoice") == null) return String.Empty;
				
				return GetSystemString("ConsignmentCustomerManualPriceInvoice");
			}

			set
			{
				esColumnMetadata column = Meta.Columns.FindByPropertyName("ConsignmentCustomerManualPriceInvoice");
				if (column != null)
				{
					int charMax = (int)column.CharacterMaxLength;
					if (value != null && value.Length > charMax && charMax > 0) value = value.Substring(0, charMax);
				}
				// Listeners are notified only when SetSystemString returns true.
				if (SetSystemString("ConsignmentCustomerManualPriceInvoice", value)) OnPropertyChanged("ConsignmentCustomerManualPriceInvoice"); 
			}
		}

		/// <summary>
		/// Returns defaultValue only for a stored null.
		/// </summary>
		virtual public System.String ConsignmentCustomerManualPriceInvoiceOrDefaultValue(System.String defaultValue)
		{
		    if(GetSystemString("ConsignmentCustomerManualPriceInvoice") == null) return defaultValue;
				
		    return ConsignmentCustomerManualPriceInvoice;
		}

		virtual public System.Boolean ConsignmentCustomerManualPriceInvoiceIsNull
		{
			get
			{
				return GetSystemString("ConsignmentCustomerManualPriceInvoice") == null;
			}
		}
		/// <summary>
		/// Supplier-side manual value, stored under its own key with the usual text rules.
		/// </summary>
		virtual public System.String ConsignmentSupplierManualPriceInvoice
		{
			get
			{
				if(GetSystemString("ConsignmentSupplierManualPriceInvoice") == null) return String.Empty;
				
				return GetSystemString("ConsignmentSupplierManualPriceInvoice");
			}

			set
			{
				esColumnMetadata column = Meta.Columns.FindByPropertyName("ConsignmentSupplierManualPriceInvoice");
				if (column != null)
				{
					int charMax = (int)column.CharacterMaxLength;
					if (value != null && value.Length > charMax && charMax > 0) value = value.Substring(0, charMax);
				}
				if (SetSystemString("ConsignmentSupplierManualPriceInvoice", value)) OnPropertyChanged("ConsignmentSupplierManualPriceInvoice"); 
			}
		}

		/// <summary>
		/// Returns defaultValue only for a stored null.
		/// </summary>
		virtual public System.String ConsignmentSupplierManualPriceInvoiceOrDefaultValue(System.String defaultValue)
		{
		    if(GetSystemString("ConsignmentSupplierManualPriceInvoice") == null) return defaultValue;
				
		    return ConsignmentSupplierManualPriceInvoice;
		}

		/// <summary>
		/// True only for a stored null.
		/// </summary>
		virtual public System.Boolean ConsignmentSupplierManualPriceInvoiceIsNull
		{
			get
			{
				return GetSystemString("ConsignmentSupplierManualPriceInvoice") == null;
			}
		}
		/// <summary>
		/// The key and the property name both spell "Backgroud". Any string used to find or bind
		/// this member must use that exact spelling.
		/// </summary>
		virtual public System.Int32? ConsignmentPerformBackgroudTask
		{
			get
			{
				return GetSystemInt32("ConsignmentPerformBackgroudTask");
			}
			
			set
			{
				if(SetSystemInt32("ConsignmentPerformBackgroudTask", value)) OnPropertyChanged("ConsignmentPerformBackgroudTask"); 
			}
		}
		/// <summary>
		/// A raw nullable Int32 with no validation in this class.
		/// </summary>
		virtual public System.Int32? ConsignmentSenderLocationType
		{
			get
			{
				return GetSystemInt32("ConsignmentSenderLocationType");
			}
			
			set
			{
				if(SetSystemInt32("ConsignmentSenderLocationType", value)) OnPropertyChanged("ConsignmentSenderLocationType"); 
			}
		}
		/// <summary>
		/// The receiver-side counterpart of ConsignmentSenderLocationType. The two are stored and
		/// notified independently.
		/// </summary>
		virtual public System.Int32? ConsignmentReceiverLocationType
		{
			get
			{
				return GetSystemInt32("ConsignmentReceiverLocationType");
			}
			
			set
			{
				if(SetSystemInt32("ConsignmentReceiverLocationType", value)) OnPropertyChanged("ConsignmentReceiverLocationType"); 
			}
		}
		/// <summary>
		/// A decimal value stored as given, with no rounding here.
		/// </summary>
		virtual public System.Decimal? ConsignmentTotalPodMinutesOnSite
		{
			get
			{
				return GetSystemDecimal("ConsignmentTotalPodMinutesOnSite");
			}
			
			set
			{
				if(SetSystemDecimal("ConsignmentTotalPodMinutesOnSite", value)) OnPropertyChanged("ConsignmentTotalPodMinutesOnSite"); 
			}
		}
		/// <summary>
		/// A nullable Int32 passed straight through.
		/// </summary>
		virtual public System.Int32? ConsignmentExportCheckReqReason2
		{
			get
			{
				return GetSystemInt32("ConsignmentExportCheckReqReason2");
			}
			
			set
			{
				if(SetSystemInt32("ConsignmentExportCheckReqReason2", value)) OnPropertyChanged("ConsignmentExportCheckReqReason2"); 
			}
		}
		/// <summary>
		/// Stored independently of ConsignmentExportCheckReqReason2.
		/// </summary>
		virtual public System.Int32? ConsignmentExportCheckReqReason3
		{
			get
			{
				return GetSystemInt32("ConsignmentExportCheckReqReason3");
			}
			
			set
			{
				if(SetSystemInt32("ConsignmentExportCheckReqReason3", value)) OnPropertyChanged("ConsignmentExportCheckReqReason3"); 
			}
		}
		/// <summary>
		/// The onforward text columns below all follow the same pattern: empty string on null,
		/// trimming to the metadata length, and OrDefaultValue and IsNull helpers.
		/// </summary>
		virtual public System.String OnforwardName
		{
			get
			{
				if(GetSystemString("OnforwardName") == null) return String.Empty;
				
				return GetSystemString("OnforwardName");
			}

			set
			{
				// If the name is longer than the column allows, it is cut at the column limit
				// without any error.
				esColumnMetadata column = Meta.Columns.FindByPropertyName("OnforwardName");
				if (column != null)
				{
					int charMax = (int)column.CharacterMaxLength;
					if (value != null && value.Length > charMax && charMax > 0) value = value.Substring(0, charMax);
				}
				if (SetSystemString("OnforwardName", value)) OnPropertyChanged("OnforwardName"); 
			}
		}

		/// <summary>
		/// Returns defaultValue only for a stored null.
		/// </summary>
		virtual public System.String OnforwardNameOrDefaultValue(System.String defaultValue)
		{
		    if(GetSystemString("OnforwardName") == null) return defaultValue;
				
		    return OnforwardName;
		}

		virtual public System.Boolean OnforwardNameIsNull
		{
			get
			{
				return GetSystemString("OnforwardName") == null;
			}
		}
		/// <summary>
		/// First address line, trimmed separately from OnforwardAddress2 using its own metadata
		/// length.
		/// </summary>
		virtual public System.String OnforwardAddress1
		{
			get
			{
				if(GetSystemString("OnforwardAddress1") == null) return String.Empty;
				
				return GetSystemString("OnforwardAddress1");
			}

			set
			{
				esColumnMetadata column = Meta.Columns.FindByPropertyName("OnforwardAddress1");
				if (column != null)
				{
					int charMax = (int)column.CharacterMaxLength;
					if (value != null && value.Length > charMax && charMax > 0) value = value.Substring(0, charMax);
				}
				if (SetSystemString("OnforwardAddress1", value)) OnPropertyChanged("OnforwardAddress1"); 
			}
		}

		/// <summary>
		/// Returns defaultValue only when the first address line is null.
		/// </summary>
		virtual public System.String OnforwardAddress1OrDefaultValue(System.String defaultValue)
		{
		    if(GetSystemString("OnforwardAddress1") == null) return defaultValue;
				
		    return OnforwardAddress1;
		}

		virtual public System.Boolean OnforwardAddress1IsNull
		{
			get
			{
				return GetSystemString("OnforwardAddress1") == null;
			}
		}
		/// <summary>
		/// Second address line. An empty line and an unset line both read as "". Use
		/// OnforwardAddress2IsNull to tell them apart.
		/// </summary>
		virtual public System.String OnforwardAddress2
		{
			get
			{
				if(GetSystemString("OnforwardAddress2") == null) return String.Empty;
				
				return GetSystemString("OnforwardAddress2");
			}

			set
			{
				esColumnMetadata column = Meta.Columns.FindByPropertyName("OnforwardAddress2");
				if (column != null)
				{
					int charMax = (int)column.CharacterMaxLength;
					if (value != null && value.Length > charMax && charMax > 0) value = value.Substring(0, charMax);
				}
				if (SetSystemString("OnforwardAddress2", value)) OnPropertyChanged("OnforwardAddress2"); 
			}
		}

		virtual public System.String OnforwardAddress2OrDefaultValue(System.String defaultValue)
		{
		    if(GetSystemString("OnforwardAddress2") == null) return defaultValue;
				
		    return OnforwardAddress2;
		}

		virtual public System.Boolean OnforwardAddress2IsNull
		{
			get
			{
				return GetSystemString("OnforwardAddress2") == null;
			}
		}
		/// <summary>
		/// Contact name, stored with the usual text-column rules.
		/// </summary>
		virtual public System.String OnforwardContactName
		{
			get
			{
				if(GetSystemString("OnforwardContactName") == null) return String.Empty;
				
				return GetSystemString("OnforwardContactName");
			}

			set
			{
				esColumnMetadata column = Meta.Columns.FindByPropertyName("OnforwardContactName");
				if (column != null)
				{
					int charMax = (int)column.CharacterMaxLength;
					if (value != null && value.Length > charMax && charMax > 0) value = value.Substring(0, charMax);
				}
				if (SetSystemString("OnforwardContactName", value)) OnPropertyChanged("OnforwardContactName"); 
			}
		}

		virtual public System.String OnforwardContactNameOrDefaultValue(System.String defaultValue)
		{
		    if(GetSystemString("OnforwardContactName") == null) return defaultValue;
				
		    return OnforwardContactName;
		}

		virtual public System.Boolean OnforwardContactNameIsNull
		{
			get
			{
				return GetSystemString("OnforwardContactName") == null;
			}
		}
		/// <summary>
		/// The phone number is stored as text, so only its length is limited here. Its format is
		/// not checked.
		/// </summary>
		virtual public System.String OnforwardContactPhone
		{
			get
			{
				if(GetSystemString("OnforwardContactPhone") == null) return String.Empty;
				
				return GetSystemString("OnforwardContactPhone");
			}

			set
			{
				esColumnMetadata column = Meta.Columns.FindByPropertyName("OnforwardContactPhone");
				if (column != null)
				{
					int charMax = (int)column.CharacterMaxLength;
					if (value != null && value.Length > charMax && charMax > 0) value = value.Substring(0, charMax);
				}
				if (SetSystemString("OnforwardContactPhone", value)) OnPropertyChanged("OnforwardContactPhone"); 
			}
		}

		virtual public System.String OnforwardContactPhoneOrDefaultValue(System.String defaultValue)
		{
		    if(GetSystemString("OnforwardContactPhone") == null) return defaultValue;
				
		    return OnforwardContactPhone;
		}

		virtual public System.Boolean OnforwardContactPhoneIsNull
		{
			get
			{
				return GetSystemString("OnforwardContactPhone") == null;
			}
		}
		/// <summary>
		/// Email address stored as plain text. Only its length is checked, and a long value is
		/// trimmed like any other.
		/// </summary>
		virtual public System.String OnforwardContactEmail
		{
			get
			{
				if(GetSystemString("OnforwardContactEmail") == null) return String.Empty;
				
				return GetSystemString("OnforwardContactEmail");
			}

			set
			{
				esColumnMetadata column = Meta.Columns.FindByPropertyName("OnforwardContactEmail");
				if (column != null)
				{
					int charMax = (int)column.CharacterMaxLength;
					if (value != null && value.Length > charMax && charMax > 0) value = value.Substring(0, charMax);
				}
				if (SetSystemString("OnforwardContactEmail", value)) OnPropertyChanged("OnforwardContactEmail"); 
			}
		}

		virtual public System.String OnforwardContactEmailOrDefaultValue(System.String defaultValue)
		{
		    if(GetSystemString("OnforwardContactEmail") == null) return defaultValue;
				
		    return OnforwardContactEmail;
		}

		virtual public System.Boolean OnforwardContactEmailIsNull
		{
			get
			{
				return GetSystemString("OnforwardContactEmail") == null;
			}
		}
		/// <summary>
		/// A nullable Int64 key, stored as given with no lookup or existence check.
		/// </summary>
		virtual public System.Int64? OnforwardIdSuburb
		{
			get
			{
				return GetSystemInt64("OnforwardIdSuburb");
			}
			
			set
			{
				if(SetSystemInt64("OnforwardIdSuburb", value)) OnPropertyChanged("OnforwardIdSuburb"); 
			}
		}
		/// <summary>
		/// A decimal stored as given. Nothing in this class recalculates it after it is set.
		/// </summary>
		virtual public System.Decimal? ConsignmentCheapestCostExTaxOnCreation
		{
			get
			{
				return GetSystemDecimal("ConsignmentCheapestCostExTaxOnCreation");
			}
			
			set
			{
				if(SetSystemDecimal("ConsignmentCheapestCostExTaxOnCreation", value)) OnPropertyChanged("ConsignmentCheapestCostExTaxOnCreation"); 
			}
		}
		/// <summary>
		/// A nullable date that maps the SQL Server datetime minimum to DateTime.MinValue when read
		/// and clamps early dates when written.
		/// </summary>
		virtual public System.DateTime? ConsignmentNextActionDate
		{
			get
			{
				// Null stays null, because a null Nullable compared with
				// SqlDateTime.MinValue.Value is false.
				System.DateTime? data = GetSystemDateTime("ConsignmentNextActionDate");
				// A stored SQL minimum is shown to callers as DateTime.MinValue. So assigning
				// DateTime.MinValue, which the setter stores as the SQL minimum, reads back as
				// DateTime.MinValue.
				return (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data;
			}
			
			set
			{
				// Any date earlier than the SQL Server datetime minimum is raised to that minimum
				// before storing. The getter then reports such a date as DateTime.MinValue, not as
				// the date that was assigned.
				if (value.HasValue && value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				// The clamped value, not the caller's original, is what SetSystemDateTime
				// receives.
				if(SetSystemDateTime("ConsignmentNextActionDate", value)) OnPropertyChanged("ConsignmentNextActionDate"); 
			}
		}
		/// <summary>
		/// A text value with the usual rules. Nothing in this class checks it against
		/// ConsignmentNextActionDate.
		/// </summary>
		virtual public System.String ConsignmentNextActionType
		{
			get
			{
				if(GetSystemString("ConsignmentNextActionType") == null) return String.Empty;
				
				return GetSystemString("ConsignmentNextActionType");
			}

			set
			{
				esColumnMetadata column = Meta.Columns.FindByPropertyName("ConsignmentNextActionType");
				if (column != null)
				{
					int charMax = (int)column.CharacterMaxLength;
					// With charMax 20, a 25-character type string keeps only its first 20
					// characters.
					if (value != null && value.Length > charMax && charMax > 0) value = value.Substring(0, charMax);
				}
				if (SetSystemString("ConsignmentNextActionType", value)) OnPropertyChanged("ConsignmentNextActionType"); 
			}
		}

		/// <summary>
		/// Returns defaultValue only when the stored type is null. A stored "" is returned as "".
		/// </summary>
		virtual public System.String ConsignmentNextActionTypeOrDefaultValue(System.String defaultValue)
		{
		    if(GetSystemString("ConsignmentNextActionType") == null) return defaultValue;
				
		    return ConsignmentNextActionType;
		}

		/// <summary>
		/// True only when the stored type is null, the state that the getter shows as String.Empty.
		/// </summary>
		virtual public System.Boolean ConsignmentNextActionTypeIsNull
		{
			get
			{
				return GetSystemString("ConsignmentNextActionType") == null;
			}
		}

	}
}
