/*
 * Writes given bytes to a temp file, opens it through Main.CreateTab, exports the tab to CSV and
 * returns the row count with the exported lines. The tests expect tab and semicolon delimiters to
 * be recognised, expect output re-quoted as comma-separated text, and expect unreadable content to
 * load no rows.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;
using MainForm = TimelineExplorer.Forms.Main;

namespace Tests.Program
{
    public class LoadExcelTests
    {
        /// <summary>Opens a delimited file as Main does and gives its rows as the tab exports them.</summary>
        private static (int TotalRows, string[] Exported) OpenAndExport(string name, byte[] content)
        {
            var dir = Path.Combine(Path.GetTempPath(), "tle-tests");
            Directory.CreateDirectory(dir);
            var path = Path.Combine(dir, name);
            File.WriteAllBytes(path, content);

            using (var host = new Form())
            {
                // Showing the host is what loads the tab. The export file is named after the input
                // file, so each test writes its own.
                var tab = MainForm.CreateTab(path);
                host.Controls.Add(tab);
                host.Show();

                var export = path + ".export.csv";
                tab.ExportToCsv(export);
                return (tab.TotalRows, File.ReadAllLines(export));
            }
        }

        [Fact]
        public void TabSeparatedTextLoadsItsRowsAndColumns()
        {
            var (rows, exported) = OpenAndExport("tabs.txt", System.Text.Encoding.UTF8.GetBytes("Host\tEvent\r\nWKS1\tlogon;ok\r\nWKS2\tlogoff, late\r\n"));

            Assert.Equal(2, rows);
            // Tabs split the fields and the semicolon stays as text. In the export, only the field
            // holding a comma is quoted.
            Assert.Equal(new[] {"Host,Event", "WKS1,logon;ok", "WKS2,\"logoff, late\""}, exported);
        }

        [Fact]
        public void SemicolonTextWithQuotedFieldsLoadsItsRows()
        {
            var (rows, exported) = OpenAndExport("semi.txt", System.Text.Encoding.UTF8.GetBytes("a;b;c\n1;\"x; y\";3\n4;5;6\n"));

            Assert.Equal(2, rows);
            // The quoted field stays whole despite its semicolon, and it is exported without
            // quotes because it holds no comma.
            Assert.Equal(new[] {"a,b,c", "1,x; y,3", "4,5,6"}, exported);
        }

        [Fact]
        public void BinaryFileGivesAnEmptyTabInsteadOfThrowing()
        {
            // Eight raw bytes under an .xlsx name have to yield zero rows without an exception.
            var (rows, _) = OpenAndExport("book.xlsx", new byte[] {0x50, 0x4B, 3, 4, 0, 0, 0, 0});

            Assert.Equal(0, rows);
        }
    }
}
