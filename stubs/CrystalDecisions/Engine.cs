// Stand-in for the Crystal Reports renderer, engine part: a plain stand-in with
// only the members frm_print calls. No .rpt file is read; a report keeps its file name,
// selection formula, parameters and printer, and printing writes one line on standard output.
using System;
using System.Collections.Generic;
using System.Linq;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument
    {
        private readonly Dictionary<string, object> _parameters = new Dictionary<string, object>();
        private string _fileName = "";

        public Database Database { get; } = new Database();
        public Subreports Subreports { get; } = new Subreports();
        public PrintOptions PrintOptions { get; } = new PrintOptions();
        public string RecordSelectionFormula { get; set; } = "";

        public void Load(string fileName)
        {
            _fileName = fileName;
        }

        public void SetParameterValue(string name, object value)
        {
            _parameters[name] = value;
        }

        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            Console.WriteLine("PrintToPrinter report={0} printer={1} copies={2} collated={3} pages={4}-{5} selection={6} parameters={7}",
                _fileName, PrintOptions.PrinterName, nCopies, collated, startPageN, endPageN, RecordSelectionFormula, Parameters);
        }

        /// <summary>
        /// What the viewer shows: report file, selection formula and parameters, one a line.
        /// </summary>
        internal string Description
        {
            get { return string.Format("Report: {0}\r\nSelection: {1}\r\nParameters: {2}", _fileName, RecordSelectionFormula, Parameters); }
        }

        private string Parameters
        {
            get { return string.Join(", ", _parameters.Select(p => p.Key + "=" + p.Value)); }
        }
    }

    public class Database
    {
        public Tables Tables { get; } = new Tables();
    }

    public class Tables : List<Table>
    {
    }

    public class Subreports : List<ReportDocument>
    {
    }

    public class PrintOptions
    {
        public string PrinterName { get; set; } = "";
    }

    public class Table
    {
        public CrystalDecisions.Shared.TableLogOnInfo LogOnInfo { get; private set; } = new CrystalDecisions.Shared.TableLogOnInfo();
        public string Location { get; set; } = "";

        public void ApplyLogOnInfo(CrystalDecisions.Shared.TableLogOnInfo logOnInfo)
        {
            LogOnInfo = logOnInfo;
        }
    }
}
