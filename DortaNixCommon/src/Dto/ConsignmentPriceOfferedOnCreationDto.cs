/*
 * Holds the prices offered when a consignment was created: a list of rows, each a title with an
 * ex-tax and a grand price. It also keeps a creation type stored as an int.
 */
using System;
using System.Collections.Generic;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.Dto
{
    [Serializable]
    public class ConsignmentPriceOfferedOnCreationDto
    {
        public ConsignmentPriceOfferedOnCreationDto()
        {
            Rows = new List<PriceOfferedDto>();
            // The enum is converted with ToInt and kept as a plain int, so the default is
            // WebCreation's numeric value and serialized output carries a number, not the member
            // name.
            ConPriceCreationType = ConPriceOnOfferCreationType.WebCreation.ToInt();
        }
        public int ConPriceCreationType { get; set; }
        public List<PriceOfferedDto> Rows { get; set; }
    }


    [Serializable]
    public class PriceOfferedDto
    {
        public PriceOfferedDto()
        {
            Title = string.Empty;
            ExTaxPrice = 0m;
            GrandPrice = 0m;
        }
        public string Title { get; set; }
        public decimal ExTaxPrice { get; set; }
        public decimal GrandPrice { get; set; }
    }
}
