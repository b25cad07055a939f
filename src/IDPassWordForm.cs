/*
 * Builds an ID and password dialog with captions from the language table. Enter picks OK and
 * Escape picks Cancel. The caller shows it and, on an OK result, reads the entries through GetID
 * and GetPassword.
 */
using System.Windows.Forms;

namespace VallaLix
{
    /// <summary>
    /// Asks for an ID and password, for one device or as the master account.
    /// </summary>
    public partial class IDPassWordForm : Form
    {
        public IDPassWordForm()
        {
            InitializeComponent();
            setUI();
        }

        private void setUI()
        {
            this.Text = VallaLixHelper.GetGlobalizeString("0048") + " / " + VallaLixHelper.GetGlobalizeString("0049");
            labelID.Text = VallaLixHelper.GetGlobalizeString("0048");
            labelPassword.Text = VallaLixHelper.GetGlobalizeString("0049");
            buttonOK.Text = VallaLixHelper.GetGlobalizeString("0046");
            buttonCancel.Text = VallaLixHelper.GetGlobalizeString("0047");
        }

        public string GetID()
        {
            // Spaces around the ID are trimmed, so " admin " comes back as "admin".
            return textBoxID.Text.Trim();
        }

        public string GetPassword()
        {
            // Unlike the ID, the password is returned exactly as typed, with leading and trailing
            // spaces kept.
            return textBoxPassword.Text;
        }
    }
}
