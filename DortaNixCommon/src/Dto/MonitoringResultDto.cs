namespace DortaNix.Common.Dto
{
    /// <summary>
    /// Health check result; all flags start false, so a response that is never set reads as
    /// failure.
    /// </summary>
    public class MonitoringResultDto
    {
        #region Constructor(s)
        /// <summary>
        /// set publc method to start stuff
        /// </summary>        
        public MonitoringResultDto()
        {
            ServicesRunning = false;
            ServicesHaveError = false;
            Success = false;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Is the services running?
        /// </summary>
        public bool ServicesRunning { get; set; }
        /// <summary>
        /// Does some services have error?
        /// </summary>
        public bool ServicesHaveError { get; set; }
        /// <summary>
        /// Success call or not
        /// </summary>
        public bool Success { get; set; }
        #endregion
    }
}
