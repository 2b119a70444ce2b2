/*
 * Records one acceptance covering four separate policies, each unaccepted by default, together
 * with who accepted, from which IP, and when.
 */
using System;

namespace DortaNix.Common.Dto
{
    // Cc Policy Acceptance
    public class CcPolicyAcceptanceDto
    {
        public CcPolicyAcceptanceDto()
        {
            this.AcceptTermsConditions = false;
            this.AcceptPrivacyPolicy = false;
            this.AcceptSupportPolicy = false;
            this.AcceptPaymentPolicy = false;
            this.AcceptanceBy = string.Empty;
            // Stamped with the UTC time the object is built, not the time the flags are set, so a
            // caller that builds it early needs to overwrite AcceptanceDateTime.
            this.AcceptanceDateTime = DateTime.UtcNow;
            this.AcceptanceIP = string.Empty;
        }

        public string AcceptanceBy { get; set; }
        public DateTime AcceptanceDateTime { get; set; }
        public string AcceptanceIP { get; set; }


        public bool AcceptTermsConditions { get; set; }
        public bool AcceptPrivacyPolicy { get; set; }
        public bool AcceptSupportPolicy { get; set; }
        public bool AcceptPaymentPolicy { get; set; }
    }
}
