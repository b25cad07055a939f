using System;
using System.Net;
using System.Windows.Forms;

namespace VallaLix
{
    /// <summary>
    /// Sends a new IP address and subnet mask to one camera through its CGI.
    /// </summary>
    public partial class IPAddressSetupForm : Form
    {
        /// <summary>
        /// The camera to change; must be set before the form loads.
        /// </summary>
        public Device device;

        public IPAddressSetupForm()
        {
            InitializeComponent();
            setUI();
        }

        private void setUI()
        {
            this.Text = VallaLixHelper.GetGlobalizeString("0100");
            labelIPAddress.Text = VallaLixHelper.GetGlobalizeString("0057");
            labelSubnetMask.Text = VallaLixHelper.GetGlobalizeString("0050");
            buttonOK.Text = VallaLixHelper.GetGlobalizeString("0046");
            buttonCancel.Text = VallaLixHelper.GetGlobalizeString("0047");
        }

        private void IPAddressSetupForm_Load(object sender, EventArgs e)
        {
            textBoxIPAddress.Text = device.GetIPAddress();
            textBoxSubnetMask.Text = device.device.SubMask;
        }

        private static bool IsIPv4Address(string text)
        {
            IPAddress address;
            return text.Split('.').Length == 4 && IPAddress.TryParse(text, out address);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            string ipAddress = textBoxIPAddress.Text.Trim();
            string subnetMask = textBoxSubnetMask.Text.Trim();
            if (!IsIPv4Address(ipAddress) || !IsIPv4Address(subnetMask))
            {
                MessageBox.Show(VallaLixHelper.GetGlobalizeString("0052"));
                return;
            }

            try
            {
                device.SendCGICommand("cgi-bin/admin/param.cgi?action=update&Network.IPAddress=" + ipAddress + "&Network.SubnetMask=" + subnetMask);
            }
            catch (Exception)
            {
                // The camera did not take the change: the form stays open and the node stays listed.
                MessageBox.Show(VallaLixHelper.GetGlobalizeString("0103"));
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
