/*
 * Three lowercase call states; ToString returns ringing, inprogress or completed.
 */
namespace DortaNix.Common.Enumerator
{
    public enum PbxCallStatus
    {
        ringing = 1,
        inprogress = 2,
        completed = 3,
    }
}
