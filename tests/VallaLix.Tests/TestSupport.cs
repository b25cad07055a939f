using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CameraStandIn;
using VallaLix;
using Xunit;

// The helper's state is static and the main window owns UDP port 8848: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VallaLix.Tests
{
    /// <summary>
    /// Each test starts from the shipped settings, in English, with the network alarm off (it is
    /// modal) and writing its settings to a copy of its own.
    /// </summary>
    public abstract class TestBase : IDisposable
    {
        protected readonly string SetupCopy = Path.GetTempFileName();

        /// <summary>
        /// The program reads its ini folder beside the running executable, which under the test runner
        /// is the test host's: the shipped files are copied there.
        /// </summary>
        static TestBase()
        {
            string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ini");
            string read = Path.Combine(Application.StartupPath, "ini");
            Directory.CreateDirectory(read);
            foreach (string file in Directory.GetFiles(shipped))
            {
                File.Copy(file, Path.Combine(read, Path.GetFileName(file)), true);
            }
        }

        protected TestBase()
        {
            File.Copy(Path.Combine(Application.StartupPath, "ini", "IPFinderSetup.ini"), SetupCopy, true);
            VallaLixHelper.ReadConfigFile(SetupCopy, "IPFinderSetup");
            VallaLixHelper.strCulture = "en-US";
            VallaLixHelper.IsNetworkAlarm = "0";
            VallaLixHelper.GlobalizeApp();
        }

        public virtual void Dispose()
        {
            File.Delete(SetupCopy);
        }

        protected static object Get(object owner, string field)
        {
            return owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(owner);
        }

        protected static object Call(object owner, string method, params object[] arguments)
        {
            return owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(owner, arguments);
        }

        /// <summary>
        /// Pumps the window messages (the worker threads Invoke into the form) until the condition holds.
        /// </summary>
        protected static bool WaitFor(Func<bool> condition, int milliseconds = 10000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        protected static string Repository(string path)
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(folder, "stubs")))
            {
                folder = Path.GetDirectoryName(folder);
            }
            return Path.Combine(folder, path);
        }

        /// <summary>
        /// Sends one camera announcement to the listener on UDP 8848.
        /// </summary>
        protected static void Announce(string announcement)
        {
            using (UdpClient udp = new UdpClient())
            {
                byte[] bytes = Encoding.ASCII.GetBytes(announcement);
                udp.Send(bytes, bytes.Length, "127.0.0.1", 8848);
            }
        }

        protected static MainForm OpenMainForm()
        {
            MainForm form = new MainForm();
            form.Show();
            return form;
        }

        protected static void CloseMainForm(MainForm form)
        {
            Call(form, "exitToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.True(form.UdpThread.Join(5000));
            form.Dispose();
        }

        protected static Camera StartCamera(string ip, string port, string mac, string model, string streams = "0,0,0,0,0,0")
        {
            Camera camera = new Camera();
            camera.IPAddress = ip;
            camera.HttpPort = port;
            camera.MacAddress = mac;
            camera.ModelName = model;
            camera.SupportStream = streams;
            camera.AnnounceSeconds = 3600;
            camera.Start();
            return camera;
        }
    }
}
