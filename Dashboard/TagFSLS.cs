namespace Dashboard
{
    /// <summary>
    /// A tag still in the field: count holds the one-second ticks since it was last seen.
    /// </summary>
    public class TagFSLS
    {
        public tag_t tag;
        public int count;

        public TagFSLS(tag_t tag)
        {
            this.tag = tag;
        }
    }
}
