/*
 * Crypto invoice types; Dortanix, value one, is the only member.
 */
namespace DortaNix.Common.Enumerator
{
    public enum CryptoInvoiceType
    {
        Dortanix = 1
    }
}
