// Stand-in for Crystal Reports (CrystalDecisions.CrystalReports.Engine), written from the project's calls.
// Its tables are those of the text layout (ReportLayout) or of the data source given to the report.
using System.Collections.ObjectModel;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class Database
    {
        private readonly Tables tables = new Tables();

        public Tables Tables
        {
            get { return tables; }
        }
    }

    public class Tables : Collection<Table>
    {
    }

    public class Table
    {
        internal Table(string name)
        {
            Name = name;
            Location = name;
        }

        public string Name { get; private set; }
        public string Location { get; set; }
        internal TableLogOnInfo LogOnInfo { get; private set; }

        public void ApplyLogOnInfo(TableLogOnInfo logOnInfo)
        {
            LogOnInfo = logOnInfo;
        }
    }

    public class Subreports : Collection<ReportDocument>
    {
    }

    public class DataSourceConnections : Collection<IConnectionInfo>
    {
    }
}
