#region


using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;

#endregion

namespace DortaNix.Common.DataAssistance {
    /// <summary>
    ///     Helper class for BusinessObjects.Printer.
    /// </summary>
    public class PrinterHelper {
        #region Constructor

        /// <summary>
        ///     Constructor.
        /// </summary>
        public PrinterHelper() {
            // Do nothing.
        }

        #endregion
    }
}
