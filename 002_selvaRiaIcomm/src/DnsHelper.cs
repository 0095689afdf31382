using System;
using System.Management;
using System.Net;
 
namespace selvaRia.Icomm
{
    public class DnsHelper
    {
        public static string GetIpAddress()
        {

            IPHostEntry ipe = Dns.GetHostEntry(Dns.GetHostName());
            // Takes whichever address the resolver lists first; throws if the list is empty.
            String   IpStr= ipe.AddressList[0].ToString(); 

            return IpStr;
        }
        public static string GetSubnet()
        {
            ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection moc = mc.GetInstances(); 
            foreach (ManagementObject mo in moc)
            {
                if (Convert.ToBoolean(mo["ipEnabled"]))
                {
                    // Returns the first subnet of the first IP-enabled adapter found.
                    return (mo["IPSubnet"] as string[])[0];
                }
            }

            return "0.0.0.0";
        }
    }
}
