// Stand-in for the GemBox.ExcelLite library: the members CFService.ImportToExcel calls. It
// writes a real .xls workbook by handing on to NPOI's HSSFWorkbook.
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace GemBox.ExcelLite
{
    public class ExcelFile
    {
        private readonly HSSFWorkbook workbook = new HSSFWorkbook();
        private readonly ExcelWorksheetCollection worksheets;

        public ExcelFile()
        {
            worksheets = new ExcelWorksheetCollection(workbook);
        }

        public ExcelWorksheetCollection Worksheets
        {
            get { return worksheets; }
        }

        public void SaveXls(string fileName)
        {
            using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                workbook.Write(stream);
            }
        }
    }

    public class ExcelWorksheetCollection
    {
        private readonly HSSFWorkbook workbook;

        internal ExcelWorksheetCollection(HSSFWorkbook workbook)
        {
            this.workbook = workbook;
        }

        public ExcelWorksheet Add(string name)
        {
            return new ExcelWorksheet(workbook.CreateSheet(name));
        }
    }

    public class ExcelWorksheet
    {
        private readonly ISheet sheet;

        internal ExcelWorksheet(ISheet sheet)
        {
            this.sheet = sheet;
        }

        public ExcelCell this[int row, int column]
        {
            get
            {
                IRow r = sheet.GetRow(row) ?? sheet.CreateRow(row);
                return new ExcelCell(r.GetCell(column) ?? r.CreateCell(column));
            }
        }

        public ExcelWorksheet Cells
        {
            get { return this; }
        }
    }

    public class ExcelCell
    {
        private readonly ICell cell;

        internal ExcelCell(ICell cell)
        {
            this.cell = cell;
        }

        public object Value
        {
            get { return cell.StringCellValue; }
            // This stub writes every value as text, and null as an empty string. GemBox.ExcelLite
            // keeps numbers and dates as typed cells.
            set { cell.SetCellValue(value == null ? "" : value.ToString()); }
        }
    }
}
