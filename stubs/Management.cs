// Stand-in for System.Management (Windows Management Instrumentation), whose GetInstances Mono
// does not implement. It knows the one class DnsHelper asks for,
// Win32_NetworkAdapterConfiguration, and answers it from this machine's network interfaces:
// one object an adapter, IP-enabled when it is up with an IPv4 address, with that address's mask.
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace System.Management
{
    public class ManagementClass : IDisposable
    {
        private readonly string path;

        public ManagementClass(string path)
        {
            this.path = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            if (path != "Win32_NetworkAdapterConfiguration")
            {
                throw new NotSupportedException(path);
            }
            ManagementObjectCollection adapters = new ManagementObjectCollection();
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (adapter.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                {
                    continue;
                }
                List<string> masks = new List<string>();
                foreach (UnicastIPAddressInformation address in adapter.GetIPProperties().UnicastAddresses)
                {
                    if (address.Address.AddressFamily == AddressFamily.InterNetwork)
                    {
                        masks.Add(address.IPv4Mask.ToString());
                    }
                }
                ManagementObject mo = new ManagementObject();
                mo["ipEnabled"] = adapter.OperationalStatus == OperationalStatus.Up && masks.Count > 0;
                mo["IPSubnet"] = masks.ToArray();
                adapters.Add(mo);
            }
            return adapters;
        }

        // Holds nothing to release, nor do the two classes below.
        public void Dispose()
        {
        }
    }

    public class ManagementObjectCollection : List<ManagementObject>, IDisposable
    {
        public void Dispose()
        {
        }
    }

    public class ManagementObject : IDisposable
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public object this[string propertyName]
        {
            get { return properties[propertyName]; }
            set { properties[propertyName] = value; }
        }

        public void Dispose()
        {
        }
    }
}
