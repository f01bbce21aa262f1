/*
 * Tests Main's static entry points on small files written to a shared temp folder. ChoosePlugin
 * picks a plugin from the file's extension and header, CreateTab builds a tab on that choice, and
 * the tab loads once it is shown. FindInTabs gathers term hits across tabs. Settings round-trip
 * through a JSON file and are copied by ApplySettings into Main and the static TabContents
 * switches. The tests that change shared state, the settings and the details form, restore it or
 * leave it hidden.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using TimelineExplorer.Classes;
using TimelineExplorer.Controls;
using TLEFileGenericCsv;
using TLEFileTimelines;
using Xunit;
using MainForm = TimelineExplorer.Forms.Main;

namespace Tests.Program
{
    public class MainTests
    {
        /// <summary>
        /// Three data lines follow the header. The second line holds a quoted field with a comma,
        /// which has to stay one field for TotalRows to be 3.
        /// </summary>
        private const string SuperTimelineCsv =
            SuperTimeline.Header + "\n" +
            "01/02/2020,10:11:12,UTC,M...,FILE,NTFS,Modified,-,host1,cmd.exe,C:/Windows/cmd.exe,2,C:/Windows/cmd.exe,12,-,mft,-\n" +
            "01/02/2020,10:11:13,UTC,.A..,REG,Registry,Accessed,bob,host1,Run key,\"notepad.exe, run\",2,NTUSER.DAT,13,-,winreg,-\n" +
            "01/03/2020,08:00:00,UTC,MACB,LOG,Event,Created,-,host2,logon,user logon,2,Security.evtx,-,-,evtx,-\n";

        private const string GenericCsvText = "Name,Path,Size\ncmd.exe,C:/Windows,10\nnotepad.exe,C:/Windows,20\n";

        /// <summary>
        /// Files are overwritten on each call, so tests can reuse the same names.
        /// </summary>
        private static string Write(string name, string text)
        {
            var dir = Path.Combine(Path.GetTempPath(), "tle-tests");
            Directory.CreateDirectory(dir);
            var path = Path.Combine(dir, name);
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>Opens the file as Main does and shows its tab, so that it loads.</summary>
        private static TabContents OpenAndLoad(Form host, string path)
        {
            var tab = MainForm.CreateTab(path);
            host.Controls.Add(tab);
            host.Show();
            return tab;
        }

        [Fact]
        public void CsvFilesOpenedAsMainDoesLoadEveryDataLine()
        {
            using (var host = new Form())
            {
                var super = OpenAndLoad(host, Write("super.csv", SuperTimelineCsv));
                var generic = OpenAndLoad(host, Write("generic.csv", GenericCsvText));

                Assert.IsType<SuperTimeline>(super.Plugin);
                Assert.Equal(3, super.TotalRows);
                Assert.IsType<GenericCsv>(generic.Plugin);
                Assert.Equal(2, generic.TotalRows);
            }
        }

        [Fact]
        public void FilePluginChoiceFollowsExtensionAndHeader()
        {
            Assert.IsType<SuperTimeline>(MainForm.ChoosePlugin(Write("a.csv", SuperTimelineCsv)));
            Assert.IsType<GenericCsv>(MainForm.ChoosePlugin(Write("b.csv", GenericCsvText)));
            // A SuperTimeline header in a .txt file gets no plugin, so the header decides only
            // among .csv files.
            Assert.Null(MainForm.ChoosePlugin(Write("c.txt", SuperTimelineCsv)));
        }

        [Fact]
        public void FindInTabsListsHitsOfPluginTabsOnly()
        {
            var super = MainForm.CreateTab(Write("super.csv", SuperTimelineCsv));
            var generic = MainForm.CreateTab(Write("generic.csv", GenericCsvText));
            // The .txt tab gets no plugin, and FindInTabs is expected to skip it.
            var plain = MainForm.CreateTab(Write("plain.txt", GenericCsvText));

            // Hits come in the order of the tabs, then of the terms. Matching ignores case, as
            // "HOST2" shows, and terms with no hits are left out.
            var hits = MainForm.FindInTabs(new[] {super, plain, generic}, new List<string> {"notepad", "HOST2", "absent"});

            Assert.Equal(new[] {"super.csv notepad 1", "super.csv HOST2 1", "generic.csv notepad 1"},
                hits.Select(h => h.Hit.FileName + " " + h.Hit.Term + " " + h.Hit.Hits));
            // Each hit carries the tab it came from.
            Assert.Same(generic, hits[2].Tab);
        }

        [Fact]
        public void SettingsSurviveSaveAndLoad()
        {
            var path = Path.Combine(Path.GetTempPath(), "tle-tests-settings.json");
            File.Delete(path);
            // A missing file loads the defaults, with font size 9.
            Assert.Equal(9, Settings.Load(path).FontSize);

            var settings = new Settings {DateTimeFormat = "dd.MM.yyyy", FontName = "Courier New", FontSize = 14, CopyColumnHeaders = false, CopyOnRightClick = true};
            settings.FirstPinnedColumns["TLEFileTimelines.SuperTimeline"] = "Short";
            settings.Save(path);

            var loaded = Settings.Load(path);
            // ApplySettings puts the loaded object into Main.Settings and turns the bool
            // CopyColumnHeaders into DefaultBoolean.False on TabContents.
            MainForm.ApplySettings(loaded);

            Assert.Equal("Short", MainForm.Settings.FirstPinnedColumns["TLEFileTimelines.SuperTimeline"]);
            Assert.Equal(("dd.MM.yyyy", "Courier New", 14), (loaded.DateTimeFormat, loaded.FontName, loaded.FontSize));
            Assert.Equal(DefaultBoolean.False, TabContents.CopyColumnHeaders);
            Assert.True(TabContents.CopyOnRightClick);
            // The defaults are applied again because these values are static and other tests read
            // them.
            MainForm.ApplySettings(new Settings());
        }

        [Fact]
        public void DetailsFormHidesWhenClosed()
        {
            var details = MainForm.DetailsForm;
            details.Show();
            // Closing the shared details form only hides it, so it stays usable for later calls.
            details.Close();

            Assert.False(details.IsDisposed);
            Assert.False(details.Visible);
        }
    }
}
