/*
 * Tests that cameras announced on a subnet no local adapter covers cause one extra address in that
 * subnet to be added through netsh, and that reverting removes it. The constructor makes the
 * subnet unreachable with the ip command, puts the netsh stub first on PATH and points NETSH_LOG
 * at a temporary file. Each netsh call therefore becomes one line in that file, which NetshCalls
 * reads back. The original configuration is saved last; Dispose reverts it, and tests also call
 * the revert themselves to check what is deleted.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VallaLix.Tests
{
    /// <summary>
    /// Cameras on 198.51.100.0/24, a subnet no adapter here has, through the netsh stand-in. The
    /// subnet is made unreachable first, so that the pings for a free address never leave the machine.
    /// </summary>
    public class SubnetTests : TestBase
    {
        private readonly string netshLog = Path.GetTempFileName();
        private readonly Hashtable cameras = new Hashtable();

        public SubnetTests()
        {
            // "route replace" succeeds whether or not the route already exists, so each test's
            // constructor can run it; the exit-code check stops a test from running with a route
            // that was not set.
            Process route = Process.Start(new ProcessStartInfo("ip", "route replace unreachable 198.51.100.0/24") { UseShellExecute = false });
            route.WaitForExit();
            Assert.Equal(0, route.ExitCode);
            string path = Environment.GetEnvironmentVariable("PATH");
            // The prefix check keeps the stub from being added to PATH again on every
            // construction; ":" is the Unix path separator.
            if (!path.StartsWith(Repository("stubs/netsh")))
            {
                Environment.SetEnvironmentVariable("PATH", Repository("stubs/netsh") + ":" + path);
            }
            Environment.SetEnvironmentVariable("NETSH_LOG", netshLog);
            // Runs after PATH and NETSH_LOG are set, so the saved state is the baseline that
            // RevertTheOriginalIPConfig returns to.
            VallaLixHelper.SaveTheOriginalIPConfig();
        }

        public override void Dispose()
        {
            VallaLixHelper.RevertTheOriginalIPConfig();
            File.Delete(netshLog);
            base.Dispose();
        }

        private string[] NetshCalls()
        {
            return File.ReadAllLines(netshLog);
        }

        private void Announced(string ip, string mask, string mac)
        {
            BroadCastFromIPCamera camera = new BroadCastFromIPCamera();
            camera.sIPAddress = ip;
            camera.Mask = mask;
            camera.MacAddress = mac;
            camera.HttpPort = "80";
            // The table is keyed by the MAC without colons, like IPCameraByBroadCasting, and the
            // indexer replaces a repeated MAC instead of throwing.
            cameras[mac.Replace(":", "")] = camera;
        }

        [Fact]
        public void AForeignSubnetGetsOneAddressAndTheRevertDeletesItOnce()
        {
            Announced("198.51.100.5", "255.255.255.0", "00:1A:2B:3C:4D:05");
            VallaLixHelper.AddNewBroadCastIPCameraSubnet(cameras);
            Announced("198.51.100.6", "255.255.255.0", "00:1A:2B:3C:4D:06");
            // A second camera in the same subnet must add nothing, which Single checks below.
            VallaLixHelper.AddNewBroadCastIPCameraSubnet(cameras);

            // The words are "interface ip add address", then the interface at index 4, the new
            // address at 5 and the mask at 6.
            string[] add = NetshCalls().Single().Split(' ');
            Assert.Equal("interface ip add address", string.Join(" ", add.Take(4)));
            Assert.Equal("255.255.255.0", add[6]);
            int last = int.Parse(add[5].Split('.')[3]);
            Assert.StartsWith("198.51.100.", add[5]);
            // The chosen last octet lies between 236 and 254, away from the cameras at .5 and .6.
            Assert.InRange(last, 236, 254);

            VallaLixHelper.RevertTheOriginalIPConfig();
            // Reverting twice must give exactly one delete, for the interface and address that
            // were added.
            VallaLixHelper.RevertTheOriginalIPConfig();

            Assert.Equal(new[] { NetshCalls()[0], "interface ip delete address " + add[4] + " addr=" + add[5] }, NetshCalls());
        }

        [Fact]
        public void ACameraInAnAdaptersSubnetGetsNoAddress()
        {
            Announced("127.0.0.2", "255.0.0.0", "00:1A:2B:3C:4D:01");

            VallaLixHelper.AddNewBroadCastIPCameraSubnet(cameras);

            Assert.Empty(NetshCalls());
        }

        [Fact]
        public void ADroppedRecordIsStillDeletedByTheRevert()
        {
            Announced("198.51.100.5", "255.255.255.0", "00:1A:2B:3C:4D:05");
            VallaLixHelper.AddNewBroadCastIPCameraSubnet(cameras);
            // Dropping the record makes the next call add an address again, giving two adds; the
            // revert must still delete both.
            VallaLixHelper.RemoveNewAddressArray("001A2B3C4D05");
            VallaLixHelper.AddNewBroadCastIPCameraSubnet(cameras);
            Assert.Equal(2, NetshCalls().Length);

            VallaLixHelper.RevertTheOriginalIPConfig();

            Assert.Equal(2, NetshCalls().Count(call => call.StartsWith("interface ip delete address")));
        }

        [Fact]
        public void AnAnnouncedForeignCameraGetsAnAddressUntilExit()
        {
            MainForm form = OpenMainForm();

            // The announcement is a marker followed by address, mask, MAC and port, the same
            // fields that Announced fills.
            Announce("$LormezoIPCamera,198.51.100.5,255.255.255.0,00:1A:2B:3C:4D:05,80");

            Assert.True(WaitFor(() => NetshCalls().Length == 1));
            CloseMainForm(form);
            // Exit reverts the configuration, so the last netsh call is a delete.
            Assert.StartsWith("interface ip delete address", NetshCalls().Last());
        }

        [Fact]
        public void UntickingAutoConnectRevertsAndRescans()
        {
            MainForm form = OpenMainForm();
            Announce("$LormezoIPCamera,198.51.100.5,255.255.255.0,00:1A:2B:3C:4D:05,80");
            Assert.True(WaitFor(() => NetshCalls().Length == 1));

            // One click on the auto-connect item must delete the added address and empty the table
            // of found cameras.
            Call(form, "autoConnectToolStripMenuItem_Click", null, EventArgs.Empty);

            Assert.StartsWith("interface ip delete address", NetshCalls().Last());
            Assert.Empty(form.IPCameraByBroadCasting);
            CloseMainForm(form);
        }

        [Fact]
        public void IPFindByBroadcastListsTheAnnouncedCameras()
        {
            MainForm form = OpenMainForm();
            CameraStandIn.Camera camera = StartCamera("127.0.0.2", "18095", "00:1A:2B:3C:4D:15", "IPC-2100");
            camera.Announce();
            // Waiting for the tree node ensures the camera is recorded before the list window is
            // built from the table.
            Assert.True(WaitFor(() => form.RootTreeNode.Nodes.Count == 1));

            using (IPFindByBroadcast found = new IPFindByBroadcast(form.IPCameraByBroadCasting))
            {
                ListViewItem item = ((ListView)Get(found, "listViewCameras")).Items.Cast<ListViewItem>().Single();
                Assert.Equal(new[] { "127.0.0.2", "255.0.0.0", "00:1A:2B:3C:4D:15", "18095" },
                    item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(subItem => subItem.Text));
            }
            camera.Stop();
            CloseMainForm(form);
        }
    }
}
