using System.Collections.Generic;
using WeakPasswordTest.SummaryReport.Models;

namespace WeakPasswordTest.SummaryReport.Repositories
{
    /// <summary>
    /// Contract the summary report pulls its records from, one list per report run.
    /// </summary>
    public interface IRepositorySummaryReport
    {
        /// <summary> Returns the list of Summary Report records.
        /// </summary>
        IList<SummaryReportModel> GetDataSource();
    }
}
