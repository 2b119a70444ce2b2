/*
 * Holds one scan history row: an Index starting at 0 and three text values, Scan1, Scan2 and
 * ScanValue, each starting empty rather than null.
 */
using System;

namespace DortaNix.Common.Dto
{   
    public class SearchConsignmentScanHistoryDto
	{
        public SearchConsignmentScanHistoryDto()
        {
            Index = 0;
            Scan1 = string.Empty;
            Scan2 = string.Empty;
            ScanValue = string.Empty;
        }
        public int Index { get; set; }
        public string Scan1 { get; set; }
        public string Scan2 { get; set; }
        public string ScanValue { get; set; }
        
	}
}
