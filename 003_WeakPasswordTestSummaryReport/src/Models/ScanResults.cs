using System;
using System.Collections.Generic;


namespace WeakPasswordTest.Models
{
	/// <summary>
	/// One password scan, as the scanning program fills it.
	/// </summary>
	public class ScanResults
	{
		public DateTime ScanEndTime { get; set; }
		public string DomainName { get; set; }
		public int AccountsCount { get; set; }
		public int WeaknessesCount { get; set; }
		public List<AccountInfo> Accounts { get; set; }
	}
}
