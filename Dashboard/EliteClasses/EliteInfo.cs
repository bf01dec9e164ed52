/*
 * Holds reported values as plain auto-properties with no checks or behaviour, so any caller can
 * set or read any of them in any order.
 */
using System;

namespace Dashboard.EliteClasses
{
    public class EliteInfo
    {
        /// <summary>
        /// Nothing ties the two space figures together; either accepts any double, including
        /// negative values or NaN.
        /// </summary>
        public double AvailableSpace { get; set; }
        public double UsedSpace { get; set; }

        public string Mac { get; set; }
        public string IP { get; set; }
        public string SubnetMask { get; set; }
        public string OpenVPN_Status { get; set; }
        public string GPRS_Status { get; set; }
        public string HostName { get; set; }
        public string Gateway { get; set; }
        public int LS_Timeout { get; set; }
        public string RxSilent { get; set; }
        public string GPRS_Profile { get; set; }
        public string GPRS_DeviceID { get; set; }
        public string TimeZone { get; set; }
        public string NTP { get; set; }
        public string MasterTimeserver { get; set; }
        public string StratumList { get; set; }
        public string NameServer { get; set; }
        public string PromiscuousMode { get; set; }
        public string FSLS_LineNumber { get; set; }
        public string TestTagSetup { get; set; }
        public string Serial { get; set; }
        public int Powerout { get; set; }
        /// <summary>
        /// Kept as a string, so date comparisons need parsing by the caller.
        /// </summary>
        public string ExpiryDate { get; set; }
        public string DHCP { get; set; }
    }

}
