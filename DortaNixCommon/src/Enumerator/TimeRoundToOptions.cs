namespace DortaNix.Common.Enumerator
{
    /// <summary>
    /// Steps a time span can be rounded to; the value is the step in minutes.
    /// </summary>
    public enum TimeRoundToOptions
    {
        RoundMinutes5 = 5
    }
}
