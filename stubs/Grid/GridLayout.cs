// Stand-in for the outside grid library's layout saving and exports, written from the callers in
// 003_TimelineExplorer/src/Controls/TabContents.cs. Layouts are XML; xlsx files are written with
// DocumentFormat.OpenXml.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DevExpress.Data.Filtering;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridView
    {
        /// <summary>
        /// Writes each column's place, width, visibility, pinning, sort and grouping; with
        /// StoreAllOptions also the find options and the group summary.
        /// </summary>
        public void SaveLayoutToStream(Stream stream, OptionsLayoutGrid options)
        {
            // Column filter texts and the find text are not written, while the library's layout
            // also stores the column filters when StoreDataSettings is on.
            var visible = VisibleColumns;
            var root = new XElement("GridLayout", Columns.Select(c => new XElement("Column",
                new XAttribute("FieldName", c.FieldName), new XAttribute("VisibleIndex", visible.IndexOf(c)),
                new XAttribute("Width", c.Width), new XAttribute("Fixed", c.Fixed), new XAttribute("SortOrder", c.SortOrder),
                new XAttribute("GroupIndex", c.GroupIndex))));
            if (options.StoreAllOptions)
            {
                root.Add(new XElement("Find", new XAttribute("Behavior", OptionsFind.Behavior), new XAttribute("Condition", OptionsFind.Condition),
                    new XAttribute("ParserKind", OptionsFind.ParserKind)));
                root.Add(GroupSummary.Select(s => new XElement("GroupSummary", new XAttribute("SummaryType", s.SummaryType),
                    new XAttribute("DisplayFormat", s.DisplayFormat))));
            }
            root.Save(stream);
        }

        /// <summary>Applies a layout written by SaveLayoutToStream; a malformed stream throws.</summary>
        public void RestoreLayoutFromStream(Stream stream, OptionsLayoutGrid options)
        {
            var root = XDocument.Load(stream).Root;
            if (root?.Name != "GridLayout") throw new InvalidDataException("Not a grid layout");
            T Enum<T>(XElement e, string name) => (T) System.Enum.Parse(typeof(T), (string) e.Attribute(name));

            var saved = root.Elements("Column").Select(e => new { Column = Columns[(string) e.Attribute("FieldName")], E = e }).Where(x => x.Column != null).ToList();
            BeginUpdate();
            var order = saved.Where(x => (int) x.E.Attribute("VisibleIndex") >= 0).OrderBy(x => (int) x.E.Attribute("VisibleIndex")).Select(x => x.Column).ToList();
            Order.RemoveAll(c => saved.Any(x => x.Column == c));
            Order.InsertRange(0, order);
            foreach (var x in saved)
            {
                x.Column.Width = (int) x.E.Attribute("Width");
                x.Column.Fixed = Enum<FixedStyle>(x.E, "Fixed");
                x.Column.SetSortOrder(Enum<ColumnSortOrder>(x.E, "SortOrder"));
                x.Column.SetGroupIndex((int) x.E.Attribute("GroupIndex"));
            }
            var find = root.Element("Find");
            if (options.StoreAllOptions && find != null)
            {
                OptionsFind.Behavior = Enum<FindPanelBehavior>(find, "Behavior");
                OptionsFind.Condition = Enum<FilterCondition>(find, "Condition");
                OptionsFind.ParserKind = Enum<FindPanelParserKind>(find, "ParserKind");
                GroupSummary.Clear();
                GroupSummary.AddRange(root.Elements("GroupSummary").Select(e => new GridGroupSummaryItem
                    { SummaryType = Enum<Data.SummaryItemType>(e, "SummaryType"), DisplayFormat = (string) e.Attribute("DisplayFormat") }));
            }
            RefreshData();
            EndUpdate();
        }

        private List<string[]> ExportRows(out List<GridColumn> columns)
        {
            var cols = columns = VisibleColumns;
            var lines = new List<string[]> { cols.Select(c => c.Caption).ToArray() };
            lines.AddRange(_rows.Select(i => cols.Select(c => GetText(i, c)).ToArray()));
            return lines;
        }

        /// <summary>Writes the filtered rows and shown columns as shown, after a line of captions.</summary>
        public void ExportToCsv(string fileName, CsvExportOptionsEx options)
        {
            using (var w = new StreamWriter(fileName, false, options.Encoding))
            {
                foreach (var line in ExportRows(out _))
                    w.WriteLine(string.Join(",", line.Select(t => t.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0 ? t : "\"" + t.Replace("\"", "\"\"") + "\"")));
            }
        }

        /// <summary>
        /// Writes the filtered rows and shown columns to one sheet: captions first, numbers and
        /// check boxes as values, everything else as shown text.
        /// </summary>
        public void ExportToXlsx(string fileName, XlsxExportOptionsEx options)
        {
            // Only the filtered data rows are written, sorted but flat, with no group rows or
            // outline; the library's data-aware XLSX export keeps the grouping and group
            // summaries.
            var lines = ExportRows(out var columns);
            using (var doc = SpreadsheetDocument.Create(fileName, SpreadsheetDocumentType.Workbook))
            {
                var wb = doc.AddWorkbookPart();
                wb.Workbook = new Workbook();
                var ws = wb.AddNewPart<WorksheetPart>();
                var data = new SheetData();
                for (var r = 0; r < lines.Count; r++)
                {
                    var row = new Row { RowIndex = (uint) r + 1 };
                    for (var c = 0; c < columns.Count; c++)
                    {
                        var value = r == 0 ? null : GetValue(_rows[r - 1], columns[c]);
                        var cell = new Cell { CellReference = ColumnLetters(c) + (r + 1) };
                        if (value is bool b) { cell.DataType = CellValues.Boolean; cell.CellValue = new CellValue(b ? "1" : "0"); }
                        else if (value is int || value is long || value is short || value is double || value is decimal || value is float)
                            cell.CellValue = new CellValue(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
                        else { cell.DataType = CellValues.InlineString; cell.InlineString = new InlineString(new Text(lines[r][c])); }
                        row.Append(cell);
                    }
                    data.Append(row);
                }
                ws.Worksheet = new Worksheet(new SheetViews(new SheetView { WorkbookViewId = 0, ShowGridLines = options.ShowGridLines }), data);
                wb.Workbook.AppendChild(new Sheets(new Sheet { Id = wb.GetIdOfPart(ws), SheetId = 1, Name = options.SheetName }));
            }
        }

        private static string ColumnLetters(int index) => index < 26 ? ((char) ('A' + index)).ToString() : ColumnLetters(index / 26 - 1) + (char) ('A' + index % 26);
    }
}
