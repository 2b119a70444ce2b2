/*
 * Holds one signature point as a time T and float X and Y; the parameterless constructor chains to
 * the full one with all three set to zero.
 */
namespace DortaNix.Common.Dto
{
    public class SignatureCoordPointDto
    {
        public SignatureCoordPointDto() : this(0,0,0)
        { 
        }

        public SignatureCoordPointDto(long time, float x, float y)
        {
            T = time;
            X = x;
            Y = y; 
        }

        public long T { get; set; }

        public float X { get; set; }

        public float Y { get; set; }
    }
}
