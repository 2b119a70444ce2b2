/*
 * Holds a master and a user password for an invoice PDF; Valid is true only when neither equals
 * the empty string.
 */
using System;

namespace DortaNix.Common.Dto
{
    public class CustomerAgentInvoicePdfPwdDto
    {
        public CustomerAgentInvoicePdfPwdDto()
        {
            MasterPwd = string.Empty;
            UserPwd = string.Empty;
        }

        public string MasterPwd { get; set; }
        public string UserPwd { get; set; }

        public Boolean Valid { get { return MasterPwd != string.Empty && UserPwd != string.Empty; } }
    }
}
