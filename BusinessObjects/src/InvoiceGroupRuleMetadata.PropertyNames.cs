/*
 * Holds the entity property name for each InvoiceGroupRule field. The metadata constructor assigns
 * each one to PropertyName on the column built from the matching ColumnNames entry, which pairs
 * every column with its property.
 */
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	public partial class InvoiceGroupRuleMetadata
	{	
		/// <summary>
		/// Each value equals its ColumnNames counterpart. Changing a value here changes only the
		/// PropertyName the metadata records, not the column names that query items use.
		/// </summary>
		public class PropertyNames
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
