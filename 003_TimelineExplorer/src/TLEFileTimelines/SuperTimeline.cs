using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using CsvHelper;
using ITLEFileSpec;

namespace TLEFileTimelines
{
    /// <summary>
    /// A log2timeline super timeline in its CSV form (l2tcsv).
    /// </summary>
    public class SuperTimeline : IFileSpec
    {
        public const string Header =
            "date,time,timezone,MACB,source,sourcetype,type,user,host,short,desc,version,filename,inode,notes,format,extra";

        private readonly BindingList<SuperTimelineData> _data = new BindingList<SuperTimelineData>();

        public IBindingList DataList => _data;

        public void ProcessFile(string fileName)
        {
            using (var reader = new StreamReader(fileName))
            using (var csv = new CsvReader(reader, CultureInfo.InvariantCulture))
            {
                csv.Read();
                csv.ReadHeader();

                var line = 1;
                while (csv.Read())
                {
                    _data.Add(new SuperTimelineData
                    {
                        Line = line++,
                        Timestamp = DateTime.ParseExact(csv.GetField(0) + " " + csv.GetField(1), "MM/dd/yyyy HH:mm:ss",
                            CultureInfo.InvariantCulture),
                        TimeZone = csv.GetField(2),
                        Macb = csv.GetField(3),
                        Source = csv.GetField(4),
                        SourceType = csv.GetField(5),
                        Type = csv.GetField(6),
                        User = csv.GetField(7),
                        Host = csv.GetField(8),
                        Short = csv.GetField(9),
                        Desc = csv.GetField(10),
                        Version = csv.GetField(11),
                        FileName = csv.GetField(12),
                        Inode = csv.GetField(13),
                        Notes = csv.GetField(14),
                        Format = csv.GetField(15),
                        Extra = csv.GetField(16)
                    });
                }
            }
        }
    }

    public class SuperTimelineData : IFileSpecData
    {
        public int Line { get; set; }
        public bool Tag { get; set; }

        /// <summary>The date and time fields of the line together.</summary>
        public DateTime Timestamp { get; set; }

        public string TimeZone { get; set; }

        /// <summary>The MACB field.</summary>
        public string Macb { get; set; }

        public string Source { get; set; }
        public string SourceType { get; set; }
        public string Type { get; set; }
        public string User { get; set; }
        public string Host { get; set; }
        public string Short { get; set; }
        public string Desc { get; set; }
        public string Version { get; set; }
        public string FileName { get; set; }
        public string Inode { get; set; }
        public string Notes { get; set; }
        public string Format { get; set; }
        public string Extra { get; set; }

        /// <summary>
        /// The fields joined by spaces; TabContents.Find searches this text.
        /// </summary>
        public override string ToString()
        {
            return string.Join(" ", Line, Timestamp.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), TimeZone,
                Macb, Source, SourceType, Type, User, Host, Short, Desc, Version, FileName, Inode, Notes, Format, Extra);
        }
    }
}
