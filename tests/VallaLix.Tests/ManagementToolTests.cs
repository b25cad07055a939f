using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CameraStandIn;
using Xunit;

namespace VallaLix.Tests
{
    public class ManagementToolTests : TestBase
    {
        private readonly Camera first = StartCamera("127.0.0.2", "18091", "00:1A:2B:3C:4D:11", "IPC-2100");
        private readonly Camera second = StartCamera("127.0.0.3", "18092", "00:1A:2B:3C:4D:12", "IPC-3100");
        private readonly Hashtable devices = new Hashtable();
        private readonly UpdateFirmwareForm update = new UpdateFirmwareForm();

        public ManagementToolTests()
        {
            // Only the second camera gets explicit versions, so the grid test compares against
            // values it set itself.
            second.KernelVersion = "2.6.31";
            second.AppVersion = "2.1.0";
            foreach (Camera camera in new[] { first, second })
            {
                Device device = new Device();
                device.device = new FakeUPnpDevice();
                device.device.ModelName = camera.ModelName;
                // Removing the colons turns "00:1A:2B:3C:4D:12" into "001A2B3C4D12", which is the
                // key Second looks up and the value the grid shows as UniqueDeviceName.
                device.device.MacAddress = camera.MacAddress.Replace(":", "");
                device.device.PresentationURL = "http://" + camera.IPAddress + ":" + camera.HttpPort + "/";
                devices.Add(device.device.MacAddress, device);
            }
            // Set before Show, because the grid test reads the rows straight after construction
            // without any refresh call.
            update.hashtableFindedDevice = devices;
            update.Show();
        }

        public override void Dispose()
        {
            update.Dispose();
            first.Stop();
            second.Stop();
            base.Dispose();
        }

        private DataGridView Grid
        {
            // Reads the form's private grid field by reflection on every access.
            get { return (DataGridView)Get(update, "dataGridView1"); }
        }

        private Device Second
        {
            get { return (Device)devices["001A2B3C4D12"]; }
        }

        [Fact]
        public void TheGridListsEveryCameraWithTheVersionsItReports()
        {
            // Single throws unless exactly one row carries that name, so this line also checks
            // that no device appears twice.
            DataGridViewRow row = Grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["UniqueDeviceName"].Value == "001A2B3C4D12");

            Assert.Equal(2, Grid.Rows.Count);
            Assert.Equal("IPC-3100", row.Cells["ModelName"].Value);
            Assert.Equal("127.0.0.3", row.Cells["IPAddress"].Value);
            Assert.Equal("2.1.0", row.Cells["AppVersion"].Value);
            Assert.Equal("2.6.31", row.Cells["KernelVersion"].Value);
            // "NA" is the status before any action has run on the device.
            Assert.Equal("NA", row.Cells["Status"].Value);
        }

        [Fact]
        public void SelectAllUnselectAllAndATickChangeTheTicks()
        {
            Call(update, "buttonSelectAll_Click", null, EventArgs.Empty);
            Assert.All(Grid.Rows.Cast<DataGridViewRow>(), row => Assert.Equal(true, row.Cells["Update"].Value));

            Call(update, "buttonUnselectAll_Click", null, EventArgs.Empty);
            // The event arguments are column 0, row 1, so after unselect-all only the second row's
            // tick turns true.
            Call(update, "dataGridView1_CellContentClick", null, new DataGridViewCellEventArgs(0, 1));

            Assert.Equal(false, Grid.Rows[0].Cells["Update"].Value);
            Assert.Equal(true, Grid.Rows[1].Cells["Update"].Value);
        }

        [Fact]
        public void UpdateFirmwareSendsTheFileToTheCamera()
        {
            string firmware = Path.GetTempFileName();
            // The file is 70,000 bytes, more than 65,536, and each byte is i*7 cut to 8 bits; for
            // example i=40 gives 280, which is stored as 24.
            byte[] bytes = Enumerable.Range(0, 70000).Select(i => (byte)(i * 7)).ToArray();
            File.WriteAllBytes(firmware, bytes);
            // A fresh unsignalled event makes WaitOne(0) below prove that the callback signalled
            // it before returning, since the callback runs on the test thread.
            Second._doneEvent = new ManualResetEvent(false);

            Second.UpdateFirmwareThreadPoolCallback(firmware);

            Assert.True(Second._doneEvent.WaitOne(0));
            Assert.True(Second.IsUpdateFirmwareOK);
            Assert.Equal(bytes, File.ReadAllBytes(Path.Combine(second.UploadFolder, "001A2B3C4D12-firmware.bin")));
            File.Delete(firmware);
        }

        [Fact]
        public void AnUpdateTheCameraRefusesFails()
        {
            second.Password = "other";
            Second._doneEvent = new ManualResetEvent(false);

            // The test assembly's own file serves as the firmware, since the upload is refused
            // whatever its content.
            Second.UpdateFirmwareThreadPoolCallback(typeof(ManagementToolTests).Assembly.Location);

            Assert.False(Second.IsUpdateFirmwareOK);
            // The last logged request must be the refused upload.
            Assert.Equal("POST /update.cgi 401", second.Requests[second.Requests.Count - 1]);
        }

        [Theory]
        [InlineData("RestartCameraThreadPoolCallback", "IsRestartCameraOK", "GET /cgi-bin/admin/restart.cgi 200")]
        [InlineData("ResetFactoryDefaultThreadPoolCallback", "IsFactoryDefaultOK", "GET /cgi-bin/admin/factorydefault.cgi 200,GET /cgi-bin/admin/restart.cgi 200")]
        [InlineData("ResetHardFactoryDefaultThreadPoolCallback", "IsHardFactoryDefaultOK", "GET /cgi-bin/admin/hardfactorydefault.cgi 200,GET /cgi-bin/admin/restart.cgi 200")]
        public void EachCommandReachesTheCamera(string callback, string result, string requests)
        {
            // The log is cleared so that only this command's requests are compared.
            second.Requests.Clear();
            Second._doneEvent = new ManualResetEvent(false);

            // Wrapping null in an array passes one null state argument; a bare null would reach
            // params as a null argument array.
            Call(Second, callback, new object[] { null });

            Assert.True(Second._doneEvent.WaitOne(0));
            Assert.True((bool)Get(Second, result));
            // Lines ending in 401 are dropped so that only the accepted requests are compared, in
            // order; both reset commands must be followed by a restart.
            Assert.Equal(requests.Split(','), second.Requests.Cast<string>().Where(line => !line.EndsWith(" 401")));
        }

        [Theory]
        [InlineData("RestartCameraThreadPoolCallback", "IsRestartCameraOK")]
        [InlineData("ResetFactoryDefaultThreadPoolCallback", "IsFactoryDefaultOK")]
        [InlineData("ResetHardFactoryDefaultThreadPoolCallback", "IsHardFactoryDefaultOK")]
        public void ACommandTheCameraRefusesFails(string callback, string result)
        {
            second.Password = "other";
            Second._doneEvent = new ManualResetEvent(false);

            Call(Second, callback, new object[] { null });

            Assert.True(Second._doneEvent.WaitOne(0));
            // The done event is signalled even when the camera refuses the command, so a waiting
            // caller is not left blocked.
            Assert.False((bool)Get(Second, result));
        }

        [Fact]
        public void TheProcessingMessageClosesWhenTheActionEndsBeforeItIsUp()
        {
            // Hide runs first, before any message exists, and the 200 ms sleep lets it finish;
            // Show must then still return rather than wait for a hide that has already happened.
            new Thread(() => Call(update, "HideProcessingMessage")) { IsBackground = true }.Start();
            Thread.Sleep(200);
            Thread show = new Thread(() => Call(update, "ShowProcessingMessage")) { IsBackground = true };
            show.Start();

            Assert.True(show.Join(5000));
        }

        [Fact]
        public void TheProcessingMessageOpensAndClosesForEveryAction()
        {
            // Two rounds check that the message can be shown again after it has been hidden once.
            for (int action = 0; action < 2; action++)
            {
                // An exception on the worker thread would not reach the assertions, so it is kept
                // here and checked on the test thread.
                Exception failure = null;
                Thread show = new Thread(() =>
                {
                    try
                    {
                        Call(update, "ShowProcessingMessage");
                    }
                    catch (Exception e)
                    {
                        failure = e;
                    }
                }) { IsBackground = true };
                show.Start();
                // WaitFor pumps messages until the message form is visible, or the show thread has
                // ended, for example by throwing.
                Assert.True(WaitFor(() => update.frm.Visible || !show.IsAlive));
                Assert.Null(failure);

                // Hide is called from another thread, which has to release the show thread that is
                // still blocked.
                new Thread(() => Call(update, "HideProcessingMessage")) { IsBackground = true }.Start();

                Assert.True(show.Join(5000));
            }
        }
    }
}
