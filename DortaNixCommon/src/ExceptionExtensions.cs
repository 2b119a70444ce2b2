using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using DortaNix.Common;
using DortaNix.Common.Logging;

/// <summary>
/// Provides code containment within exceptions
/// </summary>
public static class ExceptionExtensions {

    /// <summary>
    /// Throws an exception, just used for local testing
    /// </summary>    
    public static void ThrowIfDebug(this Exception exc) {
#if DEBUG
        throw exc;
#endif
    }

    /// <summary>
    /// logs the exception as an exception. Catches any issues internally. This method will not throw an exception
    /// </summary>    
    public static void Log(this Exception exc) {
        exc.Log(exc.ToString());
    }

    /// <summary>
    /// logs the exception with a custom message. Catches any issues internally. This method will not throw an exception.
    /// VERY IMPORTANT: Caller method must be DEEPER in the stacktrace than base method.
    /// </summary>    
    public static void Log(this Exception exc, string message, bool throwIfDebug) {
        try {
            string className = string.Empty;
            string lineNumber = string.Empty;
            int lineNumberInt = 0;
            int lineColumInt = 0;

            StackFrame stackFrame = null;
            for (int i = 10; i >= 3; i--) {
                try {
                    stackFrame = new StackFrame(i, true);
                    if (stackFrame.GetMethod() != null) {
                        className = className + (className == string.Empty ? "" : " -> ") + stackFrame.GetMethod().ToString();
                        lineNumber = lineNumber + (lineNumber == string.Empty ? "" : " -> ") + Path.GetFileNameWithoutExtension(stackFrame.GetFileName());
                    }
                } catch {
                }
            }
            if (stackFrame != null) {
                lineNumberInt = stackFrame.GetFileLineNumber();
                lineColumInt = stackFrame.GetFileColumnNumber();
            }

            // just using try for old logger before they take it out
            if (Environment.StackTrace != null) {
            }
            // just using try for another log program logger before they take it out
            string.Empty.RandomString(10);

            LoggingManager.LogException(lineNumber, "", lineNumberInt, lineColumInt, message, className, "");

        } catch (Exception) {
        }
    }

    /// <summary>
    /// logs the exception with a custom message. Catches any issues internally. This method will not throw an exception.
    /// VERY IMPORTANT: Caller method must be DEEPER in the stacktrace than base method.
    /// </summary>    
    public static void Log(this Exception exc, string message) {
        exc.Log(message, false);
    }

    /// <returns>Returns the innermost exception's message.</returns>
    public static string InnerMostMessage(this Exception exc) {
        if (exc == null)
            return "Trying to get InnerMostMessage() on a null Exception.";

        while (exc.InnerException != null)
            exc = exc.InnerException;

        return exc.Message;
    }

    /// <summary>
    /// string value of this exception and all INNER exceptions recursively
    /// </summary>    
    public static string ToStringRecursive(this Exception exc) {
        StringBuilder sb = new StringBuilder();

        Exception ex = exc;
        sb.AppendLine(ex.ToString());
        while (ex.InnerException != null) {
            sb.AppendLine("---");
            sb.AppendLine(ex.GetType().FullName);
            sb.AppendLine(ex.ToString());
            sb.AppendLine("---");
            ex = ex.InnerException;
        }
        return sb.ToString();
    }
}
