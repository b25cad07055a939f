/*
 * Holds a camera's reported network settings as strings and derives its IPv4 network and broadcast
 * addresses by masking each byte. IsInSameSubnet compares network addresses.
 * GetSiblingAddressFromBoardcastAddress picks an unused address just below the broadcast address
 * and records it in a static list that every instance shares.
 */
using System;
using System.Net;
using System.Collections;
using System.Net.Sockets;

namespace VallaLix
{
  public class BroadCastFromIPCamera
  {
    public string sIPAddress;
    public string Mask;
    public string MacAddress;
    public string HttpPort;
    public string BindedMacAddress;
    public bool IsFindAdapter = false;

    /// <summary>
    /// Copies all six fields from the source instance.
    /// </summary>
    public BroadCastFromIPCamera(BroadCastFromIPCamera copy)
    {
      sIPAddress = copy.sIPAddress;
      Mask = copy.Mask;
      MacAddress = copy.MacAddress;
      BindedMacAddress = copy.BindedMacAddress;
      HttpPort = copy.HttpPort;
      IsFindAdapter = copy.IsFindAdapter;
    }
    public BroadCastFromIPCamera()
    {
    }
    
    public string GetPresentationURL()
    {
      return "http://" + sIPAddress + ":" + HttpPort + "/";
    }

    public IPAddress GetNetworkAddress()
    {
      try
      {
        IPAddress ipAddr;
        ipAddr = IPAddress.Parse(sIPAddress);

        IPAddress subnetmask = IPAddress.Parse(Mask);
        byte[] ipAdressBytes = ipAddr.GetAddressBytes();
        byte[] subnetMaskBytes = subnetmask.GetAddressBytes();

        if (ipAdressBytes.Length != subnetMaskBytes.Length)
        {
          throw new System.ArgumentException("Lengths of IP address and subnet mask do not match.");
        }

        byte[] broadcastAddress = new byte[ipAdressBytes.Length];
        for (int i = 0; i < broadcastAddress.Length; i++)
          broadcastAddress[i] = (byte)(ipAdressBytes[i] & (subnetMaskBytes[i]));
        return new IPAddress(broadcastAddress);
      }
      catch (Exception e)
      {
        VallaLixHelper.PrintException(e, sIPAddress);
        return IPAddress.Parse("127.0.0.1");
      }
    }

    public IPAddress GetBroadcastAddress()
    {
      IPAddress ipAddr;
      ipAddr = IPAddress.Parse(sIPAddress);      

      IPAddress subnetmask = IPAddress.Parse(Mask);
      byte[] ipAdressBytes = ipAddr.GetAddressBytes();
      byte[] subnetMaskBytes = subnetmask.GetAddressBytes();

      if (ipAdressBytes.Length != subnetMaskBytes.Length)
      {
        throw new System.ArgumentException("Lengths of IP address and subnet mask do not match.");
      }

      byte[] broadcastAddress = new byte[ipAdressBytes.Length];
      for (int i = 0; i < broadcastAddress.Length; i++)
        broadcastAddress[i] = (byte)(ipAdressBytes[i] | (subnetMaskBytes[i] ^ 255));
      return new IPAddress(broadcastAddress);
    }

    /// <summary>
    /// A temporary instance lets GetNetworkAddress mask each side with its own mask before the two
    /// results are compared.
    /// </summary>
    public bool IsInSameSubnet(string address, string subnetmask)
    {
      BroadCastFromIPCamera tempCalc =new BroadCastFromIPCamera();
      tempCalc.sIPAddress = address;
      tempCalc.Mask = subnetmask;
      IPAddress address1 = tempCalc.GetNetworkAddress();

      IPAddress address2 = GetNetworkAddress();

      return address1.Equals(address2);
    }

    public static ArrayList UsedIPAddress = new ArrayList();
  


    public string GetSiblingAddressFromBoardcastAddress()
    {      
      IPAddress boardcastAddress = GetBroadcastAddress();
      Random rand = new Random();
      int nRandNumber;
      byte[] siblingAddress;
      string sSiblingAddress;
      // Retries until the candidate has not been handed out, is not this camera's own address and
      // gets no ping reply.
      do
      {
        nRandNumber = boardcastAddress.GetAddressBytes()[3] - rand.Next(1, 20);
        siblingAddress = new byte[4];
        siblingAddress[0] = boardcastAddress.GetAddressBytes()[0];
        siblingAddress[1] = boardcastAddress.GetAddressBytes()[1];
        siblingAddress[2] = boardcastAddress.GetAddressBytes()[2];
        siblingAddress[3] = (byte)nRandNumber;

        sSiblingAddress = new IPAddress(siblingAddress).ToString();

      } while (UsedIPAddress.Contains(sSiblingAddress) || sSiblingAddress == sIPAddress || VallaLixHelper.IsPingOk(sSiblingAddress));      
      // The address is stored before it is returned, so a later call from any instance will not
      // pick it again.
      UsedIPAddress.Add(sSiblingAddress);
      return sSiblingAddress;
    }
  
  }
}
