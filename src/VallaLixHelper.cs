/*
 * Holds the state every form shares: the settings read from and written back to IPFinderSetup.ini,
 * the language table behind GetGlobalizeString, and the model lists, all parsed by ReadIniSection.
 * It also tests hosts by ping or by the Boa server header, and adds an executable to the Windows
 * firewall. When a camera's subnet is reached by no adapter address, it adds a sibling address to
 * an adapter with netsh and records it in NewAddressArray and AddedAddressArray.
 * SaveTheOriginalIPConfig must run first, because with no saved addresses nothing is added, and
 * RevertTheOriginalIPConfig deletes what was added.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using NetFwTypeLib;

namespace VallaLix
{
    /// <summary>
    /// Settings, language table, model list, network checks, firewall and the adapter addresses
    /// added for cameras on other subnets, shared by every form.
    /// </summary>
    public static class VallaLixHelper
    {
        /// <summary>
        /// Chooses the language file ini\&lt;culture&gt;.ini; replaced by the strCulture entry of
        /// IPFinderSetup and saved back by WriteIPFinderSetup.
        /// </summary>
        public static string strCulture = "en-US";
        /// <summary>
        /// Kept as the raw text of its INI entry and written back unchanged; nothing here parses
        /// it.
        /// </summary>
        public static string IsNetworkAlarm = "1";
        public static bool IsRefreshNeed = false;
        /// <summary>
        /// Milliseconds that IsBoaAlive waits for a response, so 3000 is three seconds.
        /// </summary>
        public static int HttpTimeOutValue = 3000;

        /// <summary>
        /// CustomModelInfo entries read from DeviceTypeList.ini.
        /// </summary>
        public static ArrayList CustomModelList = new ArrayList();
        /// <summary>
        /// DeviceModel entries read from DeviceModelList.ini.
        /// </summary>
        public static ArrayList DeviceModelList = new ArrayList();

        /// <summary>
        /// Maps each code to its text; it stays empty until GlobalizeApp runs, and until then
        /// GetGlobalizeString returns the codes themselves.
        /// </summary>
        private static Hashtable GlobalizeTable = new Hashtable();
        /// <summary>
        /// Default target of WriteIPFinderSetup; reading the IPFinderSetup section replaces it with
        /// the path that was read, so settings are saved where they came from.
        /// </summary>
        private static string IPFinderSetupPath = Application.StartupPath + "\\ini\\IPFinderSetup.ini";

        /// <summary>
        /// Every IPv4 address the adapters had at start; MacAddress holds the adapter's name, the
        /// one netsh takes.
        /// </summary>
        private static ArrayList OriginalIPConfig = new ArrayList();
        /// <summary>
        /// Addresses added for cameras, as in OriginalIPConfig, with the camera's MAC address in
        /// BindedMacAddress.
        /// </summary>
        private static ArrayList NewAddressArray = new ArrayList();
        /// <summary>
        /// Every address added and not yet deleted; dropping a record from NewAddressArray leaves it
        /// here, so that the revert still deletes it.
        /// </summary>
        private static ArrayList AddedAddressArray = new ArrayList();

        /// <summary>
        /// The key=value lines under [section] of a plain INI file; none if the file is missing.
        /// </summary>
        private static ArrayList ReadIniSection(string path, string section)
        {
            // Each entry is a two-element string array: the key, then the value.
            ArrayList pairs = new ArrayList();
            // A missing file gives an empty list, so callers keep their current values.
            if (!File.Exists(path))
            {
                return pairs;
            }
            bool inSection = false;
            foreach (string rawLine in File.ReadAllLines(path, Encoding.UTF8))
            {
                string line = rawLine.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    // A header switches collection on only when its trimmed name equals section
                    // exactly, case included. Any other header switches it off, and a section that
                    // appears twice is collected both times.
                    inSection = line.Substring(1, line.Length - 2).Trim() == section;
                }
                else if (inSection && line.Length > 0 && !line.StartsWith(";") && line.IndexOf('=') > 0)
                {
                    // The split is at the first '=', so a value may contain '='. For example, "a =
                    // b=c" gives key "a" and value "b=c". The check above skips lines with an
                    // empty key or no '=', as well as ';' comment lines.
                    int split = line.IndexOf('=');
                    pairs.Add(new string[] { line.Substring(0, split).Trim(), line.Substring(split + 1).Trim() });
                }
            }
            return pairs;
        }

        /// <summary>
        /// Loads one section into the matching static state; any other section name is read and
        /// then ignored.
        /// </summary>
        public static void ReadConfigFile(string path, string section)
        {
            ArrayList pairs = ReadIniSection(path, section);
            switch (section)
            {
                case "IPFinderSetup":
                    // The path is remembered even when the file is missing, so WriteIPFinderSetup
                    // later creates the file there.
                    IPFinderSetupPath = path;
                    foreach (string[] pair in pairs)
                    {
                        // Unknown keys are ignored, and for a repeated key the last line wins.
                        if (pair[0] == "strCulture")
                        {
                            strCulture = pair[1];
                        }
                        else if (pair[0] == "IsNetworkAlarm")
                        {
                            IsNetworkAlarm = pair[1];
                        }
                    }
                    break;
                case "DeviceTypeList":
                    // Cleared first, so a second read replaces the list rather than appending to
                    // it. Duplicate custom names stay as separate entries, and the first one wins
                    // in GetSupportDeviceModelByModelName.
                    CustomModelList.Clear();
                    foreach (string[] pair in pairs)
                    {
                        CustomModelInfo info = new CustomModelInfo();
                        info.CustomModelName = pair[0];
                        info.ModelType = pair[1];
                        CustomModelList.Add(info);
                    }
                    break;
                case "DeviceModelList":
                    DeviceModelList.Clear();
                    foreach (string[] pair in pairs)
                    {
                        // ModelName=RTSPLocation,StreammingType,Port,Platform
                        string[] fields = pair[1].Split(',');
                        // Lines with fewer than four comma-separated fields are skipped, and
                        // fields after the fourth are ignored. For example, "M=a, b ,c,d" gives
                        // RTSPLocation "a", StreammingType "b", Port "c" and Platform "d".
                        if (fields.Length < 4)
                        {
                            continue;
                        }
                        DeviceModel model = new DeviceModel();
                        model.ModelName = pair[0];
                        model.RTSPLocation = fields[0].Trim();
                        model.StreammingType = fields[1].Trim();
                        model.Port = fields[2].Trim();
                        model.Platform = fields[3].Trim();
                        DeviceModelList.Add(model);
                    }
                    break;
            }
        }

        public static void WriteIPFinderSetup()
        {
            try
            {
                // Rewrites the whole file with only these two settings, so any other lines in it
                // are dropped; a failed write is only printed.
                File.WriteAllText(IPFinderSetupPath, "[IPFinderSetup]" + Environment.NewLine
                    + "strCulture=" + strCulture + Environment.NewLine
                    + "IsNetworkAlarm=" + IsNetworkAlarm + Environment.NewLine);
            }
            catch (Exception e)
            {
                PrintException(e, IPFinderSetupPath);
            }
        }

        /// <summary>
        /// Loads the text table of strCulture, ini\&lt;strCulture&gt;.ini.
        /// </summary>
        public static void GlobalizeApp()
        {
            // Cleared first, so codes missing from the new language fall back to the code itself
            // instead of keeping the old language's text.
            GlobalizeTable.Clear();
            foreach (string[] pair in ReadIniSection(Application.StartupPath + "\\ini\\" + strCulture + ".ini", "Globalize"))
            {
                // A literal backslash followed by n in the file becomes a real line break, and a
                // repeated code keeps its last value.
                GlobalizeTable[pair[0]] = pair[1].Replace("\\n", Environment.NewLine);
            }
        }

        /// <summary>
        /// The text of a code in the loaded table; a code the table lacks is returned as it is.
        /// </summary>
        public static string GetGlobalizeString(string code)
        {
            // Hashtable gives null for a missing key, which ?? turns into the code; a null code
            // makes the lookup throw ArgumentNullException.
            string text = (string)GlobalizeTable[code];
            return text ?? code;
        }

        /// <summary>
        /// A new DeviceModel of the listed model the name stands for, directly or as a custom model
        /// name; null for a model that is not supported.
        /// </summary>
        public static DeviceModel GetSupportDeviceModelByModelName(string name)
        {
            // A custom name is first mapped to its model type, with the first matching entry
            // winning; a name with no custom entry is looked up as it is, with exact,
            // case-sensitive matching.
            string modelName = name;
            foreach (CustomModelInfo info in CustomModelList)
            {
                if (info.CustomModelName == name)
                {
                    modelName = info.ModelType;
                    break;
                }
            }
            foreach (DeviceModel listed in DeviceModelList)
            {
                if (listed.ModelName == modelName)
                {
                    // A fresh object is returned, so changes to the result leave the shared list
                    // entry as it was.
                    DeviceModel model = new DeviceModel();
                    model.ModelName = listed.ModelName;
                    model.RTSPLocation = listed.RTSPLocation;
                    model.StreammingType = listed.StreammingType;
                    model.Port = listed.Port;
                    model.Platform = listed.Platform;
                    return model;
                }
            }
            return null;
        }

        public static bool IsPingOk(string ipAddress)
        {
            try
            {
                using (Ping ping = new Ping())
                {
                    // Sends one echo request with a 1000 ms timeout; any status other than
                    // Success, or an exception such as an unresolvable host, gives false.
                    return ping.Send(ipAddress, 1000).Status == IPStatus.Success;
                }
            }
            catch (Exception e)
            {
                PrintException(e, ipAddress);
                return false;
            }
        }

        /// <summary>
        /// True when the web server at the URL answers and names itself Boa, as the cameras' does.
        /// </summary>
        public static bool IsBoaAlive(string url)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Timeout = HttpTimeOutValue;
                // With keep-alive off, each check opens and closes its own connection.
                request.KeepAlive = false;
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    // An HTTP error status makes GetResponse throw, so it ends in the catch and
                    // gives false. A missing Server header also gives false, and the "Boa" match
                    // is case-sensitive.
                    return response.Server != null && response.Server.Contains("Boa");
                }
            }
            catch (Exception e)
            {
                PrintException(e, url);
                return false;
            }
        }

        /// <summary>
        /// Prints the exception; the answer a WebException carries is closed, so that its connection is
        /// free for the next call.
        /// </summary>
        public static void PrintException(Exception e, string where)
        {
            WebException webException = e as WebException;
            if (webException != null && webException.Response != null)
            {
                webException.Response.Close();
            }
            // Written to standard error as "[where] TypeName: message", for example
            // "[SaveTheOriginalIPConfig] NetworkInformationException: ...".
            Console.Error.WriteLine("[" + where + "] " + e.GetType().Name + ": " + e.Message);
        }

        public static INetFwMgr GetFirewallManager()
        {
            // Creates a new COM firewall manager on every call.
            return new NetFwMgr();
        }

        public static void AuthorizeApplication(string title, string applicationPath, NET_FW_SCOPE_ scope, NET_FW_IP_VERSION_ ipVersion)
        {
            INetFwAuthorizedApplication application = new NetFwAuthorizedApplication();
            application.Name = title;
            application.ProcessImageFileName = applicationPath;
            application.Scope = scope;
            application.IpVersion = ipVersion;
            application.Enabled = true;
            // Adds the entry to the current profile only; exceptions from these COM calls reach
            // the caller.
            GetFirewallManager().LocalPolicy.CurrentProfile.AuthorizedApplications.Add(application);
        }

        public static void SaveTheOriginalIPConfig()
        {
            // Uses the same lock as every address-list method here, so
            // AddNewBroadCastIPCameraSubnet never reads the snapshot half rebuilt.
            lock (NewAddressArray)
            {
                // Cleared first, so a repeated call replaces the snapshot; if enumeration fails
                // partway, the list keeps what had been gathered.
                OriginalIPConfig.Clear();
                try
                {
                    foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
                    {
                        foreach (UnicastIPAddressInformation address in adapter.GetIPProperties().UnicastAddresses)
                        {
                            // Only IPv4 addresses with a known mask are kept, because the subnet
                            // checks need a mask.
                            if (address.Address.AddressFamily == AddressFamily.InterNetwork && address.IPv4Mask != null)
                            {
                                BroadCastFromIPCamera original = new BroadCastFromIPCamera();
                                original.sIPAddress = address.Address.ToString();
                                original.Mask = address.IPv4Mask.ToString();
                                original.MacAddress = adapter.Name;
                                // The first adapter that is not the loopback one takes the new addresses.
                                if (adapter.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                                    OriginalIPConfig.Add(original);
                                else
                                    OriginalIPConfig.Insert(0, original);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    PrintException(e, "SaveTheOriginalIPConfig");
                }
            }
        }

        /// <summary>
        /// Gives an adapter an address in the subnet of each camera that no adapter address shares.
        /// </summary>
        public static void AddNewBroadCastIPCameraSubnet(Hashtable cameras)
        {
            // Also holds the camera table's lock, so code locking the table cannot change it
            // during the loop.
            lock (cameras)
            lock (NewAddressArray)
            {
                foreach (BroadCastFromIPCamera camera in cameras.Values)
                {
                    // The camera is skipped when nothing was saved or when a saved or added
                    // address already lies in its subnet, so a second camera in a reached subnet
                    // adds nothing.
                    if (OriginalIPConfig.Count == 0 || IsSubnetReached(camera, OriginalIPConfig) || IsSubnetReached(camera, NewAddressArray))
                    {
                        continue;
                    }
                    try
                    {
                        BroadCastFromIPCamera added = new BroadCastFromIPCamera();
                        added.sIPAddress = camera.GetSiblingAddressFromBoardcastAddress();
                        added.Mask = camera.Mask;
                        // The new address goes on the adapter whose address sits at index 0 of the
                        // saved list.
                        added.MacAddress = ((BroadCastFromIPCamera)OriginalIPConfig[0]).MacAddress;
                        // The camera's MAC address without colons, upper-cased, so
                        // 00:1a:2b:3c:4d:5e becomes 001A2B3C4D5E; RemoveNewAddressArray matches
                        // this exact form.
                        added.BindedMacAddress = camera.MacAddress.Replace(":", "").ToUpper();
                        // netsh runs before anything is recorded; if it throws, neither list holds
                        // the address and only the camera's address is printed.
                        RunNetsh("interface ip add address \"" + added.MacAddress + "\" " + added.sIPAddress + " " + added.Mask);
                        NewAddressArray.Add(added);
                        // The record goes into both lists: NewAddressArray for later subnet checks
                        // and AddedAddressArray for the revert.
                        AddedAddressArray.Add(added);
                    }
                    catch (Exception e)
                    {
                        PrintException(e, camera.sIPAddress);
                    }
                }
            }
        }

        private static bool IsSubnetReached(BroadCastFromIPCamera camera, ArrayList addresses)
        {
            foreach (BroadCastFromIPCamera address in addresses)
            {
                // Both sides are compared under the camera's own mask, not the adapter's mask.
                if (camera.IsInSameSubnet(address.sIPAddress, camera.Mask))
                {
                    return true;
                }
            }
            return false;
        }

        public static void RemoveNewAddressArray(string macAddress)
        {
            lock (NewAddressArray)
            {
                // The loop walks backwards, so RemoveAt does not shift entries it has not yet
                // visited. Every record bound to the MAC address is dropped, but its address stays
                // on the adapter and in AddedAddressArray.
                for (int i = NewAddressArray.Count - 1; i >= 0; i--)
                {
                    if (((BroadCastFromIPCamera)NewAddressArray[i]).BindedMacAddress == macAddress)
                    {
                        NewAddressArray.RemoveAt(i);
                    }
                }
            }
        }

        public static void ClearNewAddressArray()
        {
            lock (NewAddressArray)
            {
                // Only the subnet-check list is emptied, so the next AddNewBroadCastIPCameraSubnet
                // may add fresh addresses while the old ones stay on the adapter and in
                // AddedAddressArray.
                NewAddressArray.Clear();
            }
        }

        /// <summary>
        /// Deletes every address that was added; a second call finds none left.
        /// </summary>
        public static void RevertTheOriginalIPConfig()
        {
            lock (NewAddressArray)
            {
                // Walks AddedAddressArray rather than NewAddressArray, so records dropped by
                // RemoveNewAddressArray or ClearNewAddressArray are still deleted.
                foreach (BroadCastFromIPCamera added in AddedAddressArray)
                {
                    try
                    {
                        RunNetsh("interface ip delete address \"" + added.MacAddress + "\" addr=" + added.sIPAddress);
                        // Removed from UsedIPAddress only when RunNetsh did not throw.
                        BroadCastFromIPCamera.UsedIPAddress.Remove(added.sIPAddress);
                    }
                    catch (Exception e)
                    {
                        PrintException(e, added.sIPAddress);
                    }
                }
                // Both lists are emptied even when some deletes failed, so a later call does not
                // retry those addresses.
                AddedAddressArray.Clear();
                NewAddressArray.Clear();
            }
        }

        private static void RunNetsh(string arguments)
        {
            ProcessStartInfo ps = new ProcessStartInfo("netsh", arguments);
            ps.CreateNoWindow = true;
            ps.UseShellExecute = false;
            ps.WindowStyle = ProcessWindowStyle.Hidden;
            // Runs netsh hidden and without the shell, blocking until it exits while the caller
            // still holds its lock. Exceptions from Process.Start, such as netsh not being found,
            // reach the caller.
            using (Process p = Process.Start(ps))
            {
                p.WaitForExit();
            }
        }
    }
}
