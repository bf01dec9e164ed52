/*
 * Shows the version strings held in a LiteVersions object, each copied once into its own label
 * right after InitializeComponent creates the labels.
 */
namespace Dashboard
{
    public partial class LiteVersionsForm : System.Windows.Forms.Form
    {
        public LiteVersionsForm(LiteVersions versions)
        {
            InitializeComponent();
            LBL_Arm_Version.Text = versions.Arm_Version;
            LBL_FPGA_Version.Text = versions.FPGA_Version;
            LBL_Arm_Banner.Text = versions.Arm_Banner;
            LBL_Vdrive_Version.Text = versions.Vdrive_Version;
            LBL_MB_Version.Text = versions.MB_Version;
            LBL_Lantronix_Version.Text = versions.Lantronix_Version;
        }
    }
}
