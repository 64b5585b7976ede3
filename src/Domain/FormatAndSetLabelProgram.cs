namespace Evritra.BootableGenerator.Domain
{
    /// <summary>
    /// Windows' format.com: a quick FAT32 format of the drive with its new volume label.
    /// </summary>
    public class FormatAndSetLabelProgram : ExternalProgram
    {
        public string UsbDiskNewLabel { get; set; }

        public override string FileName
        {
            get { return "format.com"; }
        }

        public override string Arguments
        {
            get { return this.RemovableDevice.Name + " /FS:FAT32 /V:" + this.UsbDiskNewLabel + " /Q /Y"; }
        }

        /// <summary>
        /// Answers the "press ENTER when ready" prompt that /Y does not skip.
        /// </summary>
        protected override string Input
        {
            get { return "\r\n"; }
        }
    }
}
