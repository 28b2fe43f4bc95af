// Stand-in for Crystal Reports (CrystalDecisions.CrystalReports.Engine), written from the project's calls.
// Load remembers the layout path, SetDataSource keeps the data, Export writes a plain rendering of
// the data (text, CSV, HTML or a text-only PDF) to the chosen disk file.
using System;
using System.IO;
using System.Text;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument
    {
        private readonly Database database = new Database();
        private readonly Subreports subreports = new Subreports();
        private readonly DataSourceConnections connections = new DataSourceConnections();
        private readonly ParameterFields parameterFields = new ParameterFields();
        private readonly ExportOptions exportOptions = new ExportOptions();

        public string FilePath { get; private set; }
        internal object DataSource { get; private set; }

        // the data source given, else the rows of the layout's stored procedure (run once)
        internal object Data
        {
            get { return DataSource ?? (DataSource = ReportLayout.Run(this)); }
        }

        public Database Database { get { return database; } }
        public Subreports Subreports { get { return subreports; } }
        public DataSourceConnections DataSourceConnections { get { return connections; } }
        public ParameterFields ParameterFields { get { return parameterFields; } }
        public ExportOptions ExportOptions { get { return exportOptions; } }

        // drops the loaded layout and its rows
        public void Close()
        {
            FilePath = null;
            DataSource = null;
        }

        public void Dispose()
        {
            Close();
        }

        public void Load(string filename)
        {
            if (!File.Exists(filename))
                throw new FileNotFoundException("Report file not found.", filename);
            FilePath = filename;
            ReportLayout.Read(this, filename);
        }

        public void SetDataSource(object dataSource)
        {
            DataSource = dataSource;
            database.Tables.Clear();
            foreach (ReportData.DataPart part in ReportData.Read(dataSource))
                database.Tables.Add(new Table(part.Name));
        }

        public void SetParameterValue(string name, object val)
        {
            ParameterField field = parameterFields[name];
            if (field == null)
            {
                field = new ParameterField { Name = name };
                parameterFields.Add(field);
            }
            field.ParameterValueType = val is DateTime ? ParameterValueKind.DateParameter
                : ReportData.IsNumber(val) ? ParameterValueKind.NumberParameter
                : ParameterValueKind.StringParameter;
            field.Value = val;
        }

        internal string Title
        {
            get { return FilePath == null ? string.Empty : Path.GetFileNameWithoutExtension(FilePath); }
        }

        public void Export()
        {
            if (exportOptions.ExportDestinationType != ExportDestinationType.DiskFile)
                throw new InvalidOperationException("Export destination is not set.");

            DiskFileDestinationOptions disk = exportOptions.DestinationOptions as DiskFileDestinationOptions;
            string file = disk == null ? null : disk.DiskFileName;

            switch (exportOptions.ExportFormatType)
            {
                case ExportFormatType.HTML32:
                case ExportFormatType.HTML40:
                    // HTML goes to <base folder>/<report name>/<file name> when HTML options are given
                    HTMLFormatOptions html = exportOptions.FormatOptions as HTMLFormatOptions;
                    if (html != null)
                        file = Path.Combine(Path.Combine(html.HTMLBaseFolderName, Title), html.HTMLFileName);
                    Write(file, ReportData.ToHtml(this), Encoding.UTF8);
                    break;
                case ExportFormatType.Excel:
                    Write(file, ReportData.ToCsv(this), Encoding.UTF8);
                    break;
                case ExportFormatType.PortableDocFormat:
                    Write(file, ReportData.ToPdf(this), Encoding.GetEncoding("iso-8859-1"));
                    break;
                default:
                    Write(file, ReportData.ToText(this), Encoding.UTF8);
                    break;
            }
        }

        private static void Write(string file, string content, Encoding encoding)
        {
            if (string.IsNullOrEmpty(file))
                throw new InvalidOperationException("Export file name is not set.");
            string dir = Path.GetDirectoryName(file);
            if (!string.IsNullOrEmpty(dir))
                Directory.CreateDirectory(dir);
            File.WriteAllText(file, content, encoding);
        }
    }
}
