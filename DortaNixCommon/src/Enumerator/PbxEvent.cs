/*
 * Seven PBX event kinds numbered 1 to 7, from DialAnswer to StartApp.
 */
namespace DortaNix.Common.Enumerator
{
    public enum PbxEvent
    {
        DialAnswer = 1,
        DialAction = 2,
        DialRemoteSounds = 3,
        Hangup = 4,
        Transfer = 5,
        Redirect = 6,
        StartApp = 7,       
    }
}
