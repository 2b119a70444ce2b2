using System;
using BusinessObjects;
using DortaNix.Common.Logging;

namespace NewDataGateway.Common.Logging
{
    /// <summary>
    /// Writes the log records LoggingManager builds: an exception record becomes an ExceptionLogs
    /// row, a trace record a Trace row, and a field change goes to the data layer's change log.
    /// Exception and trace records are also written to System.Diagnostics.Trace.
    /// </summary>
    public class LoggingProvider
    {
        private static readonly LoggingProvider instance = new LoggingProvider();

        [ThreadStatic]
        private static bool writing;

        public static LoggingProvider Instance
        {
            get { return instance; }
        }

        public void ProcessLog(LoggingBase log)
        {
            var exceptionLog = log as ExceptionLogger;
            var traceLog = log as TraceLogger;
            var dataChange = log as DataChangeLogger;

            if (exceptionLog != null)
            {
                System.Diagnostics.Trace.WriteLine("Exception " + exceptionLog.ClassName + " " + exceptionLog.MethodName + ": " + exceptionLog.Description);
            }
            else if (traceLog != null)
            {
                System.Diagnostics.Trace.WriteLine(traceLog.Value);
            }

            // A failure while saving is not logged through the database again on this thread.
            if (writing)
            {
                return;
            }

            writing = true;
            try
            {
                if (exceptionLog != null)
                {
                    var row = new ExceptionLogs();
                    row.ExceptionClassName = exceptionLog.ClassName;
                    row.ExceptionMethodName = exceptionLog.MethodName;
                    row.ExceptionDescription = exceptionLog.Description;
                    row.ExceptionStackTrace = exceptionLog.StackTrace;
                    row.ExceptionNumber = exceptionLog.ExceptionNumber;
                    row.ExceptionCreatedDateTime = DateTime.UtcNow;
                    row.Save();
                }
                else if (traceLog != null)
                {
                    var row = new BusinessObjects.Trace();
                    row.TraceValue = traceLog.Value;
                    row.TraceCreatedDateTime = DateTime.UtcNow;
                    row.Save();
                }
                else if (dataChange != null)
                {
                    DataAccess.DataLog.ProcessLog(new DataAccess.DataChangeLogger
                    {
                        Id = dataChange.Id,
                        DataSetname = dataChange.DataSetname ?? string.Empty,
                        FieldName = dataChange.FieldName ?? string.Empty,
                        OldValue = dataChange.OldValue ?? string.Empty,
                        NewValue = dataChange.NewValue ?? string.Empty,
                        DataType = dataChange.DataType ?? string.Empty,
                        DataTypeExtraInfo = dataChange.DataTypeExtraInfo ?? string.Empty
                    });
                }
            }
            // A trace that cannot be saved throws to the caller (LoggingManager.LogTrace lets it
            // through); other records are dropped with a note on the trace listeners.
            catch (Exception ex) when (traceLog == null)
            {
                System.Diagnostics.Trace.WriteLine("Log record not saved: " + ex.Message);
            }
            finally
            {
                writing = false;
            }
        }
    }
}
