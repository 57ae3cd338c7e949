// Stand-in for DevExpress XtraReports, which no package registry here serves: only the members that
// this project calls. CreateDocument lays the report out, for each row of DataSource, as lines of
// text (each control's text; each chart point as its argument and value), and ExportToText writes
// those lines to a file. It renders nothing else.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DevExpress.XtraCharts;

namespace DevExpress.XtraReports.UI
{
    public class XRControl
    {
        public string Text { get; set; }

        public List<XRControl> Controls { get; } = new List<XRControl>();

        public event EventHandler BeforePrint;

        internal virtual IEnumerable<string> Print()
        {
            BeforePrint?.Invoke(this, EventArgs.Empty);
            var lines = Controls.SelectMany(control => control.Print()).ToList();
            if (Text != null)
            {
                lines.Insert(0, Text);
            }

            return lines;
        }
    }

    public class XRLabel : XRControl
    {
    }

    public class XRChart : XRControl
    {
        public List<Series> Series { get; } = new List<Series>();

        internal override IEnumerable<string> Print()
        {
            return base.Print().Concat(Series.SelectMany(series => series.Points)
                .Select(point => point.Argument + ": " + string.Join(", ", point.Values)));
        }
    }

    public class Band : XRControl
    {
    }

    public class DetailBand : Band
    {
    }

    public class XtraReport
    {
        private readonly List<string> document = new List<string>();
        private object currentRow;

        public object DataSource { get; set; }

        public List<Band> Bands { get; } = new List<Band>();

        public object GetCurrentRow()
        {
            return currentRow;
        }

        public void CreateDocument()
        {
            document.Clear();
            foreach (var row in (IEnumerable)DataSource ?? new object[0])
            {
                currentRow = row;
                document.AddRange(Bands.SelectMany(band => band.Print()));
            }
        }

        public void ExportToText(string path)
        {
            File.WriteAllLines(path, document);
        }
    }
}

namespace DevExpress.XtraCharts
{
    public class Series
    {
        public List<SeriesPoint> Points { get; } = new List<SeriesPoint>();
    }

    public class SeriesPoint
    {
        public SeriesPoint(object argument, params double[] values)
        {
            Argument = argument;
            Values = values;
        }

        public object Argument { get; }

        public double[] Values { get; }
    }
}
