/*
 * Counts outstanding and completed jobs as ints for one user and client. The class is Serializable
 * and every field starts at zero.
 */
using System;

namespace DortaNix.Common.Dto
{
    [Serializable()]
    public class OrderOnDeviceCountDto
    {
        #region Constructor(s)
        public OrderOnDeviceCountDto()
        {
            IdUser = 0;
            IdClient = 0;
            OutstandingJobCnt = 0;
            CompletedJobCnt = 0;
        }
        #endregion
        #region Properties
        public long IdUser { get; set; }
        public long IdClient { get; set; }
        public int OutstandingJobCnt { get; set; }
        public int CompletedJobCnt { get; set; }
        #endregion
    }
}
