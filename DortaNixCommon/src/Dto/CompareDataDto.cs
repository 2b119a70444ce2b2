/*
 * Holds four strings, comparar, comparar2, value and value2, each of which starts as an empty
 * string rather than null.
 */
namespace DortaNix.Common.Dto
{
    public class CompareDataDto
    {
        public CompareDataDto()
        {
            comparar = string.Empty; comparar2 = string.Empty;
            value = string.Empty; value2 = string.Empty;
        }

        public string comparar
        { get; set; }
        public string comparar2
        { get; set; }
        public string value { get; set; }
        public string value2 { get; set; }
    }
}
