/*
 * Response DTO for Braintree messages; it declares no members.
 */
namespace DortaNix.Common.Comminucations.BraintreeTv
{
    public class BraintreeMessageResponseDto
    {
    }
}
