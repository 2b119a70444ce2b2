/*
 * Log entry holding a single trace message, which starts as an empty string rather than null.
 */
using System;

namespace DortaNix.Common.Logging
{
  public class TraceLogger : LoggingBase
  {
    #region Private Variables
    private string value = String.Empty;
    #endregion
    #region Methods
    public TraceLogger()
    {

    }
    #endregion

    #region Properties
    public string Value
    {
      get { return this.value; }
      set { this.value = value; }
    }
    #endregion
  }
}
