/*
 * Declares how the data layer gets the current user's context: the user's time zone, culture,
 * client and user ids, and two read-only database selection values. The two delegates let callers
 * hand that context over, or check that it exists, without a fixed source. A second interface
 * declares the contract for running an export check on a consignment.
 */
using System;
using System.Data.SqlClient;
using System.Data.OleDb;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using System.Globalization;

namespace DataAccess
{
    public delegate IUserSecurityDto GetUserSecurityDto();
    public delegate bool GetIUserSecurityDtoExists();
    public interface IUserSecurityDto
    {
        System.TimeZoneInfo UserTimeZone { get; set; }
        CultureInfo Culture { get; set; }
        long IdClient { get; set; }
        long IdUser { get; set; }
        /// <summary>
        /// Read-only, so only the implementing class decides this value.
        /// </summary>
        int ClientBelongsToDatabaseGroup { get; }
        int UserForcedArchivedDatabase { get; }
    }

    public interface ILiveConsignmentEdiExportCheckHelper
    {
        void Execute(long idConsignment, bool withDelay);
        void Execute(BusinessObjects.Consignment con, bool withDelay);
    }
}
