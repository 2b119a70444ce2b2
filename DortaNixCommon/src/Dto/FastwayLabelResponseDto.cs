/*
 * Models a label reply from the external API whose documentation the comment below cites. An outer
 * object holds the generation time and a result, and the result holds a PDF string and a list of
 * strings.
 */
using System.Collections.Generic;
using DortaNix.Common.Tools;

// See :
// https://au.fastway.org/wp-content/uploads/Fastway_v6_API_documenation.html
namespace DortaNix.Common.Dto
{
    public class FastwayLabelResponseDto
    {
        public FastwayLabelResponseDto()
        {
            // Every member starts non-null, so a freshly built object can be read without null
            // checks.
            generated_in = string.Empty;
            result = new FastwayLabelResponse2Dto();
        }
        public FastwayLabelResponse2Dto result { get; set; }
        public string generated_in { get; set; }
    }
    public class FastwayLabelResponse2Dto
    {
        public FastwayLabelResponse2Dto()
        {
            pdf = string.Empty;
            satoBase64 = new List<string>();
        }
        public string pdf { get; set; }
        public List<string> satoBase64 { get; set; }
    }
}
