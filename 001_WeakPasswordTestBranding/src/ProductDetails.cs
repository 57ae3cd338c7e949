/*
 * Reads the publisher, product name and version from the product's HKEY_LOCAL_MACHINE registry
 * key, with fixed fallbacks for publisher and name. One lazily created instance serves callers,
 * and each property access reads the registry again.
 */
namespace WeakPasswordTest.Branding
{
    public class ProductDetails : IProductDetails
    {
        /// <summary>
        /// Joined to Registry.LocalMachine, which prints as HKEY_LOCAL_MACHINE, to form the full
        /// key name GetValue expects.
        /// </summary>
        public const string RegistryKeyPath = @"\SOFTWARE\QuadaVia\Weak Password Test";
        private static ProductDetails instance;

        private ProductDetails()
        {
        }

        public static ProductDetails Instance => instance ?? (instance = new ProductDetails());

        public string ProductName => GetProductName();

        public string Publisher => GetPublisher();

        public string GetPublisher()
        {
            // A missing key gives null and a missing value gives the empty default; both fall
            // through to the fixed publisher.
            var publisher = Microsoft.Win32.Registry.GetValue(Microsoft.Win32.Registry.LocalMachine + RegistryKeyPath,
                "Publisher", string.Empty)?.ToString();
            if (!string.IsNullOrEmpty(publisher))
            {
                return publisher;
            }


            return "QuadaVia";
        }

        public string GetProductName()
        {
            var productName = Microsoft.Win32.Registry
                .GetValue(Microsoft.Win32.Registry.LocalMachine + RegistryKeyPath, "Product", string.Empty)
                ?.ToString();
            if (!string.IsNullOrEmpty(productName))
            {
                return productName;
            }

            return "Weak Password Test";
        }


        /// <summary>
        /// No fallback here: returns null if the key is missing, and empty if only Version is
        /// missing.
        /// </summary>
        public string GetProductVersion()
        {
            return Microsoft.Win32.Registry.GetValue(Microsoft.Win32.Registry.LocalMachine + RegistryKeyPath,
                "Version", string.Empty)?.ToString();
        }
    }
}
