/*
 * Empty common base for the log entry types handed to the logging provider.
 */
namespace DortaNix.Common.Logging
{
  public class LoggingBase
  {
    #region Methods
    public LoggingBase()
    {
    }
    #endregion
  }
}
