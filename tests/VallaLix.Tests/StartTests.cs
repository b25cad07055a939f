/*
 * Tests start-up and settings: reading one section of an ini file into VallaLixHelper's static
 * state, switching the language and saving it, loading and exiting the main window, and the about
 * box. Each test begins from TestBase's fresh copy of the setup file, in English. Tests that open
 * MainForm close it through CloseMainForm, so the UDP listener thread has ended before the next
 * test binds the port. Because the helper's state is static, tests that replace the model list
 * load the shipped lists again.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;

namespace VallaLix.Tests
{
    public class StartTests : TestBase
    {
        [Fact]
        public void StartReadsTheSetupAndLoadsItsLanguage()
        {
            // The setup text has one section header followed by key=value lines.
            File.WriteAllText(SetupCopy, "[IPFinderSetup]\nstrCulture=zh-CN\nIsNetworkAlarm=1\n");

            VallaLixHelper.ReadConfigFile(SetupCopy, "IPFinderSetup");
            // GlobalizeApp runs after the read, so text lookups use the zh-CN culture taken from
            // the file.
            VallaLixHelper.GlobalizeApp();

            Assert.Equal("zh-CN", VallaLixHelper.strCulture);
            Assert.Equal("1", VallaLixHelper.IsNetworkAlarm);
            // Code "0020" resolves to text in the language just loaded; an unknown code comes back
            // unchanged, as the last test shows.
            Assert.Equal("IP 搜索工具", VallaLixHelper.GetGlobalizeString("0020"));
        }

        [Fact]
        public void LoadAuthorisesTheFirewallReadsTheModelsAndListens()
        {
            // Console output is captured while the form loads, because that is where the firewall
            // authorisation is reported; the finally block restores it even if the form fails to
            // open.
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            MainForm form;
            try
            {
                form = OpenMainForm();
            }
            finally
            {
                Console.SetOut(console);
            }

            Assert.Contains("authorised \"IP Finder\"", output.ToString());
            Assert.NotNull(VallaLixHelper.GetSupportDeviceModelByModelName("IPC-2100"));
            Assert.Equal("All Devices", form.RootTreeNode.Text);
            Assert.Equal("Searching for IP cameras...", ((ToolStripStatusLabel)Get(form, "toolStripStatusLabel1")).Text);
            CameraStandIn.Camera camera = StartCamera("127.0.0.9", "18090", "00:00:5E:00:53:09", "XYZ-9");
            camera.Announce();
            // WaitFor pumps messages, because the listener thread invokes into the form to record
            // the camera.
            Assert.True(WaitFor(() => form.IPCameraByBroadCasting.ContainsKey("00005E005309")));
            camera.Stop();
            CloseMainForm(form);
        }

        [Fact]
        public void ListeningOnAPortThatIsTakenEndsTheListenerQuietly()
        {
            // The port is bound exclusively before the form is asked to listen, so the listener's
            // own bind on 8848 fails.
            using (Socket taken = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
            using (MainForm form = new MainForm())
            {
                taken.ExclusiveAddressUse = true;
                taken.Bind(new IPEndPoint(IPAddress.Any, 8848));
                // With the end flag already set, the method runs on the test thread and only has
                // to return without an exception escaping.
                form.IsUdpThreadEnd = true;

                Call(form, "ClientBroadcastThread");
            }
        }

        [Fact]
        public void LanguageRelabelsTheWindowAndIsSaved()
        {
            MainForm form = OpenMainForm();

            // The handler relabels the menu, the list column and the root node, and writes the
            // culture to SetupCopy, where the helper saves its settings.
            Call(form, "chinesezhCHSToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal("文件", ((ToolStripMenuItem)Get(form, "fileToolStripMenuItem")).Text);
            Assert.Equal("名称", ((ColumnHeader)Get(form, "columnHeaderName")).Text);
            Assert.Equal("所有设备", form.RootTreeNode.Text);
            Assert.Contains("strCulture=zh-CN", File.ReadAllText(SetupCopy));

            // Switching back checks the other direction and that the file is rewritten with the
            // new culture.
            Call(form, "englishenUSToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal("File", ((ToolStripMenuItem)Get(form, "fileToolStripMenuItem")).Text);
            Assert.Contains("strCulture=en-US", File.ReadAllText(SetupCopy));
            CloseMainForm(form);
        }

        [Fact]
        public void AboutShowsTheProductText()
        {
            using (AboutForm about = new AboutForm())
            {
                about.Show();
                Assert.Equal("About", about.Text);
                // Only the product name and the line break after it are checked; the rest of the
                // label is free.
                Assert.StartsWith("IP Finder" + Environment.NewLine, ((Label)Get(about, "labelAbout")).Text);
            }
        }

        [Fact]
        public void ExitClosesTheWindowAndStopsTheListener()
        {
            MainForm form = OpenMainForm();

            CloseMainForm(form);

            Assert.True(form.IsDisposed);
            // Exit must also have ended the UDP listener thread.
            Assert.False(form.UdpThread.IsAlive);
        }

        [Fact]
        public void SettingsAreWrittenBackForTheNextStart()
        {
            // The values are saved and then changed in memory, so the assertions can pass only if
            // the read restores them from the file.
            VallaLixHelper.strCulture = "zh-CN";
            VallaLixHelper.IsNetworkAlarm = "0";
            VallaLixHelper.WriteIPFinderSetup();
            VallaLixHelper.strCulture = "en-US";
            VallaLixHelper.IsNetworkAlarm = "1";

            VallaLixHelper.ReadConfigFile(SetupCopy, "IPFinderSetup");

            Assert.Equal("zh-CN", VallaLixHelper.strCulture);
            Assert.Equal("0", VallaLixHelper.IsNetworkAlarm);
        }

        [Fact]
        public void IniReadingTakesOnlyItsSectionAndSkipsCommentsAndShortLines()
        {
            string ini = Path.GetTempFileName();
            // IPC-9 lies in another section, IPC-8 is commented out with ";", IPC-7 has spaces
            // around its names and values, and IPC-6 has only two fields.
            File.WriteAllText(ini, "[Other]\nIPC-9=a,rtsp,1,0\n[DeviceModelList]\n; IPC-8=a,rtsp,1,0\nIPC-7 = live , rtsp , 8554 , 1\nIPC-6=only,two\n");
            try
            {
                VallaLixHelper.ReadConfigFile(ini, "DeviceModelList");

                DeviceModel model = VallaLixHelper.GetSupportDeviceModelByModelName("IPC-7");
                // The fields are trimmed, so " live " becomes "live"; the four fields are
                // location, protocol, port and platform.
                Assert.Equal("live", model.RTSPLocation);
                Assert.Equal("8554", model.Port);
                Assert.Equal("1", model.Platform);
                Assert.Null(VallaLixHelper.GetSupportDeviceModelByModelName("IPC-9"));
                Assert.Null(VallaLixHelper.GetSupportDeviceModelByModelName("IPC-8"));
                Assert.Null(VallaLixHelper.GetSupportDeviceModelByModelName("IPC-6"));
            }
            finally
            {
                File.Delete(ini);
                // The static model list was replaced by the temporary file, so the shipped list is
                // loaded again for later tests.
                VallaLixHelper.ReadConfigFile(Path.Combine(Application.StartupPath, "ini", "DeviceModelList.ini"), "DeviceModelList");
            }
        }

        [Fact]
        public void ModelLookupFollowsACustomNameAndRefusesAnUnknownOne()
        {
            // Both lists are loaded, so that the custom name VLX-3100 resolves to the IPC-3100
            // model.
            VallaLixHelper.ReadConfigFile(Path.Combine(Application.StartupPath, "ini", "DeviceTypeList.ini"), "DeviceTypeList");
            VallaLixHelper.ReadConfigFile(Path.Combine(Application.StartupPath, "ini", "DeviceModelList.ini"), "DeviceModelList");

            DeviceModel custom = VallaLixHelper.GetSupportDeviceModelByModelName("VLX-3100");
            Assert.Equal("IPC-3100", custom.ModelName);
            // Changing the returned model leaves the stored IPC-3100 entry at 8556, so a
            // custom-name lookup hands back a separate object.
            custom.Port = "9999";
            Assert.Equal("8556", VallaLixHelper.GetSupportDeviceModelByModelName("IPC-3100").Port);
            Assert.Null(VallaLixHelper.GetSupportDeviceModelByModelName("XYZ-1"));
        }

        [Fact]
        public void AMissingTextCodeShowsTheCode()
        {
            Assert.Equal("9999", VallaLixHelper.GetGlobalizeString("9999"));
        }
    }
}
