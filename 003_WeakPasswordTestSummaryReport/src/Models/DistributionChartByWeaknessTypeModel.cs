namespace WeakPasswordTest.SummaryReport.Models
{
	/// <summary>
	/// One slice or bar of the weakness-type chart: Caption labels it, Value is its account count.
	/// </summary>
	public class DistributionChartByWeaknessTypeModel
	{
		public string Caption	{ get; set; }
		public string Color		{ get; set; }
		public int Value		{ get; set; }
	}
}
