using System;
using Microsoft.Win32;
using WeakPasswordTest.Branding;
using Xunit;

namespace WeakPasswordTest.Tests
{
    // Both classes read HKEY_LOCAL_MACHINE on every call; each test removes the key it wrote.
    public class BrandingTests : IDisposable
    {
        private const string KeyPath = @"SOFTWARE\QuadaVia\Weak Password Test";

        public BrandingTests()
        {
            Dispose();
        }

        public void Dispose()
        {
            Registry.LocalMachine.DeleteSubKeyTree(KeyPath, false);
        }

        [Fact]
        public void ProductDetailsReturnsRegistryValues()
        {
            using (var key = Registry.LocalMachine.CreateSubKey(KeyPath))
            {
                key.SetValue("Publisher", "Acme");
                key.SetValue("Product", "Password Audit");
                key.SetValue("Version", "2.1");
            }

            Assert.Equal("Acme", ProductDetails.Instance.Publisher);
            Assert.Equal("Password Audit", ProductDetails.Instance.ProductName);
            Assert.Equal("2.1", ProductDetails.Instance.GetProductVersion());
        }

        [Fact]
        public void ProductDetailsFallBackToBuiltInNamesWhenAbsentOrEmpty()
        {
            Assert.Equal("QuadaVia", ProductDetails.Instance.Publisher);
            Assert.Equal("Weak Password Test", ProductDetails.Instance.ProductName);

            using (var key = Registry.LocalMachine.CreateSubKey(KeyPath))
            {
                key.SetValue("Publisher", "");
            }

            Assert.Equal("QuadaVia", ProductDetails.Instance.Publisher);
            Assert.Equal("Weak Password Test", ProductDetails.Instance.ProductName);
        }

        [Fact]
        public void ProductFoldersAreBuiltFromDataDir()
        {
            using (var key = Registry.LocalMachine.CreateSubKey(KeyPath))
            {
                key.SetValue("DataDir", @"C:\Data");
            }

            var directories = ProductDirectories.Instance;
            Assert.Equal(@"C:\Data", directories.GetDataDir());
            Assert.Equal(@"C:\Data\DebugLogs\", directories.GetDebugLogsDir());
            Assert.Equal(@"C:\Data\Dictionaries\", directories.GetDictionariesDir());
            Assert.Equal(@"C:\Data\General\", directories.GetGeneralDir());
        }

        [Fact]
        public void ProductFoldersAreEmptyWithoutDataDir()
        {
            var directories = ProductDirectories.Instance;
            Assert.Equal(string.Empty, directories.GetDebugLogsDir());
            Assert.Equal(string.Empty, directories.GetDictionariesDir());
            Assert.Equal(string.Empty, directories.GetGeneralDir());
        }
    }
}
