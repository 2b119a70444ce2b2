/*
 * An exception for export failures that can also carry the results that succeeded before the
 * failure. The first two constructors start SuccessResult as an empty list. The third stores the
 * caller's list as given, so it is null if null is passed.
 */
using System;
using System.Collections.Generic;

namespace DortaNix.Common.Exceptions
{
    public class ExportException : Exception
    {
        public ExportException(string message)
            : base(message)
        {
            this.SuccessResult = new List<object>();

        }
        public ExportException(string message, Exception inner)
            : base(message, inner)
        {

            this.SuccessResult = new List<object>();
        }

        public ExportException(string message, List<object> successResult)
            : base(message)
        {
            this.SuccessResult = successResult;


        }



        public List<object> SuccessResult { get; set; }

    }
}
