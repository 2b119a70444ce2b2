/*
 * Runs ConsignmentHelper.UpdateUserRouteExpectedArrivalTimes for one client, user and consignment
 * on a new thread, so Run returns without waiting for the update.
 */
namespace DortaNix.Common.Dto
{
    using System;
    using DortaNix.Common.DataAssistance;
    using System.Threading;

    /// <summary>
    /// Updating expected arrival times is slow, so it is run on its own thread.
    /// </summary>
    public class UpdateEtaThreaded
    {
        public UpdateEtaThreaded(long idClient, long idUser, long idConsignment)
        {
            this.idClient = idClient;
            this.idUser = idUser;
            this.idConsignment = idConsignment;
        }

        private long idClient { get; set; }
        private long idUser { get; set; }
        private long idConsignment { get; set; }

        public void Run()
        {
            // Each Run call starts another thread and nothing joins it, so callers get no result
            // or completion signal.
            var t1 = new Thread(new ThreadStart(this.WorkerThreaded));
            t1.Start();
        }

        private void WorkerThreaded()
        {
            try
            {
                ConsignmentHelper.UpdateUserRouteExpectedArrivalTimes(idClient, idUser, idConsignment);
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed because an unhandled exception on this
                // thread would end the process.
                ex.Log();
            }
        }
    }
}
