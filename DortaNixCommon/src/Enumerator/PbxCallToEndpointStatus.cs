/*
 * Four call to endpoint states, including transfer from and transfer to.
 */
namespace DortaNix.Common.Enumerator
{
    public enum PbxCallToEndpointStatus
    {
        Active = 1,
        Completed = 2,
        TransferFrom = 3,
        TransferTo = 4
    }    
}
