// Stands in for SwiftExcel (not served): ExcelWriter writes a real .xlsx through ClosedXML.
using System;
using ClosedXML.Excel;

namespace SwiftExcel
{
    public class Sheet
    {
        public string Name { get; set; }
    }

    public class ExcelWriter : IDisposable
    {
        readonly string path;
        readonly XLWorkbook book = new XLWorkbook();
        readonly IXLWorksheet sheet;

        public ExcelWriter(string filePath, Sheet sheet = null)
        {
            path = filePath;
            string name = string.IsNullOrEmpty(sheet?.Name) ? "Sheet1" : sheet.Name;
            this.sheet = book.AddWorksheet(name.Length > 31 ? name.Substring(0, 31) : name);
        }

        /// <summary>Writes a value at a column and row, both counted from 1.</summary>
        public void Write(string value, int col, int row) => sheet.Cell(row, col).Value = value;

        public void Dispose()
        {
            book.SaveAs(path);
            book.Dispose();
        }
    }
}
