/*
 * Records which columns of an edited Consignment row have changed. For each column in a fixed
 * order, it compares the value that GetOriginalColumnValue returns with the text that the str
 * accessor gives for the same property. LogChanges does nothing unless the row state is Modified.
 * Otherwise, for every column where both sides are non-null and their text differs, it calls
 * AddChangeLog with the two values, the column name, a label, the .NET type name, four extra
 * strings and the caller's list. DateTime columns are handled differently: once a difference is
 * found, both values are rewritten as tick counts before the call. The scratch variables are
 * reassigned in every column block, so each block stands alone and block order only sets the order
 * of the AddChangeLog calls.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{		
	public partial class Consignment : esConsignment
	{
		/// <summary>
		/// Takes a list that is handed unchanged to AddChangeLog on every detected difference; this
		/// method never reads, clears or replaces the list itself. Each column gets at most one
		/// AddChangeLog call, so a row with three differing columns produces three calls, in the
		/// order the blocks appear below. A Modified row whose every column has matching text on
		/// both sides produces no calls at all.
		/// </summary>
		internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
        {
            // Any row state other than Modified skips the whole body and returns with no
            // AddChangeLog calls, whatever the column values are.
            if (this.RowState == esDataRowState.Modified)
            {
                // Typed as object because the columns span long, int, decimal, bool, string and
                // DateTime; the date blocks inspect its runtime type with an is-DateTime test
                // before choosing how to format it.
                Object currValue = null;
                // Holds the str accessor's text for the column being checked. Date blocks may
                // overwrite it with tick text, but every block reassigns it from str first, so no
                // overwrite carries into the next column.
                String origValue = null;
                //Consignment	
                String VarDataType = string.Empty;
                // Every column block sets this to String.Empty, and nothing in this method assigns
                // it anything else, so AddChangeLog receives an empty string in its sixth slot on
                // every call.
                String ForeignVarDataType = string.Empty;
                // VarDataType, declared just above, is overwritten per column with a .NET type
                // name such as System.Int64 or System.DateTime and is passed to AddChangeLog as
                // text in the fifth slot.
                ForeignVarDataType = String.Empty;

                // IdClient
                currValue = this.GetOriginalColumnValue("IdClient");
                // The str side arrives as text, so each test below compares string with string:
                // the object side is first run through Convert.ToString, and C# string inequality
                // is ordinal and case-sensitive.
                origValue = this.str.IdClient;
                // For IdClient the type text is System.Int64; Convert.ToString of a long yields
                // plain digits with no grouping, for example 105 becomes "105".
                VarDataType = "System.Int64";
                ForeignVarDataType = String.Empty;
                // Worked case: GetOriginalColumnValue gives 105 and str gives "212". The text
                // "105" differs from "212", so AddChangeLog gets "105" first, "212" second, the
                // column name IdClient and the label Account, with all four trailing strings
                // empty.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "IdClient", "Account", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignExpectedDeliveryDate
            	currValue = this.GetOriginalColumnValue("ConsignExpectedDeliveryDate");
                // This str text is used for the change test, and it is kept as the logged second
                // value only if the object turns out not to be a DateTime.
                origValue = this.str.ConsignExpectedDeliveryDate;
                VarDataType = "System.DateTime";
                ForeignVarDataType = String.Empty;
                // Both sides must be non-null and their text unequal. A column where either side
                // is null gets no AddChangeLog call at all, even if the other side holds a value.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) 
                {
                    {
                        // This is the default for the first logged value: the Convert.ToString
                        // text, which uses the current culture's date format and is kept only when
                        // the object is not a DateTime.
                        String ___varname = System.Convert.ToString(currValue);
                        // The test succeeds only for a boxed DateTime. Any other runtime type
                        // leaves both logged values in their plain text form.
                        if (currValue is DateTime)
                        {
                        	DateTime ___dtvalue = (DateTime)currValue;
                            // Ticks count 100-nanosecond steps from DateTime.MinValue, so one
                            // second is 10000000 ticks and one day is 864000000000. Logging the
                            // tick count gives digits that do not depend on culture date formats.
                            ___varname = ___dtvalue.Ticks.ToString();
                        	// The typed property is read as a nullable DateTime, so the second
                        	// logged value comes from the property itself rather than from the str
                        	// text used in the test.
                        	DateTime? ___dtovalue = this.ConsignExpectedDeliveryDate;
                            // If the property holds no value, the second value becomes "0". That
                            // is also the tick text of DateTime.MinValue, so the two cases log
                            // identically.
                            origValue =  (!___dtovalue.HasValue) ? "0" : ___dtovalue.Value.Ticks.ToString();
                        }
						// The label passed is ExpectedDeliveryDate. VarDataType still says
						// System.DateTime even though both values are now tick digits whenever the
						// object was a DateTime.
						AddChangeLog(___varname, origValue, "ConsignExpectedDeliveryDate", "ExpectedDeliveryDate", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); 
                    }
                };

                // ConsignmentDate
            	currValue = this.GetOriginalColumnValue("ConsignmentDate");
                // Same text test as the other date columns; the str text here is replaced by tick
                // text only inside the DateTime branch below.
                origValue = this.str.ConsignmentDate;
                VarDataType = "System.DateTime";
                ForeignVarDataType = String.Empty;
                // Skipped if either side is null; otherwise a text difference leads to exactly one
                // AddChangeLog call for ConsignmentDate.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) 
                {
                    {
                        String ___varname = System.Convert.ToString(currValue);
                        if (currValue is DateTime)
                        {
                        	DateTime ___dtvalue = (DateTime)currValue;
	                        // A value one hour past midnight is 36000000000 ticks past that
	                        // midnight, so one-hour shifts show up as differences of that size
	                        // between the two logged numbers.
	                        ___varname = ___dtvalue.Ticks.ToString();
                            // .Ticks is read directly off ConsignmentDate, which compiles only for
                            // a non-nullable DateTime. Unlike the nullable date blocks, there is
                            // no "0" fallback here.
                            origValue = this.ConsignmentDate.Ticks.ToString();
                        }
						// This is the only call in the method whose last trailing string is
						// "[date]"; every other call passes an empty string there. The label is
						// Date.
						AddChangeLog(___varname, origValue, "ConsignmentDate", "Date", VarDataType, ForeignVarDataType, "", "", "", "[date]", changeLogsList); 
                    }									
                };

                // ConsignmentCreatedDate
            	currValue = this.GetOriginalColumnValue("ConsignmentCreatedDate");
                // The str text feeds the test; inside the DateTime branch below, the second value
                // is rebuilt from the typed property's ticks.
                origValue = this.str.ConsignmentCreatedDate;
                VarDataType = "System.DateTime";
                ForeignVarDataType = String.Empty;
                // Like ConsignmentDate, this block needs both sides non-null before any comparison
                // takes place.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) 
                {
                    {
                        String ___varname = System.Convert.ToString(currValue);
                        if (currValue is DateTime)
                        {
                        	DateTime ___dtvalue = (DateTime)currValue;
	                        // Each minute is 600000000 ticks, so a value that moved by five
	                        // minutes logs two numbers 3000000000 apart.
	                        ___varname = ___dtvalue.Ticks.ToString();
                            // ConsignmentCreatedDate is also read with .Ticks directly, so it is a
                            // plain DateTime and there is no nullable "0" branch.
                            origValue = this.ConsignmentCreatedDate.Ticks.ToString();
                        }
						// Logged under the label CreatedDate, with all four trailing strings
						// empty.
						AddChangeLog(___varname, origValue, "ConsignmentCreatedDate", "CreatedDate", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); 
                    }									
                };

                // ConsignmentCreatedBy
            	currValue = this.GetOriginalColumnValue("ConsignmentCreatedBy");
                origValue = this.str.ConsignmentCreatedBy;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // String columns pass through Convert.ToString unchanged, so "Depot A" against
                // "depot A" counts as a difference because the comparison is case-sensitive. The
                // label passed is CreatedBy.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentCreatedBy", "CreatedBy", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // SenderName
                currValue = this.GetOriginalColumnValue("SenderName");
                origValue = this.str.SenderName;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // A trailing space is enough to trigger an entry: "Smith " and "Smith" are unequal
                // under ordinal comparison. Both the column name and the label are SenderName.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "SenderName", "SenderName", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // SenderAddress
                currValue = this.GetOriginalColumnValue("SenderAddress");
                origValue = this.str.SenderAddress;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // The label becomes SenderAddress1 although the column is SenderAddress, so the
                // label and the column name are not always the same text.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "SenderAddress", "SenderAddress1", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // SenderAddress2
                currValue = this.GetOriginalColumnValue("SenderAddress2");
                origValue = this.str.SenderAddress2;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // The label matches the column name, SenderAddress2; the test and call are the
                // same as for the other plain string columns.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "SenderAddress2", "SenderAddress2", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // SenderIdSuburb
                currValue = this.GetOriginalColumnValue("SenderIdSuburb");
                // For the suburb id, str supplies the id as digit text, compared against the
                // digits from Convert.ToString of the long.
                origValue = this.str.SenderIdSuburb;
                VarDataType = "System.Int64";
                ForeignVarDataType = String.Empty;
                // Besides the raw ids, this call passes "Suburbs.Suburb" in the ninth slot, a
                // dotted name of the form used by the id columns that carry one. The label is
                // SenderSuburb.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "SenderIdSuburb", "SenderSuburb", VarDataType, ForeignVarDataType, "", "", "Suburbs.Suburb", "", changeLogsList); };

                // ReceiverName
                currValue = this.GetOriginalColumnValue("ReceiverName");
                origValue = this.str.ReceiverName;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // For ReceiverName the label equals the column name, and an entry is made only if
                // both sides are non-null and their text differs.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ReceiverName", "ReceiverName", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ReceiverAddress
                currValue = this.GetOriginalColumnValue("ReceiverAddress");
                origValue = this.str.ReceiverAddress;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // As on the sender side, the label is ReceiverAddress1 for the ReceiverAddress
                // column.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ReceiverAddress", "ReceiverAddress1", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ReceiverAddress2
                currValue = this.GetOriginalColumnValue("ReceiverAddress2");
                origValue = this.str.ReceiverAddress2;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // ReceiverAddress2 keeps its own name as the label, matching SenderAddress2 above.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ReceiverAddress2", "ReceiverAddress2", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ReceiverIdSuburb
                currValue = this.GetOriginalColumnValue("ReceiverIdSuburb");
                origValue = this.str.ReceiverIdSuburb;
                VarDataType = "System.Int64";
                ForeignVarDataType = String.Empty;
                // This mirrors SenderIdSuburb: it is an Int64 id with "Suburbs.Suburb" in the
                // ninth slot, under the label ReceiverSuburb.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ReceiverIdSuburb", "ReceiverSuburb", VarDataType, ForeignVarDataType, "", "", "Suburbs.Suburb", "", changeLogsList); };

                // SenderReference
                currValue = this.GetOriginalColumnValue("SenderReference");
                origValue = this.str.SenderReference;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // Logged under the shorter label SenderRef. A change from "PO-17" to "PO-18"
                // yields one call with those two strings.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "SenderReference", "SenderRef", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ReceiverReference
                currValue = this.GetOriginalColumnValue("ReceiverReference");
                origValue = this.str.ReceiverReference;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // The receiver counterpart is logged under ReceiverRef.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ReceiverReference", "ReceiverRef", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // SpecialInstructions
                currValue = this.GetOriginalColumnValue("SpecialInstructions");
                origValue = this.str.SpecialInstructions;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // The label SpecInstrDelivery separates these instructions from
                // PickupSpecialInstructions, which is logged later under SpecInstrPickup.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "SpecialInstructions", "SpecInstrDelivery", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentNumber
                currValue = this.GetOriginalColumnValue("ConsignmentNumber");
                origValue = this.str.ConsignmentNumber;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // Logged under the label Number; for a consignment number, any difference in text,
                // including case, produces an entry.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentNumber", "Number", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentStatus
                currValue = this.GetOriginalColumnValue("ConsignmentStatus");
                origValue = this.str.ConsignmentStatus;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // This is the first call with a non-empty seventh slot, which repeats the column
                // name ConsignmentStatus. The label is Status.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentStatus", "Status", VarDataType, ForeignVarDataType, "ConsignmentStatus", "", "", "", changeLogsList); };

                // ConsignmentSubStatus
                currValue = this.GetOriginalColumnValue("ConsignmentSubStatus");
                origValue = this.str.ConsignmentSubStatus;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // As with ConsignmentStatus, the column name is repeated in the seventh slot. The
                // label is SubStatus.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentSubStatus", "SubStatus", VarDataType, ForeignVarDataType, "ConsignmentSubStatus", "", "", "", changeLogsList); };

                // ConsignmentRemoteUniqueId
                currValue = this.GetOriginalColumnValue("ConsignmentRemoteUniqueId");
                origValue = this.str.ConsignmentRemoteUniqueId;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // A plain string comparison, logged under RemoteUniqueId.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentRemoteUniqueId", "RemoteUniqueId", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // CustomerName
                currValue = this.GetOriginalColumnValue("CustomerName");
                origValue = this.str.CustomerName;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // Logged under the label CustomerIdentifier, which differs noticeably from the
                // column name CustomerName.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "CustomerName", "CustomerIdentifier", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentServiceStatus
                currValue = this.GetOriginalColumnValue("ConsignmentServiceStatus");
                // The str text for this Int32 column is compared with Convert.ToString of an int,
                // for example "3".
                origValue = this.str.ConsignmentServiceStatus;
                VarDataType = "System.Int32";
                ForeignVarDataType = String.Empty;
                // This is an Int32 column that also repeats its name in the seventh slot, like the
                // two status string columns. A change from 1 to 2 logs "1" and "2" under
                // ServiceStatus.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentServiceStatus", "ServiceStatus", VarDataType, ForeignVarDataType, "ConsignmentServiceStatus", "", "", "", changeLogsList); };

                // HeadportFromIdZone
                currValue = this.GetOriginalColumnValue("HeadportFromIdZone");
                origValue = this.str.HeadportFromIdZone;
                VarDataType = "System.Int64";
                ForeignVarDataType = String.Empty;
                // This Int64 zone id passes "Zone.ZoneTitle" in the ninth slot, under the label
                // SendingHeadport.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "HeadportFromIdZone", "SendingHeadport", VarDataType, ForeignVarDataType, "", "", "Zone.ZoneTitle", "", changeLogsList); };

                // HeadportToIdZone
                currValue = this.GetOriginalColumnValue("HeadportToIdZone");
                origValue = this.str.HeadportToIdZone;
                VarDataType = "System.Int64";
                ForeignVarDataType = String.Empty;
                // This carries the same ninth-slot text as HeadportFromIdZone, under the label
                // ReceivingHeadport.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "HeadportToIdZone", "ReceivingHeadport", VarDataType, ForeignVarDataType, "", "", "Zone.ZoneTitle", "", changeLogsList); };

                // IsPickupRequest
                currValue = this.GetOriginalColumnValue("IsPickupRequest");
                origValue = this.str.IsPickupRequest;
                // For a Boolean column, Convert.ToString gives "True" or "False".
                VarDataType = "System.Boolean";
                ForeignVarDataType = String.Empty;
                // Worked case: the object is true and str gives "False". "True" differs from
                // "False", so AddChangeLog gets "True" then "False" under the label IsPickup.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "IsPickupRequest", "IsPickup", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentCreatedIdUser
                currValue = this.GetOriginalColumnValue("ConsignmentCreatedIdUser");
                origValue = this.str.ConsignmentCreatedIdUser;
                VarDataType = "System.Int64";
                ForeignVarDataType = String.Empty;
                // The ninth slot names "User.UserFirstName". The label CreatedBy is the same one
                // passed for ConsignmentCreatedBy above, so two different columns can share a
                // label.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentCreatedIdUser", "CreatedBy", VarDataType, ForeignVarDataType, "", "", "User.UserFirstName", "", changeLogsList); };

                // SenderIdAddressPoint
                currValue = this.GetOriginalColumnValue("SenderIdAddressPoint");
                origValue = this.str.SenderIdAddressPoint;
                VarDataType = "System.Int64";
                ForeignVarDataType = String.Empty;
                // The ninth-slot text here has a dotted part followed by a dash part, unlike the
                // simpler dotted names elsewhere. The label is SenderAddressPoint.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "SenderIdAddressPoint", "SenderAddressPoint", VarDataType, ForeignVarDataType, "", "", "AddressPoint.AddressPointName-AddressPoint", "", changeLogsList); };

                // ReceiverIdAddressPoint
                currValue = this.GetOriginalColumnValue("ReceiverIdAddressPoint");
                origValue = this.str.ReceiverIdAddressPoint;
                VarDataType = "System.Int64";
                ForeignVarDataType = String.Empty;
                // This uses the same ninth-slot text as the sender address point, under the label
                // ReceiverAddressPoint.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ReceiverIdAddressPoint", "ReceiverAddressPoint", VarDataType, ForeignVarDataType, "", "", "AddressPoint.AddressPointName-AddressPoint", "", changeLogsList); };

                // ConsignmentBookingDateTime
            	currValue = this.GetOriginalColumnValue("ConsignmentBookingDateTime");
                // The str text here decides whether anything is logged; inside the DateTime branch
                // it is then replaced by the nullable property's ticks.
                origValue = this.str.ConsignmentBookingDateTime;
                VarDataType = "System.DateTime";
                ForeignVarDataType = String.Empty;
                // The test needs both sides non-null and unequal text, the same as every non-date
                // column.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) 
                {
                    {
                        String ___varname = System.Convert.ToString(currValue);
                        if (currValue is DateTime)
                        {
                        	DateTime ___dtvalue = (DateTime)currValue;
	                        // A booking moved by one day changes the tick count by 864000000000,
	                        // which is the gap that shows up between the two logged numbers.
	                        ___varname = ___dtvalue.Ticks.ToString();
	                        DateTime? ___dtovalue = this.ConsignmentBookingDateTime;
                            // If ConsignmentBookingDateTime has no value, the second value logged
                            // is "0".
                            origValue =  (!___dtovalue.HasValue) ? "0" : ___dtovalue.Value.Ticks.ToString();
                        }
						// Logged under the label DeliveryBookingDate, with all four trailing
						// strings empty.
						AddChangeLog(___varname, origValue, "ConsignmentBookingDateTime", "DeliveryBookingDate", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); 
                    }
                };

                // ConsignmentHasHadShortDel
                currValue = this.GetOriginalColumnValue("ConsignmentHasHadShortDel");
                origValue = this.str.ConsignmentHasHadShortDel;
                VarDataType = "System.Boolean";
                ForeignVarDataType = String.Empty;
                // A Boolean column logged under BeenShortDel; only a "True" against "False" style
                // difference, with both sides non-null, produces a call.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentHasHadShortDel", "BeenShortDel", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentHasHadCardLeft
                currValue = this.GetOriginalColumnValue("ConsignmentHasHadCardLeft");
                origValue = this.str.ConsignmentHasHadCardLeft;
                VarDataType = "System.Boolean";
                ForeignVarDataType = String.Empty;
                // The same Boolean handling, under the label CardBeenLeft.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentHasHadCardLeft", "CardBeenLeft", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentIdImportRule
                currValue = this.GetOriginalColumnValue("ConsignmentIdImportRule");
                origValue = this.str.ConsignmentIdImportRule;
                VarDataType = "System.Int64";
                ForeignVarDataType = String.Empty;
                // This Int64 id carries "ImportRule.ImportRuleName" in the ninth slot, under the
                // label ImportRule.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentIdImportRule", "ImportRule", VarDataType, ForeignVarDataType, "", "", "ImportRule.ImportRuleName", "", changeLogsList); };

                // ConsignmentImportForceAssignment
                currValue = this.GetOriginalColumnValue("ConsignmentImportForceAssignment");
                origValue = this.str.ConsignmentImportForceAssignment;
                // VarDataType is System.String here, so this column is compared as plain text even
                // though its name suggests a flag.
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // Logged under ForceAssignmentOnImport; the text, for example "Y" against "N", is
                // passed through unchanged.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentImportForceAssignment", "ForceAssignmentOnImport", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentSenderContact
                currValue = this.GetOriginalColumnValue("ConsignmentSenderContact");
                origValue = this.str.ConsignmentSenderContact;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // Logged under SenderContactName; the contact text is compared ordinally, with
                // case and spacing significant.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentSenderContact", "SenderContactName", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentSenderPhone
                currValue = this.GetOriginalColumnValue("ConsignmentSenderPhone");
                origValue = this.str.ConsignmentSenderPhone;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // Phone numbers are compared as text, so "0400 000 000" and "0400000000" count as
                // different. The label is SenderPhone.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentSenderPhone", "SenderPhone", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentReceiverContact
                currValue = this.GetOriginalColumnValue("ConsignmentReceiverContact");
                origValue = this.str.ConsignmentReceiverContact;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // The receiver contact name is logged under ReceiverContactName.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentReceiverContact", "ReceiverContactName", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentReceiverPhone
                currValue = this.GetOriginalColumnValue("ConsignmentReceiverPhone");
                origValue = this.str.ConsignmentReceiverPhone;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // As with the sender phone, any difference in the digits or spacing yields an
                // entry, here under ReceiverPhone.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentReceiverPhone", "ReceiverPhone", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignCustomerIdClient
                currValue = this.GetOriginalColumnValue("ConsignCustomerIdClient");
                origValue = this.str.ConsignCustomerIdClient;
                VarDataType = "System.Int64";
                ForeignVarDataType = String.Empty;
                // This Int64 client id passes "Client.ClientName" in the ninth slot, under the
                // label Customer.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignCustomerIdClient", "Customer", VarDataType, ForeignVarDataType, "", "", "Client.ClientName", "", changeLogsList); };

                // ConsignmentIsSubconsignment
                currValue = this.GetOriginalColumnValue("ConsignmentIsSubconsignment");
                origValue = this.str.ConsignmentIsSubconsignment;
                VarDataType = "System.Boolean";
                ForeignVarDataType = String.Empty;
                // A Boolean column logged under the label IsSubConsignment.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentIsSubconsignment", "IsSubConsignment", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentDangerousGoodsNote
                currValue = this.GetOriginalColumnValue("ConsignmentDangerousGoodsNote");
                origValue = this.str.ConsignmentDangerousGoodsNote;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // The dangerous goods note is compared as free text and logged under
                // DangerousGoods.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentDangerousGoodsNote", "DangerousGoods", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentLengthUnitOfMeasure
                currValue = this.GetOriginalColumnValue("ConsignmentLengthUnitOfMeasure");
                origValue = this.str.ConsignmentLengthUnitOfMeasure;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // Unit text such as "cm" against "mm" produces one call, under LengthUOM.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentLengthUnitOfMeasure", "LengthUOM", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // PickupSpecialInstructions
                currValue = this.GetOriginalColumnValue("PickupSpecialInstructions");
                origValue = this.str.PickupSpecialInstructions;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // The pickup counterpart of SpecialInstructions, logged under SpecInstrPickup.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "PickupSpecialInstructions", "SpecInstrPickup", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentDriverPopupAlert
                currValue = this.GetOriginalColumnValue("ConsignmentDriverPopupAlert");
                origValue = this.str.ConsignmentDriverPopupAlert;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // Logged under DeliveryMobilePopupAlert; any change of alert text counts as a
                // difference.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentDriverPopupAlert", "DeliveryMobilePopupAlert", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // PickupDriverPopupAlert
                currValue = this.GetOriginalColumnValue("PickupDriverPopupAlert");
                origValue = this.str.PickupDriverPopupAlert;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // The pickup alert text, logged under PickupMobilePopupAlert.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "PickupDriverPopupAlert", "PickupMobilePopupAlert", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentTotalQty
                currValue = this.GetOriginalColumnValue("ConsignmentTotalQty");
                origValue = this.str.ConsignmentTotalQty;
                // This is an Int32 quantity; Convert.ToString of 12 gives "12".
                VarDataType = "System.Int32";
                ForeignVarDataType = String.Empty;
                // Worked case: the object is 12 and str gives "15". The texts differ, so "12" and
                // "15" are logged under TotalQty.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentTotalQty", "TotalQty", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentTotalWeight
                currValue = this.GetOriginalColumnValue("ConsignmentTotalWeight");
                origValue = this.str.ConsignmentTotalWeight;
                VarDataType = "System.Int32";
                ForeignVarDataType = String.Empty;
                // TotalWeight is System.Int32 here, so whole-number weights are compared as digit
                // text.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentTotalWeight", "TotalWeight", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentTotalCubic
                currValue = this.GetOriginalColumnValue("ConsignmentTotalCubic");
                origValue = this.str.ConsignmentTotalCubic;
                // System.Decimal columns are compared through Convert.ToString, which keeps the
                // decimal's scale and uses the current culture's separator.
                VarDataType = "System.Decimal";
                ForeignVarDataType = String.Empty;
                // Because the scale is kept, 2.50m prints as "2.50" and 2.5m as "2.5", and this
                // text test treats those as different. The label is TotalCubic.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentTotalCubic", "TotalCubic", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignExpectedFirstScanDate
            	currValue = this.GetOriginalColumnValue("ConsignExpectedFirstScanDate");
                // The str text is used only for the test; the branch below switches both values to
                // ticks when the object is a DateTime.
                origValue = this.str.ConsignExpectedFirstScanDate;
                VarDataType = "System.DateTime";
                ForeignVarDataType = String.Empty;
                // An entry for the expected first scan date requires both sides to be present and
                // their texts to differ.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) 
                {
                    {
                        String ___varname = System.Convert.ToString(currValue);
                        if (currValue is DateTime)
                        {
                        	DateTime ___dtvalue = (DateTime)currValue;
	                        // A shift of fifteen minutes is 9000000000 ticks, so that is the gap
	                        // that appears between the two logged numbers.
	                        ___varname = ___dtvalue.Ticks.ToString();
	                        DateTime? ___dtovalue = this.ConsignExpectedFirstScanDate;
                            // If the property is null, the second value is "0" rather than a tick
                            // count.
                            origValue =  (!___dtovalue.HasValue) ? "0" : ___dtovalue.Value.Ticks.ToString();
                        }
						// Logged under the label Expected1stScanDate.
						AddChangeLog(___varname, origValue, "ConsignExpectedFirstScanDate", "Expected1stScanDate", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); 
                    }
                };

                // ConsignmentOtherReferences
                currValue = this.GetOriginalColumnValue("ConsignmentOtherReferences");
                origValue = this.str.ConsignmentOtherReferences;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // Free-text references are logged under OtherReferences;
                // ConsignmentOtherReferences2 further down is a separate column with an empty
                // label.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentOtherReferences", "OtherReferences", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentBookingReference
                currValue = this.GetOriginalColumnValue("ConsignmentBookingReference");
                origValue = this.str.ConsignmentBookingReference;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // Logged under DeliveryBookingRef, the reference that goes with the
                // DeliveryBookingDate entry above.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentBookingReference", "DeliveryBookingRef", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentPickupBookingTime
            	currValue = this.GetOriginalColumnValue("ConsignmentPickupBookingTime");
                origValue = this.str.ConsignmentPickupBookingTime;
                VarDataType = "System.DateTime";
                ForeignVarDataType = String.Empty;
                // This is a date block with the nullable fallback, the same shape as
                // ConsignmentBookingDateTime.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) 
                {
                    {
                        String ___varname = System.Convert.ToString(currValue);
                        if (currValue is DateTime)
                        {
                        	DateTime ___dtvalue = (DateTime)currValue;
	                        // A thirty-minute change is 18000000000 ticks.
	                        ___varname = ___dtvalue.Ticks.ToString();
	                        DateTime? ___dtovalue = this.ConsignmentPickupBookingTime;
                            // If ConsignmentPickupBookingTime has no value, the second value is
                            // "0".
                            origValue =  (!___dtovalue.HasValue) ? "0" : ___dtovalue.Value.Ticks.ToString();
                        }
						// Logged under PickupBookingDate.
						AddChangeLog(___varname, origValue, "ConsignmentPickupBookingTime", "PickupBookingDate", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); 
                    }
                };

                // ConsignmentPickupBookingReference
                currValue = this.GetOriginalColumnValue("ConsignmentPickupBookingReference");
                origValue = this.str.ConsignmentPickupBookingReference;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // Logged under PickupBookingRef.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentPickupBookingReference", "PickupBookingRef", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentTotalWeightOverride
                currValue = this.GetOriginalColumnValue("ConsignmentTotalWeightOverride");
                origValue = this.str.ConsignmentTotalWeightOverride;
                // This is an Int32 override weight, compared as digit text like TotalWeight.
                VarDataType = "System.Int32";
                ForeignVarDataType = String.Empty;
                // Worked case: the object is 0 and str gives "25". "0" is non-null text and
                // differs from "25", so one call is made under TotalWeightOverride.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentTotalWeightOverride", "TotalWeightOverride", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentSenderEmail
                currValue = this.GetOriginalColumnValue("ConsignmentSenderEmail");
                origValue = this.str.ConsignmentSenderEmail;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // Email text is compared case-sensitively, so a change in letter case alone is
                // logged, under SenderEmail.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentSenderEmail", "SenderEmail", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentReceiverEmail
                currValue = this.GetOriginalColumnValue("ConsignmentReceiverEmail");
                origValue = this.str.ConsignmentReceiverEmail;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // The receiver email follows the same rule, under ReceiverEmail.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentReceiverEmail", "ReceiverEmail", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentWeightUomDisplaySummary
                currValue = this.GetOriginalColumnValue("ConsignmentWeightUomDisplaySummary");
                origValue = this.str.ConsignmentWeightUomDisplaySummary;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // This display summary text is logged under the label WeightUOM.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentWeightUomDisplaySummary", "WeightUOM", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentBookingDateTimeIdTimeZone
                currValue = this.GetOriginalColumnValue("ConsignmentBookingDateTimeIdTimeZone");
                origValue = this.str.ConsignmentBookingDateTimeIdTimeZone;
                VarDataType = "System.Int64";
                ForeignVarDataType = String.Empty;
                // This Int64 time zone id passes "TimeZone.TimeZone" in the ninth slot, under
                // DeliveryBookingDateTimeZone.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentBookingDateTimeIdTimeZone", "DeliveryBookingDateTimeZone", VarDataType, ForeignVarDataType, "", "", "TimeZone.TimeZone", "", changeLogsList); };

                // ConsignmentPickupBookingTimeIdTimeZone
                currValue = this.GetOriginalColumnValue("ConsignmentPickupBookingTimeIdTimeZone");
                origValue = this.str.ConsignmentPickupBookingTimeIdTimeZone;
                VarDataType = "System.Int64";
                ForeignVarDataType = String.Empty;
                // This uses the same ninth-slot text for the pickup time zone id, under
                // PickupBookingDateTimeZone.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentPickupBookingTimeIdTimeZone", "PickupBookingDateTimeZone", VarDataType, ForeignVarDataType, "", "", "TimeZone.TimeZone", "", changeLogsList); };

                // ConsignmentCreatedType
                currValue = this.GetOriginalColumnValue("ConsignmentCreatedType");
                origValue = this.str.ConsignmentCreatedType;
                VarDataType = "System.Int32";
                ForeignVarDataType = String.Empty;
                // This Int32 column repeats its own name, ConsignmentCreatedType, in the seventh
                // slot, as ConsignmentServiceStatus does. The label is CreatedType.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentCreatedType", "CreatedType", VarDataType, ForeignVarDataType, "ConsignmentCreatedType", "", "", "", changeLogsList); };

                // ConsignmentFirstScansCompletedDate
            	currValue = this.GetOriginalColumnValue("ConsignmentFirstScansCompletedDate");
                // The str text for the first-scans date is used only in the change test below.
                origValue = this.str.ConsignmentFirstScansCompletedDate;
                VarDataType = "System.DateTime";
                ForeignVarDataType = String.Empty;
                // No call is made if either side is null.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) 
                {
                    {
                        String ___varname = System.Convert.ToString(currValue);
                        if (currValue is DateTime)
                        {
                        	DateTime ___dtvalue = (DateTime)currValue;
	                        // One week is 6048000000000 ticks.
	                        ___varname = ___dtvalue.Ticks.ToString();
	                        DateTime? ___dtovalue = this.ConsignmentFirstScansCompletedDate;
                            // If ConsignmentFirstScansCompletedDate has no value, the second value
                            // is "0".
                            origValue =  (!___dtovalue.HasValue) ? "0" : ___dtovalue.Value.Ticks.ToString();
                        }
						// Logged under FirstScanDate.
						AddChangeLog(___varname, origValue, "ConsignmentFirstScansCompletedDate", "FirstScanDate", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); 
                    }
                };

                // ConsignmentPickupCompleteDate
            	currValue = this.GetOriginalColumnValue("ConsignmentPickupCompleteDate");
                origValue = this.str.ConsignmentPickupCompleteDate;
                VarDataType = "System.DateTime";
                ForeignVarDataType = String.Empty;
                // The pickup completion date follows the same text-test-then-ticks pattern.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) 
                {
                    {
                        String ___varname = System.Convert.ToString(currValue);
                        if (currValue is DateTime)
                        {
                        	DateTime ___dtvalue = (DateTime)currValue;
	                        // The first value logged is the tick count of the
	                        // GetOriginalColumnValue side, not its formatted date text.
	                        ___varname = ___dtvalue.Ticks.ToString();
	                        DateTime? ___dtovalue = this.ConsignmentPickupCompleteDate;
                            // The second value is the property's ticks, or "0" if the property has
                            // no value.
                            origValue =  (!___dtovalue.HasValue) ? "0" : ___dtovalue.Value.Ticks.ToString();
                        }
						// Logged under PickupCompleteDate.
						AddChangeLog(___varname, origValue, "ConsignmentPickupCompleteDate", "PickupCompleteDate", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); 
                    }
                };

                // ConsignmentDeliveryFirstCompleteDate
            	currValue = this.GetOriginalColumnValue("ConsignmentDeliveryFirstCompleteDate");
                origValue = this.str.ConsignmentDeliveryFirstCompleteDate;
                VarDataType = "System.DateTime";
                ForeignVarDataType = String.Empty;
                // This is the first-delivery completion date, with the same null rules as the
                // other nullable date blocks.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) 
                {
                    {
                        String ___varname = System.Convert.ToString(currValue);
                        if (currValue is DateTime)
                        {
                        	DateTime ___dtvalue = (DateTime)currValue;
	                        // Two values ten seconds apart log tick counts that differ by
	                        // 100000000.
	                        ___varname = ___dtvalue.Ticks.ToString();
                        	DateTime? ___dtovalue = this.ConsignmentDeliveryFirstCompleteDate;
                            // If ConsignmentDeliveryFirstCompleteDate is null, the text "0" goes
                            // in the second slot.
                            origValue =  (!___dtovalue.HasValue) ? "0" : ___dtovalue.Value.Ticks.ToString();
                        }
						// Logged under the label 1stDeliveryDate.
						AddChangeLog(___varname, origValue, "ConsignmentDeliveryFirstCompleteDate", "1stDeliveryDate", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); 
                    }
                };

                // ConsignmentDeliveryFirstCompleteType
                currValue = this.GetOriginalColumnValue("ConsignmentDeliveryFirstCompleteType");
                origValue = this.str.ConsignmentDeliveryFirstCompleteType;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // This string column accompanies the first-delivery date and is logged under
                // Delivery1stDeliveryType.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentDeliveryFirstCompleteType", "Delivery1stDeliveryType", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentTotalQtyOrginal
                currValue = this.GetOriginalColumnValue("ConsignmentTotalQtyOrginal");
                origValue = this.str.ConsignmentTotalQtyOrginal;
                VarDataType = "System.Int32";
                ForeignVarDataType = String.Empty;
                // An Int32 column logged under OrginalTotalQty; the label keeps the same spelling
                // as the column name.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentTotalQtyOrginal", "OrginalTotalQty", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentTotalWeightOrginal
                currValue = this.GetOriginalColumnValue("ConsignmentTotalWeightOrginal");
                origValue = this.str.ConsignmentTotalWeightOrginal;
                VarDataType = "System.Int32";
                ForeignVarDataType = String.Empty;
                // An Int32 weight compared as digit text and logged under OrginalTotalWeight.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentTotalWeightOrginal", "OrginalTotalWeight", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentTotalCubicOrginal
                currValue = this.GetOriginalColumnValue("ConsignmentTotalCubicOrginal");
                origValue = this.str.ConsignmentTotalCubicOrginal;
                VarDataType = "System.Decimal";
                ForeignVarDataType = String.Empty;
                // A Decimal column logged under OrginalTotalCubic; as with TotalCubic, the scale
                // and the culture's decimal separator are part of the compared text.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentTotalCubicOrginal", "OrginalTotalCubic", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentDescDisplaySummary
                currValue = this.GetOriginalColumnValue("ConsignmentDescDisplaySummary");
                origValue = this.str.ConsignmentDescDisplaySummary;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // From this column onward, every call passes an empty string as the label rather
                // than a display-style name.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentDescDisplaySummary", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentServiceType
                currValue = this.GetOriginalColumnValue("ConsignmentServiceType");
                origValue = this.str.ConsignmentServiceType;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // A plain string column with an empty label and all four trailing strings empty.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentServiceType", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentPickupArrivalTime
            	currValue = this.GetOriginalColumnValue("ConsignmentPickupArrivalTime");
                origValue = this.str.ConsignmentPickupArrivalTime;
                VarDataType = "System.DateTime";
                ForeignVarDataType = String.Empty;
                // This is a nullable date block with an empty label, otherwise the same as the
                // labelled date columns above.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) 
                {
                    {
                        String ___varname = System.Convert.ToString(currValue);
                        if (currValue is DateTime)
                        {
                        	DateTime ___dtvalue = (DateTime)currValue;
	                        // An arrival moved by two hours logs tick counts 72000000000 apart.
	                        ___varname = ___dtvalue.Ticks.ToString();
                        	DateTime? ___dtovalue = this.ConsignmentPickupArrivalTime;
                            // If ConsignmentPickupArrivalTime is null, the second value is "0".
                            origValue =  (!___dtovalue.HasValue) ? "0" : ___dtovalue.Value.Ticks.ToString();
                        }
						AddChangeLog(___varname, origValue, "ConsignmentPickupArrivalTime", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); 
                    }
                };

                // ConsignmentApiImportTag
                currValue = this.GetOriginalColumnValue("ConsignmentApiImportTag");
                origValue = this.str.ConsignmentApiImportTag;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // The tag text is compared ordinally, and any difference logs one call.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentApiImportTag", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // LinkedIdManifest
                currValue = this.GetOriginalColumnValue("LinkedIdManifest");
                origValue = this.str.LinkedIdManifest;
                VarDataType = "System.Int64";
                ForeignVarDataType = String.Empty;
                // Unlike the suburb, zone and user ids above, this Int64 id passes no dotted name
                // in the ninth slot, so only the raw digits are logged.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "LinkedIdManifest", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignExpectedDeliveryDateSetViaImport
                currValue = this.GetOriginalColumnValue("ConsignExpectedDeliveryDateSetViaImport");
                origValue = this.str.ConsignExpectedDeliveryDateSetViaImport;
                VarDataType = "System.Boolean";
                ForeignVarDataType = String.Empty;
                // A Boolean flag compared as "True" or "False" text.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignExpectedDeliveryDateSetViaImport", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignExpectedFirstScanDateSetViaImport
                currValue = this.GetOriginalColumnValue("ConsignExpectedFirstScanDateSetViaImport");
                origValue = this.str.ConsignExpectedFirstScanDateSetViaImport;
                VarDataType = "System.Boolean";
                ForeignVarDataType = String.Empty;
                // This is the same Boolean handling as the expected-delivery flag just above,
                // applied to the first-scan date flag.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignExpectedFirstScanDateSetViaImport", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentPickupCloseTime
            	currValue = this.GetOriginalColumnValue("ConsignmentPickupCloseTime");
                origValue = this.str.ConsignmentPickupCloseTime;
                VarDataType = "System.DateTime";
                ForeignVarDataType = String.Empty;
                // The pickup close time uses the nullable date pattern with an empty label.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) 
                {
                    {
                        String ___varname = System.Convert.ToString(currValue);
						if (currValue is DateTime)
                        {
                        	DateTime ___dtvalue = (DateTime)currValue;
	                        // A close time moved by forty-five minutes gives a tick difference of
	                        // 27000000000.
	                        ___varname = ___dtvalue.Ticks.ToString();
                        	DateTime? ___dtovalue = this.ConsignmentPickupCloseTime;
                            // If ConsignmentPickupCloseTime has no value, the second value logged
                            // is "0".
                            origValue =  (!___dtovalue.HasValue) ? "0" : ___dtovalue.Value.Ticks.ToString();
                        }
						AddChangeLog(___varname, origValue, "ConsignmentPickupCloseTime", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); 
					}
                };

                // ConsignmentDeliveryCloseTime
            	currValue = this.GetOriginalColumnValue("ConsignmentDeliveryCloseTime");
                origValue = this.str.ConsignmentDeliveryCloseTime;
                VarDataType = "System.DateTime";
                ForeignVarDataType = String.Empty;
                // The delivery close time mirrors the pickup close time block.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) 
                {
                    {
                        String ___varname = System.Convert.ToString(currValue);
                        if (currValue is DateTime)
                        {
                        	DateTime ___dtvalue = (DateTime)currValue;
	                        // The first value is the tick count of the object from
	                        // GetOriginalColumnValue.
	                        ___varname = ___dtvalue.Ticks.ToString();
                        	DateTime? ___dtovalue = this.ConsignmentDeliveryCloseTime;
                            // If ConsignmentDeliveryCloseTime is null, "0" is logged as the second
                            // value.
                            origValue =  (!___dtovalue.HasValue) ? "0" : ___dtovalue.Value.Ticks.ToString();
                        }
						AddChangeLog(___varname, origValue, "ConsignmentDeliveryCloseTime", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); 
                    }
                };

                // ConsignmentCustomerBaseTotal
                currValue = this.GetOriginalColumnValue("ConsignmentCustomerBaseTotal");
                origValue = this.str.ConsignmentCustomerBaseTotal;
                // The customer and supplier totals that follow are all System.Decimal, so each
                // compares scale-sensitive, culture-formatted text.
                VarDataType = "System.Decimal";
                ForeignVarDataType = String.Empty;
                // Worked case: the object is 100.00m and str gives "120.00". "100.00" differs from
                // "120.00", so one call is made for ConsignmentCustomerBaseTotal.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentCustomerBaseTotal", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentCustomerAdditionalServiceTotal
                currValue = this.GetOriginalColumnValue("ConsignmentCustomerAdditionalServiceTotal");
                origValue = this.str.ConsignmentCustomerAdditionalServiceTotal;
                VarDataType = "System.Decimal";
                ForeignVarDataType = String.Empty;
                // A Decimal total handled like the base total; a change of one cent, such as
                // "4.50" against "4.51", is enough to log it.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentCustomerAdditionalServiceTotal", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentCustomerLevyTotal
                currValue = this.GetOriginalColumnValue("ConsignmentCustomerLevyTotal");
                origValue = this.str.ConsignmentCustomerLevyTotal;
                VarDataType = "System.Decimal";
                ForeignVarDataType = String.Empty;
                // The levy total uses the same Decimal text comparison.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentCustomerLevyTotal", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentCustomerTaxTotal
                currValue = this.GetOriginalColumnValue("ConsignmentCustomerTaxTotal");
                origValue = this.str.ConsignmentCustomerTaxTotal;
                VarDataType = "System.Decimal";
                ForeignVarDataType = String.Empty;
                // The tax total is compared as Decimal text; a zero held as 0.00m prints as
                // "0.00".
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentCustomerTaxTotal", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentCustomerGrandTotal
                currValue = this.GetOriginalColumnValue("ConsignmentCustomerGrandTotal");
                origValue = this.str.ConsignmentCustomerGrandTotal;
                VarDataType = "System.Decimal";
                ForeignVarDataType = String.Empty;
                // The grand total is its own column here; the code does not recompute it from the
                // parts, it only compares the stored values.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentCustomerGrandTotal", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentSupplierBaseTotal
                currValue = this.GetOriginalColumnValue("ConsignmentSupplierBaseTotal");
                origValue = this.str.ConsignmentSupplierBaseTotal;
                VarDataType = "System.Decimal";
                ForeignVarDataType = String.Empty;
                // The first of the supplier-side totals, compared the same way as the customer
                // base total.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentSupplierBaseTotal", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentSupplierAdditionalServiceTotal
                currValue = this.GetOriginalColumnValue("ConsignmentSupplierAdditionalServiceTotal");
                origValue = this.str.ConsignmentSupplierAdditionalServiceTotal;
                VarDataType = "System.Decimal";
                ForeignVarDataType = String.Empty;
                // The supplier additional service total uses the same Decimal text handling.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentSupplierAdditionalServiceTotal", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentSupplierLevyTotal
                currValue = this.GetOriginalColumnValue("ConsignmentSupplierLevyTotal");
                origValue = this.str.ConsignmentSupplierLevyTotal;
                VarDataType = "System.Decimal";
                ForeignVarDataType = String.Empty;
                // The supplier levy total is logged only when both sides are non-null and their
                // text differs.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentSupplierLevyTotal", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentSupplierTaxTotal
                currValue = this.GetOriginalColumnValue("ConsignmentSupplierTaxTotal");
                origValue = this.str.ConsignmentSupplierTaxTotal;
                VarDataType = "System.Decimal";
                ForeignVarDataType = String.Empty;
                // The supplier tax total uses the same comparison as the customer tax total.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentSupplierTaxTotal", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentSupplierGrandTotal
                currValue = this.GetOriginalColumnValue("ConsignmentSupplierGrandTotal");
                origValue = this.str.ConsignmentSupplierGrandTotal;
                VarDataType = "System.Decimal";
                ForeignVarDataType = String.Empty;
                // The supplier grand total, like the customer one, is compared directly with no
                // recalculation.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentSupplierGrandTotal", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentIsPointToPoint
                currValue = this.GetOriginalColumnValue("ConsignmentIsPointToPoint");
                origValue = this.str.ConsignmentIsPointToPoint;
                VarDataType = "System.Boolean";
                ForeignVarDataType = String.Empty;
                // A Boolean flag logged on any "True" against "False" difference.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentIsPointToPoint", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentDistanceForRating
                currValue = this.GetOriginalColumnValue("ConsignmentDistanceForRating");
                origValue = this.str.ConsignmentDistanceForRating;
                VarDataType = "System.Decimal";
                ForeignVarDataType = String.Empty;
                // This Decimal distance is compared as text; 12.5m and 12.50m would print
                // differently.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentDistanceForRating", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentTimeForRating
                currValue = this.GetOriginalColumnValue("ConsignmentTimeForRating");
                origValue = this.str.ConsignmentTimeForRating;
                VarDataType = "System.Decimal";
                ForeignVarDataType = String.Empty;
                // The Decimal time value used for rating follows the same text rule as the
                // distance.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentTimeForRating", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentAgentPickupDistanceForRating
                currValue = this.GetOriginalColumnValue("ConsignmentAgentPickupDistanceForRating");
                origValue = this.str.ConsignmentAgentPickupDistanceForRating;
                VarDataType = "System.Decimal";
                ForeignVarDataType = String.Empty;
                // The agent pickup distance is compared as Decimal text.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentAgentPickupDistanceForRating", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentAgentPickupTimeForRating
                currValue = this.GetOriginalColumnValue("ConsignmentAgentPickupTimeForRating");
                origValue = this.str.ConsignmentAgentPickupTimeForRating;
                VarDataType = "System.Decimal";
                ForeignVarDataType = String.Empty;
                // The agent pickup time is compared as Decimal text.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentAgentPickupTimeForRating", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentAgentDeliveryDistanceForRating
                currValue = this.GetOriginalColumnValue("ConsignmentAgentDeliveryDistanceForRating");
                origValue = this.str.ConsignmentAgentDeliveryDistanceForRating;
                VarDataType = "System.Decimal";
                ForeignVarDataType = String.Empty;
                // The agent delivery distance uses the same Decimal handling.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentAgentDeliveryDistanceForRating", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentAgentDeliveryTimeForRating
                currValue = this.GetOriginalColumnValue("ConsignmentAgentDeliveryTimeForRating");
                origValue = this.str.ConsignmentAgentDeliveryTimeForRating;
                VarDataType = "System.Decimal";
                ForeignVarDataType = String.Empty;
                // The agent delivery time is the last of the rating distance and time group.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentAgentDeliveryTimeForRating", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // IdQuote
                currValue = this.GetOriginalColumnValue("IdQuote");
                origValue = this.str.IdQuote;
                VarDataType = "System.Int64";
                ForeignVarDataType = String.Empty;
                // This Int64 quote id has no ninth-slot name, so only the two digit strings are
                // logged.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "IdQuote", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentGeneralNote
                currValue = this.GetOriginalColumnValue("ConsignmentGeneralNote");
                origValue = this.str.ConsignmentGeneralNote;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // The free-text note is compared ordinally, including case and spaces.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentGeneralNote", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentOrderSummary
                currValue = this.GetOriginalColumnValue("ConsignmentOrderSummary");
                origValue = this.str.ConsignmentOrderSummary;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // The order summary is compared and logged as plain text.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentOrderSummary", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentTotalCubicCustCharge
                currValue = this.GetOriginalColumnValue("ConsignmentTotalCubicCustCharge");
                origValue = this.str.ConsignmentTotalCubicCustCharge;
                VarDataType = "System.Decimal";
                ForeignVarDataType = String.Empty;
                // This Decimal cubic charge figure is compared as scale-sensitive text.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentTotalCubicCustCharge", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentTotalWeightCustCharge
                currValue = this.GetOriginalColumnValue("ConsignmentTotalWeightCustCharge");
                origValue = this.str.ConsignmentTotalWeightCustCharge;
                // This weight charge figure is System.Int32, unlike the Decimal cubic charge just
                // above.
                VarDataType = "System.Int32";
                ForeignVarDataType = String.Empty;
                // Worked case: the object is 40 and str gives "42", so "40" and "42" are logged.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentTotalWeightCustCharge", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentTotalQtyDecimal
                currValue = this.GetOriginalColumnValue("ConsignmentTotalQtyDecimal");
                origValue = this.str.ConsignmentTotalQtyDecimal;
                VarDataType = "System.Decimal";
                ForeignVarDataType = String.Empty;
                // A quantity kept as Decimal, so 3m and 3.0m print as "3" and "3.0" and compare as
                // different.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentTotalQtyDecimal", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentUniqueItemScanCount
                currValue = this.GetOriginalColumnValue("ConsignmentUniqueItemScanCount");
                origValue = this.str.ConsignmentUniqueItemScanCount;
                VarDataType = "System.Int32";
                ForeignVarDataType = String.Empty;
                // An Int32 count compared as digit text.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentUniqueItemScanCount", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentPrintReq
                currValue = this.GetOriginalColumnValue("ConsignmentPrintReq");
                origValue = this.str.ConsignmentPrintReq;
                VarDataType = "System.Boolean";
                ForeignVarDataType = String.Empty;
                // A Boolean flag compared as "True" or "False" text.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentPrintReq", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentFirstPrint
            	currValue = this.GetOriginalColumnValue("ConsignmentFirstPrint");
                origValue = this.str.ConsignmentFirstPrint;
                VarDataType = "System.DateTime";
                ForeignVarDataType = String.Empty;
                // The first print time uses the nullable date pattern.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) 
                {
                    {
                        String ___varname = System.Convert.ToString(currValue);
                        if (currValue is DateTime)
                        {
                        	DateTime ___dtvalue = (DateTime)currValue;
	                        // The logged first value is the tick count, so a one-minute difference
	                        // shows as 600000000 between the two numbers.
	                        ___varname = ___dtvalue.Ticks.ToString();
	                        DateTime? ___dtovalue = this.ConsignmentFirstPrint;
                            // If ConsignmentFirstPrint has no value, the second value is "0".
                            origValue =  (!___dtovalue.HasValue) ? "0" : ___dtovalue.Value.Ticks.ToString();
                        }
						AddChangeLog(___varname, origValue, "ConsignmentFirstPrint", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); 
                    }
                };

                // ConsignmentLabelRouteZone
                currValue = this.GetOriginalColumnValue("ConsignmentLabelRouteZone");
                origValue = this.str.ConsignmentLabelRouteZone;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // The zone text is compared ordinally; "Z1" and "z1" differ.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentLabelRouteZone", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentRouteScanZone
                currValue = this.GetOriginalColumnValue("ConsignmentRouteScanZone");
                origValue = this.str.ConsignmentRouteScanZone;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // The route scan zone text uses the same ordinal comparison.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentRouteScanZone", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentAutoAllocateZone
                currValue = this.GetOriginalColumnValue("ConsignmentAutoAllocateZone");
                origValue = this.str.ConsignmentAutoAllocateZone;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // The auto-allocate zone is compared as plain text.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentAutoAllocateZone", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentPrePaid
                currValue = this.GetOriginalColumnValue("ConsignmentPrePaid");
                origValue = this.str.ConsignmentPrePaid;
                // VarDataType is System.String here, so this column is compared as text rather
                // than as a flag.
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // Any text difference, for example "Y" against "N", produces one call.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentPrePaid", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentParentIdConsignment
                currValue = this.GetOriginalColumnValue("ConsignmentParentIdConsignment");
                origValue = this.str.ConsignmentParentIdConsignment;
                VarDataType = "System.Int64";
                ForeignVarDataType = String.Empty;
                // This Int64 parent consignment id is logged as raw digits, with no ninth-slot
                // name.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentParentIdConsignment", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentTaxiStopCount
                currValue = this.GetOriginalColumnValue("ConsignmentTaxiStopCount");
                origValue = this.str.ConsignmentTaxiStopCount;
                VarDataType = "System.Int32";
                ForeignVarDataType = String.Empty;
                // An Int32 count; going from 2 to 3 logs "2" and "3".
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentTaxiStopCount", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentOtherReferences2
                currValue = this.GetOriginalColumnValue("ConsignmentOtherReferences2");
                origValue = this.str.ConsignmentOtherReferences2;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // This is a separate column from ConsignmentOtherReferences and is logged with an
                // empty label.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentOtherReferences2", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentTaxiPreStartDistance
                currValue = this.GetOriginalColumnValue("ConsignmentTaxiPreStartDistance");
                origValue = this.str.ConsignmentTaxiPreStartDistance;
                VarDataType = "System.Decimal";
                ForeignVarDataType = String.Empty;
                // A Decimal distance compared as culture-formatted text.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentTaxiPreStartDistance", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentTaxiPreStartTime
                currValue = this.GetOriginalColumnValue("ConsignmentTaxiPreStartTime");
                origValue = this.str.ConsignmentTaxiPreStartTime;
                VarDataType = "System.Decimal";
                ForeignVarDataType = String.Empty;
                // A Decimal time that follows the same rule as its distance partner.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentTaxiPreStartTime", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentTaxiPostEndDistance
                currValue = this.GetOriginalColumnValue("ConsignmentTaxiPostEndDistance");
                origValue = this.str.ConsignmentTaxiPostEndDistance;
                VarDataType = "System.Decimal";
                ForeignVarDataType = String.Empty;
                // The post-end distance is compared as Decimal text.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentTaxiPostEndDistance", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentTaxiPostEndTime
                currValue = this.GetOriginalColumnValue("ConsignmentTaxiPostEndTime");
                origValue = this.str.ConsignmentTaxiPostEndTime;
                VarDataType = "System.Decimal";
                ForeignVarDataType = String.Empty;
                // The post-end time is compared as Decimal text.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentTaxiPostEndTime", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentTaxiFirstToLastDistance
                currValue = this.GetOriginalColumnValue("ConsignmentTaxiFirstToLastDistance");
                origValue = this.str.ConsignmentTaxiFirstToLastDistance;
                VarDataType = "System.Decimal";
                ForeignVarDataType = String.Empty;
                // The first-to-last distance is compared as Decimal text.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentTaxiFirstToLastDistance", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentTaxiFirstToLastTime
                currValue = this.GetOriginalColumnValue("ConsignmentTaxiFirstToLastTime");
                origValue = this.str.ConsignmentTaxiFirstToLastTime;
                VarDataType = "System.Decimal";
                ForeignVarDataType = String.Empty;
                // The first-to-last time is compared as Decimal text.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentTaxiFirstToLastTime", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentTaxiIncPreStart
                currValue = this.GetOriginalColumnValue("ConsignmentTaxiIncPreStart");
                origValue = this.str.ConsignmentTaxiIncPreStart;
                VarDataType = "System.Boolean";
                ForeignVarDataType = String.Empty;
                // A Boolean flag; a change from true to false logs "True" then "False".
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentTaxiIncPreStart", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentTaxiIncPostEnd
                currValue = this.GetOriginalColumnValue("ConsignmentTaxiIncPostEnd");
                origValue = this.str.ConsignmentTaxiIncPostEnd;
                VarDataType = "System.Boolean";
                ForeignVarDataType = String.Empty;
                // The post-end counterpart of the flag above, with the same Boolean handling.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentTaxiIncPostEnd", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentBiCrc
                currValue = this.GetOriginalColumnValue("ConsignmentBiCrc");
                origValue = this.str.ConsignmentBiCrc;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // This value is compared as an exact string, so any single-character difference
                // produces an entry.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentBiCrc", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentLabelRouteFromZone
                currValue = this.GetOriginalColumnValue("ConsignmentLabelRouteFromZone");
                origValue = this.str.ConsignmentLabelRouteFromZone;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // The "from" zone text is compared ordinally, like ConsignmentLabelRouteZone.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentLabelRouteFromZone", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentRouteScanFromZone
                currValue = this.GetOriginalColumnValue("ConsignmentRouteScanFromZone");
                origValue = this.str.ConsignmentRouteScanFromZone;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // The route scan "from" zone is compared as plain text.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentRouteScanFromZone", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentAutoAllocateFromZone
                currValue = this.GetOriginalColumnValue("ConsignmentAutoAllocateFromZone");
                origValue = this.str.ConsignmentAutoAllocateFromZone;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // The auto-allocate "from" zone is compared as plain text.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentAutoAllocateFromZone", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentCustomerPriceFromZone
                currValue = this.GetOriginalColumnValue("ConsignmentCustomerPriceFromZone");
                origValue = this.str.ConsignmentCustomerPriceFromZone;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // The customer price "from" zone is compared as plain text.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentCustomerPriceFromZone", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentCustomerPriceToZone
                currValue = this.GetOriginalColumnValue("ConsignmentCustomerPriceToZone");
                origValue = this.str.ConsignmentCustomerPriceToZone;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // The customer price "to" zone is compared as plain text and pairs with the "from"
                // zone above.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentCustomerPriceToZone", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentBookingRequiredReportableOnly
                currValue = this.GetOriginalColumnValue("ConsignmentBookingRequiredReportableOnly");
                origValue = this.str.ConsignmentBookingRequiredReportableOnly;
                VarDataType = "System.Boolean";
                ForeignVarDataType = String.Empty;
                // A Boolean flag compared as "True" or "False" text.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentBookingRequiredReportableOnly", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentStatusSummary
                currValue = this.GetOriginalColumnValue("ConsignmentStatusSummary");
                origValue = this.str.ConsignmentStatusSummary;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // The summary text is compared ordinally; a summary that changes only in letter
                // case is still logged.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentStatusSummary", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentTotalWeightPreCheckWeightCube
                currValue = this.GetOriginalColumnValue("ConsignmentTotalWeightPreCheckWeightCube");
                origValue = this.str.ConsignmentTotalWeightPreCheckWeightCube;
                // Declared as System.Decimal here, whereas ConsignmentTotalWeight above is
                // System.Int32, so this value's text may carry decimal places.
                VarDataType = "System.Decimal";
                ForeignVarDataType = String.Empty;
                // Worked case: the object is 25.5m and str gives "26.0". The texts differ, so both
                // are logged as given.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentTotalWeightPreCheckWeightCube", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentTotalCubicPreCheckWeightCube
                currValue = this.GetOriginalColumnValue("ConsignmentTotalCubicPreCheckWeightCube");
                origValue = this.str.ConsignmentTotalCubicPreCheckWeightCube;
                VarDataType = "System.Decimal";
                ForeignVarDataType = String.Empty;
                // The pre-check cubic figure is compared as Decimal text.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentTotalCubicPreCheckWeightCube", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentCustomerBaseTotalPreCheckWeightCube
                currValue = this.GetOriginalColumnValue("ConsignmentCustomerBaseTotalPreCheckWeightCube");
                origValue = this.str.ConsignmentCustomerBaseTotalPreCheckWeightCube;
                VarDataType = "System.Decimal";
                ForeignVarDataType = String.Empty;
                // The pre-check customer base total is compared the same way as the current base
                // total.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentCustomerBaseTotalPreCheckWeightCube", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentCheckWeightCubePerformed
                currValue = this.GetOriginalColumnValue("ConsignmentCheckWeightCubePerformed");
                origValue = this.str.ConsignmentCheckWeightCubePerformed;
                VarDataType = "System.Boolean";
                ForeignVarDataType = String.Empty;
                // A Boolean flag compared as "True" or "False" text.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentCheckWeightCubePerformed", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentDeliveredInFullOnTime
                currValue = this.GetOriginalColumnValue("ConsignmentDeliveredInFullOnTime");
                origValue = this.str.ConsignmentDeliveredInFullOnTime;
                VarDataType = "System.Boolean";
                ForeignVarDataType = String.Empty;
                // A Boolean flag; an entry is made only if both sides are non-null.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentDeliveredInFullOnTime", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentDifotException
                currValue = this.GetOriginalColumnValue("ConsignmentDifotException");
                origValue = this.str.ConsignmentDifotException;
                VarDataType = "System.Int32";
                ForeignVarDataType = String.Empty;
                // An Int32 code compared as digit text, for example "0" against "4".
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentDifotException", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentDifotComment
                currValue = this.GetOriginalColumnValue("ConsignmentDifotComment");
                origValue = this.str.ConsignmentDifotComment;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // Free-text comment compared ordinally.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentDifotComment", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentDifotReviewComplete
                currValue = this.GetOriginalColumnValue("ConsignmentDifotReviewComplete");
                origValue = this.str.ConsignmentDifotReviewComplete;
                VarDataType = "System.Boolean";
                ForeignVarDataType = String.Empty;
                // A Boolean flag logged on any "True" against "False" difference.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentDifotReviewComplete", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentInternalPickupMemo
                currValue = this.GetOriginalColumnValue("ConsignmentInternalPickupMemo");
                origValue = this.str.ConsignmentInternalPickupMemo;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // The internal memo text is compared as plain text.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentInternalPickupMemo", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentReportableCostPreTaxTotal
                currValue = this.GetOriginalColumnValue("ConsignmentReportableCostPreTaxTotal");
                origValue = this.str.ConsignmentReportableCostPreTaxTotal;
                VarDataType = "System.Decimal";
                ForeignVarDataType = String.Empty;
                // A Decimal total compared as scale-sensitive text.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentReportableCostPreTaxTotal", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentCustomerPreTaxTotal
                currValue = this.GetOriginalColumnValue("ConsignmentCustomerPreTaxTotal");
                origValue = this.str.ConsignmentCustomerPreTaxTotal;
                VarDataType = "System.Decimal";
                ForeignVarDataType = String.Empty;
                // The customer pre-tax total is compared as Decimal text.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentCustomerPreTaxTotal", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentSupplierPreTaxTotal
                currValue = this.GetOriginalColumnValue("ConsignmentSupplierPreTaxTotal");
                origValue = this.str.ConsignmentSupplierPreTaxTotal;
                VarDataType = "System.Decimal";
                ForeignVarDataType = String.Empty;
                // The supplier pre-tax total is compared as Decimal text.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentSupplierPreTaxTotal", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentSupplierAndReportableTotal
                currValue = this.GetOriginalColumnValue("ConsignmentSupplierAndReportableTotal");
                origValue = this.str.ConsignmentSupplierAndReportableTotal;
                VarDataType = "System.Decimal";
                ForeignVarDataType = String.Empty;
                // This combined total is compared as a stored value; nothing here adds up the
                // supplier and reportable figures.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentSupplierAndReportableTotal", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentMarginPercentage
                currValue = this.GetOriginalColumnValue("ConsignmentMarginPercentage");
                origValue = this.str.ConsignmentMarginPercentage;
                VarDataType = "System.Decimal";
                ForeignVarDataType = String.Empty;
                // The percentage is a stored Decimal compared as text; 12.5m against 12.50m would
                // count as a change.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentMarginPercentage", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentReportableCostPreTaxTotalOperational
                currValue = this.GetOriginalColumnValue("ConsignmentReportableCostPreTaxTotalOperational");
                origValue = this.str.ConsignmentReportableCostPreTaxTotalOperational;
                VarDataType = "System.Decimal";
                ForeignVarDataType = String.Empty;
                // The operational reportable cost is compared as Decimal text.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentReportableCostPreTaxTotalOperational", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentReportableCostPreTaxTotalRunsheet
                currValue = this.GetOriginalColumnValue("ConsignmentReportableCostPreTaxTotalRunsheet");
                origValue = this.str.ConsignmentReportableCostPreTaxTotalRunsheet;
                VarDataType = "System.Decimal";
                ForeignVarDataType = String.Empty;
                // The runsheet reportable cost is compared as Decimal text.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentReportableCostPreTaxTotalRunsheet", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentReportableCostPreTaxTotalLinehaul
                currValue = this.GetOriginalColumnValue("ConsignmentReportableCostPreTaxTotalLinehaul");
                origValue = this.str.ConsignmentReportableCostPreTaxTotalLinehaul;
                VarDataType = "System.Decimal";
                ForeignVarDataType = String.Empty;
                // The linehaul reportable cost is compared as Decimal text.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentReportableCostPreTaxTotalLinehaul", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentCustomerAutoPriceInvoice
                currValue = this.GetOriginalColumnValue("ConsignmentCustomerAutoPriceInvoice");
                origValue = this.str.ConsignmentCustomerAutoPriceInvoice;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // The invoice text is compared as plain text.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentCustomerAutoPriceInvoice", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentPickupAutoPriceInvoice
                currValue = this.GetOriginalColumnValue("ConsignmentPickupAutoPriceInvoice");
                origValue = this.str.ConsignmentPickupAutoPriceInvoice;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // The pickup invoice text is compared as plain text.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentPickupAutoPriceInvoice", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentDeliveryAutoPriceInvoice
                currValue = this.GetOriginalColumnValue("ConsignmentDeliveryAutoPriceInvoice");
                origValue = this.str.ConsignmentDeliveryAutoPriceInvoice;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // The delivery invoice text is compared as plain text.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentDeliveryAutoPriceInvoice", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentCustomerManualPriceInvoice
                currValue = this.GetOriginalColumnValue("ConsignmentCustomerManualPriceInvoice");
                origValue = this.str.ConsignmentCustomerManualPriceInvoice;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // The manual customer invoice text is compared as plain text.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentCustomerManualPriceInvoice", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentSupplierManualPriceInvoice
                currValue = this.GetOriginalColumnValue("ConsignmentSupplierManualPriceInvoice");
                origValue = this.str.ConsignmentSupplierManualPriceInvoice;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // The manual supplier invoice text is compared as plain text.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentSupplierManualPriceInvoice", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentPerformBackgroudTask
                currValue = this.GetOriginalColumnValue("ConsignmentPerformBackgroudTask");
                origValue = this.str.ConsignmentPerformBackgroudTask;
                VarDataType = "System.Int32";
                ForeignVarDataType = String.Empty;
                // An Int32 value compared as digit text; the column name is used exactly as
                // spelled.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentPerformBackgroudTask", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentSenderLocationType
                currValue = this.GetOriginalColumnValue("ConsignmentSenderLocationType");
                origValue = this.str.ConsignmentSenderLocationType;
                VarDataType = "System.Int32";
                ForeignVarDataType = String.Empty;
                // An Int32 code compared as digit text.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentSenderLocationType", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentReceiverLocationType
                currValue = this.GetOriginalColumnValue("ConsignmentReceiverLocationType");
                origValue = this.str.ConsignmentReceiverLocationType;
                VarDataType = "System.Int32";
                ForeignVarDataType = String.Empty;
                // The receiver counterpart of the location type, also compared as Int32 digit
                // text.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentReceiverLocationType", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentTotalPodMinutesOnSite
                currValue = this.GetOriginalColumnValue("ConsignmentTotalPodMinutesOnSite");
                origValue = this.str.ConsignmentTotalPodMinutesOnSite;
                VarDataType = "System.Decimal";
                ForeignVarDataType = String.Empty;
                // A Decimal minutes figure; 7.5 minutes prints as "7.5" under a culture that uses
                // a dot separator.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentTotalPodMinutesOnSite", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentExportCheckReqReason2
                currValue = this.GetOriginalColumnValue("ConsignmentExportCheckReqReason2");
                origValue = this.str.ConsignmentExportCheckReqReason2;
                VarDataType = "System.Int32";
                ForeignVarDataType = String.Empty;
                // An Int32 reason code compared as digit text.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentExportCheckReqReason2", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentExportCheckReqReason3
                currValue = this.GetOriginalColumnValue("ConsignmentExportCheckReqReason3");
                origValue = this.str.ConsignmentExportCheckReqReason3;
                VarDataType = "System.Int32";
                ForeignVarDataType = String.Empty;
                // An Int32 reason code handled the same way as the one just above.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentExportCheckReqReason3", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // OnforwardName
                currValue = this.GetOriginalColumnValue("OnforwardName");
                origValue = this.str.OnforwardName;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // The onforward name is compared as plain text.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "OnforwardName", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // OnforwardAddress1
                currValue = this.GetOriginalColumnValue("OnforwardAddress1");
                origValue = this.str.OnforwardAddress1;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // The first onforward address line is compared as plain text.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "OnforwardAddress1", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // OnforwardAddress2
                currValue = this.GetOriginalColumnValue("OnforwardAddress2");
                origValue = this.str.OnforwardAddress2;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // The second onforward address line is compared as plain text.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "OnforwardAddress2", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // OnforwardContactName
                currValue = this.GetOriginalColumnValue("OnforwardContactName");
                origValue = this.str.OnforwardContactName;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // The onforward contact name is compared as plain text.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "OnforwardContactName", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // OnforwardContactPhone
                currValue = this.GetOriginalColumnValue("OnforwardContactPhone");
                origValue = this.str.OnforwardContactPhone;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // The onforward phone is compared as plain text, so spacing differences count.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "OnforwardContactPhone", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // OnforwardContactEmail
                currValue = this.GetOriginalColumnValue("OnforwardContactEmail");
                origValue = this.str.OnforwardContactEmail;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // The onforward email is compared case-sensitively.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "OnforwardContactEmail", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // OnforwardIdSuburb
                currValue = this.GetOriginalColumnValue("OnforwardIdSuburb");
                origValue = this.str.OnforwardIdSuburb;
                VarDataType = "System.Int64";
                ForeignVarDataType = String.Empty;
                // Unlike SenderIdSuburb and ReceiverIdSuburb, this Int64 suburb id passes no
                // "Suburbs.Suburb" text in the ninth slot.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "OnforwardIdSuburb", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentCheapestCostExTaxOnCreation
                currValue = this.GetOriginalColumnValue("ConsignmentCheapestCostExTaxOnCreation");
                origValue = this.str.ConsignmentCheapestCostExTaxOnCreation;
                VarDataType = "System.Decimal";
                ForeignVarDataType = String.Empty;
                // A Decimal cost compared as culture-formatted text.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentCheapestCostExTaxOnCreation", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentNextActionDate
            	currValue = this.GetOriginalColumnValue("ConsignmentNextActionDate");
                origValue = this.str.ConsignmentNextActionDate;
                VarDataType = "System.DateTime";
                ForeignVarDataType = String.Empty;
                // The next action date uses the nullable date pattern with an empty label.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) 
                {
                    {
                        String ___varname = System.Convert.ToString(currValue);
                        if (currValue is DateTime)
                        {
                        	DateTime ___dtvalue = (DateTime)currValue;
	                        // A next action moved by three days logs tick counts 2592000000000
	                        // apart.
	                        ___varname = ___dtvalue.Ticks.ToString();
                        	DateTime? ___dtovalue = this.ConsignmentNextActionDate;
                            // If ConsignmentNextActionDate is null, the second value is "0".
                            origValue =  (!___dtovalue.HasValue) ? "0" : ___dtovalue.Value.Ticks.ToString();
                        }
						AddChangeLog(___varname, origValue, "ConsignmentNextActionDate", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); 
                    }
                };

                // ConsignmentNextActionType
                currValue = this.GetOriginalColumnValue("ConsignmentNextActionType");
                origValue = this.str.ConsignmentNextActionType;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // The action type text is compared ordinally.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentNextActionType", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentPriceOfferedOnCreationDto
                currValue = this.GetOriginalColumnValue("ConsignmentPriceOfferedOnCreationDto");
                origValue = this.str.ConsignmentPriceOfferedOnCreationDto;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // The whole string is compared as one value, so any change anywhere in it logs the
                // full old and new text.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentPriceOfferedOnCreationDto", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentTransitTimeText
                currValue = this.GetOriginalColumnValue("ConsignmentTransitTimeText");
                origValue = this.str.ConsignmentTransitTimeText;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // The transit time text is compared as plain text.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentTransitTimeText", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignExpectedDeliveryDateMin
            	currValue = this.GetOriginalColumnValue("ConsignExpectedDeliveryDateMin");
                origValue = this.str.ConsignExpectedDeliveryDateMin;
                VarDataType = "System.DateTime";
                ForeignVarDataType = String.Empty;
                // The minimum expected delivery date uses the nullable date pattern.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) 
                {
                    {
                        String ___varname = System.Convert.ToString(currValue);
                        if (currValue is DateTime)
                        {
                        	DateTime ___dtvalue = (DateTime)currValue;
	                        // The first value logged is the tick count of the
	                        // GetOriginalColumnValue object.
	                        ___varname = ___dtvalue.Ticks.ToString();
	                        DateTime? ___dtovalue = this.ConsignExpectedDeliveryDateMin;
                            // If ConsignExpectedDeliveryDateMin has no value, "0" is logged as the
                            // second value.
                            origValue =  (!___dtovalue.HasValue) ? "0" : ___dtovalue.Value.Ticks.ToString();
                        }
						AddChangeLog(___varname, origValue, "ConsignExpectedDeliveryDateMin", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); 
                    }
                };

                // ConsignmentEtaBasedOffScans
            	currValue = this.GetOriginalColumnValue("ConsignmentEtaBasedOffScans");
                origValue = this.str.ConsignmentEtaBasedOffScans;
                VarDataType = "System.DateTime";
                ForeignVarDataType = String.Empty;
                // The scan-based ETA uses the nullable date pattern.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) 
                {
                    {
                        String ___varname = System.Convert.ToString(currValue);
                        if (currValue is DateTime)
                        {
                        	DateTime ___dtvalue = (DateTime)currValue;
	                        // A six-hour change is 216000000000 ticks.
	                        ___varname = ___dtvalue.Ticks.ToString();
	                        DateTime? ___dtovalue = this.ConsignmentEtaBasedOffScans;
                            // If ConsignmentEtaBasedOffScans is null, the second value is "0".
                            origValue =  (!___dtovalue.HasValue) ? "0" : ___dtovalue.Value.Ticks.ToString();
                        }
						AddChangeLog(___varname, origValue, "ConsignmentEtaBasedOffScans", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); 
                    }
                };

                // ConsignmentPriceCheckUrgent
                currValue = this.GetOriginalColumnValue("ConsignmentPriceCheckUrgent");
                origValue = this.str.ConsignmentPriceCheckUrgent;
                VarDataType = "System.Boolean";
                ForeignVarDataType = String.Empty;
                // A Boolean flag compared as "True" or "False" text.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentPriceCheckUrgent", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentSupplierPreImportPreTaxTotal
                currValue = this.GetOriginalColumnValue("ConsignmentSupplierPreImportPreTaxTotal");
                origValue = this.str.ConsignmentSupplierPreImportPreTaxTotal;
                VarDataType = "System.Decimal";
                ForeignVarDataType = String.Empty;
                // The pre-import supplier total is compared as Decimal text.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentSupplierPreImportPreTaxTotal", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentCustomerPreImportPreTaxTotal
                currValue = this.GetOriginalColumnValue("ConsignmentCustomerPreImportPreTaxTotal");
                origValue = this.str.ConsignmentCustomerPreImportPreTaxTotal;
                VarDataType = "System.Decimal";
                ForeignVarDataType = String.Empty;
                // The pre-import customer total is compared as Decimal text.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentCustomerPreImportPreTaxTotal", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentCurrentAssignedIdUser
                currValue = this.GetOriginalColumnValue("ConsignmentCurrentAssignedIdUser");
                origValue = this.str.ConsignmentCurrentAssignedIdUser;
                VarDataType = "System.Int64";
                ForeignVarDataType = String.Empty;
                // This Int64 user id has no "User.UserFirstName" in the ninth slot, unlike
                // ConsignmentCreatedIdUser, so only the id digits are logged.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentCurrentAssignedIdUser", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentCurrentAssignedAgentIdClient
                currValue = this.GetOriginalColumnValue("ConsignmentCurrentAssignedAgentIdClient");
                origValue = this.str.ConsignmentCurrentAssignedAgentIdClient;
                VarDataType = "System.Int64";
                ForeignVarDataType = String.Empty;
                // This Int64 agent id is logged as raw digits.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentCurrentAssignedAgentIdClient", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentRedeliveryDate
            	currValue = this.GetOriginalColumnValue("ConsignmentRedeliveryDate");
                origValue = this.str.ConsignmentRedeliveryDate;
                VarDataType = "System.DateTime";
                ForeignVarDataType = String.Empty;
                // The redelivery date uses the nullable date pattern.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) 
                {
                    {
                        String ___varname = System.Convert.ToString(currValue);
                        if (currValue is DateTime)
                        {
                        	DateTime ___dtvalue = (DateTime)currValue;
	                        // A redelivery moved by one day logs tick counts 864000000000 apart.
	                        ___varname = ___dtvalue.Ticks.ToString();
	                        DateTime? ___dtovalue = this.ConsignmentRedeliveryDate;
                            // If ConsignmentRedeliveryDate has no value, the second value is "0".
                            origValue =  (!___dtovalue.HasValue) ? "0" : ___dtovalue.Value.Ticks.ToString();
                        }
						AddChangeLog(___varname, origValue, "ConsignmentRedeliveryDate", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); 
                    }
                };

                // ConsignmentPickupBookingTimeTo
            	currValue = this.GetOriginalColumnValue("ConsignmentPickupBookingTimeTo");
                origValue = this.str.ConsignmentPickupBookingTimeTo;
                VarDataType = "System.DateTime";
                ForeignVarDataType = String.Empty;
                // The end of the pickup booking window uses the nullable date pattern.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) 
                {
                    {
                        String ___varname = System.Convert.ToString(currValue);
                        if (currValue is DateTime)
                        {
                        	DateTime ___dtvalue = (DateTime)currValue;
	                        // The first value is the tick count from the GetOriginalColumnValue
	                        // side.
	                        ___varname = ___dtvalue.Ticks.ToString();
	                        DateTime? ___dtovalue = this.ConsignmentPickupBookingTimeTo;
                            // If ConsignmentPickupBookingTimeTo is null, the second value is "0".
                            origValue =  (!___dtovalue.HasValue) ? "0" : ___dtovalue.Value.Ticks.ToString();
                        }
						AddChangeLog(___varname, origValue, "ConsignmentPickupBookingTimeTo", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); 
                    }
                };

                // ConsignmentBookingDateTimeTo
            	currValue = this.GetOriginalColumnValue("ConsignmentBookingDateTimeTo");
                origValue = this.str.ConsignmentBookingDateTimeTo;
                VarDataType = "System.DateTime";
                ForeignVarDataType = String.Empty;
                // The end of the delivery booking window uses the nullable date pattern.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) 
                {
                    {
                        String ___varname = System.Convert.ToString(currValue);
                        if (currValue is DateTime)
                        {
                        	DateTime ___dtvalue = (DateTime)currValue;
	                        // A one-hour window extension shows as a 36000000000 tick difference.
	                        ___varname = ___dtvalue.Ticks.ToString();
	                        DateTime? ___dtovalue = this.ConsignmentBookingDateTimeTo;
                            // If ConsignmentBookingDateTimeTo has no value, "0" is logged as the
                            // second value.
                            origValue =  (!___dtovalue.HasValue) ? "0" : ___dtovalue.Value.Ticks.ToString();
                        }
						AddChangeLog(___varname, origValue, "ConsignmentBookingDateTimeTo", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); 
                    }
                };

                // ConsignmentExportCheckReqIdUser
                currValue = this.GetOriginalColumnValue("ConsignmentExportCheckReqIdUser");
                origValue = this.str.ConsignmentExportCheckReqIdUser;
                VarDataType = "System.Int64";
                ForeignVarDataType = String.Empty;
                // This Int64 user id is logged as digits only.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentExportCheckReqIdUser", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentExportCheckReqIdUser2
                currValue = this.GetOriginalColumnValue("ConsignmentExportCheckReqIdUser2");
                origValue = this.str.ConsignmentExportCheckReqIdUser2;
                VarDataType = "System.Int64";
                ForeignVarDataType = String.Empty;
                // This second user id is handled like the one above.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentExportCheckReqIdUser2", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentExportCheckReqIdUser3
                currValue = this.GetOriginalColumnValue("ConsignmentExportCheckReqIdUser3");
                origValue = this.str.ConsignmentExportCheckReqIdUser3;
                VarDataType = "System.Int64";
                ForeignVarDataType = String.Empty;
                // This third user id is handled like the two above.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentExportCheckReqIdUser3", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ExpectedAssignmentIdUser
                currValue = this.GetOriginalColumnValue("ExpectedAssignmentIdUser");
                origValue = this.str.ExpectedAssignmentIdUser;
                VarDataType = "System.Int64";
                ForeignVarDataType = String.Empty;
                // This Int64 user id is compared as digit text.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ExpectedAssignmentIdUser", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ExpectedAssignmentIdAgent
                currValue = this.GetOriginalColumnValue("ExpectedAssignmentIdAgent");
                origValue = this.str.ExpectedAssignmentIdAgent;
                VarDataType = "System.Int64";
                ForeignVarDataType = String.Empty;
                // This Int64 agent id is compared as digit text.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ExpectedAssignmentIdAgent", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ExpectedAssignmentRuleName
                currValue = this.GetOriginalColumnValue("ExpectedAssignmentRuleName");
                origValue = this.str.ExpectedAssignmentRuleName;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // The rule name is compared as plain text.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ExpectedAssignmentRuleName", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentVip
                currValue = this.GetOriginalColumnValue("ConsignmentVip");
                origValue = this.str.ConsignmentVip;
                VarDataType = "System.Boolean";
                ForeignVarDataType = String.Empty;
                // A Boolean flag compared as "True" or "False" text.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentVip", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentItemRefSummary
                currValue = this.GetOriginalColumnValue("ConsignmentItemRefSummary");
                origValue = this.str.ConsignmentItemRefSummary;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // The item reference summary is compared ordinally.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentItemRefSummary", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentOriginalReceiverAddress
                currValue = this.GetOriginalColumnValue("ConsignmentOriginalReceiverAddress");
                origValue = this.str.ConsignmentOriginalReceiverAddress;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // This stored address text is compared and logged like any other string column.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentOriginalReceiverAddress", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentOriginalSenderAddress
                currValue = this.GetOriginalColumnValue("ConsignmentOriginalSenderAddress");
                origValue = this.str.ConsignmentOriginalSenderAddress;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // The sender counterpart is handled the same way.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentOriginalSenderAddress", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentSignatureRequired
                currValue = this.GetOriginalColumnValue("ConsignmentSignatureRequired");
                origValue = this.str.ConsignmentSignatureRequired;
                VarDataType = "System.Boolean";
                ForeignVarDataType = String.Empty;
                // A Boolean flag; an entry is made only if both sides are non-null.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentSignatureRequired", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentContainsLarge
                currValue = this.GetOriginalColumnValue("ConsignmentContainsLarge");
                origValue = this.str.ConsignmentContainsLarge;
                VarDataType = "System.Boolean";
                ForeignVarDataType = String.Empty;
                // A Boolean flag compared as "True" or "False" text.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentContainsLarge", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentServiceTypeSub
                currValue = this.GetOriginalColumnValue("ConsignmentServiceTypeSub");
                origValue = this.str.ConsignmentServiceTypeSub;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // The sub-type text is compared as plain text.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentServiceTypeSub", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentTotalPodMinutesOnSitePickup
                currValue = this.GetOriginalColumnValue("ConsignmentTotalPodMinutesOnSitePickup");
                origValue = this.str.ConsignmentTotalPodMinutesOnSitePickup;
                VarDataType = "System.Decimal";
                ForeignVarDataType = String.Empty;
                // A Decimal minutes figure for pickup, compared as text like
                // ConsignmentTotalPodMinutesOnSite.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentTotalPodMinutesOnSitePickup", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentRedeliveryDateSetVia
                currValue = this.GetOriginalColumnValue("ConsignmentRedeliveryDateSetVia");
                origValue = this.str.ConsignmentRedeliveryDateSetVia;
                VarDataType = "System.Int32";
                ForeignVarDataType = String.Empty;
                // An Int32 code compared as digit text.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentRedeliveryDateSetVia", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentOnHold
                currValue = this.GetOriginalColumnValue("ConsignmentOnHold");
                origValue = this.str.ConsignmentOnHold;
                // VarDataType is System.String, so this column is compared as text even though its
                // name reads like a flag.
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // Any text difference, for example "Y" against "N", produces one call.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentOnHold", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentTimeStartForRating
            	currValue = this.GetOriginalColumnValue("ConsignmentTimeStartForRating");
                origValue = this.str.ConsignmentTimeStartForRating;
                VarDataType = "System.DateTime";
                ForeignVarDataType = String.Empty;
                // The rating start time uses the nullable date pattern.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) 
                {
                    {
                        String ___varname = System.Convert.ToString(currValue);
                        if (currValue is DateTime)
                        {
                        	DateTime ___dtvalue = (DateTime)currValue;
	                        // The first value logged is the tick count of the
	                        // GetOriginalColumnValue object.
	                        ___varname = ___dtvalue.Ticks.ToString();
	                        DateTime? ___dtovalue = this.ConsignmentTimeStartForRating;
                            // If ConsignmentTimeStartForRating has no value, the second value is
                            // "0".
                            origValue =  (!___dtovalue.HasValue) ? "0" : ___dtovalue.Value.Ticks.ToString();
                        }
						AddChangeLog(___varname, origValue, "ConsignmentTimeStartForRating", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); 
                    }
                };

                // ConsignmentTimeEndForRating
            	currValue = this.GetOriginalColumnValue("ConsignmentTimeEndForRating");
                origValue = this.str.ConsignmentTimeEndForRating;
                VarDataType = "System.DateTime";
                ForeignVarDataType = String.Empty;
                // The rating end time uses the nullable date pattern with an empty label.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) 
                {
                    {
                        String ___varname = System.Convert.ToString(currValue);
                        if (currValue is DateTime)
                        {
                        	// This casts and reads ticks in one step without a local variable; the
                        	// result is the same tick text the other date blocks produce.
                        	___varname = ((DateTime)currValue).Ticks.ToString();
	                        DateTime? ___dtovalue = this.ConsignmentTimeEndForRating;
                            // If ConsignmentTimeEndForRating is null, the second value is "0".
                            origValue =  (!___dtovalue.HasValue) ? "0" : ___dtovalue.Value.Ticks.ToString();
                        }
						AddChangeLog(___varname, origValue, "ConsignmentTimeEndForRating", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); 
                    }
                };

                // ConsignmentOverrideCustomerEmail
                currValue = this.GetOriginalColumnValue("ConsignmentOverrideCustomerEmail");
                origValue = this.str.ConsignmentOverrideCustomerEmail;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // The override email is compared case-sensitively.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentOverrideCustomerEmail", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentThirdPartyChargeCode
                currValue = this.GetOriginalColumnValue("ConsignmentThirdPartyChargeCode");
                origValue = this.str.ConsignmentThirdPartyChargeCode;
                VarDataType = "System.String";
                ForeignVarDataType = String.Empty;
                // The charge code is compared as an exact string.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentThirdPartyChargeCode", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentTotalPodMinutesOnSitePuGeofence
                currValue = this.GetOriginalColumnValue("ConsignmentTotalPodMinutesOnSitePuGeofence");
                origValue = this.str.ConsignmentTotalPodMinutesOnSitePuGeofence;
                VarDataType = "System.Decimal";
                ForeignVarDataType = String.Empty;
                // A Decimal minutes figure compared as culture-formatted text.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentTotalPodMinutesOnSitePuGeofence", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };

                // ConsignmentTotalPodMinutesOnSiteDelGeofence
                currValue = this.GetOriginalColumnValue("ConsignmentTotalPodMinutesOnSiteDelGeofence");
                origValue = this.str.ConsignmentTotalPodMinutesOnSiteDelGeofence;
                VarDataType = "System.Decimal";
                ForeignVarDataType = String.Empty;
                // This is the last column checked. After it the method returns with nothing of its
                // own, and all results go through the AddChangeLog calls made above.
                if (currValue != null && origValue != null && System.Convert.ToString(currValue) != origValue) { AddChangeLog(System.Convert.ToString(currValue), origValue, "ConsignmentTotalPodMinutesOnSiteDelGeofence", "", VarDataType, ForeignVarDataType, "", "", "", "", changeLogsList); };
            }
        }
	}
}
