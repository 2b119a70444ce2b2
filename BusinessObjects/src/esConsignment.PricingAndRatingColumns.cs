/*
 * Exposes the pricing, rating, scheduling, label-routing and taxi columns of a consignment row as
 * typed nullable properties on the partial esEntity class. Every accessor goes through the base
 * column store with GetSystemX/SetSystemX keyed by column name, and setters raise
 * OnPropertyChanged only when the base setter returns true. Date columns are clamped on write to
 * the SQL Server datetime floor, and that floor is turned back into DateTime.MinValue on read.
 * String columns read as string.Empty when null, offer IsNull and OrDefaultValue helpers to tell
 * null apart, and are truncated on write to the width in the column metadata.
 */
using System;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	abstract public partial class esConsignment : esEntity
	{
		#region ConsignLatestPickupEta	
		/// <summary>
		/// Maps to Consignment.ConsignLatestPickupEta
		/// </summary>
        virtual public System.DateTime? ConsignLatestPickupEta
        {
            get
            {
                // GetSystemDateTime gives a nullable value; a null result passes straight through
                // the check on the next line and is returned as null.
                System.DateTime? data = base.GetSystemDateTime("ConsignLatestPickupEta");
				// Only an exact 1753-01-01 00:00:00 is swapped for 0001-01-01 (DateTime.MinValue),
				// the value the setter clamps up from; 1753-01-01 08:30, or any other instant, is
				// returned as stored.
				return (data.HasValue && data.Value == (new System.DateTime(1753, 1, 1))) ? new System.DateTime(0001, 1, 1) : data;
            }
            set
            {
				// A local copy lets the clamp below replace the value before it reaches the base
				// store.
				System.DateTime? tmpData = value;
				// SqlDateTime.MinValue.Value is 1753-01-01 00:00:00, the lowest SQL Server
				// datetime, and earlier values are raised to it. Example: assigning
				// DateTime.MinValue stores 1753-01-01, and the getter then returns
				// DateTime.MinValue again, so callers see the same value they set.
				if(tmpData.HasValue && tmpData.Value < SqlDateTime.MinValue.Value) tmpData = SqlDateTime.MinValue.Value;
                // The clamped value, not the caller's argument, is what SetSystemDateTime
                // receives; the change event follows only when that call returns true.
                if (base.SetSystemDateTime("ConsignLatestPickupEta", tmpData))
                    OnPropertyChanged("ConsignLatestPickupEta");
            }
        }    	
		#endregion
		
		#region ConsignLatestDeliveryEta	
		/// <summary>
		/// Maps to Consignment.ConsignLatestDeliveryEta
		/// </summary>
        virtual public System.DateTime? ConsignLatestDeliveryEta
        {
            get
            {
                // Same read path as ConsignLatestPickupEta: null stays null and the clamped floor
                // turns back into DateTime.MinValue.
                System.DateTime? data = base.GetSystemDateTime("ConsignLatestDeliveryEta");
				// Because the swap tests for equality with 1753-01-01 midnight, a real value
				// stored at exactly that instant also reads as 0001-01-01.
				return (data.HasValue && data.Value == (new System.DateTime(1753, 1, 1))) ? new System.DateTime(0001, 1, 1) : data;
            }
            set
            {
				System.DateTime? tmpData = value;
				// A date before 1753-01-01, for example 1600-06-01, is stored as 1753-01-01 and
				// later reads back as DateTime.MinValue rather than the date that was assigned.
				if(tmpData.HasValue && tmpData.Value < SqlDateTime.MinValue.Value) tmpData = SqlDateTime.MinValue.Value;
                if (base.SetSystemDateTime("ConsignLatestDeliveryEta", tmpData))
                    OnPropertyChanged("ConsignLatestDeliveryEta");
            }
        }    	
		#endregion
		
		#region ConsignmentPickupCloseTime	
		/// <summary>
		/// Maps to Consignment.ConsignmentPickupCloseTime
		/// </summary>
        virtual public System.DateTime? ConsignmentPickupCloseTime
        {
            get
            {
                // An unset date comes back as null rather than a placeholder, unlike the string
                // columns, which read as string.Empty.
                System.DateTime? data = base.GetSystemDateTime("ConsignmentPickupCloseTime");
				// Maps the clamp floor to DateTime.MinValue so this getter mirrors the setter's
				// clamp.
				return (data.HasValue && data.Value == (new System.DateTime(1753, 1, 1))) ? new System.DateTime(0001, 1, 1) : data;
            }
            set
            {
				System.DateTime? tmpData = value;
				// Clamping keeps pre-1753 values, including default(DateTime), inside the range
				// handed to the base setter.
				if(tmpData.HasValue && tmpData.Value < SqlDateTime.MinValue.Value) tmpData = SqlDateTime.MinValue.Value;
                // No event is raised when SetSystemDateTime returns false.
                if (base.SetSystemDateTime("ConsignmentPickupCloseTime", tmpData))
                    OnPropertyChanged("ConsignmentPickupCloseTime");
            }
        }    	
		#endregion
		
		#region ConsignmentDeliveryCloseTime	
		/// <summary>
		/// Maps to Consignment.ConsignmentDeliveryCloseTime
		/// </summary>
        virtual public System.DateTime? ConsignmentDeliveryCloseTime
        {
            get
            {
                System.DateTime? data = base.GetSystemDateTime("ConsignmentDeliveryCloseTime");
				// A stored 1753-01-01 00:00:00 is reported as 0001-01-01, so code testing against
				// DateTime.MinValue also matches values that were clamped on write.
				return (data.HasValue && data.Value == (new System.DateTime(1753, 1, 1))) ? new System.DateTime(0001, 1, 1) : data;
            }
            set
            {
				System.DateTime? tmpData = value;
				// A null assignment skips the clamp, because HasValue is false, and reaches the
				// base setter as null.
				if(tmpData.HasValue && tmpData.Value < SqlDateTime.MinValue.Value) tmpData = SqlDateTime.MinValue.Value;
                if (base.SetSystemDateTime("ConsignmentDeliveryCloseTime", tmpData))
                    OnPropertyChanged("ConsignmentDeliveryCloseTime");
            }
        }    	
		#endregion
		
		#region ConsignmentPriceCheck	
		/// <summary>
		/// Maps to Consignment.ConsignmentPriceCheck
		/// </summary>
        virtual public System.Boolean? ConsignmentPriceCheck
        {
            get
            {
                // The result is nullable; callers must handle null as well as true and false,
                // since no default is substituted here.
                return base.GetSystemBoolean("ConsignmentPriceCheck");
            }
            set
            {
                // OnPropertyChanged runs only when SetSystemBoolean returns true, so an assignment
                // alone does not guarantee a notification.
                if (base.SetSystemBoolean("ConsignmentPriceCheck", value))
                    OnPropertyChanged("ConsignmentPriceCheck");
            }
        }    	
		#endregion
		
		#region ConsignmentCustomerBaseTotal	
		/// <summary>
		/// Maps to Consignment.ConsignmentCustomerBaseTotal
		/// </summary>
        virtual public System.Decimal? ConsignmentCustomerBaseTotal
        {
            get
            {
                // Returned as the base store gives it, with no rounding, clamping or default
                // substituted, and it may be null.
                return base.GetSystemDecimal("ConsignmentCustomerBaseTotal");
            }
            set
            {
                // Nothing in this class recomputes ConsignmentCustomerGrandTotal when this value
                // changes; each total is a separate column.
                if (base.SetSystemDecimal("ConsignmentCustomerBaseTotal", value))
                    OnPropertyChanged("ConsignmentCustomerBaseTotal");
            }
        }    	
		#endregion
		
		#region ConsignmentCustomerAdditionalServiceTotal	
		/// <summary>
		/// Maps to Consignment.ConsignmentCustomerAdditionalServiceTotal
		/// </summary>
        virtual public System.Decimal? ConsignmentCustomerAdditionalServiceTotal
        {
            get
            {
                // Read independently of the other customer totals; none of them is derived from
                // another in this class.
                return base.GetSystemDecimal("ConsignmentCustomerAdditionalServiceTotal");
            }
            set
            {
                if (base.SetSystemDecimal("ConsignmentCustomerAdditionalServiceTotal", value))
                    OnPropertyChanged("ConsignmentCustomerAdditionalServiceTotal");
            }
        }    	
		#endregion
		
		#region ConsignmentCustomerLevyTotal	
		/// <summary>
		/// Maps to Consignment.ConsignmentCustomerLevyTotal
		/// </summary>
        virtual public System.Decimal? ConsignmentCustomerLevyTotal
        {
            get
            {
                // Like the other totals this is nullable, and C# lifted addition turns a sum with
                // a null operand into null, e.g. 100m + null gives null, not 100m.
                return base.GetSystemDecimal("ConsignmentCustomerLevyTotal");
            }
            set
            {
                if (base.SetSystemDecimal("ConsignmentCustomerLevyTotal", value))
                    OnPropertyChanged("ConsignmentCustomerLevyTotal");
            }
        }    	
		#endregion
		
		#region ConsignmentCustomerTaxTotal	
		/// <summary>
		/// Maps to Consignment.ConsignmentCustomerTaxTotal
		/// </summary>
        virtual public System.Decimal? ConsignmentCustomerTaxTotal
        {
            get
            {
                return base.GetSystemDecimal("ConsignmentCustomerTaxTotal");
            }
            set
            {
                // Any decimal, negative included, is passed to the base setter unchanged.
                if (base.SetSystemDecimal("ConsignmentCustomerTaxTotal", value))
                    OnPropertyChanged("ConsignmentCustomerTaxTotal");
            }
        }    	
		#endregion
		
		#region ConsignmentCustomerGrandTotal	
		/// <summary>
		/// Maps to Consignment.ConsignmentCustomerGrandTotal
		/// </summary>
        virtual public System.Decimal? ConsignmentCustomerGrandTotal
        {
            get
            {
                // Read as its own stored column rather than computed from the base, additional
                // service, levy and tax totals, so it can differ from their sum when they are
                // written separately.
                return base.GetSystemDecimal("ConsignmentCustomerGrandTotal");
            }
            set
            {
                if (base.SetSystemDecimal("ConsignmentCustomerGrandTotal", value))
                    OnPropertyChanged("ConsignmentCustomerGrandTotal");
            }
        }    	
		#endregion
		
		#region ConsignmentSupplierBaseTotal	
		/// <summary>
		/// Maps to Consignment.ConsignmentSupplierBaseTotal
		/// </summary>
        virtual public System.Decimal? ConsignmentSupplierBaseTotal
        {
            get
            {
                // Supplier totals mirror the customer totals column for column and are likewise
                // plain stored values.
                return base.GetSystemDecimal("ConsignmentSupplierBaseTotal");
            }
            set
            {
                if (base.SetSystemDecimal("ConsignmentSupplierBaseTotal", value))
                    OnPropertyChanged("ConsignmentSupplierBaseTotal");
            }
        }    	
		#endregion
		
		#region ConsignmentSupplierAdditionalServiceTotal	
		/// <summary>
		/// Maps to Consignment.ConsignmentSupplierAdditionalServiceTotal
		/// </summary>
        virtual public System.Decimal? ConsignmentSupplierAdditionalServiceTotal
        {
            get
            {
                // No link to ConsignmentCustomerAdditionalServiceTotal exists here; setting one
                // leaves the other as it was.
                return base.GetSystemDecimal("ConsignmentSupplierAdditionalServiceTotal");
            }
            set
            {
                if (base.SetSystemDecimal("ConsignmentSupplierAdditionalServiceTotal", value))
                    OnPropertyChanged("ConsignmentSupplierAdditionalServiceTotal");
            }
        }    	
		#endregion
		
		#region ConsignmentSupplierLevyTotal	
		/// <summary>
		/// Maps to Consignment.ConsignmentSupplierLevyTotal
		/// </summary>
        virtual public System.Decimal? ConsignmentSupplierLevyTotal
        {
            get
            {
                return base.GetSystemDecimal("ConsignmentSupplierLevyTotal");
            }
            set
            {
                if (base.SetSystemDecimal("ConsignmentSupplierLevyTotal", value))
                    OnPropertyChanged("ConsignmentSupplierLevyTotal");
            }
        }    	
		#endregion
		
		#region ConsignmentSupplierTaxTotal	
		/// <summary>
		/// Maps to Consignment.ConsignmentSupplierTaxTotal
		/// </summary>
        virtual public System.Decimal? ConsignmentSupplierTaxTotal
        {
            get
            {
                // Nullable decimal read as stored; any rounding to currency precision happens
                // outside this accessor, if at all.
                return base.GetSystemDecimal("ConsignmentSupplierTaxTotal");
            }
            set
            {
                if (base.SetSystemDecimal("ConsignmentSupplierTaxTotal", value))
                    OnPropertyChanged("ConsignmentSupplierTaxTotal");
            }
        }    	
		#endregion
		
		#region ConsignmentSupplierGrandTotal	
		/// <summary>
		/// Maps to Consignment.ConsignmentSupplierGrandTotal
		/// </summary>
        virtual public System.Decimal? ConsignmentSupplierGrandTotal
        {
            get
            {
                // As on the customer side, the grand total is not derived here from the other
                // supplier totals.
                return base.GetSystemDecimal("ConsignmentSupplierGrandTotal");
            }
            set
            {
                if (base.SetSystemDecimal("ConsignmentSupplierGrandTotal", value))
                    OnPropertyChanged("ConsignmentSupplierGrandTotal");
            }
        }    	
		#endregion
		
		#region ConsignmentIsPointToPoint	
		/// <summary>
		/// Maps to Consignment.ConsignmentIsPointToPoint
		/// </summary>
        virtual public System.Boolean? ConsignmentIsPointToPoint
        {
            get
            {
                // Nullable flag; null is distinct from false and is returned as such.
                return base.GetSystemBoolean("ConsignmentIsPointToPoint");
            }
            set
            {
                if (base.SetSystemBoolean("ConsignmentIsPointToPoint", value))
                    OnPropertyChanged("ConsignmentIsPointToPoint");
            }
        }    	
		#endregion
		
		#region ConsignmentDistanceForRating	
		/// <summary>
		/// Maps to Consignment.ConsignmentDistanceForRating
		/// </summary>
        virtual public System.Decimal? ConsignmentDistanceForRating
        {
            get
            {
                // Stored decimal with no unit conversion or rounding in this accessor.
                return base.GetSystemDecimal("ConsignmentDistanceForRating");
            }
            set
            {
                if (base.SetSystemDecimal("ConsignmentDistanceForRating", value))
                    OnPropertyChanged("ConsignmentDistanceForRating");
            }
        }    	
		#endregion
		
		#region ConsignmentTimeForRating	
		/// <summary>
		/// Maps to Consignment.ConsignmentTimeForRating
		/// </summary>
        virtual public System.Decimal? ConsignmentTimeForRating
        {
            get
            {
                // Kept as a decimal, so fractional values such as 12.75 survive the round trip
                // through the base store.
                return base.GetSystemDecimal("ConsignmentTimeForRating");
            }
            set
            {
                if (base.SetSystemDecimal("ConsignmentTimeForRating", value))
                    OnPropertyChanged("ConsignmentTimeForRating");
            }
        }    	
		#endregion
		
		#region ConsignmentAgentPickupDistanceForRating	
		/// <summary>
		/// Maps to Consignment.ConsignmentAgentPickupDistanceForRating
		/// </summary>
        virtual public System.Decimal? ConsignmentAgentPickupDistanceForRating
        {
            get
            {
                // Separate from ConsignmentDistanceForRating; nothing here combines the agent legs
                // with the main distance.
                return base.GetSystemDecimal("ConsignmentAgentPickupDistanceForRating");
            }
            set
            {
                if (base.SetSystemDecimal("ConsignmentAgentPickupDistanceForRating", value))
                    OnPropertyChanged("ConsignmentAgentPickupDistanceForRating");
            }
        }    	
		#endregion
		
		#region ConsignmentAgentPickupTimeForRating	
		/// <summary>
		/// Maps to Consignment.ConsignmentAgentPickupTimeForRating
		/// </summary>
        virtual public System.Decimal? ConsignmentAgentPickupTimeForRating
        {
            get
            {
                return base.GetSystemDecimal("ConsignmentAgentPickupTimeForRating");
            }
            set
            {
                if (base.SetSystemDecimal("ConsignmentAgentPickupTimeForRating", value))
                    OnPropertyChanged("ConsignmentAgentPickupTimeForRating");
            }
        }    	
		#endregion
		
		#region ConsignmentAgentDeliveryDistanceForRating	
		/// <summary>
		/// Maps to Consignment.ConsignmentAgentDeliveryDistanceForRating
		/// </summary>
        virtual public System.Decimal? ConsignmentAgentDeliveryDistanceForRating
        {
            get
            {
                // Delivery-leg counterpart of the agent pickup distance, stored and read the same
                // way.
                return base.GetSystemDecimal("ConsignmentAgentDeliveryDistanceForRating");
            }
            set
            {
                if (base.SetSystemDecimal("ConsignmentAgentDeliveryDistanceForRating", value))
                    OnPropertyChanged("ConsignmentAgentDeliveryDistanceForRating");
            }
        }    	
		#endregion
		
		#region ConsignmentAgentDeliveryTimeForRating	
		/// <summary>
		/// Maps to Consignment.ConsignmentAgentDeliveryTimeForRating
		/// </summary>
        virtual public System.Decimal? ConsignmentAgentDeliveryTimeForRating
        {
            get
            {
                // Nullable decimal read as stored, with no conversion.
                return base.GetSystemDecimal("ConsignmentAgentDeliveryTimeForRating");
            }
            set
            {
                if (base.SetSystemDecimal("ConsignmentAgentDeliveryTimeForRating", value))
                    OnPropertyChanged("ConsignmentAgentDeliveryTimeForRating");
            }
        }    	
		#endregion
		
		#region ConsignmentIdDangerousGoods	
		/// <summary>
		/// Maps to Consignment.ConsignmentIdDangerousGoods
		/// </summary>
        virtual public System.Int64? ConsignmentIdDangerousGoods
        {
            get
            {
                // Int64 value held as-is; this accessor does no lookup on it, and null is distinct
                // from 0.
                return base.GetSystemInt64("ConsignmentIdDangerousGoods");
            }
            set
            {
                if (base.SetSystemInt64("ConsignmentIdDangerousGoods", value))
                    OnPropertyChanged("ConsignmentIdDangerousGoods");
            }
        }    	
		#endregion		
		
		#region ConsignmentIdDangerousGoodsMulti
		/// <summary>
		/// Maps to Consignment.ConsignmentIdDangerousGoodsMulti
		/// </summary> 
		virtual public System.String ConsignmentIdDangerousGoodsMultiOrDefaultValue(System.String defaultValue) 
		{
			// Reads the raw column value; only a stored null yields defaultValue, so a stored
			// empty string is returned as empty rather than replaced.
			object objValue = base.GetSystemString("ConsignmentIdDangerousGoodsMulti"); 
			// The non-null branch reads the column again through the property getter, which
			// returns the same non-null string.
			return objValue == null ? defaultValue : this.ConsignmentIdDangerousGoodsMulti;
		} 

		virtual public bool ConsignmentIdDangerousGoodsMultiIsNull
		{
			// True only for null; an empty string counts as not null. This is how to tell the two
			// apart, since the property getter returns string.Empty for both.
			get { return base.GetSystemString("ConsignmentIdDangerousGoodsMulti") == null; }
		}
		
		/// <summary>
		/// Maps to Consignment.ConsignmentIdDangerousGoodsMulti
		/// </summary> 
		virtual public System.String ConsignmentIdDangerousGoodsMulti
		{
			get
			{
				// Null is reported as string.Empty, so a caller reading this property cannot
				// distinguish an unset column from an empty one.
				if(base.GetSystemString("ConsignmentIdDangerousGoodsMulti")==null)
					return string.Empty;
				
				// A second read of the same column after the null check; the string returned is
				// whatever the base store holds.
				return base.GetSystemString("ConsignmentIdDangerousGoodsMulti");
			}
			set
			{
				// Column metadata is looked up by property name on each assignment to obtain the
				// column's maximum width.
				esColumnMetadata m = Meta.Columns.FindByPropertyName("ConsignmentIdDangerousGoodsMulti");
				
				// With no metadata, or for a null value, the value goes to the base setter as
				// given; a null assignment is stored as null, not as an empty string.
				if(m != null && value != null)
				{
					// CharacterMaxLength is converted to int before being compared with the string
					// length.
					int max = Convert.ToInt32(m.CharacterMaxLength);
					// Truncation applies only when the width is positive; a width of 0 or less
					// leaves the value whole. Example: width 10 and "ABCDEFGHIJKL" (12 characters)
					// stores "ABCDEFGHIJ".
					if(value.Length > max && max > 0 )
						value = value.Substring(0, max);
				}
				
                // The possibly truncated value is what the base store receives, and the event
                // follows only when SetSystemString returns true.
                if (base.SetSystemString("ConsignmentIdDangerousGoodsMulti", value))
                    OnPropertyChanged("ConsignmentIdDangerousGoodsMulti");
			}
		}
		#endregion		
		
		#region IdQuote	
		/// <summary>
		/// Maps to Consignment.IdQuote
		/// </summary>
        virtual public System.Int64? IdQuote
        {
            get
            {
                // Nullable Int64; null and 0 are distinct results.
                return base.GetSystemInt64("IdQuote");
            }
            set
            {
                if (base.SetSystemInt64("IdQuote", value))
                    OnPropertyChanged("IdQuote");
            }
        }    	
		#endregion		
		
		#region ConsignmentExportCheckTriggerFromImportRule
		/// <summary>
		/// Maps to Consignment.ConsignmentExportCheckTriggerFromImportRule
		/// </summary> 
		virtual public System.String ConsignmentExportCheckTriggerFromImportRuleOrDefaultValue(System.String defaultValue) 
		{
			// A stored empty string is not null, so the default is not used for it.
			object objValue = base.GetSystemString("ConsignmentExportCheckTriggerFromImportRule"); 
			return objValue == null ? defaultValue : this.ConsignmentExportCheckTriggerFromImportRule;
		} 

		virtual public bool ConsignmentExportCheckTriggerFromImportRuleIsNull
		{
			// Use this instead of comparing the property with string.Empty when null must be told
			// apart from empty.
			get { return base.GetSystemString("ConsignmentExportCheckTriggerFromImportRule") == null; }
		}
		
		/// <summary>
		/// Maps to Consignment.ConsignmentExportCheckTriggerFromImportRule
		/// </summary> 
		virtual public System.String ConsignmentExportCheckTriggerFromImportRule
		{
			get
			{
				// Maps null to string.Empty; the raw null is visible only through the IsNull
				// property or the OrDefaultValue method.
				if(base.GetSystemString("ConsignmentExportCheckTriggerFromImportRule")==null)
					return string.Empty;
				
				return base.GetSystemString("ConsignmentExportCheckTriggerFromImportRule");
			}
			set
			{
				esColumnMetadata m = Meta.Columns.FindByPropertyName("ConsignmentExportCheckTriggerFromImportRule");
				
				if(m != null && value != null)
				{
					// Width from metadata; the truncation below relies on it being positive.
					int max = Convert.ToInt32(m.CharacterMaxLength);
					// Substring keeps the first max characters; a value exactly max long, e.g. 50
					// characters for a width of 50, is stored unchanged.
					if(value.Length > max && max > 0 )
						value = value.Substring(0, max);
				}
				
                // Silent truncation: no error reports that characters were dropped.
                if (base.SetSystemString("ConsignmentExportCheckTriggerFromImportRule", value))
                    OnPropertyChanged("ConsignmentExportCheckTriggerFromImportRule");
			}
		}
		#endregion		
		
		#region ConsignmentGeneralNote
		/// <summary>
		/// Maps to Consignment.ConsignmentGeneralNote
		/// </summary> 
		virtual public System.String ConsignmentGeneralNoteOrDefaultValue(System.String defaultValue) 
		{
			// Returns defaultValue only for a stored null; for any other value it goes through the
			// ConsignmentGeneralNote getter.
			object objValue = base.GetSystemString("ConsignmentGeneralNote"); 
			return objValue == null ? defaultValue : this.ConsignmentGeneralNote;
		} 

		virtual public bool ConsignmentGeneralNoteIsNull
		{
			// True only when the base store holds null for this column.
			get { return base.GetSystemString("ConsignmentGeneralNote") == null; }
		}
		
		/// <summary>
		/// Maps to Consignment.ConsignmentGeneralNote
		/// </summary> 
		virtual public System.String ConsignmentGeneralNote
		{
			get
			{
				// A missing note reads as string.Empty, never null.
				if(base.GetSystemString("ConsignmentGeneralNote")==null)
					return string.Empty;
				
				return base.GetSystemString("ConsignmentGeneralNote");
			}
			set
			{
				esColumnMetadata m = Meta.Columns.FindByPropertyName("ConsignmentGeneralNote");
				
				// Truncation is skipped when metadata is not found, so an over-long note then
				// reaches the base setter at full length.
				if(m != null && value != null)
				{
					int max = Convert.ToInt32(m.CharacterMaxLength);
					// A note longer than the column width is cut to its first max characters
					// before storing.
					if(value.Length > max && max > 0 )
						value = value.Substring(0, max);
				}
				
                // Event raised only when SetSystemString returns true.
                if (base.SetSystemString("ConsignmentGeneralNote", value))
                    OnPropertyChanged("ConsignmentGeneralNote");
			}
		}
		#endregion		
		
		#region ConsignmentOrderSummary
		/// <summary>
		/// Maps to Consignment.ConsignmentOrderSummary
		/// </summary> 
		virtual public System.String ConsignmentOrderSummaryOrDefaultValue(System.String defaultValue) 
		{
			// Same null-or-default rule as the other string columns: defaultValue only when the
			// stored value is null.
			object objValue = base.GetSystemString("ConsignmentOrderSummary"); 
			return objValue == null ? defaultValue : this.ConsignmentOrderSummary;
		} 

		virtual public bool ConsignmentOrderSummaryIsNull
		{
			// Distinguishes a null summary from an empty one, which the getter cannot.
			get { return base.GetSystemString("ConsignmentOrderSummary") == null; }
		}
		
		/// <summary>
		/// Maps to Consignment.ConsignmentOrderSummary
		/// </summary> 
		virtual public System.String ConsignmentOrderSummary
		{
			get
			{
				// Null comes back as string.Empty.
				if(base.GetSystemString("ConsignmentOrderSummary")==null)
					return string.Empty;
				
				return base.GetSystemString("ConsignmentOrderSummary");
			}
			set
			{
				// Width lookup by property name; a null result from FindByPropertyName disables
				// truncation for this assignment.
				esColumnMetadata m = Meta.Columns.FindByPropertyName("ConsignmentOrderSummary");
				
				if(m != null && value != null)
				{
					int max = Convert.ToInt32(m.CharacterMaxLength);
					// With a positive width of 20, a 25-character summary is stored as its first
					// 20 characters.
					if(value.Length > max && max > 0 )
						value = value.Substring(0, max);
				}
				
                if (base.SetSystemString("ConsignmentOrderSummary", value))
                    OnPropertyChanged("ConsignmentOrderSummary");
			}
		}
		#endregion		
		
		#region ConsignmentTotalCubicCustCharge	
		/// <summary>
		/// Maps to Consignment.ConsignmentTotalCubicCustCharge
		/// </summary>
        virtual public System.Decimal? ConsignmentTotalCubicCustCharge
        {
            get
            {
                // Decimal column, unlike ConsignmentTotalWeightCustCharge below, which is an
                // Int32.
                return base.GetSystemDecimal("ConsignmentTotalCubicCustCharge");
            }
            set
            {
                if (base.SetSystemDecimal("ConsignmentTotalCubicCustCharge", value))
                    OnPropertyChanged("ConsignmentTotalCubicCustCharge");
            }
        }    	
		#endregion
		
		#region ConsignmentTotalWeightCustCharge	
		/// <summary>
		/// Maps to Consignment.ConsignmentTotalWeightCustCharge
		/// </summary>
        virtual public System.Int32? ConsignmentTotalWeightCustCharge
        {
            get
            {
                // Int32 column, so fractional weights cannot be held; an explicit cast from
                // decimal truncates, e.g. (int)12.7m gives 12.
                return base.GetSystemInt32("ConsignmentTotalWeightCustCharge");
            }
            set
            {
                if (base.SetSystemInt32("ConsignmentTotalWeightCustCharge", value))
                    OnPropertyChanged("ConsignmentTotalWeightCustCharge");
            }
        }    	
		#endregion
		
		#region ConsignmentTotalQtyDecimal	
		/// <summary>
		/// Maps to Consignment.ConsignmentTotalQtyDecimal
		/// </summary>
        virtual public System.Decimal? ConsignmentTotalQtyDecimal
        {
            get
            {
                // Decimal quantity, so fractional values such as 2.5 are kept.
                return base.GetSystemDecimal("ConsignmentTotalQtyDecimal");
            }
            set
            {
                if (base.SetSystemDecimal("ConsignmentTotalQtyDecimal", value))
                    OnPropertyChanged("ConsignmentTotalQtyDecimal");
            }
        }    	
		#endregion
		
		#region ConsignmentUniqueItemScanCount	
		/// <summary>
		/// Maps to Consignment.ConsignmentUniqueItemScanCount
		/// </summary>
        virtual public System.Int32? ConsignmentUniqueItemScanCount
        {
            get
            {
                // Nullable Int32 read as stored; no lower bound is applied.
                return base.GetSystemInt32("ConsignmentUniqueItemScanCount");
            }
            set
            {
                if (base.SetSystemInt32("ConsignmentUniqueItemScanCount", value))
                    OnPropertyChanged("ConsignmentUniqueItemScanCount");
            }
        }    	
		#endregion
		
		#region ConsignmentPrintReq	
		/// <summary>
		/// Maps to Consignment.ConsignmentPrintReq
		/// </summary>
        virtual public System.Boolean? ConsignmentPrintReq
        {
            get
            {
                // Nullable flag read as stored; null is not treated as false.
                return base.GetSystemBoolean("ConsignmentPrintReq");
            }
            set
            {
                if (base.SetSystemBoolean("ConsignmentPrintReq", value))
                    OnPropertyChanged("ConsignmentPrintReq");
            }
        }    	
		#endregion
		
		#region ConsignmentFirstPrint	
		/// <summary>
		/// Maps to Consignment.ConsignmentFirstPrint
		/// </summary>
        virtual public System.DateTime? ConsignmentFirstPrint
        {
            get
            {
                // Same clamp-and-restore handling as the ETA and close-time columns.
                System.DateTime? data = base.GetSystemDateTime("ConsignmentFirstPrint");
				// The floor 1753-01-01 00:00:00 reads as DateTime.MinValue; every other stored
				// instant is returned unchanged.
				return (data.HasValue && data.Value == (new System.DateTime(1753, 1, 1))) ? new System.DateTime(0001, 1, 1) : data;
            }
            set
            {
				System.DateTime? tmpData = value;
				// Dates before 1753-01-01 are raised to it, so the earliest value that can be
				// written is the SQL Server datetime minimum.
				if(tmpData.HasValue && tmpData.Value < SqlDateTime.MinValue.Value) tmpData = SqlDateTime.MinValue.Value;
                if (base.SetSystemDateTime("ConsignmentFirstPrint", tmpData))
                    OnPropertyChanged("ConsignmentFirstPrint");
            }
        }    	
		#endregion		
		
		#region ConsignmentLabelRouteZone
		/// <summary>
		/// Maps to Consignment.ConsignmentLabelRouteZone
		/// </summary> 
		virtual public System.String ConsignmentLabelRouteZoneOrDefaultValue(System.String defaultValue) 
		{
			// defaultValue is returned only for a stored null, not for an empty zone string.
			object objValue = base.GetSystemString("ConsignmentLabelRouteZone"); 
			return objValue == null ? defaultValue : this.ConsignmentLabelRouteZone;
		} 

		virtual public bool ConsignmentLabelRouteZoneIsNull
		{
			// True only for a null zone.
			get { return base.GetSystemString("ConsignmentLabelRouteZone") == null; }
		}
		
		/// <summary>
		/// Maps to Consignment.ConsignmentLabelRouteZone
		/// </summary> 
		virtual public System.String ConsignmentLabelRouteZone
		{
			get
			{
				// A null zone reads as string.Empty.
				if(base.GetSystemString("ConsignmentLabelRouteZone")==null)
					return string.Empty;
				
				return base.GetSystemString("ConsignmentLabelRouteZone");
			}
			set
			{
				// Metadata for the column width is fetched on each assignment.
				esColumnMetadata m = Meta.Columns.FindByPropertyName("ConsignmentLabelRouteZone");
				
				if(m != null && value != null)
				{
					int max = Convert.ToInt32(m.CharacterMaxLength);
					// Zones longer than a positive width are cut to that width; with no positive
					// width the value is stored whole.
					if(value.Length > max && max > 0 )
						value = value.Substring(0, max);
				}
				
                if (base.SetSystemString("ConsignmentLabelRouteZone", value))
                    OnPropertyChanged("ConsignmentLabelRouteZone");
			}
		}
		#endregion		
		
		#region ConsignmentRouteScanZone
		/// <summary>
		/// Maps to Consignment.ConsignmentRouteScanZone
		/// </summary> 
		virtual public System.String ConsignmentRouteScanZoneOrDefaultValue(System.String defaultValue) 
		{
			// Only a stored null yields defaultValue.
			object objValue = base.GetSystemString("ConsignmentRouteScanZone"); 
			return objValue == null ? defaultValue : this.ConsignmentRouteScanZone;
		} 

		virtual public bool ConsignmentRouteScanZoneIsNull
		{
			// Use this to detect an unset scan zone, since the property itself never returns null.
			get { return base.GetSystemString("ConsignmentRouteScanZone") == null; }
		}
		
		/// <summary>
		/// Maps to Consignment.ConsignmentRouteScanZone
		/// </summary> 
		virtual public System.String ConsignmentRouteScanZone
		{
			get
			{
				// Null is replaced by string.Empty on read.
				if(base.GetSystemString("ConsignmentRouteScanZone")==null)
					return string.Empty;
				
				return base.GetSystemString("ConsignmentRouteScanZone");
			}
			set
			{
				esColumnMetadata m = Meta.Columns.FindByPropertyName("ConsignmentRouteScanZone");
				
				if(m != null && value != null)
				{
					int max = Convert.ToInt32(m.CharacterMaxLength);
					// Truncation to the metadata width runs only when the width is greater than
					// zero.
					if(value.Length > max && max > 0 )
						value = value.Substring(0, max);
				}
				
                // The event follows only a true result from SetSystemString.
                if (base.SetSystemString("ConsignmentRouteScanZone", value))
                    OnPropertyChanged("ConsignmentRouteScanZone");
			}
		}
		#endregion		
		
		#region ConsignmentAutoAllocateZone
		/// <summary>
		/// Maps to Consignment.ConsignmentAutoAllocateZone
		/// </summary> 
		virtual public System.String ConsignmentAutoAllocateZoneOrDefaultValue(System.String defaultValue) 
		{
			// A stored empty string is returned as empty, not as defaultValue.
			object objValue = base.GetSystemString("ConsignmentAutoAllocateZone"); 
			return objValue == null ? defaultValue : this.ConsignmentAutoAllocateZone;
		} 

		virtual public bool ConsignmentAutoAllocateZoneIsNull
		{
			// Null check on the raw column value.
			get { return base.GetSystemString("ConsignmentAutoAllocateZone") == null; }
		}
		
		/// <summary>
		/// Maps to Consignment.ConsignmentAutoAllocateZone
		/// </summary> 
		virtual public System.String ConsignmentAutoAllocateZone
		{
			get
			{
				// A null zone reads as string.Empty.
				if(base.GetSystemString("ConsignmentAutoAllocateZone")==null)
					return string.Empty;
				
				return base.GetSystemString("ConsignmentAutoAllocateZone");
			}
			set
			{
				esColumnMetadata m = Meta.Columns.FindByPropertyName("ConsignmentAutoAllocateZone");
				
				if(m != null && value != null)
				{
					int max = Convert.ToInt32(m.CharacterMaxLength);
					// A value longer than a positive width keeps just its first max characters.
					if(value.Length > max && max > 0 )
						value = value.Substring(0, max);
				}
				
                if (base.SetSystemString("ConsignmentAutoAllocateZone", value))
                    OnPropertyChanged("ConsignmentAutoAllocateZone");
			}
		}
		#endregion		
		
		#region ConsignmentPrePaid
		/// <summary>
		/// Maps to Consignment.ConsignmentPrePaid
		/// </summary> 
		virtual public System.String ConsignmentPrePaidOrDefaultValue(System.String defaultValue) 
		{
			// Only a stored null produces defaultValue.
			object objValue = base.GetSystemString("ConsignmentPrePaid"); 
			return objValue == null ? defaultValue : this.ConsignmentPrePaid;
		} 

		virtual public bool ConsignmentPrePaidIsNull
		{
			// True for a stored null only; an empty string gives false.
			get { return base.GetSystemString("ConsignmentPrePaid") == null; }
		}
		
		/// <summary>
		/// Maps to Consignment.ConsignmentPrePaid
		/// </summary> 
		virtual public System.String ConsignmentPrePaid
		{
			get
			{
				// The column is a string, so this getter returns text even for a yes/no style
				// value; null reads as string.Empty.
				if(base.GetSystemString("ConsignmentPrePaid")==null)
					return string.Empty;
				
				return base.GetSystemString("ConsignmentPrePaid");
			}
			set
			{
				esColumnMetadata m = Meta.Columns.FindByPropertyName("ConsignmentPrePaid");
				
				if(m != null && value != null)
				{
					int max = Convert.ToInt32(m.CharacterMaxLength);
					// The setter only trims length; it does not check what the text contains.
					if(value.Length > max && max > 0 )
						value = value.Substring(0, max);
				}
				
                if (base.SetSystemString("ConsignmentPrePaid", value))
                    OnPropertyChanged("ConsignmentPrePaid");
			}
		}
		#endregion		
		
		#region ConsignmentParentIdConsignment	
		/// <summary>
		/// Maps to Consignment.ConsignmentParentIdConsignment
		/// </summary>
        virtual public System.Int64? ConsignmentParentIdConsignment
        {
            get
            {
                // Nullable Int64 held as-is; this accessor does not look up the row the value
                // refers to.
                return base.GetSystemInt64("ConsignmentParentIdConsignment");
            }
            set
            {
                if (base.SetSystemInt64("ConsignmentParentIdConsignment", value))
                    OnPropertyChanged("ConsignmentParentIdConsignment");
            }
        }    	
		#endregion
		
		#region ConsignmentTaxiStopCount	
		/// <summary>
		/// Maps to Consignment.ConsignmentTaxiStopCount
		/// </summary>
        virtual public System.Int32? ConsignmentTaxiStopCount
        {
            get
            {
                // Nullable Int32 read as stored; no range is enforced.
                return base.GetSystemInt32("ConsignmentTaxiStopCount");
            }
            set
            {
                if (base.SetSystemInt32("ConsignmentTaxiStopCount", value))
                    OnPropertyChanged("ConsignmentTaxiStopCount");
            }
        }    	
		#endregion
		
		#region ConsignmentOtherReferences2
		/// <summary>
		/// Maps to Consignment.ConsignmentOtherReferences2
		/// </summary> 
		virtual public System.String ConsignmentOtherReferences2OrDefaultValue(System.String defaultValue) 
		{
			// Stored null gives defaultValue; anything else goes through the
			// ConsignmentOtherReferences2 getter.
			object objValue = base.GetSystemString("ConsignmentOtherReferences2"); 
			return objValue == null ? defaultValue : this.ConsignmentOtherReferences2;
		} 

		virtual public bool ConsignmentOtherReferences2IsNull
		{
			// Distinguishes null from empty for this column.
			get { return base.GetSystemString("ConsignmentOtherReferences2") == null; }
		}
		
		/// <summary>
		/// Maps to Consignment.ConsignmentOtherReferences2
		/// </summary> 
		virtual public System.String ConsignmentOtherReferences2
		{
			get
			{
				// A null value reads as string.Empty.
				if(base.GetSystemString("ConsignmentOtherReferences2")==null)
					return string.Empty;
				
				return base.GetSystemString("ConsignmentOtherReferences2");
			}
			set
			{
				esColumnMetadata m = Meta.Columns.FindByPropertyName("ConsignmentOtherReferences2");
				
				if(m != null && value != null)
				{
					int max = Convert.ToInt32(m.CharacterMaxLength);
					// References longer than a positive column width are cut to that width before
					// storing.
					if(value.Length > max && max > 0 )
						value = value.Substring(0, max);
				}
				
                if (base.SetSystemString("ConsignmentOtherReferences2", value))
                    OnPropertyChanged("ConsignmentOtherReferences2");
			}
		}
		#endregion		
		
		#region ConsignmentTaxiPreStartDistance	
		/// <summary>
		/// Maps to Consignment.ConsignmentTaxiPreStartDistance
		/// </summary>
        virtual public System.Decimal? ConsignmentTaxiPreStartDistance
        {
            get
            {
                // Decimal distance stored separately from ConsignmentTaxiFirstToLastDistance;
                // nothing here adds the legs together.
                return base.GetSystemDecimal("ConsignmentTaxiPreStartDistance");
            }
            set
            {
                if (base.SetSystemDecimal("ConsignmentTaxiPreStartDistance", value))
                    OnPropertyChanged("ConsignmentTaxiPreStartDistance");
            }
        }    	
		#endregion
		
		#region ConsignmentTaxiPreStartTime	
		/// <summary>
		/// Maps to Consignment.ConsignmentTaxiPreStartTime
		/// </summary>
        virtual public System.Decimal? ConsignmentTaxiPreStartTime
        {
            get
            {
                // Decimal time, read as stored with no unit conversion.
                return base.GetSystemDecimal("ConsignmentTaxiPreStartTime");
            }
            set
            {
                if (base.SetSystemDecimal("ConsignmentTaxiPreStartTime", value))
                    OnPropertyChanged("ConsignmentTaxiPreStartTime");
            }
        }    	
		#endregion
		
		#region ConsignmentTaxiPostEndDistance	
		/// <summary>
		/// Maps to Consignment.ConsignmentTaxiPostEndDistance
		/// </summary>
        virtual public System.Decimal? ConsignmentTaxiPostEndDistance
        {
            get
            {
                // Nullable decimal; null is distinct from 0.
                return base.GetSystemDecimal("ConsignmentTaxiPostEndDistance");
            }
            set
            {
                if (base.SetSystemDecimal("ConsignmentTaxiPostEndDistance", value))
                    OnPropertyChanged("ConsignmentTaxiPostEndDistance");
            }
        }    	
		#endregion
		
		#region ConsignmentTaxiPostEndTime	
		/// <summary>
		/// Maps to Consignment.ConsignmentTaxiPostEndTime
		/// </summary>
        virtual public System.Decimal? ConsignmentTaxiPostEndTime
        {
            get
            {
                return base.GetSystemDecimal("ConsignmentTaxiPostEndTime");
            }
            set
            {
                if (base.SetSystemDecimal("ConsignmentTaxiPostEndTime", value))
                    OnPropertyChanged("ConsignmentTaxiPostEndTime");
            }
        }    	
		#endregion
		
		#region ConsignmentTaxiFirstToLastDistance	
		/// <summary>
		/// Maps to Consignment.ConsignmentTaxiFirstToLastDistance
		/// </summary>
        virtual public System.Decimal? ConsignmentTaxiFirstToLastDistance
        {
            get
            {
                // Held independently of the pre-start and post-end values.
                return base.GetSystemDecimal("ConsignmentTaxiFirstToLastDistance");
            }
            set
            {
                if (base.SetSystemDecimal("ConsignmentTaxiFirstToLastDistance", value))
                    OnPropertyChanged("ConsignmentTaxiFirstToLastDistance");
            }
        }    	
		#endregion
		
		#region ConsignmentTaxiFirstToLastTime	
		/// <summary>
		/// Maps to Consignment.ConsignmentTaxiFirstToLastTime
		/// </summary>
        virtual public System.Decimal? ConsignmentTaxiFirstToLastTime
        {
            get
            {
                return base.GetSystemDecimal("ConsignmentTaxiFirstToLastTime");
            }
            set
            {
                if (base.SetSystemDecimal("ConsignmentTaxiFirstToLastTime", value))
                    OnPropertyChanged("ConsignmentTaxiFirstToLastTime");
            }
        }    	
		#endregion
		
		#region ConsignmentTaxiIncPreStart	
		/// <summary>
		/// Maps to Consignment.ConsignmentTaxiIncPreStart
		/// </summary>
        virtual public System.Boolean? ConsignmentTaxiIncPreStart
        {
            get
            {
                // Nullable flag; this class does not use it when reading the pre-start distance or
                // time.
                return base.GetSystemBoolean("ConsignmentTaxiIncPreStart");
            }
            set
            {
                if (base.SetSystemBoolean("ConsignmentTaxiIncPreStart", value))
                    OnPropertyChanged("ConsignmentTaxiIncPreStart");
            }
        }    	
		#endregion
		
		#region ConsignmentTaxiIncPostEnd	
		/// <summary>
		/// Maps to Consignment.ConsignmentTaxiIncPostEnd
		/// </summary>
        virtual public System.Boolean? ConsignmentTaxiIncPostEnd
        {
            get
            {
                // Read as stored; null is returned as null, not false.
                return base.GetSystemBoolean("ConsignmentTaxiIncPostEnd");
            }
            set
            {
                if (base.SetSystemBoolean("ConsignmentTaxiIncPostEnd", value))
                    OnPropertyChanged("ConsignmentTaxiIncPostEnd");
            }
        }    	
		#endregion		
		
		#region ConsignmentBiCrc
		/// <summary>
		/// Maps to Consignment.ConsignmentBiCrc
		/// </summary> 
		virtual public System.String ConsignmentBiCrcOrDefaultValue(System.String defaultValue) 
		{
			// Only a stored null yields defaultValue.
			object objValue = base.GetSystemString("ConsignmentBiCrc"); 
			return objValue == null ? defaultValue : this.ConsignmentBiCrc;
		} 

		virtual public bool ConsignmentBiCrcIsNull
		{
			// True only for a null value in the base store.
			get { return base.GetSystemString("ConsignmentBiCrc") == null; }
		}
		
		/// <summary>
		/// Maps to Consignment.ConsignmentBiCrc
		/// </summary> 
		virtual public System.String ConsignmentBiCrc
		{
			get
			{
				// Null reads as string.Empty.
				if(base.GetSystemString("ConsignmentBiCrc")==null)
					return string.Empty;
				
				return base.GetSystemString("ConsignmentBiCrc");
			}
			set
			{
				esColumnMetadata m = Meta.Columns.FindByPropertyName("ConsignmentBiCrc");
				
				if(m != null && value != null)
				{
					int max = Convert.ToInt32(m.CharacterMaxLength);
					// The stored text is cut to the column width when longer; with a width of 8,
					// "0123456789" becomes "01234567".
					if(value.Length > max && max > 0 )
						value = value.Substring(0, max);
				}
				
                // The event fires only when SetSystemString returns true.
                if (base.SetSystemString("ConsignmentBiCrc", value))
                    OnPropertyChanged("ConsignmentBiCrc");
			}
		}
		#endregion		
		
		#region ConsignmentLabelRouteFromZone
		/// <summary>
		/// Maps to Consignment.ConsignmentLabelRouteFromZone
		/// </summary> 
		virtual public System.String ConsignmentLabelRouteFromZoneOrDefaultValue(System.String defaultValue) 
		{
			// A stored empty string is not replaced by defaultValue.
			object objValue = base.GetSystemString("ConsignmentLabelRouteFromZone"); 
			return objValue == null ? defaultValue : this.ConsignmentLabelRouteFromZone;
		} 

		virtual public bool ConsignmentLabelRouteFromZoneIsNull
		{
			// Null check on the raw column value.
			get { return base.GetSystemString("ConsignmentLabelRouteFromZone") == null; }
		}
		
		/// <summary>
		/// Maps to Consignment.ConsignmentLabelRouteFromZone
		/// </summary> 
		virtual public System.String ConsignmentLabelRouteFromZone
		{
			get
			{
				// A null zone reads as string.Empty.
				if(base.GetSystemString("ConsignmentLabelRouteFromZone")==null)
					return string.Empty;
				
				return base.GetSystemString("ConsignmentLabelRouteFromZone");
			}
			set
			{
				esColumnMetadata m = Meta.Columns.FindByPropertyName("ConsignmentLabelRouteFromZone");
				
				if(m != null && value != null)
				{
					int max = Convert.ToInt32(m.CharacterMaxLength);
					// Truncation to the first max characters happens only for a positive width.
					if(value.Length > max && max > 0 )
						value = value.Substring(0, max);
				}
				
                if (base.SetSystemString("ConsignmentLabelRouteFromZone", value))
                    OnPropertyChanged("ConsignmentLabelRouteFromZone");
			}
		}
		#endregion		
		
		#region ConsignmentRouteScanFromZone
		/// <summary>
		/// Maps to Consignment.ConsignmentRouteScanFromZone
		/// </summary> 
		virtual public System.String ConsignmentRouteScanFromZoneOrDefaultValue(System.String defaultValue) 
		{
			// Reads the raw value so that null can be detected before any conversion to
			// string.Empty.
			object objValue = base.GetSystemString("ConsignmentRouteScanFromZone"); 
			// The non-null branch reads ConsignmentRouteScanFromZone through its property rather
			// than the base store, so the result is whatever that property's getter returns.
			return objValue == null ? defaultValue : this.ConsignmentRouteScanFromZone;
		} 

		virtual public bool ConsignmentRouteScanFromZoneIsNull
		{
			// True only when the stored value is null; an empty string counts as set.
			get { return base.GetSystemString("ConsignmentRouteScanFromZone") == null; }
		}
		#endregion
	}
}
