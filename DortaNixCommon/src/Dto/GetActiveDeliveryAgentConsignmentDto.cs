/*
 * Returns two ids from an active delivery agent consignment lookup; both are 0 until set.
 */
namespace DortaNix.Common.Dto
{
    public class GetActiveDeliveryAgentConsignmentDto
    {
        public GetActiveDeliveryAgentConsignmentDto()
        {
            IdConResult=0;
            IdConClientResult=0;
        }
        public long IdConResult { get; set; }
        public long IdConClientResult { get; set; }
    }
}
