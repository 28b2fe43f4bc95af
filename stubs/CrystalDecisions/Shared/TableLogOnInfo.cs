// Stand-in for Crystal Reports (CrystalDecisions.Shared), written from the project's calls.
using System.Collections.ObjectModel;

namespace CrystalDecisions.Shared
{
    public class ConnectionInfo
    {
        public string ServerName { get; set; }
        public string DatabaseName { get; set; }
        public string UserID { get; set; }
        public string Password { get; set; }
        public bool IntegratedSecurity { get; set; }
    }

    public class TableLogOnInfo
    {
        public TableLogOnInfo()
        {
            ConnectionInfo = new ConnectionInfo();
        }

        public ConnectionInfo ConnectionInfo { get; set; }
    }

    public class TableLogOnInfos : Collection<TableLogOnInfo>
    {
    }

    public interface IConnectionInfo
    {
        void SetConnection(string server, string database, string user, string password);
    }
}
