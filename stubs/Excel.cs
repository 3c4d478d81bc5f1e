// Stand-in for Excel's interop library (Microsoft.Office.Interop.Excel). The interop assembly is
// not served by NuGet, and Excel, the program it drives, cannot run here. This holds only the
// types and members that FormShow's Excel export calls: it keeps each sheet's cells in memory, and
// SaveAs writes a real .xlsx through the NuGet package MiniExcel. Formatting settings are held,
// not applied.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using MiniExcelLibs;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlVAlign { xlVAlignCenter }

    public enum XlSaveAsAccessMode { xlNoChange }

    public class Application
    {
        public bool Visible { get; set; }
        public Workbooks Workbooks { get; } = new Workbooks();

        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        public Workbook Add(object Template)
        {
            return new Workbook();
        }
    }

    public class Workbook
    {
        public Sheets Worksheets { get; } = new Sheets();
        public Sheets Sheets { get { return Worksheets; } }

        /// <summary>
        /// Writes the sheets in tab order, each cell at its own row and column. Only the file name
        /// is used; the other arguments keep their defaults.
        /// </summary>
        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            Dictionary<string, object> sheets = new Dictionary<string, object>();
            for (int i = 1; i <= Worksheets.Count; i++)
            {
                sheets.Add(Worksheets[i].Name, Worksheets[i].Cells.Rows());
            }
            MiniExcel.SaveAs((string)Filename, sheets, printHeader: false, overwriteFile: true);
        }

        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
        }
    }

    /// <summary>
    /// The sheets of a workbook, 1-based, in tab order. A new workbook holds one sheet, which is
    /// active.
    /// </summary>
    public class Sheets
    {
        private readonly List<Worksheet> sheets = new List<Worksheet> { new Worksheet { Name = "Sheet1" } };
        private Worksheet active;

        public Sheets()
        {
            active = sheets[0];
        }

        internal int Count { get { return sheets.Count; } }

        public Worksheet this[int Index] { get { return sheets[Index - 1]; } }

        /// <summary>
        /// Puts a new sheet in front of the active one and makes it active.
        /// </summary>
        public object Add(object Before, object After, object Count, object Type)
        {
            Worksheet sheet = new Worksheet { Name = "Sheet" + (sheets.Count + 1) };
            sheets.Insert(sheets.IndexOf(active), sheet);
            active = sheet;
            return sheet;
        }
    }

    public class Worksheet
    {
        public string Name { get; set; }
        public Range Cells { get; }
        public Range Columns { get; }
        public Range Range { get { return Cells; } }

        public Worksheet()
        {
            Dictionary<(int Row, int Column), object> cells = new Dictionary<(int Row, int Column), object>();
            Cells = new Range(cells);
            Columns = new Range(cells);
        }
    }

    /// <summary>
    /// Cells of one sheet. The indexer takes a row number and a column number or letters, or a
    /// cell address such as "H5" with Missing as the second argument.
    /// </summary>
    public class Range
    {
        private readonly Dictionary<(int Row, int Column), object> cells;

        internal Range(Dictionary<(int Row, int Column), object> cells)
        {
            this.cells = cells;
        }

        public object NumberFormat { get; set; }
        public object HorizontalAlignment { get; set; }

        public object this[object RowIndex, object ColumnIndex]
        {
            // The range of one cell, which holds its formatting settings.
            get { return new Range(cells); }
            set
            {
                // As in Excel, every number is held as a double.
                TypeCode code = Convert.GetTypeCode(value);
                cells[Cell(RowIndex, ColumnIndex)] = code >= TypeCode.SByte && code <= TypeCode.Decimal ? Convert.ToDouble(value) : value;
            }
        }

        private static (int Row, int Column) Cell(object row, object column)
        {
            if (column is Missing)
            {
                string address = (string)row;
                int digits = address.IndexOfAny("0123456789".ToCharArray());
                row = int.Parse(address.Substring(digits));
                column = address.Substring(0, digits);
            }
            string letters = column as string;
            if (letters == null)
            {
                return ((int)row, (int)column);
            }
            int number = 0;
            foreach (char letter in letters.ToUpperInvariant())
            {
                number = number * 26 + letter - 'A' + 1;
            }
            return ((int)row, number);
        }

        /// <summary>
        /// The rows from 1 to the last one used, each holding the columns from 1 to the last one
        /// used, so that every row has the same keys; a cell never set is null.
        /// </summary>
        internal List<Dictionary<string, object>> Rows()
        {
            int rowCount = cells.Count == 0 ? 0 : cells.Keys.Max(cell => cell.Row);
            int columnCount = cells.Count == 0 ? 0 : cells.Keys.Max(cell => cell.Column);
            List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();
            for (int row = 1; row <= rowCount; row++)
            {
                Dictionary<string, object> values = new Dictionary<string, object>();
                for (int column = 1; column <= columnCount; column++)
                {
                    object value;
                    cells.TryGetValue((row, column), out value);
                    values.Add(column.ToString(), value);
                }
                rows.Add(values);
            }
            return rows;
        }
    }
}
