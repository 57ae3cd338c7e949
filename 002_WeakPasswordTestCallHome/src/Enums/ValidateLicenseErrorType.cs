/*
 * Declares four license validation outcomes, with None as the default value.
 */
namespace WeakPasswordTest.CallHome.Enums
{
    public enum ValidateLicenseErrorType
    {
        None,
        Valid,
        Invalid,
        Error
    }
}
