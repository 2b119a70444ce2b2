/*
 * Static entry points that build ExceptionLogger or TraceLogger entries and pass them to
 * LoggingProvider.Instance.ProcessLog.
 */
using System;
using NewDataGateway.Common.Logging;
using System.Web;
using BusinessObjects;

namespace DortaNix.Common.Logging
{
  public class LoggingManager
  {
    public static void LogException(string className, string method, int line, int col, string description, string stackTrace, string exceptionNumber)
    {

      try
      {
        var exceptionLog = new ExceptionLogger();
        exceptionLog.ClassName = className;
        // Line and column are appended in parentheses; for example, "Load", 40 and 7 give
        // "Load(40,7)".
        exceptionLog.MethodName = method + "(" + line.ToString() + "," + col.ToString() + ")";
        exceptionLog.Description = description;
        exceptionLog.StackTrace = stackTrace;
        exceptionLog.ExceptionNumber = exceptionNumber;
        LoggingProvider.Instance.ProcessLog(exceptionLog);

      }
      catch (Exception) { }
    }

    public static void LogTrace(string value)
    {
      TraceLogger traceLog = new TraceLogger() { Value = value };
      LoggingProvider.Instance.ProcessLog(traceLog);
    }
  }
}
