/*
 * Holds one address as suburb, state and postcode, each starting empty; StartrackGetPrice5Dto uses
 * it for both from and to.
 */
namespace DortaNix.Common.Dto
{
    public class StartrackGetPrice2Dto
    {
        public StartrackGetPrice2Dto()
        {
            postcode = string.Empty;
            state = string.Empty;
            suburb = string.Empty;
        }

        public string suburb { get; set; }
        public string state { get; set; }
        public string postcode { get; set; }

    }
}
