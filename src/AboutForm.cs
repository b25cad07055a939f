/*
 * Builds the about dialog and sets its title, label and button text from the language table; with
 * no table loaded, the codes themselves show.
 */
using System.Windows.Forms;

namespace VallaLix
{
    public partial class AboutForm : Form
    {
        public AboutForm()
        {
            InitializeComponent();
            setUI();
        }

        private void setUI()
        {
            this.Text = VallaLixHelper.GetGlobalizeString("0000");
            labelAbout.Text = VallaLixHelper.GetGlobalizeString("0094");
            buttonOK.Text = VallaLixHelper.GetGlobalizeString("0046");
        }
    }
}
