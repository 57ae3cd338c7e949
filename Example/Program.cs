using System;
using System.IO;
using Newtonsoft.Json;
using WeakPasswordTest.Branding;
using WeakPasswordTest.CallHome;
using WeakPasswordTest.CallHome.Models;
using WeakPasswordTest.Models;
using WeakPasswordTest.SummaryReport;
using WeakPasswordTest.SummaryReport.Repositories;

namespace WeakPasswordTest.Example
{
    /// <summary>
    /// Calls the three libraries as the using program would: product details and folders, the
    /// summary report of a scan read from JSON, and the call-home calls.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 4)
            {
                Console.WriteLine("Usage: mono Example.exe <scan.json> <report.txt> <call-home url> <licence key>");
                return 1;
            }

            var details = ProductDetails.Instance;
            Console.WriteLine("Publisher: " + details.Publisher);
            Console.WriteLine("Product: " + details.ProductName);
            Console.WriteLine("Version: " + details.GetProductVersion());
            var directories = ProductDirectories.Instance;
            Console.WriteLine("Data folder: " + directories.GetDataDir());
            Console.WriteLine("Debug logs folder: " + directories.GetDebugLogsDir());
            Console.WriteLine("Dictionaries folder: " + directories.GetDictionariesDir());
            Console.WriteLine("General folder: " + directories.GetGeneralDir());

            var scan = JsonConvert.DeserializeObject<ScanResults>(File.ReadAllText(args[0]));
            new SummaryReportGenerator(new RepositorySummaryReport(scan)).Execute().ExportToText(args[1]);
            Console.WriteLine("Report written to " + args[1]);

            var callHome = new CallHomeManager(new CallHomeSettingsModel
            {
                Url = args[2],
                License = new LicenseModel { Key = args[3] }
            });
            callHome.CommunicationError += (sender, e) => Console.WriteLine("Communication error: " + e.Message);
            Console.WriteLine("ValidateLicense: " + callHome.ValidateLicense());
            Console.WriteLine("SendReport: " + callHome.SendReport(new ScanReportModel
            {
                AccountsCount = scan.AccountsCount,
                Time = scan.ScanEndTime.ToString("s")
            }));
            Console.WriteLine("RemoveLicense: " + callHome.RemoveLicense());
            return 0;
        }
    }
}
