namespace Evritra.BootableGenerator.Domain
{
    /// <summary>
    /// 7-Zip's extraction of the image into a folder of the drive, overwriting what is there.
    /// </summary>
    public class ExtractProgram : ExternalProgram
    {
        public string ImageFileSource { get; set; }

        public string ExctrationFilesDirectory { get; set; }

        public override string FileName
        {
            get { return "7z.exe"; }
        }

        public override string Arguments
        {
            get { return "x \"" + this.ImageFileSource + "\" -o\"" + this.RemovableDevice.Name + "\\" + this.ExctrationFilesDirectory + "\" -y"; }
        }
    }
}
