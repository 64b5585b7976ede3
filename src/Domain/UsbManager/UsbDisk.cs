namespace Evritra.BootableGenerator.Domain.UsbManager
{
    /// <summary>
    /// One logical drive on a USB disk. Name is the drive letter with its colon, like E:, and is
    /// used as the root of the drive's paths.
    /// </summary>
    public class UsbDisk
    {
        public string Name { get; set; }

        public string Volume { get; set; }

        /// <summary>
        /// Size of the drive in bytes.
        /// </summary>
        public ulong Size { get; set; }

        /// <summary>
        /// Free space of the drive in bytes.
        /// </summary>
        public ulong FreeSpace { get; set; }
    }
}
