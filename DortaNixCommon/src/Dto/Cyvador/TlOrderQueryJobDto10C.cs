/*
 * Holds a string filter whose constructor seeds seven entries, each starting with <>, and sets
 * exact and exclusive to true, so every new instance carries these defaults until a caller
 * replaces them.
 */
using System.Collections.Generic;

namespace DortaNix.Common.Dto.Cyvador
{
    public class TlOrderQueryJobDto10C
    {
        public TlOrderQueryJobDto10C()
        {
            this.value = new List<string>();
            this.exact = true;
            this.exclusive = true; 
            value.Add("<>FLEVY"); 
            value.Add("<>RWDEFAULT");
            value.Add("<>OL400+");
            value.Add("<>OL600+");
            value.Add("<>OL801+");
            value.Add("<>DG");
            value.Add("<>ISTATE");
        }
        public List<string> value { get; set; }
        public bool exact { get; set; }
        public bool exclusive { get; set; }
    }
}
