using System;
using System.Management;
using System.Runtime.InteropServices;
using System.Windows.Interop;

namespace Evritra.BootableGenerator.Domain.UsbManager
{
    /// <summary>
    /// Lists the drives of the USB disks through WMI and raises StateChanged when a volume arrives
    /// or is removed. It must be created on the UI thread: its hidden window receives the device
    /// broadcasts there.
    /// </summary>
    public class UsbManager
    {
        private const int WM_DEVICECHANGE = 0x0219;
        private const int DBT_DEVICEARRIVAL = 0x8000;
        private const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
        private const int DBT_DEVTYP_VOLUME = 0x0002;

        private readonly HwndSource window;

        #region Events

        public event UsbStateChangedEventHandler StateChanged;

        #endregion Events

        #region Constructors

        public UsbManager()
        {
            // A hidden top-level window: a message-only window gets no broadcasts.
            this.window = new HwndSource(new HwndSourceParameters("UsbManager") { WindowStyle = 0 });
            this.window.AddHook(this.WndProc);
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// The logical drives of every disk whose interface is USB.
        /// </summary>
        public UsbDiskCollection GetAvailableDisks()
        {
            var disks = new UsbDiskCollection();
            using (var drives = new ManagementObjectSearcher(new SelectQuery("Win32_DiskDrive", "InterfaceType = 'USB'")))
            {
                foreach (ManagementObject drive in drives.Get())
                {
                    foreach (ManagementObject partition in drive.GetRelated("Win32_DiskPartition"))
                    {
                        using (var logicalDisks = new ManagementObjectSearcher(new RelatedObjectQuery(partition.Path.RelativePath, "Win32_LogicalDisk")))
                        {
                            ManagementObject logicalDisk = logicalDisks.First();
                            if (logicalDisk == null)
                            {
                                continue;
                            }

                            disks.Add(new UsbDisk
                            {
                                Name = (string)logicalDisk["Name"],
                                Volume = (string)logicalDisk["VolumeName"],
                                Size = Convert.ToUInt64(logicalDisk["Size"]),
                                FreeSpace = Convert.ToUInt64(logicalDisk["FreeSpace"])
                            });
                        }
                    }
                }
            }

            return disks;
        }

        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (msg != WM_DEVICECHANGE)
            {
                return IntPtr.Zero;
            }

            int change = wParam.ToInt32();
            if (change != DBT_DEVICEARRIVAL && change != DBT_DEVICEREMOVECOMPLETE)
            {
                return IntPtr.Zero;
            }

            var volume = (DEV_BROADCAST_VOLUME)Marshal.PtrToStructure(lParam, typeof(DEV_BROADCAST_VOLUME));
            UsbStateChangedEventHandler stateChanged = this.StateChanged;
            if (volume.dbcv_devicetype == DBT_DEVTYP_VOLUME && stateChanged != null)
            {
                var disk = new UsbDisk { Name = DriveName(volume.dbcv_unitmask) };
                stateChanged(new UsbStateChangedEventArgs(change == DBT_DEVICEARRIVAL ? UsbStateChange.Added : UsbStateChange.Removed, disk));
            }

            return IntPtr.Zero;
        }

        /// <summary>
        /// The drive of the lowest bit set in the unit mask: bit 0 is A:, bit 1 is B:, and so on.
        /// </summary>
        private static string DriveName(int unitmask)
        {
            int letter = 0;
            while (letter < 26 && (unitmask & (1 << letter)) == 0)
            {
                letter++;
            }

            return (char)('A' + letter) + ":";
        }

        #endregion Methods
    }
}
