// Stand-in for Crystal Reports (CrystalDecisions.CrystalReports.Engine), written from the project's calls.
// Reads a report's data source into plain rows and renders them as text, CSV, HTML or a text-only PDF.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Web;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    internal static class ReportData
    {
        internal sealed class DataPart
        {
            public string Name;
            public string[] Columns;
            public List<string[]> Rows = new List<string[]>();
        }

        internal static bool IsNumber(object v)
        {
            return v is byte || v is short || v is int || v is long || v is float || v is double || v is decimal
                || v is sbyte || v is ushort || v is uint || v is ulong;
        }

        internal static List<DataPart> Read(object source)
        {
            List<DataPart> parts = new List<DataPart>();
            if (source == null)
                return parts;

            if (source is DataSet)
            {
                foreach (DataTable t in ((DataSet)source).Tables)
                    parts.Add(FromList(t.TableName, t.DefaultView));
                return parts;
            }
            if (source is IDataReader)
            {
                DataTable t = new DataTable("Table");
                t.Load((IDataReader)source);
                source = t;
            }
            if (source is DataTable)
            {
                parts.Add(FromList(((DataTable)source).TableName, ((DataTable)source).DefaultView));
                return parts;
            }
            if (source is IListSource)
                source = ((IListSource)source).GetList();
            if (source is IEnumerable && !(source is string))
            {
                ITypedList typed = source as ITypedList;
                parts.Add(FromList(typed != null ? typed.GetListName(null) : source.GetType().Name, (IEnumerable)source));
                return parts;
            }

            DataPart single = new DataPart { Name = "Value", Columns = new[] { "Value" } };
            single.Rows.Add(new[] { Format(source) });
            parts.Add(single);
            return parts;
        }

        private static DataPart FromList(string name, IEnumerable items)
        {
            List<object> rows = items.Cast<object>().ToList();
            DataPart part = new DataPart { Name = string.IsNullOrEmpty(name) ? "Table" : name };

            PropertyDescriptorCollection props = null;
            if (items is ITypedList)
                props = ((ITypedList)items).GetItemProperties(null);
            bool scalar = rows.Count > 0 && (rows[0] is string || rows[0].GetType().IsPrimitive || rows[0] is decimal || rows[0] is DateTime);
            if ((props == null || props.Count == 0) && rows.Count > 0 && !scalar)
                props = TypeDescriptor.GetProperties(rows[0]);

            if (props == null || props.Count == 0)
            {
                part.Columns = new[] { "Value" };
                foreach (object r in rows)
                    part.Rows.Add(new[] { Format(r) });
                return part;
            }

            part.Columns = props.Cast<PropertyDescriptor>().Select(p => p.DisplayName).ToArray();
            foreach (object r in rows)
                part.Rows.Add(props.Cast<PropertyDescriptor>().Select(p => Format(p.GetValue(r))).ToArray());
            return part;
        }

        private static string Format(object v)
        {
            if (v == null || v is DBNull)
                return string.Empty;
            return Convert.ToString(v, CultureInfo.CurrentCulture);
        }

        private static IEnumerable<string> ParameterLines(ReportDocument doc)
        {
            foreach (ParameterField f in doc.ParameterFields)
                yield return f.Name + ": " + Format(f.Value);
        }

        internal static string ToText(ReportDocument doc)
        {
            return string.Join("\r\n", TextLines(doc)) + "\r\n";
        }

        private static List<string> TextLines(ReportDocument doc)
        {
            List<string> lines = new List<string> { doc.Title };
            lines.AddRange(ParameterLines(doc));
            foreach (DataPart part in Read(doc.Data))
            {
                lines.Add(string.Empty);
                lines.Add(part.Name);
                int[] width = new int[part.Columns.Length];
                for (int i = 0; i < width.Length; i++)
                    width[i] = Math.Max(part.Columns[i].Length, part.Rows.Count == 0 ? 0 : part.Rows.Max(r => r[i].Length));
                lines.Add(string.Join(" | ", part.Columns.Select((c, i) => c.PadRight(width[i]))).TrimEnd());
                lines.Add(string.Join("-+-", width.Select(w => new string('-', w))));
                foreach (string[] row in part.Rows)
                    lines.Add(string.Join(" | ", row.Select((c, i) => c.PadRight(width[i]))).TrimEnd());
            }
            return lines;
        }

        internal static string ToCsv(ReportDocument doc)
        {
            StringBuilder sb = new StringBuilder();
            foreach (DataPart part in Read(doc.Data))
            {
                if (sb.Length > 0)
                    sb.Append("\r\n");
                sb.Append(string.Join(",", part.Columns.Select(Csv))).Append("\r\n");
                foreach (string[] row in part.Rows)
                    sb.Append(string.Join(",", row.Select(Csv))).Append("\r\n");
            }
            return sb.ToString();
        }

        private static string Csv(string s)
        {
            if (s.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0)
                return s;
            return "\"" + s.Replace("\"", "\"\"") + "\"";
        }

        // The tables of the report as HTML, used by the HTML export and by the viewer.
        internal static string ToHtmlTables(ReportDocument doc)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string p in ParameterLines(doc))
                sb.Append("<div>").Append(HttpUtility.HtmlEncode(p)).Append("</div>");
            foreach (DataPart part in Read(doc.Data))
            {
                sb.Append("<table border=\"1\" cellspacing=\"0\" cellpadding=\"2\"><caption>")
                  .Append(HttpUtility.HtmlEncode(part.Name)).Append("</caption><tr>");
                foreach (string c in part.Columns)
                    sb.Append("<th>").Append(HttpUtility.HtmlEncode(c)).Append("</th>");
                sb.Append("</tr>");
                foreach (string[] row in part.Rows)
                {
                    sb.Append("<tr>");
                    foreach (string c in row)
                        sb.Append("<td>").Append(HttpUtility.HtmlEncode(c)).Append("</td>");
                    sb.Append("</tr>");
                }
                sb.Append("</table>");
            }
            return sb.ToString();
        }

        internal static string ToHtml(ReportDocument doc)
        {
            string title = HttpUtility.HtmlEncode(doc.Title);
            return "<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>" + title + "</title></head><body><h3>"
                + title + "</h3>" + ToHtmlTables(doc) + "</body></html>";
        }

        // A text-only PDF: the text rendering in Courier, 60 lines to a page.
        internal static string ToPdf(ReportDocument doc)
        {
            const int perPage = 60;
            List<string> lines = TextLines(doc);
            List<List<string>> pages = new List<List<string>>();
            for (int i = 0; i < lines.Count; i += perPage)
                pages.Add(lines.Skip(i).Take(perPage).ToList());

            // objects: 1 catalog, 2 pages, 3 font, then a page and its content for each page
            List<string> objs = new List<string>();
            objs.Add("<< /Type /Catalog /Pages 2 0 R >>");
            objs.Add("<< /Type /Pages /Kids [" + string.Join(" ", pages.Select((p, i) => (4 + 2 * i) + " 0 R")) + "] /Count " + pages.Count + " >>");
            objs.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Courier >>");
            foreach (List<string> page in pages)
            {
                int n = objs.Count + 1;
                StringBuilder s = new StringBuilder("BT /F1 8 Tf 10 TL 30 810 Td\n");
                foreach (string l in page)
                    s.Append('(').Append(l.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") Tj T*\n");
                s.Append("ET");
                objs.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (n + 1) + " 0 R >>");
                objs.Add("<< /Length " + s.Length + " >>\nstream\n" + s + "\nendstream");
            }

            StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
            List<int> offsets = new List<int>();
            for (int i = 0; i < objs.Count; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objs[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objs.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (int o in offsets)
                pdf.Append(o.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objs.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return pdf.ToString();
        }
    }
}
