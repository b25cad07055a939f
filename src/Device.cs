/*
 * Wraps one networked camera and drives its HTTP CGI interface. Every request URL is built by
 * appending a path to device.PresentationURL. The class resolves the camera's host and RTSP
 * address, sends restart and factory-reset commands, uploads firmware, and reads version,
 * stream-support and model-name data. Each *ThreadPoolCallback method fits
 * ThreadPool.QueueUserWorkItem: it records the outcome in a public flag and sets _doneEvent in a
 * finally block, so a waiting caller can read the flags afterwards. Credentials are chosen in a
 * fixed order: ID/Password, then MasterID/MasterPassword, then a built-in fallback account.
 * GetSupportStream fills SupportStream, and UpdateModelRTSPPortAndLocation turns it into
 * model.Port and model.RTSPLocation, which GetRTSPAddress then reads.
 */
using System;
using System.Text;
using System.Net;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using VallaLix.Properties;
using System.Threading;
using System.Xml;
using System.Collections;

namespace VallaLix
{
    /// <summary>
    /// Holds per-camera state that the worker callbacks write and the caller reads once _doneEvent
    /// is signalled.
    /// </summary>
    public class Device
    {
        /// <summary>
        /// Signalled in the finally block of every callback. The restart, reset and firmware
        /// callbacks call Set without a null check, so this event must be assigned before they are
        /// queued. The info readers skip it when it is null.
        /// </summary>
        public ManualResetEvent _doneEvent;
        /// <summary>
        /// Every network method returns early or does nothing when this is null. Its
        /// PresentationURL is the prefix of every request URL.
        /// </summary>
        public FakeUPnpDevice device;
        /// <summary>
        /// Receives the RTSP port and path chosen by UpdateModelRTSPPortAndLocation. GetRTSPAddress
        /// reads them back.
        /// </summary>
        public DeviceModel model;
        /// <summary>
        /// Preferred credentials. They are used only when ID is non-empty and Password is non-null;
        /// an empty Password is still accepted.
        /// </summary>
        public string ID = "";
        public string Password = "";
        /// <summary>
        /// Second-choice credentials, used when ID is empty or null, under the same non-empty and
        /// non-null test.
        /// </summary>
        public string MasterID = "";
        public string MasterPassword = "";
        /// <summary>
        /// These three versions are filled by RefreshVersionInfoThreadPoolCallback. Each stays
        /// unchanged if its key is missing from the response.
        /// </summary>
        public string UBootVersion;
        public string KernelVersion;
        public string AppVersion;
        /// <summary>
        /// Outcome flags set by the matching callbacks. The callbacks never reset them at the
        /// start, so a flag can keep an earlier run's value when device is null.
        /// </summary>
        public bool IsUpdateFirmwareOK = false;
        public bool IsRestartCameraOK = false;
        public bool IsFactoryDefaultOK = false;
        public bool IsHardFactoryDefaultOK = false;
        /// <summary>
        /// Holds the trimmed value strings ("1" or "0") in the order their SupportStream lines
        /// appear in the device response. Index 0 is taken as stream 1.
        /// </summary>
        public ArrayList SupportStream = new ArrayList();

        public string GetIPAddress()
        {
            if( device != null)
            {
                String ipAddress = device.PresentationURL.Replace("http://","").Replace("/","").Trim();
                int portIndex = ipAddress.IndexOf(":");
                // A colon at index 0 is not treated as a port separator, so the whole string is
                // returned.
                if (portIndex > 0)
                {
                    return ipAddress.Substring(0, portIndex);
                }
                else
                    return ipAddress;
            }

            // Callers such as the exception loggers get an empty host when no device is attached.
            return "";
        }

        public string GetRTSPAddress()
        {
            return "rtsp://" + GetIPAddress() + ":" + model.Port + "/" + model.RTSPLocation;
        }

        public string GetMacAddress()
        {
            if (device != null)
            {
                return device.MacAddress;
            }
            return "";
        }

        /// <summary>
        /// Uses reflection to turn on the .NET Framework's internal useUnsafeHeaderParsing switch
        /// on the shared settings instance. The HTTP client then accepts response headers that do
        /// not strictly follow the protocol. It returns true only when every lookup succeeded and
        /// the field was written; any missing piece yields false with nothing changed.
        /// </summary>
        public static bool SetAllowUnsafeHeaderParsing20()
        {
            //Get the assembly that contains the internal class
            Assembly aNetAssembly = Assembly.GetAssembly(typeof(System.Net.Configuration.SettingsSection));
            if (aNetAssembly != null)
            {
                //Use the assembly in order to get the internal type for the internal class
                Type aSettingsType = aNetAssembly.GetType("System.Net.Configuration.SettingsSectionInternal");
                if (aSettingsType != null)
                {
                    //Use the internal static property to get an instance of the internal settings class.
                    //If the static instance isn't created allready the property will create it for us.
                    object anInstance = aSettingsType.InvokeMember("Section",
                      BindingFlags.Static | BindingFlags.GetProperty | BindingFlags.NonPublic, null, null, new object[] { });

                    if (anInstance != null)
                    {
                        //Locate the private bool field that tells the framework is unsafe header parsing should be allowed or not
                        FieldInfo aUseUnsafeHeaderParsing = aSettingsType.GetField("useUnsafeHeaderParsing", BindingFlags.NonPublic | BindingFlags.Instance);
                        if (aUseUnsafeHeaderParsing != null)
                        {
                            aUseUnsafeHeaderParsing.SetValue(anInstance, true);
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Posts the firmware file as a single multipart/form-data part named "upfile" to the given
        /// URL. IsUpdateFirmwareOK is true afterwards only if the response body contains the
        /// device's success text. The flag is cleared first, so a thrown exception or any other
        /// reply leaves it false.
        /// </summary>
        private void Upload(string url, string fileName)
        {
            // This boundary must not occur inside the file bytes, because it delimits the part.
            string formDataBoundary = "---------------------------7d93ae2560bec";
            HttpWebRequest request;
            request = (HttpWebRequest)WebRequest.Create(url);

            // Builds a Basic Authorization header directly instead of setting Credentials. The
            // credentials therefore go with the first request, and no 401 challenge round-trip is
            // needed before the large body is sent.
            string idAndPassword = GetIDAndPassWord();
            byte[] toEncodeAsBytes = System.Text.ASCIIEncoding.ASCII.GetBytes(idAndPassword);
            string returnValue = System.Convert.ToBase64String(toEncodeAsBytes);
            request.Headers.Add("Authorization", "Basic " + returnValue);
            
            request.Method = "POST";
            request.ContentType = "multipart/form-data; boundary=" + formDataBoundary;
            request.KeepAlive = false;
            // HTTP/1.0 with keep-alive off sends one request per connection, matching the other
            // CGI calls.
            request.ProtocolVersion = HttpVersion.Version10;
            IsUpdateFirmwareOK = false;

            using (Stream formDataStream = request.GetRequestStream())
            using (StreamWriter formDataWriter = new StreamWriter(
                formDataStream, new UTF8Encoding(false)))
            {
                // Write form field.
                formDataWriter.WriteLine("--" + formDataBoundary);
                // The filename attribute carries fileName exactly as passed, including any
                // directory part.
                formDataWriter.WriteLine("Content-Disposition: form-data; name=\"upfile\"; filename=\"" + fileName + "\"");
                formDataWriter.WriteLine("Content-Type: application/octet-stream");
                formDataWriter.WriteLine();
                // The writer must be flushed before the raw file bytes go to the underlying
                // stream. Otherwise the buffered part headers would land after the file content.
                formDataWriter.Flush();

                // Write file.
                CopyFileToStream(fileName, formDataStream);

                // The trailing CRLF and the closing delimiter "--boundary--" end the multipart
                // body. They are written after the file so the part is terminated.
                formDataStream.Flush();

                // Write boundary delimiter.
                formDataWriter.WriteLine();
                formDataWriter.Write("--");
                formDataWriter.Write(formDataBoundary);
                formDataWriter.WriteLine("--");
            }

            // Runs before GetResponse so the device's reply headers are parsed with the relaxed
            // rules. The bool result is ignored.
            SetAllowUnsafeHeaderParsing20(); 


            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            {
                Stream strm = response.GetResponseStream();
                StreamReader objReader = new StreamReader(strm);

                string responseString = objReader.ReadToEnd();

                // Success is detected only by this substring in the reply body, not by the HTTP
                // status.
                if (responseString.Contains("File create success"))
                {
                    IsUpdateFirmwareOK = true;
                }
            }
        }

        /// <summary>
        /// Streams the file in 8 KB chunks until Read returns 0, so the whole firmware image is
        /// never held in memory. A missing file throws here, inside Upload.
        /// </summary>
        private static void CopyFileToStream(string fileName, Stream strm)
        {
            using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                byte[] buffer = new byte[8192];
                while (true)
                {
                    int read = fileStream.Read(buffer, 0, buffer.Length);
                    if (read == 0)
                        break;
                    strm.Write(buffer, 0, read);
                }
            }
        }


        /// <summary>
        /// Sends the hard factory-default command, waits briefly, then sends a restart. Both flags
        /// are set only if both requests return without throwing. If the reset request fails, no
        /// restart is sent.
        /// </summary>
        public void ResetHardFactoryDefaultThreadPoolCallback(Object threadContext)
        {
            try
            {
                if (device != null)
                {
                    SendHardFactoryDefault();
                    Thread.Sleep(10);
                    SendRestartCamera();
                    IsHardFactoryDefaultOK = true;
                    IsRestartCameraOK = true;
                }
            }
            catch (Exception)
            {
                // Only the reset flag is cleared on failure; IsRestartCameraOK keeps whatever
                // value it had.
                IsHardFactoryDefaultOK = false;
            }
            finally
            {
                _doneEvent.Set();
            }
        }

        /// <summary>
        /// Same sequence as the hard-reset callback but with the ordinary factory-default CGI, and
        /// the same flag handling.
        /// </summary>
        public void ResetFactoryDefaultThreadPoolCallback(Object threadContext)
        {
            try
            {
                if (device != null)
                {
                    SendFactoryDefault();
                    Thread.Sleep(10);
                    SendRestartCamera();
                    IsFactoryDefaultOK = true;
                    IsRestartCameraOK = true;
                }
            }
            catch (Exception)
            {
                IsFactoryDefaultOK = false;
            }
            finally
            {
                _doneEvent.Set();
            }
        }

        /// <summary>
        /// A thrown exception from SendCGICommand, which has already been logged there, is the only
        /// thing that marks the restart as failed.
        /// </summary>
        public void RestartCameraThreadPoolCallback(Object threadContext)
        {
            try
            {
                if (device != null)
                {
                    SendRestartCamera();
                    IsRestartCameraOK = true;
                }
            }
            catch (Exception)
            {
                IsRestartCameraOK = false;
            }
            finally
            {
                _doneEvent.Set();
            }
        }

        /// <summary>
        /// threadContext must be the firmware file path as a string; any other object makes the
        /// cast throw, and that exception is caught here. Upload sets IsUpdateFirmwareOK itself on
        /// success.
        /// </summary>
        public void UpdateFirmwareThreadPoolCallback(Object threadContext)
        {
            try
            {
                if (device != null)
                {
                    String fileName = (String)threadContext;
                    Upload(String.Format(device.PresentationURL + "{0}", "update.cgi"), fileName);
                }
            }
            catch (Exception)
            {
                // Also covers a non-success HTTP status, because GetResponse throws a WebException
                // for it.
                IsUpdateFirmwareOK = false;
            }
            finally
            {
                _doneEvent.Set();
            }
        }
        /// <summary>
        /// Returns "id:password" for Basic authentication, using the same precedence as
        /// GetNetworkCredential. For example, ID "" with MasterID "m" and MasterPassword "p" gives
        /// "m:p".
        /// </summary>
        public string GetIDAndPassWord()
        {
            if (ID != null && Password != null && ID != string.Empty)
            {
                return string.Format("{0}:{1}", ID, Password); //admin 계정
            }
            else if (MasterID != null && MasterPassword != null && MasterID != string.Empty)
            {
                return string.Format("{0}:{1}", MasterID, MasterPassword); //master계정
            }

            // Used when neither account has a non-empty ID.
            return string.Format("{0}:{1}", "admin", "1234"); //default계정
        }

        /// <summary>
        /// Same three-level precedence as GetIDAndPassWord, packaged for HttpWebRequest.Credentials
        /// so it can answer the server's challenge.
        /// </summary>
        public NetworkCredential GetNetworkCredential()
        {
            if (ID != null && Password != null && ID != string.Empty)
            {
                return new NetworkCredential(ID, Password); //admin 계정

            }
            else if (MasterID != null && MasterPassword != null && MasterID != string.Empty)
            {
                return new NetworkCredential(MasterID, MasterPassword); //master계정
            }

            return new NetworkCredential("admin", "1234"); //default계정
        }

        /// <summary>
        /// These Send* helpers only name a CGI path under cgi-bin/admin and delegate to
        /// SendCGICommand. They inherit its log-and-rethrow behaviour.
        /// </summary>
        public void SendFactoryDefault()
        {
            string actionFactoryDefault = "cgi-bin/admin/factorydefault.cgi";
            SendCGICommand(actionFactoryDefault);
        }

        public void SendCreateSysReservation()
        {
            string actionCreateSysReservation = "cgi-bin/admin/createsystemreservation.cgi";
            SendCGICommand(actionCreateSysReservation);
        }

        public void SendRestartCamera()
        {
            string actionRestartCamera = "cgi-bin/admin/restart.cgi";
            SendCGICommand(actionRestartCamera);
        }

        public void SendHardFactoryDefault()
        {
            String actionHardFactoryDefault = "cgi-bin/admin/hardfactorydefault.cgi";
            SendCGICommand(actionHardFactoryDefault);
        }

        /// <summary>
        /// Issues a GET to PresentationURL plus command and discards the body. A non-success status
        /// or timeout surfaces as a WebException, which is logged with the host and then rethrown
        /// so the calling callback can clear its flag. When device is null the call does nothing
        /// and reports no error.
        /// </summary>
        public void SendCGICommand(string command)
        {
            if (device != null)
            {
                try
                {
                    HttpWebRequest request;
                    HttpWebResponse response;
                    request = (HttpWebRequest)WebRequest.Create(String.Format(device.PresentationURL + "{0}", command));
                    request.KeepAlive = false;
                    request.ProtocolVersion = HttpVersion.Version10;
                    request.Credentials = GetNetworkCredential();
                    request.Timeout = VallaLixHelper.HttpTimeOutValue;
                    // The empty using block exists only to dispose the response, which releases
                    // the connection.
                    using (response = (HttpWebResponse)request.GetResponse())
                    {
                    }
                }
                catch (WebException e)
                {
                    VallaLixHelper.PrintException(e, GetIPAddress());
                    throw;
                }
                catch (Exception ex)
                {
                    VallaLixHelper.PrintException(ex, GetIPAddress());
                    throw;
                }
            }
        }

        /// <summary>
        /// Lists the System.Version group and copies the Uboot, Kernel and App values into the
        /// version fields. Errors are logged and swallowed here, so the caller learns nothing of a
        /// failure except that the versions may be unchanged.
        /// </summary>
        public void RefreshVersionInfoThreadPoolCallback(Object threadContext)
        {
            if (device != null)
            {
                try
                {
                    string strCommandVersion = "cgi-bin/admin/param.cgi?action=list&group=System.Version";

                    //"System.Version.Uboot="
                    //"System.Version.Kernel="
                    //"System.Version.App="

                    HttpWebRequest request;
                    HttpWebResponse response;
                    request = (HttpWebRequest)WebRequest.Create(String.Format(device.PresentationURL + "{0}", strCommandVersion));
                    request.Timeout = VallaLixHelper.HttpTimeOutValue;

                    // This inline chain mirrors GetNetworkCredential's precedence; a change to one
                    // should be made to the other.
                    if (ID != null && Password != null && ID != string.Empty)
                    {
                        request.Credentials = new NetworkCredential(ID, Password); //admin 계정
                    }
                    else if (MasterID != null && MasterPassword != null && MasterID != string.Empty)
                    {
                        request.Credentials = new NetworkCredential(MasterID, MasterPassword); //master계정
                    }
                    else
                    {
                        request.Credentials = new NetworkCredential("admin", "1234"); //default계정
                    }

                    // The using statement has no braces, so it spans the whole if statement below,
                    // and the response is disposed after parsing.
                    using (response = (HttpWebResponse)request.GetResponse())
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        Stream strm = response.GetResponseStream();
                        StreamReader objReader = new StreamReader(strm);

                        string responseString = objReader.ReadToEnd();
                        // Splitting on each character of the newline sequence yields empty entries
                        // between "\r" and "\n". Those entries fall into the default case.
                        string[] resultString = responseString.Split(Environment.NewLine.ToCharArray());
                        
                        foreach (string stringItem in resultString)
                        {
                            // Each line is split at every '='. Index 1 therefore holds only the
                            // text up to a second '=', if there is one.
                            string[] splitedString = stringItem.Split("=".ToCharArray());
                            switch (splitedString[0].Trim())
                            {
                                case "System.Version.Uboot":
                                    UBootVersion = splitedString[1].Trim();
                                    break;
                                case "System.Version.Kernel":
                                    KernelVersion = splitedString[1].Trim();
                                    break;
                                case "System.Version.App":
                                    AppVersion = splitedString[1].Trim();
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
                catch (WebException e)
                {
                    VallaLixHelper.PrintException(e, GetIPAddress());
                }
                catch (Exception ex)
                {
                    VallaLixHelper.PrintException(ex, GetIPAddress());
                }
                finally
                {
                    // Set only when assigned, because this reader may also be called outside a
                    // thread-pool wait.
                    if (_doneEvent != null)
                        _doneEvent.Set();
                }
            }
        }
        /// <summary>
        /// Refreshes SupportStream from the device, then picks the RTSP port and path from it.
        /// Since GetSupportStream swallows errors, a failed read leaves the old list and so the old
        /// choice.
        /// </summary>
        public void UpdateSupportStream()
        {
            GetSupportStream();
            UpdateModelRTSPPortAndLocation();
        }
        /// <summary>
        /// Chooses the first stream flagged "1" in this priority order: index 0 gives 8555/mjpeg,
        /// index 3 gives 8558/mjpeg, index 1 gives 554/mpeg4, index 2 gives 8554/mpeg4, index 4
        /// gives 8557/h264, index 5 gives 8556/h264. For example, values 0,1,1,0,0,0 skip indexes 0
        /// and 3 and stop at index 1, giving 554/mpeg4. With fewer than six entries, or no "1",
        /// model stays unchanged.
        /// </summary>
        public void UpdateModelRTSPPortAndLocation()
        {
            //Image.Appearance.SupportStream1=1
            //Image.Appearance.SupportStream2=0
            //Image.Appearance.SupportStream3=1
            //Image.Appearance.SupportStream4=0
            //Image.Appearance.SupportStream5=0
            //Image.Appearance.SupportStream6=0

            if (SupportStream.Count >= 6)
            {
                if (SupportStream[0].ToString() == "1")
                {
                    model.Port = "8555";
                    model.RTSPLocation = "mjpeg";
                    return;
                }
                if (SupportStream[3].ToString() == "1")
                {
                    model.Port = "8558";
                    model.RTSPLocation = "mjpeg";
                    return;
                }

                if (SupportStream[1].ToString() == "1")
                {
                    model.Port = "554";
                    model.RTSPLocation = "mpeg4";
                    return;
                }
                if (SupportStream[2].ToString() == "1")
                {
                    model.Port = "8554";
                    model.RTSPLocation = "mpeg4";
                    return;
                }


                if (SupportStream[4].ToString() == "1")
                {
                    model.Port = "8557";
                    model.RTSPLocation = "h264";
                    return;
                }

                if (SupportStream[5].ToString() == "1")
                {
                    model.Port = "8556";
                    model.RTSPLocation = "h264";
                    return;
                }
            }
        }
        /// <summary>
        /// Lists the Image.Appearance group and collects the six SupportStream values in response
        /// order. It also sets _doneEvent when one is assigned, including when called through
        /// UpdateSupportStream.
        /// </summary>
        public void GetSupportStream()
        {
            if (device != null)
            {
                try
                {
                    string strCommandVersion = "cgi-bin/admin/param.cgi?action=list&group=Image.Appearance";

                    //"Image.Appearance.SupportStream1="
                    //"Image.Appearance.SupportStream2="
                    //"Image.Appearance.SupportStream3="
                    //"Image.Appearance.SupportStream4="
                    //"Image.Appearance.SupportStream5="
                    //"Image.Appearance.SupportStream6="

                    HttpWebRequest request;
                    HttpWebResponse response;
                    request = (HttpWebRequest)WebRequest.Create(String.Format(device.PresentationURL + "{0}", strCommandVersion));
                    request.Timeout = VallaLixHelper.HttpTimeOutValue;

                    if (ID != null && Password != null && ID != string.Empty)
                    {
                        request.Credentials = new NetworkCredential(ID, Password); //admin 계정
                    }
                    else if (MasterID != null && MasterPassword != null && MasterID != string.Empty)
                    {
                        request.Credentials = new NetworkCredential(MasterID, MasterPassword); //master계정
                    }
                    else
                    {
                        request.Credentials = new NetworkCredential("admin", "1234"); //default계정
                    }

                    using (response = (HttpWebResponse)request.GetResponse())
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        Stream strm = response.GetResponseStream();
                        StreamReader objReader = new StreamReader(strm);

                        string responseString = objReader.ReadToEnd();

                        string[] resultString = responseString.Split(Environment.NewLine.ToCharArray());

                        // The list is cleared only after a 200 response, so on any failure it
                        // keeps its previous contents.
                        SupportStream.Clear();

                        foreach (string stringItem in resultString)
                        {
                            string[] splitedString = stringItem.Split("=".ToCharArray());
                            switch (splitedString[0].Trim())
                            {
                                // Every case appends rather than placing by number, so each index
                                // matches a stream number only if the device lists them in order 1
                                // to 6.
                                case "Image.Appearance.SupportStream1":
                                    SupportStream.Add(splitedString[1].Trim());
                                    break;
                                case "Image.Appearance.SupportStream2":
                                    SupportStream.Add(splitedString[1].Trim());
                                    break;
                                case "Image.Appearance.SupportStream3":
                                    SupportStream.Add(splitedString[1].Trim());
                                    break;
                                case "Image.Appearance.SupportStream4":
                                    SupportStream.Add(splitedString[1].Trim());
                                    break;
                                case "Image.Appearance.SupportStream5":
                                    SupportStream.Add(splitedString[1].Trim());
                                    break;
                                case "Image.Appearance.SupportStream6":
                                    SupportStream.Add(splitedString[1].Trim());
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
                catch (WebException e)
                {
                    VallaLixHelper.PrintException(e, GetIPAddress());
                }
                catch (Exception ex)
                {
                    VallaLixHelper.PrintException(ex, GetIPAddress());
                }
                finally
                {
                    if (_doneEvent != null)
                        _doneEvent.Set();
                }

            }
        }

        
        /// <summary>
        /// Fetches the device description XML and stores the text of its first modelName element in
        /// device.ModelName. Failures are logged and leave ModelName as it was.
        /// </summary>
        public void GetModelName()
        {
            if (device != null)
            {
                try
                {
                    // The leading slash is appended after PresentationURL as-is.
                    string strCommandVersion = "/tvdevicedesc.xml";

                    HttpWebRequest request;
                    HttpWebResponse response;
                    request = (HttpWebRequest)WebRequest.Create(String.Format(device.PresentationURL + "{0}", strCommandVersion));

                    if (ID != null && Password != null && ID != string.Empty)
                    {
                        request.Credentials = new NetworkCredential(ID, Password); //admin 계정
                    }
                    else if (MasterID != null && MasterPassword != null && MasterID != string.Empty)
                    {
                        request.Credentials = new NetworkCredential(MasterID, MasterPassword); //master계정
                    }
                    else
                    {
                        request.Credentials = new NetworkCredential("admin", "1234"); //default계정
                    }

                    request.Timeout = VallaLixHelper.HttpTimeOutValue;
                    using (response = (HttpWebResponse)request.GetResponse())
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        Stream strm = response.GetResponseStream();
                        StreamReader objReader = new StreamReader(strm);

                        XmlDocument xDoc = new XmlDocument();
                        // With no resolver, Load does not fetch external DTDs or entities that the
                        // description may reference.
                        xDoc.XmlResolver = null;
                        xDoc.Load(objReader);

                        XmlNodeList xNode = xDoc.GetElementsByTagName("modelName");

                        // If the document has no modelName element, indexing returns null and the
                        // resulting exception is logged by the general catch below.
                        device.ModelName = xNode[0].InnerText;

                    }
                }
                catch (WebException e)
                {
                    VallaLixHelper.PrintException(e, GetIPAddress());
                }
                catch (Exception ex)
                {
                    VallaLixHelper.PrintException(ex, GetIPAddress());
                }
                finally
                {
                    if (_doneEvent != null)
                        _doneEvent.Set();
                }
            }
        }
    }
}
