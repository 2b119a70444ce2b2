/*
 * Common base for log entries, holding a request id that defaults to zero.
 */
namespace DataAccess
{
    public class LoggingBase
    {
        long idRequest = 0;
        public long IdRequest
        {
            get { return idRequest; }
            set { idRequest = value; }
        }
    }
}
