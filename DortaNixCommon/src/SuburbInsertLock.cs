/*
 * Holds the monitor on Consts.SuburbInsertLock from construction until Dispose, waiting at most 60
 * seconds to enter. Dispose swallows the exception Exit throws when the calling thread does not
 * hold the monitor.
 */
using System;
using System.Threading;
using DortaNix.Common.Enumerator;
using DortaNix.Common.Logging;

namespace DortaNix.Common
{
    public class SuburbInsertLock : IDisposable
    {
        public SuburbInsertLock()
        {
            Monitor.TryEnter(Consts.SuburbInsertLock, TimeSpan.FromSeconds(60));
        }

        public void Dispose()
        {
            try
            {
                Monitor.Exit(Consts.SuburbInsertLock);
            }
            catch
            {

            }
        }
    }
}
