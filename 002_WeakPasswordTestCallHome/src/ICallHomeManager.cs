/*
 * Defines three call-home operations on a license, each returning a boolean success flag.
 */
using Newtonsoft.Json;
using WeakPasswordTest.CallHome.Enums;
using WeakPasswordTest.CallHome.Models;

namespace WeakPasswordTest.CallHome
{
    public interface ICallHomeManager
    {
        bool ValidateLicense();
        bool SendReport(ScanReportModel report);
        bool RemoveLicense();
    }
}
