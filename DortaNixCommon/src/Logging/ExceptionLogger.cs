/*
 * Log entry for an exception, carrying class, method, description, stack trace and an exception
 * number. The four backed fields start as empty strings, while ExceptionNumber starts as null.
 */
using System;

namespace DortaNix.Common.Logging
{
  public class ExceptionLogger : LoggingBase
  {
    #region Private Variables
    private string className = String.Empty;
    private string methodName = String.Empty;
    private string description = String.Empty;
    private string stackTrace = String.Empty;
    #endregion
    #region Methods
    public ExceptionLogger()
    {

    }
    #endregion

    #region Properties
    public string ClassName
    {
      get { return className; }
      set { className = value; }
    }
    public string MethodName
    {
      get { return methodName; }
      set { methodName = value; }
    }
    public string Description
    {
      get { return description; }
      set { description = value; }
    }
    public string StackTrace
    {
      get { return stackTrace; }
      set { stackTrace = value; }
    }
    public string ExceptionNumber { get; set; }

    #endregion
  }
}
