/*
 * Adds a searcher extension that runs the WMI query and returns its first result, or null when the
 * query yields nothing.
 */
using System.Management;

namespace Evritra.BootableGenerator.Domain.UsbManager
{
    public static class WmiExtensions
    {
        public static ManagementObject First(this ManagementObjectSearcher searcher)
        {
            ManagementObject managementObject = null;
            using (ManagementObjectCollection results = searcher.Get())
            {
                foreach (ManagementObject searchResult in results)
                {
                    managementObject = searchResult;
                    // Leaving the loop here means any later results are never enumerated.
                    break;
                }
            }

            return managementObject;
        }
    }
}
