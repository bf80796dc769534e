// Stand-in for Microsoft.Office.Interop.Excel used by Protest, with only the members the program calls.
// It records what is set on one worksheet and SaveAs writes it as a real .xlsx with the Open XML SDK.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using X = DocumentFormat.OpenXml.Spreadsheet;

namespace Microsoft.Office.Interop.Excel
{
    public enum Constants { xlCenter = -4108 }
    public enum XlLineStyle { xlContinuous = 1 }
    public enum XlSaveAsAccessMode { xlNoChange = 1 }

    public class Application
    {
        internal Worksheet Active;
        public Application() { Workbooks = new Workbooks(this); }
        public Workbooks Workbooks { get; }
        public Range Cells => Active.Cells;
        /// <summary>
        /// Does nothing here; Excel's Quit ends the Excel application.
        /// </summary>
        public void Quit() { }
    }

    public class Workbooks
    {
        readonly Application app;
        internal Workbooks(Application app) { this.app = app; }
        /// <summary>
        /// The template argument is ignored; in Excel it can name a template to base the workbook
        /// on.
        /// </summary>
        public Workbook Add(object template)
        {
            var book = new Workbook();
            app.Active = book.Sheet;
            return book;
        }
    }

    public class Sheets
    {
        readonly Worksheet[] list;
        internal Sheets(params Worksheet[] list) { this.list = list; }
        public object this[object index] => list[Convert.ToInt32(index) - 1];
    }

    public class Worksheet
    {
        internal const int MaxRow = 1048576, MaxCol = 16384;
        internal readonly Dictionary<(int, int), object> Values = new Dictionary<(int, int), object>();
        // Formats in the order they were set: the rectangle, what is set and the value.
        internal readonly List<(int r1, int c1, int r2, int c2, string key, object value)> Formats = new List<(int, int, int, int, string, object)>();
        internal readonly List<(int r1, int c1, int r2, int c2)> Merges = new List<(int, int, int, int)>();
        public Range Cells => new Range(this, 1, 1, MaxRow, MaxCol, false);
        public Range Rows => new Range(this, 1, 1, MaxRow, MaxCol, true);
        /// <summary>
        /// Columns[n] here is only row 1's cell in column n, not the whole column as in Excel; a
        /// ColumnWidth set on it still covers the whole column in SaveAs, but other formats stay on
        /// that one cell.
        /// </summary>
        public Range Columns => new Range(this, 1, 1, MaxRow, MaxCol, false);
        public RangeIndexer Range => new RangeIndexer();
    }

    // Worksheet.Range[cell1, cell2]: the rectangle spanning both cells.
    public class RangeIndexer
    {
        public Range this[Range a, Range b] => new Range(a.Sheet, Math.Min(a.R1, b.R1), Math.Min(a.C1, b.C1), Math.Max(a.R2, b.R2), Math.Max(a.C2, b.C2), false);
    }

    public class Range
    {
        internal readonly Worksheet Sheet;
        internal readonly int R1, C1, R2, C2;
        readonly bool rows;
        internal Range(Worksheet sheet, int r1, int c1, int r2, int c2, bool rows)
        {
            Sheet = sheet; R1 = r1; C1 = c1; R2 = r2; C2 = c2; this.rows = rows;
        }
        internal void Set(string key, object value) => Sheet.Formats.Add((R1, C1, R2, C2, key, value));
        Range Cell(int row, int col) => new Range(Sheet, R1 + row - 1, C1 + col - 1, R1 + row - 1, C1 + col - 1, false);

        // Cells[row, col], relative to the range's top-left cell.
        public object this[int row, int col] { get => Cell(row, col); set => Cell(row, col).Value = value; }
        // Rows[n] is row n; otherwise the n-th cell, counted along the range's rows (so Cells[n] is column n
        // of row 1, and on that single cell [m] is m rows down).
        public dynamic this[int n] { get => Nth(n); set => Nth(n).Value = value; }
        Range Nth(int n)
        {
            if (rows) return new Range(Sheet, R1 + n - 1, C1, R1 + n - 1, C2, false);
            int width = C2 - C1 + 1;
            return Cell((n - 1) / width + 1, (n - 1) % width + 1);
        }
        /// <summary>
        /// Reads and writes only the top-left cell, unlike Excel, where a multi-cell range's Value
        /// is an array of all its cells and setting it fills them all.
        /// </summary>
        public object Value
        {
            get { object v; return Sheet.Values.TryGetValue((R1, C1), out v) ? v : null; }
            set { Sheet.Values[(R1, C1)] = value; }
        }
        public void Merge()
        {
            Sheet.Merges.RemoveAll(m => m.r1 <= R2 && R1 <= m.r2 && m.c1 <= C2 && C1 <= m.c2);
            Sheet.Merges.Add((R1, C1, R2, C2));
        }
        public object HorizontalAlignment { set { Set("align", value); } }
        public object ColumnWidth { set { Set("width", value); } }
        public Font Font => new Font(this);
        public Borders Borders => new Borders(this);
        public Interior Interior => new Interior(this);
    }

    public class Font
    {
        readonly Range r;
        internal Font(Range r) { this.r = r; }
        public object Name { set { r.Set("font", value); } }
        public object Size { set { r.Set("size", value); } }
        public object Bold { set { r.Set("bold", value); } }
    }

    public class Borders
    {
        readonly Range r;
        internal Borders(Range r) { this.r = r; }
        public object LineStyle { set { r.Set("border", value); } }
    }

    public class Interior
    {
        readonly Range r;
        internal Interior(Range r) { this.r = r; }
        // An OLE colour: 0x00BBGGRR.
        public object Color { set { r.Set("color", value); } }
    }

    public class Workbook
    {
        internal readonly Worksheet Sheet = new Worksheet();
        public Sheets Sheets => new Sheets(Sheet);
        /// <summary>
        /// Does nothing here, where Excel closes the workbook.
        /// </summary>
        public void Close(object saveChanges, object filename, object routeWorkbook) { }

        /// <summary>
        /// Only Filename is used: the file is always .xlsx with one sheet named Sheet1, and the
        /// format, passwords, access mode and the rest are ignored, unlike Excel.
        /// </summary>
        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution,
            object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            var ws = Sheet;
            // The written area: every cell with a value, a merge or a format set on a bounded range.
            var cells = ws.Values.Keys.Concat(ws.Merges.Select(m => (m.r2, m.c2)))
                .Concat(ws.Formats.Where(f => f.r2 < Worksheet.MaxRow && f.c2 < Worksheet.MaxCol).Select(f => (f.r2, f.c2)));
            int maxRow = cells.Select(c => c.Item1).DefaultIfEmpty(0).Max(), maxCol = cells.Select(c => c.Item2).DefaultIfEmpty(0).Max();

            var fonts = new X.Fonts(new X.Font(new X.FontSize { Val = 11 }, new X.FontName { Val = "Calibri" }));
            var fills = new X.Fills(new X.Fill(new X.PatternFill { PatternType = X.PatternValues.None }),
                new X.Fill(new X.PatternFill { PatternType = X.PatternValues.Gray125 }));
            var borders = new X.Borders(MakeBorder(null));
            var xfs = new X.CellFormats(new X.CellFormat());
            var styleOf = new Dictionary<string, uint> { [""] = 0 };
            var data = new X.SheetData();
            for (int r = 1; r <= maxRow; r++) {
                var row = new X.Row { RowIndex = (uint)r };
                for (int c = 1; c <= maxCol; c++) {
                    var f = new Dictionary<string, object>();
                    foreach (var l in ws.Formats)
                        if (l.r1 <= r && r <= l.r2 && l.c1 <= c && c <= l.c2) f[l.key] = l.value;
                    string key = string.Join("|", f.OrderBy(p => p.Key).Select(p => p.Key + "=" + p.Value));
                    uint style;
                    if (!styleOf.TryGetValue(key, out style)) {
                        object v;
                        var font = new X.Font(new X.FontSize { Val = Convert.ToDouble(f.TryGetValue("size", out v) ? v : 11) },
                            new X.FontName { Val = Convert.ToString(f.TryGetValue("font", out v) ? v : "Calibri") });
                        if (f.TryGetValue("bold", out v) && Convert.ToBoolean(v)) font.PrependChild(new X.Bold());
                        fonts.Append(font);
                        var fill = new X.PatternFill { PatternType = X.PatternValues.None };
                        if (f.TryGetValue("color", out v)) {
                            int ole = Convert.ToInt32(v);
                            fill = new X.PatternFill(new X.ForegroundColor { Rgb = string.Format("FF{0:X2}{1:X2}{2:X2}", ole & 255, (ole >> 8) & 255, (ole >> 16) & 255) }) { PatternType = X.PatternValues.Solid };
                        }
                        fills.Append(new X.Fill(fill));
                        // Only xlContinuous gives a (thin) border and only xlCenter an alignment;
                        // other line styles and alignments are dropped, where Excel applies them.
                        borders.Append(MakeBorder(f.TryGetValue("border", out v) && Convert.ToInt32(v) == (int)XlLineStyle.xlContinuous ? X.BorderStyleValues.Thin : (X.BorderStyleValues?)null));
                        bool center = f.TryGetValue("align", out v) && Convert.ToInt32(v) == (int)Constants.xlCenter;
                        style = styleOf[key] = (uint)xfs.ChildElements.Count;
                        var xf = new X.CellFormat { FontId = (uint)fonts.ChildElements.Count - 1, FillId = (uint)fills.ChildElements.Count - 1,
                            BorderId = (uint)borders.ChildElements.Count - 1, ApplyFont = true, ApplyFill = true, ApplyBorder = true };
                        if (center) { xf.Append(new X.Alignment { Horizontal = X.HorizontalAlignmentValues.Center }); xf.ApplyAlignment = true; }
                        xfs.Append(xf);
                    }
                    var cell = new X.Cell { CellReference = ColumnName(c) + r, StyleIndex = style };
                    object value;
                    // Every value is written as text, so numbers come out as strings, unlike
                    // Excel, which stores numbers as numbers.
                    if (ws.Values.TryGetValue((r, c), out value) && value != null) {
                        cell.DataType = X.CellValues.InlineString;
                        cell.InlineString = new X.InlineString(new X.Text(Convert.ToString(value, CultureInfo.InvariantCulture)));
                    }
                    row.Append(cell);
                }
                data.Append(row);
            }

            var sheet = new X.Worksheet();
            var widths = ws.Formats.Where(l => l.key == "width").ToList();
            if (widths.Count > 0 && maxCol > 0) {
                var cols = new X.Columns();
                for (int c = 1; c <= maxCol; c++) {
                    var w = widths.LastOrDefault(l => l.c1 <= c && c <= l.c2);
                    if (w.key != null)
                        cols.Append(new X.Column { Min = (uint)c, Max = (uint)c, Width = Convert.ToDouble(w.value), CustomWidth = true });
                }
                sheet.Append(cols);
            }
            sheet.Append(data);
            if (ws.Merges.Count > 0)
                sheet.Append(new X.MergeCells(ws.Merges.Select(m => new X.MergeCell { Reference = ColumnName(m.c1) + m.r1 + ":" + ColumnName(m.c2) + m.r2 })));

            using (var doc = SpreadsheetDocument.Create(Convert.ToString(Filename), DocumentFormat.OpenXml.SpreadsheetDocumentType.Workbook)) {
                var book = doc.AddWorkbookPart();
                book.Workbook = new X.Workbook();
                book.AddNewPart<WorkbookStylesPart>().Stylesheet = new X.Stylesheet(fonts, fills, borders,
                    new X.CellStyleFormats(new X.CellFormat()), xfs);
                var part = book.AddNewPart<WorksheetPart>();
                part.Worksheet = sheet;
                book.Workbook.AppendChild(new X.Sheets(new X.Sheet { Id = book.GetIdOfPart(part), SheetId = 1, Name = "Sheet1" }));
            }
        }

        static X.Border MakeBorder(X.BorderStyleValues? style)
        {
            return style == null ? new X.Border(new X.LeftBorder(), new X.RightBorder(), new X.TopBorder(), new X.BottomBorder(), new X.DiagonalBorder())
                : new X.Border(new X.LeftBorder { Style = style.Value }, new X.RightBorder { Style = style.Value },
                    new X.TopBorder { Style = style.Value }, new X.BottomBorder { Style = style.Value }, new X.DiagonalBorder());
        }

        static string ColumnName(int c) => c <= 0 ? "" : ColumnName((c - 1) / 26) + (char)('A' + (c - 1) % 26);
    }
}
