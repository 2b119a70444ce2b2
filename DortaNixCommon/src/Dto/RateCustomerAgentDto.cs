/*
 * Holds a customer or agent identifier together with which of the two it is; a new instance has id
 * zero and kind Customer.
 */
using System;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.Dto;

/// <summary>
///     Dto for creating an Rate
/// </summary>
[Serializable]
public class RateCustomerAgentDto
{
    public RateCustomerAgentDto()
    {
        CustomerAgentIdClient = 0;
        CustomerAgentType = CustomerAgentLimit.Customer;
    }

    #region Properties

    public long CustomerAgentIdClient { get; set; }
    public CustomerAgentLimit CustomerAgentType { get; set; }

    #endregion
}
