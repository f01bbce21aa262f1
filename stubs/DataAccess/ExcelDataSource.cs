// Stand-in for the outside data-access library (DevExpress.DataAccess.Excel), written from its
// callers: it reads a delimited text file into a table that a grid binds.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;

namespace DevExpress.DataAccess.Excel
{
    public class CsvSourceOptions
    {
        public bool UseFirstRowAsHeader { get; set; }
        public bool DetectValueSeparator { get; set; }
        public bool DetectNewlineType { get; set; }
        public bool DetectEncoding { get; set; }
    }

    /// <summary>
    /// Reads FileName as delimited text; its list is a DataView of the rows read by Fill.
    /// </summary>
    public class ExcelDataSource : Component, IListSource
    {
        private DataTable _table = new DataTable();
        private List<List<string>> _records;

        public string FileName { get; set; }

        public CsvSourceOptions SourceOptions { get; set; } = new CsvSourceOptions();

        public bool ContainsListCollection => false;

        public IList GetList() => _table.DefaultView;

        /// <summary>
        /// Reads the file and makes the columns: the first row's fields when UseFirstRowAsHeader,
        /// otherwise Column1, Column2 ... Every column holds text.
        /// </summary>
        public void RebuildResultSchema()
        {
            _records = Parse(ReadText(File.ReadAllBytes(FileName)));

            _table = new DataTable();
            var width = _records.Count == 0 ? 0 : _records.Max(r => r.Count);
            for (var i = 0; i < width; i++)
            {
                var name = SourceOptions.UseFirstRowAsHeader && i < _records[0].Count ? _records[0][i] : "";
                // An empty or repeated name gets a numbered one.
                if (name.Length == 0 || _table.Columns.Contains(name))
                {
                    name = "Column" + (i + 1);
                }

                _table.Columns.Add(name, typeof(string));
            }
        }

        public void Fill()
        {
            if (_records == null)
            {
                RebuildResultSchema();
            }

            _table.Rows.Clear();
            foreach (var record in _records.Skip(SourceOptions.UseFirstRowAsHeader ? 1 : 0))
            {
                _table.Rows.Add(record.Cast<object>().ToArray());
            }
        }

        private string ReadText(byte[] bytes)
        {
            // A byte order mark names the encoding; text without one that is not valid UTF-8 is
            // read as Windows-1252.
            var encoding = Encoding.UTF8;
            if (SourceOptions.DetectEncoding)
            {
                try
                {
                    new UTF8Encoding(false, true).GetString(bytes);
                }
                catch (DecoderFallbackException)
                {
                    encoding = Encoding.GetEncoding(1252);
                }
            }

            string text;
            using (var reader = new StreamReader(new MemoryStream(bytes), encoding, SourceOptions.DetectEncoding))
            {
                text = reader.ReadToEnd();
            }

            if (text.IndexOf('\0') >= 0)
            {
                throw new InvalidDataException("'" + FileName + "' is not a delimited text file.");
            }

            return text;
        }

        private List<List<string>> Parse(string text)
        {
            var newline = "\r\n";
            if (SourceOptions.DetectNewlineType)
            {
                var cr = text.IndexOf('\r');
                var lf = text.IndexOf('\n');
                newline = cr >= 0 && lf == cr + 1 ? "\r\n" : cr >= 0 && (lf < 0 || cr < lf) ? "\r" : "\n";
            }

            var separator = ',';
            if (SourceOptions.DetectValueSeparator)
            {
                // The separator is the one of tab, semicolon and comma found most often in the
                // first line, outside quotes.
                var end = text.IndexOf(newline, StringComparison.Ordinal);
                var first = end < 0 ? text : text.Substring(0, end);
                var inQuotes = false;
                var counts = new Dictionary<char, int> {{'\t', 0}, {';', 0}, {',', 0}};
                foreach (var c in first)
                {
                    if (c == '"')
                    {
                        inQuotes = !inQuotes;
                    }
                    else if (!inQuotes && counts.ContainsKey(c))
                    {
                        counts[c]++;
                    }
                }

                if (counts.Values.Max() > 0)
                {
                    separator = counts.OrderByDescending(p => p.Value).First().Key;
                }
            }

            // Fields may be quoted; a quoted field may hold separators, line ends and doubled quotes.
            var records = new List<List<string>>();
            var record = new List<string>();
            var field = new StringBuilder();
            var quoted = false;
            for (var i = 0; i < text.Length; i++)
            {
                var c = text[i];
                if (quoted)
                {
                    if (c == '"' && i + 1 < text.Length && text[i + 1] == '"')
                    {
                        field.Append('"');
                        i++;
                    }
                    else if (c == '"')
                    {
                        quoted = false;
                    }
                    else
                    {
                        field.Append(c);
                    }
                }
                else if (c == '"')
                {
                    quoted = true;
                }
                else if (c == separator)
                {
                    record.Add(field.ToString());
                    field.Clear();
                }
                else if (string.CompareOrdinal(text, i, newline, 0, newline.Length) == 0)
                {
                    record.Add(field.ToString());
                    field.Clear();
                    records.Add(record);
                    record = new List<string>();
                    i += newline.Length - 1;
                }
                else
                {
                    field.Append(c);
                }
            }

            if (field.Length > 0 || record.Count > 0)
            {
                record.Add(field.ToString());
                records.Add(record);
            }

            return records;
        }
    }
}
