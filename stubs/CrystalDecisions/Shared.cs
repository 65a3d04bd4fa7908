// Stand-in for the Crystal Reports renderer, shared part: a plain stand-in with
// only the members frm_print calls. No .rpt file is read.
namespace CrystalDecisions.Shared
{
    public class TableLogOnInfo
    {
        public ConnectionInfo ConnectionInfo { get; set; } = new ConnectionInfo();
        public string TableName { get; set; } = "";
    }

    public class ConnectionInfo
    {
        public string ServerName { get; set; } = "";
    }
}
