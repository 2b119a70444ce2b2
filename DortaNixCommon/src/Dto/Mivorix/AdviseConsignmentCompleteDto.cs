/*
 * Holds a request with two id lists, TVIdConsignment as longs and idList as strings, plus a
 * DortaNixNumber. It also holds a result class whose only member is the string list idSuccessList.
 */
using System;
using System.Collections.Generic;

namespace DortaNix.Common.Dto.Mivorix
{
    public class AdviseConsignmentCompleteDto
    {
        public AdviseConsignmentCompleteDto()
        {
            idList = new List<string>();
            DortaNixNumber = String.Empty;
            TVIdConsignment = new List<long>();
        }
        public List<long> TVIdConsignment { get; set; }
        public List<string> idList { get; set; }
        public string DortaNixNumber { get; set; }
    }
    public class AdviseConsignmentCompleteResultDto
    {
        public AdviseConsignmentCompleteResultDto()
        { 
            idSuccessList = new List<string>();   
        }
        public List<string> idSuccessList { get; set; } 
    }
}
