// Plain stand-in for Microsoft Excel: reads and writes a workbook as .xlsx through DocumentFormat.OpenXml.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using X = DocumentFormat.OpenXml.Spreadsheet;

namespace Microsoft.Office.Interop.Excel
{
    internal static class XlsxFile
    {
        // стиль ячейки: шрифт, рамка, формат, перенос, выравнивание, заливка
        static string Key(CellData d, bool date)
        {
            return (d.Bold ? "b" : "") + (d.Border ? "r" : "") + (d.Text ? "t" : "") + (d.Wrap ? "w" : "") + (date ? "d" : "") + "|" + (int)d.Align + "|" + d.Fill;
        }

        static X.Stylesheet Styles(System.Collections.Generic.List<CellData> styles, System.Collections.Generic.List<bool> dates)
        {
            X.CellFormats formats = new X.CellFormats(new X.CellFormat());
            X.Fills fills = new X.Fills(new X.Fill(new X.PatternFill { PatternType = X.PatternValues.None }),
                                        new X.Fill(new X.PatternFill { PatternType = X.PatternValues.Gray125 }));
            for (int i = 0; i < styles.Count; i++)
            {
                CellData d = styles[i];
                uint fill = 0;
                if (d.Fill >= 0)
                {
                    string rgb = "FF" + (d.Fill & 0xFF).ToString("X2") + ((d.Fill >> 8) & 0xFF).ToString("X2") + ((d.Fill >> 16) & 0xFF).ToString("X2");
                    fills.Append(new X.Fill(new X.PatternFill(new X.ForegroundColor { Rgb = rgb }) { PatternType = X.PatternValues.Solid }));
                    fill = (uint)fills.ChildElements.Count - 1;
                }
                X.CellFormat f = new X.CellFormat
                {
                    FontId = d.Bold ? 1u : 0u, FillId = fill, BorderId = d.Border ? 1u : 0u,
                    NumberFormatId = dates[i] ? 14u : d.Text ? 49u : 0u,
                    ApplyFont = true, ApplyBorder = true, ApplyFill = true, ApplyNumberFormat = true, ApplyAlignment = true,
                    Alignment = new X.Alignment { WrapText = d.Wrap, Vertical = X.VerticalAlignmentValues.Center }
                };
                if (d.Align == XlHAlign.xlHAlignLeft) f.Alignment.Horizontal = X.HorizontalAlignmentValues.Left;
                if (d.Align == XlHAlign.xlHAlignCenter) f.Alignment.Horizontal = X.HorizontalAlignmentValues.Center;
                if (d.Align == XlHAlign.xlHAlignRight) f.Alignment.Horizontal = X.HorizontalAlignmentValues.Right;
                formats.Append(f);
            }
            X.Border thin = new X.Border(
                new X.LeftBorder { Style = X.BorderStyleValues.Thin }, new X.RightBorder { Style = X.BorderStyleValues.Thin },
                new X.TopBorder { Style = X.BorderStyleValues.Thin }, new X.BottomBorder { Style = X.BorderStyleValues.Thin },
                new X.DiagonalBorder());
            return new X.Stylesheet(
                new X.Fonts(new X.Font(new X.FontSize { Val = 11 }, new X.FontName { Val = "Calibri" }),
                            new X.Font(new X.Bold(), new X.FontSize { Val = 11 }, new X.FontName { Val = "Calibri" })),
                fills,
                new X.Borders(new X.Border(new X.LeftBorder(), new X.RightBorder(), new X.TopBorder(), new X.BottomBorder(), new X.DiagonalBorder()), thin),
                formats);
        }

        static string Col(int c)
        {
            string s = "";
            for (; c > 0; c = (c - 1) / 26) s = (char)('A' + (c - 1) % 26) + s;
            return s;
        }

        static X.Cell MakeCell(int row, int col, CellData d, System.Collections.Generic.Dictionary<string, uint> keys,
            System.Collections.Generic.List<CellData> styles, System.Collections.Generic.List<bool> dates)
        {
            X.Cell cell = new X.Cell { CellReference = Col(col) + row };
            object v = d.Value;
            bool date = v is DateTime;
            uint style;
            if (!keys.TryGetValue(Key(d, date), out style))
            {
                styles.Add(d);
                dates.Add(date);
                keys[Key(d, date)] = style = (uint)styles.Count;
            }
            cell.StyleIndex = style;
            if (v == null) return cell;
            if (date)
                cell.CellValue = new X.CellValue(((DateTime)v).ToOADate().ToString(CultureInfo.InvariantCulture));
            else if (!d.Text && (v is int || v is long || v is double || v is decimal || v is float || v is short))
                cell.CellValue = new X.CellValue(Convert.ToDouble(v).ToString(CultureInfo.InvariantCulture));
            else if (v is bool)
            {
                cell.DataType = X.CellValues.Boolean;
                cell.CellValue = new X.CellValue((bool)v ? "1" : "0");
            }
            else
            {
                cell.DataType = X.CellValues.InlineString;
                cell.InlineString = new X.InlineString(new X.Text(Convert.ToString(v)) { Space = SpaceProcessingModeValues.Preserve });
            }
            return cell;
        }

        public static void Write(string path, Workbook wb)
        {
            string dir = Path.GetDirectoryName(Path.GetFullPath(path));
            if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
            using (SpreadsheetDocument doc = SpreadsheetDocument.Create(path, SpreadsheetDocumentType.Workbook))
            {
                WorkbookPart wbp = doc.AddWorkbookPart();
                wbp.Workbook = new X.Workbook();
                var keys = new System.Collections.Generic.Dictionary<string, uint>();
                var styles = new System.Collections.Generic.List<CellData>();
                var dates = new System.Collections.Generic.List<bool>();
                X.Sheets sheets = wbp.Workbook.AppendChild(new X.Sheets());
                uint id = 1;
                foreach (Worksheet ws in wb.Worksheets.List)
                {
                    WorksheetPart wsp = wbp.AddNewPart<WorksheetPart>();
                    X.Worksheet xws = new X.Worksheet();
                    if (ws.Widths.Count > 0)
                        xws.Append(new X.Columns(ws.Widths.Select(w => new X.Column { Min = (uint)w.Key, Max = (uint)w.Key, Width = w.Value, CustomWidth = true })));
                    X.SheetData data = new X.SheetData();
                    X.Row xrow = null;
                    foreach (var kv in ws.Data)
                    {
                        int r = (int)(kv.Key >> 16), c = (int)(kv.Key & 0xFFFF);
                        if (xrow == null || xrow.RowIndex.Value != (uint)r)
                            xrow = data.AppendChild(new X.Row { RowIndex = (uint)r });
                        xrow.Append(MakeCell(r, c, kv.Value, keys, styles, dates));
                    }
                    xws.Append(data);
                    if (ws.Merges.Count > 0)
                        xws.Append(new X.MergeCells(ws.Merges.Select(m => new X.MergeCell { Reference = Col(m[1]) + m[0] + ":" + Col(m[3]) + m[2] })));
                    wsp.Worksheet = xws;
                    sheets.Append(new X.Sheet { Id = wbp.GetIdOfPart(wsp), SheetId = id++, Name = ws.Name });
                }
                wbp.AddNewPart<WorkbookStylesPart>().Stylesheet = Styles(styles, dates);
                wbp.Workbook.Save();
            }
        }

        /// <summary>Reads the cells of an .xlsx file as text; a file it cannot read leaves the workbook empty.</summary>
        public static void Read(string path, Workbook wb)
        {
            try
            {
                using (SpreadsheetDocument doc = SpreadsheetDocument.Open(path, false))
                {
                    WorkbookPart wbp = doc.WorkbookPart;
                    var shared = wbp.SharedStringTablePart?.SharedStringTable.Elements<X.SharedStringItem>().Select(s => s.InnerText).ToArray();
                    foreach (X.Sheet s in wbp.Workbook.Sheets.Elements<X.Sheet>())
                    {
                        // Only values are read; formats, widths and merges are not. A later Save
                        // therefore writes the sheet without them, unlike Excel, which keeps them.
                        Worksheet ws = wb.Worksheets.Add();
                        ws.Name = s.Name;
                        WorksheetPart wsp = (WorksheetPart)wbp.GetPartById(s.Id);
                        foreach (X.Cell c in wsp.Worksheet.Descendants<X.Cell>())
                        {
                            int row, col;
                            Range.Parse(c.CellReference, out row, out col);
                            // Every value is kept as a string, so a number or a date reads back as
                            // its stored text, such as a serial number, where Excel would give a
                            // double.
                            string v = c.CellValue?.Text;
                            if (c.DataType != null && c.DataType.Value == X.CellValues.SharedString && shared != null) v = shared[int.Parse(v)];
                            else if (c.DataType != null && c.DataType.Value == X.CellValues.InlineString) v = c.InlineString?.InnerText;
                            if (v != null) ws.Cell(row, col, true).Value = v;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
