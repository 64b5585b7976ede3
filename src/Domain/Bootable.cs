using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Evritra.BootableGenerator.Properties;
using log4net;

namespace Evritra.BootableGenerator.Domain
{
    /// <summary>
    /// Base of every image type the generator can write. App registers one instance of each
    /// concrete subtype.
    /// </summary>
    public abstract class Bootable : IBootable, ILoadable
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(Bootable));

        #region Constructors

        protected Bootable(string name, string[] acceptedExtensions)
        {
            this.Name = name;
            this.AcceptedExtensions = new List<string>(acceptedExtensions);
        }

        #endregion Constructors

        #region Properties

        public string Name { get; private set; }

        public List<string> AcceptedExtensions { get; private set; }

        #endregion Properties

        #region Events

        public abstract event BootableEventHandler OnFinish;
        public abstract event BootableEventHandler OnError;

        #endregion Events

        #region Methods

        /// <summary>
        /// True when the path's extension, without its dot and ignoring case, is accepted.
        /// </summary>
        public bool IsAcceptedExtension(string path)
        {
            string extension = Path.GetExtension(path).TrimStart('.');
            return this.AcceptedExtensions.Any(accepted => string.Equals(accepted, extension, StringComparison.OrdinalIgnoreCase));
        }

        public abstract void Generate(object sender, BootableContext context);

        public abstract void Cancel(object sender, BootableContext context);

        /// <summary>
        /// True when the image file fits on the drive. The drive is formatted before anything is
        /// written, so its whole size counts, not its free space.
        /// </summary>
        protected bool ValidFreeSpace(BootableArgs args)
        {
            ulong imageSize = (ulong)new FileInfo(args.FileSrc).Length;
            log.Info(string.Format(Resources.LogMessage_AvailableSpace,
                                   Utils.ConvertBytesToMB(args.UsbDevice.Size),
                                   Utils.ConvertBytesToMB(imageSize)));
            return imageSize <= args.UsbDevice.Size;
        }

        #endregion Methods
    }
}
