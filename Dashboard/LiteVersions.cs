using System;

namespace Dashboard
{
    /// <summary>
    ///  THIS IS LITE SPECIFIC CODE BUT DOES NOT NEED AN INTERFACE 
    /// BECAUSE THERE ARE NO METHODS.
    /// </summary>
    public class LiteVersions
    {
        /// <summary>
        /// Fields stay null until assigned; this class sets no values of its own.
        /// </summary>
        public String Arm_Version;
        public String FPGA_Version;
        public String Arm_Banner;
        public String Vdrive_Version;
        public String MB_Version;
        public String Lantronix_Version;
    }
}
