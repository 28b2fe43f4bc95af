using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace HelperLib.Data
{
    /// <summary>
    /// A light DataTable: columns, rows kept in a List, lookup by PrimaryKey, selection by
    /// predicates, and conversion to DataTable or JSON. Binds as a list of its rows.
    /// </summary>
    [Serializable]
    public class LiteTable : IListSource
    {
        private readonly List<LiteColumn> columnList = new List<LiteColumn>();
        private readonly LiteColumnCollection columns;
        private readonly LiteRowCollection rows;
        [NonSerialized]
        private LiteView defaultView;

        public LiteTable()
        {
            columns = new LiteColumnCollection(this, columnList);
            rows = new LiteRowCollection(this);
        }

        public LiteTable(string tableName)
            : this()
        {
            TableName = tableName;
        }

        public string TableName { get; set; }

        public LiteColumnCollection Columns
        {
            get { return columns; }
        }

        public LiteRowCollection Rows
        {
            get { return rows; }
        }

        public LiteColumn[] PrimaryKey { get; set; }

        public LiteView DefaultView
        {
            get { return defaultView ?? (defaultView = new LiteView(this)); }
        }

        /// <summary>
        /// A new row with this table's columns; it is not in Rows until added.
        /// </summary>
        public LiteRow NewRow()
        {
            return new LiteRow(this);
        }

        public List<LiteRow> Select(Func<LiteRow, bool> where)
        {
            List<LiteRow> list = new List<LiteRow>();
            foreach (LiteRow row in rows)
                if (where(row))
                    list.Add(row);
            return list;
        }

        /// <summary>
        /// The first row that matches, or null.
        /// </summary>
        public LiteRow SelectFirst(Func<LiteRow, bool> where)
        {
            foreach (LiteRow row in rows)
                if (where(row))
                    return row;
            return null;
        }

        public double Sum(Func<LiteRow, double> value)
        {
            double sum = 0;
            foreach (LiteRow row in rows)
                sum += value(row);
            return sum;
        }

        public double Sum(Func<LiteRow, double> value, Func<LiteRow, bool> where)
        {
            double sum = 0;
            foreach (LiteRow row in rows)
                if (where(row))
                    sum += value(row);
            return sum;
        }

        public DataTable ToDataTable()
        {
            DataTable dt = new DataTable(TableName ?? string.Empty);
            for (int i = 0; i < columns.Count; i++)
                dt.Columns.Add(columns[i].ColumnName, columns[i].DataType ?? typeof(object));

            dt.BeginLoadData();
            foreach (LiteRow row in rows)
            {
                DataRow dr = dt.NewRow();
                for (int i = 0; i < columns.Count; i++)
                    dr[i] = row[i] ?? DBNull.Value;
                dt.Rows.Add(dr);
            }
            dt.EndLoadData();

            if (PrimaryKey != null && PrimaryKey.Length > 0)
            {
                DataColumn[] pk = new DataColumn[PrimaryKey.Length];
                for (int i = 0; i < pk.Length; i++)
                    pk[i] = dt.Columns[PrimaryKey[i].ColumnName];
                dt.PrimaryKey = pk;
            }
            return dt;
        }

        /// <summary>
        /// The rows as JSON ({"data": [...]}), limited to the given columns ('|' separated; blank = all).
        /// </summary>
        public string ToJSON(string columns)
        {
            return DataHelper.JsonSerialize(this, columns ?? string.Empty, string.Empty, string.Empty, false, false);
        }

        internal PropertyDescriptorCollection GetPropertyDescriptors()
        {
            PropertyDescriptor[] props = new PropertyDescriptor[columns.Count];
            for (int i = 0; i < props.Length; i++)
                props[i] = new LiteColumnPropertyDescriptor(columns[i]);
            return new PropertyDescriptorCollection(props);
        }

        bool IListSource.ContainsListCollection
        {
            get { return false; }
        }

        IList IListSource.GetList()
        {
            return rows;
        }
    }
}
