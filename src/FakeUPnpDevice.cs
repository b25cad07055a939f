/*
 * Stores a device's model, URL, MAC, HTTP port, IP address and subnet mask as strings, all
 * initially empty.
 */
using System.Net;

namespace VallaLix
{
  public class FakeUPnpDevice
  {
    public string ModelName = "";
    public string PresentationURL = "";
    public string MacAddress = "";
    public string HttpPort = "";
    public string IPAddress = "";
    public string SubMask = "";
  } 
}
