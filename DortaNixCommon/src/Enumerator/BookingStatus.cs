namespace DortaNix.Common
{
    /// <summary>
    /// States of a pickup booking held on a device (ConsignmentOnDevice.Status); the numbers are
    /// those of ConsignmentOnDeviceStatus.
    /// </summary>
    public enum BookingStatus
    {
        Cancelled = 3,
        Completed = 6
    }
}
