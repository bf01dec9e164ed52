/*
 * Copies the five version strings of the given EleteVersions into the value labels once, at
 * construction, and nothing updates them afterwards.
 */
namespace Dashboard
{
    public partial class EliteVersionsForm : System.Windows.Forms.Form
    {
        public EliteVersionsForm(EleteVersions versions)
        {
            InitializeComponent();
            LBL_CF_Version.Text = versions.CF_Version;
            LBL_Kernel_Version.Text = versions.Kernel_Version;
            LBL_Deltad_Version.Text = versions.Deltad_Version;
            LBL_Dec1_Version.Text = versions.Dec1_Version;
            LBL_Dec2_Version.Text = versions.Dec2_Version;
        }
    }
}
