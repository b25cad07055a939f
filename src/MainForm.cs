/*
 * Finds devices that announce themselves by comma-separated UDP broadcasts, checks each one by
 * ping and an HTTP test, and lists them as child nodes of one root in a tree, each node tagged
 * with the device's normalized MAC address. A background thread started in MainForm_Load reads the
 * broadcasts and records each MAC in IPCameraByBroadCasting. It hands new or changed announcements
 * to the thread pool, where ThreadDeviceAdd builds a Device and passes it to the UI thread through
 * DeviceAdded. hashtableFindedDevice maps the same MAC keys to Device objects, and the selection,
 * context-menu and dialog handlers look devices up in it by a node's Tag. Selecting a device fills
 * the Name/Value list and, when its model streams over rtsp, plays that stream in the embedded
 * player. Exit and close set IsUdpThreadEnd so the listener loop closes its socket and ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using NetFwTypeLib;
using System.Diagnostics;
using Microsoft.Win32;
using DZ.MediaPlayer.Io;

namespace VallaLix
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Root of the device tree; every device node is a direct child, and the handlers compare
        /// against it to tell the root apart from a device node, whose Tag holds the MAC key.
        /// </summary>
        public TreeNode RootTreeNode;
        /// <summary>
        /// Master credentials kept only in memory on the form; they are copied onto each Device
        /// when a broadcast device is built, before the network setup dialog opens, and by
        /// RefreshMasterIDPassword.
        /// </summary>
        public string MasterID;
        public string MasterPassword;
        /// <summary>
        /// Runs ClientBroadcastThread; it is marked as a background thread, so it does not keep the
        /// process alive after the form closes.
        /// </summary>
        public Thread UdpThread;
        /// <summary>
        /// Stop flag that the listener loop checks twice per pass, about every 100 ms; the exit
        /// menu and FormClosed both set it.
        /// </summary>
        public bool IsUdpThreadEnd = false;

        public Hashtable hashtableDeviceCollector = new Hashtable();
        /// <summary>
        /// Devices that passed the checks, keyed by MAC with colons removed and upper-cased, e.g.
        /// "00:1a:2b:3c:4d:5e" becomes "001A2B3C4D5E"; the same string is the Tag of the device's
        /// tree node.
        /// </summary>
        public Hashtable hashtableFindedDevice = new Hashtable();
        /// <summary>
        /// Last announcement seen from each MAC, using the same key form, so repeats can be ignored
        /// and IP or port changes can be detected; it is passed to the subnet helper and to the
        /// broadcast dialog.
        /// </summary>
        public Hashtable IPCameraByBroadCasting = new Hashtable();
        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reapplies all localized captions from the string table that the current culture selects,
        /// so it must run after VallaLixHelper.GlobalizeApp.
        /// </summary>
        private void setUI()
        {
            this.Text = VallaLixHelper.GetGlobalizeString("0020");
            fileToolStripMenuItem.Text = VallaLixHelper.GetGlobalizeString("0021");
            exitToolStripMenuItem.Text = VallaLixHelper.GetGlobalizeString("0022");
            viewToolStripMenuItem.Text = VallaLixHelper.GetGlobalizeString("0023");
            rescanNetworkToolStripMenuItem.Text = VallaLixHelper.GetGlobalizeString("0024");
            setupMasterIDAndPasswordToolStripMenuItem.Text = VallaLixHelper.GetGlobalizeString("0025");
            managementToolToolStripMenuItem.Text = VallaLixHelper.GetGlobalizeString("0026");
            helpToolStripMenuItem.Text = VallaLixHelper.GetGlobalizeString("0027");
            aboutToolStripMenuItem.Text = VallaLixHelper.GetGlobalizeString("0000");
            languageToolStripMenuItem.Text = VallaLixHelper.GetGlobalizeString("0095");
            englishenUSToolStripMenuItem.Text = VallaLixHelper.GetGlobalizeString("0096");
            chinesezhCNToolStripMenuItem.Text = VallaLixHelper.GetGlobalizeString("0097");
            goToPresentationURLToolStripMenuItem.Text = VallaLixHelper.GetGlobalizeString("0098");
            setIDAndPasswordToolStripMenuItem.Text = VallaLixHelper.GetGlobalizeString("0099");
            setNetworkInformationToolStripMenuItem.Text = VallaLixHelper.GetGlobalizeString("0100");
            // Shares key 0026 with the Tool menu's management entry; both entries end up in
            // firmwareUpdateToolStripMenuItem_Click.
            firmwareUpdateToolStripMenuItem.Text = VallaLixHelper.GetGlobalizeString("0026");
            columnHeaderName.Text = VallaLixHelper.GetGlobalizeString("0101");
            columnHeaderValue.Text = VallaLixHelper.GetGlobalizeString("0102");
            // On the first call from MainForm_Load the root does not exist yet, because
            // changeLanguage runs before the root is created.
            if (RootTreeNode != null)
            {
                RootTreeNode.Text = VallaLixHelper.GetGlobalizeString("0028");
            }
            SetStatusTripLable(VallaLixHelper.GetGlobalizeString("0029"));
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Any failure while reading or changing the firewall policy is logged under "Firewall
            // Check", and loading continues.
            try
            {
                INetFwMgr firewallManager = VallaLixHelper.GetFirewallManager();
                bool firewallEnabled = firewallManager.LocalPolicy.CurrentProfile.FirewallEnabled;

                // The application is authorized only when the current profile has the firewall on,
                // for every scope and IP version.
                if (firewallEnabled)
                {
                    VallaLixHelper.AuthorizeApplication("IP Finder", Application.ExecutablePath,
                                                          NET_FW_SCOPE_.NET_FW_SCOPE_ALL,
                                                          NET_FW_IP_VERSION_.NET_FW_IP_VERSION_ANY);
                }
            }
            catch (Exception ex)
            {
                VallaLixHelper.PrintException(ex, "Firewall Check");
            }

            // These lists are read before the listener thread starts, so they are loaded before
            // any broadcast reaches the model lookup in ThreadDeviceAdd.
            VallaLixHelper.ReadConfigFile(Application.StartupPath + "\\ini\\DeviceTypeList.ini", "DeviceTypeList");
            VallaLixHelper.ReadConfigFile(Application.StartupPath + "\\ini\\DeviceModelList.ini", "DeviceModelList");

            // InitialLanguage sets the menu checks from the stored culture, and changeLanguage
            // reads them back, loads the strings and relabels the form; RootTreeNode is still null
            // here, so the root caption and the list refresh are skipped.
            InitialLanguage();

            changeLanguage();
           
            // Created after the language setup so that its caption uses the chosen culture.
            RootTreeNode = new TreeNode(VallaLixHelper.GetGlobalizeString("0028"));
             
            menuStrip1.BackColor = Color.FromArgb(189,228,245);
             
           // Saved before the listener starts, because each new or changed broadcast calls
           // AddNewBroadCastIPCameraSubnet; FormClosed and unchecking Auto Connect call
           // RevertTheOriginalIPConfig.
           VallaLixHelper.SaveTheOriginalIPConfig();
            
            UdpThread = new Thread(ClientBroadcastThread);
            UdpThread.IsBackground = true;
            UdpThread.Start();
            
            // Devices reach the tree only through DeviceAdded, which is marshaled onto the UI
            // thread that is running this handler, so they are added after the root is in place.
            treeViewDevices.Nodes.Add(RootTreeNode);
            SetStatusTripLable(VallaLixHelper.GetGlobalizeString("0029"));
            // Every 5000 ms the status text is reset to key 0029, so a message such as the one for
            // an added device stays visible for at most five seconds.
            timer1.Start();
            treeViewDevices.ShowNodeToolTips = true;

            // IsNetworkAlarm is a string flag: "1" shows the dialog, and accepting it with the box
            // checked stores "0" and writes the setup.
            if (VallaLixHelper.IsNetworkAlarm == "1")
            {
                NetworkAlarmForm networkAlarmForm = new NetworkAlarmForm();
                if (networkAlarmForm.ShowDialog() == DialogResult.OK)
                {
                    if (networkAlarmForm.checkBoxNetworkAlarm.Checked)
                    {
                        VallaLixHelper.IsNetworkAlarm = "0";
                        VallaLixHelper.WriteIPFinderSetup();
                    }

                }
            }
        }

        /// <summary>
        /// Removes the node whose Tag equals the given key, together with the key's entries in both
        /// tables and the helper's address list; callers pass the MAC key. If no node matches,
        /// nothing is removed, including the table entries.
        /// </summary>
        private void DeviceRemoved(String sUDN)
        {
            foreach (TreeNode node in RootTreeNode.Nodes)
            {
                if (node.Tag.ToString() == sUDN)
                {
                    // The player and the list are cleared first only when the removed node is the
                    // one on show.
                    if (node == treeViewDevices.SelectedNode)
                    {
                        VLCStop();
                        listViewInformation.Items.Clear();
                    }
                    Monitor.Enter(RootTreeNode);
                    RootTreeNode.Nodes.Remove(node);
                    Monitor.Exit(RootTreeNode);
                    Monitor.Enter(hashtableFindedDevice);
                    hashtableFindedDevice.Remove(sUDN);
                    Monitor.Exit(hashtableFindedDevice);
                    Monitor.Enter(IPCameraByBroadCasting);
                    IPCameraByBroadCasting.Remove(sUDN);
                    Monitor.Exit(IPCameraByBroadCasting);
                    VallaLixHelper.RemoveNewAddressArray(sUDN);
                    // Leaving right after the removal keeps the foreach from continuing over the
                    // Nodes collection it just changed.
                    break;
                }
            }
        }

        /// <summary>
        /// Signature used to run DeviceAdded again on the UI thread.
        /// </summary>
        private delegate void DelegateDeviceAdded(Device device);
       
        /// <summary>
        /// Thread-pool workers call this. Off the UI thread it calls itself again through Invoke,
        /// which is synchronous, so the worker waits until the UI thread has finished the add. Any
        /// exception is swallowed, so a failed add leaves no message.
        /// </summary>
        public void DeviceAdded(Device device)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    DelegateDeviceAdded objDelegate = new DelegateDeviceAdded(DeviceAdded);

                    this.Invoke(objDelegate, new object[] { device });

                    return;
                }
                else
                {
                    // A MAC that is already known is a device announcing a new IP or port. Its old
                    // entry, helper address and node are dropped first, so each MAC has one entry,
                    // and the Add below does not throw on a duplicate key.
                    if (hashtableFindedDevice.ContainsKey(device.device.MacAddress))
                    {
                        Monitor.Enter(hashtableFindedDevice);
                        hashtableFindedDevice.Remove(device.device.MacAddress);
                        Monitor.Exit(hashtableFindedDevice);
                        VallaLixHelper.RemoveNewAddressArray(device.device.MacAddress);
                        foreach (TreeNode node in RootTreeNode.Nodes)
                        {
                            if (node.Tag.ToString() == device.device.MacAddress)
                            {
                                if (node == treeViewDevices.SelectedNode)
                                {
                                    VLCStop();
                                    listViewInformation.Items.Clear();
                                }
                                Monitor.Enter(RootTreeNode);
                                RootTreeNode.Nodes.Remove(node);
                                Monitor.Exit(RootTreeNode);
                                break;
                            }
                        }
                    }

                    Monitor.Enter(hashtableFindedDevice);
                    hashtableFindedDevice.Add(device.device.MacAddress, device);
                    Monitor.Exit(hashtableFindedDevice);
                    // Image 1 marks device nodes, while the root uses the tree's default image 0;
                    // the tooltip shows the formatted MAC and the IP.
                    TreeNode node1 = new TreeNode(device.device.ModelName);

                    node1.ImageIndex = 1;
                    node1.SelectedImageIndex = 1;
                    node1.Tag = device.device.MacAddress;
                    node1.ToolTipText = "MAC: " + device.GetMacAddress() + System.Environment.NewLine + "IP: " + device.GetIPAddress();
                    Monitor.Enter(RootTreeNode);
                    RootTreeNode.Nodes.Add(node1);
                    Monitor.Exit(RootTreeNode);
                    // The node is always added, and a device with an empty model name is removed
                    // again at once through DeviceRemoved.
                    if (device.device.ModelName == "")
                    {
                        DeviceRemoved(device.device.MacAddress);
                    }
                    else
                    {
                        SetStatusTripLable(device.device.MacAddress + " " + VallaLixHelper.GetGlobalizeString("0030"));
                    }

                }
                
            }
            catch (Exception)
            {


            }

        }

        
        /// <summary>
        /// If the tree is empty although announcements were recorded, everything is reset so the
        /// next broadcasts rebuild the tree; otherwise the status is updated unless IsRefreshNeed
        /// is set, and a warning is shown when no device was found.
        /// </summary>
        public void SearchCompleted()
        {

            if (RootTreeNode.Nodes.Count <= 0 && IPCameraByBroadCasting.Count>0 )
            {
                RescanUPNP();
           }
            else
            {
                if (!VallaLixHelper.IsRefreshNeed)
                {
                    SetStatusTripLable(VallaLixHelper.GetGlobalizeString("0031"));
                }
                if (RootTreeNode.Nodes.Count <= 0)
                {
                    MessageBox.Show(VallaLixHelper.GetGlobalizeString("0032"), VallaLixHelper.GetGlobalizeString("0033"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        public void SetStatusTripLable(string str)
        {
            toolStripStatusLabel1.Text = str;
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Raising the flag before Close lets the listener loop close its socket and end.
            IsUdpThreadEnd = true;

            this.Close();

        }
       
        /// <summary>
        /// Any exception from the player's Stop is swallowed, so callers may call this whether or
        /// not anything is playing.
        /// </summary>
        private void VLCStop()
        {
            try
            {
                vlcPlayerControl1.Stop();

            }
            catch (Exception)
            {
                

            }
        }
        /// <summary>
        /// Clears the device nodes, info list, both tables and the helper's address list, but keeps
        /// the root. Because IPCameraByBroadCasting is emptied, the listener treats the next
        /// announcement from every MAC as new and queues it again, so the tree refills as devices
        /// keep broadcasting.
        /// </summary>
        private void RescanUPNP()
        {
            VLCStop();
            RootTreeNode.Nodes.Clear();
            listViewInformation.Items.Clear();
            Monitor.Enter(IPCameraByBroadCasting);
            IPCameraByBroadCasting.Clear(); //清空广播得到的IPCamera
            Monitor.Exit(IPCameraByBroadCasting);
            Monitor.Enter(hashtableFindedDevice);
            hashtableFindedDevice.Clear();
            Monitor.Exit(hashtableFindedDevice);
            VallaLixHelper.ClearNewAddressArray();
            SetStatusTripLable(VallaLixHelper.GetGlobalizeString("0029"));

            
        }

        private void rescanNetworkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RescanUPNP();

            // After the reset, the system arp command runs hidden with -d, and the form does not
            // wait for it; disposing the Process object releases only the handle, not the running
            // command.
            ProcessStartInfo ps = new ProcessStartInfo();
            ps.FileName = "arp";
            ps.Arguments = " -d ";
            ps.CreateNoWindow = true;
            ps.RedirectStandardOutput = true;
            ps.UseShellExecute = false;
            ps.WindowStyle = ProcessWindowStyle.Hidden;
            using (Process p = new Process())
            {
                p.StartInfo = ps;
                p.Start();
            }
        }

        /// <summary>
        /// Writes six Name/Value rows for the node's device: model name, the fixed text 0036,
        /// presentation URL, formatted MAC, kernel version and app version. The node must be a
        /// device node: the root's Tag is null, and a Hashtable lookup with a null key throws.
        /// </summary>
        public void PopulateDataToListView(TreeNode node)
        {
            listViewInformation.Items.Clear();
            Monitor.Enter(hashtableFindedDevice);           
            Device device = (Device)hashtableFindedDevice[node.Tag];
            Monitor.Exit(hashtableFindedDevice);

            ListViewItem itemName = new ListViewItem(VallaLixHelper.GetGlobalizeString("0034"));
            itemName.SubItems.Add(device.device.ModelName);
            listViewInformation.Items.Add(itemName);

            itemName = new ListViewItem(VallaLixHelper.GetGlobalizeString("0035"));
            itemName.SubItems.Add(VallaLixHelper.GetGlobalizeString("0036"));
            listViewInformation.Items.Add(itemName);

            itemName = new ListViewItem(VallaLixHelper.GetGlobalizeString("0037"));
            itemName.SubItems.Add(device.device.PresentationURL);
            listViewInformation.Items.Add(itemName);

            itemName = new ListViewItem(VallaLixHelper.GetGlobalizeString("0038"));
            itemName.SubItems.Add(device.GetMacAddress());
            listViewInformation.Items.Add(itemName);

            itemName = new ListViewItem(VallaLixHelper.GetGlobalizeString("0039"));
            itemName.SubItems.Add(device.KernelVersion);
            listViewInformation.Items.Add(itemName);

            itemName = new ListViewItem(VallaLixHelper.GetGlobalizeString("0040"));
            itemName.SubItems.Add(device.AppVersion);
            listViewInformation.Items.Add(itemName);

            columnHeaderName.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
            columnHeaderValue.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
        }

        /// <summary>
        /// Sends one ping with the default timeout and returns true only on Success; some failures
        /// throw from Send instead of returning false.
        /// </summary>
        public bool IsPingOk(Device device)
        {
            using (Ping ping = new Ping())
            {
                PingReply reply = ping.Send(device.GetIPAddress());
                if (IPStatus.Success == reply.Status)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// For a device node with a known model, playback restarts only when ping and the HTTP
        /// check pass and IsRestartCameraOK is false. Stream support is refreshed, and only the
        /// "rtsp" type plays, using the address from GetRTSPAddress in either ID branch. A failed
        /// check shows 0041 and drops the device through DeviceRemoved, which also clears its
        /// broadcast entry, so its next announcement is treated as new.
        /// </summary>
        private void treeViewDevices_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node != RootTreeNode)
            {
                try
                {
                    PopulateDataToListView(e.Node);
                    Monitor.Enter(hashtableFindedDevice);
                    Device device = (Device)hashtableFindedDevice[e.Node.Tag];
                    Monitor.Exit(hashtableFindedDevice);
                    if (device.model != null)
                    {
                        VLCStop();
                        MediaInput input;
                        if (IsPingOk(device) && VallaLixHelper.IsBoaAlive(device.device.PresentationURL)&&!device.IsRestartCameraOK)
                        {
                            device.UpdateSupportStream();
                            string streamType = device.model.StreammingType;
                            switch (streamType)
                            {
                                case "rtsp":
                                    if (device.ID == "")
                                    {
                                        input = new MediaInput(MediaInputType.UnparsedMrl, device.GetRTSPAddress());
                                        vlcPlayerControl1.Play(input);
                                    }
                                    else
                                    {
                                        input = new MediaInput(MediaInputType.UnparsedMrl, device.GetRTSPAddress());
                                        vlcPlayerControl1.Play(input);
                                    }


                                    break;
                                default:
                                    break;
                            }
                        }
                        else
                        {
                            MessageBox.Show(VallaLixHelper.GetGlobalizeString("0041"));
                            VLCStop();

                            DeviceRemoved(device.device.MacAddress);
                        }
                    }
                    else 
                    { 
                        VLCStop(); 
                    }
                }
                catch(DZ.MediaPlayer.Vlc.Exceptions.VlcTimeoutException)
                {
                    VLCStop();
                    MessageBox.Show(VallaLixHelper.GetGlobalizeString("0042"));
                }
                catch (Exception)
                {
                    VLCStop();
                }
                
                
            }
            else
            {
                listViewInformation.Items.Clear();
                VLCStop();
                
            }
        }

        /// <summary>
        /// Reads the default value of HKCR\htmlfile\shell\open\command and takes the text between
        /// its first pair of double quotes; e.g. "\"C:\\b\\b.exe\" \"%1\"" splits into "",
        /// "C:\\b\\b.exe", " ", "%1", "", so index 1 gives C:\b\b.exe. The command therefore has to
        /// begin with a quoted path.
        /// </summary>
        private static string GetDefaultBrowserPath()
        {

            string urlAssociation = @"htmlfile\shell\open\command";
            using (RegistryKey browserKey = Registry.ClassesRoot.OpenSubKey(urlAssociation, false))
            {
                string browserPath = ((string)browserKey.GetValue(null, null)).Split('"')[1];

                return browserPath;
            }

        }

        /// <summary>
        /// Opens the selected device's presentation URL in the browser found in the registry; the
        /// menu entry for the presentation URL reuses this handler.
        /// </summary>
        private void treeViewDevices_DoubleClick(object sender, EventArgs e)
        {
            if (treeViewDevices.SelectedNode != RootTreeNode)
            {
                TreeNode node = treeViewDevices.SelectedNode;
                Monitor.Enter(hashtableFindedDevice);
                Device device = (Device)hashtableFindedDevice[node.Tag];
                Monitor.Exit(hashtableFindedDevice);
                System.Diagnostics.Process p = new System.Diagnostics.Process();

                Uri presentationUri;
                // Only absolute http or https URLs are opened, and they are passed quoted as one
                // argument; any other or malformed URL does nothing.
                if (Uri.TryCreate(device.device.PresentationURL, UriKind.Absolute, out presentationUri)
                    && (presentationUri.Scheme == Uri.UriSchemeHttp || presentationUri.Scheme == Uri.UriSchemeHttps))
                {
                    p.StartInfo.FileName = GetDefaultBrowserPath();
                    p.StartInfo.Arguments = "\"" + presentationUri.AbsoluteUri + "\"";
                    p.Start();
                }
            }

        }

        private void recordStartToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void goToPresentationURLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            treeViewDevices_DoubleClick(sender, e);
        }

        /// <summary>
        /// Keeps the device menu closed on the root and on devices without a known model, so the
        /// menu handlers can assume a device node with a model is selected.
        /// </summary>
        private void contextMenuStripForDevice_Opening(object sender, CancelEventArgs e)
        {
            if (treeViewDevices.SelectedNode == RootTreeNode)
            {
                e.Cancel = true;
            }
            else
            {
                Monitor.Enter(hashtableFindedDevice);
                Device device = (Device)hashtableFindedDevice[treeViewDevices.SelectedNode.Tag];
                Monitor.Exit(hashtableFindedDevice);
                if (device.model == null)
                {
                    e.Cancel = true;
                }
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutForm about = new AboutForm();
            about.ShowDialog();
        }

        private void recordToMPEG2ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void recordToH264ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void recordToMPEG4ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void stopRecordToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void x2LiveViewToolStripMenuItem_Click(object sender, EventArgs e)
        {

            LiveViewForm live = new LiveViewForm();
            live.ShowDialog();


        }

        /// <summary>
        /// Stores the entered credentials on the selected device and restarts playback. Unlike
        /// selection, this checks only ping before playing, with no HTTP or stream-type check. It
        /// relies on the Opening handler to ensure that a device node is selected.
        /// </summary>
        private void setIDAndPasswordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IDPassWordForm idpwd = new IDPassWordForm();
            if (idpwd.ShowDialog() == DialogResult.OK)
            {
                Monitor.Enter(hashtableFindedDevice);
                Device device = (Device)hashtableFindedDevice[treeViewDevices.SelectedNode.Tag];
                Monitor.Exit(hashtableFindedDevice);

                device.ID = idpwd.GetID();
                device.Password = idpwd.GetPassword();

                VLCStop();
                if (IsPingOk(device) )
                {
                    MediaInput input = new MediaInput(MediaInputType.UnparsedMrl, device.GetRTSPAddress());
                    vlcPlayerControl1.Play(input);
                }
                else
                {
                    MessageBox.Show(VallaLixHelper.GetGlobalizeString("0041"));
                                      

                }
            }
        }

        /// <summary>
        /// Gives the dialog the selected device with the current master credentials and stops
        /// playback first; if the dialog returns OK, the device is passed to DeviceRemoved.
        /// </summary>
        private void setNetworkInformationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IPAddressSetupForm ipsetupform = new IPAddressSetupForm();
            Device device = (Device)hashtableFindedDevice[treeViewDevices.SelectedNode.Tag];
            if (device != null)
            {
                VLCStop();
                device.MasterID = MasterID; //增加给Device类，Master的ID,用户给设置IP写配置文件
                device.MasterPassword = MasterPassword; //增加给Device类，Master的密码
                ipsetupform.device = device;
                if (ipsetupform.ShowDialog() == DialogResult.OK)
                {
                    DeviceRemoved(device.GetMacAddress());                    
                }
            }
            else
            {
                MessageBox.Show(VallaLixHelper.GetGlobalizeString("0043"));

            }
        }

        /// <summary>
        /// Only stores the pair on the form; devices get it when they are built, before network
        /// setup, and through RefreshMasterIDPassword.
        /// </summary>
        private void setupMasterIDAndPasswordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IDPassWordForm idpwd = new IDPassWordForm();
            if (idpwd.ShowDialog() == DialogResult.OK)
            {
                MasterID = idpwd.GetID();
                MasterPassword = idpwd.GetPassword();
                
            }
        }

        private void stopVideoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            VLCStop();
        }
        /// <summary>
        /// Copies the current master credentials onto every stored device while holding the table's
        /// lock, so devices found earlier carry the current pair.
        /// </summary>
        private void RefreshMasterIDPassword()
        {
            Monitor.Enter(hashtableFindedDevice);
            foreach (Device device in hashtableFindedDevice.Values)
            {
                device.MasterID = MasterID; //增加给Device类，Master的ID,用户给设置IP写配置文件
                device.MasterPassword = MasterPassword; //增加给Device类，Master的密码
            }
            Monitor.Exit(hashtableFindedDevice);
        }
        /// <summary>
        /// The credentials are refreshed before the dialog opens, and the dialog gets the same
        /// table object that the form uses, not a copy.
        /// </summary>
        private void firmwareUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UpdateFirmwareForm update = new UpdateFirmwareForm();
            RefreshMasterIDPassword();
            update.hashtableFindedDevice = hashtableFindedDevice;
            VLCStop();
            update.ShowDialog();
        }

      

        /// <summary>
        /// Stops the listener and the player, then reverts the IP configuration saved during
        /// MainForm_Load.
        /// </summary>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            IsUdpThreadEnd = true;

            VLCStop();
            VallaLixHelper.RevertTheOriginalIPConfig();
        }
        private void ThreadDeviceAdd(object o) //BroadCastFromIPCamera message
        {
            BroadCastFromIPCamera message = (BroadCastFromIPCamera)o;


            FakeUPnpDevice Client = new FakeUPnpDevice();
            Client.IPAddress = message.sIPAddress;
            Client.SubMask = message.Mask;
            Client.MacAddress = message.MacAddress.Replace(":", "").ToUpper();

            Client.HttpPort = message.HttpPort;
            Client.PresentationURL ="http://" + message.sIPAddress + ":" + message.HttpPort+  @"/";
            // Only a device that answers both ping and the HTTP check is built. An unknown model
            // is dropped without a message, but its MAC stays in IPCameraByBroadCasting, so
            // identical repeats are ignored until a rescan or an IP or port change.
            if (VallaLixHelper.IsPingOk(Client.IPAddress) && VallaLixHelper.IsBoaAlive(Client.PresentationURL))
            {
                Device device = new Device();
                device.device = Client;
                device.MasterID = MasterID; //增加给Device类，Master的ID,用户给设置IP写配置文件
                device.MasterPassword = MasterPassword; //增加给Device类，Master的密码

                device.RefreshVersionInfoThreadPoolCallback(null);//文件头通讯,获取关键信息

                device.GetModelName();
                device.model = VallaLixHelper.GetSupportDeviceModelByModelName(device.device.ModelName);
                if (device.model != null)
                {
                    // Platform "1" models refresh their stream support before they are added.
                    if (device.model.Platform == "1")
                    {
                        device.UpdateSupportStream();
                    }
                    DeviceAdded(device);
                }
            }
            else
            {
                // An unreachable device loses its broadcast entry, so its next announcement is
                // queued again.
                Monitor.Enter(IPCameraByBroadCasting);
                IPCameraByBroadCasting.Remove(message.MacAddress.Replace(":", "").ToUpper()); //ping不通,删除该广播列表上的该IPCamera
                Monitor.Exit(IPCameraByBroadCasting);
            }
        }
        /// <summary>
        /// Passes the slow ping, HTTP and version checks to the thread pool so that the listener
        /// loop keeps reading packets.
        /// </summary>
        private void NewDeviceAdd(BroadCastFromIPCamera message)
        {
            WaitCallback waitCallback =
            delegate(object state)
            {
                ThreadDeviceAdd(state);
            };
            ThreadPool.QueueUserWorkItem(waitCallback, message);//线程池实现线程公用,这样避免线程创建耗费性能
        }
         /// <summary>
         /// Binds UDP port 8848 on all interfaces and checks Available instead of blocking in
         /// Receive, so the stop flag is checked about every 100 ms. Any exception ends the loop,
         /// and the finally block closes the socket.
         /// </summary>
         private void ClientBroadcastThread()
        {
             UdpClient udpc = null;
             IPEndPoint localpt = new IPEndPoint(IPAddress.Any, 0);
             try
             {
                 udpc = new UdpClient(8848);
                 while (true)
                 {
                     if (IsUdpThreadEnd)
                     {
                         udpc.Close();
                         break;
                     }

                     if (udpc.Available > 0)
                     {

                         byte[] bytes = udpc.Receive(ref localpt);


                         string str = Encoding.ASCII.GetString(bytes);


                         string[] arrayStr = str.Split(',');//分析和解析广播信息

                         BroadCastFromIPCamera message = new BroadCastFromIPCamera();
                         // Packets whose first field is not the expected marker are ignored.
                         if (arrayStr[0].Trim() == "$LormezoIPCamera")
                         {
                             message.sIPAddress = arrayStr[1].Trim();
                             message.Mask = arrayStr[2].Trim();
                             message.MacAddress = arrayStr[3].Trim();
                             if (arrayStr.Length > 4)
                             {
                                 message.HttpPort = arrayStr[4].Trim();                             
                             }
                             else
                             {
                                 message.HttpPort = "80";//如果没有带HttpPort的广播消息，赋值为80
                             }

                             // A new MAC is recorded, the subnet helper gets the updated table,
                             // and the device is queued for checking.
                             if (!IPCameraByBroadCasting.ContainsKey(message.MacAddress.Replace(":", "").ToUpper()))
                             {
                                 
                                 Monitor.Enter(IPCameraByBroadCasting);
                                 IPCameraByBroadCasting.Add(message.MacAddress.Replace(":", "").ToUpper(), message);
                                 Monitor.Exit(IPCameraByBroadCasting);//自动加载IPCamera所在的子网														

                                 VallaLixHelper.AddNewBroadCastIPCameraSubnet(IPCameraByBroadCasting);

                                 NewDeviceAdd(message);
                             }
                             else
                             {
                                 BroadCastFromIPCamera messageOld = (BroadCastFromIPCamera)IPCameraByBroadCasting[message.MacAddress.Replace(":", "").ToUpper()];
                                 if (messageOld != null)
                                 {
                                     // A known MAC is queued again only when its IP or port
                                     // changed, so identical repeats cost nothing; DeviceAdded
                                     // then replaces the old node.
                                     if (messageOld.sIPAddress != message.sIPAddress || messageOld.HttpPort != message.HttpPort)
                                     {
                                         Monitor.Enter(IPCameraByBroadCasting);
                                         IPCameraByBroadCasting.Remove(message.MacAddress.Replace(":", "").ToUpper());
                                         IPCameraByBroadCasting.Add(message.MacAddress.Replace(":", "").ToUpper(), message);
                                         Monitor.Exit(IPCameraByBroadCasting);//自动加载IPCamera所在的子网													

                                         VallaLixHelper.AddNewBroadCastIPCameraSubnet(IPCameraByBroadCasting);

                                         NewDeviceAdd(message);
                                     }
                                 }

                             }
                         }
                     }

                     if (IsUdpThreadEnd)
                     {
                         udpc.Close();
                         break;
                     }

                     Thread.Sleep(100);
                 }
             }
             catch (Exception)
             {
                 
             }
             finally
             {
                 if (udpc != null)
                     udpc.Close();
             }
        }
        /// <summary>
        /// Both management menu entries open the same dialog.
        /// </summary>
        private void managementToolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            firmwareUpdateToolStripMenuItem_Click(sender, e);
        }


        /// <summary>
        /// The dialog gets the same table object that the listener fills.
        /// </summary>
        private void iPFindByBroadcastToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IPFindByBroadcast frmIPFindByBroadcast = new IPFindByBroadcast(IPCameraByBroadCasting);
            frmIPFindByBroadcast.ShowDialog();


        }

        /// <summary>
        /// CheckOnClick has already toggled Checked before this runs. Checking it adds the
        /// announced subnets, and unchecking it reverts to the saved configuration; both paths then
        /// reset the device lists.
        /// </summary>
        private void autoConnectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (autoConnectToolStripMenuItem.Checked)
            {
                VallaLixHelper.AddNewBroadCastIPCameraSubnet(IPCameraByBroadCasting);
            }
            else
            {
                VallaLixHelper.RevertTheOriginalIPConfig();
            }
            RescanUPNP();
        }

        /// <summary>
        /// Puts the default status text back every five seconds.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            SetStatusTripLable(VallaLixHelper.GetGlobalizeString("0029"));
        }

        private void MainForm_MouseMove(object sender, MouseEventArgs e)
        {

        }

    private void SetUIChanges()
    {
        setUI();
    }
    /// <summary>
    /// A stored culture other than these two leaves the designer's default, where English is
    /// checked, so changeLanguage then selects en-US.
    /// </summary>
    private void InitialLanguage()
    {
        if (string.Compare(VallaLixHelper.strCulture, "en-US") == 0)
        {
            englishenUSToolStripMenuItem.Checked = true;

            chinesezhCNToolStripMenuItem.Checked = false;

        }
        if (string.Compare(VallaLixHelper.strCulture, "zh-CN") == 0)
        {
            chinesezhCNToolStripMenuItem.Checked = true;

            englishenUSToolStripMenuItem.Checked = false;
        }

    }
    /// <summary>
    /// Maps the menu checks to a culture; if both are checked, zh-CN wins because it is tested
    /// second. It then reloads the strings, relabels the form, refreshes the list of the selected
    /// device and writes the setup.
    /// </summary>
    private void changeLanguage()
    {

        if (englishenUSToolStripMenuItem.Checked)
        {
            VallaLixHelper.strCulture = "en-US";
        }

        if (chinesezhCNToolStripMenuItem.Checked)
        {
            VallaLixHelper.strCulture = "zh-CN";
        }
        VallaLixHelper.GlobalizeApp();
        SetUIChanges();

        if (RootTreeNode != null)
        {
            foreach (TreeNode node in RootTreeNode.Nodes)
            {
                if (node.IsSelected)
                {
                    PopulateDataToListView(node);
                    break;
                }
            }
        }
        VallaLixHelper.WriteIPFinderSetup();

    }
    /// <summary>
    /// CheckOnClick toggles the item before this handler runs, so the states are set explicitly
    /// here; clicking the item that is already checked leaves it checked.
    /// </summary>
    private void englishenUSToolStripMenuItem_Click(object sender, EventArgs e)
    {
        englishenUSToolStripMenuItem.Checked = true;
        chinesezhCNToolStripMenuItem.Checked = false;
        changeLanguage();
    }

    /// <summary>
    /// Same explicit setting as for English, so exactly one language stays checked.
    /// </summary>
    private void chinesezhCHSToolStripMenuItem_Click(object sender, EventArgs e)
    {
        englishenUSToolStripMenuItem.Checked = false;
        chinesezhCNToolStripMenuItem.Checked = true;
        changeLanguage();
    }

       
    }

}
