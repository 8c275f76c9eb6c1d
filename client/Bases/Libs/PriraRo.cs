using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Bases.Libs
{
    // Table helpers of the screens: lists to DataTables, DataTables to the clipboard.
    public class PriraRo
    {
        // One column a public property of T (nullable types as their underlying type), one row an
        // item; a null value becomes DBNull.
        public DataTable GenericToDataTable<T>(List<T> list)
        {
            DataTable dt = new DataTable(typeof(T).Name);
            var props = typeof(T).GetProperties();
            foreach (var p in props)
                dt.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
            foreach (T item in list)
                dt.Rows.Add(props.Select(p => p.GetValue(item) ?? DBNull.Value).ToArray());
            return dt;
        }

        // Puts the table on the clipboard as tab-separated text with a header line, ready to paste
        // into a sheet.
        public void DataTableExportClipBoard(DataTable dt)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(string.Join("\t", dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
            foreach (DataRow r in dt.Rows)
                sb.AppendLine(string.Join("\t", r.ItemArray.Select(v => Convert.ToString(v))));
            Clipboard.SetText(sb.ToString());
        }
    }
}
