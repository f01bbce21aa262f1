namespace ITLEFileSpec
{
    /// <summary>
    /// How many rows of one file contain a search term.
    /// </summary>
    public class HitInfo
    {
        public string FileName { get; set; }
        public string FullFileName { get; set; }
        public int Hits { get; set; }
        public string Term { get; set; }
    }
}
