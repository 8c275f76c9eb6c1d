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

        // A table with the same columns as GenericToDataTable and no rows: its column names are
        // renamed to headers by the caller.
        public DataTable GetColumnNames<T>(List<T> list)
        {
            DataTable dt = GenericToDataTable(new List<T>());
            foreach (DataColumn c in dt.Columns)
                c.Caption = c.ColumnName;
            return dt;
        }

        // Puts the named columns first, in the given order; names the table lacks are skipped.
        public DataTable SetColumnsOrder(DataTable dt, params string[] columnNames)
        {
            int i = 0;
            foreach (string ad in columnNames)
                if (dt.Columns.Contains(ad))
                    dt.Columns[ad].SetOrdinal(i++);
            return dt;
        }

        // Writes the rows of dt under the captions of basliklar (column by column) to an .xlsx file
        // the user picks, or to dosya when given.
        public void DataTableExportExcel(DataTable dt, DataTable basliklar, string dosya)
        {
            if (dosya == null)
            {
                SaveFileDialog sfd = new SaveFileDialog { Filter = "Excel (*.xlsx)|*.xlsx", FileName = dt.TableName };
                if (sfd.ShowDialog() != DialogResult.OK)
                    return;
                dosya = sfd.FileName;
            }
            Microsoft.Office.Interop.Excel._Application excel = new Microsoft.Office.Interop.Excel.Application();
            Microsoft.Office.Interop.Excel._Workbook workbook = excel.Workbooks.Add(Type.Missing);
            Microsoft.Office.Interop.Excel._Worksheet worksheet = (Microsoft.Office.Interop.Excel._Worksheet)workbook.ActiveSheet;
            for (int c = 0; c < dt.Columns.Count; c++)
            {
                worksheet.Cells[1, c + 1].Value2 = c < basliklar.Columns.Count ? basliklar.Columns[c].Caption : dt.Columns[c].ColumnName;
                for (int r = 0; r < dt.Rows.Count; r++)
                    worksheet.Cells[r + 2, c + 1].Value2 = dt.Rows[r][c] == DBNull.Value ? null : dt.Rows[r][c];
            }
            workbook.SaveAs(dosya, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            workbook.Close(Type.Missing, Type.Missing, Type.Missing);
            excel.Quit();
        }
    }
}
