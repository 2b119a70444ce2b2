using System;
using System.Threading;

namespace DortaNix.Common.DataAssistance
{
    /// <summary>
    /// Building a customer's freight report manifest is slow, so it is run on its own thread; Run
    /// returns straight away.
    /// </summary>
    public class CreateCheckFreightReportManifestThreadDto
    {
        private long idClient;
        private long customerIdClient;

        public void Run(long idClient, long customerIdClient)
        {
            this.idClient = idClient;
            this.customerIdClient = customerIdClient;
            Thread thread = new Thread(new ThreadStart(WorkerThreaded));
            thread.Start();
        }

        private void WorkerThreaded()
        {
            try
            {
                CustomerServiceTicketHelper.CreateCheckFreightReportManifest(idClient, customerIdClient);
            }
            catch (Exception ex)
            {
                ex.Log();
            }
        }
    }
}
