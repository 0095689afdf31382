/*
 * Looks up the local machine's address and subnet mask: GetIpAddress resolves the host's own name
 * through DNS, and GetSubnet walks WMI network adapter configurations. The two static methods
 * share no state and can be called in any order.
 */
using System;
using System.Management;
using System.Net;
using System.Net.Sockets;
 
namespace selvaRia.Icomm
{
    public class DnsHelper
    {
        public static string GetIpAddress()
        {

            IPHostEntry ipe = Dns.GetHostEntry(Dns.GetHostName());
            // Takes the first IPv4 address the resolver lists, else its first address; throws if
            // the list is empty.
            return (Array.Find(ipe.AddressList, a => a.AddressFamily == AddressFamily.InterNetwork) ?? ipe.AddressList[0]).ToString();
        }
        public static string GetSubnet()
        {
            using (ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration"))
            using (ManagementObjectCollection moc = mc.GetInstances())
            {
                foreach (ManagementObject mo in moc)
                {
                    using (mo)
                    {
                        // The first adapter reporting IP enabled wins, and only the first entry of
                        // its IPSubnet array is returned; later adapters and later entries are
                        // ignored.
                        if (Convert.ToBoolean(mo["ipEnabled"]))
                        {
                            return (mo["IPSubnet"] as string[])[0];
                        }
                    }
                }
            }

            // Fallback when no adapter reports IP enabled.
            return "0.0.0.0";
        }
    }
}
