/*
 * Builds a request shaped like TlOrderQueryJobDto11. Its queries part holds idKey, set to the same
 * customTlorderQuery.detailLineId path string, and a noteType filter. Its items part names
 * noteType, createdTime and theNote, which are the three properties of TlOrderQueryJobResult9B.
 */
using System.Collections.Generic;

namespace DortaNix.Common.Dto.Cyvador
{
    public class TlOrderQueryJobDto12
    {
        public TlOrderQueryJobDto12()
        {
            queries = new TlOrderQueryJobDto12B();
            items = new List<string>();
            items.Add("noteType");
            items.Add("createdTime");
            items.Add("theNote"); 
        }
        public TlOrderQueryJobDto12B queries { get; set; }
        public List<string> items { get; set; }
    }
    public class TlOrderQueryJobDto12B
    {
        public TlOrderQueryJobDto12B()
        {
            idKey = "customTlorderQuery.detailLineId";
            noteType = new TlOrderQueryJobDto12C();
        }
        public string idKey { get; set; }
        public TlOrderQueryJobDto12C noteType { get; set; }
    }

    public class TlOrderQueryJobDto12C
    {
        public TlOrderQueryJobDto12C()
        {
            value = new List<string>();
            value.Add("B");
            value.Add("3");
            // Unlike the TlOrderQueryJobDto11C filter, this one has no exclusive flag, and its two
            // values carry no <> prefix.
            exact = true;
        }
        public List<string> value { get; set; }
        public bool exact { get; set; }
    }
}
