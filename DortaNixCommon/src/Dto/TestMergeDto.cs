/*
 * Two DTOs that each expose a property named R1 with a different type: a bool that defaults to
 * true and a string that defaults to empty.
 */
using DortaNix.Common.Attributes;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.Dto
{
    public class TestMergeDto1
    {
        public TestMergeDto1()
        {
            R1 = true;
        }

        public bool R1 { get; set; }
    }

    public class TestMergeDto2
    {
        public TestMergeDto2()
        {
            R1 = string.Empty;
        }

        public string R1 { get; set; }
    }
}
