// Stand-in for an IP camera (the device IP Finder manages), which is hardware that is not here.
// It announces itself on UDP 8848 as the cameras do and answers, through a web server that names
// itself Boa, the calls IP Finder makes: versions, stream list, model description, restart, factory
// defaults, firmware upload and a new address. The CGI calls need its account (Basic auth); every
// request is printed and kept in Requests. Several can run at once on 127.0.0.x.
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace CameraStandIn
{
    public class Camera
    {
        public string IPAddress = "127.0.0.2";
        public string Mask = "255.0.0.0";
        public string MacAddress = "00:1A:2B:3C:4D:01";
        public string HttpPort = "8081";
        public string ModelName = "IPC-2100";
        public string UBootVersion = "1.1.4";
        public string KernelVersion = "2.6.18";
        public string AppVersion = "1.0.0";
        /// <summary>Image.Appearance.SupportStream1 to 6, comma separated.</summary>
        public string SupportStream = "0,0,0,0,0,0";
        public string User = "admin";
        public string Password = "1234";
        public string AnnounceTo = "127.0.0.1";
        public int AnnounceSeconds = 3;
        public string UploadFolder = Path.GetTempPath();
        /// <summary>One line per request: method, path and query, and the answer's status.</summary>
        public ArrayList Requests = ArrayList.Synchronized(new ArrayList());

        private HttpListener listener;
        private readonly ManualResetEvent stopped = new ManualResetEvent(false);

        public static void Main(string[] args)
        {
            Camera camera = new Camera();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                string value = args[i + 1];
                switch (args[i])
                {
                    case "--ip": camera.IPAddress = value; break;
                    case "--mask": camera.Mask = value; break;
                    case "--mac": camera.MacAddress = value; break;
                    case "--port": camera.HttpPort = value; break;
                    case "--model": camera.ModelName = value; break;
                    case "--kernel": camera.KernelVersion = value; break;
                    case "--app": camera.AppVersion = value; break;
                    case "--streams": camera.SupportStream = value; break;
                    case "--user": camera.User = value; break;
                    case "--password": camera.Password = value; break;
                    case "--announce-to": camera.AnnounceTo = value; break;
                    case "--every": camera.AnnounceSeconds = int.Parse(value); break;
                    case "--upload-dir": camera.UploadFolder = value; break;
                    default: Console.Error.WriteLine("unknown option " + args[i]); return;
                }
            }
            camera.Start();
            Console.WriteLine("Camera stand-in {0} ({1}) at http://{2}:{3}/, announcing to {4}:8848 every {5} s",
                camera.ModelName, camera.MacAddress, camera.IPAddress, camera.HttpPort, camera.AnnounceTo, camera.AnnounceSeconds);
            camera.stopped.WaitOne();
        }

        public void Start()
        {
            try
            {
                Listen();
            }
            catch (Exception e)
            {
                // An address this machine does not have: the camera is out of reach, as on another subnet.
                Console.Error.WriteLine("Camera stand-in cannot serve at {0} ({1}): announcing only", IPAddress, e.Message);
            }
            new Thread(ServeThread) { IsBackground = true }.Start();
            new Thread(AnnounceThread) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            stopped.Set();
            listener.Close();
        }

        /// <summary>
        /// Sends one announcement, `$LormezoIPCamera,ip,mask,mac,port`, to UDP 8848.
        /// </summary>
        public void Announce()
        {
            byte[] message = Encoding.ASCII.GetBytes("$LormezoIPCamera," + IPAddress + "," + Mask + "," + MacAddress + "," + HttpPort);
            using (UdpClient udp = new UdpClient())
            {
                udp.Send(message, message.Length, AnnounceTo, 8848);
            }
        }

        private void Listen()
        {
            listener = new HttpListener();
            listener.Prefixes.Add("http://" + IPAddress + ":" + HttpPort + "/");
            listener.Start();
        }

        private void AnnounceThread()
        {
            do
            {
                try
                {
                    Announce();
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("announce: " + e.Message);
                }
            } while (!stopped.WaitOne(AnnounceSeconds * 1000));
        }

        private void ServeThread()
        {
            while (!stopped.WaitOne(0))
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    // The listener was closed by Stop, or is being moved to a new address.
                    Thread.Sleep(50);
                    continue;
                }
                try
                {
                    Serve(context);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("serve: " + e.Message);
                }
            }
        }

        private bool IsAuthorised(HttpListenerRequest request)
        {
            string header = request.Headers["Authorization"];
            if (header == null || !header.StartsWith("Basic "))
            {
                return false;
            }
            string account = Encoding.ASCII.GetString(Convert.FromBase64String(header.Substring(6).Trim()));
            return account == User + ":" + Password;
        }

        private void Serve(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string path = request.Url.AbsolutePath.Trim('/');
            string query = request.Url.Query.TrimStart('?');
            string answer;
            int status = 200;
            string newAddress = null, newMask = null;

            if (path == "" || path == "tvdevicedesc.xml")
            {
                answer = path == "" ? "<html><body>" + ModelName + "</body></html>"
                    : "<?xml version=\"1.0\"?><root><device><modelName>" + ModelName + "</modelName></device></root>";
            }
            else if (!IsAuthorised(request))
            {
                status = 401;
                answer = "401 Unauthorized";
                context.Response.AddHeader("WWW-Authenticate", "Basic realm=\"camera\"");
            }
            else if (path == "cgi-bin/admin/param.cgi" && query == "action=list&group=System.Version")
            {
                answer = "System.Version.Uboot=" + UBootVersion + "\r\nSystem.Version.Kernel=" + KernelVersion + "\r\nSystem.Version.App=" + AppVersion + "\r\n";
            }
            else if (path == "cgi-bin/admin/param.cgi" && query == "action=list&group=Image.Appearance")
            {
                StringBuilder list = new StringBuilder();
                string[] streams = SupportStream.Split(',');
                for (int i = 0; i < streams.Length; i++)
                {
                    list.Append("Image.Appearance.SupportStream" + (i + 1) + "=" + streams[i].Trim() + "\r\n");
                }
                answer = list.ToString();
            }
            else if (path == "cgi-bin/admin/param.cgi" && query.StartsWith("action=update"))
            {
                foreach (string pair in query.Split('&'))
                {
                    if (pair.StartsWith("Network.IPAddress=")) newAddress = pair.Substring(18);
                    if (pair.StartsWith("Network.SubnetMask=")) newMask = pair.Substring(19);
                }
                answer = "OK";
            }
            else if (path == "cgi-bin/admin/restart.cgi" || path == "cgi-bin/admin/factorydefault.cgi" || path == "cgi-bin/admin/hardfactorydefault.cgi")
            {
                answer = "OK";
            }
            else if (path == "update.cgi" && request.HttpMethod == "POST")
            {
                answer = ReceiveFirmware(request);
            }
            else
            {
                status = 404;
                answer = "404 Not Found";
            }

            string line = request.HttpMethod + " /" + path + (query.Length > 0 ? "?" + query : "") + " " + status;
            Requests.Add(line);
            Console.WriteLine(IPAddress + " " + line);

            byte[] body = Encoding.UTF8.GetBytes(answer);
            context.Response.StatusCode = status;
            context.Response.Headers["Server"] = "Boa/0.94.14rc21";
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();

            if (newAddress != null)
            {
                // The camera takes the new address once it has answered, as a real one does.
                IPAddress = newAddress;
                Mask = newMask ?? Mask;
                listener.Close();
                Listen();
                Console.WriteLine("Camera stand-in moved to http://{0}:{1}/ mask {2}", IPAddress, HttpPort, Mask);
            }
        }

        /// <summary>
        /// Saves the file part of the multipart upload as &lt;MAC&gt;-firmware.bin in UploadFolder.
        /// </summary>
        private string ReceiveFirmware(HttpListenerRequest request)
        {
            MemoryStream received = new MemoryStream();
            request.InputStream.CopyTo(received);
            byte[] data = received.ToArray();
            string text = Encoding.GetEncoding("iso-8859-1").GetString(data);
            string boundary = request.ContentType.Substring(request.ContentType.IndexOf("boundary=") + 9);

            // The part opens with "--" and the boundary; its headers end at the first blank line after
            // that, whichever line ending the sender used. A body without the opening delimiter has no part.
            int open = text.IndexOf("--" + boundary);
            int crlf = open < 0 ? -1 : text.IndexOf("\r\n\r\n", open);
            int lf = open < 0 ? -1 : text.IndexOf("\n\n", open);
            int start = lf >= 0 && (crlf < 0 || lf < crlf) ? lf + 2 : crlf + 4;
            int end = text.LastIndexOf("--" + boundary + "--");
            if ((crlf < 0 && lf < 0) || end < start)
            {
                return "File create fail";
            }
            if (end > start && text[end - 1] == '\n') end--;
            if (end > start && text[end - 1] == '\r') end--;

            string file = Path.Combine(UploadFolder, MacAddress.Replace(":", "") + "-firmware.bin");
            using (FileStream stream = File.Create(file))
            {
                stream.Write(data, start, end - start);
            }
            Console.WriteLine("Camera stand-in received {0} bytes of firmware into {1}", end - start, file);
            return "File create success";
        }
    }
}
