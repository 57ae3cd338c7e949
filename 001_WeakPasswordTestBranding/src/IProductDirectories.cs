/*
 * Declares lookups for the data, debug-log and dictionary directory paths.
 */
namespace WeakPasswordTest.Branding
{
    public interface IProductDirectories
    {
        string GetDataDir();
        string GetDebugLogsDir();
        string GetDictionariesDir();
    }
}
