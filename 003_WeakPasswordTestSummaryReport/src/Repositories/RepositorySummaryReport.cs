using System.Collections.Generic;

using WeakPasswordTest.Models;
using WeakPasswordTest.SummaryReport.Models;


namespace WeakPasswordTest.SummaryReport.Repositories
{
	public class RepositorySummaryReport : IRepositorySummaryReport
	{
		private readonly ScanResults scanResults;


		/// <summary>
		/// scanResults is stored as given, with no null check; SummaryReportModel handles a null
		/// value.
		/// </summary>
		public RepositorySummaryReport( ScanResults scanResults )
		{
			this.scanResults = scanResults;
		}


		public IList<SummaryReportModel> GetDataSource()
		{
			// The report binds to a list, so the whole scan is wrapped as a single row; the list
			// always has exactly one element.
			return new List<SummaryReportModel>{ new SummaryReportModel( scanResults ) };
		}
	}
}
