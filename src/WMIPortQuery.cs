/*
 * Lists the serial port names reported by the MSSerial_PortName class in WMI's root\WMI namespace.
 * If the query throws a ManagementException, it returns whatever names were collected before the
 * failure.
 */
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace IxreNo
{
    public class WMIPortQuery
    {
        public static string[] GetPortNames()
        {
            List<string> listComPorts = new List<string>();
            try
            {
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("root\\WMI",
                               "SELECT * FROM MSSerial_PortName"))
                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementObject obj in results)
                    {
                        // Each result is disposed after its PortName is read, and names are kept
                        // in the order WMI returns them.
                        using (obj)
                        {
                            listComPorts.Add(obj["PortName"].ToString());
                        }
                    }
                }
                return listComPorts.ToArray();
            }
            catch (ManagementException )
            {
                return listComPorts.ToArray();
            }
    }
    }
}
