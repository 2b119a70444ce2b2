namespace DortaNix.Common.Dto
{
    public class MonitoringRequestDto
    {
        #region Constructor(s)
        /// <summary>
        /// set publc method to start stuff
        /// </summary>        
        public MonitoringRequestDto()
        {
            // Id starts as the shared constant the monitoring check is validated against.
            Id = Consts.MonitorAuthId;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Hard coded id for url validation
        /// </summary>
        public string Id { get; set; }

        #endregion
    }
}
