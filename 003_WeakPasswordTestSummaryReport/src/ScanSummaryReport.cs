using System;
using System.Collections.Generic;
using System.Linq;

using DevExpress.XtraCharts;
using DevExpress.XtraReports.UI;

using WeakPasswordTest.Models;
using WeakPasswordTest.SummaryReport.Models;
using WeakPasswordTest.SummaryReport.Properties;


namespace WeakPasswordTest.SummaryReport
{
	/// <summary>
	/// Lays out each SummaryReportModel row: the header figures, the distribution chart by weakness
	/// type, and each sub-report title followed by the names of its accounts.
	/// </summary>
	public class ScanSummaryReport : XtraReport
	{
		private readonly DetailBand detail = new DetailBand();

		public ScanSummaryReport()
		{
			Bands.Add( detail );
			detail.BeforePrint += Detail_BeforePrint;
		}

		private void Detail_BeforePrint( object sender, EventArgs e )
		{
			var row = (SummaryReportModel)GetCurrentRow();
			// Chart caption, sub-report title (none for clear-text passwords) and accounts of each weakness.
			var weaknesses = new[]
			{
				Tuple.Create( Resources.IDS_WeakPassword, Resources.IDS_SubReportTitleWeakPasswords, row.AccountsWithWeakPassword ),
				Tuple.Create( Resources.IDS_NonUniquePassword, Resources.IDS_SubReportTitleNonUniquePasswords, row.AccountsWithNonUniquePassword ),
				Tuple.Create( Resources.IDS_EmptyPassword, Resources.IDS_SubReportTitleAccountsWithEmptyPassword, row.AccountsWithEmptyPassword ),
				Tuple.Create( Resources.IDS_ClearTextPassword, (string)null, row.AccountsWithClearTextPassword ),
				Tuple.Create( Resources.IDS_PasswordNeverExpires, Resources.IDS_SubReportTitlePasswordNeverExpires, row.AccountsWithPasswordNeverExpire ),
				Tuple.Create( Resources.IDS_PasswordNotRequired, Resources.IDS_SubReportTitlePasswordNotRequired, row.AccountsWithPasswordNotRequired ),
				Tuple.Create( Resources.IDS_LMHashes, Resources.IDS_SubReportTitleAccountsWithLMHashes, row.AccountsWithLmHash ),
				Tuple.Create( Resources.IDS_AESKeysMissing, Resources.IDS_SubReportTitleAccountsWithAESKeysMissing, row.AccountsWithAESKeysMissing ),
				Tuple.Create( Resources.IDS_KerberosDESOnly, Resources.IDS_SubReportTitleAccountsWithDESOnlyEncryption, row.AccountsWithDesEncryptionOnly ),
				Tuple.Create( Resources.IDS_KerberosPreAuthenticationMissing, Resources.IDS_SubReportTitleAccountsWithPreAuthenticationMissing, row.AccountsWithPreAuthenticationMissing )
			};

			detail.Controls.Clear();
			detail.Controls.Add( new XRLabel { Text = "Domain: " + row.DomainName } );
			detail.Controls.Add( new XRLabel { Text = "Scan date and time: " + row.ScanDateTime } );
			detail.Controls.Add( new XRLabel { Text = "Accounts: " + row.AccountsCount } );
			detail.Controls.Add( new XRLabel { Text = "Weaknesses: " + row.WeaknessesCount } );

			var chartData = weaknesses.Select( w => new DistributionChartByWeaknessTypeModel { Caption = w.Item1, Value = w.Item3?.Count ?? 0 } );
			var series = new Series();
			series.Points.AddRange( chartData.Select( point => new SeriesPoint( point.Caption, point.Value ) ) );
			var chart = new XRChart();
			chart.Series.Add( series );
			detail.Controls.Add( chart );

			foreach( var weakness in weaknesses.Where( w => w.Item2 != null ) )
			{
				detail.Controls.Add( new XRLabel { Text = weakness.Item2 } );
				detail.Controls.Add( new XRLabel { Text = string.Join( Environment.NewLine, ( weakness.Item3 ?? new List<AccountInfo>() ).Select( a => a.Name ) ) } );
			}
		}
	}
}
