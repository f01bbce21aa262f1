using System.ComponentModel;

namespace ITLEFileSpec
{
    /// <summary>
    /// A file type the program can open: it reads a file into DataList, the rows a tab shows.
    /// </summary>
    public interface IFileSpec
    {
        IBindingList DataList { get; }

        void ProcessFile(string fileName);
    }

    /// <summary>
    /// A row of a plugin: its line number in the data and whether the user tagged it.
    /// </summary>
    public interface IFileSpecData
    {
        int Line { get; set; }

        bool Tag { get; set; }
    }
}
