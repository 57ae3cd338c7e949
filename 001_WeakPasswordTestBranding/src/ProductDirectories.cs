/*
 * Builds the product's data-folder paths from a DataDir registry value, trying the native key
 * first and then the WOW6432Node key. Each subfolder method reads DataDir again and appends a
 * fixed folder name, or returns empty when DataDir is unset.
 */
namespace WeakPasswordTest.Branding
{
    public class ProductDirectories : IProductDirectories
    {
        private static ProductDirectories instance;

        private readonly string regKeyPathx86 = @"\SOFTWARE\QuadaVia\Weak Password Test";
        private readonly string regKeyPathx64 = @"\SOFTWARE\WOW6432Node\QuadaVia\Weak Password Test";

        private ProductDirectories()
        {
        }

        public static ProductDirectories Instance => instance ?? (instance = new ProductDirectories());

        public string GetDataDir()
        {
            // The WOW6432Node key is read only when the first key is absent, since GetValue
            // returns null only then; a present key without DataDir yields empty.
            var dataDir = Microsoft.Win32.Registry.GetValue(Microsoft.Win32.Registry.LocalMachine + regKeyPathx86, "DataDir", string.Empty) ??
                      Microsoft.Win32.Registry.GetValue(Microsoft.Win32.Registry.LocalMachine + regKeyPathx64, "DataDir", string.Empty);
            return dataDir?.ToString();
        }

        public string GetDebugLogsDir()
        {
            var dataDir = GetDataDir();
            // For DataDir X this gives X\DebugLogs\ with a trailing separator; a null or empty
            // DataDir gives an empty string, not null.
            return !string.IsNullOrEmpty(dataDir) ? dataDir + @"\DebugLogs\" : string.Empty;
        }

        public string GetDictionariesDir()
        {
            var dataDir = GetDataDir();
            return !string.IsNullOrEmpty(dataDir) ? dataDir + @"\Dictionaries\" : string.Empty;
        }

        public string GetGeneralDir()
        {
            var dataDir = GetDataDir();
            return !string.IsNullOrEmpty(dataDir) ? dataDir + @"\General\" : string.Empty;
        }
    }
}
