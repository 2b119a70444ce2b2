/*
 * Holds the database column name of each InvoiceGroupRule field as a compile-time string.
 * InvoiceGroupRuleMetadata passes these names to each esColumnMetadata it builds, and
 * esInvoiceGroupRuleQuery uses them to name the column behind every query item.
 */
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	public partial class InvoiceGroupRuleMetadata
	{
		/// <summary>
		/// Each value must match the database column exactly. Because these are consts, callers
		/// compile the value into their own code, so after a rename those callers must be rebuilt.
		/// </summary>
		public class ColumnNames
		{
			public const string IdInvoiceGroupRule = "IdInvoiceGroupRule";
			public const string IdClient = "IdClient";
			public const string InvoiceGroupRuleCreatedDate = "InvoiceGroupRuleCreatedDate";
			public const string InvoiceGroupRuleCreatedIdUser = "InvoiceGroupRuleCreatedIdUser";
			public const string InvoiceGroupRuleTitle = "InvoiceGroupRuleTitle";
			public const string InvoiceGroupRuleLogicFilter = "InvoiceGroupRuleLogicFilter";
			public const string CustomerAgentIdClient = "CustomerAgentIdClient";
			public const string CustomerAgentLimit = "CustomerAgentLimit";
			public const string InvoiceGroupRulePriority = "InvoiceGroupRulePriority";
			public const string InvoiceGroupRuleDateCreatedType = "InvoiceGroupRuleDateCreatedType";
			public const string InvoiceGroupRuleStatus = "InvoiceGroupRuleStatus";
			public const string InvoiceProcessType = "InvoiceProcessType";
			public const string InvoiceGroupRuleDateCloseType = "InvoiceGroupRuleDateCloseType";
			public const string InvoiceGroupRuleInvoiceDueDateType = "InvoiceGroupRuleInvoiceDueDateType";
			public const string InvoiceGroupRuleDateCreatedTypeAdditional = "InvoiceGroupRuleDateCreatedTypeAdditional";
		}
	}
}
