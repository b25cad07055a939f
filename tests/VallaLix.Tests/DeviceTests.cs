using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CameraStandIn;
using Xunit;

namespace VallaLix.Tests
{
    public class DeviceTests : TestBase
    {
        private readonly MainForm form;
        private readonly Camera platform0 = StartCamera("127.0.0.2", "18081", "00:1A:2B:3C:4D:01", "IPC-2100");
        /// <summary>
        /// The fifth stream flag is the only stream difference from platform0, and the selection
        /// test expects an h264 address on port 8557 for this camera instead of mpeg4 on 554.
        /// </summary>
        private readonly Camera platform1 = StartCamera("127.0.0.3", "18082", "00:1A:2B:3C:4D:02", "VLX-3100", "0,0,0,0,1,0");

        public DeviceTests()
        {
            form = OpenMainForm();
        }

        public override void Dispose()
        {
            // Cameras are stopped before the form closes; some tests have already stopped
            // platform0 by this point.
            platform0.Stop();
            platform1.Stop();
            CloseMainForm(form);
            base.Dispose();
        }

        private TreeNode FindNode(string mac)
        {
            // Gives null while no node has the tag, which lets Discover poll on it.
            return form.RootTreeNode.Nodes.Cast<TreeNode>().FirstOrDefault(node => (string)node.Tag == mac);
        }

        private TreeNode Discover(Camera camera)
        {
            string mac = camera.MacAddress.Replace(":", "");
            // Sends one datagram at once instead of waiting for the camera's periodic
            // announcement.
            camera.Announce();
            Assert.True(WaitFor(() => FindNode(mac) != null));
            return FindNode(mac);
        }

        private string Playing()
        {
            return ((Control)Get(form, "vlcPlayerControl1")).Controls[0].Text;
        }

        [Fact]
        public void DiscoveryListsSupportedCamerasOnly()
        {
            Camera unsupported = StartCamera("127.0.0.4", "18083", "00:1A:2B:3C:4D:03", "XYZ-9");
            unsupported.Announce();

            Assert.Equal("IPC-2100", Discover(platform0).Text);
            TreeNode custom = Discover(platform1);
            Assert.Equal("VLX-3100", custom.Text);
            // Tooltip is "MAC: " with colons removed, a newline, then "IP: " and the address.
            Assert.Equal("MAC: 001A2B3C4D02" + Environment.NewLine + "IP: 127.0.0.3", custom.ToolTipText);
            // The unsupported camera must still be queried for its description, which needs no
            // account, before absence of its node means anything.
            Assert.True(WaitFor(() => unsupported.Requests.Contains("GET /tvdevicedesc.xml 200")));
            // The condition never holds, so this waits the full limit, giving a late node time to
            // appear before the count.
            WaitFor(() => false, 500);
            Assert.Equal(2, form.RootTreeNode.Nodes.Count);
            unsupported.Stop();
        }

        [Fact]
        public void ACameraAnnouncingANewAddressIsReplaced()
        {
            Discover(platform0);
            platform0.Stop();
            // Same MAC at a new address and port, so the existing node must be updated rather than
            // a second one added.
            Camera moved = StartCamera("127.0.0.5", "18085", platform0.MacAddress, "IPC-2100");

            moved.Announce();

            Assert.True(WaitFor(() => FindNode("001A2B3C4D01") != null && FindNode("001A2B3C4D01").ToolTipText.EndsWith("IP: 127.0.0.5")));
            Assert.Single(form.RootTreeNode.Nodes);
            moved.Stop();
        }

        [Fact]
        public void AnUnreachableCameraGetsNoNode()
        {
            Announce("$LormezoIPCamera,127.0.0.6,255.0.0.0,00:1A:2B:3C:4D:06,18086");
            Discover(platform0);

            Assert.True(WaitFor(() => !form.IPCameraByBroadCasting.ContainsKey("001A2B3C4D06")));
            Assert.Single(form.RootTreeNode.Nodes);
        }

        [Fact]
        public void SelectingShowsTheDetailsAndPlaysTheRtspAddress()
        {
            TreeView tree = (TreeView)Get(form, "treeViewDevices");
            ListView details = (ListView)Get(form, "listViewInformation");
            TreeNode node0 = Discover(platform0);
            TreeNode node1 = Discover(platform1);

            tree.SelectedNode = node1;

            // Second column in order: model, type, web address, MAC, kernel and app versions as
            // the camera reports them.
            Assert.Equal(new[] { "VLX-3100", "IP Camera", "http://127.0.0.3:18082/", "001A2B3C4D02", "2.6.18", "1.0.0" },
                details.Items.Cast<ListViewItem>().Select(item => item.SubItems[1].Text));
            Assert.Equal("rtsp://127.0.0.3:8557/h264", Playing());

            tree.SelectedNode = node0;

            Assert.Equal("rtsp://127.0.0.2:554/mpeg4", Playing());
        }

        [Fact]
        public void AStoppedCameraNoLongerCountsAsAlive()
        {
            Assert.True(VallaLixHelper.IsPingOk("127.0.0.2"));
            Assert.True(VallaLixHelper.IsBoaAlive("http://127.0.0.2:18081/"));

            // Stop closes only the HTTP listener, so only the web check is expected to fail
            // afterwards.
            platform0.Stop();

            Assert.False(VallaLixHelper.IsBoaAlive("http://127.0.0.2:18081/"));
        }

        [Fact]
        public void PresentationUrlOpensInTheDefaultBrowser()
        {
            string log = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("BROWSER_LOG", log);
            // The browser this script registers is expected to write the opened address, plus a
            // newline, into the file named by BROWSER_LOG.
            Process.Start(Repository("stubs/browser/register")).WaitForExit();
            ((TreeView)Get(form, "treeViewDevices")).SelectedNode = Discover(platform0);

            Call(form, "goToPresentationURLToolStripMenuItem_Click", null, EventArgs.Empty);

            Assert.True(WaitFor(() => File.ReadAllText(log) == "http://127.0.0.2:18081/\n"));
            File.Delete(log);
        }

        [Fact]
        public void TheDeviceAccountComesBeforeTheMasterAccount()
        {
            platform0.User = "root";
            platform0.Password = "secret";
            TreeNode node = Discover(platform0);
            Device device = (Device)form.hashtableFindedDevice[node.Tag];
            Assert.Null(device.KernelVersion);
            // With the account changed before discovery, the version query is expected as the
            // camera's second request and is refused, so no kernel version is stored.
            Assert.Equal("GET /cgi-bin/admin/param.cgi?action=list&group=System.Version 401", platform0.Requests[1]);

            device.MasterID = "root";
            device.MasterPassword = "secret";
            // Called directly on the test thread, so the version is fetched before the next line
            // runs.
            device.RefreshVersionInfoThreadPoolCallback(null);
            Assert.Equal("2.6.18", device.KernelVersion);

            IDPassWordForm idpwd = new IDPassWordForm();
            ((TextBox)Get(idpwd, "textBoxID")).Text = "root";
            ((TextBox)Get(idpwd, "textBoxPassword")).Text = "wrong";
            device.ID = idpwd.GetID();
            device.Password = idpwd.GetPassword();
            // Cleared so a value from the previous refresh cannot satisfy the next check.
            device.KernelVersion = null;
            device.RefreshVersionInfoThreadPoolCallback(null);
            Assert.Null(device.KernelVersion);
            // The last request is refused although the master account is right, so the wrong
            // device account was used and the master account was not tried after it.
            Assert.EndsWith("System.Version 401", (string)platform0.Requests[platform0.Requests.Count - 1]);
        }

        [Fact]
        public void NetworkInformationMovesTheCamera()
        {
            Device device = (Device)form.hashtableFindedDevice[Discover(platform0).Tag];
            IPAddressSetupForm ipsetupform = new IPAddressSetupForm();
            ipsetupform.device = device;
            ipsetupform.Show();
            Assert.Equal("127.0.0.2", ((TextBox)Get(ipsetupform, "textBoxIPAddress")).Text);
            ((TextBox)Get(ipsetupform, "textBoxIPAddress")).Text = "127.0.0.7";
            ((TextBox)Get(ipsetupform, "textBoxSubnetMask")).Text = "255.255.0.0";

            // The camera reads Network.IPAddress and Network.SubnetMask from the update query,
            // answers, then rebinds its listener at the new address.
            Call(ipsetupform, "buttonOK_Click", null, EventArgs.Empty);

            Assert.Equal(DialogResult.OK, ipsetupform.DialogResult);
            Assert.Equal("127.0.0.7", platform0.IPAddress);
            Assert.Equal("255.255.0.0", platform0.Mask);
            Assert.True(VallaLixHelper.IsBoaAlive("http://127.0.0.7:18081/"));
            ipsetupform.Dispose();
        }

        [Fact]
        public void SearchNetworkClearsTheTreeUntilTheNextAnnouncement()
        {
            TreeView tree = (TreeView)Get(form, "treeViewDevices");
            tree.SelectedNode = Discover(platform0);

            Call(form, "rescanNetworkToolStripMenuItem_Click", null, EventArgs.Empty);

            Assert.Empty(form.RootTreeNode.Nodes);
            Assert.Empty(((ListView)Get(form, "listViewInformation")).Items);
            Assert.Empty(form.IPCameraByBroadCasting);
            // The cleared camera must be found again by its next announcement.
            Discover(platform0);
        }
    }
}
