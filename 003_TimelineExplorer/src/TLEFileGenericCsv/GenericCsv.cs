using System.Collections.Generic;
using System.ComponentModel;
using System.Dynamic;
using System.Globalization;
using System.IO;
using CsvHelper;
using ITLEFileSpec;

namespace TLEFileGenericCsv
{
    /// <summary>
    /// Any CSV file with a header line: each row is an ExpandoObject holding Line, Tag and the
    /// row's fields by header name.
    /// </summary>
    public class GenericCsv : IFileSpec
    {
        private readonly BindingList<ExpandoObject> _data = new BindingList<ExpandoObject>();

        public IBindingList DataList => _data;

        public void ProcessFile(string fileName)
        {
            using (var reader = new StreamReader(fileName))
            using (var csv = new CsvReader(reader, CultureInfo.InvariantCulture))
            {
                csv.Read();
                csv.ReadHeader();
                var header = csv.HeaderRecord;

                var line = 1;
                while (csv.Read())
                {
                    var row = new ExpandoObject();
                    var dict = (IDictionary<string, object>) row;
                    dict["Line"] = line++;
                    dict["Tag"] = false;

                    for (var i = 0; i < header.Length; i++)
                    {
                        // A short row leaves its missing fields empty.
                        dict[header[i]] = i < csv.Parser.Count ? csv.GetField(i) : string.Empty;
                    }

                    _data.Add(row);
                }
            }
        }
    }
}
