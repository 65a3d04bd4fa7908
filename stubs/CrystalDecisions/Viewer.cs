// Stand-in for the Crystal Reports renderer, viewer part: a plain stand-in with
// only the members frm_print sets or calls. No .rpt file is read; the viewer shows as text the
// report file, selection formula and parameters of its report source.
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : UserControl
    {
        private readonly TextBox _text = new TextBox();
        private object _reportSource;
        private int _zoom = 100;

        public CrystalReportViewer()
        {
            _text.Multiline = true;
            _text.ReadOnly = true;
            _text.Dock = DockStyle.Fill;
            Controls.Add(_text);
        }

        public int ActiveViewIndex { get; set; }
        public bool DisplayGroupTree { get; set; }
        public bool DisplayStatusBar { get; set; }
        public string SelectionFormula { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool ShowGroupTreeButton { get; set; }
        public bool ShowRefreshButton { get; set; }
        public string ViewTimeSelectionFormula { get; set; }

        public object ReportSource
        {
            get { return _reportSource; }
            set
            {
                _reportSource = value;
                ShowReport();
            }
        }

        public void Zoom(int zoomLevel)
        {
            _zoom = zoomLevel;
            ShowReport();
        }

        private void ShowReport()
        {
            ReportDocument report = _reportSource as ReportDocument;
            _text.Text = report == null ? "" : report.Description + "\r\nZoom: " + _zoom;
        }
    }

    public class PageView : Control
    {
    }
}
