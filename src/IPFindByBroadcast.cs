/*
 * Fills a details list with one row per camera in the given table, showing address, mask, MAC
 * address and HTTP port. The rows are read once, when the dialog is built, so later changes to the
 * table do not appear.
 */
using System.Collections;
using System.Threading;
using System.Windows.Forms;

namespace VallaLix
{
    /// <summary>
    /// Lists the cameras heard announcing themselves, as BroadCastFromIPCamera values.
    /// </summary>
    public partial class IPFindByBroadcast : Form
    {
        public IPFindByBroadcast(Hashtable cameras)
        {
            InitializeComponent();
            setUI();

            // Takes the monitor of the same Hashtable that AddNewBroadCastIPCameraSubnet locks, so
            // code locking it cannot change the table while rows are read.
            Monitor.Enter(cameras);
            // Each value is cast to BroadCastFromIPCamera; a value of any other type throws here.
            foreach (BroadCastFromIPCamera camera in cameras.Values)
            {
                // Sub-items follow the designer's column order: mask, MAC address, then port.
                ListViewItem item = new ListViewItem(camera.sIPAddress);
                item.SubItems.Add(camera.Mask);
                item.SubItems.Add(camera.MacAddress);
                item.SubItems.Add(camera.HttpPort);
                listViewCameras.Items.Add(item);
            }
            Monitor.Exit(cameras);
        }

        private void setUI()
        {
            this.Text = VallaLixHelper.GetGlobalizeString("0092");
            columnHeaderIPAddress.Text = VallaLixHelper.GetGlobalizeString("0057");
            columnHeaderMask.Text = VallaLixHelper.GetGlobalizeString("0050");
            columnHeaderMacAddress.Text = VallaLixHelper.GetGlobalizeString("0038");
            columnHeaderHttpPort.Text = VallaLixHelper.GetGlobalizeString("0051");
            buttonOK.Text = VallaLixHelper.GetGlobalizeString("0046");
        }
    }
}
