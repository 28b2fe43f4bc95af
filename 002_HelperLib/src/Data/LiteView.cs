using System;

namespace HelperLib.Data
{
    /// <summary>
    /// A filtered view of a LiteTable. RowFilter is a predicate; ToTable copies the rows that pass.
    /// </summary>
    public class LiteView
    {
        private readonly LiteTable table;

        internal LiteView(LiteTable table)
        {
            this.table = table;
        }

        public LiteTable Table
        {
            get { return table; }
        }

        public Func<LiteRow, bool> RowFilter { get; set; }

        public LiteTable ToTable()
        {
            LiteTable copy = new LiteTable(table.TableName);
            for (int i = 0; i < table.Columns.Count; i++)
                copy.Columns.Add(new LiteColumn(table.Columns[i].ColumnName) { DataType = table.Columns[i].DataType });

            foreach (LiteRow row in table.Rows)
            {
                if (RowFilter != null && !RowFilter(row))
                    continue;
                LiteRow newRow = copy.NewRow();
                for (int i = 0; i < table.Columns.Count; i++)
                    newRow[i] = row[i];
                copy.Rows.Add(newRow);
            }
            return copy;
        }
    }
}
