/*
 * Queues one cloud print job record per requested copy for a given printer and file location,
 * either synchronously or on a thread-pool task. Each record is saved on its own with a status
 * pending the print server, the current user's id, a UTC creation time and a fresh GUID.
 */
using System;
using System.Threading.Tasks;
using BusinessObjects;
using EntitySpaces.Interfaces;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.Comminucations
{
    public class DortaNixServerPrintProxy
    {
        public Task<bool> SendPrintJobAsync(DortaNixPrintJobDto dto)
        {
            return Task.Run(() => SendPrintJob(dto));
        }

        public bool SendPrintJob(DortaNixPrintJobDto dto)
        {
            try
            {
                // Both ids must be positive; otherwise nothing is saved and false is returned.
                if (dto.IdCloudPrinter > 0 && dto.IdFileLocation > 0)
                {
                    while (dto.PrintCount > 0)
                    {
                        //queue the cloud print job
                        CloudPrintJob cloudPrintJob = new CloudPrintJob();
                        
                        if (dto.IdClient > 0)
                        {
                            cloudPrintJob.IdClient = dto.IdClient;
                        }

                        cloudPrintJob.CloudPrintJobStatus =
                            (int) CloudPrintJobStatus.PendingDortaNixPrintServer;
                        cloudPrintJob.CloudPrintJobCreatedDate = DateTime.UtcNow;
                        cloudPrintJob.CloudPrintJobCreatedIdUser = UserSecurityDto.GetCurrentUser().IdUser;
                        cloudPrintJob.IdFileLocation = dto.IdFileLocation;
                        cloudPrintJob.IdCloudPrinter = dto.IdCloudPrinter;
                        cloudPrintJob.CloudPrintJobUniqueIdentifier = Guid.NewGuid().ToString();
                        cloudPrintJob.Save();

                        // Decrementing the caller's PrintCount ends the loop and leaves it at zero
                        // on success; if a save throws, jobs already saved stay saved.
                        dto.PrintCount--;
                    }

                    return true;
                }
                
                return false;
            }
            catch (Exception exception)
            {
                exception.Log();
                return false;
            }
        }

    }
}
