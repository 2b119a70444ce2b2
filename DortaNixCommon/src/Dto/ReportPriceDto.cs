/*
 * Holds the net, levy, additional, tax and grand total amounts of a price for reporting, all
 * starting at zero.
 */
namespace DortaNix.Common.Dto;


public class ReportPriceDto
{
    public ReportPriceDto()
    {
        Net = decimal.Zero;
        Levy = decimal.Zero;
        Additional = decimal.Zero;
        Tax = decimal.Zero;
        Grand = decimal.Zero;
    }
    public decimal Net { get; set; }
    public decimal Levy { get; set; }
    public decimal Additional { get; set; }
    public decimal Tax { get; set; }
    public decimal Grand { get; set; }
}
