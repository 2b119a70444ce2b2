/*
 * Serializable payment merchant settings for a client: the merchant API in use, starting at
 * MerchantApi.None, plus account number and password, merchant id, public and private keys, a
 * no-price message and a consignment id import rule. All of the text settings start empty.
 */
using System;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.Dto
{
    [Serializable]
    public class ClientMerchantConfigDto
    {
        public ClientMerchantConfigDto()
        {
            this.MerchantApiType = MerchantApi.None;
            this.MerchantAccountNumber = string.Empty;
            this.MerchantAccountPwd = string.Empty;
            this.NoPriceMessage = string.Empty;
            this.ConsignmentIdImportRule = string.Empty;
            // A new config counts as a test account until a caller sets this to false.
            this.MerchantTestAccount = true;
            this.MerchantId = string.Empty;
            this.MerchantPublicKey = string.Empty;
            this.MerchantPrivateKey = string.Empty;
        }
        public MerchantApi MerchantApiType { get; set; }

        public string MerchantAccountNumber { get; set; }

        public string MerchantAccountPwd { get; set; }

        public string NoPriceMessage { get; set; }

        public string ConsignmentIdImportRule { get; set; }

        public bool MerchantTestAccount { get; set; }

        public string MerchantId { get; set; }
        public string MerchantPublicKey { get; set; }
        public string MerchantPrivateKey { get; set; }
    }
}
