/*
 * Holds barcode parse results grouped by string key in lookupMapping, plus a list of consignment
 * numbers; both start empty, and the dictionary's default comparer treats keys that differ only in
 * case as distinct.
 */
using System.Collections.Generic;
using DortaNix.Common.Enumerator;
using DortaNix.Common.LogicTree;

namespace DortaNix.Common.Dto
{  
    public class ScanBarcodeMatchResultDto
    {
        public ScanBarcodeMatchResultDto()
        {
            lookupMapping = new Dictionary<string, List<LogicTree.BarcodeParseLogic.BarcodeLogicResult>>();
            consignmentNumberList = new List<string>();
        }

        public Dictionary<string, List<LogicTree.BarcodeParseLogic.BarcodeLogicResult>> lookupMapping { get; set; }
        public List<string> consignmentNumberList { get; set; } 
      
    }
}
