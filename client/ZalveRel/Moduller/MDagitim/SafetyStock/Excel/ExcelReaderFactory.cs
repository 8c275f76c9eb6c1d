/*
 * Adapts the ExcelDataReader library's OpenXml reader to the local IExcelDataReader: the stream
 * goes to the library's factory, and the wrapper forwards Read and Close.
 */
using System.IO;

namespace ZalveRel.Moduller.MDagitim.SafetyStock.Excel
{
    // ExcelDataReader 2.x's factory, over the served ExcelDataReader 3.6.0.
    public static class ExcelReaderFactory
    {
        public static IExcelDataReader CreateOpenXmlReader(Stream stream)
        {
            return new Okuyucu(ExcelDataReader.ExcelReaderFactory.CreateOpenXmlReader(stream));
        }

        private class Okuyucu : IExcelDataReader
        {
            private readonly ExcelDataReader.IExcelDataReader reader;

            public Okuyucu(ExcelDataReader.IExcelDataReader reader)
            {
                this.reader = reader;
            }

            public bool Read() => reader.Read();

            /// <summary>
            /// A cell's value comes back as its ToString text, and a null value gives null.
            /// </summary>
            public string GetString(int i) => reader.GetValue(i)?.ToString();

            public void Close() => reader.Close();
        }
    }
}
