using System;
using System.Net;
using System.Windows.Forms;

namespace Dashboard
{
    static class Program
    {
        /// <summary>
        /// With -getssh or -getscp, fetches plink.exe or pscp.exe from the update server into the
        /// working folder and ends; otherwise runs the main window.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            MainForm main_form = new MainForm();
            string tool = Array.IndexOf(args, "-getssh") >= 0 ? "plink.exe" : Array.IndexOf(args, "-getscp") >= 0 ? "pscp.exe" : null;
            if (tool != null)
            {
                new FTP().Get_Binary_File(Properties.Settings.Default.UpdateServer + "/products/dashboard/dashboard_32bit/" + tool, tool, new NetworkCredential("files", "PASSWORD_PLACEHOLDER"));
                return;
            }
            Application.Run(main_form);
        }
    }
}
