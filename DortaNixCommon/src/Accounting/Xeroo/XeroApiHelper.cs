using Xero.Api.Core;
using DortaNix.Common.Accounting.Xeroo.Dto;

namespace DortaNix.Common.Accounting.Xeroo
{
    /// <summary>
    /// Opens the Xero API for one account package. The package id is the Xero user id, so the access
    /// token is the one MemoryAccessTokenStore keeps on that package.
    /// </summary>
    public static class XeroApiHelper
    {
        public static XeroCoreApi CoreApi(long idAccountPackage)
        {
            return new XeroCoreApi(Consts.AccountIntergration.XeroUrl, new MemoryAccessTokenStore(), idAccountPackage.ToString());
        }
    }
}
