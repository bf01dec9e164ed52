namespace Dashboard
{
    /// <summary>
    /// Static access point to the main form, so that other classes can reach
    /// the single instance used by the program.
    /// </summary>
    public static class MainClass
    {
        /// <summary>
        /// Null until assigned; readers must not use it before the main form exists.
        /// </summary>
        public static MainForm Main_Form;
    }
}
