using System;

namespace DortaNix.Common.Enumerator
{
    /// <summary>
    /// Selects which database group an application connects to at startup.
    /// </summary>
    public enum ApplicationStartup
    {
        /// <summary>
        /// Services Database 1 Group 1
        /// </summary>
        Services = 1,

        /// <summary>
        /// Web Portal Databases
        /// </summary>
        Webportal = 2,

        /// <summary>
        /// Reporting Databases
        /// </summary>
        Reports = 3,

        /// <summary>
        /// Value 4 is kept so later values keep their numbers.
        /// </summary>
        BackupServerNotUsed = 4,

        /// <summary>
        /// For console applications
        /// </summary>
        ConsoleApp = 5,

        /// <summary>
        /// Services Database Group 2
        /// </summary>
        ServicesDatabaseGroup2 = 6,

        /// <summary>
        /// Console Application Database Group 2
        /// </summary>
        ConsoleAppDatabaseGroup2 = 7
    }
}
