/*
 * Holds a device model's name, RTSP location, streaming type, port and platform as strings, all
 * empty by default.
 */
namespace VallaLix
{
  public class DeviceModel
  {
    public string ModelName = "";
    public string RTSPLocation = "";
    public string StreammingType = "";
    public string Port = "";
    public string Platform = "";

    public DeviceModel()
    {

    }  
  }


}
