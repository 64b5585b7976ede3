using Evritra.BootableGenerator.Domain.UsbManager;

namespace Evritra.BootableGenerator.Domain
{
    /// <summary>
    /// What one generation run works on: the drive, its new volume label and the image file.
    /// </summary>
    public class BootableArgs
    {
        public UsbDisk UsbDevice { get; set; }

        public string BootableDeviceLabel { get; set; }

        public string FileSrc { get; set; }
    }
}
