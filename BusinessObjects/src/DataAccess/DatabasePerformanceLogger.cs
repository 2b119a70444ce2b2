/*
 * Log entry for one database query: its data set, query text, row count, query type, and start and
 * end times, from which TotalMs derives the duration.
 */
using System;

namespace DataAccess
{
    public class DatabasePerformanceLogger : LoggingBase
    {
        public DatabasePerformanceLogger()
        {

        }

        public string DataSetname { get; set; }
        public DateTime QueryStartTime { get; set; }
        public DateTime QueryEndTime { get; set; }
        public String QueryStr { get; set; }
        public int RowCount { get; set; }
        public QueryTypes QueryType { get; set; }

        public DatabasePerformanceLogger(string dataSetName, DateTime startTime, DateTime endTime, String queryStr, int rowCount, QueryTypes queryType)
        {
            DataSetname = dataSetName;
            QueryStartTime = startTime;
            QueryEndTime = endTime;
            QueryStr = queryStr;
            RowCount = rowCount;
            QueryType = queryType;
        }

        /// <summary>
        /// Total Ms is QueryEndTime - QueryStartTime in Millisecond
        /// </summary>
        public double TotalMs
        {
            get
            {
                // A start of 10:00:00.000 and an end of 10:00:01.250 give 1250; an end earlier
                // than the start gives a negative value.
                return QueryEndTime.Subtract(QueryStartTime).TotalMilliseconds;
            }
        }

    }
}
