using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ZalveRel.Moduller.Genel
{
    // Lists of wire objects as DataTables (a column per public property) and their export to an
    // .xlsx file: a header table names the columns by caption, a data table holds the rows.
    public class PeraTools
    {
        // The columns of T's public properties, without rows.
        public DataTable GetColumnNames<T>(List<T> list)
        {
            DataTable dt = new DataTable(typeof(T).Name);
            foreach (var p in typeof(T).GetProperties())
                dt.Columns.Add(p.Name);
            return dt;
        }

        // The columns of T's public properties and a row per item.
        public DataTable GenericToDataTable<T>(List<T> list)
        {
            DataTable dt = new DataTable(typeof(T).Name);
            var props = typeof(T).GetProperties();
            foreach (var p in props)
                dt.Columns.Add(p.Name, System.Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
            foreach (T item in list)
                dt.Rows.Add(props.Select(p => p.GetValue(item, null) ?? System.DBNull.Value).ToArray());
            return dt;
        }

        // The named columns first, in that order; the others follow as they were.
        public DataTable SetColumnsOrder(DataTable table, params string[] columnNames)
        {
            for (int i = 0; i < columnNames.Length; i++)
                table.Columns[columnNames[i]].SetOrdinal(i);
            return table;
        }

        // Writes the rows of data under the captions of header's columns to the file, or to one the
        // user picks when fileName is null.
        public void DataTableExportExcel(DataTable data, DataTable header, string fileName)
        {
            if (fileName == null)
            {
                SaveFileDialog sfd = new SaveFileDialog { Filter = "Excel files (*.xlsx)|*.xlsx" };
                if (sfd.ShowDialog() != DialogResult.OK)
                    return;
                fileName = sfd.FileName;
            }
            Microsoft.Office.Interop.Excel.Application excel = new Microsoft.Office.Interop.Excel.Application();
            Microsoft.Office.Interop.Excel.Workbook workbook = excel.Workbooks.Add();
            Microsoft.Office.Interop.Excel.Worksheet worksheet = workbook.ActiveSheet;
            for (int c = 0; c < header.Columns.Count; c++)
                worksheet.Cells[1, c + 1].Value2 = header.Columns[c].Caption;
            for (int r = 0; r < data.Rows.Count; r++)
                for (int c = 0; c < data.Columns.Count; c++)
                    worksheet.Cells[r + 2, c + 1].Value2 = data.Rows[r][c] == System.DBNull.Value ? null : data.Rows[r][c];
            workbook.SaveAs(fileName);
            workbook.Close();
            excel.Quit();
        }
    }
}
