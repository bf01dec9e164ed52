namespace Dashboard
{
    /// <summary>
    ///  Message modes.
    ///  Does not need an interface because there are no methods. 
    /// </summary>
    public enum MesgModes
    {
        /// <summary>
        /// Values run from 0 up, in declaration order.
        /// </summary>
        normal,
        trigger,
        trigger2,
        event1,
        event2,
        fsls
    };
}
