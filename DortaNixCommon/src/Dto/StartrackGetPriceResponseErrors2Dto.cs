/*
 * Holds one error: a code, a name, a message and a context with shipment and order ids; the
 * strings start empty and context is created up front.
 */
namespace DortaNix.Common.Dto
{
    public class StartrackGetPriceResponseErrors2Dto
    {
        public StartrackGetPriceResponseErrors2Dto()
        {
            code = string.Empty;
            name = string.Empty;
            message = string.Empty;
            context = new StartrackGetPriceResponseErrors3Dto();
        }
        public string code { get; set; }
        public string name { get; set; }
        public string message { get; set; }
        public StartrackGetPriceResponseErrors3Dto context { get; set; }
    }
}
