/*
 * Defines the input and the per-consignment result of manually adding consignment rows to an
 * invoice. The input holds invoice, client and user ids plus a list of rows, each a dictionary
 * from an import mapping field to its raw string value. The result records the consignment id and
 * number, an outcome that starts at Unknown, the ids in ManualPriceExistsOn, notes, and the
 * requested amounts. Its grand total falls back to the sum of its parts when it has not been set.
 */
using System.Collections.Generic;

namespace DortaNix.Common.Dto
{
    public class InvoiceManualAddResultDto
    {
        #region Constructor(s)
        public InvoiceManualAddResultDto()
        {
            IdConsignment = 0;
            ConsignmentNumber = string.Empty;
            RequestedBaseTotal = decimal.Zero;
            Result = DortaNix.Common.Enumerator.InvoiceManualAddResult.Unknown;
            ManualPriceExistsOn = new List<long>();
            RequestAdditionalChargeNotes = string.Empty;
        }
        #endregion

        #region Properties
        public long IdConsignment { get; set; }
        public string ConsignmentNumber { get; set; }
        public DortaNix.Common.Enumerator.InvoiceManualAddResult Result { get; set; }
        /// <summary>
        /// Starts as an empty list, not null, so callers can add ids without a null check.
        /// </summary>
        public List<long> ManualPriceExistsOn { get; set; }
        public string RequestAdditionalChargeNotes { get; set; }
        #endregion

        #region Property Overloads
        public decimal RequestedBaseTotal { get; set; }
        public decimal RequestedAdditionalCharges { get; set; }
        public decimal RequestedLevyTotal { get; set; }
        public decimal RequestedTaxTotal { get; set; }
        /// <summary>
        /// Backing field for the grand total; a zero here means no explicit total, so the getter
        /// returns the sum of the parts instead.
        /// </summary>
        private decimal requestedGrandTotal;
        public decimal RequestedGrandTotal
        {
            get
            {
                // Example: base 100, additional 10, levy 5 and tax 11.50 with no total set gives
                // 126.50. Setting 130 returns 130. Setting 0 goes back to the sum, so an explicit
                // grand total of zero cannot be stored.
                if (requestedGrandTotal == decimal.Zero)
                {
                    return RequestedBaseTotal + RequestedAdditionalCharges + RequestedLevyTotal + RequestedTaxTotal;
                }
                else
                {
                    return requestedGrandTotal;
                }
            }
            set
            {
                requestedGrandTotal = value;
            }
        }
        #endregion
    }

    public class InvoiceManualAddInputDto
    {
        #region Constructor(s)
        public InvoiceManualAddInputDto()
        {
            DataRows = new List<Dictionary<DortaNix.Common.Enumerator.InvoiceImportMappingFields, string>>();
            IdInvoice = 0;
            IdClient = 0;
            IdUser = 0;
        }
        #endregion

        #region Properties
        public long IdInvoice { get; set; }
        public long IdClient { get; set; }
        public long IdUser { get; set; }
        /// <summary>
        /// The private setter lets callers add rows to the list built by the constructor but not
        /// replace the list from outside.
        /// </summary>
        public List<Dictionary<DortaNix.Common.Enumerator.InvoiceImportMappingFields, string>> DataRows { get; private set; }

        #endregion
    }
}
