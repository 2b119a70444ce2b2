/*
 * Carries a decimal distance and time plus a Valid flag that stays false until a caller sets it.
 */
namespace DortaNix.Common.Dto
{
    public class DistanceMatrixDto
    {
        public DistanceMatrixDto()
        {
            this.Distance = 0;
            this.Time = 0;
            this.Valid = false;
        }

        public decimal Distance { get; set; }
        public decimal Time { get; set; }
        public bool Valid { get; set; }
    }
}
