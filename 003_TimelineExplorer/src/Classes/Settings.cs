using System.Collections.Generic;
using System.IO;
using ServiceStack.Text;

namespace TimelineExplorer.Classes
{
    /// <summary>
    /// What the program keeps between runs, in one JSON file beside the program.
    /// </summary>
    public class Settings
    {
        /// <summary>From a plugin's full type name to the caption of its first pinned column.</summary>
        public Dictionary<string, string> FirstPinnedColumns { get; set; } = new Dictionary<string, string>();

        public string DateTimeFormat { get; set; } = "yyyy-MM-dd HH:mm:ss";
        public string FontName { get; set; } = "Tahoma";
        public int FontSize { get; set; } = 9;
        public bool CopyColumnHeaders { get; set; } = true;
        public bool CopyOnRightClick { get; set; }

        /// <summary>
        /// Reads the file, or gives the defaults when it does not exist.
        /// </summary>
        public static Settings Load(string path)
        {
            if (!File.Exists(path))
            {
                return new Settings();
            }

            return JsonSerializer.DeserializeFromString<Settings>(File.ReadAllText(path));
        }

        public void Save(string path)
        {
            File.WriteAllText(path, JsonSerializer.SerializeToString(this));
        }
    }
}
