// Stand-in for Microsoft.Reporting.WinForms (the report viewer), which no package registry serves.
// It holds only the members the forms use, keeps the report's data sources and renders nothing.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public enum ZoomMode
    {
        Percent,
        PageWidth,
        FullPage
    }

    public class ReportDataSource
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class LocalReport
    {
        public IList<ReportDataSource> DataSources { get; } = new List<ReportDataSource>();
        public string ReportEmbeddedResource { get; set; }
    }

    public class ReportViewer : Control
    {
        public LocalReport LocalReport { get; } = new LocalReport();
        public ZoomMode ZoomMode { get; set; }
    }
}
