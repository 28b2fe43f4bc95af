// Stand-in for Crystal Reports (CrystalDecisions.Web), written from the project's calls.
// The viewer renders the report's data as plain HTML tables; it has no toolbar, so it raises
// none of its events itself.
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace CrystalDecisions.Web
{
    public enum PrintMode
    {
        Pdf,
        ActiveX
    }

    [ToolboxData("<{0}:CrystalReportViewer runat=\"server\"></{0}:CrystalReportViewer>")]
    public class CrystalReportViewer : WebControl
    {
        private readonly TableLogOnInfos logOnInfo = new TableLogOnInfos();

        public CrystalReportViewer() : base(HtmlTextWriterTag.Div)
        {
            EnableDrillDown = true;
        }

        public PrintMode PrintMode { get; set; }
        public bool EnableDrillDown { get; set; }
        public object ReportSource { get; set; }

        public TableLogOnInfos LogOnInfo
        {
            get { return logOnInfo; }
        }

        public event NavigateEventHandler Navigate;
        public event ZoomEventHandler ViewZoom;
        public event SearchEventHandler Search;

        protected override void RenderContents(HtmlTextWriter writer)
        {
            ReportDocument doc = ReportSource as ReportDocument;
            if (doc != null)
                writer.Write(ReportData.ToHtmlTables(doc));
        }
    }

    public delegate void NavigateEventHandler(object source, NavigateEventArgs e);
    public delegate void ZoomEventHandler(object source, ZoomEventArgs e);
    public delegate void SearchEventHandler(object source, SearchEventArgs e);

    public class NavigateEventArgs : EventArgs
    {
    }

    public class ZoomEventArgs : EventArgs
    {
    }

    public class SearchEventArgs : EventArgs
    {
    }
}
