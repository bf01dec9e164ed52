using System;

namespace Dashboard
{
    /// <summary>
    ///  THIS IS ELITE SPECIFIC CODE BUT DOES NOT NEED AN INTERFACE 
    /// BECAUSE THERE ARE NO METHODS.
    /// </summary>
    public class EleteVersions
    {
        /// <summary>
        /// Fields stay null until assigned; this class sets no values of its own.
        /// </summary>
        public String CF_Version;
        public String Kernel_Version;
        public String Deltad_Version;
        public String Dec1_Version;
        public String Dec2_Version;
    }
}
