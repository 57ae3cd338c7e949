using System;
using System.Collections.Generic;

using WeakPasswordTest.Models;


namespace WeakPasswordTest.SummaryReport.Models
{
	public class SummaryReportModel
	{
		private ScanResults scanResults;

		public SummaryReportModel( ScanResults scanResults )
		{
			this.scanResults = scanResults;
		}

		public ScanResults ScanResults
		{
			get { return scanResults; }
		}

		public DateTime ScanDateTime
		{
			// With no scan, DateTime.MinValue stands in for the time and the counts below fall
			// back to zero.
			get { return ScanResults?.ScanEndTime ?? DateTime.MinValue; }
		}

		public string DomainName
		{
			get { return ScanResults?.DomainName; }
		}

		public int AccountsCount
		{
			get { return ScanResults?.AccountsCount ?? 0; }
		}

		public int WeaknessesCount
		{
			get { return ScanResults?.WeaknessesCount ?? 0; }
		}

		public List<AccountInfo> AccountsWithWeakPassword
		{
			// When ScanResults is null this returns null rather than an empty list; if ScanResults
			// is set but Accounts is null, FindAll throws. The same applies to every list below.
			get { return ScanResults?.Accounts.FindAll( p => p.HasWeakPassword ); }
		}

		public List<AccountInfo> AccountsWithNonUniquePassword
		{
			get { return ScanResults?.Accounts.FindAll( p => p.HasNonUniquePassword ); }
		}

		public List<AccountInfo> AccountsWithEmptyPassword
		{
			get { return ScanResults?.Accounts.FindAll( p => p.HasEmptyPassword ); }
		}

		public List<AccountInfo> AccountsWithClearTextPassword
		{
			get { return ScanResults?.Accounts.FindAll( p => p.HasClearTextPassword ); }
		}

		public List<AccountInfo> AccountsWithPasswordNeverExpire
		{
			get { return ScanResults?.Accounts.FindAll( p => p.PasswordNeverExpires ); }
		}

		public List<AccountInfo> AccountsWithPasswordNotRequired
		{
			get { return ScanResults?.Accounts.FindAll( p => p.PasswordNotRequired ); }
		}

		public List<AccountInfo> AccountsWithLmHash
		{
			get { return ScanResults?.Accounts.FindAll( p => p.HasLMHash ); }
		}

		public List<AccountInfo> AccountsWithAESKeysMissing
		{
			get { return ScanResults?.Accounts.FindAll( p => p.AESKeysMissing ); }
		}

		public List<AccountInfo> AccountsWithDesEncryptionOnly
		{
			get { return ScanResults?.Accounts.FindAll( p => p.DesEncryptionOnly ); }
		}

		public List<AccountInfo> AccountsWithPreAuthenticationMissing
		{
			get { return ScanResults?.Accounts.FindAll( p => p.PreAuthNotRequired ); }
		}
	}
}
