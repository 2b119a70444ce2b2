/*
 * Holds one signature line as an ordered list of points, starting empty.
 */
using System.Collections.Generic;

namespace DortaNix.Common.Dto
{
    public class SignatureLineDto
    {
        public SignatureLineDto()
        {
            Points = new List<SignatureCoordPointDto>();
        }

        public List<SignatureCoordPointDto> Points { get; set; }


    }
}
