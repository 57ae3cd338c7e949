/*
 * Fetches a data source from the injected repository, binds it to a new ScanSummaryReport and
 * builds its pages before returning it.
 */
using WeakPasswordTest.SummaryReport.Repositories;

namespace WeakPasswordTest.SummaryReport
{
    public class SummaryReportGenerator
    {
        private readonly IRepositorySummaryReport repository;

        public SummaryReportGenerator(IRepositorySummaryReport repository)
        {
            this.repository = repository;
        }
        public DevExpress.XtraReports.UI.XtraReport Execute()
        {
            var dataSource = repository.GetDataSource();
            var mainReport = new ScanSummaryReport
            {
                DataSource = dataSource
            };
            // Builds the pages here, so callers get an already rendered report.
            mainReport.CreateDocument();
            return mainReport;
        }
    }
}
