using System.Collections.Generic;

namespace DataAccess
{
    /// <summary>
    /// Records that the loaded rows of a data set now carry run-time columns (columns not declared
    /// in its metadata), with the names of those columns.
    /// </summary>
    public class DataJustChangedToRunTimeLogger : LoggingBase
    {
        public DataJustChangedToRunTimeLogger(string dataSetName, IEnumerable<string> runTimeColumns)
        {
            DataSetname = dataSetName;
            RunTimeColumns = new List<string>(runTimeColumns);
        }

        public string DataSetname { get; set; }
        public List<string> RunTimeColumns { get; set; }
    }
}
