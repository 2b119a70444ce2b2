/*
 * Saves one API request record with time, client, IP, outcome and notes, and returns its new id.
 * Any failure is logged and returns 0, so callers must treat 0 as "not recorded".
 */
using System;
using DortaNix.Common;

namespace DortaNix.Common.DataAssistance
{
  
    public class ApiHelper
    {
        public static long LogApiTransaction(string ipAddress, long idClient, bool success, string requestedMethod,
            string notes)
        {
            try
            {
                var apiTransaction = new BusinessObjects.ApiTransaction();
                apiTransaction.ApiTransDate = DateTime.UtcNow;
                apiTransaction.IdClient = idClient;
                apiTransaction.ApiTransRequestIP = ipAddress;
                apiTransaction.ApiTransSuccess = success;
                apiTransaction.ApiTransNotes = notes;
                apiTransaction.ApiTransRequest = requestedMethod;
                apiTransaction.Save();
                // The id is read after Save, which is when the stored record's key becomes
                // available.
                return apiTransaction.IdApiTransaction;
            }
            catch (Exception e)
            {
                e.Log();
                return 0;
            }
        }
    }
}
