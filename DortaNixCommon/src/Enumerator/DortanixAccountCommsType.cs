/*
 * Numbers twelve account communication types from 1 to 12 with no member at 0, so
 * default(DortanixAccountCommsType) is not a named type.
 */
namespace DortaNix.Common.Enumerator
{
    public enum DortanixAccountCommsType
    {
        WelcomeEmail = 1,
        TrialPeriodExpireWarning = 2,
        TrialPeriodExpired = 3,
        SuspendedWarning1 = 4,
        SuspendedWarning2 = 5,
        SuspendedWarningFinal = 6,
        Suspended = 7,
        CardAboutToBeCharged = 8,
        WelcomeEmail24hrs = 9,
        WelcomeEmail72hrs = 10,
        FullSignupComplete = 11,
        SuspendWithin48hrs = 12,
    }
}
