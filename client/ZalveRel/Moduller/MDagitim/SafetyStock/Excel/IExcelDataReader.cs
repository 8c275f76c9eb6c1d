namespace ZalveRel.Moduller.MDagitim.SafetyStock.Excel
{
    // The ExcelDataReader 2.x reader (namespace Excel) that SafetyStock_Rules reads a sheet with, row
    // by row. Kept under SafetyStock: a namespace Excel at the top would clash with the
    // `using Excel = Microsoft.Office.Interop.Excel` aliases of the other screens (CS0576).
    public interface IExcelDataReader
    {
        bool Read();
        // The cell's value as text (null for an empty cell), numbers included, as 2.x gave it.
        string GetString(int i);
        void Close();
    }
}
