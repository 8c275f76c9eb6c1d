// Stands in for Microsoft Office Excel interop (a host program): Workbooks, the open workbooks.
// Add makes a new workbook with one sheet; Open reads an .xlsx file.
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    public class Workbooks
    {
        private readonly List<Workbook> acik = new List<Workbook>();

        public Workbook Add(object Template = null)
        {
            Workbook wb = new Workbook(new ClosedXML.Excel.XLWorkbook());
            wb.Worksheets.Add();
            acik.Add(wb);
            return wb;
        }

        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null,
            object Password = null, object WriteResPassword = null, object IgnoreReadOnlyRecommended = null,
            object Origin = null, object Delimiter = null, object Editable = null, object Notify = null,
            object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            Workbook wb = new Workbook(new ClosedXML.Excel.XLWorkbook(Filename));
            acik.Add(wb);
            return wb;
        }

        internal void CloseAll()
        {
            foreach (Workbook wb in acik)
                wb.Close();
            acik.Clear();
        }
    }
}
