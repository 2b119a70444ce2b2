/*
 * Builds an audit trail for a modified Client row. It compares each column's value from before the
 * edits with its current value, and adds one change-log entry for each column whose text differs.
 * LogChanges reads the old value through GetOriginalColumnValue and the current value as text
 * through the str accessor. It compares the two as strings and passes the old text, new text,
 * column name and a literal CLR type name to AddChangeLog, together with the caller's list.
 * Columns are visited in a fixed order, so entries reach the list in that order, and date columns
 * take a separate path that records both sides as tick counts.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Collections.Generic;

using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;

using BusinessObjects;

namespace BusinessObjects
{
	public partial class Client : esClient
	{
		#region Audit Trail Process

        /// <summary>
        /// Adds entries to changeLogsList but never clears, reads or removes what the list already
        /// holds, so the caller owns the list and its earlier contents. Every column follows the
        /// same steps: read the old value, read the current text, set the type name, then log only
        /// when both sides are non-null and their strings differ. Only the column name, the two
        /// values and the type name vary between calls to AddChangeLog; the empty strings and the
        /// false flag are the same for every column.
        /// </summary>
        internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
        {
            // Rows in any other state, such as added, deleted or unchanged rows, leave the list
            // exactly as it was passed in.
            if (this.RowState == esDataRowState.Modified)
            {
                // o holds the old value as a plain object. It is reassigned at the top of every
                // block, so nothing read for one column carries into the next check.
                Object o = null;
                // s holds the current value as text. The date blocks may replace it with a tick
                // count before logging.
                string s = null;

                // type is the CLR type name sent with each entry. It is set as a literal in each
                // block, not read from the value, so it has to be edited by hand if a column's
                // type changes.
                string type = string.Empty;
                // fi is reset to empty for every column and is given no other value anywhere in
                // this method.
                string fi = string.Empty;

                // The old value comes from GetOriginalColumnValue. The current one comes from the
                // str accessor through Convert.ToString, so both sides end up as text before they
                // are compared.
                o = this.GetOriginalColumnValue("ClientDefaultCubicConverter");
                s = Convert.ToString(this.str.ClientDefaultCubicConverter);
                 type = "System.Int32";
                 fi = string.Empty;
                // Both sides must be non-null. If the old value is null, or the current text is
                // null, this block adds no entry, so a change from or to null is not recorded
                // here.
                if (o != null && s != null)
                {
                    // String != is an ordinal comparison. For example, an old value of 3 becomes
                    // "3": a current text of "3" logs nothing, while "4" adds one entry from "3"
                    // to "4".
                    if (Convert.ToString(o) != s)
                    {
                        // Arguments are: old text, new text, column name, an empty string, the
                        // type name, fi, four empty strings, the target list and false.
                        AddChangeLog(Convert.ToString(o), s, "ClientDefaultCubicConverter", "", type, fi, "", "", "", "", changeLogsList, false);
                    }
                }

                // For string columns, Convert.ToString returns the old text as it is. Any edit,
                // even a trailing space or a change of case, therefore produces an entry.
                o = this.GetOriginalColumnValue("ClientName");
                s = Convert.ToString(this.str.ClientName);
                 type = "System.String";
                 fi = string.Empty;
                if (o != null && s != null)
                {
                    if (Convert.ToString(o) != s)
                    {
                        AddChangeLog(Convert.ToString(o), s, "ClientName", "", type, fi, "", "", "", "", changeLogsList, false);
                    }
                }

                // Logged as System.String, so leading zeros count: a change from "007" to "7" is
                // recorded as a difference.
                o = this.GetOriginalColumnValue("ClientUniqueDortaNixNumber");
                s = Convert.ToString(this.str.ClientUniqueDortaNixNumber);
                 type = "System.String";
                 fi = string.Empty;
                if (o != null && s != null)
                {
                    if (Convert.ToString(o) != s)
                    {
                        AddChangeLog(Convert.ToString(o), s, "ClientUniqueDortaNixNumber", "", type, fi, "", "", "", "", changeLogsList, false);
                    }
                }

                // Compared as plain text with no parsing. The same value written in a different
                // letter case counts as a change and is logged.
                o = this.GetOriginalColumnValue("ClientUniqueGuid");
                s = Convert.ToString(this.str.ClientUniqueGuid);
                 type = "System.String";
                 fi = string.Empty;
                if (o != null && s != null)
                {
                    if (Convert.ToString(o) != s)
                    {
                        AddChangeLog(Convert.ToString(o), s, "ClientUniqueGuid", "", type, fi, "", "", "", "", changeLogsList, false);
                    }
                }

                // Empty text is not null, so it passes the null check and is compared normally.
                // Going from "" to any non-empty text adds an entry.
                o = this.GetOriginalColumnValue("ClientCrc");
                s = Convert.ToString(this.str.ClientCrc);
                 type = "System.String";
                 fi = string.Empty;
                if (o != null && s != null)
                {
                    if (Convert.ToString(o) != s)
                    {
                        AddChangeLog(Convert.ToString(o), s, "ClientCrc", "", type, fi, "", "", "", "", changeLogsList, false);
                    }
                }

                // Each block stands alone. An entry for one column does not stop later columns
                // from being checked, so a single call can add many entries.
                o = this.GetOriginalColumnValue("ClientShortName");
                s = Convert.ToString(this.str.ClientShortName);
                 type = "System.String";
                 fi = string.Empty;
                if (o != null && s != null)
                {
                    if (Convert.ToString(o) != s)
                    {
                        AddChangeLog(Convert.ToString(o), s, "ClientShortName", "", type, fi, "", "", "", "", changeLogsList, false);
                    }
                }

                // Int64 values turn into plain digits under Convert.ToString; for example 1024L
                // becomes "1024". Equal numbers match only if the current text uses the same
                // digits.
                o = this.GetOriginalColumnValue("ClientCreatedIdUser");
                s = Convert.ToString(this.str.ClientCreatedIdUser);
                 type = "System.Int64";
                 fi = string.Empty;
                if (o != null && s != null)
                {
                    if (Convert.ToString(o) != s)
                    {
                        AddChangeLog(Convert.ToString(o), s, "ClientCreatedIdUser", "", type, fi, "", "", "", "", changeLogsList, false);
                    }
                }

                // Date blocks put the null checks and the inequality test in one condition. The
                // tick conversion below therefore runs only after the string forms are already
                // known to differ.
                o = this.GetOriginalColumnValue("ClientCreatedDate");
                s = Convert.ToString(this.str.ClientCreatedDate);
                 type = "System.DateTime";
                 fi = string.Empty;
                if (o != null && s != null && Convert.ToString(o) != s)
                {
                    // oVa starts as the old text. If the old value is not a DateTime, it is still
                    // logged as plain text under the System.DateTime type name.
                    string oVa = Convert.ToString(o);
                    // When the old value is a DateTime, both sides are rewritten as tick counts. A
                    // tick is 100 nanoseconds counted from DateTime.MinValue, so one day after
                    // MinValue is 864000000000.
                    if (o is DateTime)
                    {
                        DateTime dtb = (DateTime)o;
                        oVa = dtb.Ticks.ToString();
                        // The current side is taken from the typed nullable property here, not
                        // from the text read above, and an empty value is recorded as "0". The
                        // choice to log was made on the strings, so two values that print the same
                        // but differ only in ticks add no entry.
                        s = (this.ClientCreatedDate.HasValue) ? this.ClientCreatedDate.Value.Ticks.ToString() : "0";
                    }
                    // Unless the old value was not a DateTime, both values reach AddChangeLog as
                    // tick strings rather than as formatted dates.
                    AddChangeLog(oVa, s, "ClientCreatedDate", "", type, fi, "", "", "", "", changeLogsList, false);
                }

                // Int32 values are compared by their decimal text. For example, a value going from
                // 2 to 5 logs "2" and "5" under System.Int32.
                o = this.GetOriginalColumnValue("ClientSystemStatus");
                s = Convert.ToString(this.str.ClientSystemStatus);
                 type = "System.Int32";
                 fi = string.Empty;
                if (o != null && s != null)
                {
                    if (Convert.ToString(o) != s)
                    {
                        AddChangeLog(Convert.ToString(o), s, "ClientSystemStatus", "", type, fi, "", "", "", "", changeLogsList, false);
                    }
                }

                // Text edits are logged whole: the entry holds the full old and new strings, not
                // only the part that changed.
                o = this.GetOriginalColumnValue("ClientUniquePrefix");
                s = Convert.ToString(this.str.ClientUniquePrefix);
                 type = "System.String";
                 fi = string.Empty;
                if (o != null && s != null)
                {
                    if (Convert.ToString(o) != s)
                    {
                        AddChangeLog(Convert.ToString(o), s, "ClientUniquePrefix", "", type, fi, "", "", "", "", changeLogsList, false);
                    }
                }

                // Stored and compared as free text under System.String. Two spellings that mean
                // the same setting are treated as different values.
                o = this.GetOriginalColumnValue("ClientTimeZone");
                s = Convert.ToString(this.str.ClientTimeZone);
                 type = "System.String";
                 fi = string.Empty;
                if (o != null && s != null)
                {
                    if (Convert.ToString(o) != s)
                    {
                        AddChangeLog(Convert.ToString(o), s, "ClientTimeZone", "", type, fi, "", "", "", "", changeLogsList, false);
                    }
                }

                // Also a System.String column, so a change of case alone, such as "EN" to "en",
                // adds an entry.
                o = this.GetOriginalColumnValue("ClientCulture");
                s = Convert.ToString(this.str.ClientCulture);
                 type = "System.String";
                 fi = string.Empty;
                if (o != null && s != null)
                {
                    if (Convert.ToString(o) != s)
                    {
                        AddChangeLog(Convert.ToString(o), s, "ClientCulture", "", type, fi, "", "", "", "", changeLogsList, false);
                    }
                }

                // Compared as exact text. Adding or removing surrounding spaces is enough to
                // produce an entry.
                o = this.GetOriginalColumnValue("ClientEmailAddress");
                s = Convert.ToString(this.str.ClientEmailAddress);
                 type = "System.String";
                 fi = string.Empty;
                if (o != null && s != null)
                {
                    if (Convert.ToString(o) != s)
                    {
                        AddChangeLog(Convert.ToString(o), s, "ClientEmailAddress", "", type, fi, "", "", "", "", changeLogsList, false);
                    }
                }

                // The id is logged only as its number text, for example "12" to "40". The row it
                // refers to is not looked up here.
                o = this.GetOriginalColumnValue("IdCountry");
                s = Convert.ToString(this.str.IdCountry);
                 type = "System.Int64";
                 fi = string.Empty;
                if (o != null && s != null)
                {
                    if (Convert.ToString(o) != s)
                    {
                        AddChangeLog(Convert.ToString(o), s, "IdCountry", "", type, fi, "", "", "", "", changeLogsList, false);
                    }
                }

                // Same tick path as ClientCreatedDate. The current ticks come from the
                // ClientDortanixLastInvoiceDate property, and an unset value is recorded as "0".
                o = this.GetOriginalColumnValue("ClientDortanixLastInvoiceDate");
                s = Convert.ToString(this.str.ClientDortanixLastInvoiceDate);
                 type = "System.DateTime";
                 fi = string.Empty;
                if (o != null && s != null && Convert.ToString(o) != s)
                {
                    string oVa = Convert.ToString(o);
                    if (o is DateTime)
                    {
                        DateTime dtb = (DateTime)o;
                        oVa = dtb.Ticks.ToString();
                        s = (this.ClientDortanixLastInvoiceDate.HasValue) ? this.ClientDortanixLastInvoiceDate.Value.Ticks.ToString() : "0";
                    }
                    AddChangeLog(oVa, s, "ClientDortanixLastInvoiceDate", "", type, fi, "", "", "", "", changeLogsList, false);
                }

                // Negative numbers convert with a leading minus sign, for example -3 becomes "-3",
                // and are then compared like any other number text.
                o = this.GetOriginalColumnValue("ClientDortanixSuspendDayCount");
                s = Convert.ToString(this.str.ClientDortanixSuspendDayCount);
                 type = "System.Int32";
                 fi = string.Empty;
                if (o != null && s != null)
                {
                    if (Convert.ToString(o) != s)
                    {
                        AddChangeLog(Convert.ToString(o), s, "ClientDortanixSuspendDayCount", "", type, fi, "", "", "", "", changeLogsList, false);
                    }
                }

                // A date column again. If the old value is a DateTime and the current property has
                // no value, the entry records the old ticks against "0".
                o = this.GetOriginalColumnValue("ClientDortanixTrialDateTo");
                s = Convert.ToString(this.str.ClientDortanixTrialDateTo);
                 type = "System.DateTime";
                 fi = string.Empty;
                if (o != null && s != null && Convert.ToString(o) != s)
                {
                    string oVa = Convert.ToString(o);
                    if (o is DateTime)
                    {
                        DateTime dtb = (DateTime)o;
                        oVa = dtb.Ticks.ToString();
                        s = (this.ClientDortanixTrialDateTo.HasValue) ? this.ClientDortanixTrialDateTo.Value.Ticks.ToString() : "0";
                    }
                    AddChangeLog(oVa, s, "ClientDortanixTrialDateTo", "", type, fi, "", "", "", "", changeLogsList, false);
                }

                // Long text is compared in full. One changed character anywhere adds an entry that
                // holds both complete strings.
                o = this.GetOriginalColumnValue("ClientSetupSettings");
                s = Convert.ToString(this.str.ClientSetupSettings);
                 type = "System.String";
                 fi = string.Empty;
                if (o != null && s != null)
                {
                    if (Convert.ToString(o) != s)
                    {
                        AddChangeLog(Convert.ToString(o), s, "ClientSetupSettings", "", type, fi, "", "", "", "", changeLogsList, false);
                    }
                }

                // A plain string column that follows the shared null-check-then-compare steps.
                o = this.GetOriginalColumnValue("ClientNameAka");
                s = Convert.ToString(this.str.ClientNameAka);
                 type = "System.String";
                 fi = string.Empty;
                if (o != null && s != null)
                {
                    if (Convert.ToString(o) != s)
                    {
                        AddChangeLog(Convert.ToString(o), s, "ClientNameAka", "", type, fi, "", "", "", "", changeLogsList, false);
                    }
                }

                // The code is compared as text with no trimming, so "A1 " and "A1" count as
                // different values.
                o = this.GetOriginalColumnValue("ClientCustomerCode");
                s = Convert.ToString(this.str.ClientCustomerCode);
                 type = "System.String";
                 fi = string.Empty;
                if (o != null && s != null)
                {
                    if (Convert.ToString(o) != s)
                    {
                        AddChangeLog(Convert.ToString(o), s, "ClientCustomerCode", "", type, fi, "", "", "", "", changeLogsList, false);
                    }
                }

                // Boolean values convert to "True" or "False" under Convert.ToString. The current
                // text must use the same spelling to compare equal; any other spelling of an
                // unchanged flag still adds an entry.
                o = this.GetOriginalColumnValue("ClientAutoCloseCustomerManifests");
                s = Convert.ToString(this.str.ClientAutoCloseCustomerManifests);
                 type = "System.Boolean";
                 fi = string.Empty;
                if (o != null && s != null)
                {
                    if (Convert.ToString(o) != s)
                    {
                        AddChangeLog(Convert.ToString(o), s, "ClientAutoCloseCustomerManifests", "", type, fi, "", "", "", "", changeLogsList, false);
                    }
                }

                // Logged as System.Int32. For example, a change from 0 to 1 records "0" and "1".
                o = this.GetOriginalColumnValue("ClientSignupType");
                s = Convert.ToString(this.str.ClientSignupType);
                 type = "System.Int32";
                 fi = string.Empty;
                if (o != null && s != null)
                {
                    if (Convert.ToString(o) != s)
                    {
                        AddChangeLog(Convert.ToString(o), s, "ClientSignupType", "", type, fi, "", "", "", "", changeLogsList, false);
                    }
                }

                // A count of 0 is a real value, not null, so a change from 0 to 5 is logged as "0"
                // to "5".
                o = this.GetOriginalColumnValue("ClientTrialUserCount");
                s = Convert.ToString(this.str.ClientTrialUserCount);
                 type = "System.Int32";
                 fi = string.Empty;
                if (o != null && s != null)
                {
                    if (Convert.ToString(o) != s)
                    {
                        AddChangeLog(Convert.ToString(o), s, "ClientTrialUserCount", "", type, fi, "", "", "", "", changeLogsList, false);
                    }
                }

                // Free text compared in full; line breaks inside the text take part in the
                // comparison as well.
                o = this.GetOriginalColumnValue("ClientDortanixInvoiceComment");
                s = Convert.ToString(this.str.ClientDortanixInvoiceComment);
                 type = "System.String";
                 fi = string.Empty;
                if (o != null && s != null)
                {
                    if (Convert.ToString(o) != s)
                    {
                        AddChangeLog(Convert.ToString(o), s, "ClientDortanixInvoiceComment", "", type, fi, "", "", "", "", changeLogsList, false);
                    }
                }

                // Logged as System.Int64 id text. A change from 15 to 16 adds one entry whatever
                // those ids refer to.
                o = this.GetOriginalColumnValue("ClientLogoConIdFileLocation");
                s = Convert.ToString(this.str.ClientLogoConIdFileLocation);
                 type = "System.Int64";
                 fi = string.Empty;
                if (o != null && s != null)
                {
                    if (Convert.ToString(o) != s)
                    {
                        AddChangeLog(Convert.ToString(o), s, "ClientLogoConIdFileLocation", "", type, fi, "", "", "", "", changeLogsList, false);
                    }
                }

                // Same Int64 handling as the column above, but checked and logged separately, so
                // each one that changes adds its own entry.
                o = this.GetOriginalColumnValue("ClientLogoLabelIdFileLocation");
                s = Convert.ToString(this.str.ClientLogoLabelIdFileLocation);
                 type = "System.Int64";
                 fi = string.Empty;
                if (o != null && s != null)
                {
                    if (Convert.ToString(o) != s)
                    {
                        AddChangeLog(Convert.ToString(o), s, "ClientLogoLabelIdFileLocation", "", type, fi, "", "", "", "", changeLogsList, false);
                    }
                }

                // Another Int64 column. Its entry follows the two above in the list because blocks
                // run in source order.
                o = this.GetOriginalColumnValue("ClientLogoInvoiceIdFileLocation");
                s = Convert.ToString(this.str.ClientLogoInvoiceIdFileLocation);
                 type = "System.Int64";
                 fi = string.Empty;
                if (o != null && s != null)
                {
                    if (Convert.ToString(o) != s)
                    {
                        AddChangeLog(Convert.ToString(o), s, "ClientLogoInvoiceIdFileLocation", "", type, fi, "", "", "", "", changeLogsList, false);
                    }
                }

                // Text comparison only. Punctuation and spacing in the value count towards a
                // difference.
                o = this.GetOriginalColumnValue("ClientTaxNumber");
                s = Convert.ToString(this.str.ClientTaxNumber);
                 type = "System.String";
                 fi = string.Empty;
                if (o != null && s != null)
                {
                    if (Convert.ToString(o) != s)
                    {
                        AddChangeLog(Convert.ToString(o), s, "ClientTaxNumber", "", type, fi, "", "", "", "", changeLogsList, false);
                    }
                }

                // Logged as System.Int64. The old value 7 becomes "7" and is compared against the
                // current text.
                o = this.GetOriginalColumnValue("IdAccountPackage");
                s = Convert.ToString(this.str.IdAccountPackage);
                 type = "System.Int64";
                 fi = string.Empty;
                if (o != null && s != null)
                {
                    if (Convert.ToString(o) != s)
                    {
                        AddChangeLog(Convert.ToString(o), s, "IdAccountPackage", "", type, fi, "", "", "", "", changeLogsList, false);
                    }
                }

                // Although the name ends in Id, this column is logged as System.String, so "0012"
                // and "12" count as different values.
                o = this.GetOriginalColumnValue("AccountPackageAccountId");
                s = Convert.ToString(this.str.AccountPackageAccountId);
                 type = "System.String";
                 fi = string.Empty;
                if (o != null && s != null)
                {
                    if (Convert.ToString(o) != s)
                    {
                        AddChangeLog(Convert.ToString(o), s, "AccountPackageAccountId", "", type, fi, "", "", "", "", changeLogsList, false);
                    }
                }

                // A plain string column that follows the shared null-check-then-compare steps.
                o = this.GetOriginalColumnValue("AccountPackageAccountTitle");
                s = Convert.ToString(this.str.AccountPackageAccountTitle);
                 type = "System.String";
                 fi = string.Empty;
                if (o != null && s != null)
                {
                    if (Convert.ToString(o) != s)
                    {
                        AddChangeLog(Convert.ToString(o), s, "AccountPackageAccountTitle", "", type, fi, "", "", "", "", changeLogsList, false);
                    }
                }

                // A Boolean column; logging depends on the "True"/"False" text matching, as
                // described for ClientAutoCloseCustomerManifests.
                o = this.GetOriginalColumnValue("ClientAllowSubdocketWhenForced");
                s = Convert.ToString(this.str.ClientAllowSubdocketWhenForced);
                 type = "System.Boolean";
                 fi = string.Empty;
                if (o != null && s != null)
                {
                    if (Convert.ToString(o) != s)
                    {
                        AddChangeLog(Convert.ToString(o), s, "ClientAllowSubdocketWhenForced", "", type, fi, "", "", "", "", changeLogsList, false);
                    }
                }

                // An Int64 column compared by its digits, the same as the other id columns.
                o = this.GetOriginalColumnValue("ClientAgentHeadportIdZone");
                s = Convert.ToString(this.str.ClientAgentHeadportIdZone);
                 type = "System.Int64";
                 fi = string.Empty;
                if (o != null && s != null)
                {
                    if (Convert.ToString(o) != s)
                    {
                        AddChangeLog(Convert.ToString(o), s, "ClientAgentHeadportIdZone", "", type, fi, "", "", "", "", changeLogsList, false);
                    }
                }

                // A Boolean column that adds an entry only when the two texts differ.
                o = this.GetOriginalColumnValue("ClientDeliveryScanSignAllowed");
                s = Convert.ToString(this.str.ClientDeliveryScanSignAllowed);
                 type = "System.Boolean";
                 fi = string.Empty;
                if (o != null && s != null)
                {
                    if (Convert.ToString(o) != s)
                    {
                        AddChangeLog(Convert.ToString(o), s, "ClientDeliveryScanSignAllowed", "", type, fi, "", "", "", "", changeLogsList, false);
                    }
                }

                // The three user-id columns that follow are logged separately. Changing all three
                // adds three entries, in this order.
                o = this.GetOriginalColumnValue("AccountsManagerIdUser");
                s = Convert.ToString(this.str.AccountsManagerIdUser);
                 type = "System.Int64";
                 fi = string.Empty;
                if (o != null && s != null)
                {
                    if (Convert.ToString(o) != s)
                    {
                        AddChangeLog(Convert.ToString(o), s, "AccountsManagerIdUser", "", type, fi, "", "", "", "", changeLogsList, false);
                    }
                }

                // Second of the three Int64 user-id checks.
                o = this.GetOriginalColumnValue("CustomerServiceManagerIdUser");
                s = Convert.ToString(this.str.CustomerServiceManagerIdUser);
                 type = "System.Int64";
                 fi = string.Empty;
                if (o != null && s != null)
                {
                    if (Convert.ToString(o) != s)
                    {
                        AddChangeLog(Convert.ToString(o), s, "CustomerServiceManagerIdUser", "", type, fi, "", "", "", "", changeLogsList, false);
                    }
                }

                // Third user-id check; its entry comes after the two above.
                o = this.GetOriginalColumnValue("SalesManagerIdUser");
                s = Convert.ToString(this.str.SalesManagerIdUser);
                 type = "System.Int64";
                 fi = string.Empty;
                if (o != null && s != null)
                {
                    if (Convert.ToString(o) != s)
                    {
                        AddChangeLog(Convert.ToString(o), s, "SalesManagerIdUser", "", type, fi, "", "", "", "", changeLogsList, false);
                    }
                }

                // Logged as System.Int32; for example, 1 to 2 records "1" and "2".
                o = this.GetOriginalColumnValue("ClientToggleId");
                s = Convert.ToString(this.str.ClientToggleId);
                 type = "System.Int32";
                 fi = string.Empty;
                if (o != null && s != null)
                {
                    if (Convert.ToString(o) != s)
                    {
                        AddChangeLog(Convert.ToString(o), s, "ClientToggleId", "", type, fi, "", "", "", "", changeLogsList, false);
                    }
                }

                // A string column. An empty old value still passes the null check, so a newly set
                // value is logged.
                o = this.GetOriginalColumnValue("ClientAdhocDataFilterTag");
                s = Convert.ToString(this.str.ClientAdhocDataFilterTag);
                 type = "System.String";
                 fi = string.Empty;
                if (o != null && s != null)
                {
                    if (Convert.ToString(o) != s)
                    {
                        AddChangeLog(Convert.ToString(o), s, "ClientAdhocDataFilterTag", "", type, fi, "", "", "", "", changeLogsList, false);
                    }
                }

                // A Boolean column, handled the same way as the other flags in this method.
                o = this.GetOriginalColumnValue("ClientAutoCloseFreightReportManifest");
                s = Convert.ToString(this.str.ClientAutoCloseFreightReportManifest);
                 type = "System.Boolean";
                 fi = string.Empty;
                if (o != null && s != null)
                {
                    if (Convert.ToString(o) != s)
                    {
                        AddChangeLog(Convert.ToString(o), s, "ClientAutoCloseFreightReportManifest", "", type, fi, "", "", "", "", changeLogsList, false);
                    }
                }

                // A date column using the tick conversion. The current ticks come from the
                // ClientAutoCloseFreightReportManifestLast property.
                o = this.GetOriginalColumnValue("ClientAutoCloseFreightReportManifestLast");
                s = Convert.ToString(this.str.ClientAutoCloseFreightReportManifestLast);
                 type = "System.DateTime";
                 fi = string.Empty;
                if (o != null && s != null && Convert.ToString(o) != s)
                {
                    string oVa = Convert.ToString(o);
                    if (o is DateTime)
                    {
                        DateTime dtb = (DateTime)o;
                        oVa = dtb.Ticks.ToString();
                        s = (this.ClientAutoCloseFreightReportManifestLast.HasValue) ? this.ClientAutoCloseFreightReportManifestLast.Value.Ticks.ToString() : "0";
                    }
                    AddChangeLog(oVa, s, "ClientAutoCloseFreightReportManifestLast", "", type, fi, "", "", "", "", changeLogsList, false);
                }

                // A Boolean column; old and new reach AddChangeLog as text, with the type name
                // System.Boolean.
                o = this.GetOriginalColumnValue("CustomerIsPrePaid");
                s = Convert.ToString(this.str.CustomerIsPrePaid);
                 type = "System.Boolean";
                 fi = string.Empty;
                if (o != null && s != null)
                {
                    if (Convert.ToString(o) != s)
                    {
                        AddChangeLog(Convert.ToString(o), s, "CustomerIsPrePaid", "", type, fi, "", "", "", "", changeLogsList, false);
                    }
                }

                // Compared as text, so "PO1" and "po1" count as a change.
                o = this.GetOriginalColumnValue("ClientPurchaseOrderNumber");
                s = Convert.ToString(this.str.ClientPurchaseOrderNumber);
                 type = "System.String";
                 fi = string.Empty;
                if (o != null && s != null)
                {
                    if (Convert.ToString(o) != s)
                    {
                        AddChangeLog(Convert.ToString(o), s, "ClientPurchaseOrderNumber", "", type, fi, "", "", "", "", changeLogsList, false);
                    }
                }

                // Compared as exact text; any changed character adds an entry.
                o = this.GetOriginalColumnValue("ClientBiCrc");
                s = Convert.ToString(this.str.ClientBiCrc);
                 type = "System.String";
                 fi = string.Empty;
                if (o != null && s != null)
                {
                    if (Convert.ToString(o) != s)
                    {
                        AddChangeLog(Convert.ToString(o), s, "ClientBiCrc", "", type, fi, "", "", "", "", changeLogsList, false);
                    }
                }

                // A Boolean column. It is independent of the label flag below, so each flag that
                // changes adds its own entry.
                o = this.GetOriginalColumnValue("ClientUse3rdPartyConIfAvailable");
                s = Convert.ToString(this.str.ClientUse3rdPartyConIfAvailable);
                 type = "System.Boolean";
                 fi = string.Empty;
                if (o != null && s != null)
                {
                    if (Convert.ToString(o) != s)
                    {
                        AddChangeLog(Convert.ToString(o), s, "ClientUse3rdPartyConIfAvailable", "", type, fi, "", "", "", "", changeLogsList, false);
                    }
                }

                // A Boolean column handled like the one above.
                o = this.GetOriginalColumnValue("ClientUse3rdPartyLabelIfAvailable");
                s = Convert.ToString(this.str.ClientUse3rdPartyLabelIfAvailable);
                 type = "System.Boolean";
                 fi = string.Empty;
                if (o != null && s != null)
                {
                    if (Convert.ToString(o) != s)
                    {
                        AddChangeLog(Convert.ToString(o), s, "ClientUse3rdPartyLabelIfAvailable", "", type, fi, "", "", "", "", changeLogsList, false);
                    }
                }

                // An Int64 id column compared by its digit text.
                o = this.GetOriginalColumnValue("ClientDortaNixCharge3rdPartyIdClient");
                s = Convert.ToString(this.str.ClientDortaNixCharge3rdPartyIdClient);
                 type = "System.Int64";
                 fi = string.Empty;
                if (o != null && s != null)
                {
                    if (Convert.ToString(o) != s)
                    {
                        AddChangeLog(Convert.ToString(o), s, "ClientDortaNixCharge3rdPartyIdClient", "", type, fi, "", "", "", "", changeLogsList, false);
                    }
                }

                // Logged as System.Int32; for example, a change from 1 to 3 adds one entry "1" to
                // "3".
                o = this.GetOriginalColumnValue("ClientBelongsToDatabaseGroup");
                s = Convert.ToString(this.str.ClientBelongsToDatabaseGroup);
                 type = "System.Int32";
                 fi = string.Empty;
                if (o != null && s != null)
                {
                    if (Convert.ToString(o) != s)
                    {
                        AddChangeLog(Convert.ToString(o), s, "ClientBelongsToDatabaseGroup", "", type, fi, "", "", "", "", changeLogsList, false);
                    }
                }

                // Decimal values keep their scale when converted, so 12.50m becomes "12.50" and
                // would differ from a current text of "12.5". The decimal separator also follows
                // the current culture.
                o = this.GetOriginalColumnValue("ClientExpectedMontlyTrade");
                s = Convert.ToString(this.str.ClientExpectedMontlyTrade);
                 type = "System.Decimal";
                 fi = string.Empty;
                if (o != null && s != null)
                {
                    if (Convert.ToString(o) != s)
                    {
                        AddChangeLog(Convert.ToString(o), s, "ClientExpectedMontlyTrade", "", type, fi, "", "", "", "", changeLogsList, false);
                    }
                }

                // A plain string column compared exactly.
                o = this.GetOriginalColumnValue("ClientIndustryType");
                s = Convert.ToString(this.str.ClientIndustryType);
                 type = "System.String";
                 fi = string.Empty;
                if (o != null && s != null)
                {
                    if (Convert.ToString(o) != s)
                    {
                        AddChangeLog(Convert.ToString(o), s, "ClientIndustryType", "", type, fi, "", "", "", "", changeLogsList, false);
                    }
                }

                // A date column with the same test as the other date blocks; the tick conversion
                // below is written inline.
                o = this.GetOriginalColumnValue("ClientCustomerNextUprate");
                s = Convert.ToString(this.str.ClientCustomerNextUprate);
                 type = "System.DateTime";
                 fi = string.Empty;
                if (o != null && s != null && Convert.ToString(o) != s)
                {
                    string oVa = Convert.ToString(o);
                    if (o is DateTime)
                    {
                        // Casts the old value inline instead of using a dtb local, with the same
                        // result as the other date blocks.
                        oVa = ((DateTime)o).Ticks.ToString();
                       s = (this.ClientCustomerNextUprate.HasValue) ? this.ClientCustomerNextUprate.Value.Ticks.ToString() : "0";
                    }
                    AddChangeLog(oVa, s, "ClientCustomerNextUprate", "", type, fi, "", "", "", "", changeLogsList, false);
                }

                // A Boolean column; an entry is added only when the two texts differ.
                o = this.GetOriginalColumnValue("CustomerAutoTopup");
                s = Convert.ToString(this.str.CustomerAutoTopup);
                 type = "System.Boolean";
                 fi = string.Empty;
                if (o != null && s != null)
                {
                    if (Convert.ToString(o) != s)
                    {
                        AddChangeLog(Convert.ToString(o), s, "CustomerAutoTopup", "", type, fi, "", "", "", "", changeLogsList, false);
                    }
                }

                // A Boolean column handled the same way as CustomerAutoTopup.
                o = this.GetOriginalColumnValue("CustomerChargeCcInvoiceDue");
                s = Convert.ToString(this.str.CustomerChargeCcInvoiceDue);
                 type = "System.Boolean";
                 fi = string.Empty;
                if (o != null && s != null)
                {
                    if (Convert.ToString(o) != s)
                    {
                        AddChangeLog(Convert.ToString(o), s, "CustomerChargeCcInvoiceDue", "", type, fi, "", "", "", "", changeLogsList, false);
                    }
                }

                // An Int64 id column, logged under System.Int64.
                o = this.GetOriginalColumnValue("ClientHeaderIdFileLocation");
                s = Convert.ToString(this.str.ClientHeaderIdFileLocation);
                 type = "System.Int64";
                 fi = string.Empty;
                if (o != null && s != null)
                {
                    if (Convert.ToString(o) != s)
                    {
                        AddChangeLog(Convert.ToString(o), s, "ClientHeaderIdFileLocation", "", type, fi, "", "", "", "", changeLogsList, false);
                    }
                }

                // Free text compared in full, including whitespace and line breaks.
                o = this.GetOriginalColumnValue("ClientMemo");
                s = Convert.ToString(this.str.ClientMemo);
                 type = "System.String";
                 fi = string.Empty;
                if (o != null && s != null)
                {
                    if (Convert.ToString(o) != s)
                    {
                        AddChangeLog(Convert.ToString(o), s, "ClientMemo", "", type, fi, "", "", "", "", changeLogsList, false);
                    }
                }

                // A Boolean column; a change from true to false records the old value as "True".
                o = this.GetOriginalColumnValue("ClientVip");
                s = Convert.ToString(this.str.ClientVip);
                 type = "System.Boolean";
                 fi = string.Empty;
                if (o != null && s != null)
                {
                    if (Convert.ToString(o) != s)
                    {
                        AddChangeLog(Convert.ToString(o), s, "ClientVip", "", type, fi, "", "", "", "", changeLogsList, false);
                    }
                }

                // The last column checked. After it the method returns, leaving every entry it
                // found added to the caller's list in column order.
                o = this.GetOriginalColumnValue("ClientPaymentIdentifier");
                s = Convert.ToString(this.str.ClientPaymentIdentifier);
                 type = "System.String";
                 fi = string.Empty;
                if (o != null && s != null)
                {
                    if (Convert.ToString(o) != s)
                    {
                        AddChangeLog(Convert.ToString(o), s, "ClientPaymentIdentifier", "", type, fi, "", "", "", "", changeLogsList, false);
                    }
                }
            }
        }
		#endregion
	}
}
