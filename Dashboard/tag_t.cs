namespace Dashboard
{
    /// <summary>
    /// One tag read. Public properties, so the tags grid binds its columns by these names.
    /// </summary>
    public class tag_t
    {
        public enum FSLS_Options { None, FS, LS }

        public int id { get; set; }
        public int reader { get; set; }
        public string uid { get; set; }
        public int icount { get; set; }
        public int qcount { get; set; }
        public string date { get; set; }
        public string time { get; set; }
        public int ms { get; set; }
        public string lrc { get; set; }
        public FSLS_Options fsls { get; set; }
        public string comp_datetime { get; set; }
    }
}
