using System;
using System.Collections.Generic;
using System.IO;
using WeakPasswordTest.Models;
using WeakPasswordTest.SummaryReport;
using WeakPasswordTest.SummaryReport.Repositories;
using Xunit;

namespace WeakPasswordTest.Tests
{
    public class SummaryReportTests
    {
        [Fact]
        public void ReportShowsFiguresChartAndAccountsUnderTheirTitles()
        {
            var scan = new ScanResults
            {
                DomainName = "corp.example",
                ScanEndTime = new DateTime(2026, 12, 1, 10, 30, 0),
                AccountsCount = 3,
                WeaknessesCount = 4,
                Accounts = new List<AccountInfo>
                {
                    new AccountInfo { Name = "alice", HasWeakPassword = true, HasLMHash = true },
                    new AccountInfo { Name = "bob", HasWeakPassword = true, PasswordNeverExpires = true },
                    new AccountInfo { Name = "carol", HasClearTextPassword = true }
                }
            };

            var lines = Export(scan);

            Assert.Contains("Domain: corp.example", lines);
            Assert.Contains("Scan date and time: " + scan.ScanEndTime, lines);
            Assert.Contains("Accounts: 3", lines);
            Assert.Contains("Weaknesses: 4", lines);
            Assert.Contains("Weak password: 2", lines);
            Assert.Contains("Clear-text password: 1", lines);
            Assert.Contains("LM hashes: 1", lines);
            Assert.Contains("Password never expires: 1", lines);
            Assert.Contains("Non-unique password: 0", lines);
            Assert.Equal(new[] { "alice", "bob" }, After("Weak passwords", lines, 2));
            Assert.Equal(new[] { "alice" }, After("Accounts with LM hashes", lines, 1));
            Assert.Equal(new[] { "bob" }, After("Password never expires", lines, 1));
            Assert.Equal(new[] { "" }, After("Accounts with empty password", lines, 1));
        }

        [Fact]
        public void NullScanShowsZerosAndEmptyLists()
        {
            var lines = Export(null);

            Assert.Contains("Accounts: 0", lines);
            Assert.Contains("Weak password: 0", lines);
            Assert.Equal(new[] { "" }, After("Weak passwords", lines, 1));
        }

        private static List<string> Export(ScanResults scan)
        {
            var path = Path.GetTempFileName();
            try
            {
                new SummaryReportGenerator(new RepositorySummaryReport(scan)).Execute().ExportToText(path);
                return new List<string>(File.ReadAllLines(path));
            }
            finally
            {
                File.Delete(path);
            }
        }

        private static string[] After(string title, List<string> lines, int count)
        {
            return lines.GetRange(lines.IndexOf(title) + 1, count).ToArray();
        }
    }
}
